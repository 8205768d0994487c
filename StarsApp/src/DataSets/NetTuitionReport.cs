/*
 * Pairs a course type table with the net tuition procedure's results, filtered by date option,
 * date range, course type, location and an incentives flag. The report adapter forwards six
 * optional arguments in the order the procedure's parameters are declared.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class NetTuitionReport : TypedDataSet
    {
        public NetTuitionReport() : base("NetTuitionReport",
            new CRSE_TYPEDataTable(),
            new P_NET_TUITION_REPORTDataTable())
        {
        }

        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        public P_NET_TUITION_REPORTDataTable P_NET_TUITION_REPORT => (P_NET_TUITION_REPORTDataTable)Tables["P_NET_TUITION_REPORT"];

        public partial class CRSE_TYPEDataTable : ReportFacultyDataTable { }

        public partial class P_NET_TUITION_REPORTDataTable : ReportDataTable
        {
            public P_NET_TUITION_REPORTDataTable() : base("P_NET_TUITION_REPORT") { }
        }
    }
}

namespace SelnoVel.Stars.DataSets.NetTuitionReportTableAdapters
{
    public partial class CRSE_TYPETableAdapter : ReportFacultyTableAdapter
    {
        /// <summary>
        /// Course types are filled with WithAll, as in most report datasets here.
        /// </summary>
        public virtual int Fill(NetTuitionReport.CRSE_TYPEDataTable dataTable) => FillWith(WithAll, dataTable);
    }

    public partial class P_NET_TUITION_REPORTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// DATE_OPTION is a smallint here, matching Fill's short? argument, whereas
        /// MarketingManagerReport declares a parameter of the same name as int.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_NET_TUITION_REPORT",
                P("@DATE_OPTION", SqlDbType.SmallInt),
                P("@FROM_DATE", SqlDbType.DateTime),
                P("@TO_DATE", SqlDbType.DateTime),
                P("@CRT_NO", SqlDbType.Int),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@SHOW_INCENTIVES", SqlDbType.SmallInt)),
        };

        /// <summary>
        /// SHOW_INCENTIVES is a short? rather than a bool because it fills the smallint parameter
        /// declared last.
        /// </summary>
        public virtual int Fill(NetTuitionReport.P_NET_TUITION_REPORTDataTable dataTable, short? DATE_OPTION, DateTime? FROM_DATE, DateTime? TO_DATE, int? CRT_NO, int? LOCATION_NO, short? SHOW_INCENTIVES) =>
            FillWith(0, dataTable, DATE_OPTION, FROM_DATE, TO_DATE, CRT_NO, LOCATION_NO, SHOW_INCENTIVES);
    }
}
