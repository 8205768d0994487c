/*
 * Runs data-loading delegates and turns exceptions that look like a database schema mismatch into
 * recorded failures instead of crashes. Each caught failure stores its area name and exception and
 * is written to ErrorLog; other exceptions propagate unchanged. After a batch of TryLoad calls,
 * ShowWarningIfNeeded shows one dialog listing every failed area. Reset clears the record before
 * the helper is reused.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public class DataLoadHelper
    {
        private readonly IWin32Window _owner;
        /// <summary>
        /// These are parallel lists: each failure appends one area name and its exception at the
        /// same position, and an area that fails twice appears twice.
        /// </summary>
        private readonly List<string> _failedAreas = new List<string>();
        private readonly List<Exception> _exceptions = new List<Exception>();

        public DataLoadHelper(IWin32Window owner)
        {
            _owner = owner;
        }

        public bool HasFailures => _failedAreas.Count > 0;

        public IReadOnlyList<string> FailedAreas => _failedAreas.AsReadOnly();

        public bool TryLoad(Action loadAction, string areaName)
        {
            try
            {
                // Two filters do the catching. A SqlException that fails IsSchemaError falls
                // through to the second filter, which checks its inner exceptions and its message;
                // anything neither filter accepts propagates.
                loadAction();
                return true;
            }
            catch (SqlException ex) when (IsSchemaError(ex))
            {
                HandleSchemaError(ex, areaName);
                return false;
            }
            catch (Exception ex) when (IsSchemaRelatedError(ex))
            {
                HandleSchemaError(ex, areaName);
                return false;
            }
        }

        /// <summary>
        /// Filters errors the same way as the Action overload, but returns defaultValue (default(T)
        /// unless one is given) when an error is caught.
        /// </summary>
        public T TryLoad<T>(Func<T> loadFunc, string areaName, T defaultValue = default(T))
        {
            try
            {
                return loadFunc();
            }
            catch (SqlException ex) when (IsSchemaError(ex))
            {
                HandleSchemaError(ex, areaName);
                return defaultValue;
            }
            catch (Exception ex) when (IsSchemaRelatedError(ex))
            {
                HandleSchemaError(ex, areaName);
                return defaultValue;
            }
        }

        /// <summary>
        /// A match on either the SQL Server error number or the message fragment is enough.
        /// </summary>
        private bool IsSchemaError(SqlException ex)
        {
            return ex.Number == 207
                || ex.Number == 208
                || ex.Number == 4104
                || ex.Number == 2812
                || ex.Message.Contains("Invalid column name")
                || ex.Message.Contains("Invalid object name")
                || ex.Message.Contains("Could not find stored procedure");
        }

        private bool IsSchemaRelatedError(Exception ex)
        {
            // Only inner exceptions are checked as SqlExceptions. The outer exception is judged by
            // its message alone, and this check also accepts "binding errors".
            for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
            {
                SqlException sqlException = inner as SqlException;
                if (sqlException != null && IsSchemaError(sqlException))
                    return true;
            }

            return ex.Message.Contains("Invalid column name")
                || ex.Message.Contains("Invalid object name")
                || ex.Message.Contains("Could not find stored procedure")
                || ex.Message.Contains("binding errors");
        }

        private void HandleSchemaError(Exception ex, string areaName)
        {
            _failedAreas.Add(areaName);
            _exceptions.Add(ex);
            ErrorLog.DumpException(ex, "Schema mismatch loading " + areaName);
        }

        public void ShowWarningIfNeeded()
        {
            if (HasFailures)
            {
                // The live lists are handed over as they are, and they stay filled until Reset is
                // called.
                Forms.Dialogs.SchemaWarningDialog.Show(_owner, _failedAreas, _exceptions);
            }
        }

        public void Reset()
        {
            _failedAreas.Clear();
            _exceptions.Clear();
        }
    }
}
