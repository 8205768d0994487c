/*
 * Compares DataRow versions to tell whether a column's value differs from its original, and reads
 * a cell as a string with DBNull mapped to null.
 */
using System;
using System.Data;

namespace SelnoVel.Stars
{
    public static class DataRowExtensionMethods
    {
        public static bool IsFieldChanged<T>(this DataRow row, DataColumn column)
        {
            // Added rows have no Original version and deleted rows have no Current version, so
            // both report false.
            if (row.HasVersion(DataRowVersion.Current) && row.HasVersion(DataRowVersion.Original))
                return !object.Equals(row.Field<T>(column, DataRowVersion.Current), row.Field<T>(column, DataRowVersion.Original));

            return false;
        }

        public static bool IsFieldChanging<T>(this DataRow row, DataColumn column)
        {
            // A Proposed version exists only while the row is being edited, so outside an edit
            // this returns false.
            if (row.HasVersion(DataRowVersion.Proposed) && row.HasVersion(DataRowVersion.Original))
                return !object.Equals(row.Field<T>(column, DataRowVersion.Proposed), row.Field<T>(column, DataRowVersion.Original));

            return false;
        }

        public static string ReadValueAsString(this DataRow row, DataColumn column)
        {
            if (row[column] is DBNull)
                return null;

            return row[column]?.ToString();
        }
    }
}
