/*
 * Turns a student's prior educational achievement flags into records, one per flag that is set,
 * each pairing the student's Id with a numeric achievement code. FromStudent builds the records,
 * SerializedLine joins the two elements in a fixed order, and Validate followed by Errors reports
 * what is missing or empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

// ReSharper disable StringLiteralTypo
// ReSharper disable CommentTypo

namespace SelnoVel.Stars.Avetmiss
{
    /// <summary>
    /// Prior Education Achievement
    /// </summary>
    internal class Nat00100Line : INatFileLine
    {
        public AlphanumericDataElement ClientIdentifier { get; }
        public NumericDataElement PriorEducationalAchievementIdentifier { get; }

        public Nat00100Line()
        {
            ClientIdentifier = new AlphanumericDataElement(10, ValidationFunctions.NotEmpty<string>);
            PriorEducationalAchievementIdentifier = new NumericDataElement(3, ValidationFunctions.NotNull<int?>);
        }
        public static List<Nat00100Line> FromStudent(Student student)
        {
            var list = new List<Nat00100Line>();
            // Walks every value of the enum in enum value order and keeps those set on the
            // student, so a student with two achievement flags gets two lines sharing the same
            // ClientIdentifier.
            foreach (PriorEducationalAchievement achievement in Enum.GetValues(typeof(PriorEducationalAchievement)).Cast<PriorEducationalAchievement>())
            {
                // None is skipped here because the switch in
                // GetPriorEducationalAchievementIdentifier has no case for it and would throw.
                if (achievement == PriorEducationalAchievement.None) continue;
                if (!student.PriorEducationalAchievement.HasFlag(achievement)) continue;
                var line = new Nat00100Line();
                line.ClientIdentifier.Value = student.Id;
                line.PriorEducationalAchievementIdentifier.Value = GetPriorEducationalAchievementIdentifier(achievement);
                list.Add(line);
            }
            return list;
        }

        // ref Avetmiss
        private static short GetPriorEducationalAchievementIdentifier(PriorEducationalAchievement achievement)
        {
            // Maps each flag to its code; the literal 08 is plain decimal 8, because C# has no
            // octal literals. Any value without a case reaches the default branch and throws
            // ArgumentOutOfRangeException, which aborts the whole FromStudent call.
            switch (achievement)
            {
                case PriorEducationalAchievement.Bachelor: return 08;
                case PriorEducationalAchievement.AdvancedOrAssociate: return 410;
                case PriorEducationalAchievement.Diploma: return 420;
                case PriorEducationalAchievement.Certificate4: return 511;
                case PriorEducationalAchievement.Certificate3: return 514;
                case PriorEducationalAchievement.Certificate2: return 521;
                case PriorEducationalAchievement.Certificate1: return 524;
                case PriorEducationalAchievement.OtherCertificate: return 990;
                default:
                    throw new ArgumentOutOfRangeException("Unrecognized achievement type");
            }
        }

        public string SerializedLine
        {
            get
            {
                var stringBuilder = new StringBuilder();

                // StringBuilder.Append(object) calls each element's ToString, so the order of
                // these calls fixes the column order of the record.
                stringBuilder.Append(ClientIdentifier);
                stringBuilder.Append(PriorEducationalAchievementIdentifier);

                return stringBuilder.ToString();
            }
        }

        public bool Validate()
        {
            // Uses & rather than && so the second element is still validated when the first fails,
            // letting Errors report both problems at once.
            return
                ClientIdentifier.Validate("ClientIdentifier")
                & PriorEducationalAchievementIdentifier.Validate("PriorEducationalAchievementIdentifier");
        }

        public string[] Errors => ClientIdentifier.Errors.Concat(PriorEducationalAchievementIdentifier.Errors).ToArray();
    }
}
