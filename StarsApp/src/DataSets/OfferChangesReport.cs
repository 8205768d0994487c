/*
 * Pairs the CRSE_TYPE lookup table with the offer changes report table and gives each one an
 * adapter. CRSE_TYPE takes its columns and its fill from the report faculty base types.
 * P_OFFER_CHANGES_REPORT runs dbo.P_OFFER_CHANGES_REPORT with a date range, CRT_NO and
 * LOCATION_NO.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class OfferChangesReport : TypedDataSet
    {
        public OfferChangesReport() : base("OfferChangesReport",
            new CRSE_TYPEDataTable(),
            new P_OFFER_CHANGES_REPORTDataTable())
        {
        }

        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        public P_OFFER_CHANGES_REPORTDataTable P_OFFER_CHANGES_REPORT => (P_OFFER_CHANGES_REPORTDataTable)Tables["P_OFFER_CHANGES_REPORT"];

        public partial class CRSE_TYPEDataTable : ReportFacultyDataTable { }

        public partial class P_OFFER_CHANGES_REPORTDataTable : ReportDataTable
        {
            public P_OFFER_CHANGES_REPORTDataTable() : base("P_OFFER_CHANGES_REPORT") { }
        }
    }
}

namespace SelnoVel.Stars.DataSets.OfferChangesReportTableAdapters
{
    public partial class CRSE_TYPETableAdapter : ReportFacultyTableAdapter
    {
        public virtual int Fill(OfferChangesReport.CRSE_TYPEDataTable dataTable) => FillWith(WithAll, dataTable);
    }

    public partial class P_OFFER_CHANGES_REPORTTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_OFFER_CHANGES_REPORT",
                P("@FROM_DATE", SqlDbType.DateTime),
                P("@TO_DATE", SqlDbType.DateTime),
                P("@CRT_NO", SqlDbType.Int),
                P("@LOCATION_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Every argument is nullable, so a caller can leave the date range, CRT_NO or LOCATION_NO
        /// unset. The four are passed to command 0 in the order the procedure's parameters are
        /// declared above.
        /// </summary>
        public virtual int Fill(OfferChangesReport.P_OFFER_CHANGES_REPORTDataTable dataTable, DateTime? FROM_DATE, DateTime? TO_DATE, int? CRT_NO, int? LOCATION_NO) =>
            FillWith(0, dataTable, FROM_DATE, TO_DATE, CRT_NO, LOCATION_NO);
    }
}
