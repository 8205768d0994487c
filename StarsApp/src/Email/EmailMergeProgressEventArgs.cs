using System;

namespace SelnoVel.Stars.Email
{
    /// <summary>
    /// Event arguments for progress reporting during email merge operations.
    /// </summary>
    public class EmailMergeProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Position of the student being processed, counting from 1 up to Total.
        /// </summary>
        public int Current { get; set; }
        public int Total { get; set; }
        public string CurrentStudentName { get; set; }
    }
}
