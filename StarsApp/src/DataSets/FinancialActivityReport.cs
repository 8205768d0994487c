/*
 * Groups the data for a financial activity report. The CRSE_TYPE table and its adapter take all
 * their columns and loading from ReportFacultyDataTable and ReportFacultyTableAdapter. The result
 * table is filled by the stored procedure dbo.P_FINANCIAL_ACTIVITY_REPORT with a date range, a
 * CRT_NO and a LOCATION_NO. Each adapter fills its table on its own.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class FinancialActivityReport : TypedDataSet
    {
        public FinancialActivityReport() : base("FinancialActivityReport",
            new CRSE_TYPEDataTable(),
            new P_FINANCIAL_ACTIVITY_REPORTDataTable())
        {
        }

        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        public P_FINANCIAL_ACTIVITY_REPORTDataTable P_FINANCIAL_ACTIVITY_REPORT => (P_FINANCIAL_ACTIVITY_REPORTDataTable)Tables["P_FINANCIAL_ACTIVITY_REPORT"];

        public partial class CRSE_TYPEDataTable : ReportFacultyDataTable { }

        public partial class P_FINANCIAL_ACTIVITY_REPORTDataTable : ReportDataTable
        {
            /// <summary>
            /// This name is the key the P_FINANCIAL_ACTIVITY_REPORT property passes to Tables; if
            /// the two differ, the indexer finds no table and the property yields null.
            /// </summary>
            public P_FINANCIAL_ACTIVITY_REPORTDataTable() : base("P_FINANCIAL_ACTIVITY_REPORT") { }
        }
    }
}

namespace SelnoVel.Stars.DataSets.FinancialActivityReportTableAdapters
{
    public partial class CRSE_TYPETableAdapter : ReportFacultyTableAdapter
    {
        /// <summary>
        /// Passes WithAll where the other Fill methods here pass the command index 0.
        /// </summary>
        public virtual int Fill(FinancialActivityReport.CRSE_TYPEDataTable dataTable) => FillWith(WithAll, dataTable);
    }

    public partial class P_FINANCIAL_ACTIVITY_REPORTTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_FINANCIAL_ACTIVITY_REPORT",
                P("@FROM_DATE", SqlDbType.DateTime),
                P("@TO_DATE", SqlDbType.DateTime),
                P("@CRT_NO", SqlDbType.Int),
                P("@LOCATION_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Arguments reach FillWith in the same order as the P(...) entries above, starting with
        /// the dates, and any of them may be null.
        /// </summary>
        public virtual int Fill(FinancialActivityReport.P_FINANCIAL_ACTIVITY_REPORTDataTable dataTable, DateTime? FROM_DATE, DateTime? TO_DATE, int? CRT_NO, int? LOCATION_NO) =>
            FillWith(0, dataTable, FROM_DATE, TO_DATE, CRT_NO, LOCATION_NO);
    }
}
