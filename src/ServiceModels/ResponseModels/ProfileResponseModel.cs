/*
 * Public view of an account: its numeric id and user name, without a password.
 */
namespace PelroTia.ServiceModels.ResponseModels;
public class ProfileResponseModel
{
    public long Id { get; set; }
    public string UserName { get; set; }
}
