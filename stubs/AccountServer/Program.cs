// Stand-in for the account API server, which can't be had here. It keeps the accounts of a JSON
// file and the tokens handed out at login in memory, and answers the routes that the library calls.
using BaseModels.ResponseModels;
using PelroTia.ServiceModels.RequestModels;
using PelroTia.ServiceModels.ResponseModels;
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text.Json;

namespace AccountServer;
public class Program
{
    public static void Main(string[] args) => Build(args).Run();

    /// <summary>
    /// Builds the app from its arguments: --urls, and --accounts FILE (by default accounts.json
    /// beside the program).
    /// </summary>
    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        var file = builder.Configuration["accounts"] ?? Path.Combine(AppContext.BaseDirectory, "accounts.json");
        var accounts = JsonSerializer.Deserialize<List<Account>>(File.ReadAllText(file), JsonSerializerOptions.Web);
        var tokens = new ConcurrentDictionary<string, Account>();
        var app = builder.Build();

        string Token(HttpRequest request)
        {
            var header = request.Headers.Authorization.ToString();
            return header.StartsWith("Bearer ") ? header["Bearer ".Length..] : "";
        }
        Account Caller(HttpRequest request) => tokens.GetValueOrDefault(Token(request));

        app.MapPost("/Login", (LoginRequestModel model) =>
        {
            var account = accounts.FirstOrDefault(a => a.UserName == model.UserName && a.Password == model.Password);
            if (account == null)
                return Error(400, "Wrong user name or password.");
            var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(32));
            tokens[token] = account;
            return Success(new AccessTokenResponseModel { AccessToken = token });
        });
        app.MapPost("/Logout", (HttpRequest request) =>
            tokens.TryRemove(Token(request), out _) ? Results.Json(new ResultErrorsModel { Success = true }) : Unauthorized());
        app.MapGet("/Accounts/Profile", (HttpRequest request) =>
            Caller(request) is Account account ? Success(Profile(account)) : Unauthorized());
        app.MapPost("/ChangePassword", (ChangePasswordRequestModel model) =>
        {
            var account = accounts.FirstOrDefault(a => a.UserName == model.UserName && a.Password == model.OldPassword);
            if (account == null || string.IsNullOrEmpty(model.NewPassword))
                return Error(400, "Wrong user name or old password, or an empty new password.");
            account.Password = model.NewPassword;
            return Success(Profile(account));
        });
        app.MapGet("/Accounts/Get", (HttpRequest request, long id) =>
        {
            if (Caller(request) == null)
                return Unauthorized();
            var account = accounts.FirstOrDefault(a => a.Id == id);
            return account == null ? Error(404, "No account has id " + id + ".") : Success(Profile(account));
        });
        app.MapGet("/Accounts/GetCollections", (HttpRequest request, string searchText, int page, int pageSize) =>
        {
            if (Caller(request) == null)
                return Unauthorized();
            var found = accounts.Where(a => searchText == null || a.UserName.Contains(searchText)).OrderBy(a => a.Id).ToList();
            return Results.Json(new ResultPagingModel<List<ProfileResponseModel>>
            {
                Success = true,
                Data = found.Skip((page - 1) * pageSize).Take(pageSize).Select(Profile).ToList(),
                Page = page,
                PageSize = pageSize,
                Total = found.Count
            });
        });
        return app;
    }

    private static ProfileResponseModel Profile(Account account) => new() { Id = account.Id, UserName = account.UserName };
    private static IResult Success<T>(T data) => Results.Json(new ResultErrorsModel<T> { Success = true, Data = data });
    private static IResult Error(int status, string error) => Results.Json(new ResultErrorsModel { Errors = new() { error } }, statusCode: status);
    private static IResult Unauthorized() => Error(401, "A known Bearer token is needed.");
}
