/*
 * Drives the page flow and final database writes of the enrolment change wizard. The welcome page
 * (1) leads to entry pages for cancel (2), extend (3), shorten (5), change start (7), reinstate
 * (9) and additional tuition invoice (11). Next moves each entry page except cancel to its
 * confirmation page, numbered one higher. Back returns a confirmation page to its entry page and
 * an entry page to the welcome page. currentPage is the state every handler branches on, so each
 * navigation step swaps the visible panel and then sets it. Control events recompute finish dates
 * through a database end-date query, keep the shared Invoice amounts in step, and re-run the
 * page's validation to enable or disable Next and Finish, while OnFinished reads currentPage to
 * choose which procedures to call.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Forms.Popups;
using System.Globalization;

namespace SelnoVel.Stars.Forms.Wizards
{
    /// <summary>
    /// Wizard for changing details of a language enrolment
    /// </summary>
    /// <remarks>
    /// Wizard for changing details of a language enrolment
    /// </remarks>
    public partial class LanguageEnrolChangeWizard : WizardBase
    {
        /// <summary>
        /// Moves from an entry page to its confirmation page and fills the confirmation labels from
        /// values computed while the entry page was edited; a page with no case here, such as
        /// cancel (2), is left as it is by this override.
        /// </summary>
        protected override void OnNextPage()
        {
            base.OnNextPage();
            switch (currentPage)
            {
                case 3:
                    Page3.Hide();
                    StepTitle = "Confirm Extension";
                    StepText = "Please confirm the details below, then press Back to correct any errors, or click Finish to complete this wizard.";
                    ConfirmStartTo.Text = enrolStart.ToShortDateString();
                    ConfirmFinishTo.Text = ExtendFinish.ToShortDateString();
                    // Shows the total length after extension rather than the added weeks: a
                    // 20-week enrolment extended by 4 displays "24 weeks", while OnFinished
                    // records only the 4 added weeks as the period length.
                    ConfirmLengthTo.Text = (enrolLength + ExtendLength.Value).ToString() + " weeks";
                    if (checkExtendInvoice.Checked)
                    {
                        ConfirmInvoicePanel.Visible = true;
                        // The {0:c} format uses the current culture's currency, matching the
                        // Currency parsing in the text-change handlers.
                        ConfirmInvoiceHeader.Text = string.Format("An invoice will be raised in the amount of {0:c}:", InvoiceTotal);
                        ConfirmInvoiceTuition.Text = string.Format("{0:c}", InvoiceTuition);
                        ConfirmInvoiceCommission.Text = string.Format("{0:c}", InvoiceCommission);
                    }
                    else
                    {
                        // With invoicing unticked, the shared amounts are zeroed so no earlier
                        // figures stay in the fields once the user confirms without an invoice.
                        ConfirmInvoicePanel.Visible = false;
                        InvoiceTotal = 0;
                        InvoiceTuition = 0;
                        InvoiceCommission = 0;
                        InvoiceTax = 0;
                    }
                    PageConfirm.Show();
                    // Next is dropped because confirmation is the last step of each branch; Back
                    // and Finish remain.
                    EnabledButtons = WizardButtons.Back | WizardButtons.Finish;
                    currentPage = 4;
                    break;
                case 5:
                    Page5.Hide();
                    StepTitle = "Confirm New Length";
                    StepText = "Please confirm the details below, then press Back to correct any errors, or click Finish to complete this wizard.";
                    // Shortening raises no invoice, so the panel, which the extend branch may have
                    // shown, is hidden explicitly.
                    ConfirmInvoicePanel.Visible = false;
                    ConfirmStartTo.Text = enrolStart.ToShortDateString();
                    ConfirmFinishTo.Text = ShortenFinishDate.ToShortDateString();
                    // Unlike the extend branch, this shows the new total as entered, for example
                    // "12 weeks" when a 20-week enrolment is cut to 12.
                    ConfirmLengthTo.Text = ShortenNewWeeks.Value.ToString() + " weeks";
                    PageConfirm.Show();
                    EnabledButtons = WizardButtons.Back | WizardButtons.Finish;
                    currentPage = 6;
                    break;
                case 7:
                    Page7.Hide();
                    StepTitle = "Confirm New Start Date";
                    StepText = "Please confirm the details below, then press Back to correct any errors, or click Finish to complete this wizard.";
                    ConfirmInvoicePanel.Visible = false;
                    // A start-date change keeps the length, so enrolLength is shown beside the
                    // finish date recomputed from the new start.
                    ConfirmStartTo.Text = ChangeStartNewStart.Value.ToShortDateString();
                    ConfirmFinishTo.Text = ChangeStartFinishDate.ToShortDateString();
                    ConfirmLengthTo.Text = enrolLength.ToString() + " weeks";
                    PageConfirm.Show();
                    EnabledButtons = WizardButtons.Back | WizardButtons.Finish;
                    currentPage = 8;
                    break;
                case 9:
                    Page9.Hide();
                    StepTitle = "Confirm Reinstatement";
                    StepText = "Please confirm the details below, then press Back to correct any errors, or click Finish to complete this wizard.";
                    // Reinstatement has its own confirmation page (10) and labels instead of the
                    // shared PageConfirm panel.
                    ReinstateConfirmStart.Text = ReinstateNewStart.Value.ToShortDateString();
                    ReinstateConfirmFinish.Text = ReinstateFinishDate.ToShortDateString();
                    ReinstateConfirmLength.Text = ReinstateNewLength.Value.ToString() + " weeks";
                    if (checkReinstateInvoice.Checked)
                    {
                        ReinstateConfirmInvoicePanel.Visible = true;
                        ReinstateConfirmInvoiceHeader.Text = string.Format("An invoice will be raised in the amount of {0:c}:", InvoiceTotal);
                        ReinstateConfirmInvoiceTuition.Text = string.Format("{0:c}", InvoiceTuition);
                        ReinstateConfirmInvoiceCommission.Text = string.Format("{0:c}", InvoiceCommission);
                    }
                    else
                    {
                        ReinstateConfirmInvoicePanel.Visible = false;
                        InvoiceTotal = 0;
                        InvoiceTuition = 0;
                        InvoiceCommission = 0;
                        InvoiceTax = 0;
                    }
                    Page10.Show();
                    EnabledButtons = WizardButtons.Back | WizardButtons.Finish;
                    currentPage = 10;
                    break;
                case 11:
                    Page11.Hide();
                    StepTitle = "Confirm Additional Invoice";
                    StepText = "Please confirm the details below, then press Back to correct any errors, or click Finish to complete this wizard.";
                    // Copies the text already displayed on page 11 rather than re-reading dates,
                    // and shows the invoice amounts without a checkbox test because this branch
                    // exists only to raise an invoice.
                    InvoiceAdditionalTuitionConfirmStart.Text = InvoiceAdditionalTuitionNewStart.Text;
                    InvoiceAdditionalTuitionConfirmFinish.Text = InvoiceAdditionalTuitionFinish.Text;
                    InvoiceAdditionalTuitionConfirmLength.Text = InvoiceAdditionalTuitionOldLength.Text;
                    InvoiceAdditionalTuitionConfirmInvoiceHeader.Text = string.Format("An invoice will be raised in the amount of {0:c}:", InvoiceTotal);
                    InvoiceAdditionalTuitionConfirmInvoiceTuition.Text = string.Format("{0:c}", InvoiceTuition);
                    InvoiceAdditionalTuitionConfirmInvoiceCommission.Text = string.Format("{0:c}", InvoiceCommission);
                    Page12.Show();
                    EnabledButtons = WizardButtons.Back | WizardButtons.Finish;
                    currentPage = 12;
                    break;
            }
        }

        /// <summary>
        /// Goes back one step in two passes: the first switch hides the panel belonging to the
        /// current page, the second shows the previous panel, restores its title and text, and sets
        /// currentPage, so the old panel is gone before the new one appears.
        /// </summary>
        protected override void OnPrevPage()
        {
            base.OnPrevPage();
            switch (currentPage)
            {
                case 2:
                    Page2.Hide();
                    break;
                case 3:
                    Page3.Hide();
                    break;
                case 5:
                    Page5.Hide();
                    break;
                case 7:
                    Page7.Hide();
                    break;
                case 9:
                    Page9.Hide();
                    break;
                case 11:
                    Page11.Hide();
                    break;
                case 4:
                case 6:
                case 8:
                    // Pages 4, 6 and 8 share the single PageConfirm panel, so one Hide covers all
                    // three.
                    PageConfirm.Hide();
                    break;
                case 10:
                    Page10.Hide();
                    break;
                case 12:
                    Page12.Hide();
                    break;
            }
            switch (currentPage)
            {
                case 2:
                case 3:
                case 5:
                case 7:
                case 9:
                case 11:
                    Page1.Show();
                    StepTitle = "Welcome to the Extensions and Changes Wizard";
                    StepText = "To begin, please select an option from the list below.";
                    // Every entry page returns to the welcome page, which starts with no buttons
                    // enabled.
                    EnabledButtons = WizardButtons.None;
                    currentPage = 1;
                    break;
                case 4:
                    Page3.Show();
                    StepTitle = "Extend Enrolment";
                    StepText = "Adjust the extension length and start date as necessary, then click Next to proceed. To raise an additional invoice for tuition, tick the box then either press Calculate or enter the amounts below.";
                    // Returning enables Back, Next and Finish directly; the page's Validate method
                    // runs again only when one of its controls changes.
                    EnabledButtons = WizardButtons.Back | WizardButtons.Next | WizardButtons.Finish;
                    currentPage = 3;
                    break;
                case 6:
                    Page5.Show();
                    StepTitle = "Shorten Enrolment";
                    StepText = "Enter the new enrolment length below, then click Next to proceed.";
                    EnabledButtons = WizardButtons.Back | WizardButtons.Next | WizardButtons.Finish;
                    currentPage = 5;
                    break;
                case 8:
                    Page7.Show();
                    StepTitle = "Change Start Date";
                    StepText = "Select the new start date below, then click Next to proceed.";
                    EnabledButtons = WizardButtons.Back | WizardButtons.Next | WizardButtons.Finish;
                    currentPage = 7;
                    break;
                case 10:
                    Page9.Show();
                    StepTitle = "Reinstate Enrolment";
                    StepText = "Adjust the start date and length as necessary, then click Next to proceed. To raise an additional invoice for tuition, tick the box then either press Calculate or manually enter the amounts below.";
                    EnabledButtons = WizardButtons.Back | WizardButtons.Next | WizardButtons.Finish;
                    currentPage = 9;
                    break;
                case 12:
                    Page11.Show();
                    StepTitle = "Invoice Additional Tuition";
                    StepText = "Either press Calculate or manually enter the amount to invoice below.";
                    EnabledButtons = WizardButtons.Back | WizardButtons.Next | WizardButtons.Finish;
                    currentPage = 11;
                    break;
            }
        }

        /// <summary>
        /// Writes the chosen change to the database. Finish is enabled on entry pages as well as
        /// confirmation pages, so each branch accepts either page number. Each branch first does
        /// its invoice or fee work, then, unless it left enrolPeriodTypeNo null, a new enrolment
        /// period is recorded.
        /// </summary>
        protected override void OnFinished()
        {
            base.OnFinished();
            // The adapter is wrapped by NoTimeout and disposed when the method ends; every
            // stored-procedure call inside the switch goes through it.
            using (DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter adapter = SelnoVel.Stars.ExtendedTableAdapter.NoTimeout(new DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter()))
            {
                int userNo = Globals.CurrentUser.UserNo;
                StarsDB.Enums.AddEnrolPeriodTypeNo? enrolPeriodTypeNo;
                DateTime? newEnrolDateFrom = null, newEnrolDateTo = null;
                // Defaults to the current length, so branches that don't set it, cancel and change
                // start, pass the existing length on.
                short newEnrolLength = (short)enrolLength;

                switch (currentPage)
                {
                    case 2: //cancel
                        enrolPeriodTypeNo = StarsDB.Enums.AddEnrolPeriodTypeNo.Cancel;
                        // Outstanding fees are cancelled only when the box is ticked; the cancel
                        // period is recorded either way.
                        if (checkCancelFees.Checked)
                            adapter.P_CANCEL_OUTSTANDING_FEES_ENROL(enrolNo, Globals.CurrentUser.UserNo, DateTime.Today);
                        break;
                    case 3:
                    case 4: //extend
                        enrolPeriodTypeNo = StarsDB.Enums.AddEnrolPeriodTypeNo.Extension;
                        newEnrolDateFrom = ExtendStartDate.Value;
                        newEnrolDateTo = ExtendFinish;
                        newEnrolLength = (short)ExtendLength.Value;
                        if (checkExtendInvoice.Checked)
                        {
                            // An invoice header is created whenever invoicing is ticked, and a
                            // detail line is added to it only when the total is positive.
                            int invoiceNo = adapter.P_INSERT_INVOICE_ENROL(enrolNo, Globals.CurrentUser.UserNo, DateTime.Today);
                            // The detail amount is the tax-inclusive tuition, InvoiceTuition +
                            // InvoiceTax, with tax and commission passed separately; if an entered
                            // 110 was split into 100 taxable and 10 tax, 110 and 10 are passed.
                            if (InvoiceTotal > 0)
                                adapter.P_INSERT_INVOICE_DETAIL_ENROL(invoiceNo, enrolNo, InvoiceTuition + InvoiceTax, 1, InvoiceTax, 1, InvoiceCommission);
                        }
                        break;
                    case 5:
                    case 6: //shorten
                        enrolPeriodTypeNo = StarsDB.Enums.AddEnrolPeriodTypeNo.Shorten;
                        newEnrolDateFrom = enrolStart;
                        newEnrolDateTo = ShortenFinishDate;
                        // The shorten period records the number of weeks removed, not the new
                        // length: 20 weeks shortened to 12 passes 8.
                        newEnrolLength = (short)(enrolLength - (short)ShortenNewWeeks.Value);
                        break;
                    case 7:
                    case 8: //change start date
                        // A start-date change is recorded with the Postpone period type and keeps
                        // newEnrolLength at enrolLength.
                        enrolPeriodTypeNo = StarsDB.Enums.AddEnrolPeriodTypeNo.Postpone;
                        newEnrolDateFrom = ChangeStartNewStart.Value;
                        newEnrolDateTo = ChangeStartFinishDate;
                        break;
                    case 9:
                    case 10: //reinstate
                        enrolPeriodTypeNo = StarsDB.Enums.AddEnrolPeriodTypeNo.Reinstate;
                        newEnrolDateFrom = ReinstateNewStart.Value;
                        newEnrolDateTo = ReinstateFinishDate;
                        newEnrolLength = (short)ReinstateNewLength.Value;
                        if (checkReinstateInvoice.Checked)
                        {
                            int invoiceNo = adapter.P_INSERT_INVOICE_ENROL(enrolNo, Globals.CurrentUser.UserNo, DateTime.Today);
                            if (InvoiceTotal > 0)
                                adapter.P_INSERT_INVOICE_DETAIL_ENROL(invoiceNo, enrolNo, InvoiceTuition + InvoiceTax, 1, InvoiceTax, 1, InvoiceCommission);
                        }
                        break;
                    case 11:
                    case 12: //additional tuition
                        // A null period type skips the period insert below, so this branch only
                        // raises the invoice.
                        enrolPeriodTypeNo = null;
                        int addInvoiceNo = adapter.P_INSERT_INVOICE_ENROL(enrolNo, Globals.CurrentUser.UserNo, DateTime.Today);
                        if (InvoiceTotal > 0)
                        {
                            adapter.P_INSERT_INVOICE_DETAIL_ENROL(addInvoiceNo, enrolNo, InvoiceTuition + InvoiceTax, 1, InvoiceTax, 1, InvoiceCommission);
                        }
                        break;
                    default:
                        // Any page number without a branch, including the welcome page, stops here
                        // before anything has been written.
                        throw new InvalidOperationException("Finish pressed from unknown page");
                } //switch
                if (enrolPeriodTypeNo.HasValue)
                {
                    // A second NoTimeout adapter is opened for the period insert while the first
                    // is still in scope.
                    using (DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter insertPeriodAdapter = SelnoVel.Stars.ExtendedTableAdapter.NoTimeout(new DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter()))
                    {
                        // default passes the default value of each of those parameters' types.
                        insertPeriodAdapter.P_ADD_ENROL_PERIOD(enrolNo, (int)enrolPeriodTypeNo.Value, default, newEnrolDateFrom, newEnrolDateTo, newEnrolLength, default, userNo);
                    }
                }
            } //using
        }

        /// <summary>
        /// Changing the extension start recomputes the finish date; validation runs only while page
        /// 3 is current, so this event leaves the buttons of any other page alone.
        /// </summary>
        private void ExtendStartDate_ValueChanged(object sender, EventArgs e)
        {
            RecalculateExtendFinish();
            if (currentPage == 3) ValidateExtension();
        }

        /// <summary>
        /// Same as the start-date handler: a new week count changes the finish date and, on page 3,
        /// the button state.
        /// </summary>
        private void ExtendLength_ValueChanged(object sender, EventArgs e)
        {
            RecalculateExtendFinish();
            if (currentPage == 3) ValidateExtension();
        }

        /// <summary>
        /// Asks the database for the finish date from start date, week count and enrolment number;
        /// the result is kept in ExtendFinish for OnNextPage and OnFinished and shown on page 3.
        /// </summary>
        void RecalculateExtendFinish()
        {
            ExtendFinish = (DateTime)queriesAdapter.P_CALCULATE_END_DATE_LANG_NEW(ExtendStartDate.Value, (int)ExtendLength.Value, enrolNo);
            ExtendFinishDate.Text = ExtendFinish.ToShortDateString();
        }

        /// <summary>
        /// Reinstatement has no date validation, so its date handlers only recompute;
        /// ValidateReinstate runs from the invoice fields and checkbox instead.
        /// </summary>
        private void ReinstateNewStart_ValueChanged(object sender, EventArgs e)
        {
            RecalculateReinstateFinish();
        }

        private void ReinstateNewLength_ValueChanged(object sender, EventArgs e)
        {
            RecalculateReinstateFinish();
        }

        /// <summary>
        /// Stores the finish in ReinstateFinishDate, which the confirmation page and OnFinished
        /// read.
        /// </summary>
        void RecalculateReinstateFinish()
        {
            ReinstateFinishDate = (DateTime)queriesAdapter.P_CALCULATE_END_DATE_LANG_NEW(ReinstateNewStart.Value, (int)ReinstateNewLength.Value, enrolNo);
            ReinstateFinish.Text = ReinstateFinishDate.ToShortDateString();
        }

        private void ChangeStartNewStart_ValueChanged(object sender, EventArgs e)
        {
            RecalculateChangeStartFinish();
            if (currentPage == 7) ValidateChangeStart();
        }

        /// <summary>
        /// Keeps the existing length and recomputes the finish from the new start, for the
        /// confirmation page and the Postpone period.
        /// </summary>
        void RecalculateChangeStartFinish()
        {
            ChangeStartFinishDate = (DateTime)queriesAdapter.P_CALCULATE_END_DATE_LANG_NEW(ChangeStartNewStart.Value, enrolLength, enrolNo);
            ChangeStartFinish.Text = ChangeStartFinishDate.ToShortDateString();
        }

        /// <summary>
        /// A new week count recomputes the shortened finish and, while page 5 is current, re-checks
        /// the allowed range.
        /// </summary>
        private void ShortenNewWeeks_ValueChanged(object sender, EventArgs e)
        {
            RecalculateShortenFinish();
            if (currentPage == 5) ValidateShorten();
        }

        /// <summary>
        /// The new length must lie strictly between 0 and the current length: for a 10-week
        /// enrolment 1 to 9 weeks are accepted, while 0 or 10 leave only Back enabled.
        /// </summary>
        void ValidateShorten()
        {
            if (ShortenNewWeeks.Value > 0 && ShortenNewWeeks.Value < enrolLength)
            {
                EnabledButtons = WizardButtons.Back | WizardButtons.Next | WizardButtons.Finish;
            }
            else
            {
                EnabledButtons = WizardButtons.Back;
            }
        }

        /// <summary>
        /// Shortening keeps the original start date and recomputes the finish from the new week
        /// count.
        /// </summary>
        void RecalculateShortenFinish()
        {
            ShortenFinishDate = (DateTime)queriesAdapter.P_CALCULATE_END_DATE_LANG_NEW(enrolStart, (int)ShortenNewWeeks.Value, enrolNo);
            ShortenFinish.Text = ShortenFinishDate.ToShortDateString();
        }

        /// <summary>
        /// Treats InvoiceTuition as a tax-inclusive amount and splits it with the item tax rates,
        /// replacing InvoiceTuition with the taxable part and storing the tax in InvoiceTax. With
        /// no rates loaded the whole figure stays as tuition and tax is zero. Callers set
        /// InvoiceTuition to the freshly parsed inclusive amount just before calling, since a
        /// second call would split an already-exclusive figure.
        /// </summary>
        void RecalculateInvoiceTaxFromInclusive()
        {
            if (itemTaxRates != null)
            {
                TaxCalculator calc = new TaxCalculator(itemTaxRates);
                calc.TotalAmount = InvoiceTuition;
                InvoiceTax = calc.TaxAmount;
                InvoiceTuition = calc.TaxableAmount;
            }
            else
                InvoiceTax = 0;
        }

        private void ExtendTuition_TextChanged(object sender, EventArgs e)
        {
            // Parsing accepts currency symbols and group separators of the current culture; text
            // that doesn't parse leaves the previous amounts in place, but validation still runs.
            if (decimal.TryParse(ExtendTuition.Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out decimal newValue))
            {
                InvoiceTuition = newValue;
                RecalculateInvoiceTaxFromInclusive();
                // The total sums taxable tuition, commission and tax, and it is the figure the
                // Validate methods test for being above zero.
                InvoiceTotal = InvoiceTuition + InvoiceCommission + InvoiceTax;
                ExtendTotal.Text = string.Format("{0:c}", InvoiceTotal);
            }
            if (currentPage == 3) ValidateExtension();
        }

        private void ExtendCommission_TextChanged(object sender, EventArgs e)
        {
            // Commission is not passed through the tax split, so the last tuition and tax figures
            // are reused as they are.
            if (decimal.TryParse(ExtendCommission.Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out decimal newValue))
            {
                InvoiceCommission = newValue;
                InvoiceTotal = InvoiceTuition + InvoiceCommission + InvoiceTax;
                ExtendTotal.Text = string.Format("{0:c}", InvoiceTotal);
            }
            if (currentPage == 3) ValidateExtension();
        }

        /// <summary>
        /// Mirrors the extend handlers for the reinstate page; all three invoice pages write the
        /// same shared Invoice fields.
        /// </summary>
        private void ReinstateTuition_TextChanged(object sender, EventArgs e)
        {
            if (decimal.TryParse(ReinstateTuition.Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out decimal newValue))
            {
                InvoiceTuition = newValue;
                RecalculateInvoiceTaxFromInclusive();
                InvoiceTotal = InvoiceTuition + InvoiceCommission + InvoiceTax;
                ReinstateTotal.Text = string.Format("{0:c}", InvoiceTotal);
            }
            if (currentPage == 9) ValidateReinstate();
        }

        /// <summary>
        /// Commission for reinstatement, handled like the extend commission and validated only on
        /// page 9.
        /// </summary>
        private void ReinstateCommission_TextChanged(object sender, EventArgs e)
        {
            if (decimal.TryParse(ReinstateCommission.Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out decimal newValue))
            {
                InvoiceCommission = newValue;
                InvoiceTotal = InvoiceTuition + InvoiceCommission + InvoiceTax;
                ReinstateTotal.Text = string.Format("{0:c}", InvoiceTotal);
            }
            if (currentPage == 9) ValidateReinstate();
        }

        /// <summary>
        /// Tuition for the additional invoice page, split for tax like the other two pages and
        /// validated only on page 11.
        /// </summary>
        private void InvoiceAdditionalTuitionTuition_TextChanged(object sender, EventArgs e)
        {
            if (decimal.TryParse(InvoiceAdditionalTuitionTuition.Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out decimal newValue))
            {
                InvoiceTuition = newValue;
                RecalculateInvoiceTaxFromInclusive();
                InvoiceTotal = InvoiceTuition + InvoiceCommission + InvoiceTax;
                InvoiceAdditionalTuitionTotal.Text = string.Format("{0:c}", InvoiceTotal);
            }
            if (currentPage == 11) ValidateInvoiceAdditionalTuition();
        }

        /// <summary>
        /// Commission for the additional invoice page; a positive total here is the only condition
        /// ValidateInvoiceAdditionalTuition checks.
        /// </summary>
        private void InvoiceAdditionalTuitionCommission_TextChanged(object sender, EventArgs e)
        {
            if (decimal.TryParse(InvoiceAdditionalTuitionCommission.Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out decimal newValue))
            {
                InvoiceCommission = newValue;
                InvoiceTotal = InvoiceTuition + InvoiceCommission + InvoiceTax;
                InvoiceAdditionalTuitionTotal.Text = string.Format("{0:c}", InvoiceTotal);
            }
            if (currentPage == 11) ValidateInvoiceAdditionalTuition();
        }

        /// <summary>
        /// Gives the calculation popup the week count that matters on the current page, then opens
        /// it beside the clicked button; on page 11 that is the enrolment's existing length, and on
        /// any other page the popup keeps the length it last received.
        /// </summary>
        private void CalculateButton_Click(object sender, EventArgs e)
        {
            switch (currentPage)
            {
                case 3:
                    PopupContent.EnrolLength = ExtendLength.Value;
                    break;
                case 9:
                    PopupContent.EnrolLength = ReinstateNewLength.Value;
                    break;
                case 11:
                    PopupContent.EnrolLength = enrolLength;
                    break;
            }
            Button button = (Button)sender;
            // An offset of the button's width places the drop-down at the button's right edge,
            // opening to the right.
            CalculatePopup.Show(button, new System.Drawing.Point(button.Width, 0), ToolStripDropDownDirection.Right);
        }

        /// <summary>
        /// Starts from Back only and adds Next and Finish once the new start falls after the
        /// current finish and, if an invoice is requested, its total is positive; the error on the
        /// start date is cleared or set to match.
        /// </summary>
        void ValidateExtension()
        {
            EnabledButtons = WizardButtons.Back;
            if (ExtendStartDate.Value > enrolFinish)
            {
                // Ticked with a total of 0 keeps only Back; unticked passes whatever the amounts
                // are.
                if (!checkExtendInvoice.Checked || InvoiceTotal > 0)
                    EnabledButtons |= WizardButtons.Next | WizardButtons.Finish;
                errorProvider.SetError(ExtendStartDate, "");
            }
            else
            {
                errorProvider.SetError(ExtendStartDate, "Start date must be after current enrolment ends (" + enrolFinish.ToShortDateString() + ")");
            }
        }

        /// <summary>
        /// Reinstatement has no date rule, so only the invoice condition decides whether Next and
        /// Finish are enabled.
        /// </summary>
        void ValidateReinstate()
        {
            EnabledButtons = WizardButtons.Back;
            if (!checkReinstateInvoice.Checked || InvoiceTotal > 0)
                EnabledButtons |= WizardButtons.Next | WizardButtons.Finish;
        }

        /// <summary>
        /// This page exists to raise an invoice, so a positive total is required.
        /// </summary>
        void ValidateInvoiceAdditionalTuition()
        {
            EnabledButtons = WizardButtons.Back;
            if (InvoiceTotal > 0)
                EnabledButtons |= WizardButtons.Next | WizardButtons.Finish;
        }

        /// <summary>
        /// Ticking or unticking re-validates at once, without the page check the value handlers
        /// use.
        /// </summary>
        private void checkExtendInvoice_CheckedChanged(object sender, EventArgs e)
        {
            ValidateExtension();
        }

        /// <summary>
        /// Re-validates the reinstate page whenever invoicing is switched on or off, again without
        /// a page check.
        /// </summary>
        private void checkReinstateInvoice_CheckedChanged(object sender, EventArgs e)
        {
            ValidateReinstate();
        }

        /// <summary>
        /// Any start date other than the current one, earlier or later, enables Next and Finish;
        /// the comparison is on the full DateTime value.
        /// </summary>
        void ValidateChangeStart()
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
        /// Disposes the components container, when present and when called from Dispose rather than
        /// a finalizer, then lets the base class clean up.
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
