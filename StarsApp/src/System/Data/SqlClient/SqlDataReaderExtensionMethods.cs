/*
 * Reads a column, returning default(T) instead of the value when the column holds database null.
 */
using System.Data.SqlClient;

namespace System.Data.SqlClient
{
	public static class SqlDataReaderExtensionMethods
	{
		public static T GetFieldValueOrDefault<T>(this SqlDataReader sqlDataReader, int ordinal) =>
			sqlDataReader.IsDBNull(ordinal) ? default(T) : sqlDataReader.GetFieldValue<T>(ordinal);
	}
}
