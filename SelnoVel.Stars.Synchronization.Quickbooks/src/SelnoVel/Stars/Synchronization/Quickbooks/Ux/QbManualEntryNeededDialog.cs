/*
 * Shows one transaction that the sync could not enter by itself and writes the user's choice back
 * onto the event args the dialog was built from. The public constructor picks a layout from the
 * transaction's runtime type: agent credits and invoice discounts fill the generic info group,
 * invoices fill the invoice group and its line-item grid, and any other type throws. Both fill
 * paths end in PopulateCore, which sets the shared option and instruction texts. When OK is
 * pressed, DoOk sets the chosen DialogResult on both the form and _eventArgs, so the caller can
 * read the outcome from either.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Ux
{
    internal partial class QbManualEntryNeededDialog : Form
    {
        /// <summary>
        /// Source of every displayed text and of the Verify check, and the place where the final
        /// result is stored.
        /// </summary>
        private readonly ManualEntryNeededEventArgs _eventArgs;

        private QbManualEntryNeededDialog()
        {
            InitializeComponent();
            // Starts as Cancel, so a close that does not go through DoOk reports Cancel. This
            // matches radioCancel, which the designer marks as checked.
            DialogResult = DialogResult.Cancel;
            radioCancel.Focus();
        }

        public QbManualEntryNeededDialog(ManualEntryNeededEventArgs args) : this()
        {
            _eventArgs = args;
            // Only agent credits are handled. Any other credit throws from the constructor, so no
            // dialog is ever created for it.
            if (args.Transaction is Credit credit)
            {
                if (!credit.IsAgentCredit) throw new ArgumentException("Unsupported credit type.");
                else PopulateText(credit.InvoiceNo, credit.CreditDate, credit.Amount, credit.Customer.FullName, "Agent Fee Credit", args.IgnoreText, args.OkText,
                     $"Vendor: {credit.Agent.FullName}", args.ShortUserInstructions);
            }
            else if (args.Transaction is InvoiceDiscount discount)
            {
                // A discount shows its parent invoice's number, date and customer, but the amount
                // of its own detail line, with that line's item code as the extra info.
                PopulateText(discount.Invoice.InvoiceNo, discount.Invoice.InvoiceDate, discount.InvoiceDetail.Amount, discount.Invoice.Customer.FullName,
                    "Discount", args.IgnoreText, args.OkText, $"Item: {discount.InvoiceDetail.Item.Code}", args.ShortUserInstructions);
            }
            else if (args.Transaction is Invoice invoice)
            {
                // The amount shown is the sum of the line amounts. For example, lines of 40.00 and
                // 60.00 show an Amount of 100.00, and the memo goes into labelInvoiceDetails.
                PopulateInvoiceText(invoice.InvoiceNo, invoice.InvoiceDate, invoice.InvoiceDetails.Sum(x => x.Amount), invoice.InvoiceDetails, args.IgnoreText, args.OkText,
                    invoice.Memo, args.ShortUserInstructions);
            }
            else
            {
                throw new ArgumentException("Unsupported transaction type.");
            }
        }

        private void PopulateText(int invoiceNo, DateTime date, decimal amount, string customer, string transactionType, string ignoreText, string okText, string otherInfo, string shortUserInstructions)
        {
            // Both groups are toggled because they take up the same area of the form, so only one
            // of them may be visible.
            groupGenericTxnInfo.Visible = true;
            groupInvoiceTxnInfo.Visible = false;

            labelInvoiceNo.Text = $"Invoice No: {invoiceNo}";
            labelDate.Text = $"Date: {date.ToShortDateString()}";
            labelAmount.Text = $"Amount: {amount.ToUnroundedCurrencyString()}";
            labelCustomer.Text = $"Customer: {customer}";
            labelTransactionType.Text = $"Transaction Type: {transactionType}";
            labelOtherInfo.Text = otherInfo;

            PopulateCore(ignoreText, okText, shortUserInstructions);
        }

        private void PopulateInvoiceText(int invoiceNo, DateTime date, decimal amount, System.Collections.Generic.IEnumerable<InvoiceDetail> lineItems, string ignoreText, string okText, string otherInfo, string shortUserInstructions)
        {
            groupGenericTxnInfo.Visible = false;
            groupInvoiceTxnInfo.Visible = true;

            labelInvoiceInvoiceNo.Text = $"Invoice No: {invoiceNo}";
            labelInvoiceDate.Text = $"Date: {date.ToShortDateString()}";
            labelInvoiceAmount.Text = $"Amount: {amount.ToUnroundedCurrencyString()}";
            // The anonymous property names Item, Qty and Amount match the columns'
            // DataPropertyName values, which binds each field to its column. ToList turns the
            // query into a list, because DataGridView binding needs a list source rather than a
            // lazy sequence.
            dataGridViewLineItems.DataSource = lineItems.Select(x => new { Item = x.Item.Code, Qty = x.Quantity, Amount = x.Amount }).ToList();
            labelInvoiceDetails.Text = otherInfo;

            PopulateCore(ignoreText, okText, shortUserInstructions);
        }

        private void PopulateCore(string ignoreText, string okText, string shortUserInstructions)
        {
            labelIgnore.Text = ignoreText;
            labelOk.Text = okText;
            labelInstructions.Text = shortUserInstructions;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DoOk();
        }

        private void DoOk()
        {
            // Cancel and Ignore close at once, setting the result on the form and on the args
            // together.
            if (radioCancel.Checked)
            {
                DialogResult = _eventArgs.DialogResult = DialogResult.Cancel;
                Close();
            }
            else if (radioIgnore.Checked)
            {
                DialogResult = _eventArgs.DialogResult = DialogResult.Ignore;
                Close();
            }
            else if (radioOk.Checked)
            {
                // Only the OK choice is checked. If Verify fails, the error is shown and the
                // dialog stays open with no result set, so the user can finish the entry or pick
                // another option.
                if (_eventArgs.Verify())
                {
                    DialogResult = _eventArgs.DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    MessageBox.Show(this, _eventArgs.VerifyFailedText, "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// The texts sit in a separate table column from the radio buttons, so clicking a text
        /// selects its matching button.
        /// </summary>
        private void labelCancel_Click(object sender, EventArgs e)
        {
            radioCancel.Checked = true;
            radioCancel.Focus();
        }

        private void labelOk_Click(object sender, EventArgs e)
        {
            radioOk.Checked = true;
            radioOk.Focus();
        }

        private void labelIgnore_Click(object sender, EventArgs e)
        {
            radioIgnore.Checked = true;
            radioIgnore.Focus();
        }

        /// <summary>
        /// This handler is attached to linkLabel2 in the designer and shows the detailed entry
        /// steps from the args.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show(this, _eventArgs.DetailedUserInstructions, "Transaction Entry Instructions",
                       MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void linkWhy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The built-in explanation is used only when the args supply no specific reason.
            var text = _eventArgs.EntryNeededReason ?? "The most common reason Stars cannot automatically sync a transaction is if the linked invoice is older than the initial sync date (specified during the initial sync).\n\n" +
                "QuickBooks requires an invoice to be linked to some transactions, like this one. However, because Stars has been specifically instructed not to sync with that invoice, Stars does not know how (or even if) it was entered. Therefore, Stars does not know how to instruct QuickBooks and the transaction must be entered manually.";

            MessageBox.Show(this, text, "Why is Stars unable to sync a transaction?",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
