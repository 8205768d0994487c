/*
 * Handles input on the enrolment change wizard's fee and length pages. Tuition and commission
 * boxes are parsed as currency into the shared invoice fields. The displayed total is then
 * refreshed, and the current page's validation runs again. Most validation methods first reset the
 * enabled buttons to Back, then add Next and Finish when their conditions hold. Formatting and
 * parsing handlers turn sentinel spinner values into labels: on the extension page -1 means
 * unlimited and 0 means no change, while on the reinstate and shorten pages 0 means unlimited.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Wizards
{
    public partial class ModuleEnrolChangeWizard : WizardBase
    {
        #region Events

        /// <summary>
        /// Text that does not parse as currency in the current culture leaves InvoiceTuition and
        /// the total unchanged, but validation still runs. Example: tuition parsing to 100 with
        /// commission 20 gives a total of 120.
        /// </summary>
        private void ReinstateTuition_TextChanged(object sender, EventArgs e)
        {
            Decimal newAmt;
            if (Decimal.TryParse(ReinstateTuition.Text, System.Globalization.NumberStyles.Currency,
                System.Globalization.CultureInfo.CurrentCulture, out newAmt))
            {
                InvoiceTuition = newAmt;
                // Only the tuition handlers recalculate tax, and they do it before the total is
                // summed. Commission edits skip this step.
                RecalculateInvoiceTaxFromInclusive();
                InvoiceTotal = InvoiceTuition + InvoiceCommission;

                ReinstateTotal.Text = $"{InvoiceTotal:c}";
            }

            // The page check keeps text changes made while another page is current from
            // overwriting that page's button state.
            if (currentPage == 9) // reinstate
                ValidateReinstate();
        }

        /// <summary>
        /// Commission updates the same InvoiceCommission and InvoiceTotal fields that the
        /// additional-tuition page uses, so the two pages share one invoice.
        /// </summary>
        private void ReinstateCommission_TextChanged(object sender, EventArgs e)
        {
            Decimal newAmt;
            if (Decimal.TryParse(ReinstateCommission.Text, System.Globalization.NumberStyles.Currency,
                System.Globalization.CultureInfo.CurrentCulture, out newAmt))
            {
                InvoiceCommission = newAmt;
                InvoiceTotal = InvoiceTuition + InvoiceCommission;

                ReinstateTotal.Text = $"{InvoiceTotal:c}";
            }

            if (currentPage == 9) // reinstate
                ValidateReinstate();
        }

        /// <summary>
        /// Same flow as the reinstate tuition handler, but it writes to the additional-tuition
        /// total box and validates page 11.
        /// </summary>
        private void InvoiceAdditionalTuitionTuition_TextChanged(object sender, EventArgs e)
        {
            Decimal newAmt;
            if (Decimal.TryParse(InvoiceAdditionalTuitionTuition.Text, System.Globalization.NumberStyles.Currency,
                System.Globalization.CultureInfo.CurrentCulture, out newAmt))
            {
                InvoiceTuition = newAmt;
                RecalculateInvoiceTaxFromInclusive();
                InvoiceTotal = InvoiceTuition + InvoiceCommission;

                InvoiceAdditionalTuitionTotal.Text = $"{InvoiceTotal:c}";
            }

            if (currentPage == 11) // invoice additional tuition
                ValidateInvoiceAdditionalTuition();
        }

        private void InvoiceAdditionalTuitionCommission_TextChanged(object sender, EventArgs e)
        {
            Decimal newAmt;
            if (Decimal.TryParse(InvoiceAdditionalTuitionCommission.Text, System.Globalization.NumberStyles.Currency,
                System.Globalization.CultureInfo.CurrentCulture, out newAmt))
            {
                InvoiceCommission = newAmt;
                InvoiceTotal = InvoiceTuition + InvoiceCommission;

                InvoiceAdditionalTuitionTotal.Text = $"{InvoiceTotal:c}";
            }

            if (currentPage == 11) // invoice additional tuition
                ValidateInvoiceAdditionalTuition();
        }

        /// <summary>
        /// Each page translates its own unlimited sentinel into null before the popup is shown.
        /// Page 3 uses -1 and page 9 uses 0, while page 11 passes the current enrolment values
        /// through. On any other page, PopupContent keeps whatever it held before.
        /// </summary>
        private void CalculateButton_Click(object sender, EventArgs e)
        {
            switch (currentPage)
            {
                case 3:
                    PopupContent.EnrolLength = ExtendLength.Value == -1 ? (decimal?)null : (decimal?)ExtendLength.Value;
                    PopupContent.EnrolModules = ExtendLengthModules.Value == -1 ? (decimal?)null : (decimal?)ExtendLengthModules.Value;
                    break;

                case 9:
                    PopupContent.EnrolLength = ReinstateNewLength.Value == 0 ? (decimal?)null : (decimal?)ReinstateNewLength.Value;
                    PopupContent.EnrolModules = ReinstateNewLengthModules.Value == 0 ? (decimal?)null : (decimal?)ReinstateNewLengthModules.Value;
                    break;

                case 11:
                    PopupContent.EnrolLength = enrolLength;
                    PopupContent.EnrolModules = enrolModules;
                    break;
            }

            var btn = (Button)sender;
            // The popup is anchored at the button's top-right corner and opens to the right.
            CalculatePopup.Show(btn, new Point(btn.Width, 0), ToolStripDropDownDirection.Right);
        }

        /// <summary>
        /// Buttons go no further than Back if the new start date is on or before the current
        /// finish. Without a finish date, any start date is allowed.
        /// </summary>
        private void ValidateExtension()
        {
            EnabledButtons = WizardButtons.Back;

            if (!enrolFinish.HasValue || ExtendStartDate.Value > enrolFinish)
            {
                // At least one spinner must be unlimited (-1) or positive. The enrolment must also
                // have a limited length or module count whose spinner is not set to unlimited.
                // When invoicing is ticked, the total must be positive. Example: enrolLength 10,
                // ExtendLength 4, modules 0, invoice unticked enables Next and Finish.
                if ((ExtendLength.Value == -1 || ExtendLength.Value > 0 || ExtendLengthModules.Value == -1 || ExtendLengthModules.Value > 0)
                    && ((enrolLength.HasValue && ExtendLength.Value != -1) || (enrolModules.HasValue && ExtendLengthModules.Value != -1))
                    && (!checkExtendInvoice.Checked || InvoiceTotal > 0))
                {
                    EnabledButtons |= WizardButtons.Next | WizardButtons.Finish;
                }

                // The date error is cleared whenever the date passes, even if other conditions
                // keep Next disabled.
                errorProvider.SetError(ExtendStartDate, "");
            }
            else
            {
                errorProvider.SetError(ExtendStartDate, "Start date must be after current enrolment ends (" + enrolFinish.Value.ToShortDateString() + ")");
            }
        }

        /// <summary>
        /// Both values must be non-negative and at least one positive. A positive total is also
        /// required when invoicing is ticked. With both spinners at 0 (both shown as unlimited),
        /// Next stays disabled.
        /// </summary>
        private void ValidateReinstate()
        {
            EnabledButtons = WizardButtons.Back;

            if ((ReinstateNewLength.Value >= 0 && ReinstateNewLengthModules.Value >= 0 &&
                (ReinstateNewLengthModules.Value > 0 || ReinstateNewLength.Value > 0)) &&
                    (!checkReinstateInvoice.Checked || InvoiceTotal > 0))
            {
                EnabledButtons |= WizardButtons.Next | WizardButtons.Finish;
            }
        }

        /// <summary>
        /// A zero or negative total keeps Next and Finish disabled. If the last edit failed to
        /// parse, the earlier total is what gets checked.
        /// </summary>
        private void ValidateInvoiceAdditionalTuition()
        {
            EnabledButtons = WizardButtons.Back;

            if (InvoiceTotal > 0)
            {
                EnabledButtons |= WizardButtons.Next | WizardButtons.Finish;
            }
        }

        /// <summary>
        /// Ticking or unticking invoicing changes whether the total counts, so the extension is
        /// validated again.
        /// </summary>
        private void checkExtendInvoice_CheckedChanged(object sender, EventArgs e)
        {
            ValidateExtension();
        }

        private void checkReinstateInvoice_CheckedChanged(object sender, EventArgs e)
        {
            ValidateReinstate();
        }

        /// <summary>
        /// This method sets the buttons directly instead of resetting and adding. Any start date
        /// different from enrolStart enables Next and Finish.
        /// </summary>
        private void ValidateChangeStart()
        {
            if (ChangeStartNewStart.Value != enrolStart)
            {
                EnabledButtons = WizardButtons.Back | WizardButtons.Next | WizardButtons.Finish;
            }
            else
            {
                EnabledButtons = WizardButtons.Back;
            }
        }

        /// <summary>
        /// Values other than -1 and 0 leave FormattingApplied false, so the control's default
        /// number formatting is used.
        /// </summary>
        private void ExtendLength_ValueFormatting(object sender, AdvancedNumericUpDownFormattingEventArgs e)
        {
            if (e.Value == -1)
            {
                e.FormattedValue = "Unlim.";
                e.FormattingApplied = true;
            }
            else if (e.Value == 0)
            {
                e.FormattedValue = "No Chg";
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Uses the same labels as the length spinner, so weeks and modules read the same on the
        /// extension page.
        /// </summary>
        private void ExtendLengthModules_ValueFormatting(object sender, AdvancedNumericUpDownFormattingEventArgs e)
        {
            if (e.Value == -1)
            {
                e.FormattedValue = "Unlim.";
                e.FormattingApplied = true;
            }
            else if (e.Value == 0)
            {
                e.FormattedValue = "No Chg";
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// On the reinstate page 0 means unlimited. No label is defined for -1 here.
        /// </summary>
        private void ReinstateNewLength_ValueFormatting(object sender, AdvancedNumericUpDownFormattingEventArgs e)
        {
            if (e.Value == 0)
            {
                e.FormattedValue = "Unlim.";
                e.FormattingApplied = true;
            }
        }

        private void ReinstateNewLengthModules_ValueFormatting(object sender, AdvancedNumericUpDownFormattingEventArgs e)
        {
            if (e.Value == 0)
            {
                e.FormattedValue = "Unlim.";
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Typed "0" becomes the same label the formatting handler shows for 0. Any other text,
        /// including "-1", passes through unchanged.
        /// </summary>
        private void ExtendLengthModules_ValueParsing(object sender, AdvancedNumericUpDownParsingEventArgs e)
        {
            if (e.Text == "0")
            {
                e.Text = "No Chg";
            }
        }

        private void ExtendLength_ValueParsing(object sender, AdvancedNumericUpDownParsingEventArgs e)
        {
            if (e.Text == "0")
            {
                e.Text = "No Chg";
            }
        }

        /// <summary>
        /// Typed "0" is swapped for the reinstate page's unlimited label, matching how 0 is
        /// formatted there.
        /// </summary>
        private void ReinstateNewLengthModules_ValueParsing(object sender, AdvancedNumericUpDownParsingEventArgs e)
        {
            if (e.Text == "0")
            {
                e.Text = "Unlim.";
            }
        }

        private void ReinstateNewLength_ValueParsing(object sender, AdvancedNumericUpDownParsingEventArgs e)
        {
            if (e.Text == "0")
            {
                e.Text = "Unlim.";
            }
        }

        /// <summary>
        /// The shorten page follows the reinstate convention, with 0 shown as unlimited.
        /// </summary>
        private void ShortenNewWeeks_ValueFormatting(object sender, AdvancedNumericUpDownFormattingEventArgs e)
        {
            if (e.Value == 0)
            {
                e.FormattedValue = "Unlim.";
                e.FormattingApplied = true;
            }
        }

        private void ShortenNewModules_ValueFormatting(object sender, AdvancedNumericUpDownFormattingEventArgs e)
        {
            if (e.Value == 0)
            {
                e.FormattedValue = "Unlim.";
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Typed "0" becomes the unlimited label used when formatting the shorten spinners.
        /// </summary>
        private void ShortenNewModules_ValueParsing(object sender, AdvancedNumericUpDownParsingEventArgs e)
        {
            if (e.Text == "0")
            {
                e.Text = "Unlim.";
            }
        }

        private void ShortenNewWeeks_ValueParsing(object sender, AdvancedNumericUpDownParsingEventArgs e)
        {
            if (e.Text == "0")
            {
                e.Text = "Unlim.";
            }
        }

        #endregion

        /// <summary>
        /// Frees the components container when disposing explicitly, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
