using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class EsosArcReport : TypedDataSet
    {
        public EsosArcReport() : base("EsosArcReport",
            new CRSE_TYPEDataTable(),
            new P_ESOS_ARC_REPORTDataTable())
        {
        }

        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        public P_ESOS_ARC_REPORTDataTable P_ESOS_ARC_REPORT => (P_ESOS_ARC_REPORTDataTable)Tables["P_ESOS_ARC_REPORT"];

        public partial class CRSE_TYPEDataTable : ReportFacultyDataTable { }

        public partial class P_ESOS_ARC_REPORTDataTable : ReportDataTable
        {
            public P_ESOS_ARC_REPORTDataTable() : base("P_ESOS_ARC_REPORT") { }
        }
    }
}

namespace SelnoVel.Stars.DataSets.EsosArcReportTableAdapters
{
    public partial class CRSE_TYPETableAdapter : ReportFacultyTableAdapter
    {
        public virtual int Fill(EsosArcReport.CRSE_TYPEDataTable dataTable) => FillWith(WithAll, dataTable);
    }

    public partial class P_ESOS_ARC_REPORTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Unlike the enrolment-number procedures, VISA_TYPE comes first and CRT_NO comes before
        /// LOCATION_NO. Fill below follows this order, so the two must change together.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_ESOS_ARC_REPORT",
                P("@VISA_TYPE", SqlDbType.Int),
                P("@FROM_DATE", SqlDbType.DateTime),
                P("@TO_DATE", SqlDbType.DateTime),
                P("@CRT_NO", SqlDbType.Int),
                P("@LOCATION_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Arguments go to command index 0 in the declared parameter order.
        /// </summary>
        public virtual int Fill(EsosArcReport.P_ESOS_ARC_REPORTDataTable dataTable, int? VISA_TYPE, DateTime? FROM_DATE, DateTime? TO_DATE, int? CRT_NO, int? LOCATION_NO) =>
            FillWith(0, dataTable, VISA_TYPE, FROM_DATE, TO_DATE, CRT_NO, LOCATION_NO);
    }
}
