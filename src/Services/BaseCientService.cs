/*
 * Gives derived client services synchronous JSON GET and POST helpers against the configured Host.
 * Each call builds a fresh HttpClient carrying a bearer header from the injected token holder,
 * sends one request, blocks for the body and deserializes it with Json.NET into the caller's type.
 */
using BaseModels.Interfaces;
using Helpers.Extensions;
using Newtonsoft.Json;
using System.Net.Http.Json;

namespace PelroTia.ServiceClient.Services;
public abstract class BaseCientService : IScopedService
{
    protected IAuthenTokenAndPage AuthenTokenAndPage;
    public BaseCientService(IAuthenTokenAndPage authenTokenAndPage)
    {
        this.AuthenTokenAndPage = authenTokenAndPage;
    }
    private HttpClient NewClient
    {
        get
        {
            // Throws ArgumentNullException when Host was never set. A null token holder yields an
            // empty Authorization header.
            var httpClient = new HttpClient()
            {
                BaseAddress = new(Manager.ManageAPIUrl.Host ?? throw new ArgumentNullException("Host")),
                DefaultRequestHeaders = { { "Authorization", AuthenTokenAndPage != null ? "Bearer " + AuthenTokenAndPage.AuthenToken : "" } }
            };
            return httpClient;
        }
    }
    protected T Get<T>(string path, object query = null)
    {
        using (var httpClient = NewClient)
        {
            // Adds "?" only when a query object is given, followed by its ToQueryString output;
            // with no query the path is used as is.
            var url = $"{path}{(query == null ? "" : "?")}{query?.ToQueryString()}";
            var message = httpClient.GetAsync(url).Result;
            var ret = message.Content.ReadAsStringAsync().Result;
            return JsonConvert.DeserializeObject<T>(ret);
        }
    }
    protected T Post<T>(string path, object model = null)
    {

        using (var httpClient = NewClient)
        {
            // 创建请求体
            var content = JsonContent.Create(model);
            var message = httpClient.PostAsync(path, content).Result;
            var ret = message.Content.ReadAsStringAsync().Result;
            return JsonConvert.DeserializeObject<T>(ret);
        }
    }
}
