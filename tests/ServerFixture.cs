using AccountServer;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using PelroTia.ServiceClient.Config;

namespace PelroTia.ServiceClient.Tests;
/// <summary>
/// Starts the stand-in account server on a free loopback port and points the library at it.
/// </summary>
public class ServerFixture : IDisposable
{
    private readonly WebApplication app = Program.Build(new[] { "--urls", "http://127.0.0.1:0" });

    public ServerFixture()
    {
        app.StartAsync().Wait();
        new ServiceCollection().UseAccountAPIConfig(app.Urls.First());
    }

    public void Dispose() => app.StopAsync().Wait();
}
