/*
 * Loads an income summary report into a typed table with a fixed set of columns, and a CRSE_TYPE
 * table filled through a faculty adapter. P_INCOME_SUMMARY_REPORT returns rows carrying STUD_NO
 * and FEE_DEF_NO, the month and year they fall in, and three week counts. It is filtered by a
 * starting MONTH and YEAR, a NUM_MONTHS span, CRT_NO, seven bit flags, a location and a report
 * option. The Fill wrapper passes these through in the order the parameters are declared.
 */
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class IncomeSummaryReport : TypedDataSet
    {
        /// <summary>
        /// Both tables are created here, and each property casts the Tables entry found under the
        /// name that table's constructor passes to its base.
        /// </summary>
        public IncomeSummaryReport() : base("IncomeSummaryReport",
            new CRSE_TYPEDataTable(),
            new P_INCOME_SUMMARY_REPORTDataTable())
        {
        }

        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        public P_INCOME_SUMMARY_REPORTDataTable P_INCOME_SUMMARY_REPORT => (P_INCOME_SUMMARY_REPORTDataTable)Tables["P_INCOME_SUMMARY_REPORT"];

        public partial class CRSE_TYPEDataTable : ReportFacultyDataTable { }

        public partial class P_INCOME_SUMMARY_REPORTDataTable : TypedDataTable<P_INCOME_SUMMARY_REPORTRow>
        {
            public P_INCOME_SUMMARY_REPORTDataTable() : base("P_INCOME_SUMMARY_REPORT") { }

            /// <summary>
            /// The row class reads these same column names with the same CLR types, so a rename or
            /// type change here must be mirrored in P_INCOME_SUMMARY_REPORTRow.
            /// </summary>
            protected override void InitClass()
            {
                Column("CURRENT_MONTH", typeof(int));
                Column("CURRENT_YEAR", typeof(int));
                Column("STUD_NO", typeof(int));
                Column("FEE_DEF_NO", typeof(int));
                // The three week columns are decimal, so a count such as 2.5 weeks is held as is
                // rather than rounded to an integer.
                Column("WEEKS", typeof(decimal));
                Column("DISTINCT_WEEKS", typeof(decimal));
                Column("DISTINCT_WEEKS_BY_FEE", typeof(decimal));
            }

            /// <summary>
            /// Makes the table create P_INCOME_SUMMARY_REPORTRow objects, which is what lets
            /// callers cast its rows to the typed class.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_INCOME_SUMMARY_REPORTRow(builder);
        }

        public partial class P_INCOME_SUMMARY_REPORTRow : ReportDataRow
        {
            /// <summary>
            /// Internal, so code outside the assembly gets rows from the table rather than
            /// constructing them.
            /// </summary>
            internal P_INCOME_SUMMARY_REPORTRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// Each property reads its column by name through GetValue and writes straight into the
            /// row indexer. This row type defines no IsNull or SetNull helpers.
            /// </summary>
            public int CURRENT_MONTH { get => GetValue<int>("CURRENT_MONTH"); set => this["CURRENT_MONTH"] = value; }
            public int CURRENT_YEAR { get => GetValue<int>("CURRENT_YEAR"); set => this["CURRENT_YEAR"] = value; }
            public int STUD_NO { get => GetValue<int>("STUD_NO"); set => this["STUD_NO"] = value; }
            public int FEE_DEF_NO { get => GetValue<int>("FEE_DEF_NO"); set => this["FEE_DEF_NO"] = value; }
            public decimal WEEKS { get => GetValue<decimal>("WEEKS"); set => this["WEEKS"] = value; }
            public decimal DISTINCT_WEEKS { get => GetValue<decimal>("DISTINCT_WEEKS"); set => this["DISTINCT_WEEKS"] = value; }
            public decimal DISTINCT_WEEKS_BY_FEE { get => GetValue<decimal>("DISTINCT_WEEKS_BY_FEE"); set => this["DISTINCT_WEEKS_BY_FEE"] = value; }
        }
    }
}

namespace SelnoVel.Stars.DataSets.IncomeSummaryReportTableAdapters
{
    public partial class CRSE_TYPETableAdapter : ReportFacultyTableAdapter
    {
        /// <summary>
        /// Passes WithAll in place of a command index and no filter arguments; what that selects is
        /// left to ReportFacultyTableAdapter.
        /// </summary>
        public virtual int Fill(IncomeSummaryReport.CRSE_TYPEDataTable dataTable) => FillWith(WithAll, dataTable);
    }

    public partial class P_INCOME_SUMMARY_REPORTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Thirteen parameters. The seven Bit ones, TUITION through OTHER, each come from a bool?
        /// argument of Fill.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_INCOME_SUMMARY_REPORT",
                P("@MONTH", SqlDbType.Int),
                P("@YEAR", SqlDbType.Int),
                P("@NUM_MONTHS", SqlDbType.Int),
                P("@CRT_NO", SqlDbType.Int),
                P("@TUITION", SqlDbType.Bit),
                P("@AGENT", SqlDbType.Bit),
                P("@INSURANCE", SqlDbType.Bit),
                P("@ACCOM_ARR", SqlDbType.Bit),
                P("@ACCOM_PAY", SqlDbType.Bit),
                P("@AIRPORT", SqlDbType.Bit),
                P("@OTHER", SqlDbType.Bit),
                P("@LOCATION_NO", SqlDbType.Int),
                P("@REPORT_OPTION", SqlDbType.Int)),
        };

        /// <summary>
        /// Arguments go through in the declared parameter order, so adding or moving a parameter
        /// means changing both this call and the Procedure list above.
        /// </summary>
        public virtual int Fill(IncomeSummaryReport.P_INCOME_SUMMARY_REPORTDataTable dataTable, int? MONTH, int? YEAR, int? NUM_MONTHS, int? CRT_NO, bool? TUITION, bool? AGENT, bool? INSURANCE, bool? ACCOM_ARR, bool? ACCOM_PAY, bool? AIRPORT, bool? OTHER, int? LOCATION_NO, int? REPORT_OPTION) =>
            FillWith(0, dataTable, MONTH, YEAR, NUM_MONTHS, CRT_NO, TUITION, AGENT, INSURANCE, ACCOM_ARR, ACCOM_PAY, AIRPORT, OTHER, LOCATION_NO, REPORT_OPTION);
    }
}
