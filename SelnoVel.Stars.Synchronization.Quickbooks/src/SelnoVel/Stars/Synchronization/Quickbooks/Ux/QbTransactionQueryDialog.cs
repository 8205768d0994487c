/*
 * Looks up one QuickBooks transaction by its ID and shows its details in a message box. Pressing
 * Enter in the ID box and clicking Search both run the same search. That search goes through a
 * TransactionSearch built once from the connection passed to the constructor. The caller owns that
 * connection and disconnects it after the dialog closes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using SelnoVel.Stars;
using SelnoVel.Stars.Synchronization.Quickbooks.Models;

namespace SelnoVel.Stars.Synchronization.Quickbooks.Ux
{
    internal partial class QbTransactionQueryDialog : Form
    {
        /// <summary>
        /// Created once per dialog and reused for every search made in it.
        /// </summary>
        private readonly TransactionSearch _transactionSearch;

        /// <summary>
        /// Private, so only the designer setup runs here. Callers must use the constructor that
        /// takes a connection, or _transactionSearch would be null when a search runs.
        /// </summary>
        private QbTransactionQueryDialog()
        {
            InitializeComponent();
        }

        internal QbTransactionQueryDialog(QuickbooksConnection connection)
            : this()
        {
            _transactionSearch = new TransactionSearch(connection);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DoSearch()
        {
            // Blank input is rejected before any QuickBooks query is made.
            if (String.IsNullOrEmpty(textTxnId.Text))
            {
                MessageBox.Show(this, "Please enter a Transaction ID", "QuickBooks Transaction Search", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            QbTransactionInfo result = _transactionSearch.FindByTxnId(textTxnId.Text);

            // A null result means no matching transaction, and the typed ID is echoed back in the
            // error.
            if (result == null)
            {
                MessageBox.Show(this, String.Format("A transaction with ID {0} was not found in QuickBooks", textTxnId.Text), "QuickBooks Transaction Search",
                MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            else
            {
                // The transaction ID and type are always listed, and every later line only when
                // its field is not null. A transaction with no memo or amount therefore gets a
                // shorter message.
                var message = new StringBuilder();
                message.AppendLine(String.Format("Transaction ID: {0}", textTxnId.Text));
                message.AppendLine(String.Format("Transaction Type: {0}", result.TransactionType.GetDescription()));
                // The date uses the short date pattern and the amount the currency format of the
                // current culture.
                if (result.TxnDate != null) message.AppendLine(String.Format("Transaction Date: {0:d}", result.TxnDate));
                if (result.RefNumber != null) message.AppendLine("Ref Number: " + result.RefNumber);
                if (result.Amount != null) message.AppendLine(String.Format("Amount: {0:c}", result.Amount));
                if(result.Memo != null) message.AppendLine(String.Format("Memo: {0}", result.Memo));
                
                MessageBox.Show(this, message.ToString(), "Quickbooks Transaction Search",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Select the text so the user can easily enter another ID
            textTxnId.SelectAll();
        }

        private void textTxnId_EnterPressed(object sender, EventArgs e)
        {
            DoSearch();
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            DoSearch();
        }
    }
}
