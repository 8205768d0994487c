/*
 * Holds one visiting-group row for the tour group file. The student count cannot be null, so it
 * always exports and writes "0" when never set. Other unset values export as empty fields.
 */
using System;

namespace SelnoVel.Stars.Lanvavia
{
    public class TourGroupPortalRecord
    {
        public string ProviderCode { get; set; }
        public string NameOfGroupVisiting { get; set; }
        public int NumberOfInternationalStudents { get; set; }
        public string CountryOfOrigin { get; set; }
        public DateTime? LearnerCourseDeliveryStartDate { get; set; }
        public DateTime? LearnerCourseDeliveryEndDate { get; set; }
        public string CourseTitle { get; set; }
        public decimal? CourseDurationDays { get; set; }
        public decimal? TotalPaymentNzd { get; set; }
    }
}
