using System;
using System.Windows.Forms;
using System.Linq;

namespace SelnoVel.Stars
{
    /// <summary>
    /// A numeric box whose display text can be supplied by ValueFormatting handlers and read back
    /// by ValueParsing handlers.
    /// </summary>
    class AdvancedNumericUpDown : FixedNumericUpDown
    {
        /// <summary>
        /// Set while this class writes the text box itself, so the resulting TextChanged does not
        /// cause another parse or format.
        /// </summary>
        private bool textChanging = false;
        /// <summary>
        /// Tells a text change that came from a new Value, which needs formatting, from one the
        /// user typed, which needs parsing.
        /// </summary>
        private bool valueChanged = false;
        private bool firstTimeShown = true;
        public AdvancedNumericUpDown()
        {
        }

        /* A system of events for customizable formatting/parsing.
         * 
         * User can do:
         * form.numericUpDown.ValueFormatting += (sender, e) => { e.FormattedValue = e.Value.ToString("C") };
         * form.numericUpDown.ValueParsing += (sender, e) => { e.ParsedValue = decimal.Parse(e.Text, System.Globalization.NumberStyles.Currency) };
         */
        [global::System.ComponentModel.Category("Action")]
        [global::System.ComponentModel.Description("Occurs when the value has changed and needs to be formatted for display")]
        public event EventHandler<AdvancedNumericUpDownFormattingEventArgs> ValueFormatting;
        [global::System.ComponentModel.Category("Action")]
        [global::System.ComponentModel.Description("Occurs when the text in the textbox has changed and needs to be parsed")]
        public event EventHandler<AdvancedNumericUpDownParsingEventArgs> ValueParsing;
        protected virtual void OnValueFormatting(AdvancedNumericUpDownFormattingEventArgs e)
        {
            var handler = ValueFormatting;
            if (handler != null) handler(this, e);
        }
        protected virtual void OnValueParsing(AdvancedNumericUpDownParsingEventArgs e)
        {
            var handler = ValueParsing;
            if (handler != null) handler(this, e);
        }

        protected override void OnTextBoxTextChanged(Object source, EventArgs e)
        {
            if (textChanging) return;

            if (source is TextBox)
            {
                TextBox textBox = (TextBox)source;

                // A change caused by a Value update is formatted. Without a handler the base
                // behaviour applies.
                if (valueChanged)
                {
                    AdvancedNumericUpDownFormattingEventArgs args = new AdvancedNumericUpDownFormattingEventArgs(this.Value);

                    OnValueFormatting(args);

                    if (args.FormattingApplied)
                    {
                        textChanging = true;
                        textBox.Text = args.FormattedValue;
                        textChanging = false;
                    }
                    else
                    {
                        base.OnTextBoxTextChanged(source, e);
                    }

                    valueChanged = false;
                }
                else
                {
                    // User typing is parsed. Value and Text are written back while the guard is
                    // set, so neither write starts another round.
                    AdvancedNumericUpDownParsingEventArgs args = new AdvancedNumericUpDownParsingEventArgs(textBox.Text);
                    OnValueParsing(args);
                    textChanging = true;
                    try
                    {
                        Value = args.ParsedValue;
                        textBox.Text = args.Text;
                    }
                    finally
                    {
                        textChanging = false;
                    }
                }
            }
            else
            {
                base.OnTextBoxTextChanged(source, e);
            }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            // Value changes made during our own text writes are not marked, which keeps a parse
            // from being formatted straight back.
            if (!textChanging) valueChanged = true;
            base.OnValueChanged(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // Apply formatting as soon as the control is visible - we want to typically begin without any formatting in case the user instantly begins typing
            // But yet we want to beign with the required amount of zeros and be formatted as desired
            // Tinyint settings with c2 formatting would otherwise be ".00" instead of "$0.00"

            if (Visible && firstTimeShown)
            {
                // A zero value is formatted on first show so the box shows the full format at
                // once. Nonzero values wait until a change or validation.
                if (Value == 0)
                {
                    UpdateFormattedText();
                }

                firstTimeShown = false; // We only really need to do this once
            }

            base.OnVisibleChanged(e);
        }

        // This can be used to refresh the textbox after changing the currency/currency format (e.g.: Australian to New Zealand dollars)
        public void UpdateFormattedText()
        {
            // Does nothing when there is no inner TextBox or no handler applies formatting.
            TextBox textBox = Controls.OfType<TextBox>().FirstOrDefault();
            if (textBox != null)
            {
                AdvancedNumericUpDownFormattingEventArgs args = new AdvancedNumericUpDownFormattingEventArgs(Value);
                OnValueFormatting(args);

                if (args.FormattingApplied)
                {
                    textChanging = true;
                    textBox.Text = args.FormattedValue;
                    textChanging = false;
                }
            }
        }

        /// <summary>
        /// Reformats when the user leaves the control, so partly typed text is replaced by the
        /// formatted value.
        /// </summary>
        protected override void OnValidated(EventArgs e)
        {
            UpdateFormattedText();
            base.OnValidated(e);
        }
    }

    /// <summary>
    /// A handler sets FormattedValue and must also set FormattingApplied to true, or the text is
    /// left as it is.
    /// </summary>
    class AdvancedNumericUpDownFormattingEventArgs : EventArgs
    {
        public AdvancedNumericUpDownFormattingEventArgs(decimal value)
        {
            Value = value;
            FormattedValue = null;
            FormattingApplied = false;
        }

        public decimal Value { get; private set; }

        public bool FormattingApplied { get; set; }

        public String FormattedValue { get; set; }
    }
}
