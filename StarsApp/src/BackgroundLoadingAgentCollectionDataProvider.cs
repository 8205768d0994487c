using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using SelnoVel.Stars.CometUI.FeeRules.DataInterfaces;
using SelnoVel.Stars.CometUI.FeeRules.Models;

namespace SelnoVel.Stars
{
    /// <summary>
    /// This class implements the ICollectionDataProvider interface to supply a collection of Agent objects
    /// to the calling application. It performs some of its operation in a background thread.
    /// </summary>
    internal class BackgroundLoadingAgentCollectionDataProvider : ICollectionDataProvider<Agent>
    {
        #region Class Members

        /// <summary>
        /// The task which runs the code to load data
        /// </summary>
        private readonly Task _loadDataTask;
        /// <summary>
        /// Fills _agents on a thread-pool thread. The list is only safe to read after the task
        /// finishes, which GetData enforces by waiting.
        /// </summary>
        private async Task LoadDataAsync()
        {
            await Task.Run(() =>
            {
                using (StarsDB sdb = new StarsDB(true))
                {
                    // Agent number 1 is excluded and the rows come back sorted by name.
                    using (SqlCommand cmd = sdb.NewCommand("select a.AGENT_NO, a.AGENT_NAME, a.COUNTRY_NO, a.STATUS from dbo.AGENT a where AGENT_NO <> 1 order by a.AGENT_NAME"))
                    {
                        using (SqlDataReader rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                // A STATUS of 0 means active; any other value is inactive. Null
                                // columns would make the typed getters throw, and the exception
                                // surfaces from GetData.
                                _agents.Add(new Agent
                                {
                                    Id = rdr.GetInt32(0),
                                    Name = rdr.GetString(1),
                                    CountryId = rdr.GetInt32(2),
                                    IsActive = rdr.GetInt16(3) == 0
                                });
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// The List which will supply information about Agents to the calling application
        /// </summary>
        private readonly List<Agent> _agents = new List<Agent>();

        #endregion

        #region Constructor

        /// <summary>
        /// Creates an instance of the BackgroundLoadingAgentCollectionDataProvider class with the default state.
        /// </summary>
        public BackgroundLoadingAgentCollectionDataProvider()
        {
            // Loading starts as soon as the provider is constructed, so the query runs before
            // anyone asks for the data.
            _loadDataTask = LoadDataAsync();
        }

        #endregion

        #region ICollectionDataProvider Members

        /// <summary>
        /// Gets the collection of Agent objects.
        /// </summary>
        public IEnumerable<Agent> GetData()
        {
            // Blocks the caller until loading ends. A failed load rethrows here as an
            // AggregateException every time GetData is called.
            _loadDataTask.Wait();
            return _agents;
        }

        #endregion
    }
}
