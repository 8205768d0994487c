using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class EftsReport : TypedDataSet
    {
        public EftsReport() : base("EftsReport",
            new CRSE_TYPEDataTable(),
            new P_EFTS_REPORTDataTable())
        {
        }

        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        public P_EFTS_REPORTDataTable P_EFTS_REPORT => (P_EFTS_REPORTDataTable)Tables["P_EFTS_REPORT"];

        public partial class CRSE_TYPEDataTable : ReportFacultyDataTable { }

        public partial class P_EFTS_REPORTDataTable : ReportDataTable
        {
            public P_EFTS_REPORTDataTable() : base("P_EFTS_REPORT") { }
        }
    }
}

namespace SelnoVel.Stars.DataSets.EftsReportTableAdapters
{
    public partial class CRSE_TYPETableAdapter : ReportFacultyTableAdapter
    {
        /// <summary>
        /// Both the table and its command come from the ReportFaculty base classes, and this passes
        /// WithAll where other adapters pass an index.
        /// </summary>
        public virtual int Fill(EftsReport.CRSE_TYPEDataTable dataTable) => FillWith(WithAll, dataTable);
    }

    public partial class P_EFTS_REPORTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Parameters are matched by position, so the arguments passed by Fill below must keep this
        /// order.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_EFTS_REPORT",
                P("@FROM_DATE", SqlDbType.DateTime),
                P("@TO_DATE", SqlDbType.DateTime),
                P("@FULL_TIME_PRICE", SqlDbType.Money),
                P("@CRT_NO", SqlDbType.Int),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@AGENT_NO", SqlDbType.Int),
                P("@COURSE_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// FULL_TIME_PRICE goes as SqlDbType.Money, which keeps four decimal places; for example,
        /// 12.34567 arrives as 12.3457. FROM_DATE and TO_DATE go as SqlDbType.DateTime, which
        /// starts in 1753.
        /// </summary>
        public virtual int Fill(EftsReport.P_EFTS_REPORTDataTable dataTable, DateTime? FROM_DATE, DateTime? TO_DATE, decimal? FULL_TIME_PRICE, int? CRT_NO, int? LOCATION_NO, int? AGENT_NO, int? COURSE_NO) =>
            FillWith(0, dataTable, FROM_DATE, TO_DATE, FULL_TIME_PRICE, CRT_NO, LOCATION_NO, AGENT_NO, COURSE_NO);
    }
}
