using System;
using System.Data;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.BookmarksDataSetTableAdapters;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Holds result names in upper case mapped to their values. Add throws if two rows give the
    /// same upper-cased name.
    /// </summary>
    public class ResultsDynamicData : WordMergeDynamicData
    {
        /// <summary>
        /// Uses the GetData() method of the standard RESULT_REPORTTableAdapter to get the data needed.
        /// </summary>
        /// <param name="resultNo">The RESULT_NO you want results data for.</param>
        /// <returns>The ResultsDynamicData that holds name/value pairs for a given enrolment's results.</returns>
        public static ResultsDynamicData FromResultsID(int resultNo)
        {
            ResultsDynamicData instance = new ResultsDynamicData();

            using (var adapter = ExtendedTableAdapter.NoTimeout(new RESULT_REPORTTableAdapter()))
            {
                DataSets.BookmarksDataSet.RESULT_REPORTDataTable table = adapter.GetData(resultNo);

                foreach (DataSets.BookmarksDataSet.RESULT_REPORTRow row in table)
                    instance.Add(row.RESULT_NAME.ToUpper(), row.RESULT_VALUE);
            }

            return instance;
        }

        public static ResultsDynamicData FromEnrolID(int enrolNo)
        {
            int resultsID;

            using (var queryAdapter = ExtendedTableAdapter.NoTimeout(new QueriesTableAdapter()))
            {
                // A null result means the enrolment has no result, so an empty instance is
                // returned instead of a query by id.
                var id = queryAdapter.P_GET_ENROL_LAST_RESULT(enrolNo);
                if (id == null) return new ResultsDynamicData();

                resultsID = (int)id;
            }

            return FromResultsID(resultsID);
        }
    }
}
