/*
 * Login credentials: the user name and password sent to obtain an access token.
 */
namespace PelroTia.ServiceModels.RequestModels;
public class LoginRequestModel
{
    public string UserName { get; set; }
    public string Password { get; set; }
}
