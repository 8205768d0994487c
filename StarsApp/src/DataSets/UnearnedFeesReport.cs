/*
 * Typed DataSet for an unearned-fees report with two tables: a course-type table filled through a
 * shared faculty adapter, and a result table filled by one of two stored procedures. The result
 * table has seven columns and no key, so each fill only appends rows after the optional clear.
 * Both procedures build their parameter lists through Parameters. The Fill methods must pass their
 * arguments in that same order, because values are matched to parameters by position, skipping the
 * @RETURN_VALUE that Procedure puts first.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class UnearnedFeesReport : TypedDataSet
    {
        public UnearnedFeesReport() : base("UnearnedFeesReport",
            new CRSE_TYPEDataTable(),
            new P_UNEARNED_FEES_REPORTDataTable())
        {
        }

        public CRSE_TYPEDataTable CRSE_TYPE => (CRSE_TYPEDataTable)Tables["CRSE_TYPE"];
        public P_UNEARNED_FEES_REPORTDataTable P_UNEARNED_FEES_REPORT => (P_UNEARNED_FEES_REPORTDataTable)Tables["P_UNEARNED_FEES_REPORT"];

        public partial class CRSE_TYPEDataTable : ReportFacultyDataTable { }

        public partial class P_UNEARNED_FEES_REPORTDataTable : TypedDataTable<P_UNEARNED_FEES_REPORTRow>
        {
            public P_UNEARNED_FEES_REPORTDataTable() : base("P_UNEARNED_FEES_REPORT") { }

            protected override void InitClass()
            {
                // There is no Key call, so the table has no primary key and Rows.Find cannot be
                // used on it.
                Column("DAYS_IN", typeof(int));
                Column("PAID_IN_PERIOD", typeof(decimal));
                Column("PAID_IN_PERIOD_TAX", typeof(decimal));
                Column("PREV_EARNED", typeof(decimal));
                Column("PREV_EARNED_TAX", typeof(decimal));
                Column("EXCESS_AMOUNT", typeof(decimal));
                Column("EXCESS_AMOUNT_TAX", typeof(decimal));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new P_UNEARNED_FEES_REPORTRow(builder);

            public DataColumn DAYS_INColumn => Columns["DAYS_IN"];
            public DataColumn PAID_IN_PERIODColumn => Columns["PAID_IN_PERIOD"];
            public DataColumn PAID_IN_PERIOD_TAXColumn => Columns["PAID_IN_PERIOD_TAX"];
            public DataColumn PREV_EARNEDColumn => Columns["PREV_EARNED"];
            public DataColumn PREV_EARNED_TAXColumn => Columns["PREV_EARNED_TAX"];
            public DataColumn EXCESS_AMOUNTColumn => Columns["EXCESS_AMOUNT"];
            public DataColumn EXCESS_AMOUNT_TAXColumn => Columns["EXCESS_AMOUNT_TAX"];
        }

        public partial class P_UNEARNED_FEES_REPORTRow : TypedDataRow
        {
            /// <summary>
            /// No typed properties are declared, so values are read through the row indexer by
            /// column name.
            /// </summary>
            internal P_UNEARNED_FEES_REPORTRow(DataRowBuilder builder) : base(builder) { }
        }
    }
}

namespace SelnoVel.Stars.DataSets.UnearnedFeesReportTableAdapters
{
    public partial class CRSE_TYPETableAdapter : ReportFacultyTableAdapter
    {
        /// <summary>
        /// WithAll is the command index passed to FillWith, and the table is cleared first while
        /// ClearBeforeFill is true.
        /// </summary>
        public virtual int Fill(UnearnedFeesReport.CRSE_TYPEDataTable dataTable) => FillWith(WithAll, dataTable);
    }

    public partial class P_UNEARNED_FEES_REPORTTableAdapter : TypedTableAdapter
    {
        /// <summary>
        /// Index 0 is the plain report and index 1 the period report. Fill and FillByPeriod pick
        /// them by these indexes, so reordering the array changes which procedure each one runs.
        /// </summary>
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_UNEARNED_FEES_REPORT", Parameters(false)),
            Procedure("dbo.P_UNEARNED_FEES_REPORT_PERIOD", Parameters(true)),
        };

        // The period report takes the period's dates after the as-of date.
        private static SqlParameter[] Parameters(bool period)
        {
            var parameters = new System.Collections.Generic.List<SqlParameter>
            {
                P("@FROM_DATE", SqlDbType.DateTime), P("@TO_DATE", SqlDbType.DateTime), P("@STUDENT_OPTION", SqlDbType.SmallInt), P("@CRT_NO", SqlDbType.Int),
                P("@TUITION", SqlDbType.Bit), P("@AGENT", SqlDbType.Bit), P("@INSURANCE", SqlDbType.Bit), P("@ACCOM_ARR", SqlDbType.Bit),
                P("@ACCOM_PAY", SqlDbType.Bit), P("@AIRPORT", SqlDbType.Bit), P("@OTHER", SqlDbType.Bit), P("@AS_OF_DATE", SqlDbType.DateTime),
            };
            if (period)
                parameters.AddRange(new[] { P("@PERIOD_FROM", SqlDbType.DateTime), P("@PERIOD_TO", SqlDbType.DateTime) });
            // These three close both lists, giving 15 input parameters for the plain report and 17
            // for the period one, counted after @RETURN_VALUE.
            parameters.AddRange(new[] { P("@LOCATION_NO", SqlDbType.Int), P("@PREV_REPORT", SqlDbType.Bit), P("@SEPARATE_EXCESS", SqlDbType.Bit) });
            return parameters.ToArray();
        }

        /// <summary>Sets the timeout of both report commands; 0 is no limit.</summary>
        public void SetCommandTimeout(int timeout)
        {
            // Reading CommandCollection builds the commands if no fill has done so yet. FillWith
            // reuses these same objects, so the timeout holds for later fills.
            foreach (SqlCommand command in CommandCollection)
                command.CommandTimeout = timeout;
        }

        /// <summary>
        /// Passes fifteen values in parameter order. A null argument is sent as DBNull, and
        /// STUDENT_OPTION is cast to short to fit the SmallInt parameter.
        /// </summary>
        public virtual int Fill(UnearnedFeesReport.P_UNEARNED_FEES_REPORTDataTable dataTable, DateTime? FROM_DATE, DateTime? TO_DATE, StudentOption STUDENT_OPTION, int? CRT_NO,
            bool? TUITION, bool? AGENT, bool? INSURANCE, bool? ACCOM_ARR, bool? ACCOM_PAY, bool? AIRPORT, bool? OTHER, DateTime? AS_OF_DATE, int? LOCATION_NO, bool? PREV_REPORT, bool? SEPARATE_EXCESS) =>
            FillWith(0, dataTable, FROM_DATE, TO_DATE, (short)STUDENT_OPTION, CRT_NO, TUITION, AGENT, INSURANCE, ACCOM_ARR, ACCOM_PAY, AIRPORT, OTHER, AS_OF_DATE, LOCATION_NO, PREV_REPORT, SEPARATE_EXCESS);

        public virtual int FillByPeriod(UnearnedFeesReport.P_UNEARNED_FEES_REPORTDataTable dataTable, DateTime? FROM_DATE, DateTime? TO_DATE, StudentOption STUDENT_OPTION, int? CRT_NO,
            bool? TUITION, bool? AGENT, bool? INSURANCE, bool? ACCOM_ARR, bool? ACCOM_PAY, bool? AIRPORT, bool? OTHER, DateTime? AS_OF_DATE, DateTime? PERIOD_FROM, DateTime? PERIOD_TO, int? LOCATION_NO, bool? PREV_REPORT, bool? SEPARATE_EXCESS) =>
            FillWith(1, dataTable, FROM_DATE, TO_DATE, (short)STUDENT_OPTION, CRT_NO, TUITION, AGENT, INSURANCE, ACCOM_ARR, ACCOM_PAY, AIRPORT, OTHER, AS_OF_DATE, PERIOD_FROM, PERIOD_TO, LOCATION_NO, PREV_REPORT, SEPARATE_EXCESS);
    }
}
