namespace SelnoVel.Stars.QbIntegration {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    internal sealed partial class QbIntegrationSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private System.Collections.Generic.Dictionary<string, QbIntegrationOrganizationSettings> _organizationSettings;
        private bool _organizationSettingsLoaded;

        
        private static QbIntegrationSettings defaultInstance = ((QbIntegrationSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new QbIntegrationSettings())));
        
        public override void Save()
        {
            SerializedOrganizationSettings = OrganizationSettings == null ? null : Newtonsoft.Json.JsonConvert.SerializeObject(OrganizationSettings);
            base.Save();
        }
        
        public static QbIntegrationSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        public System.Collections.Generic.Dictionary<string, QbIntegrationOrganizationSettings> OrganizationSettings
        {
            get
            {
                if (!_organizationSettingsLoaded)
                {
                    _organizationSettings = SerializedOrganizationSettings == null ? null : Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.Dictionary<string, QbIntegrationOrganizationSettings>>(SerializedOrganizationSettings);
                    _organizationSettingsLoaded = true;
                }
                return _organizationSettings;
            }
            set
            {
                _organizationSettings = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        [global::System.Configuration.DefaultSettingValueAttribute(null)]
        public string SerializedOrganizationSettings {
            get {
                return ((string)(this["SerializedOrganizationSettings"]));
            }
            set {
                this["SerializedOrganizationSettings"] = value;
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
    }
}
