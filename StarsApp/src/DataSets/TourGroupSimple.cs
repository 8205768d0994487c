/*
 * Typed DataSet holding a single AGENT table with typed columns, plus an adapter that loads it
 * through one select. The table is keyed on AGENT_NO, so FindByAGENT_NO looks rows up through that
 * key. FillWithoutAll runs the adapter's only command, index 0, into a table it first clears while
 * ClearBeforeFill stays true.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class TourGroupSimple : TypedDataSet
    {
        public TourGroupSimple() : base("TourGroupSimple",
            new AGENTDataTable())
        {
        }

        public AGENTDataTable AGENT => (AGENTDataTable)Tables["AGENT"];

        public partial class AGENTDataTable : TypedDataTable<AGENTRow>
        {
            public AGENTDataTable() : base("AGENT") { }

            protected override void InitClass()
            {
                // Not an identity key, so AGENT_NO must come from the database or the caller. It
                // may not be null and must be unique across rows, so adding a duplicate throws.
                Key(false, Column("AGENT_NO", typeof(int)));
                Column("AGENT_NAME", typeof(string));
                Column("CODE", typeof(string));
                Column("COUNTRY_NO", typeof(int));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new AGENTRow(builder);

            public DataColumn AGENT_NOColumn => Columns["AGENT_NO"];
            public DataColumn AGENT_NAMEColumn => Columns["AGENT_NAME"];
            public DataColumn CODEColumn => Columns["CODE"];
            public DataColumn COUNTRY_NOColumn => Columns["COUNTRY_NO"];
            /// <summary>
            /// Searches through the primary key set in InitClass and gives null when no row has
            /// that number.
            /// </summary>
            public AGENTRow FindByAGENT_NO(int AGENT_NO) => (AGENTRow)Rows.Find(new object[] { AGENT_NO });
        }

        public partial class AGENTRow : TypedDataRow
        {
            internal AGENTRow(DataRowBuilder builder) : base(builder) { }

            public int AGENT_NO { get => GetValue<int>("AGENT_NO"); set => this["AGENT_NO"] = value; }
            public string AGENT_NAME { get => GetValue<string>("AGENT_NAME"); set => this["AGENT_NAME"] = value; }
            public string CODE { get => GetValue<string>("CODE"); set => this["CODE"] = value; }
            /// <summary>
            /// Reading a DBNull here throws StrongTypingException because int is not nullable, so
            /// check IsCOUNTRY_NONull before reading COUNTRY_NO.
            /// </summary>
            public int COUNTRY_NO { get => GetValue<int>("COUNTRY_NO"); set => this["COUNTRY_NO"] = value; }
            public bool IsAGENT_NONull() => IsNull("AGENT_NO");
            public void SetAGENT_NONull() => this["AGENT_NO"] = Convert.DBNull;
            public bool IsAGENT_NAMENull() => IsNull("AGENT_NAME");
            public bool IsCOUNTRY_NONull() => IsNull("COUNTRY_NO");
            public void SetCOUNTRY_NONull() => this["COUNTRY_NO"] = Convert.DBNull;
        }
    }
}

namespace SelnoVel.Stars.DataSets.TourGroupSimpleTableAdapters
{
    public partial class AGENTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Leaves out the row with AGENT_NO 1 and sorts the rest by name. The adapter has no
        /// insert, update or delete commands because InitAdapter is not overridden.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Text("SELECT AGENT_NO, AGENT_NAME, CODE, COUNTRY_NO FROM AGENT WHERE AGENT_NO <> 1 ORDER BY AGENT_NAME"),
        };

        public virtual int FillWithoutAll(TourGroupSimple.AGENTDataTable dataTable) => FillWith(0, dataTable);
    }
}
