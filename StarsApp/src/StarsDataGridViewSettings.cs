using System.Collections.Generic;
using System.Configuration;

namespace SelnoVel.Stars
{
    /// <summary>
    /// The user's column layout (order, width, visibility) of each identified StarsDataGridView,
    /// kept in the user settings file; upgraded from the previous version's file like the other
    /// settings classes.
    /// </summary>
    internal sealed class StarsDataGridViewSettings : ApplicationSettingsBase
    {
        public static StarsDataGridViewSettings Default { get; } = (StarsDataGridViewSettings)Synchronized(new StarsDataGridViewSettings());

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool UpgradeRequired
        {
            get { return (bool)this["UpgradeRequired"]; }
            set { this["UpgradeRequired"] = value; }
        }

        [UserScopedSetting]
        [SettingsSerializeAs(SettingsSerializeAs.Binary)]
        public Dictionary<StarsDataGridViewIdentifiers, List<ColumnData>> ColumnSettings
        {
            get { return (Dictionary<StarsDataGridViewIdentifiers, List<ColumnData>>)this["ColumnSettings"]; }
            set { this["ColumnSettings"] = value; }
        }

        /// <summary>The saved columns of the grid, or null when none were saved.</summary>
        public List<ColumnData> GetColumnData(StarsDataGridViewIdentifiers identifier)
        {
            List<ColumnData> columns = null;
            ColumnSettings?.TryGetValue(identifier, out columns);
            return columns;
        }

        public void SetColumnData(StarsDataGridViewIdentifiers identifier, List<ColumnData> columns)
        {
            var settings = ColumnSettings ?? new Dictionary<StarsDataGridViewIdentifiers, List<ColumnData>>();
            settings[identifier] = columns;
            ColumnSettings = settings;
        }
    }
}
