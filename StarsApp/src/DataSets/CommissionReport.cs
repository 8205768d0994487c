/*
 * Defines the typed dataset for the commission report and its two adapters. The CRSE_TYPE table is
 * filled through the faculty adapter's WithAll command. The P_COMMISSION_REPORT table is filled
 * from the dbo.P_COMMISSION_REPORT stored procedure using nine filter arguments.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class CommissionReport : TypedDataSet
    {
        public CommissionReport() : base("CommissionReport",
            new CRSE_TYPEDataTable(),
            new P_COMMISSION_REPORTDataTable())
        {
        }

        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        /// <summary>
        /// The lookup string must equal the name "P_COMMISSION_REPORT" passed to the table's base
        /// constructor; DataTableCollection returns null for an unknown name and the cast passes
        /// that null on to the caller.
        /// </summary>
        public P_COMMISSION_REPORTDataTable P_COMMISSION_REPORT => (P_COMMISSION_REPORTDataTable)Tables["P_COMMISSION_REPORT"];

        public partial class CRSE_TYPEDataTable : ReportFacultyDataTable { }

        public partial class P_COMMISSION_REPORTDataTable : ReportDataTable
        {
            public P_COMMISSION_REPORTDataTable() : base("P_COMMISSION_REPORT") { }
        }
    }
}

namespace SelnoVel.Stars.DataSets.CommissionReportTableAdapters
{
    public partial class CRSE_TYPETableAdapter : ReportFacultyTableAdapter
    {
        public virtual int Fill(CommissionReport.CRSE_TYPEDataTable dataTable) => FillWith(WithAll, dataTable);
    }

    public partial class P_COMMISSION_REPORTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The procedure's nine parameters are declared in this order, and Fill below hands its
        /// arguments over in the same order, so the two lists must stay aligned; DATE_OPTION and
        /// the four SHOW flags are SmallInt to match the short? arguments.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_COMMISSION_REPORT",
                P("@DATE_OPTION", SqlDbType.SmallInt),
                P("@FROM_DATE", SqlDbType.DateTime),
                P("@TO_DATE", SqlDbType.DateTime),
                P("@CRT_NO", SqlDbType.Int),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@SHOW_DEDUCTED", SqlDbType.SmallInt),
                P("@SHOW_RECEIVED", SqlDbType.SmallInt),
                P("@SHOW_DUE", SqlDbType.SmallInt),
                P("@SHOW_INCENTIVES", SqlDbType.SmallInt)),
        };

        public virtual int Fill(CommissionReport.P_COMMISSION_REPORTDataTable dataTable, short? DATE_OPTION, DateTime? FROM_DATE, DateTime? TO_DATE, int? CRT_NO, int? LOCATION_NO, short? SHOW_DEDUCTED, short? SHOW_RECEIVED, short? SHOW_DUE, short? SHOW_INCENTIVES) =>
            FillWith(0, dataTable, DATE_OPTION, FROM_DATE, TO_DATE, CRT_NO, LOCATION_NO, SHOW_DEDUCTED, SHOW_RECEIVED, SHOW_DUE, SHOW_INCENTIVES);
    }
}
