// Stands in for the vendor's service client: the HTTP/JSON plumbing LoginClient and ApiClient share.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using DotNetOpenAuth.OAuth2;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace SelnoVel.Stars.Services.Client
{
    /// <summary>
    /// Where the service lives: the appSettings value "StarsServicesBaseAddress", else the vendor's
    /// address. A client built with its own base address uses that one.
    /// </summary>
    public static class ServiceConnection
    {
        public static Uri BaseAddress { get; set; } =
            new Uri(ConfigurationManager.AppSettings["StarsServicesBaseAddress"] ?? "https://www.vendor.example/");

        internal static readonly HttpClient Http = new HttpClient();

        internal static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver()
        };
    }

    /// <summary>Base of LoginClient and ApiClient: bearer-token requests to one base address.</summary>
    public abstract class ServiceClientBase
    {
        private readonly IAuthorizationState _state;
        protected readonly Uri BaseAddress;

        protected ServiceClientBase(IAuthorizationState state, Uri baseAddress)
        {
            _state = state;
            BaseAddress = baseAddress ?? ServiceConnection.BaseAddress;
        }

        protected async Task<HttpResponseMessage> SendAsync(HttpMethod method, string path, object body = null)
        {
            var request = new HttpRequestMessage(method, new Uri(BaseAddress, path));
            if (_state?.AccessToken != null)
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _state.AccessToken);
            if (body != null || method == HttpMethod.Post)
                request.Content = new StringContent(body == null ? "" : JsonConvert.SerializeObject(body, ServiceConnection.JsonSettings), Encoding.UTF8, "application/json");
            return await ServiceConnection.Http.SendAsync(request).ConfigureAwait(false);
        }

        protected async Task<T> GetJsonAsync<T>(HttpMethod method, string path, object body = null)
        {
            using (var response = await SendAsync(method, path, body).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync().ConfigureAwait(false), ServiceConnection.JsonSettings);
            }
        }

        /// <summary>True on a 2xx answer, false when the service refuses (4xx); other failures throw.</summary>
        protected async Task<bool> PostAsync(string path, object body)
        {
            using (var response = await SendAsync(HttpMethod.Post, path, body).ConfigureAwait(false))
            {
                if ((int)response.StatusCode >= 400 && (int)response.StatusCode < 500 && response.StatusCode != HttpStatusCode.Unauthorized)
                    return false;
                response.EnsureSuccessStatusCode();
                return true;
            }
        }
    }
}
