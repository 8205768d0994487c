/*
 * Drives the sign-in client, tenant choice, notification feed and user creation against a
 * StarsServices host that the fixture starts once for the whole class. Each test first gets a
 * token with LoginClient. It then hands that authorization state to LoginClient or ApiClient for
 * the follow-up calls and feeds the results into the view models. All tests share one data file,
 * so a user created by one test remains for the others.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SelnoVel.Stars.CometUI.Login.ViewModels;
using SelnoVel.Stars.CometUI.NotificationFeed.ViewModels;
using SelnoVel.Stars.CometUI.Users.ViewModels;
using SelnoVel.Stars.Services.Client;
using Xunit;

namespace CometUI.Tests
{
    /// <summary>
    /// The sign-in, tenant choice, notification feed and create-user jobs as StarsApp runs them:
    /// ServicesClient against the StarsServices stand-in, results into the SelnoVel.Stars.CometUI view models.
    /// </summary>
    public class SignInAndServicesTests : IClassFixture<StarsServicesFixture>
    {
        /// <summary>
        /// Shared through IClassFixture, so every test in the class talks to the same host and the
        /// same data file.
        /// </summary>
        private readonly StarsServicesFixture _services;

        public SignInAndServicesTests(StarsServicesFixture services)
        {
            _services = services;
        }

        /// <summary>
        /// Signs in as the user the fixture's data file grants the west and east tenants. The
        /// optional tenant is passed straight through to GetTokenAsync.
        /// </summary>
        private async Task<DotNetOpenAuth.OAuth2.IAuthorizationState> SignInAsync(string tenant = null)
        {
            return await new LoginClient(null, _services.BaseAddress).GetTokenAsync("ann@college.example", "pw1", tenant);
        }

        [Fact]
        public async Task SignInListsTheUsersTenantsAndTheChosenOneGivesItsDatabase()
        {
            var state = await SignInAsync();
            // A new LoginClient built from the returned state makes the authorized calls.
            var client = new LoginClient(state, _services.BaseAddress);

            var dialog = new TenantSelectionDialogViewModel(await client.ListAuthorizedTenantsAsync()) { DialogTitle = "Choose Organization" };
            // East comes before West even though the data file lists west first. North is absent
            // because this user is not granted it.
            Assert.Equal(new[] { "East College", "West College" }, dialog.AuthorizedTenants.Select(t => t.Name));
            Assert.False(dialog.IsValid);

            dialog.SelectedTenant = dialog.AuthorizedTenants[1];
            Assert.True(dialog.IsValid);
            // SelectedTenant.Value holds the tenant record, and its Id chooses which tenant the
            // session is for.
            var session = await client.BeginTenantSessionAsync(dialog.SelectedTenant.Value.Id);

            Assert.Equal("db-west", session.DatabaseServer);
            Assert.Equal("StarsWest", session.DatabaseName);
            // The database key comes back exactly as it is written in the data file.
            Assert.Equal("a2V5", session.DatabaseKey);
            // The session token is generated for each session, so the test only checks that it is
            // not empty.
            Assert.NotEqual(System.Guid.Empty, session.SessionToken);
        }

        [Fact]
        public async Task WrongPasswordGivesNoToken()
        {
            var wrong = await new LoginClient(null, _services.BaseAddress).GetTokenAsync("ann@college.example", "nope", null);
            // A failed sign-in still returns a state object, just one without an access token.
            Assert.Null(wrong.AccessToken);
        }

        [Fact]
        public async Task TheRemovedSelectedTenantIsCleared()
        {
            var dialog = new TenantSelectionDialogViewModel(await new LoginClient(await SignInAsync(), _services.BaseAddress).ListAuthorizedTenantsAsync());
            dialog.SelectedTenant = dialog.AuthorizedTenants[0];
            // Removing the selected item from the collection clears the selection instead of
            // leaving it on an item that is gone.
            dialog.AuthorizedTenants.RemoveAt(0);
            Assert.Null(dialog.SelectedTenant);
        }

        [Fact]
        public async Task NotificationFeedShowsTheServicesItemsAndOffersTheActionOnlyWithAUrl()
        {
            var api = new ApiClient(await SignInAsync(), _services.BaseAddress);
            var feed = new NotificationFeedWindowViewModel(await api.GetNotificationsAsync());

            Assert.Equal(new[] { "Release notes", "Maintenance" }, feed.NotificationFeedItems.Select(i => i.Title));
            var withAction = new NotificationFeedItemDialogViewModel(feed.NotificationFeedItems[0]);
            Assert.Equal("Release notes", withAction.DialogTitle);
            // The first notification has an action URL, so its button shows; the second has none.
            Assert.True(withAction.IsActionButtonVisible);
            Assert.False(new NotificationFeedItemDialogViewModel(feed.NotificationFeedItems[1]).IsActionButtonVisible);
        }

        [Fact]
        public async Task CreateUserIsStoredOnceInTheSignedInTenant()
        {
            var dialog = new CreateUserDialogViewModel { DialogTitle = "Create User", Email = "bob@college.example", FirstName = "Bob" };
            // Email and first name are not enough on their own; the last name is required as well.
            Assert.False(dialog.IsValid);
            dialog.LastName = "Brown";
            Assert.True(dialog.IsValid);

            var state = await SignInAsync("west");
            var api = new ApiClient(state, _services.BaseAddress);
            Assert.True(await api.CreateUserAsync(dialog.Email, dialog.FirstName, dialog.LastName));
            // A second create with the same email returns false, so the user is stored only once.
            Assert.False(await api.CreateUserAsync(dialog.Email, dialog.FirstName, dialog.LastName));

            // The new user signs in with the data file's default password in the west tenant,
            // which is the tenant the creating session signed into.
            var bob = await new LoginClient(null, _services.BaseAddress).GetTokenAsync("bob@college.example", "Changeme2@", "west");
            Assert.NotNull(bob.AccessToken);
            // The host writes the new user into the data file itself.
            Assert.Contains("bob@college.example", File.ReadAllText(_services.DataFile));
        }
    }
}
