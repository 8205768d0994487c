/*
 * Builds an options form whose two text boxes are written to the configuration and saved only when
 * OK is clicked or Enter pressed; Cancel or Escape leaves the configuration as it was. The date
 * picker and the ignore, reset and logout buttons call the data provider as soon as they are
 * clicked, so Cancel does not undo them. The picker starts at the provider's earliest invoice
 * date.
 */
using System;
using System.Windows.Forms;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Ux
{
    /// <summary>
    /// QuickBooks options: the default check account and the Online gateway's address, saved on
    /// OK; resetting the sync, ignoring transactions before a date, and logging out of QuickBooks
    /// Online act at once.
    /// </summary>
    internal class QbOptionsDialog : Form
    {
        public QbOptionsDialog(IConfiguration configuration, IQbDataProvider qbDataProvider)
        {
            Text = "QuickBooks Options";
            Width = 320;
            Height = 380;
            var checkAccount = new TextBox { Text = configuration.DefaultCheckAccountName, Width = 280 };
            var gateway = new TextBox { Text = configuration.GatewayAddress, Width = 280 };
            var ignoreBefore = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 280 };
            // DateTimePicker throws when a value lies outside its MinDate..MaxDate range, so the
            // provider's date has to fall inside it.
            ignoreBefore.Value = qbDataProvider.GetMinInvoiceDate();
            var ignore = new Button { Text = "Ignore Transactions Before", Width = 280 };
            // Only the date part is passed: a picked value carrying a time of 14:20 reaches the
            // provider with its time set to midnight.
            ignore.Click += (s, e) => qbDataProvider.IgnoreTransactionsBefore(ignoreBefore.Value.Date);
            var reset = new Button { Text = "Reset Sync", Width = 280 };
            reset.Click += (s, e) =>
            {
                if (MessageBox.Show(this, "Every transaction will be synced again as new. Continue?", Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    qbDataProvider.ResetSync();
            };
            // Enabled is fixed from the connection type read when the form is built; a later
            // change of type while the form is open does not update it.
            var logout = new Button { Text = "Log Out of QuickBooks Online", Width = 280, Enabled = configuration.ConnectionType == ConnectionType.Online };
            logout.Click += (s, e) => qbDataProvider.QboLogout();
            var ok = new Button { Text = "OK", Width = 135, DialogResult = DialogResult.OK };
            // Enter also runs this handler, because AcceptButton performs a click on OK.
            ok.Click += (s, e) =>
            {
                configuration.DefaultCheckAccountName = checkAccount.Text;
                configuration.GatewayAddress = gateway.Text;
                configuration.Save();
            };
            var cancel = new Button { Text = "Cancel", Width = 135, DialogResult = DialogResult.Cancel };
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            layout.Controls.AddRange(new Control[]
            {
                new Label { Text = "Default check account:", AutoSize = true }, checkAccount,
                new Label { Text = "QuickBooks Online gateway address:", AutoSize = true }, gateway,
                ignoreBefore, ignore, reset, logout, ok, cancel
            });
            Controls.Add(layout);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
