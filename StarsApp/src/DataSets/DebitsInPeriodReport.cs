/*
 * Defines the data for a report built from the P_DEBIT_IN_PERIOD_REPORT procedure, plus a
 * CRSE_TYPE table, and the two table adapters that fill them. The report adapter runs the
 * procedure with a FROM_DATE/TO_DATE range, a CRT_NO and a LOCATION_NO. The CRSE_TYPE adapter
 * takes no arguments.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class DebitsInPeriodReport : TypedDataSet
    {
        public DebitsInPeriodReport() : base("DebitsInPeriodReport",
            new CRSE_TYPEDataTable(),
            new P_DEBIT_IN_PERIOD_REPORTDataTable())
        {
        }

        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        public P_DEBIT_IN_PERIOD_REPORTDataTable P_DEBIT_IN_PERIOD_REPORT => (P_DEBIT_IN_PERIOD_REPORTDataTable)Tables["P_DEBIT_IN_PERIOD_REPORT"];

        public partial class CRSE_TYPEDataTable : ReportFacultyDataTable { }

        public partial class P_DEBIT_IN_PERIOD_REPORTDataTable : ReportDataTable
        {
            public P_DEBIT_IN_PERIOD_REPORTDataTable() : base("P_DEBIT_IN_PERIOD_REPORT") { }
        }
    }
}

namespace SelnoVel.Stars.DataSets.DebitsInPeriodReportTableAdapters
{
    public partial class CRSE_TYPETableAdapter : ReportFacultyTableAdapter
    {
        public virtual int Fill(DebitsInPeriodReport.CRSE_TYPEDataTable dataTable) => FillWith(WithAll, dataTable);
    }

    public partial class P_DEBIT_IN_PERIOD_REPORTTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_DEBIT_IN_PERIOD_REPORT",
                P("@FROM_DATE", SqlDbType.DateTime),
                P("@TO_DATE", SqlDbType.DateTime),
                P("@CRT_NO", SqlDbType.Int),
                P("@LOCATION_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// The arguments go to command 0 in the same order as its four declared parameters, so
        /// FROM_DATE, TO_DATE, CRT_NO and LOCATION_NO must stay in step with the Procedure list
        /// above. Each argument is nullable.
        /// </summary>
        public virtual int Fill(DebitsInPeriodReport.P_DEBIT_IN_PERIOD_REPORTDataTable dataTable, DateTime? FROM_DATE, DateTime? TO_DATE, int? CRT_NO, int? LOCATION_NO) =>
            FillWith(0, dataTable, FROM_DATE, TO_DATE, CRT_NO, LOCATION_NO);
    }
}
