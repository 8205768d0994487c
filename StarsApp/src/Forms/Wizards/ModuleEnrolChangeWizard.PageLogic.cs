/*
 * Drives a wizard that changes one language enrolment by extending, shortening, moving the start,
 * cancelling, reinstating or raising an extra tuition invoice. PopulateInitialValues copies the
 * enrolment fields (enrolNo, courseName, student, enrolStart, enrolFinish, enrolLength,
 * enrolModules) onto the labels and spinners of every page, so those fields must be set before it
 * runs. A Page1 link chooses a path by setting currentPage to an odd edit page (2 for cancel).
 * OnNextPage moves from that page to the even confirm page after it, and OnPrevPage reverses each
 * step. The value-changed handlers keep the shared finish dates and Invoice amounts current
 * through P_CALCULATE_END_DATE_LANG_NEW and the tax split. OnFinished reads currentPage to decide
 * which stored procedures to call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms.Wizards
{
    public partial class ModuleEnrolChangeWizard : WizardBase
    {
        /// <summary>
        /// Writes the same enrolment number, course and student text onto the labels of every path,
        /// so each page shows them without further lookups. It then sets the spinner ranges and
        /// starting values that the later recalculations and ValidateShorten depend on.
        /// </summary>
        private void PopulateInitialValues()
        {
            var noText = enrolNo.ToString();
            ExtendEnrolNo.Text = noText;
            ShortenEnrolNo.Text = noText;
            ChangeStartEnrolNo.Text = noText;
            ConfirmEnrolNo.Text = noText;
            EnrolNoLabel.Text = noText;
            ReinstateConfirmEnrolNo.Text = noText;
            ReinstateEnrolNo.Text = noText;
            InvoiceAdditionalTuitionConfirmEnrolNo.Text = noText;
            InvoiceAdditionalTuitionEnrolNo.Text = noText;
            ExtendCourse.Text = courseName;
            ShortenCourse.Text = courseName;
            ChangeStartCourse.Text = courseName;
            ConfirmCourse.Text = courseName;
            CourseNameLabel.Text = courseName;
            ReinstateConfirmCourse.Text = courseName;
            ReinstateCourseNo.Text = courseName;
            InvoiceAdditionalTuitionConfirmCourse.Text = courseName;
            InvoiceAdditionalTuitionCourseNo.Text = courseName;
            ExtendStudent.Text = student;
            ShortenStudent.Text = student;
            ChangeStartStudent.Text = student;
            ConfirmStudent.Text = student;
            StudentLabel.Text = student;
            ReinstateConfirmStudent.Text = student;
            ReinstateStudent.Text = student;
            InvoiceAdditionalTuitionConfirmStudent.Text = student;
            InvoiceAdditionalTuitionStudent.Text = student;

            // ToShortDateString formats with the current culture, and the same format is used on
            // every confirm page.
            var startText = enrolStart.ToShortDateString();
            ConfirmStartFrom.Text = startText;
            ChangeStartOldStart.Text = startText;
            StartLabel.Text = startText;
            ShortenStart.Text = startText;
            InvoiceAdditionalTuitionNewStart.Text = startText;

            // A null finish date means the enrolment has no end, so it is shown as "Unlimited"
            // instead of a date.
            var endText = enrolFinish.HasValue ? enrolFinish.Value.ToShortDateString() : "Unlimited";
            ConfirmFinishFrom.Text = endText;
            ReinstateFinish.Text = endText;
            InvoiceAdditionalTuitionFinish.Text = endText;
            FinishLabel.Text = endText;

            // Two forms of the same value: the long one has a unit for the confirm and shorten
            // labels, and the short "Unl." form suits the narrower reinstate label.
            var lengthText = enrolLength.HasValue ? enrolLength.Value.ToString() + " weeks" : "Unlimited";
            var lengthNumberText = enrolLength.HasValue ? enrolLength.Value.ToString() : "Unl.";
            ConfirmLengthFrom.Text = lengthText;
            ShortenOldWeeks.Text = lengthText;
            ReinstateOldLength.Text = lengthNumberText;

            var modulesText = enrolModules.HasValue ? enrolModules.Value.ToString() + " lessons" : "Unlimited";
            var modulesNumberText = enrolModules.HasValue ? enrolModules.Value.ToString() : "Unl.";
            ConfirmModulesFrom.Text = modulesText;
            ReinstateOldLengthModules.Text = modulesNumberText;
            ShortenOldModules.Text = modulesText;
            
            // Builds one combined label, for example 12 weeks and null modules gives "12 weeks,
            // Unlimited lessons".
            var oldLengthText = enrolLength.HasValue ? enrolLength.Value.ToString() + " weeks, " : "Unlimited weeks, ";
            oldLengthText += enrolModules.HasValue ? enrolModules.Value.ToString() + " lessons" : "Unlimited lessons";
            ChangeStartLength.Text = oldLengthText;
            LengthLabel.Text = oldLengthText;
            InvoiceAdditionalTuitionOldLength.Text = oldLengthText;

            // With no length there is no end date to extend from, so the extension date controls
            // are hidden and the weeks spinner is disabled. The reinstate and shorten weeks start
            // at 0, which RecalculateReinstateFinish and RecalculateShortenFinish treat as
            // unlimited. The range is 0 to 255 because there is no old length to cap it.
            if (!enrolLength.HasValue)
            {
                ExtendStartDate.Visible = false;
                labelExtensionStart.Text = "This enrolment has an unlimited end date.";
				labelExtendFinishLabel.Visible = false;
				ExtendFinishDate.Visible = false;
                ExtendLength.Enabled = false;
                ReinstateNewLength.Value = decimal.Zero;
                ShortenNewWeeks.Minimum = decimal.Zero;
                ShortenNewWeeks.Maximum = 255;
                ShortenNewWeeks.Value = decimal.Zero;
            }
            else
            {
                // This branch reads enrolFinish.Value, so it relies on enrolFinish being set
                // whenever enrolLength is. Otherwise the Value read throws
                // InvalidOperationException.
                ExtendStartDate.Value = enrolFinish.Value.AddDays(1);
                // This will only ever be set on a Saturday or Sunday, if
                // the finish date is a Friday or Saturday respectively, so
                // we just need to push it up by two days in the former case,
                // and one in the latter, to get a weekday
                if (ExtendStartDate.Value.DayOfWeek == DayOfWeek.Saturday)
                    ExtendStartDate.Value = ExtendStartDate.Value.AddDays(2);
                else if (ExtendStartDate.Value.DayOfWeek == DayOfWeek.Sunday)
                    ExtendStartDate.Value = ExtendStartDate.Value.AddDays(1);
                // Shorten runs from 1 up to the old length and starts at the old length.
                // ValidateShorten therefore keeps Next disabled until one figure is lowered, for
                // example 10 weeks lowered to 8.
                ReinstateNewLength.Value = enrolLength.Value;
                ShortenNewWeeks.Minimum = decimal.One;
                ShortenNewWeeks.Maximum = enrolLength.Value;
                ShortenNewWeeks.Value = enrolLength.Value;
            }
            // Same rule for lessons: unlimited modules start at 0 (unlimited) with a 0 to 255
            // range, otherwise the spinner runs from 1 to the old count.
            if (!enrolModules.HasValue)
            {
                ExtendLengthModules.Enabled = false;
                ReinstateNewLengthModules.Value = decimal.Zero;
                ShortenNewModules.Minimum = decimal.Zero;
                ShortenNewModules.Maximum = 255;
                ShortenNewModules.Value = decimal.Zero;
            }
            else
            {
                ReinstateNewLengthModules.Value = enrolModules.Value;
                ShortenNewModules.Minimum = decimal.One;
                ShortenNewModules.Maximum = enrolModules.Value;
                ShortenNewModules.Value = enrolModules.Value;
            }
            // Both start pickers begin at the current start, so moving nothing and confirming
            // would keep the same start date.
            ChangeStartNewStart.Value = enrolStart;
            ReinstateNewStart.Value = enrolStart;
        }

        /// <summary>
        /// Picks a path from the clicked LinkLabel's Name. Each case hides Page1, sets the step
        /// texts, shows the edit page and records its number in currentPage. Cancel goes straight
        /// to page 2 with Back and Finish, because it has nothing to edit.
        /// </summary>
        private void Page1Link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel link = sender as LinkLabel;
            Page1.Hide();
            switch (link.Name)
            {
                case "ExtensionLink":
                    StepTitle = "Extend Enrolment";
                    StepText = "Adjust the extension length and start date as necessary, then click Next to proceed. To raise an additional invoice for tuition, tick the box then either press Calculate or enter the amounts below.";
                    Page3.Show();
                    // The validator is called directly because the value-changed handlers only
                    // validate once currentPage already equals 3, and that assignment comes after
                    // this call.
                    ValidateExtension();
                    currentPage = 3;
                    break;
                case "ShortenLink":
                    StepTitle = "Shorten Enrolment";
                    StepText = "Enter the new enrolment length below, then click Next to proceed.";
                    Page5.Show();
                    ValidateShorten();
                    currentPage = 5;
                    break;
                case "ChangeStartLink":
                    StepTitle = "Change Start Date";
                    StepText = "Select the new start date below, then click Next to proceed.";
                    Page7.Show();
                    ValidateChangeStart();
                    currentPage = 7;
                    break;
                case "CancelLink":
                    StepTitle = "Cancel Enrolment";
                    StepText = "Please confirm the details below, then press Finish to complete this wizard.  If you wish to cancel all outstanding fees in addition, tick the corresponding box below.";
                    Page2.Show();
                    EnabledButtons = WizardButtons.Back | WizardButtons.Finish;
                    currentPage = 2;
                    break;
                case "ReinstateLink":
                    StepTitle = "Reinstate Enrolment";
                    StepText = "Adjust the start date and length as necessary, then click Next to proceed. To raise an additional invoice for tuition, tick the box then either press Calculate or manually enter the amounts below.";
                    Page9.Show();
                    ValidateReinstate();
                    currentPage = 9;
                    break;
                case "InvoiceAdditionalTuitionLink":
                    StepTitle = "Invoice Additional Tuition";
                    StepText = "Either press Calculate or manually enter the amount to invoice below.";
                    Page11.Show();
                    ValidateInvoiceAdditionalTuition();
                    currentPage = 11;
                    break;
            }
        }

        /// <summary>
        /// An edit page at an odd number moves to the confirm page numbered one higher. Extend,
        /// shorten and change start share PageConfirm, so each of those cases rewrites every "To"
        /// label. Reinstate and the invoice-only path use their own pages, 10 and 12.
        /// </summary>
        protected override void OnNextPage()
        {
            base.OnNextPage();
            switch (currentPage)
            {
                // Extension
                case 3:
                    Page3.Hide();
                    StepTitle = "Confirm Extension";
                    StepText = "Please confirm the details below, then press Back to correct any errors, or click Finish to complete this wizard.";
                    // An extension leaves the start as it is. Only the finish, length and lessons
                    // change.
                    ConfirmStartTo.Text = enrolStart.ToShortDateString();
                    if (ExtendFinish.HasValue)
                    {
                        ConfirmFinishTo.Text = ExtendFinish.Value.ToShortDateString();
                        // ExtendFinish is null only when the extension weeks are -1 (unlimited).
                        // Otherwise the new length is old plus added, for example 10 + 4 gives "14
                        // weeks".
                        ConfirmLengthTo.Text = (enrolLength + ExtendLength.Value).ToString() + " weeks";
                    }
                    else
                    {
                        ConfirmFinishTo.Text = "Unlimited";
                        ConfirmLengthTo.Text = "Unlimited";
                    }
                    // -1 in the lessons spinner means unlimited, and an already unlimited lesson
                    // count stays unlimited. Otherwise, for example, 20 + 5 gives "25 lessons".
                    if (enrolModules.HasValue && ExtendLengthModules.Value > decimal.MinusOne)
                    {
                        ConfirmModulesTo.Text = (enrolModules.Value + ExtendLengthModules.Value).ToString() + " lessons";
                    }
                    else
                    {
                        ConfirmModulesTo.Text = "Unlimited";
                    }
                    // The amounts shown were computed earlier by the tuition and commission text
                    // handlers. When the box is unticked, all four shared amounts are reset to
                    // zero so figures typed earlier are not carried into a later step.
                    if (checkExtendInvoice.Checked)
                    {
                        ConfirmInvoicePanel.Visible = true;
                        ConfirmInvoiceHeader.Text = string.Format("An invoice will be raised in the amount of {0:c}:", InvoiceTotal);
                        ConfirmInvoiceTuition.Text = string.Format("{0:c}", InvoiceTuition);
                        ConfirmInvoiceCommission.Text = string.Format("{0:c}", InvoiceCommission);
                    }
                    else
                    {
                        ConfirmInvoicePanel.Visible = false;
                        InvoiceTotal = InvoiceTuition = InvoiceCommission = InvoiceTax = 0;
                    }
                    PageConfirm.Show();
                    EnabledButtons = WizardButtons.Back | WizardButtons.Finish;
                    currentPage = 4;
                    break;
                // Shorten
                case 5:
                    Page5.Hide();
                    StepTitle = "Confirm New Length";
                    StepText = "Please confirm the details below, then press Back to correct any errors, or click Finish to complete this wizard.";
                    // Shortening raises no invoice. The shared panel is hidden because the
                    // extension path may have left it visible on PageConfirm.
                    ConfirmInvoicePanel.Visible = false;
                    ConfirmStartTo.Text = enrolStart.ToShortDateString();
                    // ShortenFinishDate is null when the new weeks are 0, which is reachable only
                    // when the old length was unlimited. It is then shown as "Unlimited".
                    if (ShortenFinishDate.HasValue)
                    {
                        ConfirmFinishTo.Text = ShortenFinishDate.Value.ToShortDateString();
                        ConfirmLengthTo.Text = ShortenNewWeeks.Value.ToString() + " weeks";
                    }
                    else
                    {
                        ConfirmFinishTo.Text = "Unlimited";
                        ConfirmLengthTo.Text = "Unlimited";
                    }
                    // Zero lessons, the starting value when the old lesson count is unlimited, is
                    // shown as "Unlimited".
                    if (ShortenNewModules.Value > decimal.Zero)
                    {
                        ConfirmModulesTo.Text = ShortenNewModules.Value.ToString() + " lessons";
                    }
                    else
                    {
                        ConfirmModulesTo.Text = "Unlimited";
                    }
                    PageConfirm.Show();
                    EnabledButtons = WizardButtons.Back | WizardButtons.Finish;
                    currentPage = 6;
                    break;
                // Change Start
                case 7:
                    Page7.Hide();
                    StepTitle = "Confirm New Start Date";
                    StepText = "Please confirm the details below, then press Back to correct any errors, or click Finish to complete this wizard.";
                    ConfirmInvoicePanel.Visible = false;
                    // Only the start moves. RecalculateChangeStartFinish sets
                    // ChangeStartFinishDate only when enrolLength has a value, so
                    // enrolLength.Value is present inside this branch.
                    ConfirmStartTo.Text = ChangeStartNewStart.Value.ToShortDateString();
                    if (ChangeStartFinishDate.HasValue)
                    {
                        ConfirmFinishTo.Text = ChangeStartFinishDate.Value.ToShortDateString();
                        ConfirmLengthTo.Text = enrolLength.Value.ToString() + " weeks";
                    }
                    else
                    {
                        ConfirmFinishTo.Text = "Unlimited";
                        ConfirmLengthTo.Text = "Unlimited";
                    }
                    if (enrolModules.HasValue)
                    {
                        ConfirmModulesTo.Text = enrolModules.Value.ToString() + " lessons";
                    }
                    else
                    {
                        ConfirmModulesTo.Text = "Unlimited";
                    }
                    PageConfirm.Show();
                    EnabledButtons = WizardButtons.Back | WizardButtons.Finish;
                    currentPage = 8;
                    break;
                // Reinstate
                case 9:
                    Page9.Hide();
                    StepTitle = "Confirm Reinstatement";
                    StepText = "Please confirm the details below, then press Back to correct any errors, or click Finish to complete this wizard.";
                    // A reinstatement length or lesson count of 0 stands for unlimited, matching
                    // RecalculateReinstateFinish.
                    ReinstateConfirmStart.Text = ReinstateNewStart.Value.ToShortDateString();
                    if (ReinstateFinishDate.HasValue)
                    {
                        ConfirmFinishTo.Text = ReinstateFinishDate.Value.ToShortDateString();
                        ConfirmLengthTo.Text = ReinstateNewLength.Value.ToString() + " weeks";
                    }
                    else
                    {
                        ConfirmFinishTo.Text = "Unlimited";
                        ConfirmLengthTo.Text = "Unlimited";
                    }
                    if (ReinstateNewLengthModules.Value > decimal.Zero)
                    {
                        ConfirmModulesTo.Text = ReinstateNewLengthModules.Value.ToString() + " lessons";
                    }
                    else
                    {
                        ConfirmModulesTo.Text = "Unlimited";
                    }
                    // Same invoice rule as the extension, using the reinstate page's own panel:
                    // show the amounts when ticked, otherwise clear all four.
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
                        InvoiceTotal = InvoiceTuition = InvoiceCommission = InvoiceTax = 0;
                    }
                    Page10.Show();
                    EnabledButtons = WizardButtons.Back | WizardButtons.Finish;
                    currentPage = 10;
                    break;
                // Invoice Additional Tuition
                case 11:
                    Page11.Hide();
                    StepTitle = "Confirm Additional Invoice";
                    StepText = "Please confirm the details below, then press Back to correct any errors, or click Finish to complete this wizard.";
                    // The invoice-only path changes no dates, so the confirm labels copy the texts
                    // PopulateInitialValues already set. The amounts come from the shared Invoice
                    // fields.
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
        /// Two passes over the same currentPage value: the first hides whichever page is showing,
        /// the second shows the page before it and restores its title, text and buttons. Edit pages
        /// and the cancel page return to Page1, where every button is off and only the links
        /// navigate.
        /// </summary>
        protected override void OnPrevPage()
        {
            base.OnPrevPage();
            switch (currentPage)
            {
                // From confirm Cancel
                case 2:
                    Page2.Hide();
                    break;
                // From Extension
                case 3:
                    Page3.Hide();
                    break;
                // From Shorten
                case 5:
                    Page5.Hide();
                    break;
                // From Change Start
                case 7:
                    Page7.Hide();
                    break;
                // From Reinstate
                case 9:
                    Page9.Hide();
                    break;
                // From Invoice Additional Tuition
                case 11:
                    Page11.Hide();
                    break;
                // From confirm Extension, Shorten or Change Start
                case 4:
                case 6:
                case 8:
                    PageConfirm.Hide();
                    break;
                // From confirm Reinstate
                case 10:
                    Page10.Hide();
                    break;
                // From confirm Invoice Additional Tuition
                case 12:
                    Page12.Hide();
                    break;
            }
            // currentPage still holds the page being left, because the first switch does not
            // change it.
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
                    EnabledButtons = WizardButtons.None;
                    currentPage = 1;
                    break;
                case 4:
                    Page3.Show();
                    StepTitle = "Extend Enrolment";
                    StepText = "Adjust the extension length and start date as necessary, then click Next to proceed. To raise an additional invoice for tuition, tick the box then either press Calculate or enter the amounts below.";
                    // Back, Next and Finish are all enabled on return to an edit page. The page's
                    // validator is not run again.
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
        /// Commits the change for whichever path is current. Each edit page and its confirm page
        /// map to the same action because Finish is enabled on both. Every path that sets a period
        /// type ends with one P_ADD_ENROL_PERIOD call, and the invoice-only path sets none.
        /// </summary>
        protected override void OnFinished()
        {
            base.OnFinished();
            using (DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter ta = ExtendedTableAdapter.NoTimeout(new DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter()))
            {
                // The current user's number is passed to each stored procedure called here.
                int userNo = Globals.CurrentUser.UserNo;
                StarsDB.Enums.AddEnrolPeriodTypeNo? periodType;
                DateTime? periodStart = null;
                DateTime? periodFinish = null;
                // Defaults come from the current enrolment, with null turned into 0 by
                // GetValueOrDefault. The cancel and postpone paths keep these defaults.
                short? periodWeeks = (short)enrolLength.GetValueOrDefault();
                short? periodModules = (short)enrolModules.GetValueOrDefault();
                switch (currentPage)
                {
                    case 2:
                        periodType = StarsDB.Enums.AddEnrolPeriodTypeNo.Cancel;
                        if (checkCancelFees.Checked)
                        {
                            // When ticked, outstanding fees are cancelled as of today, before the
                            // cancel period is recorded after the switch.
                            ta.P_CANCEL_OUTSTANDING_FEES_ENROL(enrolNo, userNo, DateTime.Today);
                        }
                        break;
                    case 3:
                    case 4:
                        periodType = StarsDB.Enums.AddEnrolPeriodTypeNo.Extension;
                        periodStart = ExtendStartDate.Value;
                        periodFinish = ExtendFinish;
                        // -1 (unlimited) is passed as null weeks or lessons, otherwise the added
                        // amount itself, for example 4.
                        periodWeeks = ExtendLength.Value == decimal.MinusOne ? (short?)null : (short)ExtendLength.Value;
                        periodModules = ExtendLengthModules.Value == decimal.MinusOne ? (short?)null : (short)ExtendLengthModules.Value;
                        if (checkExtendInvoice.Checked)
                        {
                            // An invoice header is created whenever the box is ticked. A detail
                            // line is added only when the total is positive, carrying tuition plus
                            // tax as its amount, with the tax and commission passed separately.
                            int invoiceNo = ta.P_INSERT_INVOICE_ENROL(enrolNo, userNo, DateTime.Today);
                            if (InvoiceTotal > 0)
                            {
                                ta.P_INSERT_INVOICE_DETAIL_ENROL(invoiceNo, enrolNo, InvoiceTuition + InvoiceTax, 1, InvoiceTax, (short)1, InvoiceCommission);
                            }
                        }
                        break;
                    case 5:
                    case 6:
                        periodType = StarsDB.Enums.AddEnrolPeriodTypeNo.Shorten;
                        periodStart = enrolStart;
                        periodFinish = ShortenFinishDate;
                        // The period records the amount removed, for example 10 weeks shortened to
                        // 8 gives 2. With an unlimited old length the new length itself is passed,
                        // for example 6.
                        periodWeeks = enrolLength.HasValue ? (short)(enrolLength.Value - (short)ShortenNewWeeks.Value) : (short)ShortenNewWeeks.Value;
                        periodModules = enrolModules.HasValue ? (short)(enrolModules.Value - (short)ShortenNewModules.Value) : (short)ShortenNewModules.Value;
                        break;
                    case 7:
                    case 8:
                        // A start change is recorded as a Postpone period, keeping the old length
                        // and lessons from the defaults.
                        periodType = StarsDB.Enums.AddEnrolPeriodTypeNo.Postpone;
                        periodStart = ChangeStartNewStart.Value;
                        periodFinish = ChangeStartFinishDate;
                        break;
                    case 9:
                    case 10:
                        periodType = StarsDB.Enums.AddEnrolPeriodTypeNo.Reinstate;
                        periodStart = ReinstateNewStart.Value;
                        periodFinish = ReinstateFinishDate;
                        // Both branches give the spinner's value, so 0 (unlimited) is passed as 0.
                        periodWeeks = ReinstateNewLength.Value == decimal.Zero ? (short)0 : (short)ReinstateNewLength.Value;
                        periodModules = ReinstateNewLengthModules.Value == decimal.Zero ? (short)0 : (short)ReinstateNewLengthModules.Value;
                        if (checkReinstateInvoice.Checked)
                        {
                            int invoiceNo = ta.P_INSERT_INVOICE_ENROL(enrolNo, userNo, DateTime.Today);
                            if (InvoiceTotal > 0)
                            {
                                ta.P_INSERT_INVOICE_DETAIL_ENROL(invoiceNo, enrolNo, InvoiceTuition + InvoiceTax, 1, InvoiceTax, (short)1, InvoiceCommission);
                            }
                        }
                        break;
                    case 11:
                    case 12:
                        // A null period type makes the check below skip P_ADD_ENROL_PERIOD, so
                        // this path only creates the invoice.
                        periodType = null;
                        int newInvoiceNo = ta.P_INSERT_INVOICE_ENROL(enrolNo, userNo, DateTime.Today);
                        if (InvoiceTotal > 0)
                        {
                            ta.P_INSERT_INVOICE_DETAIL_ENROL(newInvoiceNo, enrolNo, InvoiceTuition + InvoiceTax, 1, InvoiceTax, (short)1, InvoiceCommission);
                        }
                        break;
                    default:
                        // Finish from Page1 or any other page number has no action and is
                        // rejected.
                        throw new InvalidOperationException("Finish pressed from unknown page");
                }
                // The period is written through a second adapter created for this call alone.
                if (periodType.HasValue)
                {
                    using (DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter periodAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter()))
                    {
                        periodAdapter.P_ADD_ENROL_PERIOD(enrolNo, (int)periodType.Value, null, periodStart, periodFinish, periodWeeks, periodModules, userNo);
                    }
                }
            }
        }

        /// <summary>
        /// The finish date is recalculated on every change, but buttons are re-validated only while
        /// the extension page is current.
        /// </summary>
        private void ExtendStartDate_ValueChanged(object sender, EventArgs e)
        {
            RecalculateExtendFinish();
            if (currentPage == 3)
                ValidateExtension();
        }

        private void ExtendLength_ValueChanged(object sender, EventArgs e)
        {
            RecalculateExtendFinish();
            if (currentPage == 3)
                ValidateExtension();
        }

        /// <summary>
        /// -1 weeks means an unlimited finish (null), and 0 keeps the existing finish date. Any
        /// other count asks the stored procedure for the end date from the chosen start and weeks
        /// for this enrolment. The label is then updated to match.
        /// </summary>
        private void RecalculateExtendFinish()
        {
			if (ExtendLength.Value== decimal.MinusOne)
				ExtendFinish = null;
			else if (ExtendLength.Value == decimal.Zero) {
				ExtendFinish = enrolFinish;
			}
			else
			{
                ExtendFinish = (DateTime)queriesAdapter.P_CALCULATE_END_DATE_LANG_NEW(ExtendStartDate.Value, (int)ExtendLength.Value, enrolNo);
			}
			ExtendFinishDate.Text = ExtendFinish.HasValue ? ExtendFinish.Value.ToShortDateString() : "Unlimited";
		}

        /// <summary>
        /// Unlike the other handlers, the reinstate handlers validate whatever page is current.
        /// </summary>
        private void ReinstateNewStart_ValueChanged(object sender, EventArgs e)
        {
            RecalculateReinstateFinish();
            ValidateReinstate();
        }

        private void ReinstateNewLength_ValueChanged(object sender, EventArgs e)
        {
            RecalculateReinstateFinish();
            ValidateReinstate();
        }

        /// <summary>
        /// 0 weeks gives a null, unlimited finish. Otherwise the end date comes from the new start
        /// and length.
        /// </summary>
        private void RecalculateReinstateFinish()
        {
			if (ReinstateNewLength.Value == decimal.Zero)
				ReinstateFinishDate = null;
			else
                ReinstateFinishDate = (DateTime)queriesAdapter.P_CALCULATE_END_DATE_LANG_NEW(ReinstateNewStart.Value, (int)ReinstateNewLength.Value, enrolNo);
			ReinstateFinish.Text = ReinstateFinishDate.HasValue ? ReinstateFinishDate.Value.ToShortDateString() : "Unlimited";
        }

        private void ChangeStartNewStart_ValueChanged(object sender, EventArgs e)
        {
            RecalculateChangeStartFinish();
            if (currentPage == 7)
                ValidateChangeStart();
        }

        /// <summary>
        /// Keeps the original length and moves it to the new start. An unlimited length has no
        /// finish date.
        /// </summary>
        private void RecalculateChangeStartFinish()
        {
			if (enrolLength.HasValue)
                ChangeStartFinishDate = (DateTime)queriesAdapter.P_CALCULATE_END_DATE_LANG_NEW(ChangeStartNewStart.Value, enrolLength, enrolNo);
			else
				ChangeStartFinishDate = null;
			ChangeStartFinish.Text = ChangeStartFinishDate.HasValue ? ChangeStartFinishDate.Value.ToShortDateString() : "Unlimited";
        }

        /// <summary>
        /// Recomputes the shortened finish, and validates only while the shorten page is current.
        /// </summary>
        private void ShortenNewWeeks_ValueChanged(object sender, EventArgs e)
        {
            RecalculateShortenFinish();
            if (currentPage == 5)
                ValidateShorten();
        }

        /// <summary>
        /// Enables Next and Finish only when both values are non-negative and at least one of them
        /// is above zero. At least one must also go below its old value, or, where the old value is
        /// unlimited, be set above zero. For example, old 10 weeks and 20 lessons: 10 and 15 passes
        /// through lessons, while 10 and 20 fails. Old unlimited for both, with new 0 and 0, fails.
        /// </summary>
        private void ValidateShorten()
        {
			if (ShortenNewWeeks.Value >= decimal.Zero && ShortenNewModules.Value >= decimal.Zero && (((enrolLength.HasValue && ShortenNewWeeks.Value <  enrolLength) || (!enrolLength.HasValue && ShortenNewWeeks.Value > decimal.Zero)) || ((enrolModules.HasValue && ShortenNewModules.Value < enrolModules) || (!enrolModules.HasValue && ShortenNewModules.Value > decimal.Zero))) && (ShortenNewWeeks.Value > decimal.Zero || ShortenNewModules.Value > decimal.Zero))
            {
                EnabledButtons = WizardButtons.Back | WizardButtons.Next | WizardButtons.Finish;
            }
            else
            {
                EnabledButtons = WizardButtons.Back;
            }
        }

        /// <summary>
        /// The shortened finish is measured from the original start, and 0 weeks means unlimited
        /// (null).
        /// </summary>
        private void RecalculateShortenFinish()
        {
			if (ShortenNewWeeks.Value == decimal.Zero)
				ShortenFinishDate = null;
			else
                ShortenFinishDate = (DateTime)queriesAdapter.P_CALCULATE_END_DATE_LANG_NEW(enrolStart, (int)ShortenNewWeeks.Value, enrolNo);
			ShortenFinish.Text = ShortenFinishDate.HasValue ? ShortenFinishDate.Value.ToShortDateString() : "Unlimited";
        }

        #region Extend fees validation and calculations

        /// <summary>
        /// Treats InvoiceTuition as a tax-inclusive amount and splits it with TaxCalculator: the
        /// tax goes to InvoiceTax and the net amount replaces InvoiceTuition. Each call re-reads
        /// the current tuition as gross, so it belongs right after a new gross amount is stored.
        /// Without tax rates, tax is zero and tuition is left as typed.
        /// </summary>
        private void RecalculateInvoiceTaxFromInclusive()
        {
            if (itemTaxRates != null)
            {
                var engine = new TaxCalculator(itemTaxRates);
                engine.TotalAmount = InvoiceTuition;
                InvoiceTax = engine.TaxAmount;
                InvoiceTuition = engine.TaxableAmount;
            }
            else
                InvoiceTax = decimal.Zero;
        }

        private void ExtendTuition_TextChanged(object sender, EventArgs e)
        {
            // Parses as currency in the current culture. Text that does not parse leaves the
            // previous amounts and total in place, but validation still runs.
            if (decimal.TryParse(ExtendTuition.Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out decimal newInput))
            {
                InvoiceTuition = newInput;
                RecalculateInvoiceTaxFromInclusive();
                // The total is net tuition plus tax plus commission, which equals the typed
                // tuition plus commission.
                InvoiceTotal = InvoiceTuition + InvoiceCommission + InvoiceTax;
                ExtendTotal.Text = string.Format("{0:c}", InvoiceTotal);
            }
            if (currentPage == 3)
                ValidateExtension();
        }

        private void ExtendCommission_TextChanged(object sender, EventArgs e)
        {
            // Commission is not taxed, so only the total is recomputed. For example, tuition 100,
            // tax 20 and commission 15 give 135.
            if (decimal.TryParse(ExtendCommission.Text, NumberStyles.Currency, CultureInfo.CurrentCulture, out decimal newInput))
            {
                InvoiceCommission = newInput;
                InvoiceTotal = InvoiceTuition + InvoiceCommission + InvoiceTax;
                ExtendTotal.Text = string.Format("{0:c}", InvoiceTotal);
            }
            if (currentPage == 3)
                ValidateExtension();
        }

        #endregion  // Extend fees validation and calculations
	}
}
