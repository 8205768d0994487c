/*
 * Declares the dataset for a region, country and agent report: a CRSE_TYPE table and two result
 * tables whose columns come from their base types. Each result table has its own adapter calling a
 * stored procedure of the same name. Both take DATE_OPTION, a date range, CRT_NO, LOCATION_NO and
 * COUNTRY_NO as nullable values, and the CMPRPT procedure also takes a second date range. The
 * CRSE_TYPE adapter passes only WithAll and the table to FillWith.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class RegionCountryAgentReport : TypedDataSet
    {
        /// <summary>
        /// The three tables are registered by the names their constructors pass to the base, and
        /// the properties below look them up by those same strings.
        /// </summary>
        public RegionCountryAgentReport() : base("RegionCountryAgentReport",
            new CRSE_TYPEDataTable(),
            new P_REGION_COUNTRY_AGENT_CMPRPTDataTable(),
            new P_REGION_COUNTRY_AGENT_REPORTDataTable())
        {
        }

        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        public P_REGION_COUNTRY_AGENT_CMPRPTDataTable P_REGION_COUNTRY_AGENT_CMPRPT => (P_REGION_COUNTRY_AGENT_CMPRPTDataTable)Tables["P_REGION_COUNTRY_AGENT_CMPRPT"];
        public P_REGION_COUNTRY_AGENT_REPORTDataTable P_REGION_COUNTRY_AGENT_REPORT => (P_REGION_COUNTRY_AGENT_REPORTDataTable)Tables["P_REGION_COUNTRY_AGENT_REPORT"];

        public partial class CRSE_TYPEDataTable : ReportFacultyDataTable { }

        public partial class P_REGION_COUNTRY_AGENT_CMPRPTDataTable : ReportDataTable
        {
            public P_REGION_COUNTRY_AGENT_CMPRPTDataTable() : base("P_REGION_COUNTRY_AGENT_CMPRPT") { }
        }

        public partial class P_REGION_COUNTRY_AGENT_REPORTDataTable : ReportDataTable
        {
            public P_REGION_COUNTRY_AGENT_REPORTDataTable() : base("P_REGION_COUNTRY_AGENT_REPORT") { }
        }
    }
}

namespace SelnoVel.Stars.DataSets.RegionCountryAgentReportTableAdapters
{
    public partial class CRSE_TYPETableAdapter : ReportFacultyTableAdapter
    {
        /// <summary>
        /// Takes no filters; WithAll and the table are all it passes to FillWith.
        /// </summary>
        public virtual int Fill(RegionCountryAgentReport.CRSE_TYPEDataTable dataTable) => FillWith(WithAll, dataTable);
    }

    public partial class P_REGION_COUNTRY_AGENT_CMPRPTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// FROM_DATE_2 and TO_DATE_2 are the only parameters this procedure has beyond those of
        /// P_REGION_COUNTRY_AGENT_REPORT, and they sit between TO_DATE and CRT_NO.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_REGION_COUNTRY_AGENT_CMPRPT",
                P("@DATE_OPTION", SqlDbType.Int),
                P("@FROM_DATE", SqlDbType.DateTime),
                P("@TO_DATE", SqlDbType.DateTime),
                P("@FROM_DATE_2", SqlDbType.DateTime),
                P("@TO_DATE_2", SqlDbType.DateTime),
                P("@CRT_NO", SqlDbType.Int),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@COUNTRY_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Argument order must mirror the parameter list above, so FROM_DATE_2 and TO_DATE_2 follow
        /// TO_DATE here. Swapping two arguments of the same type would compile but send each value
        /// to the wrong parameter.
        /// </summary>
        public virtual int Fill(RegionCountryAgentReport.P_REGION_COUNTRY_AGENT_CMPRPTDataTable dataTable, int? DATE_OPTION, DateTime? FROM_DATE, DateTime? TO_DATE, DateTime? FROM_DATE_2, DateTime? TO_DATE_2, int? CRT_NO, int? LOCATION_NO, int? COUNTRY_NO) =>
            FillWith(0, dataTable, DATE_OPTION, FROM_DATE, TO_DATE, FROM_DATE_2, TO_DATE_2, CRT_NO, LOCATION_NO, COUNTRY_NO);
    }

    public partial class P_REGION_COUNTRY_AGENT_REPORTTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_REGION_COUNTRY_AGENT_REPORT",
                P("@DATE_OPTION", SqlDbType.Int),
                P("@FROM_DATE", SqlDbType.DateTime),
                P("@TO_DATE", SqlDbType.DateTime),
                P("@CRT_NO", SqlDbType.Int),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@COUNTRY_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Same order rule as the CMPRPT adapter, with the second date range left out, so TO_DATE
        /// is followed directly by CRT_NO.
        /// </summary>
        public virtual int Fill(RegionCountryAgentReport.P_REGION_COUNTRY_AGENT_REPORTDataTable dataTable, int? DATE_OPTION, DateTime? FROM_DATE, DateTime? TO_DATE, int? CRT_NO, int? LOCATION_NO, int? COUNTRY_NO) =>
            FillWith(0, dataTable, DATE_OPTION, FROM_DATE, TO_DATE, CRT_NO, LOCATION_NO, COUNTRY_NO);
    }
}
