/*
 * Shared helpers for plural words, message high words, hash mixing, ages in whole years and
 * currency format strings.
 */
using System;
using System.Globalization;

namespace SelnoVel.Stars
{
    public static class Utilities
    {
        public static string SmartPlural<T>(T value, string singular) where T : struct
        {
            return SmartPlural(value, singular, singular + "s");
        }

        public static string SmartPlural<T>(T value, string singular, string plural) where T : struct
        {
            // 1 is converted to T so that decimal 1m or long 1 also match; 1 gives the singular,
            // and 0 or 2 give the plural.
            return value.Equals(Convert.ChangeType(1, typeof(T))) ? singular : plural;
        }

        /// <summary>The high 16 bits of a message parameter.</summary>
        public static int HIWORD(int value)
        {
            // For 0x00050003 this gives 5; the mask drops the sign bits that >> copies in from a
            // negative value.
            return (value >> 16) & 0xFFFF;
        }

        public static int CombineHashCodes(int hash1, int hash2)
        {
            // Each step is hash * 33 XOR the next hash; overflow wraps in the default unchecked
            // context.
            return (((hash1 << 5) + hash1) ^ hash2);
        }

        public static int CombineHashCodes(int hash1, int hash2, int hash3)
        {
            int hash = CombineHashCodes(hash1, hash2);
            return (((hash << 5) + hash) ^ hash3);
        }

        public static int CombineHashCodes(int hash1, int hash2, int hash3, int hash4)
        {
            int hash = CombineHashCodes(hash1, hash2, hash3);
            return (((hash << 5) + hash) ^ hash4);
        }

        public static int CombineHashCodes(int hash1, int hash2, int hash3, int hash4, int hash5)
        {
            int hash = CombineHashCodes(hash1, hash2, hash3, hash4);
            return (((hash << 5) + hash) ^ hash5);
        }

        public static int CalculateAge(DateTime dob)
        {
            // Starts one year short and adds it back once this year's birthday is reached: for
            // someone born on day 15 of month 6, 24 years later gives 23 on day 14 and 24 on day
            // 15.
            int age = DateTime.Now.Year - dob.Year - 1;

            if (dob.Month < DateTime.Now.Month ||
               (dob.Month == DateTime.Now.Month && dob.Day <= DateTime.Now.Day))
            {
                ++age;
            }

            return age;
        }

        public static string GetUnroundedCurrencyFormatString(decimal value)
        {
            int cultureDecimalCount = NumberFormatInfo.CurrentInfo.CurrencyDecimalDigits;
            string valueString = value.ToString().TrimEnd('0');
            int decimalIndex = valueString.IndexOf(NumberFormatInfo.CurrentInfo.CurrencyDecimalSeparator);
            int valueDecimalCount = decimalIndex == -1 ? 0 : valueString.Length - decimalIndex - 1;
            // With 2 currency digits, 12.3450 is trimmed to 12.345 and gives c3, 12.5 gives c2 and
            // 100 gives c2; decimal counts above 99 are capped at 99.
            return "c" + (valueDecimalCount < cultureDecimalCount ? cultureDecimalCount : (valueDecimalCount > 99 ? 99 : valueDecimalCount));
        }
    }
}
