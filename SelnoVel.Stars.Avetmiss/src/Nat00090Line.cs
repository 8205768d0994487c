/*
 * Expands a student's disability flags into one two-field line per disability type, each holding
 * the student Id and a numeric type code. FromStudent walks the DisabilityType values, skips None,
 * and for each flag set on the student asks GetDisabilityTypeIdentifier for the code.
 * Serialization, validation and errors work as in the other line types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SelnoVel.Stars.Avetmiss
{
    class Nat00090Line : INatFileLine
    {
        public AlphanumericDataElement ClientIdentifier { get; }
        public NumericDataElement DisabilityTypeIdentifier { get; }

        public Nat00090Line()
        {
            ClientIdentifier = new AlphanumericDataElement(10, new ValidationFunction<string>(ValidationFunctions.NotEmpty));
            // Both elements carry a check, and the code element gets '0' as its third argument;
            // FromStudent always assigns a code before adding a line.
            DisabilityTypeIdentifier = new NumericDataElement(2, new ValidationFunction<int?>(ValidationFunctions.NotNull), '0');
        }

        public static List<Nat00090Line> FromStudent(Student student)
        {
            var retList = new List<Nat00090Line>();
            // Enum.GetValues returns members in ascending order of their underlying value, which
            // fixes the order of the output lines. None is skipped so it never produces a line of
            // its own. Example: a student with Hearing and Vision set gets two lines, coded 11 and
            // 17; a student with no flags set gets an empty list.
            foreach (DisabilityType value in Enum.GetValues(typeof(DisabilityType)))
            {
                if (value == DisabilityType.None) { continue; }

                if (student.Disabilities.HasFlag(value))
                {
                    var disability = new Nat00090Line();
                    disability.ClientIdentifier.Value = student.Id;
                    disability.DisabilityTypeIdentifier.Value = GetDisabilityTypeIdentifier(value);
                    retList.Add(disability);
                }
            }
            return retList;
        }

        private static short GetDisabilityTypeIdentifier(DisabilityType disabilityType)
        {
            // Adding a new enum member without a case here makes FromStudent throw for any
            // student who has it set.
            switch (disabilityType)
            {
                case DisabilityType.Hearing:
                    return 11;
                case DisabilityType.Physical:
                    return 12;
                case DisabilityType.Intellectual:
                    return 13;
                case DisabilityType.Learning:
                    return 14;
                case DisabilityType.MentalIllness:
                    return 15;
                case DisabilityType.BrainImpairment:
                    return 16;
                case DisabilityType.Vision:
                    return 17;
                case DisabilityType.MedicalCondition:
                    return 18;
                case DisabilityType.Other:
                    return 19;
                default:
                    throw new ArgumentOutOfRangeException("Unrecognized disability type");
            }
        }

        public string SerializedLine
        {
            get
            {
                var ret = new StringBuilder();

                ret.Append(ClientIdentifier);
                ret.Append(DisabilityTypeIdentifier);

                return ret.ToString();
            }
        }

        /// <summary>
        /// Non-short-circuit &amp; so both elements are always checked and both can report errors.
        /// </summary>
        public bool Validate() => ClientIdentifier.Validate(nameof(ClientIdentifier)) & 
			        DisabilityTypeIdentifier.Validate(nameof(DisabilityTypeIdentifier));

        public string[] Errors => ClientIdentifier.Errors
            .Concat(DisabilityTypeIdentifier.Errors)
            .ToArray();
    }
}
