/*
 * Builds the learner-course portal export. The records passed to the constructor become the data
 * lines, and each record is flattened into 38 fields in exactly the order of the 38 header
 * columns. Text properties are passed through unchanged. Dates, numbers and enums go through the
 * base class helpers, so any unset value becomes an empty field and quoting is applied per field
 * by the base class.
 */
using System.Collections.Generic;

namespace SelnoVel.Stars.Lanvavia
{
    public class LanvaviaPortalFile : LanvaviaFile<LanvaviaPortalRecord>
    {
        protected override string Header =>
            "ProviderCode\tLearnerCourseDeliverySite\u00A0\tProviderStudentID\tNationalStudentNumber\tLearnerOfficialFamilyName\tLearnerOfficialGiven1Name\tLearnerOfficialGiven2Name\tLearnerOfficialGiven3Name\tLearnerGenderCode\tLearnerBirthDate\tEthnicity1Code\tEthnicity2Code\tEthnicity3Code\tIwi1Code\tIwi2Code\tIwi3Code\tLearnerCountryOfCitizenshipCode\tLearnerImmigrationStatusCode\tLearnerPassportNumber\tLearnerCourseDeliveryStartDate\tLearnerCourseDeliveryEndDate\tLearnerCourseQualificationCode\tQualificationSourceCode\tLearnerCourseSchemeCode\tCourseCode\tCourseVersion\tCourseTitle\tCourseNZSCEDCode\tCourseCredit\tCourseLevel\tLearnerCourseTeachingHours\tLearnerCourseTeachingWeeks\tLearnerCourseFeePayingStatus\tLearnerCourseTuitionFee\tLearnerCourseCompletionCode\tLearnerCourseCompletionDate\tQualificationCompletionCode\tQualificationCompletionDate";

        /// <summary>
        /// The records are enumerated and copied into Records at once. More can still be added
        /// through Records before Serialize is called.
        /// </summary>
        public LanvaviaPortalFile(IEnumerable<LanvaviaPortalRecord> records)
        {
            Records.AddRange(records);
        }

        protected override string[] SerializeFields(LanvaviaPortalRecord record)
        {
            // Position in this array decides the column, so adding or moving a field means
            // changing the header in the same place. For example, LearnerCourseFeePayingStatus is
            // the 33rd entry and lines up with LearnerCourseFeePayingStatus in the header.
            return new[]
            {
                record.ProviderCode,
                record.LearnerCourseDeliverySite,
                record.ProviderStudentId,
                record.NationalStudentNumber,
                record.LearnerOfficialFamilyName,
                record.LearnerOfficialGiven1Name,
                record.LearnerOfficialGiven2Name,
                record.LearnerOfficialGiven3Name,
                SerializeValue(record.LearnerGenderCode),
                SerializeDateValue(record.LearnerBirthDate),
                record.Ethnicity1Code,
                record.Ethnicity2Code,
                record.Ethnicity3Code,
                record.Iwi1Code,
                record.Iwi2Code,
                record.Iwi3Code,
                record.LearnerCountryOfCitizenshipCode,
                SerializeValue(record.LearnerImmigrationStatusCode),
                record.LearnerPassportNumber,
                SerializeDateValue(record.LearnerCourseDeliveryStartDate),
                SerializeDateValue(record.LearnerCourseDeliveryEndDate),
                record.LearnerCourseQualificationCode,
                SerializeValue(record.QualificationSourceCode),
                record.LearnerCourseSchemeCode,
                record.CourseCode,
                record.CourseVersion,
                record.CourseTitle,
                record.CourseNzschedCode,
                SerializeValue(record.CourseCredit),
                SerializeValue(record.CourseLevel),
                SerializeValue(record.LearnerCourseTeachingHours),
                SerializeValue(record.LearnerCourseTeachingWeeks),
                SerializeValue(record.LearnerCourseFeePayingStatus),
                SerializeValue(record.LearnerCourseTuitionFee),
                SerializeValue(record.LearnerCourseCompletionCode),
                SerializeDateValue(record.LearnerCourseCompletionDate),
                record.QualificationCompletionCode,
                SerializeDateValue(record.QualificationCompletionDate)
            };
        }
    }
}
