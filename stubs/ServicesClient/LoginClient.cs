// Stands in for the vendor's sign-in client: OAuth2 password grant, the user's organizations
// (tenants) and the database session of one of them.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using DotNetOpenAuth.OAuth2;
using Newtonsoft.Json.Linq;

namespace SelnoVel.Stars.Services.Client
{
    public class LoginClient : ServiceClientBase
    {
        public LoginClient(IAuthorizationState state, Uri baseAddress = null) : base(state, baseAddress)
        {
        }

        /// <summary>
        /// Asks the token endpoint for an access token. Wrong credentials give a state whose
        /// AccessToken is null.
        /// </summary>
        public async Task<IAuthorizationState> GetTokenAsync(string email, string password, string tenantId)
        {
            var form = new Dictionary<string, string>
            {
                ["grant_type"] = "password",
                ["username"] = email,
                ["password"] = password,
            };
            if (tenantId != null)
                form["tenant"] = tenantId;
            using (var response = await ServiceConnection.Http.PostAsync(new Uri(BaseAddress, "connect/token"), new FormUrlEncodedContent(form)).ConfigureAwait(false))
            {
                // OAuth2 refuses a grant with 400 (or 401); anything else that fails is an error.
                if (response.StatusCode != HttpStatusCode.BadRequest && response.StatusCode != HttpStatusCode.Unauthorized)
                    response.EnsureSuccessStatusCode();
                if (!response.IsSuccessStatusCode)
                    return new AuthorizationState();
                var json = JObject.Parse(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                return new AuthorizationState { AccessToken = (string)json["access_token"] };
            }
        }

        public Task<List<TenantInfo>> ListAuthorizedTenantsAsync()
        {
            return GetJsonAsync<List<TenantInfo>>(HttpMethod.Get, "api/tenants");
        }

        public Task<TenantSessionInfo> BeginTenantSessionAsync(string tenantId)
        {
            return GetJsonAsync<TenantSessionInfo>(HttpMethod.Post, "api/tenants/" + Uri.EscapeDataString(tenantId) + "/sessions");
        }

        public Task<bool> ChangePasswordAsync(string oldPassword, string newPassword)
        {
            return PostAsync("api/account/password", new { oldPassword, newPassword });
        }
    }
}
