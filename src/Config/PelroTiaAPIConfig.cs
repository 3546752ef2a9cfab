/*
 * Stores the given host in the shared static URL holder and returns the service collection
 * unchanged, adding no services.
 */
using PelroTia.ServiceClient.Manager;
using Microsoft.Extensions.DependencyInjection;

namespace PelroTia.ServiceClient.Config;
public static class PelroTiaAPIConfig
{
    public static IServiceCollection UseAccountAPIConfig(this IServiceCollection services, string host)
    {
        ManageAPIUrl.Host = host;
        return services;
    }
}
