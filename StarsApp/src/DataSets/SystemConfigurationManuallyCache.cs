/*
 * Loads every row of APP_CONFIG into a name/value typed table and writes single values back by
 * name. The table adapter declares only Fill and GetData over one SELECT. Edits made to loaded
 * rows therefore reach the database only when APP_CONFIGQueryAdapter.UpdateValue runs its UPDATE
 * for one CONFIG_NAME.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class SystemConfigurationManuallyCache : TypedDataSet
    {
        public SystemConfigurationManuallyCache() : base("SystemConfigurationManuallyCache",
            new APP_CONFIGDataTable())
        {
        }

        public APP_CONFIGDataTable APP_CONFIG => (APP_CONFIGDataTable)Tables["APP_CONFIG"];

        public partial class APP_CONFIGDataTable : TypedDataTable<APP_CONFIGRow>
        {
            public APP_CONFIGDataTable() : base("APP_CONFIG") { }

            protected override void InitClass()
            {
                // CONFIG_NAME is the key, so each setting name appears at most once in the loaded
                // table.
                Key(false, Column("CONFIG_NAME", typeof(string)));
                Column("CONFIG_VALUE", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new APP_CONFIGRow(builder);

            public DataColumn CONFIG_NAMEColumn => Columns["CONFIG_NAME"];
            public DataColumn CONFIG_VALUEColumn => Columns["CONFIG_VALUE"];
        }

        public partial class APP_CONFIGRow : TypedDataRow
        {
            internal APP_CONFIGRow(DataRowBuilder builder) : base(builder) { }

            public string CONFIG_NAME { get => GetValue<string>("CONFIG_NAME"); set => this["CONFIG_NAME"] = value; }
            public string CONFIG_VALUE { get => GetValue<string>("CONFIG_VALUE"); set => this["CONFIG_VALUE"] = value; }
            public bool IsCONFIG_VALUENull() => IsNull("CONFIG_VALUE");
        }
    }
}

namespace SelnoVel.Stars.DataSets.SystemConfigurationManuallyCacheTableAdapters
{
    public partial class APP_CONFIGTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT CONFIG_NAME, CONFIG_VALUE FROM APP_CONFIG"),
        };

        public virtual int Fill(SystemConfigurationManuallyCache.APP_CONFIGDataTable dataTable) => FillWith(0, dataTable);
        public virtual SystemConfigurationManuallyCache.APP_CONFIGDataTable GetData() => GetDataWith<SystemConfigurationManuallyCache.APP_CONFIGDataTable>(0);
    }

    public partial class APP_CONFIGQueryAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("UPDATE APP_CONFIG SET CONFIG_VALUE = @CONFIG_VALUE WHERE CONFIG_NAME = @Original_CONFIG_NAME", P("@CONFIG_VALUE", SqlDbType.NVarChar), P("@Original_CONFIG_NAME", SqlDbType.NVarChar)),
        };

        /// <summary>
        /// CONFIG_VALUE supplies the new value and Original_CONFIG_NAME selects the row. A name
        /// with no row matches nothing, and no row is inserted.
        /// </summary>
        public virtual int UpdateValue(string CONFIG_VALUE, string Original_CONFIG_NAME) => NonQuery(0, CONFIG_VALUE, Original_CONFIG_NAME);
    }
}
