/*
 * Exposes one organization's QuickBooks settings through the IConfiguration interface, backed by a
 * settings object shared across organizations. The constructor copies the organization's stored
 * entry into its own properties, callers change those properties, and Save writes them back under
 * the same organization id. Changes stay local until Save is called, and two wrappers for the same
 * organization overwrite each other's values with whichever saves last.
 */
using System;
using System.Collections.Generic;
using SelnoVel.Stars.Synchronization.Quickbooks;

namespace SelnoVel.Stars.QbIntegration
{
    internal class QbIntegrationSettingsWrapper : IConfiguration
    {
        /// <summary>
        /// Kept rather than copied so Save can add or update this organization's entry in the same
        /// dictionary the constructor read.
        /// </summary>
        private readonly QbIntegrationSettings _qbIntegrationSettings;
        private readonly string _organizationId;

        public QbIntegrationSettingsWrapper(QbIntegrationSettings qbIntegrationSettings, string organizationId)
        {
            if (qbIntegrationSettings == null) throw new ArgumentNullException("qbIntegrationSettings");
            // The id is the dictionary key for both reading and saving, so a blank one is rejected
            // up front.
            if (string.IsNullOrWhiteSpace(organizationId)) throw new ArgumentException("Value cannot be null or whitespace.", "organizationId");

            _qbIntegrationSettings = qbIntegrationSettings;
            this._organizationId = organizationId;

            if (qbIntegrationSettings.OrganizationSettings != null)
            {
                QbIntegrationOrganizationSettings s;

                // With no dictionary or no entry for this id, all properties keep their defaults:
                // null strings, false and the enum's zero value, until Save creates the entry.
                if (qbIntegrationSettings.OrganizationSettings.TryGetValue(organizationId, out s))
                {
                    ConnectionType = s.ConnectionType;
                    CompanyFileName = s.CompanyFileName;
                    DefaultCheckAccountName = s.DefaultCheckAccountName;
                    ConnectionConfigured = s.ConnectionConfigured;
                    CompanyId = s.CompanyId;
                    GatewayAddress = s.GatewayAddress;
                }
            }
        }

        public ConnectionType ConnectionType { get; set; }
        public string CompanyFileName { get; set; }
        public string DefaultCheckAccountName { get; set; }
        public bool ConnectionConfigured { get; set; }
        public string CompanyId { get; set; }
        public string GatewayAddress { get; set; }

        /// <summary>
        /// Creates the dictionary and the organization's entry on first save, copies all six
        /// properties, then persists the whole shared settings object, so every organization's
        /// entries are written.
        /// </summary>
        public void Save()
        {
            if (_qbIntegrationSettings.OrganizationSettings == null)
            {
                _qbIntegrationSettings.OrganizationSettings = new Dictionary<string, QbIntegrationOrganizationSettings>();
            }

            QbIntegrationOrganizationSettings s;

            if (!_qbIntegrationSettings.OrganizationSettings.TryGetValue(_organizationId, out s))
            {
                s = new QbIntegrationOrganizationSettings();
                _qbIntegrationSettings.OrganizationSettings.Add(_organizationId, s);
            }

            s.ConnectionType = ConnectionType;
            s.CompanyFileName = CompanyFileName;
            s.DefaultCheckAccountName = DefaultCheckAccountName;
            s.ConnectionConfigured = ConnectionConfigured;
            s.CompanyId = CompanyId;
            s.GatewayAddress = GatewayAddress;

            _qbIntegrationSettings.Save();
        }
    }
}
