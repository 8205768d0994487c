using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SelnoVel.Stars.Forms.Dialogs;

namespace SelnoVel.Stars.WordTemplating
{
    /// <summary>
    /// Helper class for handling Word template merges with progressive error recovery.
    /// Wraps merge operations in try-catch blocks, collects issues, and displays a summary.
    /// </summary>
    public class WordMergeHelper
    {
        private readonly IWin32Window _owner;
        private readonly List<MergeIssue> _issues = new List<MergeIssue>();
        /// <summary>
        /// The success and total counts only move through RecordSuccess and RecordIssue, so total
        /// always equals successes plus issues.
        /// </summary>
        private int _successCount = 0;
        private int _totalCount = 0;

        /// <summary>
        /// Creates a new WordMergeHelper instance
        /// </summary>
        /// <param name="owner">Optional owner window for modal dialogs</param>
        public WordMergeHelper(IWin32Window owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Gets whether any issues were recorded during merging
        /// </summary>
        public bool HasIssues => _issues.Count > 0;

        /// <summary>
        /// Gets the count of successfully merged items
        /// </summary>
        public int SuccessCount => _successCount;

        /// <summary>
        /// Gets the total count of items processed
        /// </summary>
        public int TotalCount => _totalCount;

        /// <summary>
        /// Gets the list of recorded issues
        /// </summary>
        public IReadOnlyList<MergeIssue> Issues => _issues.AsReadOnly();

        /// <summary>
        /// Records a successful merge operation
        /// </summary>
        public void RecordSuccess()
        {
            _successCount++;
            _totalCount++;
        }

        /// <summary>
        /// Records a merge issue with context for later display
        /// </summary>
        /// <param name="itemDescription">Description of the item being processed (e.g., student name)</param>
        /// <param name="issue">The problem encountered</param>
        /// <param name="exception">The exception that occurred (for logging)</param>
        public void RecordIssue(string itemDescription, string issue, Exception exception = null)
        {
            // Every issue also counts toward the total, so the summary shows successes out of all
            // items tried.
            _issues.Add(new MergeIssue
            {
                ItemDescription = itemDescription,
                Issue = issue,
                Exception = exception
            });
            _totalCount++;

            // Log exception for diagnostics
            if (exception != null)
            {
                // Logging happens only when an exception is given, so issues recorded by hand
                // without one are shown but never logged.
                ErrorLog.DumpException(exception, "Word Merge: " + itemDescription + " - " + issue);
            }
        }

        /// <summary>
        /// Executes a merge action with error recovery. Records issues for later display.
        /// </summary>
        /// <param name="action">The merge action to perform (should not return a value)</param>
        /// <param name="itemDescription">Description of the item being processed</param>
        /// <returns>True if the operation succeeded, false if an error occurred</returns>
        public bool TryMerge(Action action, string itemDescription)
        {
            try
            {
                action();
                RecordSuccess();
                return true;
            }
            catch (System.Data.StrongTypingException strongEx)
            {
                string tableName, missingField;
                Util.ParseStrongTypingException(strongEx, out tableName, out missingField);
                // The parsed table or field may still be null, and is then written into the
                // message as empty text.
                string friendlyMessage = missingField != null || tableName != null
                    ? "The " + missingField + " in " + tableName + " is empty - fill it in and try again! 📝"
                    : "A field's playing hooky - template needs it but it's blank! 🏃";
                RecordIssue(itemDescription, friendlyMessage, strongEx);
                return false;
            }
            catch (IndexOutOfRangeException indexEx)
            {
                RecordIssue(itemDescription,
                    "Couldn't find that record - it might've gone walkabout! 🔍", indexEx);
                return false;
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                RecordIssue(itemDescription,
                    "Database seems to be napping - check your connection! 💤", sqlEx);
                return false;
            }
            catch (COMException comEx)
            {
                string friendlyMessage = ErrorMessageHelper.GetUXErrorMessage(comEx);
                RecordIssue(itemDescription, friendlyMessage, comEx);
                return false;
            }
            catch (OutOfMemoryException memEx)
            {
                RecordIssue(itemDescription,
                    "Computer's brain is full! Try closing some programs 🧠", memEx);
                return false;
            }
            catch (System.IO.IOException ioEx)
            {
                RecordIssue(itemDescription,
                    "Hit a snag reading/writing files - something's in the way! 🚧", ioEx);
                return false;
            }
            catch (System.Runtime.InteropServices.ExternalException extEx) when (extEx.Message.Contains("GDI+"))
            {
                RecordIssue(itemDescription,
                    "An image is giving us grief - might be corrupted! 🖼\uFE0F", extEx);
                return false;
            }
            catch (Exception ex)
            {
                RecordIssue(itemDescription,
                    "Well that's weird! Something unexpected happened 🤔", ex);
                return false;
            }
        }

        /// <summary>
        /// Executes a merge function with error recovery. Records issues for later display.
        /// </summary>
        /// <typeparam name="T">The return type of the function</typeparam>
        /// <param name="func">The merge function to perform</param>
        /// <param name="itemDescription">Description of the item being processed</param>
        /// <param name="defaultValue">Value to return if the operation fails</param>
        /// <returns>The function result, or defaultValue if an error occurred</returns>
        public T TryMerge<T>(Func<T> func, string itemDescription, T defaultValue = default)
        {
            // Unlike the Action overload, success here is never counted, so a run using only this
            // overload shows zero successes out of the issue count.
            try
            {
                T result = func();
                return result;
            }
            catch (System.Data.StrongTypingException strongEx)
            {
                string tableName, missingField;
                Util.ParseStrongTypingException(strongEx, out tableName, out missingField);
                string friendlyMessage = missingField != null || tableName != null
                    ? "The " + missingField + " in " + tableName + " is empty - fill it in and try again! 📝"
                    : "A field's playing hooky - template needs it but it's blank! 🏃";
                RecordIssue(itemDescription, friendlyMessage, strongEx);
                return defaultValue;
            }
            catch (IndexOutOfRangeException indexEx)
            {
                RecordIssue(itemDescription,
                    "Couldn't find that record - it might've gone walkabout! 🔍", indexEx);
                return defaultValue;
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                RecordIssue(itemDescription,
                    "Database seems to be napping - check your connection! 💤", sqlEx);
                return defaultValue;
            }
            catch (Exception ex)
            {
                RecordIssue(itemDescription,
                    "Well that's weird! Something unexpected happened 🤔", ex);
                return defaultValue;
            }
        }

        /// <summary>
        /// Shows the warning dialog if there were any issues. Does nothing if HasIssues is false.
        /// </summary>
        public void ShowSummaryIfNeeded()
        {
            // With no issues nothing is shown, even when nothing was merged at all.
            if (HasIssues)
            {
                Forms.Dialogs.WordMergeWarningDialog.Show(
                    _owner,
                    _successCount,
                    _totalCount,
                    _issues);
            }
        }

        /// <summary>
        /// Resets the helper state for reuse
        /// </summary>
        public void Reset()
        {
            // Clears issues and both counts together so the invariant of total equals successes
            // plus issues holds after reuse.
            _issues.Clear();
            _successCount = 0;
            _totalCount = 0;
        }
    }

    /// <summary>
    /// Represents a merge issue with context
    /// </summary>
    public class MergeIssue
    {
        /// <summary>
        /// Description of the item being processed (e.g., student name and number)
        /// </summary>
        public string ItemDescription { get; set; }

        /// <summary>
        /// User-friendly description of the problem
        /// </summary>
        public string Issue { get; set; }

        /// <summary>
        /// The exception that caused the issue (for logging)
        /// </summary>
        public Exception Exception { get; set; }
    }
}
