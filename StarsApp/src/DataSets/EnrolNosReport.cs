using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class EnrolNosReport : TypedDataSet
    {
        /// <summary>
        /// Registers the five report tables by name. Each property below finds its table with the
        /// same name string, so a table registered under any other name makes its property return
        /// null: the name indexer yields null, and casting null succeeds.
        /// </summary>
        public EnrolNosReport() : base("EnrolNosReport",
            new CRSE_TYPEDataTable(),
            new P_ENROL_NOS_REPORT_BY_FACULTYDataTable(),
            new P_ENROL_NOS_REPORT_BY_COURSEDataTable(),
            new P_ENROL_NOS_REPORT_BY_AGENTDataTable(),
            new P_ENROL_NOS_REPORT_BY_COUNTRYDataTable())
        {
        }

        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        public P_ENROL_NOS_REPORT_BY_FACULTYDataTable P_ENROL_NOS_REPORT_BY_FACULTY => (P_ENROL_NOS_REPORT_BY_FACULTYDataTable)Tables["P_ENROL_NOS_REPORT_BY_FACULTY"];
        public P_ENROL_NOS_REPORT_BY_COURSEDataTable P_ENROL_NOS_REPORT_BY_COURSE => (P_ENROL_NOS_REPORT_BY_COURSEDataTable)Tables["P_ENROL_NOS_REPORT_BY_COURSE"];
        public P_ENROL_NOS_REPORT_BY_AGENTDataTable P_ENROL_NOS_REPORT_BY_AGENT => (P_ENROL_NOS_REPORT_BY_AGENTDataTable)Tables["P_ENROL_NOS_REPORT_BY_AGENT"];
        public P_ENROL_NOS_REPORT_BY_COUNTRYDataTable P_ENROL_NOS_REPORT_BY_COUNTRY => (P_ENROL_NOS_REPORT_BY_COUNTRYDataTable)Tables["P_ENROL_NOS_REPORT_BY_COUNTRY"];

        public partial class CRSE_TYPEDataTable : ReportFacultyDataTable { }

        public partial class P_ENROL_NOS_REPORT_BY_FACULTYDataTable : ReportDataTable
        {
            public P_ENROL_NOS_REPORT_BY_FACULTYDataTable() : base("P_ENROL_NOS_REPORT_BY_FACULTY") { }
        }

        public partial class P_ENROL_NOS_REPORT_BY_COURSEDataTable : ReportDataTable
        {
            public P_ENROL_NOS_REPORT_BY_COURSEDataTable() : base("P_ENROL_NOS_REPORT_BY_COURSE") { }
        }

        public partial class P_ENROL_NOS_REPORT_BY_AGENTDataTable : ReportDataTable
        {
            public P_ENROL_NOS_REPORT_BY_AGENTDataTable() : base("P_ENROL_NOS_REPORT_BY_AGENT") { }
        }

        public partial class P_ENROL_NOS_REPORT_BY_COUNTRYDataTable : ReportDataTable
        {
            public P_ENROL_NOS_REPORT_BY_COUNTRYDataTable() : base("P_ENROL_NOS_REPORT_BY_COUNTRY") { }
        }
    }
}

namespace SelnoVel.Stars.DataSets.EnrolNosReportTableAdapters
{
    public partial class CRSE_TYPETableAdapter : ReportFacultyTableAdapter
    {
        /// <summary>
        /// This Fill takes no filter of its own. The command it runs is chosen by WithAll from
        /// ReportFacultyTableAdapter.
        /// </summary>
        public virtual int Fill(EnrolNosReport.CRSE_TYPEDataTable dataTable) => FillWith(WithAll, dataTable);
    }

    public partial class P_ENROL_NOS_REPORT_BY_FACULTYTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The four enrolment-number procedures take the same five parameters in the same order.
        /// Fill passes its values in this order, so a parameter added or moved here must be added
        /// or moved in Fill's argument list too.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_ENROL_NOS_REPORT_BY_FACULTY",
                P("@START_MONDAY", SqlDbType.DateTime),
                P("@END_MONDAY", SqlDbType.DateTime),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@CRT_NO", SqlDbType.Int),
                P("@OFFERS_BY_START_DATE", SqlDbType.Bit)),
        };

        /// <summary>
        /// Index 0 selects the only command in InitCommandCollection. Adding a command ahead of it
        /// would shift that index.
        /// </summary>
        public virtual int Fill(EnrolNosReport.P_ENROL_NOS_REPORT_BY_FACULTYDataTable dataTable, DateTime? START_MONDAY, DateTime? END_MONDAY, int? LOCATION_NO, int? CRT_NO, bool? OFFERS_BY_START_DATE) =>
            FillWith(0, dataTable, START_MONDAY, END_MONDAY, LOCATION_NO, CRT_NO, OFFERS_BY_START_DATE);
    }

    public partial class P_ENROL_NOS_REPORT_BY_COURSETableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Same parameter list as the faculty procedure. Keep all four in step if the shared
        /// signature changes.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_ENROL_NOS_REPORT_BY_COURSE",
                P("@START_MONDAY", SqlDbType.DateTime),
                P("@END_MONDAY", SqlDbType.DateTime),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@CRT_NO", SqlDbType.Int),
                P("@OFFERS_BY_START_DATE", SqlDbType.Bit)),
        };

        public virtual int Fill(EnrolNosReport.P_ENROL_NOS_REPORT_BY_COURSEDataTable dataTable, DateTime? START_MONDAY, DateTime? END_MONDAY, int? LOCATION_NO, int? CRT_NO, bool? OFFERS_BY_START_DATE) =>
            FillWith(0, dataTable, START_MONDAY, END_MONDAY, LOCATION_NO, CRT_NO, OFFERS_BY_START_DATE);
    }

    public partial class P_ENROL_NOS_REPORT_BY_AGENTTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_ENROL_NOS_REPORT_BY_AGENT",
                P("@START_MONDAY", SqlDbType.DateTime),
                P("@END_MONDAY", SqlDbType.DateTime),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@CRT_NO", SqlDbType.Int),
                P("@OFFERS_BY_START_DATE", SqlDbType.Bit)),
        };

        public virtual int Fill(EnrolNosReport.P_ENROL_NOS_REPORT_BY_AGENTDataTable dataTable, DateTime? START_MONDAY, DateTime? END_MONDAY, int? LOCATION_NO, int? CRT_NO, bool? OFFERS_BY_START_DATE) =>
            FillWith(0, dataTable, START_MONDAY, END_MONDAY, LOCATION_NO, CRT_NO, OFFERS_BY_START_DATE);
    }

    public partial class P_ENROL_NOS_REPORT_BY_COUNTRYTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Same parameter list as the other three. A change to one signature belongs in all four
        /// adapters and their Fill methods.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_ENROL_NOS_REPORT_BY_COUNTRY",
                P("@START_MONDAY", SqlDbType.DateTime),
                P("@END_MONDAY", SqlDbType.DateTime),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@CRT_NO", SqlDbType.Int),
                P("@OFFERS_BY_START_DATE", SqlDbType.Bit)),
        };

        public virtual int Fill(EnrolNosReport.P_ENROL_NOS_REPORT_BY_COUNTRYDataTable dataTable, DateTime? START_MONDAY, DateTime? END_MONDAY, int? LOCATION_NO, int? CRT_NO, bool? OFFERS_BY_START_DATE) =>
            FillWith(0, dataTable, START_MONDAY, END_MONDAY, LOCATION_NO, CRT_NO, OFFERS_BY_START_DATE);
    }
}
