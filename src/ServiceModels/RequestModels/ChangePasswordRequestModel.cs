/*
 * Body for a password change: account name, current password and its replacement.
 */
namespace PelroTia.ServiceModels.RequestModels;
public class ChangePasswordRequestModel
{
    public string UserName { get; set; }
    public string OldPassword { get; set; }
    public string NewPassword { get; set; }
}
