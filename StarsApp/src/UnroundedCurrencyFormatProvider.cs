/*
 * Formats decimals as currency text through ToUnroundedCurrencyString. It can be used with
 * string.Format or as a ConvertEventHandler callback.
 */
using System;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public class UnroundedCurrencyFormatProvider : IFormatProvider, ICustomFormatter
    {
        private static UnroundedCurrencyFormatProvider instance = new UnroundedCurrencyFormatProvider();
        public static UnroundedCurrencyFormatProvider Instance { get { return instance; } }

        public object GetFormat(Type formatType)
        {
            // Returning itself only for ICustomFormatter makes string.Format call Format below for
            // each argument.
            return (formatType == typeof(ICustomFormatter)) ? this : null;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            // The format string is ignored, so "{0:N2}" gives the same text as "{0}". Any argument
            // that is not a decimal throws.
            if (arg is decimal)
            {
                return ((decimal)arg).ToUnroundedCurrencyString();
            }
            else
            {
                throw new ArgumentException("This format provider can only be used for decimal types.");
            }
        }

        public static void ConvertEventCallback(object sender, ConvertEventArgs e)
        {
            // Only a decimal-to-string conversion is handled, as when the callback is attached to
            // a binding's Format event. Any other pairing throws.
            if (e.DesiredType != typeof(string)) throw new InvalidOperationException("Callback can only convert to string");
            if (e.Value is decimal)
                e.Value = string.Format(Instance, "{0}", e.Value);
            else
                throw new InvalidOperationException("Callback can only convert from decimal");
        }
    }
}
