/*
 * Holds optional start and finish dates and times for a class plus ten free-text custom slots.
 * IsEmpty reports whether any of them carries data.
 */
using System;
using System.Linq;

namespace SelnoVel.Stars
{
    public class ClassInformation
    {
        public DateTime? StartDate { get; set; }
        public DateTime? FinishDate { get; set; }
        public TimeSpan? StartTime { get; set; }
        public TimeSpan? FinishTime { get; set; }
        public string[] Custom { get; private set; }

        public ClassInformation()
        {
            // The array always has 10 slots. The property cannot be replaced from outside, but its
            // elements can be written.
            Custom = new string[10];
        }

        public bool IsEmpty
        {
            get
            {
                // True only when all four nullable values are unset and every custom slot is null,
                // empty or whitespace.
                return !StartDate.HasValue
                    && !FinishDate.HasValue
                    && !StartTime.HasValue
                    && !FinishTime.HasValue
                    && Custom.All(string.IsNullOrWhiteSpace);
            }
        }
    }
}
