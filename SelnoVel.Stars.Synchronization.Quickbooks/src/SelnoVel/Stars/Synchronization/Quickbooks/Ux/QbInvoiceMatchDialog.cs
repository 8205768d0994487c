/*
 * Shows a modal list of QuickBooks invoices that may match one STARS invoice, with Match, New and
 * Ignore buttons. Each button closes the dialog with OK and records its choice in UserResult.
 * Match also stores the selected invoice in ChosenCandidate. Closing the window any other way
 * leaves UserResult at Ignore.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Ux
{
    /// <summary>
    /// Lists the QuickBooks invoices that may be this invoice: the user matches one, adds the
    /// invoice as new, or ignores it.
    /// </summary>
    internal class QbInvoiceMatchDialog : Form
    {
        private readonly Label _instructions = new Label { Dock = DockStyle.Top, Height = 48 };

        public QbInvoiceMatchDialog(ReadOnlyCollection<QbInvoice> candidates, Invoice invoice)
        {
            Text = $"Invoice #{invoice.InvoiceNo} of {invoice.InvoiceDate:d}, {invoice.Customer?.FullName}";
            Width = 500;
            Height = 350;
            var list = new ListBox { Dock = DockStyle.Fill, DisplayMember = "QbRefNumber" };
            foreach (var candidate in candidates)
                list.Items.Add(candidate);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            foreach (var choice in new[] { QbInvoiceMatchDialogResult.Match, QbInvoiceMatchDialogResult.New, QbInvoiceMatchDialogResult.Ignore })
            {
                var button = new Button { Text = choice.ToString(), DialogResult = DialogResult.OK };
                // choice is declared inside the loop, so each handler captures its own value.
                // Pressing Match with no row selected leaves ChosenCandidate null.
                button.Click += (s, e) => { UserResult = choice; ChosenCandidate = choice == QbInvoiceMatchDialogResult.Match ? (QbInvoice)list.SelectedItem : null; };
                buttons.Controls.Add(button);
            }
            Controls.AddRange(new Control[] { list, buttons, _instructions });
            UserResult = QbInvoiceMatchDialogResult.Ignore;
        }

        /// <summary>
        /// Setting it fills the label at the top of the dialog.
        /// </summary>
        public string Instructions
        {
            get { return _instructions.Text; }
            set { _instructions.Text = value; }
        }

        public QbInvoice ChosenCandidate { get; private set; }

        public QbInvoiceMatchDialogResult UserResult { get; private set; }
    }
}
