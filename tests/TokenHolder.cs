using BaseModels.Interfaces;

namespace PelroTia.ServiceClient.Tests;
/// <summary>
/// The test project's own token holder; only AuthenToken is set.
/// </summary>
public class TokenHolder : IAuthenTokenAndPage
{
    public string AuthenToken { get; set; }
}
