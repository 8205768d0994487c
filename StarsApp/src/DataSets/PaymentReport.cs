/*
 * Supplies a payment report dataset: a course-type list loaded through the shared faculty
 * adapter's WithAll command, and a report table whose columns come from ReportDataTable. One
 * stored procedure fills the report table, taking a date range, five small-integer filters,
 * LOCATION_NO and CRT_NO.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class PaymentReport : TypedDataSet
    {
        public PaymentReport() : base("PaymentReport",
            new CRSE_TYPEDataTable(),
            new P_PAYMENT_REPORTDataTable())
        {
        }

        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        public P_PAYMENT_REPORTDataTable P_PAYMENT_REPORT => (P_PAYMENT_REPORTDataTable)Tables["P_PAYMENT_REPORT"];

        public partial class CRSE_TYPEDataTable : ReportFacultyDataTable { }

        public partial class P_PAYMENT_REPORTDataTable : ReportDataTable
        {
            /// <summary>
            /// The name passed here must match the key that the P_PAYMENT_REPORT property looks up,
            /// or that property returns null.
            /// </summary>
            public P_PAYMENT_REPORTDataTable() : base("P_PAYMENT_REPORT") { }
        }
    }
}

namespace SelnoVel.Stars.DataSets.PaymentReportTableAdapters
{
    public partial class CRSE_TYPETableAdapter : ReportFacultyTableAdapter
    {
        public virtual int Fill(PaymentReport.CRSE_TYPEDataTable dataTable) => FillWith(WithAll, dataTable);
    }

    public partial class P_PAYMENT_REPORTTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_PAYMENT_REPORT",
                P("@FROM_DATE", SqlDbType.DateTime),
                P("@TO_DATE", SqlDbType.DateTime),
                P("@FILTER_AIRPORT", SqlDbType.SmallInt),
                P("@FILTER_AGENT", SqlDbType.SmallInt),
                P("@FILTER_ACCOM_PAY", SqlDbType.SmallInt),
                P("@FILTER_ACCOM_ARR", SqlDbType.SmallInt),
                P("@FILTER_INSURANCE", SqlDbType.SmallInt),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@CRT_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// The five FILTER_ arguments are short? to match SqlDbType.SmallInt, which has the same
        /// range as Int16, -32768 to 32767. Arguments follow the declared parameter order, dates
        /// first and CRT_NO last.
        /// </summary>
        public virtual int Fill(PaymentReport.P_PAYMENT_REPORTDataTable dataTable, DateTime? FROM_DATE, DateTime? TO_DATE, short? FILTER_AIRPORT, short? FILTER_AGENT, short? FILTER_ACCOM_PAY, short? FILTER_ACCOM_ARR, short? FILTER_INSURANCE, int? LOCATION_NO, int? CRT_NO) =>
            FillWith(0, dataTable, FROM_DATE, TO_DATE, FILTER_AIRPORT, FILTER_AGENT, FILTER_ACCOM_PAY, FILTER_ACCOM_ARR, FILTER_INSURANCE, LOCATION_NO, CRT_NO);
    }
}
