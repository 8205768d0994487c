/*
 * Holds the two tables behind a report on one drawdown. One holds its DRAWDOWN_DATE, USER_INIT and
 * WHO_DATE from P_GET_DRAWDOWN_METADATA, and the other holds the rows P_LIST_DRAWDOWN_DETAILS
 * returns. Each table has its own adapter, and both adapters take a DRAWDOWN_NO. Filling both with
 * the same number gives matching metadata and detail rows for one report.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class DrawdownsReport : TypedDataSet
    {
        public DrawdownsReport() : base("DrawdownsReport",
            new P_GET_DRAWDOWN_METADATADataTable(),
            new P_LIST_DRAWDOWN_DETAILSDataTable())
        {
        }

        public P_GET_DRAWDOWN_METADATADataTable P_GET_DRAWDOWN_METADATA => (P_GET_DRAWDOWN_METADATADataTable)Tables["P_GET_DRAWDOWN_METADATA"];
        public P_LIST_DRAWDOWN_DETAILSDataTable P_LIST_DRAWDOWN_DETAILS => (P_LIST_DRAWDOWN_DETAILSDataTable)Tables["P_LIST_DRAWDOWN_DETAILS"];

        public partial class P_GET_DRAWDOWN_METADATADataTable : TypedDataTable<P_GET_DRAWDOWN_METADATARow>
        {
            public P_GET_DRAWDOWN_METADATADataTable() : base("P_GET_DRAWDOWN_METADATA") { }

            protected override void InitClass()
            {
                Column("DRAWDOWN_DATE", typeof(DateTime));
                Column("USER_INIT", typeof(string));
                Column("WHO_DATE", typeof(DateTime));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_GET_DRAWDOWN_METADATARow(builder);
        }

        public partial class P_GET_DRAWDOWN_METADATARow : ReportDataRow
        {
            internal P_GET_DRAWDOWN_METADATARow(DataRowBuilder builder) : base(builder) { }

            public DateTime DRAWDOWN_DATE { get => GetValue<DateTime>("DRAWDOWN_DATE"); set => this["DRAWDOWN_DATE"] = value; }
            /// <summary>
            /// USER_INIT is read through GetText from ReportDataRow, while the two date columns use
            /// GetValue&lt;DateTime&gt;.
            /// </summary>
            public string USER_INIT { get => GetText("USER_INIT"); set => this["USER_INIT"] = value; }
            public DateTime WHO_DATE { get => GetValue<DateTime>("WHO_DATE"); set => this["WHO_DATE"] = value; }
        }

        public partial class P_LIST_DRAWDOWN_DETAILSDataTable : ReportDataTable
        {
            /// <summary>
            /// Built on ReportDataTable like P_DEBIT_IN_PERIOD_REPORTDataTable, with no InitClass
            /// override or row class of its own, unlike the metadata table above.
            /// </summary>
            public P_LIST_DRAWDOWN_DETAILSDataTable() : base("P_LIST_DRAWDOWN_DETAILS") { }
        }
    }
}

namespace SelnoVel.Stars.DataSets.DrawdownsReportTableAdapters
{
    public partial class P_GET_DRAWDOWN_METADATATableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_GET_DRAWDOWN_METADATA",
                P("@DRAWDOWN_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// DRAWDOWN_NO is nullable here. Pass the same number given to the details adapter so that
        /// both tables describe one drawdown.
        /// </summary>
        public virtual int Fill(DrawdownsReport.P_GET_DRAWDOWN_METADATADataTable dataTable, int? DRAWDOWN_NO) =>
            FillWith(0, dataTable, DRAWDOWN_NO);
    }

    public partial class P_LIST_DRAWDOWN_DETAILSTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_LIST_DRAWDOWN_DETAILS",
                P("@DRAWDOWN_NO", SqlDbType.Int)),
        };

        public virtual int Fill(DrawdownsReport.P_LIST_DRAWDOWN_DETAILSDataTable dataTable, int? DRAWDOWN_NO) =>
            FillWith(0, dataTable, DRAWDOWN_NO);
    }
}
