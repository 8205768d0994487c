using System;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Raised by AdvancedNumericUpDown for typed text: a handler may rewrite Text (e.g. "0" to
    /// "No Chg") and set ParsedValue, which become the control's text and value.
    /// </summary>
    public class AdvancedNumericUpDownParsingEventArgs : EventArgs
    {
        public AdvancedNumericUpDownParsingEventArgs(string text)
        {
            Text = text;
            decimal value;
            if (decimal.TryParse(text, out value))
                ParsedValue = value;
        }

        public string Text { get; set; }

        public decimal ParsedValue { get; set; }
    }
}
