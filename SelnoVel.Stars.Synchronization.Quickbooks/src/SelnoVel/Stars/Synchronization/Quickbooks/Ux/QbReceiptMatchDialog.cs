/*
 * Shows the candidate allocations in a list labelled by their QbRefNumber, with a row of Match,
 * New and Ignore buttons. Each button closes the dialog with OK after recording the choice in
 * UserResult and, for Match, the selected allocation in ChosenAllocation. The details button opens
 * the receipt's details without closing the dialog.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Ux
{
    /// <summary>
    /// Lists the QuickBooks payments that may be this receipt: the user matches one, adds the
    /// receipt as new, or ignores it. The receipt's details can be opened from here.
    /// </summary>
    internal class QbReceiptMatchDialog : Form
    {
        private readonly Label _instructions = new Label { Dock = DockStyle.Top, Height = 48 };

        public QbReceiptMatchDialog(ReadOnlyCollection<ReceiptAllocation> allocations, DateTime receiptDate, int receiptNo, IExtensibleUx extensibleUx)
        {
            Text = $"Receipt #{receiptNo} of {receiptDate:d}";
            Width = 500;
            Height = 350;
            var list = new ListBox { Dock = DockStyle.Fill, DisplayMember = "QbRefNumber" };
            foreach (var allocation in allocations)
                list.Items.Add(allocation);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            // Each button's handler captures its own choice, since the foreach variable is a fresh
            // one on each pass.
            foreach (var choice in new[] { QbReceiptMatchDialogResult.Match, QbReceiptMatchDialogResult.New, QbReceiptMatchDialogResult.Ignore })
            {
                var button = new Button { Text = choice.ToString(), DialogResult = DialogResult.OK };
                // With no list item selected, Match leaves ChosenAllocation null; New and Ignore
                // always set it to null.
                button.Click += (s, e) => { UserResult = choice; ChosenAllocation = choice == QbReceiptMatchDialogResult.Match ? (ReceiptAllocation)list.SelectedItem : null; };
                buttons.Controls.Add(button);
            }
            var details = new Button { Text = "Receipt Details..." };
            details.Click += (s, e) => extensibleUx.ShowReceiptDetailsDialog(this, receiptNo);
            buttons.Controls.Add(details);
            // The Fill list is added first so that, by WinForms docking order, it takes only the
            // space the bottom bar and top label leave.
            Controls.AddRange(new Control[] { list, buttons, _instructions });
            // Closing the window without pressing a button keeps this Ignore result.
            UserResult = QbReceiptMatchDialogResult.Ignore;
        }

        public string Instructions
        {
            get { return _instructions.Text; }
            set { _instructions.Text = value; }
        }

        public ReceiptAllocation ChosenAllocation { get; private set; }

        public QbReceiptMatchDialogResult UserResult { get; private set; }
    }
}
