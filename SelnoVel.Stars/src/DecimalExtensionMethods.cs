/*
 * Rounds decimals to the current culture's currency decimal digits and formats them as currency
 * without dropping extra significant digits.
 */
using System;
using System.Globalization;

namespace SelnoVel.Stars
{
    public static class DecimalExtensionMethods
    {
        private static decimal CurrencyDecimalMultiplier
        {
            get { return (decimal)Math.Pow(10, NumberFormatInfo.CurrentInfo.CurrencyDecimalDigits); }
        }

        /// <summary>
        /// With 2 digits the multiplier is 100, so 12.345 becomes floor(1234.5) / 100 = 12.34.
        /// Floor goes toward negative infinity, so -12.345 becomes -12.35.
        /// </summary>
        public static decimal CurrencyRoundDown(this decimal d)
        {
            return Math.Floor(d * CurrencyDecimalMultiplier) / CurrencyDecimalMultiplier;
        }

        public static decimal CurrencyRoundUp(this decimal d)
        {
            return Math.Ceiling(d * CurrencyDecimalMultiplier) / CurrencyDecimalMultiplier;
        }

        /// <summary>
        /// With 2 digits and the default AwayFromZero, 12.345 becomes 12.35 and -12.345 becomes
        /// -12.35.
        /// </summary>
        public static decimal CurrencyRound(this decimal d, MidpointRounding midpointRoundingMethod = MidpointRounding.AwayFromZero)
        {
            return Math.Round(d, NumberFormatInfo.CurrentInfo.CurrencyDecimalDigits, midpointRoundingMethod);
        }

        public static string ToUnroundedCurrencyString(this decimal d)
        {
            return d.ToString(Utilities.GetUnroundedCurrencyFormatString(d));
        }

        public static string ToUnroundedCurrencyString(this decimal? d)
        {
            return d.HasValue ? d.Value.ToUnroundedCurrencyString() : null;
        }
    }
}
