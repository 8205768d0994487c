/*
 * Splits a selected invoice fee into several installments from a menu click on the tour group
 * window. The menu item's Tag holds either one invoice-detail row or a collection of them. For a
 * single row, the handler looks for a linked agent fee: a parent or child row joined through
 * PARENT_IND_NO, on the same invoice and with the same due date. If one is found, the user is
 * offered the choice of splitting both rows together. A dialog collects the new installments, and
 * each row's tax is shared out by installment amount with rounding leftovers spread a cent at a
 * time. The row's installment at its old due date is then replaced by the new ones, and the fee
 * and main views are reloaded.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SelnoVel.Stars.Forms
{
    partial class TourGroupDetailsWindow
    {
        /// <summary>
        /// Handles the split-fee menu command. All three branches pass the first tour group's
        /// course start and end dates to the dialog, and write to the database only when the dialog
        /// returns OK.
        /// </summary>
        private void splitFeeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Dialogs.InstallmentsSplitFeeDialog dialog;
            // A single row in the Tag leads to the single-fee or fee-plus-agent-fee split. Any
            // other Tag value is cast to a sequence of rows in the else branch.
            if (splitFeeToolStripMenuItem.Tag is SelnoVel.Stars.DataSets.LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)
            {
                SelnoVel.Stars.DataSets.LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow row = (SelnoVel.Stars.DataSets.LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)splitFeeToolStripMenuItem.Tag;
                // The fee definition number decides which way the link is searched. An agent fee
                // points to its parent through PARENT_IND_NO, while any other fee is the parent of
                // its agent fee.
                StarsDB.Enums.Financial.FeeDefNo rowType = (StarsDB.Enums.Financial.FeeDefNo)row.FEE_DEF_NO;

                // Counts linked rows on the same invoice and due date. Rows with a null
                // PARENT_IND_NO are skipped when looking for children, so reading that column does
                // not throw.
                int relatedCount = this.P_LIST_INVOICE_DETAILS_BY_ENROL.Where(
                    x => (rowType == StarsDB.Enums.Financial.FeeDefNo.Agent ?
                        x.INVOICE_DETAIL_NO == row.PARENT_IND_NO :
                        (!x.IsPARENT_IND_NONull() && x.PARENT_IND_NO == row.INVOICE_DETAIL_NO)) &&
                        x.INVOICE_NO == row.INVOICE_NO &&
                        x.DUE_DATE == row.DUE_DATE
                ).Count();

                // The question is shown only when exactly one linked row exists. With no match,
                // with several matches, or when the user answers No, the code falls through to
                // splitting this row alone.
                if (relatedCount == 1 && MessageBox.Show(this,
                    "There is a related " + (rowType == StarsDB.Enums.Financial.FeeDefNo.Agent ? "fee" : "agent fee") + " from this invoice with the same due date. Do you wish to split this fee and the agent fee together?",
                    "Split Fee", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Uses the same filter as the count above. Because the count was 1, Single
                    // succeeds here.
                    var relatedRow = this.P_LIST_INVOICE_DETAILS_BY_ENROL.Where(
                        x => (rowType == StarsDB.Enums.Financial.FeeDefNo.Agent ?
                            x.INVOICE_DETAIL_NO == row.PARENT_IND_NO :
                            (!x.IsPARENT_IND_NONull() && x.PARENT_IND_NO == row.INVOICE_DETAIL_NO)) &&
                            x.INVOICE_NO == row.INVOICE_NO &&
                            x.DUE_DATE == row.DUE_DATE
                    ).Single();

                    // Orders the pair as (fee, agent fee) whichever of the two was clicked, since
                    // the dialog constructor takes them in that order.
                    var feeRow = rowType == StarsDB.Enums.Financial.FeeDefNo.Agent ? relatedRow : row;
                    var agentFeeRow = rowType == StarsDB.Enums.Financial.FeeDefNo.Agent ? row : relatedRow;

                    dialog = new Dialogs.InstallmentsSplitFeeDialog(
                        this.DetailsCourseName.Text,
                        this.tourGroupDetail.TOUR_GROUPS[0].COURSE_ST_DATE,
                        this.tourGroupDetail.TOUR_GROUPS[0].COURSE_END_DATE,
                        row.DUE_DATE,
                        feeRow,
                        agentFeeRow
                    );

                    // Nothing is changed unless the dialog is accepted.
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        // One adapter serves every delete and insert below and is disposed when
                        // the block ends.
                        using (var tableAdapter = new SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter().NoTimeout())
                        {
                            // Each new installment carries the invoice-detail row it belongs to.
                            // Its tax share is the row's TAX_AMOUNT times the installment's
                            // fraction of INVOICE_AMOUNT, rounded. Grouping by row keeps the fee
                            // and the agent fee apart. ToList builds every SplitInstallmentInfo
                            // once, so later edits to Tax stick to those objects.
                            foreach (var group in dialog.NewEnrolInstallments.Select(
                                (installment) => new { installment, r = installment.INVOICE_DETAILSRow }).Select(
                                (a) => new { a, ratio = a.installment.Amount / a.r.INVOICE_AMOUNT }).Select(
                                (a) => new
                                {
                                    r = a.a.r,

                                    installment = new SplitInstallmentInfo()
                                    {
                                        DueDate = a.a.installment.DueDate,
                                        Amount = a.a.installment.Amount,
                                        Tax = (a.a.r.TAX_AMOUNT * a.ratio).CurrencyRound()
                                    }
                                }
                            ).GroupBy(i => i.r, i => i.installment).ToList())
                            {
                                // The group key is the invoice-detail row whose installments are
                                // being rebuilt.
                                var r = group.Key;
                                // Re-enumerates the stored group elements each time. The Sum, the
                                // cent loops and the insert loop therefore all see the same
                                // objects, and the inserts use the adjusted tax.
                                var installments = group.Select(i => i);

                                // missed is the rounding gap between the row's tax and the sum of
                                // the rounded shares. It is positive when too little tax was
                                // allotted and negative when too much was.
                                var missed = r.TAX_AMOUNT - installments.Sum(i => i.Tax);
                                var installmentsEnum = installments.GetEnumerator();

                                // Start at the beginning
                                installmentsEnum.MoveNext();

                                // Adds one cent per installment in turn until the gap closes. For
                                // example, with TAX_AMOUNT 10.00 and three equal installments, the
                                // ratio is one third each. If rounding gives 3.33 apiece, the sum
                                // is 9.99 and missed is 0.01, so the first installment becomes
                                // 3.34.
                                while (missed > 0)
                                {
                                    installmentsEnum.Current.Tax += 0.01m;
                                    missed -= 0.01m;

                                    // If there are no more installments, start again at the first
                                    if (!installmentsEnum.MoveNext())
                                    {
                                        // A fresh enumerator restarts the cycle. With a 4-cent gap
                                        // over three installments, the first installment gets 2
                                        // cents and the others 1 cent each.
                                        installmentsEnum.Dispose();
                                        installmentsEnum = installments.GetEnumerator();
                                        installmentsEnum.MoveNext();
                                    }
                                }

                                // Mirrors the loop above when the rounded shares add up to more
                                // than the row's tax, taking a cent off each installment in turn.
                                while (missed < 0)
                                {
                                    installmentsEnum.Current.Tax -= 0.01m;
                                    missed += 0.01m;

                                    // If there are no more installments, start again at the first
                                    if (!installmentsEnum.MoveNext())
                                    {
                                        installmentsEnum.Dispose();
                                        installmentsEnum = installments.GetEnumerator();
                                        installmentsEnum.MoveNext();
                                    }
                                }

                                // The last enumerator, whether or not it was replaced in a loop,
                                // is released here.
                                installmentsEnum.Dispose();

                                // Removes the row's installment at its current due date before the
                                // new ones are written, so the old amount is not kept alongside
                                // the split.
                                tableAdapter.P_DELETE_INVOICE_INSTALLMENT(r.INVOICE_DETAIL_NO, r.DUE_DATE);

                                // Writes each new installment with its due date, amount and
                                // adjusted tax against the same invoice detail.
                                foreach (var ni in installments)
                                    tableAdapter.P_UPDATE_OR_INSERT_IND_INSTALL(r.INVOICE_DETAIL_NO, ni.DueDate, ni.Amount, ni.Tax);
                            }
                        }

                        // Reloads the fee list and then the main view, so the grids show the
                        // stored installments.
                        RepopulateFees();
                        RepopulateMainView();
                    }
                }
                else
                {
                    // Single-fee split: the dialog receives only the fee name and the total
                    // amount, so its installments are not tied to a row.
                    dialog = new Dialogs.InstallmentsSplitFeeDialog(
                        this.DetailsCourseName.Text,
                        this.tourGroupDetail.TOUR_GROUPS[0].COURSE_ST_DATE,
                        this.tourGroupDetail.TOUR_GROUPS[0].COURSE_END_DATE,
                        row.DUE_DATE,
                        row.FEE_NAME,
                        row.INVOICE_AMOUNT
                    );

                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        using (var tableAdapter = new SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter().NoTimeout())
                        {
                            // Same tax apportioning as the paired case, but every installment
                            // belongs to the clicked row. Their ratios are measured against that
                            // row's INVOICE_AMOUNT.
                            var installments = dialog.NewInstallments.Select(
                                (installment) => new { installment, ratio = installment.Amount / row.INVOICE_AMOUNT }).Select(
                                (a) => new SplitInstallmentInfo()
                                {
                                    DueDate = a.installment.DueDate,
                                    Amount = a.installment.Amount,
                                    Tax = (row.TAX_AMOUNT * a.ratio).CurrencyRound()
                                }
                            ).ToList();

                            // The rounding gap for this one row is closed by the same cent-by-cent
                            // loops.
                            var missed = row.TAX_AMOUNT - installments.Sum(i => i.Tax);
                            var installmentsEnum = installments.GetEnumerator();

                            // Start at the beginning
                            installmentsEnum.MoveNext();

                            while (missed > 0)
                            {
                                installmentsEnum.Current.Tax += 0.01m;
                                missed -= 0.01m;

                                // If there are no more installments, start again at the first
                                if (!installmentsEnum.MoveNext())
                                {
                                    installmentsEnum.Dispose();
                                    installmentsEnum = installments.GetEnumerator();
                                    installmentsEnum.MoveNext();
                                }
                            }

                            while (missed < 0)
                            {
                                installmentsEnum.Current.Tax -= 0.01m;
                                missed += 0.01m;

                                // If there are no more installments, start again at the first
                                if (!installmentsEnum.MoveNext())
                                {
                                    installmentsEnum.Dispose();
                                    installmentsEnum = installments.GetEnumerator();
                                    installmentsEnum.MoveNext();
                                }
                            }

                            installmentsEnum.Dispose();

                            // Only the clicked row's installment at its original due date is
                            // replaced.
                            tableAdapter.P_DELETE_INVOICE_INSTALLMENT(row.INVOICE_DETAIL_NO, row.DUE_DATE);

                            foreach (var ni in installments)
                                tableAdapter.P_UPDATE_OR_INSERT_IND_INSTALL(row.INVOICE_DETAIL_NO, ni.DueDate, ni.Amount, ni.Tax);
                        }

                        RepopulateFees();
                        RepopulateMainView();
                    }
                }
            }
            else
            {
                // Several rows were selected. They are handed to the dialog together, and the
                // first row's due date serves as the due date shown.
                var multipleRows = (IEnumerable<SelnoVel.Stars.DataSets.LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow>)splitFeeToolStripMenuItem.Tag;

                // This constructor returns its installments through NewEnrolInstallments, each
                // tagged with its own row, as in the paired case.
                dialog = new Dialogs.InstallmentsSplitFeeDialog(
                    this.DetailsCourseName.Text,
                    this.tourGroupDetail.TOUR_GROUPS[0].COURSE_ST_DATE,
                    this.tourGroupDetail.TOUR_GROUPS[0].COURSE_END_DATE,
                    multipleRows.First().DUE_DATE,
                    multipleRows
                );

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    using (var tableAdapter = new SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter().NoTimeout())
                    {
                        // Groups the new installments by their source row so that each row's tax
                        // is apportioned and corrected on its own.
                        foreach (var group in dialog.NewEnrolInstallments.Select(
                            (installment) => new { installment, r = installment.INVOICE_DETAILSRow }).Select(
                            (a) => new { a, ratio = a.installment.Amount / a.r.INVOICE_AMOUNT }).Select(
                            (a) => new
                            {
                                r = a.a.r,

                                installment = new SplitInstallmentInfo()
                                {
                                    DueDate = a.a.installment.DueDate,
                                    Amount = a.a.installment.Amount,
                                    Tax = (a.a.r.TAX_AMOUNT * a.ratio).CurrencyRound()
                                }
                            }
                        ).GroupBy(i => i.r, i => i.installment).ToList())
                        {
                            var r = group.Key;
                            var installments = group.Select(i => i);

                            // Each group is balanced against its own row's TAX_AMOUNT, never
                            // against a total across rows.
                            var missed = r.TAX_AMOUNT - installments.Sum(i => i.Tax);
                            var installmentsEnum = installments.GetEnumerator();

                            // Start at the beginning
                            installmentsEnum.MoveNext();

                            while (missed > 0)
                            {
                                installmentsEnum.Current.Tax += 0.01m;
                                missed -= 0.01m;

                                // If there are no more installments, start again at the first
                                if (!installmentsEnum.MoveNext())
                                {
                                    installmentsEnum.Dispose();
                                    installmentsEnum = installments.GetEnumerator();
                                    installmentsEnum.MoveNext();
                                }
                            }

                            while (missed < 0)
                            {
                                installmentsEnum.Current.Tax -= 0.01m;
                                missed += 0.01m;

                                // If there are no more installments, start again at the first
                                if (!installmentsEnum.MoveNext())
                                {
                                    installmentsEnum.Dispose();
                                    installmentsEnum = installments.GetEnumerator();
                                    installmentsEnum.MoveNext();
                                }
                            }

                            installmentsEnum.Dispose();

                            // Deletes the installment at each row's own due date, which may differ
                            // from the first row's date given to the dialog.
                            tableAdapter.P_DELETE_INVOICE_INSTALLMENT(r.INVOICE_DETAIL_NO, r.DUE_DATE);

                            foreach (var ni in installments)
                                tableAdapter.P_UPDATE_OR_INSERT_IND_INSTALL(r.INVOICE_DETAIL_NO, ni.DueDate, ni.Amount, ni.Tax);
                        }
                    }

                    // The views are refreshed once after all rows have been written.
                    RepopulateFees();
                    RepopulateMainView();
                }
            }
        }
    }
}
