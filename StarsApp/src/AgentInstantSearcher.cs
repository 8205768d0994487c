/*
 * Looks up an agent for the inherited SearchString and exposes the first matching row as an
 * AgentInfo in SearchResult. PerformSearch returns true only when a row was found. Empty input, no
 * rows or any exception clear SearchResult and return false, and exceptions are also logged.
 * Dispose releases the adapter, and later searches throw.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.InstantSearchTableAdapters;

namespace SelnoVel.Stars
{
    public class AgentInstantSearcher : InstantSearcher, System.IDisposable
    {
        public AgentInstantSearcher()
        {
        }

        public AgentInstantSearcher(TextBox textBox) : base(textBox)
        {
        }

        /// <summary>
        /// Created once per instance and held until Dispose.
        /// </summary>
        private P_SEARCH_AGENT_CODETableAdapter dataAdapter = ExtendedTableAdapter.NoTimeout<P_SEARCH_AGENT_CODETableAdapter>(new P_SEARCH_AGENT_CODETableAdapter());
        private bool disposed = false;

        protected override bool PerformSearch()
        {
            if (disposed) throw new InvalidOperationException("Object is disposed.");

            if (SearchString.IsNullOrEmpty())
            {
                SearchResult = null;
                return false;
            }

            try 
            {
                var result = dataAdapter.GetData(SearchString);

                if (!result.Any())
                {
                    SearchResult = null;
                    return false;
                }

                // When several agents match, only the first row is used.
                SearchResult = new AgentInfo(result[0].AGENT_NAME, result[0].AGENT_CODE, result[0].AGENT_NO, result[0].CUSTOMER_NO, result[0].NOTES, result[0].EMAIL, result[0].MM_NAME);
                return true;
            }
            catch (Exception ex)
            {
                ErrorLog.DumpException(ex, "Agent Instant Search");
                SearchResult = null;
                return false;
            }
        }

        public AgentInfo SearchResult { get; private set; }

        public void Dispose()
        {
            if (dataAdapter != null) dataAdapter.Dispose();
            disposed = true;
        }
    }
}
