/*
 * Builds one program record line from a Course, checks it, and renders it as text. FromCourse
 * fills eight typed data elements, and Validate must run after they are all set, because several
 * validators read sibling elements. Recognition, level, field of education and ANZSCO may each be
 * left empty only when ProgramReferenceList has an entry with the same identifier and a name that
 * matches case-insensitively. For level and recognition, that matching entry is enough.
 * SerializedLine and Errors walk the elements in the same fixed order.
 */
using System;
using System.Linq;
using System.Text;

namespace SelnoVel.Stars.Avetmiss
{
    internal class Nat00030Line : INatFileLine
    {
        private AlphanumericDataElement ProgramIdentifier { get; }

        private AlphanumericDataElement ProgramName { get; }

        private NumericDataElement NominalHours { get; }

        private NumericDataElement ProgramRecognitionIdentifier { get; }

        private NumericDataElement ProgramLevelOfEducationIdentifier { get; }

        private NumericDataElement ProgramFieldOfEducationIdentifier { get; }

        private AlphanumericDataElement AnzscoIdentifier { get; }

        private AlphanumericDataElement VetFlag { get; }

        private Nat00030Line()
        {
            ProgramIdentifier = new AlphanumericDataElement(10, new ValidationFunction<string>[] { ValidationFunctions.NotEmpty });
            // ProgramName's 100 matches the TruncateAt(100) applied in FromCourse, so a long
            // course name is cut before validation rather than rejected.
            ProgramName = new AlphanumericDataElement(100, new ValidationFunction<string>[] { ValidationFunctions.NotEmpty });
            NominalHours = new NumericDataElement(4, new ValidationFunction<int?>[] { ValidationFunctions.NotNull }, '0');
            // Recognition, level and field use a space fill character, while NominalHours uses
            // '0'.
            ProgramRecognitionIdentifier = new NumericDataElement(2, new ValidationFunction<int?>[] { ValidateProgramRecognitionIdentifier }, ' ');
            ProgramLevelOfEducationIdentifier = new NumericDataElement(3, new ValidationFunction<int?>[] { ValidateProgramLevelOfEducationIdentifier }, ' ');
            ProgramFieldOfEducationIdentifier = new NumericDataElement(4, new ValidationFunction<int?>[] { ValidateProgramFieldOfEducationIdentifier }, ' ');
            AnzscoIdentifier = new AlphanumericDataElement(6, new ValidationFunction<string>[] { ValidateAnzscoIdentifier });
            VetFlag = new AlphanumericDataElement(1, new ValidationFunction<string>[] { ValidationFunctions.NotEmpty, ValidationFunctions.ValidValues("Y", "N") });
        }

        /// <summary>
        /// An empty ANZSCO value is accepted when recognition is 13 or 16. It is also accepted when
        /// the reference list has an entry with this program's identifier, a name equal under
        /// current-culture case-insensitive comparison, and a non-empty Anzsco. A null recognition
        /// is neither 13 nor 16, so it still requires a value or a reference entry.
        /// </summary>
        private void ValidateAnzscoIdentifier(ValidationNeededEventArgs<string> eventArgs)
        {
            if (string.IsNullOrEmpty(AnzscoIdentifier.Value) && (ProgramRecognitionIdentifier.Value != 13 && ProgramRecognitionIdentifier.Value != 16))
            {
                if (ProgramReferenceList.Instance.TryGetValue(ProgramIdentifier.Value, out var r) == false
                    || string.Equals(r.Name, ProgramName.Value, StringComparison.CurrentCultureIgnoreCase) == false
                    || string.IsNullOrEmpty(r.Anzsco))
                {
                    eventArgs.SetError("The ANZSCO identifier must be specified for this program");
                }
            }
        }

        /// <summary>
        /// Same rule as the ANZSCO check, but the matching reference entry must carry a non-empty
        /// FieldOfEducation.
        /// </summary>
        private void ValidateProgramFieldOfEducationIdentifier(ValidationNeededEventArgs<int?> eventArgs)
        {
            if (ProgramFieldOfEducationIdentifier.Value == null && (ProgramRecognitionIdentifier.Value != 13 && ProgramRecognitionIdentifier.Value != 16))
            {
                if (ProgramReferenceList.Instance.TryGetValue(ProgramIdentifier.Value, out var r) == false
                    || string.Equals(r.Name, ProgramName.Value, StringComparison.CurrentCultureIgnoreCase) == false
                    || string.IsNullOrEmpty(r.FieldOfEducation))
                {
                    eventArgs.SetError("The field of education must be specified for this program");
                }
            }
        }

        /// <summary>
        /// The matching reference entry is enough here, because no field of the entry is checked.
        /// So a listed program with the same name may omit its level whatever the list holds.
        /// </summary>
        private void ValidateProgramLevelOfEducationIdentifier(ValidationNeededEventArgs<int?> eventArgs)
        {
            if (ProgramLevelOfEducationIdentifier.Value == null && (ProgramRecognitionIdentifier.Value != 13 && ProgramRecognitionIdentifier.Value != 16))
            {
                if (ProgramReferenceList.Instance.TryGetValue(ProgramIdentifier.Value, out var r) == false
                    || string.Equals(r.Name, ProgramName.Value, StringComparison.CurrentCultureIgnoreCase) == false)
                {
                    eventArgs.SetError("The level of education must be specified for this program");
                }
            }
        }

        /// <summary>
        /// Unlike the other cross-field checks, there is no 13/16 exemption, because this validates
        /// recognition itself. A null recognition passes only through a matching reference entry.
        /// </summary>
        private void ValidateProgramRecognitionIdentifier(ValidationNeededEventArgs<int?> eventArgs)
        {
            if (ProgramRecognitionIdentifier.Value == null)
            {
                if (ProgramReferenceList.Instance.TryGetValue(ProgramIdentifier.Value, out var r) == false
                    || string.Equals(r.Name, ProgramName.Value, StringComparison.CurrentCultureIgnoreCase) == false)
                {
                    eventArgs.SetError("The recognition must be specified for this program");
                }
            }
        }

        /// <summary>
        /// Object initializers set Value on the elements the private constructor already created.
        /// Enum fields are cast to int? so a missing enum stays null instead of becoming 0.
        /// </summary>
        public static Nat00030Line FromCourse(Course course)
        {
            var line = new Nat00030Line
            {
                ProgramIdentifier = { Value = course.Id },
                ProgramName = { Value = course.Name.TruncateAt(100) },
                NominalHours = { Value = course.NominalHours },
                ProgramRecognitionIdentifier = { Value = (int?)course.Recognition },
                ProgramLevelOfEducationIdentifier = { Value = (int?)course.LevelOfEducation },
                ProgramFieldOfEducationIdentifier = { Value = (int?)course.FieldOfEducation }
            };

            // Three ANZSCO enum members have text codes instead of numbers. Every other member is
            // written as its integer value, and a null Anzsco becomes "", which
            // ValidateAnzscoIdentifier treats as missing.
            if (course.Anzsco == Avetmiss.Anzsco.Generaleducationnotoccupationallyspecific)
            {
                line.AnzscoIdentifier.Value = "GEN19";
            }
            else if (course.Anzsco == Avetmiss.Anzsco.Nonindustryspecifictraining)
            {
                line.AnzscoIdentifier.Value = "GEN20";
            }
            else if (course.Anzsco == Avetmiss.Anzsco.NonVeTcoursenooccupationaloutcome)
            {
                line.AnzscoIdentifier.Value = "NONVET";
            }
            else
            {
                line.AnzscoIdentifier.Value = course.Anzsco == null ? "" : ((int)course.Anzsco).ToString();
            }

            // This maps onto the element's ValidValues("Y", "N") rule, so a bool source always
            // passes that check.
            line.VetFlag.Value = course.VetFlag ? "Y" : "N";

            return line;
        }

        public string SerializedLine
        {
            get
            {
                // Elements are appended in declaration order, so reordering these calls changes
                // the layout of the output line.
                var result = new StringBuilder();

                result.Append(ProgramIdentifier);
                result.Append(ProgramName);
                result.Append(NominalHours);
                result.Append(ProgramRecognitionIdentifier);
                result.Append(ProgramLevelOfEducationIdentifier);
                result.Append(ProgramFieldOfEducationIdentifier);
                result.Append(AnzscoIdentifier);
                result.Append(VetFlag);

                return result.ToString();
            }
        }

        public bool Validate()
        {
            // The non-short-circuit & runs every element's Validate even after one fails, so
            // Errors can report all problems at once rather than only the first.
            return ProgramIdentifier.Validate("ProgramIdentifier")
                   & ProgramName.Validate("ProgramName")
                   & NominalHours.Validate("NominalHours")
                   & ProgramRecognitionIdentifier.Validate("ProgramRecognitionIdentifier")
                   & ProgramLevelOfEducationIdentifier.Validate("ProgramLevelOfEducationIdentifier")
                   & ProgramFieldOfEducationIdentifier.Validate("ProgramFieldOfEducationIdentifier")
                   & AnzscoIdentifier.Validate("AnzscoIdentifier")
                   & VetFlag.Validate("VetFlag");
        }

        /// <summary>
        /// Errors are concatenated in the same element order used by Validate and SerializedLine.
        /// </summary>
        public string[] Errors => ProgramIdentifier.Errors
            .Concat(ProgramName.Errors)
            .Concat(NominalHours.Errors)
            .Concat(ProgramRecognitionIdentifier.Errors)
            .Concat(ProgramLevelOfEducationIdentifier.Errors)
            .Concat(ProgramFieldOfEducationIdentifier.Errors)
            .Concat(AnzscoIdentifier.Errors)
            .Concat(VetFlag.Errors)
            .ToArray();
    }
}
