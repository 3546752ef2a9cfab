using BaseModels.ResponseModels;
using PelroTia.ServiceClient.Services;
using PelroTia.ServiceModels.RequestModels;
using PelroTia.ServiceModels.ResponseModels;
using Xunit;

namespace PelroTia.ServiceClient.Tests;
public class JobTests : IClassFixture<ServerFixture>
{
    /// <summary>
    /// The ?. makes a rejected login give null rather than throw, since Data is null on failure, as
    /// the wrong-password test checks.
    /// </summary>
    private static string Login(string userName, string password) =>
        PelroTiaFunction.Login(new LoginRequestModel { UserName = userName, Password = password }).Data?.AccessToken;

    [Fact]
    public void LoginGivesATokenOnlyForTheRightPassword()
    {
        Assert.NotEmpty(Login("alice", "alice-pass"));
        var wrong = PelroTiaFunction.Login(new LoginRequestModel { UserName = "alice", Password = "wrong" });
        Assert.False(wrong.Success);
        Assert.Null(wrong.Data);
        Assert.Equal("Wrong user name or password.", Assert.Single(wrong.Errors));
    }

    [Fact]
    public void GetFrofileGivesOnesOwnProfile()
    {
        var profile = PelroTiaFunction.GetFrofile(Login("bob", "bob-pass"));
        Assert.True(profile.Success);
        Assert.Equal(2, profile.Data.Id);
        Assert.Equal("bob", profile.Data.UserName);
        // An unknown token gives a null result, not one with Success false.
        Assert.Null(PelroTiaFunction.GetFrofile("unknown"));
    }

    [Fact]
    public void LogoutEndsTheToken()
    {
        var token = Login("alice", "alice-pass");
        Assert.True(PelroTiaFunction.Logout(token).Success);
        Assert.Null(PelroTiaFunction.GetFrofile(token));
        // Logging out an already ended token reports failure.
        Assert.False(PelroTiaFunction.Logout(token).Success);

        var raw = Login("alice", "alice-pass");
        // Here the token goes in with its "Bearer " prefix already added, through the two-argument
        // Logout, and it must end just the same.
        Assert.True(PelroTiaFunction.Logout("Bearer " + raw, null).Success);
        Assert.Null(PelroTiaFunction.GetFrofile(raw));
    }

    [Fact]
    public void ChangePasswordLetsOnlyTheNewPasswordLogIn()
    {
        var model = new ChangePasswordRequestModel { UserName = "carol", OldPassword = "wrong", NewPassword = "carol-new" };
        // A wrong old password makes ChangePassword give null rather than a failed result.
        Assert.Null(PelroTiaFunction.ChangePassword(model));
        model.OldPassword = "carol-pass";
        // On success the result is a ResultErrorsModel<ProfileResponseModel> carrying carol's
        // profile.
        var changed = Assert.IsType<ResultErrorsModel<ProfileResponseModel>>(PelroTiaFunction.ChangePassword(model));
        Assert.True(changed.Success);
        Assert.Equal("carol", changed.Data.UserName);
        // The change holds for later logins: the old password no longer works.
        Assert.Null(Login("carol", "carol-pass"));
        Assert.NotEmpty(Login("carol", "carol-new"));
    }

    [Fact]
    public void GetLooksAUserUpById()
    {
        var users = new UserClientService(new TokenHolder { AuthenToken = Login("bob", "bob-pass") });
        // Any logged-in caller may look up another account; id 1 is alice.
        Assert.Equal("alice", users.Get(1).Data.UserName);
        // No account has id 99; the result is still non-null, with Success false.
        var unknown = users.Get(99);
        Assert.False(unknown.Success);
        Assert.Null(unknown.Data);
    }

    [Fact]
    public void GetCollectionsSearchesPageByPage()
    {
        var users = new UserClientService(new TokenHolder { AuthenToken = Login("bob", "bob-pass") });
        // Two accounts match "a"; with one per page, page 2 holds only the second match, id 3,
        // while Total still counts both.
        var page = users.GetCollections("a", 2, 1);
        Assert.True(page.Success);
        Assert.Equal(3, Assert.Single(page.Data).Id);
        Assert.Equal((2, 1, 2), (page.Page, page.PageSize, page.Total));
        // With no token set the search is refused, so Success is false.
        Assert.False(new UserClientService(new TokenHolder()).GetCollections("a").Success);
    }
}
