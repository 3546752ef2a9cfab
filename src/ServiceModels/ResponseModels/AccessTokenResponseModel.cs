/*
 * Carries the access token that a successful login hands back.
 */
namespace PelroTia.ServiceModels.ResponseModels;
public class AccessTokenResponseModel
{
    public string AccessToken { get; set; }
}
