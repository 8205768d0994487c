/*
 * A two-page wizard that changes the dates of one homestay placement and then its provider and
 * bed. Both pages are panels in PagePanel, and only one is visible at a time. OnNextPage refuses
 * an end date before the start date. The Choose provider button passes the row and the new dates
 * to HomestayPlacementSelector and refreshes the label from the row afterwards. OnFinished writes
 * the dates with an UPDATE, then passes the row's FAMILY_NO and FAM_BED_NO to
 * P_UPDATE_HOMESTAY_PLACEMENT.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.StudentDetailTableAdapters;

namespace SelnoVel.Stars.Forms.Wizards
{
    /// <summary>
    /// Extends, shortens or moves a student's homestay placement: step 1 takes the new dates,
    /// step 2 the provider and bed free for them (through HomestayPlacementSelector). Finish
    /// saves the dates and the placement. Fees for the changed period are not raised here.
    /// </summary>
    public class HomestayChangeWizard : WizardBase
    {
        /// <summary>
        /// OnFinished reads the row's HOMESTAY_NO, FAMILY_NO and FAM_BED_NO, including any values
        /// the selector left on it.
        /// </summary>
        private readonly StudentDetail.HOMESTAYRow _homestay;
        private readonly Panel _pageDates = new Panel { Dock = DockStyle.Fill };
        private readonly Panel _pagePlacement = new Panel { Dock = DockStyle.Fill, Visible = false };
        private readonly DateTimePicker _dateFrom = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new System.Drawing.Point(120, 20) };
        private readonly DateTimePicker _dateTo = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new System.Drawing.Point(120, 50) };
        private readonly Label _labelPlacement = new Label { Location = new System.Drawing.Point(20, 20), Size = new System.Drawing.Size(400, 40) };
        private readonly Button _buttonPlacement = new Button { Text = "Choose provider...", Location = new System.Drawing.Point(20, 70), AutoSize = true };

        public HomestayChangeWizard(StudentDetail.HOMESTAYRow homestay, StudentDetail.STUDENTRow student)
        {
            _homestay = homestay;
            Text = "Change Homestay - " + Util.FormatName(student.FNAME, null, student.LNAME);
            ClientSize = new System.Drawing.Size(480, 300);
            _pageDates.Controls.AddRange(new Control[] {
                new Label { Text = "From", Location = new System.Drawing.Point(20, 23), AutoSize = true }, _dateFrom,
                new Label { Text = "To", Location = new System.Drawing.Point(20, 53), AutoSize = true }, _dateTo });
            _pagePlacement.Controls.AddRange(new Control[] { _labelPlacement, _buttonPlacement });
            PagePanel.Controls.Add(_pageDates);
            PagePanel.Controls.Add(_pagePlacement);
            // Both pickers start at the placement's current dates.
            _dateFrom.Value = homestay.FROM_DATE;
            _dateTo.Value = homestay.TO_DATE;
            _buttonPlacement.Click += buttonPlacement_Click;
            ShowDatesPage();
        }

        private void ShowDatesPage()
        {
            _pageDates.Visible = true;
            _pagePlacement.Visible = false;
            StepTitle = "New dates";
            StepText = "When should the placement start and finish?";
            // The first page offers only Next; Back and Finish appear on the provider page.
            EnabledButtons = WizardButtons.Next;
        }

        protected override void OnNextPage()
        {
            // Only the date parts are compared, so a placement that starts and finishes on the
            // same day passes. On failure the wizard stays on the dates page.
            if (_dateTo.Value.Date < _dateFrom.Value.Date)
            {
                MessageBox.Show(this, "The placement cannot finish before it starts.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            _pageDates.Visible = false;
            _pagePlacement.Visible = true;
            StepTitle = "Provider";
            StepText = "Keep the provider, or choose one free for the new dates.";
            _labelPlacement.Text = _homestay.IsFAMILY_NONull() ? "No provider placed." : "Provider: " + _homestay.FAMILY_NAME;
            EnabledButtons = WizardButtons.Back | WizardButtons.Finish;
        }

        protected override void OnPrevPage() => ShowDatesPage();

        private void buttonPlacement_Click(object sender, EventArgs e)
        {
            // The selector is given the dates from page 1 without their time parts; the label is
            // refreshed only when the dialog returns OK.
            using (var selector = new HomestayPlacementSelector(_homestay, _dateFrom.Value.Date, _dateTo.Value.Date))
                if (selector.ShowDialog(this) == DialogResult.OK)
                    _labelPlacement.Text = _homestay.IsFAMILY_NONull() ? "No provider placed." : "Provider: " + _homestay.FAMILY_NAME;
        }

        protected override void OnFinished()
        {
            // The date UPDATE and the placement procedure are two separate calls, in that order.
            using (var db = new StarsDB())
            using (SqlCommand command = db.NewCommand("UPDATE HOMESTAY SET FROM_DATE = @from, TO_DATE = @to WHERE HOMESTAY_NO = @homestay"))
            {
                command.Parameters.Add("@from", SqlDbType.DateTime).Value = _dateFrom.Value.Date;
                command.Parameters.Add("@to", SqlDbType.DateTime).Value = _dateTo.Value.Date;
                command.Parameters.Add("@homestay", SqlDbType.Int).Value = _homestay.HOMESTAY_NO;
                command.ExecuteNonQuery();
            }
            // A null FAMILY_NO or FAM_BED_NO on the row is passed to the procedure as a null
            // argument.
            using (var queries = new QueriesTableAdapter().NoTimeout())
                queries.P_UPDATE_HOMESTAY_PLACEMENT(_homestay.HOMESTAY_NO, _homestay.IsFAMILY_NONull() ? (int?)null : _homestay.FAMILY_NO,
                    _homestay.IsFAM_BED_NONull() ? (int?)null : _homestay.FAM_BED_NO);
            // Reached only after both saves have run; an exception from either one skips it.
            base.OnFinished();
        }
    }
}
