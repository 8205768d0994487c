/*
 * Splits one invoice installment, or a set of selected ones, into several new installments with
 * new due dates and amounts, and writes them back through the query adapter. The handler reads the
 * menu item's Tag to choose a path: a single row, a single row with its linked agent or main fee,
 * or a collection of rows. Each path opens InstallmentsSplitFeeDialog, gives each new piece a
 * share of the original tax in proportion to its amount, and pushes leftover cents so each
 * detail's pieces add up to its stored tax. It then deletes the old installment, writes the new
 * ones and reloads the fee and main views.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums.Financial;
using System.Data;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters;
using SelnoVel.Stars.Forms.Dialogs;

namespace SelnoVel.Stars.Forms
{
    internal partial class ModuleEnrolmentDetailsWindow : ActionsWindow
    {
        private void splitFeeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The Tag holds either one invoice detail row or an enumerable of rows. Any Tag that
            // is not a single row is treated as the collection in the else branch.
            if (splitFeeToolStripMenuItem.Tag is LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)
            {
                LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow row = (LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)splitFeeToolStripMenuItem.Tag;

                // The numeric FEE_DEF_NO is cast to the FeeDefNo enum so the row can be compared
                // against FeeDefNo.Agent below.
                FeeDefNo rowType = (FeeDefNo)(row.FEE_DEF_NO);

                // An agent row looks up its parent, the row whose INVOICE_DETAIL_NO equals its
                // PARENT_IND_NO. Any other row looks for children whose PARENT_IND_NO points back
                // at it, skipping rows with a null parent. Both must also share the invoice and
                // due date. The query is deferred, so Count and Single each run it again.
                var relatedRows = from x in languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL
                                  where (rowType == FeeDefNo.Agent ?
                                    x.INVOICE_DETAIL_NO == row.PARENT_IND_NO : !x.IsPARENT_IND_NONull() && x.PARENT_IND_NO == row.INVOICE_DETAIL_NO)
                                  && x.INVOICE_NO == row.INVOICE_NO
                                  && x.DUE_DATE == row.DUE_DATE
                                  select x;

                // Because of the short-circuit, the prompt only appears when exactly one related
                // row matches. With none, several, or a No answer, control goes to the single-fee
                // split in the else branch.
                if (relatedRows.Count() == 1 && MessageBox.Show(this, $"There is a related {(rowType == FeeDefNo.Agent ? "fee" : "agent fee")} from this invoice with the same due date. Do you wish to split this fee and the agent fee together?", "Split Fee", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    var related = relatedRows.Single();
                    // Whichever row was clicked, feeRow ends up as the main fee and agentRow as
                    // the agent fee before both go to the dialog.
                    var feeRow = rowType == FeeDefNo.Agent ? related : row;
                    var agentRow = rowType == FeeDefNo.Agent ? row : related;

                    // Course name and start and end dates come from the first MODULE_ENROL_DETAIL
                    // row. The clicked row's due date is the date being split.
                    InstallmentsSplitFeeDialog dialog = new InstallmentsSplitFeeDialog(languageEnrolDetail.MODULE_ENROL_DETAIL[0].COURSE_NAME, languageEnrolDetail.MODULE_ENROL_DETAIL[0].ST_DATE, languageEnrolDetail.MODULE_ENROL_DETAIL[0].END_DATE, row.DUE_DATE, feeRow, agentRow);

                    if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        using (QueriesTableAdapter qta = new QueriesTableAdapter().NoTimeout())
                        {
                            // Each new installment carries the invoice detail row it belongs to,
                            // so pieces of the fee and of the agent fee can be told apart and
                            // taxed separately.
                            var newInstallments =
                                from installment in dialog.NewEnrolInstallments
                                select new { installment, r = installment.INVOICE_DETAILSRow };

                            // The ratio is this piece's share of its own detail's full amount. For
                            // example, 100 out of an INVOICE_AMOUNT of 300 gives one third.
                            var newInstallmentsWithRatios =
                                from a in newInstallments
                                select new { a, ratio = a.installment.Amount / a.r.INVOICE_AMOUNT };

                            // Tax is that detail's TAX_AMOUNT times the ratio, passed through
                            // CurrencyRound with midpoints rounded away from zero. A tax of 10.00
                            // at one third gives 3.3333, which rounds to 3.33.
                            var newInstallmentTaxes =
                                from a in newInstallmentsWithRatios
                                select new
                                {
                                    r = a.a.r,
                                    installment = new SplitInstallmentInfo
                                    {
                                        DueDate = a.a.installment.DueDate,
                                        Amount = a.a.installment.Amount,
                                        Tax = DecimalExtensionMethods.CurrencyRound((a.a.r.TAX_AMOUNT * a.ratio), MidpointRounding.AwayFromZero)
                                    }
                                };

                            // Grouping is keyed on the detail row object, so each fee and agent
                            // fee gets its own list of pieces and its own rounding correction.
                            var groupedInstallments = newInstallmentTaxes.GroupBy(i => i.r, i => i.installment).ToList();

                            // correct for bizarro rounding when recombining taxes
                            foreach (var invoiceGroup in groupedInstallments)
                            {
                                var invoice = invoiceGroup.Key;
                                // The group is copied into a list so the tax adjustments below
                                // change objects that the write loop later reads, and so the
                                // enumerator can be restarted.
                                var idList = invoiceGroup.Select(i => i).ToList();
                                // This is the difference between the stored tax and the sum of the
                                // rounded pieces. For three pieces of 3.33 against 10.00, it is
                                // 0.01.
                                var totalTax = invoice.TAX_AMOUNT - idList.Sum(i => i.Tax);
                                var enumerator = idList.GetEnumerator();
                                enumerator.MoveNext();
                                // A positive remainder is handed out one cent at a time, starting
                                // with the first piece and wrapping back to the start when the
                                // list ends. In the example, the first piece becomes 3.34 and the
                                // sum is 10.00 again.
                                while (totalTax > 0m)
                                {
                                    enumerator.Current.Tax += 0.01m;
                                    totalTax -= 0.01m;
                                    if (!enumerator.MoveNext())
                                    {
                                        enumerator.Dispose();
                                        enumerator = idList.GetEnumerator();
                                        enumerator.MoveNext();
                                    }
                                }
                                // A negative remainder takes cents back the same way. For example,
                                // tax 0.05 split in halves rounds to 0.03 and 0.03, giving -0.01,
                                // so the first piece drops to 0.02.
                                while (totalTax < 0m)
                                {
                                    enumerator.Current.Tax -= 0.01m;
                                    totalTax += 0.01m;
                                    if (!enumerator.MoveNext())
                                    {
                                        enumerator.Dispose();
                                        enumerator = idList.GetEnumerator();
                                        enumerator.MoveNext();
                                    }
                                }
                                enumerator.Dispose();

                                // The old installment is deleted using the detail number and that
                                // detail's own due date. Then each adjusted piece is written for
                                // the same detail number with its new due date, amount and tax.
                                qta.P_DELETE_INVOICE_INSTALLMENT(invoice.INVOICE_DETAIL_NO, invoice.DUE_DATE);
                                foreach (var installment in idList)
                                {
                                    qta.P_UPDATE_OR_INSERT_IND_INSTALL(invoice.INVOICE_DETAIL_NO, installment.DueDate, installment.Amount, installment.Tax);
                                }
                            }
                        }

                        // The fee list and main view are reloaded only after the dialog returned
                        // OK and the adapter block has finished all its writes.
                        RepopulateFees();
                        RepopulateMainView();
                    }
                }
                else
                {
                    // On this path the dialog only gets the fee's name and full amount, with no
                    // linked rows, so it produces plain NewInstallments rather than per-row ones.
                    InstallmentsSplitFeeDialog dialog = new InstallmentsSplitFeeDialog(languageEnrolDetail.MODULE_ENROL_DETAIL[0].COURSE_NAME, languageEnrolDetail.MODULE_ENROL_DETAIL[0].ST_DATE, languageEnrolDetail.MODULE_ENROL_DETAIL[0].END_DATE, row.DUE_DATE, row.FEE_NAME, row.INVOICE_AMOUNT);

                    if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        using (QueriesTableAdapter qta = new QueriesTableAdapter().NoTimeout())
                        {
                            // Every piece here belongs to the clicked row, so each ratio uses that
                            // row's INVOICE_AMOUNT.
                            var newInstallments =
                                from installment in dialog.NewInstallments
                                select new { installment, ratio = installment.Amount / row.INVOICE_AMOUNT };

                            var newInstallmentTaxes =
                                from installment in newInstallments
                                select new SplitInstallmentInfo
                                {
                                    DueDate = installment.installment.DueDate,
                                    Amount = installment.installment.Amount,
                                    Tax = DecimalExtensionMethods.CurrencyRound((row.TAX_AMOUNT * installment.ratio), MidpointRounding.AwayFromZero)
                                };

                            var idList = newInstallmentTaxes.ToList();

                            // This runs the same cent-by-cent correction as the linked path, over
                            // a single list, so the pieces' taxes add up to the row's TAX_AMOUNT.
                            var totalTax = row.TAX_AMOUNT - idList.Sum(i => i.Tax);
                            var enumerator = idList.GetEnumerator();
                            enumerator.MoveNext();
                            while (totalTax > 0m)
                            {
                                enumerator.Current.Tax += 0.01m;
                                totalTax -= 0.01m;
                                if (!enumerator.MoveNext())
                                {
                                    enumerator.Dispose();
                                    enumerator = idList.GetEnumerator();
                                    enumerator.MoveNext();
                                }
                            }
                            while (totalTax < 0m)
                            {
                                enumerator.Current.Tax -= 0.01m;
                                totalTax += 0.01m;
                                if (!enumerator.MoveNext())
                                {
                                    enumerator.Dispose();
                                    enumerator = idList.GetEnumerator();
                                    enumerator.MoveNext();
                                }
                            }
                            enumerator.Dispose();

                            // The clicked row's installment at its due date is deleted, and then
                            // each piece is written against the same INVOICE_DETAIL_NO.
                            qta.P_DELETE_INVOICE_INSTALLMENT(row.INVOICE_DETAIL_NO, row.DUE_DATE);
                            foreach (var installment in idList)
                            {
                                qta.P_UPDATE_OR_INSERT_IND_INSTALL(row.INVOICE_DETAIL_NO, installment.DueDate, installment.Amount, installment.Tax);
                            }
                        }

                        RepopulateFees();
                        RepopulateMainView();
                    }

                }
            }
            else
            {
                // Here the Tag is assumed to be a collection of selected detail rows, which may
                // belong to different invoice details.
                var selectedRows = (IEnumerable<LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow>)splitFeeToolStripMenuItem.Tag;

                // The first selected row supplies the due date shown in the dialog. The whole
                // selection is passed so the dialog can return pieces tied to each row.
                InstallmentsSplitFeeDialog dialog = new InstallmentsSplitFeeDialog(languageEnrolDetail.MODULE_ENROL_DETAIL[0].COURSE_NAME, languageEnrolDetail.MODULE_ENROL_DETAIL[0].ST_DATE, languageEnrolDetail.MODULE_ENROL_DETAIL[0].END_DATE, selectedRows.First().DUE_DATE, selectedRows);

                if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    using (QueriesTableAdapter qta = new QueriesTableAdapter().NoTimeout())
                    {
                        // The pieces here are processed exactly as on the linked-fee path. Each
                        // keeps its own detail row, so tax is split per row.
                        var newInstallments =
                            from installment in dialog.NewEnrolInstallments
                            select new { installment, r = installment.INVOICE_DETAILSRow };

                        var newInstallmentsWithRatios =
                            from a in newInstallments
                            select new { a, ratio = a.installment.Amount / a.r.INVOICE_AMOUNT };

                        var newInstallmentTaxes =
                            from a in newInstallmentsWithRatios
                            select new
                            {
                                r = a.a.r,
                                installment = new SplitInstallmentInfo
                                {
                                    DueDate = a.a.installment.DueDate,
                                    Amount = a.a.installment.Amount,
                                    Tax = DecimalExtensionMethods.CurrencyRound((a.a.r.TAX_AMOUNT * a.ratio), MidpointRounding.AwayFromZero)
                                }
                            };

                        // There is one group per selected detail row, so each row's tax is
                        // corrected and rewritten on its own.
                        var groupedInstallments = newInstallmentTaxes.GroupBy(i => i.r, i => i.installment).ToList();

                        // correct for bizarro rounding when recombining taxes
                        foreach (var invoiceGroup in groupedInstallments)
                        {
                            var invoice = invoiceGroup.Key;
                            var idList = invoiceGroup.Select(i => i).ToList();
                            // This remainder is per detail row. The cents are spread only over
                            // that row's pieces, never across rows.
                            var totalTax = invoice.TAX_AMOUNT - idList.Sum(i => i.Tax);
                            var enumerator = idList.GetEnumerator();
                            enumerator.MoveNext();
                            while (totalTax > 0m)
                            {
                                enumerator.Current.Tax += 0.01m;
                                totalTax -= 0.01m;
                                if (!enumerator.MoveNext())
                                {
                                    enumerator.Dispose();
                                    enumerator = idList.GetEnumerator();
                                    enumerator.MoveNext();
                                }
                            }
                            while (totalTax < 0m)
                            {
                                enumerator.Current.Tax -= 0.01m;
                                totalTax += 0.01m;
                                if (!enumerator.MoveNext())
                                {
                                    enumerator.Dispose();
                                    enumerator = idList.GetEnumerator();
                                    enumerator.MoveNext();
                                }
                            }
                            enumerator.Dispose();

                            // Each group deletes its own row's old installment before writing that
                            // row's new pieces.
                            qta.P_DELETE_INVOICE_INSTALLMENT(invoice.INVOICE_DETAIL_NO, invoice.DUE_DATE);
                            foreach (var installment in idList)
                            {
                                qta.P_UPDATE_OR_INSERT_IND_INSTALL(invoice.INVOICE_DETAIL_NO, installment.DueDate, installment.Amount, installment.Tax);
                            }
                        }
                    }

                    // The views reload once, after every group has been written and the adapter
                    // has been disposed.
                    RepopulateFees();
                    RepopulateMainView();
                }
            }
        }
    }
}
