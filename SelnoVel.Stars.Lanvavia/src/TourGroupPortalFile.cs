/*
 * Builds the tour group export. Each group record becomes one nine-field line in header order. The
 * course duration is rounded to the nearest quarter day before the base class formats it, and the
 * other values go through the shared helpers, so unset dates and amounts become empty fields.
 */
using System;
using System.Collections.Generic;

namespace SelnoVel.Stars.Lanvavia
{
    public class TourGroupPortalFile : LanvaviaFile<TourGroupPortalRecord>
    {
        protected override string Header =>
            "ProviderCode\tNameOfGroupVisiting\tNumberOfInternationalStudents\tCountryOfOrigin\tLearnerCourseDeliveryStartDate\tLearnerCourseDeliveryEndDate\tCourseTitle\tCourseDurationDays\tTotalPayment";

        public TourGroupPortalFile(IEnumerable<TourGroupPortalRecord> records)
        {
            Records.AddRange(records);
        }

        protected override string[] SerializeFields(TourGroupPortalRecord record)
        {
            return new[]
            {
                record.ProviderCode,
                record.NameOfGroupVisiting,
                SerializeValue(record.NumberOfInternationalStudents),
                record.CountryOfOrigin,
                SerializeDateValue(record.LearnerCourseDeliveryStartDate),
                SerializeDateValue(record.LearnerCourseDeliveryEndDate),
                record.CourseTitle,
                SerializeValue(RoundToNearestZeroPointTwoFive(record.CourseDurationDays)),
                SerializeValue(record.TotalPaymentNzd)
            };
        }

        private static decimal? RoundToNearestZeroPointTwoFive(decimal? value)
        {
            if (!value.HasValue)
                return null;

            // The value is scaled by 4, rounded to a whole number and scaled back. For example,
            // 2.3 becomes 9.2, which rounds to 9, giving 2.25. 2.125 becomes 8.5, which rounds
            // away from zero to 9, also giving 2.25.
            return Math.Round(value.Value * 4, MidpointRounding.AwayFromZero) / 4;
        }
    }
}
