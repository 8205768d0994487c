/*
 * Drives the WinForms dialogs with no user. Each test constructs a dialog, shows it, sets controls
 * or clicks buttons found by name, then reads the result properties the dialog exposes. Find
 * searches the whole control tree and demands exactly one match, so a renamed or duplicated
 * control fails the test. The AVETMISS test also reads the COMPANY and LOCATION adapters' commands
 * by reflection, tying the dialog's columns to the ones the adapters select and update.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SelnoVel.Stars.Avetmiss;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.SystemConfigurationTableAdapters;
using SelnoVel.Stars.Forms.Dialogs;
using Xunit;

namespace Dialogs.Tests
{
    public class DialogResultTests
    {
        /// <summary>
        /// With searchAllChildren set to true, the search descends into panels and group boxes;
        /// Single throws if the name is absent or repeated.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

        private static void Click(Form form, string button)
        {
            // Show comes first because PerformClick does nothing unless the button can be
            // selected, and controls on an unshown form are not visible.
            form.Show();
            Find<Button>(form, button).PerformClick();
        }

        [Fact]
        public void EmailTarget_answers_the_clicked_target_and_Cancel_when_closed()
        {
            using (var dialog = new EmailTargetDialog("&Agent", "&Student", "&Counselor", EmailTargetResult.Target2))
            {
                // Before any click, Result is Cancel rather than the Target2 passed to the
                // constructor. Closing without choosing therefore gives Cancel.
                Assert.Equal(EmailTargetResult.Cancel, dialog.Result);
                Click(dialog, "buttonTarget3");
                Assert.Equal(EmailTargetResult.Target3, dialog.Result);
            }
            using (var dialog = new EmailTargetDialog("&Agent", "&Student", null, EmailTargetResult.Target1))
            {
                dialog.Show();
                // A null third label hides the third button. The dialog is shown first so that
                // Visible reflects that choice rather than an unshown form.
                Assert.False(Find<Button>(dialog, "buttonTarget3").Visible);
            }
        }

        [Fact]
        public void ChangeRecurring_starts_on_the_current_choice_and_caps_the_until_date_at_the_enrolment_end()
        {
            var classDate = new DateTime(2026, 3, 10);
            // AddUntilDate is expected to equal the seventh argument, which is earlier than the
            // second, so the later date is capped down to it.
            using (var dialog = new ChangeRecurringStudentActionDialog("Class", new DateTime(2026, 6, 30), classDate, "Ann Lee", 3, 10,
                new DateTime(2026, 5, 15), ChangeRecurringStudentActionDialogResult.AddFuture, null, classDate, null))
            {
                Assert.Equal(new DateTime(2026, 5, 15), dialog.AddUntilDate);
                // The result stays Cancel until OK is clicked, and OK then gives back the
                // AddFuture choice the dialog opened on.
                Assert.Equal(ChangeRecurringStudentActionDialogResult.Cancel, dialog.ChangeRecurringStudentActionDialogResult);
                Click(dialog, "buttonOK");
                Assert.Equal(ChangeRecurringStudentActionDialogResult.AddFuture, dialog.ChangeRecurringStudentActionDialogResult);
            }
        }

        [Fact]
        public void ModuleOutcome_gives_back_the_outcome_and_no_start_date_when_none_was_set()
        {
            // A null start date comes back as a null DateStarted. The finish date and the outcome
            // pass through unchanged.
            using (var dialog = new ModuleOutcomeDialog(null, new DateTime(2026, 2, 1), OutcomeIdentifierNational.CreditTransfer))
            {
                dialog.Show();
                Assert.Equal(OutcomeIdentifierNational.CreditTransfer, dialog.AvetmissOutcome);
                Assert.Null(dialog.DateStarted);
                Assert.Equal(new DateTime(2026, 2, 1), dialog.DateFinished);
            }
        }
    
        [Fact]
        public void AvetmissDetails_write_the_AVETMISS_columns_that_the_configuration_save_writes_on_OK()
        {
            var configuration = new SystemConfiguration();
            // The state is stored as a short, which is the type the later Assert.Equal compares
            // against.
            var company = (SystemConfiguration.COMPANYRow)configuration.COMPANY.NewRow();
            company["AVETMISS_STATE"] = (short)StateIdentifier.Victoria;
            company["AVETMISS_ORG_ID"] = "12345";
            var location = configuration.LOCATION.NewLOCATIONRow();
            location["AVETMISS_STATE"] = (short)StateIdentifier.Queensland;

            // The company row is never added to its table. The dialog works on the detached row
            // and writes into its columns.
            using (var dialog = new CompanyAvetmissDetailsDialog(company))
            {
                Find<TextBox>(dialog, "textPostcode").Text = "3000";
                Click(dialog, "buttonOK");
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            using (var dialog = new LocationAvetmissDetailsDialog(location))
            {
                Find<TextBox>(dialog, "textLocality").Text = "Brisbane";
                Click(dialog, "buttonOK");
            }
            // Both kinds of value survive OK: the postcode typed into the dialog, and the org id
            // and state already on the row.
            Assert.Equal("3000", company["AVETMISS_POSTCODE"]);
            Assert.Equal("12345", company["AVETMISS_ORG_ID"]);
            Assert.Equal((short)StateIdentifier.Victoria, company["AVETMISS_STATE"]);
            Assert.Equal("Brisbane", location["AVETMISS_LOCALITY"]);
            Assert.Equal((short)StateIdentifier.Queensland, location["AVETMISS_STATE"]);
            // The configuration load fills both tables through their adapters' selects, and its save hands them back
            // to the adapters, whose update writes every column.
            foreach (var (table, adapter) in new (DataTable, TypedTableAdapter)[] { (configuration.COMPANY, new COMPANYTableAdapter()), (configuration.LOCATION, new LOCATIONTableAdapter()) })
            {
                // CommandCollection is protected, so reflection reads it through the
                // TypedTableAdapter base. For each column of both tables, the update command must
                // have a parameter named after the column and bound to it, and every select must
                // name the column. Splitting on spaces and commas means only whole column names
                // count.
                var selects = (SqlCommand[])typeof(TypedTableAdapter).GetProperty("CommandCollection", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(adapter);
                foreach (DataColumn column in table.Columns)
                {
                    Assert.Equal(column.ColumnName, adapter.Adapter.UpdateCommand.Parameters["@" + column.ColumnName].SourceColumn);
                    foreach (var select in selects)
                        Assert.Contains(column.ColumnName, select.CommandText.Split(' ', ','));
                }
            }
        }
    
        [Fact]
        public void SelectEnrol_gives_back_the_chosen_enrolment()
        {
            // Two enrolments with distinct numbers, agents and start dates let the chosen row be
            // told apart from the other.
            var enrols = new StudentDetail().ENROL_SIMPLE;
            foreach (var (no, agent, start) in new[] { (11, 3, new DateTime(2026, 1, 5)), (12, 4, new DateTime(2026, 4, 6)) })
            {
                var enrol = (StudentDetail.ENROL_SIMPLERow)enrols.NewRow();
                enrol.ENROL_NO = no; enrol.AGENT_NO = agent; enrol.ST_DATE = start; enrol.END_DATE = start.AddDays(60); enrol.COURSE_NAME = "General English";
                enrols.Rows.Add(enrol);
            }
            using (var dialog = new SelectEnrolDialog(enrols))
            {
                dialog.Show();
                var grid = Find<DataGridView>(dialog, "dataGrid");
                // Making the second row current is expected to move all Selected properties to
                // enrolment 12 and to enable OK.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                Assert.Equal(12, dialog.SelectedEnrolNo);
                Assert.Equal(4, dialog.SelectedEnrolAgentNo);
                Assert.Equal(new DateTime(2026, 4, 6), dialog.SelectedEnrolStartDate);
                Assert.True(Find<Button>(dialog, "buttonOK").Enabled);
            }
        }

        [Fact]
        public void MergeContextSelector_gives_back_the_first_enrolment_when_set_up_before_it_is_shown()
        {
            using (var dialog = new WordMergeContextSelector())
            {
                // SetContext runs before Show, so the selection made while the dialog loads comes
                // from this list. The first item, 21, is expected.
                dialog.SetContext(new[] { new MergeContextItem(21, "General English"), new MergeContextItem(22, "IELTS") }.ToList(), null, null, true, false, false);
                dialog.Show();
                Assert.Equal(21, dialog.SelectedEnrollmentNo);
            }
        }

        [Fact]
        public void InstallmentsSplitFee_every_week_over_one_week_and_some_days_gives_one_whole_payment()
        {
            // Monday 2 March to Thursday 12 March 2026 holds one whole week.
            var offerRow = new OfferDetail().OFFER_INSTALMENT.NewOFFER_INSTALMENTRow();
            // The 1000 on the offer row and on the invoice row is the fee being split.
            offerRow.AMOUNT = 1000m;
            var enrolRow = (LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)new LanguageEnrolDetail().P_LIST_INVOICE_DETAILS_BY_ENROL.NewRow();
            enrolRow.INVOICE_AMOUNT = 1000m;
            var start = new DateTime(2026, 3, 2);
            // The same dialog type is built once from offer instalment rows and once from
            // enrolment invoice rows, and both must give the same split.
            using (var offerDialog = new InstallmentsSplitFeeDialog("General English", start, new DateTime(2026, 3, 12), start, new[] { offerRow }))
            using (var enrolDialog = new InstallmentsSplitFeeDialog("General English", start, new DateTime(2026, 3, 12), start, new[] { enrolRow }))
            {
                foreach (var dialog in new Form[] { offerDialog, enrolDialog })
                {
                    dialog.Show();
                    // With payments every 1 week over a span of one whole week plus some days, the
                    // test expects a single payment of the full 1000 due on the start date. The
                    // leftover days add no partial payment.
                    Find<RadioButton>(dialog, "radioInstallmentTuitionMultipleWeeks").Checked = true;
                    Find<TextBox>(dialog, "textInstallmentTuitionMultipleWeeks").Text = "1";
                }
                // Assert.Single fails if the leftover days produced a second payment.
                var offerPayment = Assert.Single(offerDialog.NewOfferInstallments);
                Assert.Equal((1000m, start), (offerPayment.Amount, offerPayment.DueDate));
                var enrolPayment = Assert.Single(enrolDialog.NewEnrolInstallments);
                Assert.Equal((1000m, start), (enrolPayment.Amount, enrolPayment.DueDate));
            }
        }
    }
}
