/*
 * Holds one organization's QuickBooks connection settings, stored by organization id in the shared
 * settings dictionary and copied in and out by the settings wrapper.
 */
namespace SelnoVel.Stars.QbIntegration
{
    internal sealed class QbIntegrationOrganizationSettings
    {
        public string CompanyId { get; set; }
        public bool ConnectionConfigured { get; set; }
        public SelnoVel.Stars.Synchronization.Quickbooks.ConnectionType ConnectionType { get; set; }
        public string CompanyFileName { get; set; }
        public string DefaultCheckAccountName { get; set; }
        /// <summary>The QuickBooks Online gateway's address; null means the built-in one.</summary>
        public string GatewayAddress { get; set; }
    }
}
