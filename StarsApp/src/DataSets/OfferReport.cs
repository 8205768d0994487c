/*
 * Pairs a dataset of two tables with the adapters that fill them. The first table is a course-type
 * list filled through the shared faculty adapter; the second is a report table that one of three
 * stored procedures fills. The report adapter declares those procedures in a fixed array, and each
 * Fill method picks one by its position. Each method passes the same seven filters in the order
 * the procedure declares them, so all three variants load into the same P_OFFER_REPORTDataTable
 * type.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class OfferReport : TypedDataSet
    {
        public OfferReport() : base("OfferReport",
            new CRSE_TYPEDataTable(),
            new P_OFFER_REPORTDataTable())
        {
        }

        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        /// <summary>
        /// The lookup key must equal the name this table passes to its base constructor below.
        /// DataTableCollection returns null for an unknown name, so renaming only one side makes
        /// this property return null.
        /// </summary>
        public P_OFFER_REPORTDataTable P_OFFER_REPORT => (P_OFFER_REPORTDataTable)Tables["P_OFFER_REPORT"];

        public partial class CRSE_TYPEDataTable : ReportFacultyDataTable { }

        public partial class P_OFFER_REPORTDataTable : ReportDataTable
        {
            public P_OFFER_REPORTDataTable() : base("P_OFFER_REPORT") { }
        }
    }
}

namespace SelnoVel.Stars.DataSets.OfferReportTableAdapters
{
    public partial class CRSE_TYPETableAdapter : ReportFacultyTableAdapter
    {
        /// <summary>
        /// Uses the base adapter's NonTourGroupWithAll command, whereas the course-type adapters of
        /// the outstanding-fees and payment datasets use WithAll.
        /// </summary>
        public virtual int FillNonTourGroup(OfferReport.CRSE_TYPEDataTable dataTable) => FillWith(NonTourGroupWithAll, dataTable);
    }

    public partial class P_OFFER_REPORTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Order matters: FillAcceptedDate, FillOfferDate and FillPending pass 0, 1 and 2, which
        /// are the positions of the accepted-date, offer-date and pending procedures in this array.
        /// Inserting an entry ahead of one would point the later indexes at different procedures.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_OFFER_REPORT_ACCEPTED_DATE",
                P("@FROM_DATE", SqlDbType.DateTime),
                P("@TO_DATE", SqlDbType.DateTime),
                P("@CRT_NO", SqlDbType.Int),
                P("@COURSE_NO", SqlDbType.Int),
                P("@AGENT_NO", SqlDbType.Int),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@MARKETING_MANAGER_ID", SqlDbType.Int)),
            Procedure("dbo.P_OFFER_REPORT_OFFER_DATE",
                P("@FROM_DATE", SqlDbType.DateTime),
                P("@TO_DATE", SqlDbType.DateTime),
                P("@CRT_NO", SqlDbType.Int),
                P("@COURSE_NO", SqlDbType.Int),
                P("@AGENT_NO", SqlDbType.Int),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@MARKETING_MANAGER_ID", SqlDbType.Int)),
            Procedure("dbo.P_OFFER_REPORT_PENDING",
                P("@FROM_DATE", SqlDbType.DateTime),
                P("@TO_DATE", SqlDbType.DateTime),
                P("@CRT_NO", SqlDbType.Int),
                P("@COURSE_NO", SqlDbType.Int),
                P("@AGENT_NO", SqlDbType.Int),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@MARKETING_MANAGER_ID", SqlDbType.Int)),
        };

        /// <summary>
        /// Arguments follow the parameter order declared above: the two dates first, then the five
        /// integer filters. Every one is nullable, so a caller may leave any of them as null.
        /// </summary>
        public virtual int FillAcceptedDate(OfferReport.P_OFFER_REPORTDataTable dataTable, DateTime? FROM_DATE, DateTime? TO_DATE, int? CRT_NO, int? COURSE_NO, int? AGENT_NO, int? LOCATION_NO, int? MARKETING_MANAGER_ID) =>
            FillWith(0, dataTable, FROM_DATE, TO_DATE, CRT_NO, COURSE_NO, AGENT_NO, LOCATION_NO, MARKETING_MANAGER_ID);

        public virtual int FillOfferDate(OfferReport.P_OFFER_REPORTDataTable dataTable, DateTime? FROM_DATE, DateTime? TO_DATE, int? CRT_NO, int? COURSE_NO, int? AGENT_NO, int? LOCATION_NO, int? MARKETING_MANAGER_ID) =>
            FillWith(1, dataTable, FROM_DATE, TO_DATE, CRT_NO, COURSE_NO, AGENT_NO, LOCATION_NO, MARKETING_MANAGER_ID);

        public virtual int FillPending(OfferReport.P_OFFER_REPORTDataTable dataTable, DateTime? FROM_DATE, DateTime? TO_DATE, int? CRT_NO, int? COURSE_NO, int? AGENT_NO, int? LOCATION_NO, int? MARKETING_MANAGER_ID) =>
            FillWith(2, dataTable, FROM_DATE, TO_DATE, CRT_NO, COURSE_NO, AGENT_NO, LOCATION_NO, MARKETING_MANAGER_ID);
    }
}
