/*
 * A single row of a split payment schedule, made of a due date picker, an amount box and a delete
 * button. Child control events are raised again as AmountChanged, DueDateChanged and
 * DeleteButtonClicked, so a hosting form can recompute totals or remove the row without reaching
 * into the children. Amount and DueDate read and write the child controls directly, so no separate
 * state has to be kept in sync.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using SelnoVel.Stars.Properties;

namespace SelnoVel.Stars
{
    public partial class SplitFeePaymentControl : UserControl
    {

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the SplitFeePaymentControl class.
        /// </summary>
        public SplitFeePaymentControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the SplitFeePaymentControl class.
        /// </summary>
        /// <param name="DueDate">The due date of the payment.</param>
        /// <param name="Amount">The amount of the payment.</param>
        public SplitFeePaymentControl(DateTime DueDate, decimal Amount)
            : this()
        {
            // Chaining to the parameterless constructor first makes the child controls exist
            // before these setters touch them. Events raised by these assignments reach no outside
            // handler, because none can be attached before the constructor returns.
            this.DueDate = DueDate;
            this.Amount = Amount;
        }

        #endregion


        #region Events

        public event EventHandler AmountChanged;
        protected virtual void OnAmountChanged(EventArgs e)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a null invocation.
            EventHandler handler = AmountChanged;

            if (handler != null)
                handler(this, e);
        }

        public event EventHandler DueDateChanged;
        protected virtual void OnDueDateChanged(EventArgs e)
        {
            var handler = DueDateChanged;

            if (handler != null)
                handler(this, e);
        }

        public event EventHandler DeleteButtonClicked;
        protected virtual void OnDeleteButtonClicked(EventArgs e)
        {
            var handler = DeleteButtonClicked;

            if (handler != null)
                handler(this, e);
        }
        #endregion

        #region Properties

        [Category("Appearance")]
        public decimal Amount
        {
            get
            {
                decimal pmtAmount;
                // When the text is not a valid currency amount in the current culture, TryParse
                // leaves pmtAmount at zero, so empty or garbled input reads as 0.
                decimal.TryParse(textAmount.Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out pmtAmount);

                return pmtAmount;
            }
            set
            {
                // The "c" format uses the current culture's currency digits, so the text parsed
                // back may carry fewer decimals than value. Setting Text also raises AmountChanged
                // through TextChanged.
                textAmount.Text = value.ToString("c");
            }
        }


        [Category("Appearance")]
        public DateTime DueDate
        {
            get
            {
                // The time of day is dropped, so readers always get a whole date.
                return dateDueDate.Value.Date;
            }
            set
            {
                dateDueDate.Value = value;
            }
        }


        [Category("Behavior"), DefaultValue("False")]
        public bool AmountReadOnly
        {
            get
            {
                return textAmount.ReadOnly;
            }
            set
            {
                textAmount.ReadOnly = value;
            }
        }

        #endregion

        [Category("Appearance"), DefaultValue("True")]
        public bool ShowDeleteButton
        {
            get
            {
                return buttonDelete.Visible;
            }
            set
            {
                buttonDelete.Visible = value;
            }
        }
        

        #region Event Handlers
        private void textAmount_TextChanged(object sender, EventArgs e)
        {
            // Typing clears any red warning colour that validation set.
            textAmount.ForeColor = ForeColor;
            OnAmountChanged(EventArgs.Empty);
        }

        private void textAmount_Validated(object sender, EventArgs e)
        {
            decimal amt;
            decimal.TryParse(textAmount.Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out amt);
            textAmount.Text = amt.ToString("c");
            // The colour is set after the Text assignment because that assignment fires
            // TextChanged, which would reset it. An amount of zero or less, including unparseable
            // text read as 0, is shown in red.
            textAmount.ForeColor = (amt <= 0m ? Color.Red : ForeColor);
        }

        private void dateDueDate_ValueChanged(object sender, EventArgs e)
        {
            OnDueDateChanged(EventArgs.Empty);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            OnDeleteButtonClicked(EventArgs.Empty);
        }
        #endregion

        protected override void OnGotFocus(EventArgs e)
        {
            // Moves focus to the date picker so the row's first input receives it.
            dateDueDate.Focus();
            base.OnGotFocus(e);
        }
    }
}
