// Stands in for the vendor's API client: notifications, user accounts and data export requests of
// the signed-in user's organization.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using DotNetOpenAuth.OAuth2;

namespace SelnoVel.Stars.Services.Client
{
    public class ApiClient : ServiceClientBase
    {
        public ApiClient(IAuthorizationState state, Uri baseAddress = null) : base(state, baseAddress)
        {
        }

        public Task<List<NotificationFeedItem>> GetNotificationsAsync()
        {
            return GetJsonAsync<List<NotificationFeedItem>>(HttpMethod.Get, "api/notifications");
        }

        public Task<bool> CreateUserAsync(string email, string firstName, string lastName)
        {
            return PostAsync("api/users", new { email, firstName, lastName });
        }

        public Task<bool> ResetPasswordAsync(string userName)
        {
            return PostAsync("api/users/password-reset", new { userName });
        }

        public Task<bool> RequestDataExportAsync(ExportDataDto settings)
        {
            return PostAsync("api/data-exports", settings);
        }
    }
}
