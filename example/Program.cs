/*
 * Configures the library for the host in the first argument, then logs in and stops unless Success
 * is true, because every later call but the password change uses that login's token.
 * UserClientService gets the same token through TokenHolder.
 */
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using PelroTia.ServiceClient.Config;
using PelroTia.ServiceClient.Services;
using PelroTia.ServiceModels.RequestModels;

namespace PelroTia.ServiceClient.Example;
/// <summary>
/// Runs every job of the library against the account API host, printing each result as JSON.
/// </summary>
public class Program
{
    public static void Main(string[] args)
    {
        if (args.Length != 5)
        {
            Console.WriteLine("Usage: <host> <userName> <password> <newPassword> <searchText>");
            return;
        }
        new ServiceCollection().UseAccountAPIConfig(args[0]);

        var login = PelroTiaFunction.Login(new LoginRequestModel { UserName = args[1], Password = args[2] });
        Print("Login", login);
        // A null login result also ends the run.
        if (login?.Success != true)
            return;
        var token = login.Data.AccessToken;

        var profile = PelroTiaFunction.GetFrofile(token);
        Print("GetFrofile", profile);
        var users = new UserClientService(new TokenHolder { AuthenToken = token });
        Print("Get", users.Get(profile.Data.Id));
        // Search text from the fifth argument, then page 1 with two results per page.
        Print("GetCollections", users.GetCollections(args[4], 1, 2));

        Print("ChangePassword", PelroTiaFunction.ChangePassword(new ChangePasswordRequestModel { UserName = args[1], OldPassword = args[2], NewPassword = args[3] }));
        Print("Logout", PelroTiaFunction.Logout(token));
        // Repeats the profile call with the token that logout just ended, so the refusal is
        // printed.
        Print("GetFrofile", PelroTiaFunction.GetFrofile(token));
    }

    private static void Print(string call, object result) => Console.WriteLine(call + ": " + JsonConvert.SerializeObject(result));
}
