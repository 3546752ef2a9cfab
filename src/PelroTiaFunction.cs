/*
 * Calls the account API synchronously. Each static method creates and disposes its own HttpClient,
 * sends one request to a URL read from ManageAPIUrl, blocks on Result, and deserializes the
 * response body with Json.NET into a result model. Login and Logout read the body whatever the
 * status code, while GetFrofile and ChangePassword return null on a non-success status.
 */
using BaseModels.ResponseModels;
using PelroTia.ServiceClient.Manager;
using PelroTia.ServiceModels.RequestModels;
using PelroTia.ServiceModels.ResponseModels;
using Newtonsoft.Json;
using System.Net.Http.Json;

namespace PelroTia.ServiceClient;
public class PelroTiaFunction
{
    public static ResultErrorsModel<AccessTokenResponseModel> Login(LoginRequestModel Model)
    {
        using (var httpClient = new HttpClient())
        {
            // The base address is the full endpoint URL, so posting to the empty relative path ""
            // resolves to that URL exactly.
            httpClient.BaseAddress = new Uri(ManageAPIUrl.UrlLogin);

            // The request body is serialized with System.Text.Json, while the reply below is
            // parsed with Json.NET.
            var content = JsonContent.Create(Model);
            var message = httpClient.PostAsync("", content).Result;
            var ret = message.Content.ReadAsStringAsync().Result;
            return JsonConvert.DeserializeObject<ResultErrorsModel<AccessTokenResponseModel>>(ret);

        }
    }
    public static ResultErrorsModel Logout(string Token, string scheme = "Bearer")
    {
        using (var httpClient = new HttpClient())
        {
            httpClient.BaseAddress = new Uri(ManageAPIUrl.UrlLogout);
            // A null scheme sends Token as the raw header value, so the caller supplies any
            // prefix. Otherwise the header is the scheme followed by the token, for example
            // "Bearer abc" with the default.
            if (scheme == null)
            {
                httpClient.DefaultRequestHeaders.Add("Authorization", Token);
            }
            else
                httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue(scheme, Token);

            // Logout posts no body; only the Authorization header goes with the request.
            var message = httpClient.PostAsync("", null).Result;
            var ret = message.Content.ReadAsStringAsync().Result;
            return JsonConvert.DeserializeObject<ResultErrorsModel>(ret);
        }
    }
    public static ResultErrorsModel<ProfileResponseModel> GetFrofile(string Token, string scheme = "Bearer")
    {
        using (var httpClient = new HttpClient())
        {
            if (scheme == null)
            {
                httpClient.DefaultRequestHeaders.Add("Authorization", Token);
            }
            else
                httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue(scheme, Token);
            // No base address is set here, so the absolute profile URL is passed directly.
            var message = httpClient.GetAsync(ManageAPIUrl.UrlProfile).Result;
            // A null return signals a non-success HTTP status, as distinct from a body that lists
            // errors.
            if (!message.IsSuccessStatusCode)
                return null;
            var ret = message.Content.ReadAsStringAsync().Result;
            return JsonConvert.DeserializeObject<ResultErrorsModel<ProfileResponseModel>>(ret);
        }
    }
    public static ResultErrorsModel ChangePassword(ChangePasswordRequestModel paras, string scheme = "Bearer")
    {
        using (var httpClient = new HttpClient())
        {
            httpClient.BaseAddress = new Uri(ManageAPIUrl.UrlChangePassword);
            var content = JsonContent.Create(paras);
            var message = httpClient.PostAsync("", content).Result;
            if (!message.IsSuccessStatusCode)
                return null;
            var ret = message.Content.ReadAsStringAsync().Result;
            return JsonConvert.DeserializeObject<ResultErrorsModel<ProfileResponseModel>>(ret);
        }
    }

}
