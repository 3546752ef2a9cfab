namespace BaseModels.Interfaces;
/// <summary>
/// Handed in by the library's caller: the token that each service request sends.
/// </summary>
public interface IAuthenTokenAndPage
{
    string AuthenToken { get; }
}
