/*
 * Holds one learner-course row for the portal file. Every property can be left unset, and an unset
 * value exports as an empty field. Text values are written exactly as given, without trimming or
 * checking, so codes must already be in their final form when assigned.
 */
using System;

namespace SelnoVel.Stars.Lanvavia
{
    public class LanvaviaPortalRecord
    {
        public string ProviderCode { get; set; }
        public string LearnerCourseDeliverySite { get; set; }

        public string ProviderStudentId { get; set; }

        public string NationalStudentNumber { get; set; }

        public string LearnerOfficialFamilyName { get; set; }

        public string LearnerOfficialGiven1Name { get; set; }

        public string LearnerOfficialGiven2Name { get; set; }

        public string LearnerOfficialGiven3Name { get; set; }

        /// <summary>
        /// Exported as a single letter, for example Female becomes "F".
        /// </summary>
        public LanvaviaGender? LearnerGenderCode { get; set; }
        /// <summary>
        /// The time of day is dropped on export.
        /// </summary>
        public DateTime? LearnerBirthDate { get; set; }

        public string Ethnicity1Code { get; set; }

        public string Ethnicity2Code { get; set; }

        public string Ethnicity3Code { get; set; }
        public string Iwi1Code { get; set; }
        public string Iwi2Code { get; set; }
        public string Iwi3Code { get; set; }
        public string LearnerCountryOfCitizenshipCode { get; set; }
        /// <summary>
        /// Exported as the category's number, from 11 to 23.
        /// </summary>
        public VisaCategory? LearnerImmigrationStatusCode { get; set; }

        public string LearnerPassportNumber { get; set; }
        public DateTime? LearnerCourseDeliveryStartDate { get; set; }
        public DateTime? LearnerCourseDeliveryEndDate { get; set; }

        public string LearnerCourseQualificationCode { get; set; }
        /// <summary>
        /// Exported as 11 or 12.
        /// </summary>
        public QualificationSource? QualificationSourceCode { get; set; }

        public string LearnerCourseSchemeCode { get; set; }

        public string CourseCode { get; set; }

        public string CourseVersion { get; set; }

        public string CourseTitle { get; set; }
        public string CourseNzschedCode { get; set; }
        public int? CourseCredit { get; set; }
        public int? CourseLevel { get; set; }
        /// <summary>
        /// Exported with at most two decimals, so 7.125 becomes "7.13".
        /// </summary>
        public decimal? LearnerCourseTeachingHours { get; set; }
        public int? LearnerCourseTeachingWeeks { get; set; }
        /// <summary>
        /// Exported as "02" or "03".
        /// </summary>
        public FeePayingStatus? LearnerCourseFeePayingStatus { get; set; }
        /// <summary>
        /// Exported with at most two decimals and no group separators.
        /// </summary>
        public decimal? LearnerCourseTuitionFee { get; set; }
        /// <summary>
        /// Exported as its number, 1 to 4 or 9.
        /// </summary>
        public CourseCompletionCode? LearnerCourseCompletionCode { get; set; }
        public DateTime? LearnerCourseCompletionDate { get; set; }

        public string QualificationCompletionCode { get; set; }
        public DateTime? QualificationCompletionDate { get; set; }
    }
}
