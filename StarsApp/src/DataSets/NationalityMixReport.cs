/*
 * Combines a course type table with averaged nationality mix results from a stored procedure. This
 * dataset differs from the other report datasets in three ways. Its course type table has its own
 * typed row class, and its adapter fills with FacultiesOnly. The procedure also takes a set of
 * course type numbers as one table-valued parameter instead of a single number.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class NationalityMixReport : TypedDataSet
    {
        public NationalityMixReport() : base("NationalityMixReport",
            new CRSE_TYPEDataTable(),
            new P_AVG_NATIONALITY_MIXDataTable())
        {
        }

        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        public P_AVG_NATIONALITY_MIXDataTable P_AVG_NATIONALITY_MIX => (P_AVG_NATIONALITY_MIXDataTable)Tables["P_AVG_NATIONALITY_MIX"];

        public partial class CRSE_TYPEDataTable : ReportFacultyDataTable<CRSE_TYPERow>
        {
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new CRSE_TYPERow(builder);
        }

        public partial class CRSE_TYPERow : ReportFacultyRow
        {
            internal CRSE_TYPERow(DataRowBuilder builder) : base(builder) { }
        }

        public partial class P_AVG_NATIONALITY_MIXDataTable : ReportDataTable
        {
            public P_AVG_NATIONALITY_MIXDataTable() : base("P_AVG_NATIONALITY_MIX") { }
        }
    }
}

namespace SelnoVel.Stars.DataSets.NationalityMixReportTableAdapters
{
    public partial class CRSE_TYPETableAdapter : ReportFacultyTableAdapter
    {
        public virtual int Fill(NationalityMixReport.CRSE_TYPEDataTable dataTable) => FillWith(FacultiesOnly, dataTable);
    }

    public partial class P_AVG_NATIONALITY_MIXTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Structured sends the whole DataTable as a table-valued parameter of the server type
        /// dbo.IntTable, so the table passed as CRT_NOS must have the columns that type defines.
        /// The parameter is built directly so that TypeName can be set.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_AVG_NATIONALITY_MIX",
                P("@START_DATE", SqlDbType.DateTime),
                new SqlParameter("@CRT_NOS", SqlDbType.Structured) { TypeName = "dbo.IntTable" },
                P("@LOCATION_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// CRT_NOS fills the second parameter, between START_DATE and LOCATION_NO, matching the
        /// declared order.
        /// </summary>
        public virtual int Fill(NationalityMixReport.P_AVG_NATIONALITY_MIXDataTable dataTable, DateTime? START_DATE, DataTable CRT_NOS, int? LOCATION_NO) =>
            FillWith(0, dataTable, START_DATE, CRT_NOS, LOCATION_NO);
    }
}
