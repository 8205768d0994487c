using SelnoVel.Stars.QbIntegration;
using SelnoVel.Stars.Synchronization.Quickbooks;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Starts the QuickBooks synchronization after sign-in: its menu and status icon join the main
    /// form, it reads and writes STARS data through QbDataProvider and logs through QbSyncLog.
    /// </summary>
    internal partial class StarsForm : IQuickbooksPermissionProvider
    {
        public bool SyncAllowed => HasPermission(Permissions.FinancialQuickBooksSync);

        partial void BootstrapSynchronizationProviders()
        {
            var quickbooks = new QuickbooksSynchronizationProvider(
                new QbIntegrationSettingsWrapper(QbIntegrationSettings.Default, _loginManager.OrganizationId),
                new QbDataProvider(), new QbSyncLog(), this);
            // "Refresh Quickbooks" reloads the configuration the provider reads its sync date from.
            quickbooks.Bootstrap(this, _loginManager.GetUserSessionInfo(), () => Globals.Configuration.LoadConfig(true));
        }
    }
}
