/*
 * Keeps the APP_CONFIG settings whose names begin with "Web_" in a one-table typed DataSet and
 * exposes them as typed properties. The adapter loads only those rows. Inside the table, the
 * indexer, Value and SetValue turn each row into a string, a boolean or a DateSpan. Setters edit
 * the matching row or add a new one, and nothing is written until one of the adapter's Update
 * overloads receives the table, the DataSet or the rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class SystemConfigurationExtra : TypedDataSet
    {
        public SystemConfigurationExtra() : base("SystemConfigurationExtra",
            new APP_CONFIG_WebDataTable())
        {
        }

        public APP_CONFIG_WebDataTable APP_CONFIG_Web => (APP_CONFIG_WebDataTable)Tables["APP_CONFIG_Web"];

        public partial class APP_CONFIG_WebDataTable : TypedDataTable<APP_CONFIG_WebRow>
        {
            public APP_CONFIG_WebDataTable() : base("APP_CONFIG_Web") { }

            protected override void InitClass()
            {
                // CONFIG_NAME is the key, which is what lets FindByCONFIG_NAME use Rows.Find. The
                // false flag here matches the one the adapter passes to TableCommands for the same
                // key.
                Key(false, Column("CONFIG_NAME", typeof(string)));
                Column("CONFIG_VALUE", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new APP_CONFIG_WebRow(builder);

            public DataColumn CONFIG_NAMEColumn => Columns["CONFIG_NAME"];
            public DataColumn CONFIG_VALUEColumn => Columns["CONFIG_VALUE"];

            // Typed access to the web settings; the names are StarsDB's Configuration.Web constants.
            public APP_CONFIG_WebRow this[string name] => FindByCONFIG_NAME(name);

            /// <summary>
            /// Gives null both when no row has that name and when the row's value is a database
            /// null, so the typed getters below cannot tell those two cases apart.
            /// </summary>
            private string Value(string name) => this[name] is APP_CONFIG_WebRow row && !row.IsNull("CONFIG_VALUE") ? row.CONFIG_VALUE : null;

            /// <summary>
            /// Editing an existing row leaves it in the Modified state, and adding one leaves it
            /// Added. A later Update can therefore tell the two apart through the row state, and
            /// nothing reaches the database before that call.
            /// </summary>
            private void SetValue(string name, string value)
            {
                if (this[name] is APP_CONFIG_WebRow row)
                    row.CONFIG_VALUE = value;
                else
                    AddAPP_CONFIG_WebRow(name, value);
            }

            /// <summary>
            /// When there is no value, Value passes null to TryParse. Any failed parse gives
            /// DateSpan.Zero, so an unset policy reads the same as a zero span.
            /// </summary>
            private DateSpan Span(string name) => DateSpan.TryParse(Value(name), out DateSpan span) ? span : DateSpan.Zero;

            /// <summary>
            /// Reads true only when the stored text parses as the boolean true. For example, "True"
            /// or "true" gives true, while "yes", a null value or a missing row gives false. The
            /// setter stores "True" or "False".
            /// </summary>
            public bool HideFullLessons { get => bool.TryParse(Value("Web_HideFullClasses"), out bool hide) && hide; set => SetValue("Web_HideFullClasses", value.ToString()); }
            public string CalendarTimeZone { get => Value("Web_Calendar_TimeZone"); set => SetValue("Web_Calendar_TimeZone", value); }
            public string Culture { get => Value("Web_Culture"); set => SetValue("Web_Culture", value); }
            public string EmailRecipient { get => Value("Web_EmailRecipient"); set => SetValue("Web_EmailRecipient", value); }
            public string LogoURL { get => Value("Web_LogoUrl"); set => SetValue("Web_LogoUrl", value); }
            /// <summary>
            /// The setter stores DateSpan.ToString(), so these three getters depend on
            /// DateSpan.TryParse accepting the text that ToString produces.
            /// </summary>
            public DateSpan CancelationPolicy { get => Span("Web_CancelationPolicy"); set => SetValue("Web_CancelationPolicy", value.ToString()); }
            public DateSpan BookingPolicy { get => Span("Web_BookingPolicy"); set => SetValue("Web_BookingPolicy", value.ToString()); }
            public DateSpan BookingLimit { get => Span("Web_BookingLimit"); set => SetValue("Web_BookingLimit", value.ToString()); }
            public APP_CONFIG_WebRow AddAPP_CONFIG_WebRow(string CONFIG_NAME, string CONFIG_VALUE) => AddRow(CONFIG_NAME, CONFIG_VALUE);
            public APP_CONFIG_WebRow FindByCONFIG_NAME(string CONFIG_NAME) => (APP_CONFIG_WebRow)Rows.Find(new object[] { CONFIG_NAME });
        }

        public partial class APP_CONFIG_WebRow : TypedDataRow
        {
            internal APP_CONFIG_WebRow(DataRowBuilder builder) : base(builder) { }

            public string CONFIG_NAME { get => GetValue<string>("CONFIG_NAME"); set => this["CONFIG_NAME"] = value; }
            public string CONFIG_VALUE { get => GetValue<string>("CONFIG_VALUE"); set => this["CONFIG_VALUE"] = value; }
            public bool IsCONFIG_VALUENull() => IsNull("CONFIG_VALUE");
        }
    }
}

namespace SelnoVel.Stars.DataSets.SystemConfigurationExtraTableAdapters
{
    public partial class APP_CONFIG_WebTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT CONFIG_NAME, CONFIG_VALUE FROM APP_CONFIG WHERE CONFIG_NAME LIKE 'Web[_]%'"),
        };

        /// <summary>
        /// Passes TableCommands the APP_CONFIG table, its CONFIG_NAME key and both columns typed
        /// NVarChar, for the adapter's write commands.
        /// </summary>
        protected override void InitAdapter(SqlDataAdapter adapter) => TableCommands(adapter, "APP_CONFIG", "CONFIG_NAME", false,
            ("CONFIG_NAME", SqlDbType.NVarChar), ("CONFIG_VALUE", SqlDbType.NVarChar));

        public virtual int Fill(SystemConfigurationExtra.APP_CONFIG_WebDataTable dataTable) => FillWith(0, dataTable);
        public virtual SystemConfigurationExtra.APP_CONFIG_WebDataTable GetData() => GetDataWith<SystemConfigurationExtra.APP_CONFIG_WebDataTable>(0);
        /// <summary>
        /// Every Update overload ends in UpdateRows. The DataSet overload writes only the
        /// APP_CONFIG_Web table.
        /// </summary>
        public virtual int Update(SystemConfigurationExtra.APP_CONFIG_WebDataTable dataTable) => UpdateRows(dataTable);
        public virtual int Update(SystemConfigurationExtra dataSet) => UpdateRows(dataSet.APP_CONFIG_Web);
        public virtual int Update(DataRow dataRow) => UpdateRows(new[] { dataRow });
        public virtual int Update(DataRow[] dataRows) => UpdateRows(dataRows);
    }
}
