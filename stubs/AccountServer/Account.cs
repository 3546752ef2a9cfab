namespace AccountServer;
public class Account
{
    public long Id { get; set; }
    public string UserName { get; set; }
    public string Password { get; set; }
}
