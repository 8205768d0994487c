/*
 * A two-page wizard that adds one unpaid payment to a student's homestay provider. The constructor
 * loads the student's placements once and lists those that have a provider. Next is enabled only
 * while a placement is selected. Moving to the payment page fills the period from that placement
 * and the pay date with today. OnFinished checks the amount and the period, then inserts a
 * HOMESTAY_PAYMENTS row with PAID set to 0.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.StudentDetailTableAdapters;

namespace SelnoVel.Stars.Forms.Wizards
{
    /// <summary>
    /// Schedules a payment to a student's homestay provider: step 1 picks the placement, step 2
    /// the period paid for, the amount and the date it is paid. Finish adds the payment, unpaid.
    /// </summary>
    public class HomestayPaymentsWizard : WizardBase
    {
        /// <summary>
        /// Written to STUD_NO of the new payment row.
        /// </summary>
        private readonly int _studentNo;
        /// <summary>
        /// Loaded once in the constructor; the list does not refresh while the wizard is open.
        /// </summary>
        private readonly StudentDetail.HOMESTAYDataTable _homestays;
        private readonly Panel _pagePlacement = new Panel { Dock = DockStyle.Fill };
        private readonly Panel _pagePayment = new Panel { Dock = DockStyle.Fill, Visible = false };
        /// <summary>
        /// Items are KeyValuePairs of row and text; DisplayMember "Value" shows the text, and
        /// SelectedPlacement reads the row from Key.
        /// </summary>
        private readonly ListBox _listPlacements = new ListBox { Location = new System.Drawing.Point(20, 10), Size = new System.Drawing.Size(420, 150), DisplayMember = "Value" };
        private readonly DateTimePicker _dateFrom = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new System.Drawing.Point(140, 10) };
        private readonly DateTimePicker _dateTo = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new System.Drawing.Point(140, 40) };
        private readonly NumericUpDown _amount = new NumericUpDown { DecimalPlaces = 2, Maximum = 1000000, Location = new System.Drawing.Point(140, 70) };
        private readonly DateTimePicker _datePay = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new System.Drawing.Point(140, 100) };

        public HomestayPaymentsWizard(int studentNo)
        {
            _studentNo = studentNo;
            Text = "New Homestay Payment";
            ClientSize = new System.Drawing.Size(480, 300);
            using (var adapter = new HOMESTAYTableAdapter().NoTimeout())
                _homestays = adapter.GetData(studentNo);
            // Placements with a null FAMILY_NO are left out, because the payment row needs a
            // provider. The rest are listed by start date, each as "provider name: from to to".
            foreach (var homestay in _homestays.Where(h => !h.IsFAMILY_NONull()).OrderBy(h => h.FROM_DATE))
                _listPlacements.Items.Add(new System.Collections.Generic.KeyValuePair<StudentDetail.HOMESTAYRow, string>(homestay,
                    $"{homestay.FAMILY_NAME}: {homestay.FROM_DATE:d} to {homestay.TO_DATE:d}"));
            // Losing the selection disables Next, so SelectedPlacement is never read with nothing
            // selected.
            _listPlacements.SelectedIndexChanged += (s, e) => EnabledButtons = _listPlacements.SelectedIndex >= 0 ? WizardButtons.Next : WizardButtons.None;
            _pagePlacement.Controls.Add(_listPlacements);
            _pagePayment.Controls.AddRange(new Control[] {
                new Label { Text = "Period from", Location = new System.Drawing.Point(20, 13), AutoSize = true }, _dateFrom,
                new Label { Text = "Period to", Location = new System.Drawing.Point(20, 43), AutoSize = true }, _dateTo,
                new Label { Text = "Amount", Location = new System.Drawing.Point(20, 73), AutoSize = true }, _amount,
                new Label { Text = "Pay on", Location = new System.Drawing.Point(20, 103), AutoSize = true }, _datePay });
            PagePanel.Controls.Add(_pagePlacement);
            PagePanel.Controls.Add(_pagePayment);
            ShowPlacementPage();
        }

        /// <summary>
        /// The cast expects a selected item; the Next guard ensures one exists before OnNextPage
        /// reads this.
        /// </summary>
        private StudentDetail.HOMESTAYRow SelectedPlacement =>
            ((System.Collections.Generic.KeyValuePair<StudentDetail.HOMESTAYRow, string>)_listPlacements.SelectedItem).Key;

        private void ShowPlacementPage()
        {
            _pagePlacement.Visible = true;
            _pagePayment.Visible = false;
            StepTitle = "Placement";
            StepText = "Which placement is the payment for?";
            // Coming back with Back keeps the earlier selection, so Next is re-enabled at once.
            EnabledButtons = _listPlacements.SelectedIndex >= 0 ? WizardButtons.Next : WizardButtons.None;
        }

        protected override void OnNextPage()
        {
            _pagePlacement.Visible = false;
            _pagePayment.Visible = true;
            StepTitle = "Payment";
            StepText = "The period paid for, the amount and when it is paid.";
            // Each pass through Next resets the period to the placement's dates and the pay date
            // to today, which replaces any edits made before going Back.
            _dateFrom.Value = SelectedPlacement.FROM_DATE;
            _dateTo.Value = SelectedPlacement.TO_DATE;
            _datePay.Value = DateTime.Today;
            EnabledButtons = WizardButtons.Back | WizardButtons.Finish;
        }

        protected override void OnPrevPage() => ShowPlacementPage();

        protected override void OnFinished()
        {
            // Checked at Finish, so a bad entry keeps the wizard open on this page. An amount of
            // 0, or a period ending before it starts, for example from the 10th to the 9th, is
            // refused; ending on the start day is allowed.
            if (_amount.Value <= 0 || _dateTo.Value.Date < _dateFrom.Value.Date)
            {
                MessageBox.Show(this, "Please give an amount and a period that ends after it starts.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The placement is read once, so every parameter below comes from the same row.
            var placement = SelectedPlacement;
            using (var db = new StarsDB())
            using (SqlCommand command = db.NewCommand(
                "INSERT INTO HOMESTAY_PAYMENTS (STUD_NO, FAMILY_NO, HOMESTAY_NO, PERIOD_FROM, PERIOD_TO, NET_AMOUNT, PAY_DATE, PAID) " +
                "VALUES (@student, @family, @homestay, @from, @to, @amount, @payDate, 0)"))
            {
                command.Parameters.Add("@student", SqlDbType.Int).Value = _studentNo;
                command.Parameters.Add("@family", SqlDbType.Int).Value = placement.FAMILY_NO;
                command.Parameters.Add("@homestay", SqlDbType.Int).Value = placement.HOMESTAY_NO;
                command.Parameters.Add("@from", SqlDbType.DateTime).Value = _dateFrom.Value.Date;
                command.Parameters.Add("@to", SqlDbType.DateTime).Value = _dateTo.Value.Date;
                // Sent as SQL Money; the NumericUpDown keeps the value above 0 (checked above), at
                // most 1,000,000 and to two decimal places.
                command.Parameters.Add("@amount", SqlDbType.Money).Value = _amount.Value;
                command.Parameters.Add("@payDate", SqlDbType.DateTime).Value = _datePay.Value.Date;
                command.ExecuteNonQuery();
            }
            // Runs only after the insert succeeds; an exception from it skips the base call.
            base.OnFinished();
        }
    }
}
