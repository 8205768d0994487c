/*
 * Typed application and user settings whose lookups all pass through an overridden indexer. That
 * indexer lets per-tenant database and storage values, stored by OverrideDefaults, win over the
 * configured ones, and it always takes ConnectionString from StarsDB. The overrides live in fields
 * of the instance they are set on, normally the shared Default instance. OverrideDefaults must run
 * before code that reads these values if tenant values are to apply.
 */
using System.ComponentModel;
using System.Configuration;
using System.Data.SqlClient;
using SelnoVel.Stars.Services.Client;

namespace SelnoVel.Stars.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.8.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// One synchronized shared instance; tenant overrides are set on it, so every reader
        /// through Default sees them.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("(local)")]
        public string DBServer {
            // Reads through the overridden indexer, so a non-null tenant override replaces the
            // configured server.
            get {
                return ((string)(this["DBServer"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("StarsDB_test")]
        public string DBPath {
            get {
                return ((string)(this["DBPath"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UsingAzure {
            // Can read true even when configured False, because the indexer also treats any
            // non-empty storage override as turning this on.
            get {
                return ((bool)(this["UsingAzure"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AzureStorageServerName {
            get {
                return ((string)(this["AzureStorageServerName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AzureBlobKey {
            get {
                return ((string)(this["AzureBlobKey"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DBKey {
            get {
                return ((string)(this["DBKey"]));
            }
        }
        
        /// <summary>
        /// User-scoped and writable; a new value lasts beyond the session only once Save is called
        /// on the settings.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastUsername {
            get {
                return ((string)(this["LastUsername"]));
            }
            set {
                this["LastUsername"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpgradeRequired {
            get {
                return ((bool)(this["UpgradeRequired"]));
            }
            set {
                this["UpgradeRequired"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RoomRollReportSignatureLineOption {
            get {
                return ((int)(this["RoomRollReportSignatureLineOption"]));
            }
            set {
                this["RoomRollReportSignatureLineOption"] = value;
            }
        }
        
        /// <summary>
        /// Has no default value attribute, so it may read as null until a value is assigned and
        /// saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::System.Collections.Specialized.StringCollection ExcelImportRecentStudentNumberColumns {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["ExcelImportRecentStudentNumberColumns"]));
            }
            set {
                this["ExcelImportRecentStudentNumberColumns"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExcelImportRecentColumnActions {
            get {
                return ((string)(this["ExcelImportRecentColumnActions"]));
            }
            set {
                this["ExcelImportRecentColumnActions"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ExcelImportClearOutExistingDataIfExcelCellIsEmpty {
            get {
                return ((bool)(this["ExcelImportClearOutExistingDataIfExcelCellIsEmpty"]));
            }
            set {
                this["ExcelImportClearOutExistingDataIfExcelCellIsEmpty"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSetting(global::System.Configuration.SpecialSetting.ConnectionString)]
        public string ConnectionString {
            // The indexer answers this key from StarsDB.ConnectionString, so the value stored in
            // configuration is never returned here.
            get {
                return ((string)(this["ConnectionString"]));
            }
        }

        public Settings() {
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }

        public override object this[string propertyName]
        {
            get
            {
                // Only the listed keys are redirected; every other setting reads straight from the
                // base store.
                switch (propertyName)
                {
                    case nameof(ConnectionString):
                        return StarsDB.ConnectionString;
                    case nameof(AzureBlobKey):
                        // Only a null override falls back to configuration, so an empty override
                        // string is returned as it is.
                        return _overrideStorageKey ?? base[propertyName];
                    case nameof(AzureStorageServerName):
                        return _overrideStorageServer ?? base[propertyName];
                    case nameof(DBKey):
                        return _overrideDatabaseKey ?? base[propertyName];
                    case nameof(DBPath):
                        return _overrideDatabaseName ?? base[propertyName];
                    case nameof(DBServer):
                        return _overrideDatabaseServer ?? base[propertyName];
                    case nameof(UsingAzure):
                        // Unlike the other keys, this one uses IsNullOrEmpty: it is true if either
                        // storage override is non-empty, and otherwise it takes the configured
                        // flag. For example, a storage server override with a configured False
                        // gives true.
                        return !(string.IsNullOrEmpty(_overrideStorageKey) && string.IsNullOrEmpty(_overrideStorageServer)) ||
                               (bool)base[propertyName];

                    default:
                        return base[propertyName];
                }
            }
            set
            {
                // Writes go only to the base store, so a value written for an overridden key stays
                // hidden while its override is non-null.
                base[propertyName] = value;
            }
        }
        /// <summary>
        /// All five start null, meaning use the configured value, until OverrideDefaults runs.
        /// </summary>
        private string _overrideDatabaseKey;
        private string _overrideDatabaseServer;
        private string _overrideDatabaseName;
        private string _overrideStorageKey;
        private string _overrideStorageServer;
        /// <summary>
        /// Copies all five values, nulls included, so a later call with a session that lacks a
        /// value clears that override back to configuration. A null session throws before any field
        /// changes. The fields are set before ResetConnectionString is called, so whatever it reads
        /// through these settings sees the tenant values. The account name and key passed to the
        /// storage credentials come through the same indexer, so tenant values win there too.
        /// </summary>
        public void OverrideDefaults(TenantSessionInfo tenantSession)
        {
            _overrideDatabaseKey = tenantSession.DatabaseKey;
            _overrideDatabaseServer = tenantSession.DatabaseServer;
            _overrideDatabaseName = tenantSession.DatabaseName;
            _overrideStorageKey = tenantSession.StorageKey;
            _overrideStorageServer = tenantSession.StorageServer;
            StarsDB.ResetConnectionString();
            // The document, photo and template stores sign with the same values; with no account name there is nothing to sign with.
            if (!string.IsNullOrEmpty(AzureStorageServerName))
                Azure.Storage.BlobStorageBase.DefaultCredentials = new Microsoft.WindowsAzure.Storage.Auth.StorageCredentials(AzureStorageServerName, AzureBlobKey);
        }
    }
}
