/*
 * Holds one fee row: a provider, an insurance type, a duration in months, a fee amount and the
 * date range in which it applies. The constructor turns the type text into an InsuranceTypes value
 * through ParseType, and throws if the text is not recognized. IsInsuranceTypeString accepts the
 * same set of strings, so a caller can test a cell before it builds an item.
 */
using System;
using static SelnoVel.Stars.DataRepresentation.StarsDBEnums;

namespace SelnoVel.Stars
{
    public class AllianzInsuranceFeeExcelDataItem
    {

        public string Provider { get; set; }

        public InsuranceTypes Type { get; set; }

        public int DurationMonth { get; set; }

        public Decimal Fee { get; set; }

        public DateTime ValidFrom { get; set; }

        public DateTime ValidTo { get; set; }

        public AllianzInsuranceFeeExcelDataItem(string provider, string type, int durationMonth, decimal fee, DateTime validFrom, DateTime validTo)
        {
            Provider = provider;
            // Unknown type text makes ParseType throw ArgumentOutOfRangeException, so no item is
            // created for that row.
            Type = ParseType(type);
            DurationMonth = durationMonth;
            Fee = fee;
            ValidFrom = validFrom;
            ValidTo = validTo;
        }



        private static InsuranceTypes ParseType(string type)
        {
            // Matching ignores case because of ToUpper, so "dual" and "Dual Family" both give
            // DualFamily.
            switch (type.ToUpper())
            {
                case "SINGLE":
                    return InsuranceTypes.Single;
                case "FAMILY":
                    return InsuranceTypes.Family;
                case "DEPENDENT":
                    return InsuranceTypes.Dependent;
                // The short forms "DUAL" and "MULTI" map to the same values as "DUAL FAMILY" and
                // "MULTI FAMILY".
                case "DUAL FAMILY":
                case "DUAL":
                    return InsuranceTypes.DualFamily;
                case "DUAL DEPENDENT ADULT":
                    return InsuranceTypes.DualDependentAdult;
                case "DUAL DEPENDENT CHILD":
                    return InsuranceTypes.DualDependentChild;
                case "MULTI FAMILY":
                case "MULTI":
                    return InsuranceTypes.MultiFamily;
                case "MULTI DEPENDENT ADULT":
                    return InsuranceTypes.MultiDependentAdult;
                case "MULTI DEPENDENT CHILD":
                    return InsuranceTypes.MultiDependentChild;
                default:
                    throw new ArgumentOutOfRangeException(nameof(type));
            }
        }

        /// <summary>
        /// Returns true for exactly the strings ParseType maps, so any string added to one switch
        /// must also be added to the other.
        /// </summary>
        public static bool IsInsuranceTypeString(string value)
        {
            switch (value.ToUpper())
            {
                case "SINGLE":
                case "FAMILY":
                case "DEPENDENT":
                case "DUAL FAMILY":
                case "DUAL":
                case "DUAL DEPENDENT ADULT":
                case "DUAL DEPENDENT CHILD":
                case "MULTI FAMILY":
                case "MULTI":
                case "MULTI DEPENDENT ADULT":
                case "MULTI DEPENDENT CHILD":
                    return true;
                default:
                    return false;
            }
        }
    }
}
