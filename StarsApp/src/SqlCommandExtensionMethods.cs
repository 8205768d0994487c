/*
 * Extends SqlCommand to read the command's integer return value and to append WHERE conditions to
 * its text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace SelnoVel.Stars
{
    public static class SqlCommandExtensionMethods
    {
        public static async Task<int> ExecuteWithReturnValueAsync(this SqlCommand command)
        {
            // Each call adds another return-value parameter to the command. ADO.NET fills its
            // Value during execution, and the value is then read as an int.
            SqlParameter returnValueParam = new SqlParameter { Direction = ParameterDirection.ReturnValue };
            command.Parameters.Add(returnValueParam);
            await command.ExecuteNonQueryAsync();
            return (int)returnValueParam.Value;
        }

        public static int ExecuteWithReturnValue(this SqlCommand command)
        {
            SqlParameter returnValueParam = new SqlParameter { Direction = ParameterDirection.ReturnValue };
            command.Parameters.Add(returnValueParam);
            command.ExecuteNonQuery();
            return (int)returnValueParam.Value;
        }

        public static void AddWhereCriteria(this SqlCommand command, string criteria)
        {
            if (StringExtensionMethods.IsNullOrEmpty(criteria))
                throw new ArgumentNullException("criteria", "Criteria cannot be null or empty.");

            // The test is case-insensitive over the whole command text. "SELECT * FROM T" with "A
            // = @a" gives "SELECT * FROM T WHERE A = @a", and a second call appends " AND B = @b".
            if (!command.CommandText.ToUpper().Contains("WHERE"))
            {
                command.CommandText = command.CommandText + " WHERE " + criteria;
            }
            else
            {
                command.CommandText = command.CommandText + " AND " + criteria;
            }
        }

        public static void AddWhereCriteria(this SqlCommand command, string criteria, string parameterName, object value)
        {
            AddWhereCriteria(command, criteria);
            // The parameter is added after the text has changed, and its name should match the one
            // used in criteria.
            command.Parameters.AddWithValue(parameterName, value);
        }
    }
}
