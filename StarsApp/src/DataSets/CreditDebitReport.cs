/*
 * Defines three report tables for credit and debit reporting, with one adapter per table. Each
 * adapter calls its own stored procedure with the same four filters: a date range, CRT_NO and
 * LOCATION_NO. The credit and debit adapters expose Fill, which passes its arguments to FillWith
 * in the order the procedure parameters are declared. The full-report adapter declares only its
 * procedure command.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class CreditDebitReport : TypedDataSet
    {
        public CreditDebitReport() : base("CreditDebitReport",
            new P_CREDIT_DEBIT_FULL_REPORTDataTable(),
            new P_CREDIT_REPORTDataTable(),
            new P_DEBIT_REPORTDataTable())
        {
        }

        /// <summary>
        /// Each property casts the table found under its name. The name passed to each table's base
        /// constructor below must match it, since an unknown name gives null.
        /// </summary>
        public P_CREDIT_DEBIT_FULL_REPORTDataTable P_CREDIT_DEBIT_FULL_REPORT => (P_CREDIT_DEBIT_FULL_REPORTDataTable)Tables["P_CREDIT_DEBIT_FULL_REPORT"];
        public P_CREDIT_REPORTDataTable P_CREDIT_REPORT => (P_CREDIT_REPORTDataTable)Tables["P_CREDIT_REPORT"];
        public P_DEBIT_REPORTDataTable P_DEBIT_REPORT => (P_DEBIT_REPORTDataTable)Tables["P_DEBIT_REPORT"];

        public partial class P_CREDIT_DEBIT_FULL_REPORTDataTable : ReportDataTable
        {
            public P_CREDIT_DEBIT_FULL_REPORTDataTable() : base("P_CREDIT_DEBIT_FULL_REPORT") { }
        }

        public partial class P_CREDIT_REPORTDataTable : ReportDataTable
        {
            public P_CREDIT_REPORTDataTable() : base("P_CREDIT_REPORT") { }
        }

        public partial class P_DEBIT_REPORTDataTable : ReportDataTable
        {
            public P_DEBIT_REPORTDataTable() : base("P_DEBIT_REPORT") { }
        }
    }
}

namespace SelnoVel.Stars.DataSets.CreditDebitReportTableAdapters
{
    public partial class P_CREDIT_DEBIT_FULL_REPORTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Declared with the same four parameters, in the same order, as the credit and debit
        /// procedures below.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_CREDIT_DEBIT_FULL_REPORT",
                P("@FROM_DATE", SqlDbType.DateTime),
                P("@TO_DATE", SqlDbType.DateTime),
                P("@CRT_NO", SqlDbType.Int),
                P("@LOCATION_NO", SqlDbType.Int)),
        };
    }

    public partial class P_CREDIT_REPORTTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_CREDIT_REPORT",
                P("@FROM_DATE", SqlDbType.DateTime),
                P("@TO_DATE", SqlDbType.DateTime),
                P("@CRT_NO", SqlDbType.Int),
                P("@LOCATION_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// FROM_DATE, TO_DATE, CRT_NO and LOCATION_NO match the four declared parameters position
        /// by position. Swapping the two dates here or in InitCommandCollection would swap the
        /// range sent to the procedure.
        /// </summary>
        public virtual int Fill(CreditDebitReport.P_CREDIT_REPORTDataTable dataTable, DateTime? FROM_DATE, DateTime? TO_DATE, int? CRT_NO, int? LOCATION_NO) =>
            FillWith(0, dataTable, FROM_DATE, TO_DATE, CRT_NO, LOCATION_NO);
    }

    public partial class P_DEBIT_REPORTTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_DEBIT_REPORT",
                P("@FROM_DATE", SqlDbType.DateTime),
                P("@TO_DATE", SqlDbType.DateTime),
                P("@CRT_NO", SqlDbType.Int),
                P("@LOCATION_NO", SqlDbType.Int)),
        };

        /// <summary>
        /// Follows the same positional rule as the credit Fill, here against dbo.P_DEBIT_REPORT.
        /// </summary>
        public virtual int Fill(CreditDebitReport.P_DEBIT_REPORTDataTable dataTable, DateTime? FROM_DATE, DateTime? TO_DATE, int? CRT_NO, int? LOCATION_NO) =>
            FillWith(0, dataTable, FROM_DATE, TO_DATE, CRT_NO, LOCATION_NO);
    }
}
