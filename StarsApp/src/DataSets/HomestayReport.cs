/*
 * Holds a homestay report's result set in one table, P_HOMESTAY_REPORT, loaded by either of two
 * stored procedures that take the same seven filters. Fill runs P_HOMESTAY_REPORT and FillAllEnrol
 * runs P_HOMESTAY_REPORT_ALL_ENROL. Both load the same table type, so which procedure ran is not
 * recorded in the table.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class HomestayReport : TypedDataSet
    {
        /// <summary>
        /// The table is passed in here, and the property below finds it again by the name its
        /// constructor gives it. That name must match the string in the property.
        /// </summary>
        public HomestayReport() : base("HomestayReport",
            new P_HOMESTAY_REPORTDataTable())
        {
        }

        public P_HOMESTAY_REPORTDataTable P_HOMESTAY_REPORT => (P_HOMESTAY_REPORTDataTable)Tables["P_HOMESTAY_REPORT"];

        public partial class P_HOMESTAY_REPORTDataTable : ReportDataTable
        {
            /// <summary>
            /// Declares no columns here, unlike the tables that override InitClass, so its shape is
            /// left to ReportDataTable.
            /// </summary>
            public P_HOMESTAY_REPORTDataTable() : base("P_HOMESTAY_REPORT") { }
        }
    }
}

namespace SelnoVel.Stars.DataSets.HomestayReportTableAdapters
{
    public partial class P_HOMESTAY_REPORTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// The index passed to FillWith matches each procedure's position in this array: 0 for
        /// P_HOMESTAY_REPORT, used by Fill, and 1 for the ALL_ENROL one, used by FillAllEnrol. Both
        /// parameter lists follow the same order as the method arguments.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_HOMESTAY_REPORT",
                P("@FROM_DATE", SqlDbType.DateTime),
                P("@TO_DATE", SqlDbType.DateTime),
                P("@STATUS_NO", SqlDbType.Int),
                P("@HOMESTAY_OPTION", SqlDbType.SmallInt),
                P("@AIRPORT_OPTION", SqlDbType.SmallInt),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@HOMESTAY_STATUS_OPTION", SqlDbType.SmallInt)),
            Procedure("dbo.P_HOMESTAY_REPORT_ALL_ENROL",
                P("@FROM_DATE", SqlDbType.DateTime),
                P("@TO_DATE", SqlDbType.DateTime),
                P("@STATUS_NO", SqlDbType.Int),
                P("@HOMESTAY_OPTION", SqlDbType.SmallInt),
                P("@AIRPORT_OPTION", SqlDbType.SmallInt),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@HOMESTAY_STATUS_OPTION", SqlDbType.SmallInt)),
        };

        public virtual int Fill(HomestayReport.P_HOMESTAY_REPORTDataTable dataTable, DateTime? FROM_DATE, DateTime? TO_DATE, int? STATUS_NO, short? HOMESTAY_OPTION, short? AIRPORT_OPTION, int? LOCATION_NO, short? HOMESTAY_STATUS_OPTION) =>
            FillWith(0, dataTable, FROM_DATE, TO_DATE, STATUS_NO, HOMESTAY_OPTION, AIRPORT_OPTION, LOCATION_NO, HOMESTAY_STATUS_OPTION);

        public virtual int FillAllEnrol(HomestayReport.P_HOMESTAY_REPORTDataTable dataTable, DateTime? FROM_DATE, DateTime? TO_DATE, int? STATUS_NO, short? HOMESTAY_OPTION, short? AIRPORT_OPTION, int? LOCATION_NO, short? HOMESTAY_STATUS_OPTION) =>
            FillWith(1, dataTable, FROM_DATE, TO_DATE, STATUS_NO, HOMESTAY_OPTION, AIRPORT_OPTION, LOCATION_NO, HOMESTAY_STATUS_OPTION);
    }
}
