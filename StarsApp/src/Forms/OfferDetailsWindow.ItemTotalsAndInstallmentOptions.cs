/*
 * Keeps the offer's item grid and its footer totals showing net, tax, discount and commission
 * figures taken from the live item rows, and links the simple installment radio buttons for
 * tuition and other items so that sub-options and their parent options stay consistent. Checking a
 * sub-option checks its parent, unchecking a parent clears its sub-options, and editing a date or
 * count box checks its own sub-option, so one change can pass through several of these handlers.
 * The installments context menu stores the clicked row or group in its items' Tag, and the click
 * handlers read it back to pick an overload. Word merge tracing writes timestamped lines to a temp
 * log file, opened and closed by the initialize and close methods.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB;
using static SelnoVel.Stars.StarsDB.Enums;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms
{
    internal partial class OfferDetailsWindow : ActionsWindow
    {
        /// <summary>
        /// Recomputes every footer total from scratch on any list change. AMOUNT includes tax, so
        /// AMOUNT - TAX_AMOUNT is the net figure. Example: AMOUNT 110, TAX 10, DISC 22, DISC_TAX 2
        /// gives total 88, tax 8, subtotal 80, discount 20 and amount 100.
        /// </summary>
        private void oFFERITEMBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {

            // Deleted and detached rows are left out so the sums cover only rows still in the
            // table. The query is lazy, so each Sum below enumerates the rows again.
            var items = offerDetail.OFFER_ITEM.Where(i => i.RowState != DataRowState.Deleted && i.RowState != DataRowState.Detached);
            // The "c" format uses the current culture's currency symbol and decimals.
            statusLabelTotal.Text = items.Sum(i => i.AMOUNT - i.DISC_AMOUNT).ToString("c");
            statusLabelTax.Text = items.Sum(i => i.TAX_AMOUNT - i.DISC_TAX_AMOUNT).ToString("c");
            statusLabelSubtotal.Text = items.Sum(i => i.AMOUNT - i.TAX_AMOUNT - (i.DISC_AMOUNT - i.DISC_TAX_AMOUNT)).ToString("c");
            statusLabelDiscount.Text = items.Sum(i => i.DISC_AMOUNT - i.DISC_TAX_AMOUNT).ToString("c");
            statusLabelCommission.Text = items.Sum(i => i.COMMISSION_AMOUNT).ToString("c");
            statusLabelAmount.Text = items.Sum(i => i.AMOUNT - i.TAX_AMOUNT).ToString("c");

            
        }

        /// <summary>
        /// Replaces the stored amounts in several columns with derived net figures and builds
        /// readable period text. Group rows and columns not named in the switch keep the grid's
        /// default formatting.
        /// </summary>
        private void ItemDataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // A row index outside the grid's rows makes the handler leave the cell alone
                // instead of throwing.
                if (ItemDataGrid.Rows[e.RowIndex].DataBoundItem is IGroupRow)
                    return;
            }
            catch (IndexOutOfRangeException)
            {
                return;
            }
            catch (ArgumentOutOfRangeException)
            {
                return;
            }

            // Any row that isn't a group row is assumed to be a DataRowView over an offer item
            // row.
            var item = (OfferDetail.OFFER_ITEMRow)((DataRowView)ItemDataGrid.Rows[e.RowIndex].DataBoundItem).Row;

            switch (ItemDataGrid.Columns[e.ColumnIndex].Name)
            {
                
                case "aMOUNTDataGridViewTextBoxColumn":
                    // Net of tax, before any discount.
                    e.Value = (item.AMOUNT - item.TAX_AMOUNT).ToString("c");
                    e.FormattingApplied = true;
                    break;
                case "tAXAMOUNTDataGridViewTextBoxColumn":
                    // Tax remaining after the discount's tax share is taken off.
                    e.Value = (item.TAX_AMOUNT - item.DISC_TAX_AMOUNT).ToString("c");
                    e.FormattingApplied = true;
                    break;
                case "sUBAMOUNTDataGridViewTextBoxColumn":
                    // Net amount after discount, matching the footer subtotal.
                    e.Value = ((item.AMOUNT - item.TAX_AMOUNT) - (item.DISC_AMOUNT - item.DISC_TAX_AMOUNT)).ToString("c");
                    e.FormattingApplied = true;
                    break;
                case "dISCAMOUNTDataGridViewTextBoxColumn":
                    e.Value = (item.DISC_AMOUNT - item.DISC_TAX_AMOUNT).ToString("c");
                    e.FormattingApplied = true;
                    break;
                case "tOTALAMOUNTDataGridViewTextBoxColumn":
                    // Gross amount after discount, matching the footer total.
                    e.Value = (item.AMOUNT - item.DISC_AMOUNT).ToString("c");
                    e.FormattingApplied = true;
                    break;
                case "pERIOD_LENGTHDataGridViewTextBoxColumn":
                    // Product types not handled below leave FormattingApplied false, so the raw
                    // period value is shown.
                    switch ((ProductType)item.PRODUCT_TYPE_NO)
                    {
                        case ProductType.Course:
                            {
                                // A zero period means no week limit. A null or zero module count
                                // means no lesson limit. Both at zero show "Unlimited".
                                if (item.PERIOD_LENGTH == 0) // Length is unlimited
                                {
                                    if (item.IsMODULE_COUNTNull() || item.MODULE_COUNT == 0) // Lessons is unlimited too
                                        e.Value = "Unlimited";
                                    else
                                        e.Value = item.MODULE_COUNT + Util.SmartPlural(item.MODULE_COUNT, " lesson");
                                }
                                else
                                {
                                    // Example: period 10 and 20 modules gives 10 with
                                    // Util.SmartPlural(10, " week"), then " or ", then 20 with
                                    // Util.SmartPlural(20, " lesson").
                                    if (item.IsMODULE_COUNTNull() || item.MODULE_COUNT == 0) // Lessons is unlimited
                                        e.Value = item.PERIOD_LENGTH + Util.SmartPlural(item.PERIOD_LENGTH, " week");
                                    else
                                        e.Value = string.Format("{0}{1} or {2}{3}",
                                                                item.PERIOD_LENGTH,
                                                                Util.SmartPlural(item.PERIOD_LENGTH, " week"),
                                                                item.MODULE_COUNT,
                                                                Util.SmartPlural(item.MODULE_COUNT, " lesson"));
                                }
                                e.FormattingApplied = true;
                                break;
                            }
                        case ProductType.Insurance:
                        case ProductType.Other:
                            {
                                e.Value = item.PERIOD_LENGTH.ToString(CultureInfo.CurrentCulture);
                                e.FormattingApplied = true;
                                break;
                            }
                        case ProductType.Accommodation:
                            {
                                // For accommodation the length comes from the dates, not from
                                // PERIOD_LENGTH. Example: a 17-day span gives 2 weeks and 3 days,
                                // joined by ", ". A 14-day span shows only the weeks, and a zero
                                // or negative span shows an empty string.
                                var span = item.TO_DATE - item.FROM_DATE;

                                var weeks = span.Days / 7;
                                var days = span.Days % 7;

                                e.Value = "";

                                if (weeks > 0)
                                {
                                    e.Value += weeks.ToString() + Util.SmartPlural(weeks, " week");
                                    if (days > 0)
                                        e.Value += ", ";
                                }

                                if (days > 0)
                                {
                                    e.Value += days.ToString() + Util.SmartPlural(days, " day");
                                }
                                e.FormattingApplied = true;
                                break;
                            }
                        case ProductType.AccomArrangement:
                        case ProductType.AirportTransfer:
                            {
                                // These types have no length, so the cell is blanked.
                                e.Value = "";
                                e.FormattingApplied = true;
                                break;
                            }
                    }
                    break;
            }
        }

        /// <summary>
        /// Choosing any single-payment sub-option also selects the single-payment parent option.
        /// </summary>
        private void radioInstallmentTuitionSingleEach_CheckedChanged(object sender, EventArgs e)
        {
            if (radioInstallmentTuitionSingleEach.Checked)
                radioInstallmentTuitionSingle.Checked = true;
        }

        private void radioInstallmentTuitionSingleEarliest_CheckedChanged(object sender, EventArgs e)
        {
            if (radioInstallmentTuitionSingleEarliest.Checked)
                radioInstallmentTuitionSingle.Checked = true;
        }

        private void radioInstallmentTuitionSingleSpecific_CheckedChanged(object sender, EventArgs e)
        {
            if (radioInstallmentTuitionSingleSpecific.Checked)
                radioInstallmentTuitionSingle.Checked = true;
        }

        private void radioInstallmentTuitionMultiplePayments_CheckedChanged(object sender, EventArgs e)
        {
            if (radioInstallmentTuitionMultiplePayments.Checked)
                radioInstallmentTuitionMultiple.Checked = true;
        }

        private void radioInstallmentTuitionMultipleWeeks_CheckedChanged(object sender, EventArgs e)
        {
            if (radioInstallmentTuitionMultipleWeeks.Checked)
                radioInstallmentTuitionMultiple.Checked = true;
        }

        /// <summary>
        /// Unchecking the parent clears its sub-options. Their handlers act only when checked, so
        /// clearing them doesn't check the parent again.
        /// </summary>
        private void radioInstallmentTuitionSingle_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioInstallmentTuitionSingle.Checked)
            {
                radioInstallmentTuitionSingleEach.Checked = false;
                radioInstallmentTuitionSingleEarliest.Checked = false;
                radioInstallmentTuitionSingleSpecific.Checked = false;
            }
        }

        /// <summary>
        /// Same clearing as the single parent, for the multiple-payment sub-options.
        /// </summary>
        private void radioInstallmentTuitionMultiple_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioInstallmentTuitionMultiple.Checked)
            {
                radioInstallmentTuitionMultiplePayments.Checked = false;
                radioInstallmentTuitionMultipleWeeks.Checked = false;
            }
        }

        /// <summary>
        /// Editing the date selects the specific-date option, and that handler then selects the
        /// single-payment parent.
        /// </summary>
        private void dateInstallmentTuitionSingleDate_ValueChanged(object sender, EventArgs e)
        {
            radioInstallmentTuitionSingleSpecific.Checked = true;
        }

        /// <summary>
        /// Typing a payment count selects its option, and through it the multiple-payment parent.
        /// </summary>
        private void textInstallmentTuitionMultiplePayments_TextChanged(object sender, EventArgs e)
        {
            radioInstallmentTuitionMultiplePayments.Checked = true;
        }

        private void textInstallmentTuitionMultipleWeeks_TextChanged(object sender, EventArgs e)
        {
            radioInstallmentTuitionMultipleWeeks.Checked = true;
        }

        /// <summary>
        /// The Other group's handlers mirror the tuition ones one for one, over their own controls.
        /// </summary>
        private void radioInstallmentOtherSingleEach_CheckedChanged(object sender, EventArgs e)
        {
            if (radioInstallmentOtherSingleEach.Checked)
                radioInstallmentOtherSingle.Checked = true;
        }

        private void radioInstallmentOtherSingleEarliest_CheckedChanged(object sender, EventArgs e)
        {
            if (radioInstallmentOtherSingleEarliest.Checked)
                radioInstallmentOtherSingle.Checked = true;
        }

        private void radioInstallmentOtherSingleSpecific_CheckedChanged(object sender, EventArgs e)
        {
            if (radioInstallmentOtherSingleSpecific.Checked)
                radioInstallmentOtherSingle.Checked = true;
        }

        private void radioInstallmentOtherMultiplePayments_CheckedChanged(object sender, EventArgs e)
        {
            if (radioInstallmentOtherMultiplePayments.Checked)
                radioInstallmentOtherMultiple.Checked = true;
        }

        private void radioInstallmentOtherMultipleWeeks_CheckedChanged(object sender, EventArgs e)
        {
            if (radioInstallmentOtherMultipleWeeks.Checked)
                radioInstallmentOtherMultiple.Checked = true;
        }

        /// <summary>
        /// Clears the Other single sub-options when their parent is unchecked, without checking the
        /// parent again.
        /// </summary>
        private void radioInstallmentOtherSingle_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioInstallmentOtherSingle.Checked)
            {
                radioInstallmentOtherSingleEach.Checked = false;
                radioInstallmentOtherSingleEarliest.Checked = false;
                radioInstallmentOtherSingleSpecific.Checked = false;
            }
        }

        private void radioInstallmentOtherMultiple_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioInstallmentOtherMultiple.Checked)
            {
                radioInstallmentOtherMultiplePayments.Checked = false;
                radioInstallmentOtherMultipleWeeks.Checked = false;
            }
        }

        private void dateInstallmentOtherSingleDate_ValueChanged(object sender, EventArgs e)
        {
            radioInstallmentOtherSingleSpecific.Checked = true;
        }

        private void textInstallmentOtherMultiplePayments_TextChanged(object sender, EventArgs e)
        {
            radioInstallmentOtherMultiplePayments.Checked = true;
        }

        private void textInstallmentOtherMultipleWeeks_TextChanged(object sender, EventArgs e)
        {
            radioInstallmentOtherMultipleWeeks.Checked = true;
        }

        /// <summary>
        /// Switches to the advanced installment editor after first building installments
        /// automatically, or with the fallback defaults if that throws.
        /// </summary>
        private void linkInstallmentsShowAdvanced_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                RecreateAutomaticInstallments(null);
            }
            catch (Exception)
            {
                // An exception could mean one of two things: a) that the
                // enrolment dates couldn't be calculated automatically because
                // there were no insert-able dates (possible if the course is
                // based on dates, e.g. once a month) for instance. b) that the
                // installment data was found to be inconsistent. In either case,
                // it isn't a problem, because the whole point of the advanced
                // installments editor is that it is built to be flexible and
                // fix inconsistencies, so we default to the fallback instead.
                RecreateFallbackDefaultInstallments();
            }

            // The editor type is set before visibility changes because
            // tabControl1_SelectedIndexChanged reads it to decide whether to show the installments
            // group.
            _installmentEditorType = InstallmentEditorTypes.Advanced;
            panelInstallmentsSimple.Visible = false;
            panelInstallmentsAdvanced.Visible = true;

            // Applies the same rule as the tab handler: the group shows only while the
            // installments page is selected.
            if (tabControl1.SelectedTab == InstalmentsPage)
                _installmentsGroup.Visible = true; // Gods know why we have to do this manually, but otherwise it doesn't appear.
        }

        /// <summary>
        /// Recalculates both floating groups on every tab switch. The installments group needs both
        /// the installments page and the advanced editor.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Displaying this group on other tabs leads to visual artifacts.
            _installmentsGroup.Visible = tabControl1.SelectedTab == InstalmentsPage && _installmentEditorType == InstallmentEditorTypes.Advanced;
            _itemsGroup.Visible = tabControl1.SelectedTab == ItemsPage;
        }

        /// <summary>
        /// Offers the instalment context menu only while editing and only on data rows; header rows
        /// report index -1.
        /// </summary>
        private void InstalmentsDataGrid_RowContextMenuStripNeeded(object sender, DataGridViewRowContextMenuStripNeededEventArgs e)
        {
            if (!_editing)
            {
                e.ContextMenuStrip = null;
                return;
            }

            if (e.RowIndex == -1)
            {
                e.ContextMenuStrip = null;
                return;
            }

            var item = InstalmentsDataGrid.Rows[e.RowIndex].DataBoundItem;

            // The clicked group or row is stored in both menu items' Tag, where their click
            // handlers read it back.
            if (item is IGroupRow)
            {
                changeDueDateToolStripMenuItem.Tag = item;
                splitFeeToolStripMenuItem.Tag = item;
            }
            else
            {

                // A non-group row is assumed to be a DataRowView over an instalment row.
                var r = (OfferDetail.OFFER_INSTALMENTRow)((DataRowView)item).Row;

                changeDueDateToolStripMenuItem.Tag = r;
                splitFeeToolStripMenuItem.Tag = r;
            }
            e.ContextMenuStrip = InvoiceContextMenu;
        }

        private void ItemDataGrid_ColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e)
        {
            // StateChanged is a flag value, so the mask tests only the Visible bit.
            if ((e.StateChanged & DataGridViewElementStates.Visible) != DataGridViewElementStates.Visible)
                return; // Care only about showing or hiding a column.

            // Find the corresponding footer label, if any.
            var label = GetAssociatedFooterLabelForItemDataGridColumn(e.Column.Name);

            // Show or hide it too.
            if (label != null)
                label.Visible = e.Column.Visible;
        }

        /// <summary>
        /// A group is turned into a list of its instalment rows for the list overload, and a single
        /// row goes to the row overload. A Tag of any other type does nothing.
        /// </summary>
        private void splitFeeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (splitFeeToolStripMenuItem.Tag is IGroupRow)
                ChangeInstallmentSplitFee(((IGroupRow)splitFeeToolStripMenuItem.Tag).Rows.Cast<DataRowView>().Select(r => (OfferDetail.OFFER_INSTALMENTRow)r.Row).ToList());
            else if (splitFeeToolStripMenuItem.Tag is OfferDetail.OFFER_INSTALMENTRow)
                ChangeInstallmentSplitFee((OfferDetail.OFFER_INSTALMENTRow)splitFeeToolStripMenuItem.Tag);
        }

        private void changeDueDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A group is passed whole to the due date overload, unlike the split fee handler,
            // which unpacks it.
            if (changeDueDateToolStripMenuItem.Tag is IGroupRow)
                ChangeInstallmentDueDate((IGroupRow)changeDueDateToolStripMenuItem.Tag);
            else if (changeDueDateToolStripMenuItem.Tag is OfferDetail.OFFER_INSTALMENTRow)
                ChangeInstallmentDueDate((OfferDetail.OFFER_INSTALMENTRow)changeDueDateToolStripMenuItem.Tag);
        }

        /// <summary>
        /// Only the simple editor's groups are enabled by item presence. In advanced mode their
        /// state is left unchanged.
        /// </summary>
        private void EnableOrDisableInstallmentsEditor()
        {
            if (_installmentEditorType == InstallmentEditorTypes.Simple)
            {
                groupInstallmentsSimpleTuition.Enabled = TuitionItemsExist;
                groupInstallmentsSimpleOther.Enabled = OtherItemsExist;
            }
        }

        /// <summary>
        /// Double-clicking opens the item editor only while editing, and only on a data row that
        /// isn't a group.
        /// </summary>
        private void ItemDataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!_editing)
                return;

            if (e.RowIndex < 0)
                return;

            var item = ItemDataGrid.Rows[e.RowIndex].DataBoundItem;

            if (item is IGroupRow)
                return;

            ModifyItem((OfferDetail.OFFER_ITEMRow)((DataRowView)item).Row);
        }

        private void comboEmployee_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateAgentEmailTextBox();
        }

        /// <summary>
        /// With no employee selected the email box is cleared. Otherwise the selected item is
        /// assumed to be a DataRowView over an agent employee row.
        /// </summary>
        private void PopulateAgentEmailTextBox()
        {
            if (comboEmployee.SelectedIndex != -1)
                agentEmailTextBox.Text = ((OfferDetail.AGENT_EMPSRow)((DataRowView)comboEmployee.SelectedItem).Row).EMAIL;
            else
                agentEmailTextBox.Text = null;
        }

        #region Word Merge Tracing

        /// <summary>
        /// Opens a new log in the temp folder, named by date and time to the second. Because append
        /// is false, two starts in the same second share a file and the second overwrites it.
        /// AutoFlush writes each line at once.
        /// </summary>
        private void InitializeWordMergeTracing()
        {
            try
            {
                // Create trace file in Temp folder
                _traceFilePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), $"WordMerge_Trace_{DateTime.Now:yyyyMMdd_HHmmss}.log");
                _traceWriter = new System.IO.StreamWriter(_traceFilePath, false) { AutoFlush = true };

                Trace("=== Word Merge Trace Started ===");
                Trace($"Date: {DateTime.Now}");
                Trace($"User: {Environment.UserName}");
                Trace($"Offer: {_offerNo}");
                Trace($"Trace file: {_traceFilePath}");
            }
            catch (Exception ex)
            {
                // A failure goes only to debug output. Trace still writes to the debug output, and
                // to _traceWriter if one is already set.
                Debug.WriteLine("Failed to initialize trace file: " + ex.Message);
            }
        }

        /// <summary>
        /// Prefixes each message with a time down to milliseconds. With no writer open it writes
        /// only to debug output, and any error is swallowed so tracing never interrupts a merge.
        /// </summary>
        private void Trace(string message)
        {
            try
            {
                var timeStamped = $"[{DateTime.Now:HH:mm:ss.fff}] {message}";
                _traceWriter?.WriteLine(timeStamped);
                Debug.WriteLine(timeStamped); // Also output to debug window
            }
            catch
            {
                // Ignore all tracing errors
            }
        }

        /// <summary>
        /// The end marker is written before closing so it reaches the file.
        /// </summary>
        private void CloseWordMergeTracing()
        {
            try
            {
                Trace("=== Trace Ended ===");
                _traceWriter?.Close();
                _traceWriter?.Dispose();
                // Clearing the field makes later Trace calls go only to debug output, and makes a
                // repeated close harmless.
                _traceWriter = null;
            }
            catch
            {
                // Ignore all tracing errors
            }
        }

        #endregion

        /// <summary>
        /// Disposes the components container only on explicit disposal, then lets the base window
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
