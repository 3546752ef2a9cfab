/*
 * Holds the login token for the example to hand to UserClientService.
 */
using BaseModels.Interfaces;

namespace PelroTia.ServiceClient.Example;
public class TokenHolder : IAuthenTokenAndPage
{
    public string AuthenToken { get; set; }
}
