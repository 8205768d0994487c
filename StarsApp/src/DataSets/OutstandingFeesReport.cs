/*
 * Supplies an outstanding fees report dataset. It pairs a course-type list, loaded through the
 * shared faculty adapter's WithAll command, with a report table of four decimal amount columns. A
 * single stored procedure loads the report table; its Fill passes an as-of date, an interval,
 * LOCATION_NO and CRT_NO to it.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class OutstandingFeesReport : TypedDataSet
    {
        public OutstandingFeesReport() : base("OutstandingFeesReport",
            new CRSE_TYPEDataTable(),
            new P_OUTSTANDING_FEES_REPORTDataTable())
        {
        }

        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        public P_OUTSTANDING_FEES_REPORTDataTable P_OUTSTANDING_FEES_REPORT => (P_OUTSTANDING_FEES_REPORTDataTable)Tables["P_OUTSTANDING_FEES_REPORT"];

        public partial class CRSE_TYPEDataTable : ReportFacultyDataTable { }

        public partial class P_OUTSTANDING_FEES_REPORTDataTable : TypedDataTable<P_OUTSTANDING_FEES_REPORTRow>
        {
            public P_OUTSTANDING_FEES_REPORTDataTable() : base("P_OUTSTANDING_FEES_REPORT") { }

            /// <summary>
            /// Declares only the four decimal columns; unlike the agent and offer tables, no column
            /// is passed to Key here.
            /// </summary>
            protected override void InitClass()
            {
                Column("AMOUNT_1", typeof(decimal));
                Column("AMOUNT_2", typeof(decimal));
                Column("AMOUNT_3", typeof(decimal));
                Column("AMOUNT_4", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_OUTSTANDING_FEES_REPORTRow(builder);

            public DataColumn AMOUNT_1Column => Columns["AMOUNT_1"];
            public DataColumn AMOUNT_2Column => Columns["AMOUNT_2"];
            public DataColumn AMOUNT_3Column => Columns["AMOUNT_3"];
            public DataColumn AMOUNT_4Column => Columns["AMOUNT_4"];
        }

        public partial class P_OUTSTANDING_FEES_REPORTRow : ReportDataRow
        {
            /// <summary>
            /// The row derives from ReportDataRow while its table derives from
            /// TypedDataTable&lt;P_OUTSTANDING_FEES_REPORTRow&gt;, and it declares no typed
            /// properties of its own.
            /// </summary>
            internal P_OUTSTANDING_FEES_REPORTRow(DataRowBuilder builder) : base(builder) { }

        }
    }
}

namespace SelnoVel.Stars.DataSets.OutstandingFeesReportTableAdapters
{
    public partial class CRSE_TYPETableAdapter : ReportFacultyTableAdapter
    {
        /// <summary>
        /// Uses the base WithAll command, the same one the payment report's course-type adapter
        /// uses.
        /// </summary>
        public virtual int Fill(OutstandingFeesReport.CRSE_TYPEDataTable dataTable) => FillWith(WithAll, dataTable);
    }

    public partial class P_OUTSTANDING_FEES_REPORTTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_OUTSTANDING_FEES_REPORT",
                P("@AS_OF_DATE", SqlDbType.DateTime),
                P("@INTERVAL", SqlDbType.Int),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@CRT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// AS_OF_DATE and INTERVAL come first, then LOCATION_NO and CRT_NO, matching the order
        /// declared for the procedure; every argument is nullable.
        /// </summary>
        public virtual int Fill(OutstandingFeesReport.P_OUTSTANDING_FEES_REPORTDataTable dataTable, DateTime? AS_OF_DATE, int? INTERVAL, int? LOCATION_NO, int? CRT_NO) =>
            FillWith(0, dataTable, AS_OF_DATE, INTERVAL, LOCATION_NO, CRT_NO);
    }
}
