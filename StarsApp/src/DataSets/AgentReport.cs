/*
 * Holds the agent report: a dataset with a single table that dbo.P_AGENT_REPORT fills, plus a pass
 * that turns each row's RATE_PERCENT or RATE_AMOUNT into one display string. The adapter's Fill
 * sends two integer lists as table-valued parameters and three optional bit flags. Once the table
 * is filled, PopulateCommRateColumn can be called to add COMM_RATE and fill it. The table declares
 * no columns of its own, so the rate pass checks for its columns by name before touching them.
 */
using System.Data;
using System.Data.SqlClient;

namespace SelnoVel.Stars.DataSets
{
    public partial class AgentReport : TypedDataSet
    {
        public AgentReport() : base("AgentReport",
            new AgentDataDataTable())
        {
        }

        /// <summary>
        /// Looks the table up by the name given in AgentDataDataTable's constructor. If the two
        /// names drift apart, the string indexer finds nothing and this returns null instead of
        /// throwing.
        /// </summary>
        public AgentDataDataTable AgentData => (AgentDataDataTable)Tables["AgentData"];

        public partial class AgentDataDataTable : ReportDataTable
        {
            public AgentDataDataTable() : base("AgentData") { }

            /// <summary>
            /// Writes COMM_RATE, the agent's commission rate as the windows show one: the
            /// RATE_PERCENT the query returns with a % sign, or where that is empty or 0, its
            /// RATE_AMOUNT as currency.
            /// </summary>
            public void PopulateCommRateColumn()
            {
                if (!Columns.Contains("COMM_RATE"))
                    Columns.Add("COMM_RATE", typeof(string));
                // Without both source columns the method stops here, leaving COMM_RATE added but
                // empty. Calling it before Fill is therefore harmless.
                if (!Columns.Contains("RATE_PERCENT") || !Columns.Contains("RATE_AMOUNT"))
                    return;
                foreach (DataRow row in Rows)
                {
                    // The current values of a deleted row can't be read, and doing so throws, so
                    // such rows are passed over.
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    // For example, RATE_PERCENT 12.5 gives "12.5%". RATE_PERCENT 0 with
                    // RATE_AMOUNT 150 gives 150 in the current culture's currency format. The
                    // unboxing cast needs RATE_PERCENT to hold decimals. When the percent is null
                    // or 0 and the amount is null, COMM_RATE keeps whatever it already held.
                    if (!row.IsNull("RATE_PERCENT") && (decimal)row["RATE_PERCENT"] != 0)
                        row["COMM_RATE"] = $"{row["RATE_PERCENT"]}%";
                    else if (!row.IsNull("RATE_AMOUNT"))
                        row["COMM_RATE"] = $"{row["RATE_AMOUNT"]:c}";
                }
            }
        }
    }
}

namespace SelnoVel.Stars.DataSets.AgentReportTableAdapters
{
    public partial class AgentDataTableAdapter : TypedTableAdapter
    {
        protected override SqlCommand[] InitCommandCollection() => new[]
        {
            Procedure("dbo.P_AGENT_REPORT",
                new SqlParameter("@COUNTRIES", SqlDbType.Structured) { TypeName = "dbo.IntTable" },
                new SqlParameter("@CATEGORIES", SqlDbType.Structured) { TypeName = "dbo.IntTable" },
                P("@SHOW_ACTIVE", SqlDbType.Bit),
                P("@SHOW_INACTIVE", SqlDbType.Bit),
                P("@INCLUDE_NO_CATEGORY", SqlDbType.Bit)),
        };

        /// <summary>
        /// COUNTRIES and CATEGORIES go to the server as dbo.IntTable values, so their columns must
        /// fit that table type. The arguments follow the order in which the parameters are declared
        /// above, and 0 picks that single command.
        /// </summary>
        public virtual int Fill(AgentReport.AgentDataDataTable dataTable, DataTable COUNTRIES, DataTable CATEGORIES, bool? SHOW_ACTIVE, bool? SHOW_INACTIVE, bool? INCLUDE_NO_CATEGORY) =>
            FillWith(0, dataTable, COUNTRIES, CATEGORIES, SHOW_ACTIVE, SHOW_INACTIVE, INCLUDE_NO_CATEGORY);
    }
}
