/*
 * Filters typed characters in a text box by InputType, marking rejected key presses as handled so
 * the base text box ignores them. Digits and control keys pass in the restricted modes, the
 * culture's negative sign is allowed only into an empty box, and its decimal separator only once.
 * Value parses or writes the text with the current culture.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public class RestrictedInputTextBox : TextBox
    {
        public RestrictedInputTextBox()
        {
        }

        public RestrictedInputType InputType
        {
            get;
            set;
        }

        /// <summary>The text as a number of the current culture; setting it writes the number as the text.</summary>
        public decimal Value
        {
            // Throws when the text is empty or not a number, so a box holding only a negative sign
            // cannot be read yet.
            get => decimal.Parse(Text, CultureInfo.CurrentCulture);
            set => Text = value.ToString(CultureInfo.CurrentCulture);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (InputType == RestrictedInputType.Any || e.Handled)
            {
                base.OnKeyPress(e);
                return;
            }

            switch (InputType)
            {
                case RestrictedInputType.IntegerNonNegative:
                    if(!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;
                    break;

                case RestrictedInputType.Integer:
                    // A negative sign passes only while the text is empty, e.g. typing '-' into ""
                    // is kept but into "12" is dropped.
                    if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && (e.KeyChar != NegativeSign || !CanAllowNegativeSign())) 
                        e.Handled = true;
                    break;

                case RestrictedInputType.DecimalNonNegative:
                    if(!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && (e.KeyChar != DecimalSeparator || !CanAllowDecimalSeparator())) e.Handled = true;
                    break;

                case RestrictedInputType.Decimal:
                    if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) &&
                        (e.KeyChar != NegativeSign || !CanAllowNegativeSign()) &&
                        (e.KeyChar != DecimalSeparator || !CanAllowDecimalSeparator()))
                        e.Handled = true;
                    break;
            }

            base.OnKeyPress(e);
        }

        /// <summary>
        /// Only the first character of the culture's string is compared against the typed key.
        /// </summary>
        private static char DecimalSeparator => (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator ?? ".")[0];
        private static char NegativeSign => (CultureInfo.CurrentCulture.NumberFormat.NegativeSign ?? "-")[0];
        private bool CanAllowNegativeSign()
        {
            return Text.IsNullOrEmpty();
        }
        private bool CanAllowDecimalSeparator()
        {
            return Text.IsNullOrEmpty() || !Text.Contains(DecimalSeparator);
        }
    }
}
