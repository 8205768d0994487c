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

        public AgentDataDataTable AgentData => (AgentDataDataTable)Tables["AgentData"];

        public partial class AgentDataDataTable : ReportDataTable
        {
            public AgentDataDataTable() : base("AgentData") { }

            /// <summary>
            /// Writes COMM_RATE, the agent's commission rate as the report shows it: the
            /// RATE_PERCENT the query returns as a percentage, or else its RATE_AMOUNT as an amount.
            /// </summary>
            public void PopulateCommRateColumn()
            {
                if (!Columns.Contains("COMM_RATE"))
                    Columns.Add("COMM_RATE", typeof(string));
                foreach (DataRow row in Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    if (Columns.Contains("RATE_PERCENT") && !row.IsNull("RATE_PERCENT"))
                        row["COMM_RATE"] = System.Convert.ToDecimal(row["RATE_PERCENT"]).ToString("0.##") + "%";
                    else if (Columns.Contains("RATE_AMOUNT") && !row.IsNull("RATE_AMOUNT"))
                        row["COMM_RATE"] = System.Convert.ToDecimal(row["RATE_AMOUNT"]).ToString("C");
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

        public virtual int Fill(AgentReport.AgentDataDataTable dataTable, DataTable COUNTRIES, DataTable CATEGORIES, bool? SHOW_ACTIVE, bool? SHOW_INACTIVE, bool? INCLUDE_NO_CATEGORY) =>
            FillWith(0, dataTable, COUNTRIES, CATEGORIES, SHOW_ACTIVE, SHOW_INACTIVE, INCLUDE_NO_CATEGORY);
    }
}
