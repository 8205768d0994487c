/*
 * Builds one subject record line from a Subject, checks it, and renders it as text. Five data
 * elements are filled by FromModule, validated together, and appended in a fixed order. The field
 * of education is right-justified with a '0' fill. When it is blank, it is accepted only if
 * SubjectReferenceList has an entry with the same identifier, a name matching case-insensitively,
 * and a non-empty FieldOfEducation.
 */
using System;
using System.Linq;
using System.Text;

namespace SelnoVel.Stars.Avetmiss
{
    internal class Nat00060Line : INatFileLine
    {
        private AlphanumericDataElement SubjectIdentifier { get; }

        private AlphanumericDataElement SubjectName { get; }

        private AlphanumericDataElement SubjectFieldOfEducationIdentifier { get; }

        private AlphanumericDataElement VetFlag { get; }

        private NumericDataElement NominalHours { get; }

        private Nat00060Line()
        {
            SubjectIdentifier = new AlphanumericDataElement(12, new ValidationFunction<string>[] { ValidationFunctions.NotEmpty });
            SubjectName = new AlphanumericDataElement(100, new ValidationFunction<string>[] { ValidationFunctions.NotEmpty });
            // This element is alphanumeric but configured to pad like a number. A field value such
            // as 301 becomes the text "301" and is right-justified with zeros.
            SubjectFieldOfEducationIdentifier = new AlphanumericDataElement(6, new ValidationFunction<string>[] { ValidateSubjectFieldOfEducationIdentifier })
            {
                FillCharacter = '0',
                Justification = DataElementJustification.Right
            };
            // A null validator list is passed, so VetFlag has no rules of its own, and a null
            // subject flag is stored as a null value.
            VetFlag = new AlphanumericDataElement(1, null);
            NominalHours = new NumericDataElement(4, new ValidationFunction<int?>[] { ValidationFunctions.NotNull }, '0');
        }

        /// <summary>
        /// IsNullOrWhiteSpace, rather than IsNullOrEmpty, is needed because FromModule stores six
        /// spaces for a missing field. Those spaces must count as blank for the reference-list
        /// fallback to apply.
        /// </summary>
        private void ValidateSubjectFieldOfEducationIdentifier(ValidationNeededEventArgs<string> eventArgs)
        {
            if (string.IsNullOrWhiteSpace(SubjectFieldOfEducationIdentifier.Value))
            {
                if (SubjectReferenceList.Instance.TryGetValue(SubjectIdentifier.Value, out var r) == false
                    || string.Equals(r.Name, SubjectName.Value, StringComparison.CurrentCultureIgnoreCase) == false
                    || string.IsNullOrEmpty(r.FieldOfEducation))
                {
                    eventArgs.SetError("The field of education must be specified for this program");
                }
            }
        }

        public static Nat00060Line FromModule(Subject subject)
        {
            var line = new Nat00060Line
            {
                SubjectIdentifier = { Value = subject.Id },
                SubjectName = { Value = subject.Name.TruncateAt(100) },
                SubjectFieldOfEducationIdentifier = { Value = subject.FieldOfEducation == null ? "      " : ((int?)subject.FieldOfEducation).ToString() },
                VetFlag = { Value = subject.VetFlag == null ? null : (subject.VetFlag.Value ? "Y" : "N") },
                NominalHours = { Value = subject.NominalHours }
            };

            return line;
        }

        public string SerializedLine
        {
            get
            {
                var result = new StringBuilder();

                result.Append(SubjectIdentifier);
                result.Append(SubjectName);
                result.Append(SubjectFieldOfEducationIdentifier);
                result.Append(VetFlag);
                result.Append(NominalHours);

                return result.ToString();
            }
        }

        public bool Validate()
        {
            // The labels passed to Validate differ from the property names. The & operator
            // evaluates every element so that all errors are gathered.
            return SubjectIdentifier.Validate("ModuleUnitOfCompetencyIdentifier")
                   & SubjectName.Validate("ModuleUnitOfCompetencyName")
                   & SubjectFieldOfEducationIdentifier.Validate("ModuleUnitOfCompetencyFieldOfEducationIdentifier")
                   & VetFlag.Validate("VetFlag")
                   & NominalHours.Validate("NominalHours");
        }

        public string[] Errors => SubjectIdentifier.Errors
            .Concat(SubjectName.Errors)
            .Concat(SubjectFieldOfEducationIdentifier.Errors)
            .Concat(VetFlag.Errors)
            .Concat(NominalHours.Errors)
            .ToArray();
    }
}
