/*
 * Drives the invoice grid of the module enrolment window. It sums the invoice detail rows into
 * currency totals on the status bar. It also fills the row context menu, storing the clicked row
 * or group of rows in menu item Tags for their click handlers to read. The receipt info item
 * expects an int line id in its Tag.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters;
using SelnoVel.Stars.Services;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Data;
using SelnoVel.Stars.Business;
using SelnoVel.Stars.Forms.Dialogs;
using System.Data.SqlClient;

namespace SelnoVel.Stars.Forms
{
    internal partial class ModuleEnrolmentDetailsWindow : ActionsWindow
	{
        private void RecalculateInvoiceDetailsTotals()
        {
            // Each total sums one column over every row in the invoice details table, using the
            // current culture's currency format; an empty table shows zero.
            statusLabelInvoiceAmount.Text = languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL.Sum(i => i.NonCancelInvoiceAmount).ToString("c");
            statusLabelInvoiceReceived.Text = languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL.Sum(i => i.RECEIVED_AMOUNT).ToString("c");
            statusLabelInvoiceCredit.Text = languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL.Sum(i => i.NonCancelCreditAmount).ToString("c");
            statusLabelInvoiceDebit.Text = languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL.Sum(i => i.DEBIT_AMOUNT).ToString("c");
            statusLabelInvoiceBalance.Text = languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL.Sum(i => i.BALANCE).ToString("c");
            statusLabelInvoiceTax.Text = languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL.Sum(i => i.NonCancelTaxAmount).ToString("c");
        }

        private void receiptInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The cast throws if Tag is null or not a boxed int.
            var selectedLineId = (int)receiptInfoToolStripMenuItem.Tag;
            var dialog = new ReceiptInfoDialog(selectedLineId);
            dialog.ShowDialog(this);
        }

        private void FeesInvoiceData_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            var row = FeesInvoiceData.Rows[e.RowIndex].DataBoundItem;
            if (row is IGroupRow)
            {
                changeDueDateToolStripMenuItem.Visible = true;
                // Select is deferred, so the Tag holds a query over the group's rows that is
                // re-run each time it is enumerated.
                splitFeeToolStripMenuItem.Tag = ((IGroupRow)row).Rows
                    .Cast<DataRowView>()
                    .Select(r => (DataSets.LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)r.Row);
                // Both items share one Tag object, so split and due-date changes act on the same
                // rows.
                changeDueDateToolStripMenuItem.Tag = splitFeeToolStripMenuItem.Tag;
                e.ContextMenuStrip = InvoiceContextMenu;
            }
            else
            {
                changeDueDateToolStripMenuItem.Visible = true;
                // Here the Tag is a single typed row rather than a sequence, so handlers reading
                // it must accept both shapes.
                splitFeeToolStripMenuItem.Tag = (DataSets.LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)((DataRowView)row).Row;
                changeDueDateToolStripMenuItem.Tag = splitFeeToolStripMenuItem.Tag;
                e.ContextMenuStrip = InvoiceContextMenu;
            }
        }
    }
}
