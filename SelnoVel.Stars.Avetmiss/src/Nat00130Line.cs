/*
 * Builds one completion record per enrollment from its delivery location's company, course and
 * student, together with the completion date and a Y/N issued flag. FromEnrollment fills the
 * record, SerializedLine joins the seven elements in a fixed order, and Validate followed by
 * Errors reports the failures.
 */
using System.Linq;
using System.Text;

// ReSharper disable StringLiteralTypo
// ReSharper disable CommentTypo

namespace SelnoVel.Stars.Avetmiss
{
    internal class Nat00130Line : INatFileLine
    {
        public AlphanumericDataElement TrainingOrganizationIdentifier { get; }
        public AlphanumericDataElement QualificationCourseIdentifier { get; }
        public AlphanumericDataElement ClientIdentifier { get; }
        public AlphanumericDataElement DateProgramCompleted { get; }
        public AlphanumericDataElement QualificationIssuedFlag { get; }
        public AlphanumericDataElement ParchmentNumber { get; }
        public DateDataElement ParchmentIssuedDate { get; }

        public Nat00130Line()
        {
            TrainingOrganizationIdentifier = new AlphanumericDataElement(10, ValidationFunctions.NotEmpty<string>);
            QualificationCourseIdentifier = new AlphanumericDataElement(10, ValidationFunctions.NotEmpty<string>);
            ClientIdentifier = new AlphanumericDataElement(10, ValidationFunctions.NotEmpty<string>);
            // Completion date is kept as text so that either a full date or a year-only form can
            // be written. NotNull makes a missing completion date a validation error.
            DateProgramCompleted = new AlphanumericDataElement(8, ValidationFunctions.NotNull<string>);
            QualificationIssuedFlag = new AlphanumericDataElement(
                1,
                ValidationFunctions.NotEmpty<string>,
                ValidationFunctions.ValidValues("Y", "N"));
            // Neither the parchment date nor the parchment number is set by FromEnrollment, so
            // both are serialized in their unset state.
            ParchmentIssuedDate = new DateDataElement(null, "        ");
            ParchmentNumber = new AlphanumericDataElement(25);
        }

        public static Nat00130Line FromEnrollment(Enrollment enrollment)
        {
            // The nested "= { Value = ... }" initializers set Value on the element instances the
            // constructor already created, which is what lets these get-only properties be filled
            // here.
            var line = new Nat00130Line()
            {
                TrainingOrganizationIdentifier
                    = { Value = enrollment.DeliveryLocation.Company.Id },
                QualificationCourseIdentifier
                    = { Value = enrollment.Course.Id },
                ClientIdentifier
                    = { Value = enrollment.Student.Id },
                DateProgramCompleted = { Value = enrollment.DateCompleted != null ? enrollment.DateCompleted.Value.ToString(enrollment.DateCompletedYearOnly ? "@@@@yyyy" : "ddMMyyyy") : null },
                QualificationIssuedFlag
                    = { Value = enrollment.QualificationIssued ? "Y" : "N" }
            };
            return line;
        }

        public string SerializedLine
        {
            get
            {
                var stringBuilder = new StringBuilder();

                stringBuilder.Append(TrainingOrganizationIdentifier);
                stringBuilder.Append(QualificationCourseIdentifier);
                stringBuilder.Append(ClientIdentifier);
                stringBuilder.Append(DateProgramCompleted);
                stringBuilder.Append(QualificationIssuedFlag);
                stringBuilder.Append(ParchmentIssuedDate);
                stringBuilder.Append(ParchmentNumber);
                
                return stringBuilder.ToString();
            }
        }

        public bool Validate()
        {
            // Uses & so every element is validated even when an earlier one fails.
            return
                TrainingOrganizationIdentifier.Validate("TrainingOrganizationIdentifier")
                & QualificationCourseIdentifier.Validate("QualificationCourseIdentifier")
                & ClientIdentifier.Validate("ClientIdentifier")
                & DateProgramCompleted.Validate("DateProgramCompleted")
                & QualificationIssuedFlag.Validate("QualificationIssuedFlag")
                & ParchmentIssuedDate.Validate("ParchmentIssuedDate")
                & ParchmentNumber.Validate("ParchmentNumber")
                ;
        }

        public string[] Errors => TrainingOrganizationIdentifier.Errors
            .Concat(QualificationCourseIdentifier.Errors)
            .Concat(ClientIdentifier.Errors)
            .Concat(DateProgramCompleted.Errors)
            .Concat(ParchmentIssuedDate.Errors)
            .Concat(ParchmentNumber.Errors)
            .Concat(QualificationIssuedFlag.Errors)
            .ToArray();
    }
}
