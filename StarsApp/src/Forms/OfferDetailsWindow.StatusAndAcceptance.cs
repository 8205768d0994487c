/*
 * Runs the offer window's installment regeneration, read-only switching, close prompts, acceptance
 * of an offer and the opening of the enrolments that acceptance produces, plus two grid display
 * handlers. Acceptance starts in comboStatus_SelectedIndexChanged, which checks readiness,
 * permission and confirmation, may ask for an existing enrolment, and then calls AcceptOffer.
 * AcceptOffer fixes and saves installments, checks that they add up to the items, runs
 * P_CONVERT_OFFER on the database, reloads the window and can call OpenEnrollments. The fields
 * selectedStatus, _changingStatus and _editing are shared across these steps. selectedStatus holds
 * the last status the combo was allowed to keep, and every refused or failed acceptance puts the
 * combo back to it.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Installments;
using static SelnoVel.Stars.StarsDB.Enums;
using OfferDetailTableAdapters = SelnoVel.Stars.DataSets.OfferDetailTableAdapters;

namespace SelnoVel.Stars.Forms
{
    internal partial class OfferDetailsWindow : ActionsWindow
    {
        /// <summary>
        /// Throws away every live installment row and builds new ones from the radio-button
        /// choices. Course items are handled by the tuition options and all other items by the
        /// "Other" options, and each set gets its own calculator. A null enrolInfo is passed
        /// straight to the calculators. An InvalidOperationException is thrown when a needed option
        /// is missing or a count is not positive.
        /// </summary>
        private void RecreateAutomaticInstallments(OfferDetailsWindow.EnrolInfo? enrolInfo)
        {
            // Grouping is removed here and turned back on by SetInstallmentsGroupOn at the end, so
            // the grid is ungrouped while rows are deleted and added.
            _installmentsGrouper.RemoveGrouping();
            // ToList takes a snapshot first because Delete changes row state during the loop. Rows
            // already marked Deleted are skipped. By ADO.NET rules, Delete removes Added rows
            // outright and only marks the other rows.
            foreach (OfferDetail.OFFER_INSTALMENTRow row in offerDetail.OFFER_INSTALMENT.Where(i => i.RowState != DataRowState.Deleted).ToList())
                row.Delete();
            if (TuitionItemsExist)
            {
                InstallmentCalculator installmentCalculator;
                // The outer radio pair picks a single due date or several payments, and the inner
                // radios pick the exact calculator. A missing choice at either level throws.
                if (radioInstallmentTuitionSingle.Checked)
                {
                    if (radioInstallmentTuitionSingleEach.Checked)
                        installmentCalculator = new EachCourseInstallmentCalculator(enrolInfo);
                    else if (radioInstallmentTuitionSingleEarliest.Checked)
                        installmentCalculator = new EarliestCourseInstallmentCalculator(enrolInfo);
                    else if (radioInstallmentTuitionSingleSpecific.Checked)
                        installmentCalculator = new SingleDueDateInstallmentCalculator(dateInstallmentTuitionSingleDate.Value.Date, enrolInfo);
                    else
                        throw new InvalidOperationException("Payment option was not selected");
                }
                else if (radioInstallmentTuitionMultiple.Checked)
                {
                    if (radioInstallmentTuitionMultiplePayments.Checked)
                    {
                        int result;
                        // TryParse leaves result at 0 on failure, so empty or non-numeric text
                        // fails the check below just as zero or a negative number does. For
                        // example, "abc" gives 0 and throws, while "3" asks for three payments.
                        int.TryParse(textInstallmentTuitionMultiplePayments.Text, out result);
                        if (result <= 0)
                            throw new InvalidOperationException("The number of payments is not set correctly.");
                        installmentCalculator = new NumPaymentsInstallmentCalculator(result, enrolInfo);
                    }
                    else if (radioInstallmentTuitionMultipleWeeks.Checked)
                    {
                        int result;
                        // The same parse rule applies to the weeks box: "2" means a payment every
                        // two weeks, and blank text throws.
                        int.TryParse(textInstallmentTuitionMultipleWeeks.Text, out result);
                        if (result <= 0)
                            throw new InvalidOperationException("The number of weeks between payments is not set correctly.");
                        installmentCalculator = new NumWeeksInstallmentCalculator(result, enrolInfo);
                    }
                    else
                        throw new InvalidOperationException("Payment option was not selected");
                }
                else
                    throw new InvalidOperationException("Payment option was not selected");
                foreach (OfferInstallment installment in installmentCalculator.CreateInstallments(OfferItemGrouping.GroupOfferItems(offerDetail.OFFER_ITEM, x => x.PRODUCT_TYPE_NO == (short)StarsDB.Enums.ProductType.Course)))
                    AddInstallment(installment);
            }
            if (OtherItemsExist)
            {
                InstallmentCalculator installmentCalculator;
                // The non-tuition options mirror the tuition ones but read their own controls, so
                // the two kinds of item can use different schedules.
                if (radioInstallmentOtherSingle.Checked)
                {
                    if (radioInstallmentOtherSingleEach.Checked)
                        installmentCalculator = new EachCourseInstallmentCalculator(enrolInfo);
                    else if (radioInstallmentOtherSingleEarliest.Checked)
                        installmentCalculator = new EarliestCourseInstallmentCalculator(enrolInfo);
                    else if (radioInstallmentOtherSingleSpecific.Checked)
                        installmentCalculator = new SingleDueDateInstallmentCalculator(dateInstallmentOtherSingleDate.Value.Date, enrolInfo);
                    else
                        throw new InvalidOperationException("Payment option was not selected");
                }
                else if (radioInstallmentOtherMultiple.Checked)
                {
                    if (radioInstallmentOtherMultiplePayments.Checked)
                    {
                        int result;
                        int.TryParse(textInstallmentOtherMultiplePayments.Text, out result);
                        if (result <= 0)
                            throw new InvalidOperationException("The number of payments is not set correctly.");
                        installmentCalculator = new NumPaymentsInstallmentCalculator(result, enrolInfo);
                    }
                    else if (radioInstallmentOtherMultipleWeeks.Checked)
                    {
                        int result;
                        int.TryParse(textInstallmentOtherMultipleWeeks.Text, out result);
                        if (result <= 0)
                            throw new InvalidOperationException("The number of weeks between payments is not set correctly.");
                        installmentCalculator = new NumWeeksInstallmentCalculator(result, enrolInfo);
                    }
                    else
                        throw new InvalidOperationException("Payment option was not selected");
                }
                else
                    throw new InvalidOperationException("Payment option was not selected");
                // Items that are not courses are grouped here and given to the "Other" calculator.
                // The new installments are added after the tuition ones.
                foreach (OfferInstallment installment in installmentCalculator.CreateInstallments(OfferItemGrouping.GroupOfferItems(offerDetail.OFFER_ITEM, x => x.PRODUCT_TYPE_NO != (short)StarsDB.Enums.ProductType.Course)))
                    AddInstallment(installment);
            }
            SetInstallmentsGroupOn();
        }

        /// <summary>
        /// In read-only mode, the employee combo is swapped for the agent email box and the label
        /// text follows the swap. The simple installments panel and the item and installment action
        /// groups are disabled. Passing false reverses every one of these changes.
        /// </summary>
        private void SetReadOnly(bool readOnly)
        {
            textSNo.ReadOnly = readOnly;
            textAgentCode.ReadOnly = readOnly;
            comboStatus.ReadOnly = readOnly;
            comboAgent.ReadOnly = readOnly;
            dateOfferDate.ReadOnly = readOnly;
            panelInstallmentsSimple.Enabled = !readOnly;
            comboEmployee.Visible = !readOnly;
            agentEmailTextBox.Visible = readOnly;
            labelEmailOrEmployee.Text = readOnly ? "Email" : "Employee";
            if (readOnly)
            {
                _itemsGroup.DisableAll();
                _installmentsGroup.DisableAll();
            }
            else
            {
                _itemsGroup.EnableAll();
                _installmentsGroup.EnableAll();
            }
        }

        /// <summary>
        /// While editing, asks what to do with errors or unsaved changes before letting the window
        /// close. Setting e.Cancel keeps the window open.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (_editing)
            {
                // Validating the enabled, visible controls and ending the edit on the current
                // offer row pushes any pending input into the dataset. HasErrors and HasChanges
                // then judge the latest values.
                this.ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.Visible);
                ((DataRowView)oFFERBindingSource.CurrencyManager.CurrentOrDefault())?.EndEdit();
                if (HasErrors())
                {
                    DialogResult dialogResult = MessageBox.Show(this, "Some gremlins got into the form - there are errors that need fixing. Want to discard and bail out?", "Houston, We Have Problems! 🚀", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    // Yes discards the changes and lets the close continue. No cancels the close
                    // and returns before base.OnClosing runs.
                    switch (dialogResult)
                    {
                        case DialogResult.Yes:
                            RollbackDataSet();
                            break;
                        case DialogResult.No:
                            e.Cancel = true;
                            return;
                    }
                }
                else
                {
                    if (offerDetail.HasChanges())
                    {
                        DialogResult dialogResult = MessageBox.Show(this, "Your changes are feeling a bit neglected - they haven't been saved yet. Keep them?", "Unsaved Goodies! 🎁", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                        switch (dialogResult)
                        {
                            case DialogResult.Yes:
                                // When the simple installment editor is active, installments are
                                // rebuilt with no enrolment before saving. If that rebuild reports
                                // failure, the close is cancelled instead of saving. The Advanced
                                // editor saves its installments unchanged.
                                if (_installmentEditorType == OfferDetailsWindow.InstallmentEditorTypes.Advanced || TryRecreateAutomaticInstallments(new OfferDetailsWindow.EnrolInfo?()))
                                    EndEdit(true);
                                else
                                    e.Cancel = true;
                                break;
                            // No rolls the dataset back and closes. Cancel keeps the window open.
                            case DialogResult.No:
                                RollbackDataSet();
                                break;
                            case DialogResult.Cancel:
                                e.Cancel = true;
                                return;
                        }
                    }
                }
            }
            // Reached on every path except the two early returns, so a close blocked by a failed
            // rebuild still passes through with e.Cancel set.
            base.OnClosing(e);
        }

        /// <summary>
        /// Handles a status pick in the combo. It does nothing during initialization, when nothing
        /// is selected, or while _changingStatus is set by AcceptOffer. Any status other than
        /// Accepted is simply recorded. When this handler puts the combo back to selectedStatus, it
        /// fires again and stops at the equality check, so it does not loop.
        /// </summary>
        private void comboStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!initializing && comboStatus.SelectedIndex != -1 && !_changingStatus)
            {
                OfferStatus offerStatus = (OfferStatus)comboStatus.SelectedValue;
                if (selectedStatus == offerStatus)
                    return;
                if (offerStatus == OfferStatus.Accepted)
                {
                    // Acceptance needs three things in order: the offer must be ready, the user
                    // must hold the OfferAccept permission, and the user must confirm. Each
                    // refusal restores the previous status.
                    if (CheckAcceptOfferEnabled())
                    {
                        if (Globals.HasPermission(Permissions.OfferAccept))
                        {
                            if (DoAcceptOfferConfirmation())
                            {
                                // When every group has a course, new enrolments are made, so no
                                // existing enrolment is passed in.
                                if (AllGroupsHaveCourses())
                                {
                                    try
                                    {
                                        AcceptOffer(new OfferDetailsWindow.EnrolInfo?());
                                        selectedStatus = (OfferStatus)comboStatus.SelectedValue;
                                    }
                                    catch
                                    {
                                        // The combo is put back to the old status before the
                                        // exception is rethrown to the caller.
                                        comboStatus.SelectedValue = (int)selectedStatus;
                                        throw;
                                    }
                                }
                                else
                                {
                                    // When some group has no course, the user picks an existing
                                    // enrolment to attach the invoices to. No choice leaves the
                                    // status unchanged.
                                    OfferDetailsWindow.EnrolInfo? enrolInfo = ChooseEnrolToAttach();
                                    if (enrolInfo.HasValue)
                                    {
                                        try
                                        {
                                            AcceptOffer(enrolInfo);
                                            selectedStatus = (OfferStatus)comboStatus.SelectedValue;
                                        }
                                        catch
                                        {
                                            comboStatus.SelectedValue = (int)selectedStatus;
                                            throw;
                                        }
                                    }
                                    else
                                    {
                                        comboStatus.SelectedValue = (int)selectedStatus;
                                    }
                                }
                            }
                            else
                            {
                                comboStatus.SelectedValue = (int)selectedStatus;
                            }
                        }
                        else
                        {
                            MessageBox.Show(this, "You do not have permission to accept offers. Please contact a supervisor for assistance.", "Accept Offer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            comboStatus.SelectedValue = (int)selectedStatus;
                        }
                    }
                    else
                    {
                        MessageBox.Show(this, "In order to generate invoices and enrolments, a student must be selected and the offer must contain at least one item.\nPlease correct this and try again.", "Accept Offer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        comboStatus.SelectedValue = (int)selectedStatus;
                    }
                }
                else
                {
                    selectedStatus = offerStatus;
                }
            }
        }

        /// <summary>
        /// Returns true only when the user confirms. The wording depends on whether new enrolments
        /// will be made or invoices will be attached to an existing one. Both questions default to
        /// No.
        /// </summary>
        private bool DoAcceptOfferConfirmation()
        {
            if (AllGroupsHaveCourses())
            {
                if (MessageBox.Show(this, "Enrolments and invoices will be generated and any changes made will be saved.\nAccept this offer? (An offer cannot be modified once accepted.)", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return false;
            }
            else if (MessageBox.Show(this, "Since there is no course, invoices will be attached to an existing enrolment. Any changes made will also be saved.\nAccept this offer? (An offer cannot be modified once accepted.)", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return false;
            // Short-circuits so that the commission question is asked only when tuition items
            // exist, REF_CUSTOMER is null and the live items' commissions add up to zero. In that
            // case, confirmation depends on the answer to that question. For example, two tuition
            // items with commissions 0 and 0 and no REF_CUSTOMER bring up the prompt.
            return !TuitionItemsExist || offerDetail.OFFER[0].IsREF_CUSTOMER_NONull() || offerDetail.OFFER_ITEM.Where(x => x.RowState != DataRowState.Deleted).Sum(oi => oi.COMMISSION_AMOUNT) != Decimal.Zero || MessageBox.Show(this, "There appears to be an agent for this offer, but no commission has been assigned. Accept this offer anyway?", "No commission", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }

        /// <summary>
        /// Saves the offer and its installments, then converts it on the database with
        /// P_CONVERT_OFFER. While this runs, _changingStatus is set so that resetting the combo
        /// does not re-enter the status handler. Every exit clears the flag again. Exceptions
        /// thrown before the sum check are rethrown. Failures after it are shown and logged here
        /// instead.
        /// </summary>
        private void AcceptOffer(OfferDetailsWindow.EnrolInfo? enrolInfo)
        {
            _changingStatus = true;
            try
            {
                AutoFixInstallments();
                if (!_editing)
                {
                    // When the window is not being edited, only Added or Modified installment rows
                    // are sent through the table adapter. The Update call is skipped when there
                    // are none.
                    DataRow[] array = EnumerableRowCollectionExtensions.Cast<DataRow>(offerDetail.OFFER_INSTALMENT.Where(row =>
                    {
                        if (row.RowState != DataRowState.Added)
                            return row.RowState == DataRowState.Modified;
                        return true;
                    })).ToArray();
                    if (array.Length != 0)
                        oFFER_INSTALMENTTableAdapter.Update(array);
                }
                if (_editing)
                {
                    offerDetail.OFFER[0].STATUS_NO = (int)selectedStatus;
                    EndEdit(true);
                }
            }
            catch
            {
                _changingStatus = false;
                throw;
            }
            // The sum check needs the installments to match the items on three totals: net amount
            // (AMOUNT minus DISC_AMOUNT), net tax, and commission. For example, items of 100 with
            // a 10 discount need installments totalling 90, such as 45 and 45. Any mismatch stops
            // the acceptance before the database is touched.
            if (offerDetail.OFFER_ITEM.Sum(x => x.AMOUNT - x.DISC_AMOUNT) != offerDetail.OFFER_INSTALMENT.Sum(x => x.AMOUNT) || offerDetail.OFFER_ITEM.Sum(x => x.TAX_AMOUNT - x.DISC_TAX_AMOUNT) != offerDetail.OFFER_INSTALMENT.Sum(x => x.TAX_AMOUNT) || offerDetail.OFFER_ITEM.Sum(x => x.COMMISSION_AMOUNT) != offerDetail.OFFER_INSTALMENT.Sum(x => x.COMMISSION_AMOUNT))
            {
                MessageBox.Show(this, "We're sorry, an error occurred accepting this offer. Please file a report with the Support Center or contact your vendor if this continues.", "Accept Offer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ErrorLog.WriteError("Installment amount failed bugcheck!", "Accept Offer #" + _offerNo.ToString());
                comboStatus.SelectedValue = (int)selectedStatus;
                _changingStatus = false;
            }
            else
            {
                try
                {
                    using (new WaitCursorWrapper())
                    {
                        // The query adapter is wrapped by ExtendedTableAdapter.NoTimeout and
                        // disposed after the single call. The wait cursor is shown only while that
                        // call runs. A null EnrolNo is passed when no existing enrolment was
                        // chosen.
                        using (OfferDetailTableAdapters.QueriesTableAdapter queriesTableAdapter = ExtendedTableAdapter.NoTimeout<OfferDetailTableAdapters.QueriesTableAdapter>(new OfferDetailTableAdapters.QueriesTableAdapter()))
                            queriesTableAdapter.P_CONVERT_OFFER(_offerNo.Value, Globals.CurrentUser.UserNo, enrolInfo?.EnrolNo, new int?(0));
                    }
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    // For database errors recognised as user exceptions, the server's message is
                    // shown. The window is then reloaded with Populate so it matches whatever the
                    // database now holds.
                    if (StarsDB.UserException.IsUserException(ex))
                    {
                        StarsDB.UserException userException = StarsDB.UserException.FromSqlException(ex);
                        MessageBox.Show(this, ex.Message, "Accept Offer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        comboStatus.SelectedValue = (int)selectedStatus;
                        _changingStatus = false;
                        Populate();
                        return;
                    }
                    // Any other SQL error gets the generic message and a full exception dump, and
                    // the status is restored.
                    MessageBox.Show(this, "We're sorry, an error occurred accepting this offer. Please file a report with the Support Center or contact your vendor if this continues.", "Accept Offer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ErrorLog.DumpException(ex, "Accept Offer #" + _offerNo.ToString());
                    comboStatus.SelectedValue = (int)selectedStatus;
                    _changingStatus = false;
                    return;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "We're sorry, an error occurred accepting this offer. Please file a report with the Support Center or contact your vendor if this continues.", "Accept Offer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ErrorLog.DumpException(ex, "Accept Offer #" + _offerNo.ToString());
                    comboStatus.SelectedValue = (int)selectedStatus;
                    _changingStatus = false;
                    return;
                }
                // After a successful conversion, Modify and Accept Offer are disabled and the
                // window is reloaded. The offer to assign classes is made only when new enrolments
                // were created, that is, when no enrolment was attached.
                _actionsGroup.DisableItem("Modify");
                _actionsGroup.DisableItem("Accept Offer");
                Populate();
                if (!enrolInfo.HasValue && MessageBox.Show(this, "Assign classes now?", "Accept Offer", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    OpenEnrollments(LanguageEnrolmentDetailsWindow.TabPages.Classes, ModuleEnrolmentDetailsWindow.TabPages.Classes);
                _changingStatus = false;
            }
        }

        /// <summary>
        /// Opens or focuses one window for each enrolment linked to this offer. Language enrolments
        /// and scheduled-lesson enrolments are each checked for their own permission. A missing
        /// permission shows a message for that row and moves on to the next. Other faculty types
        /// are skipped. Both tabs default to Fees, and AcceptOffer asks for Classes.
        /// </summary>
        private void OpenEnrollments(LanguageEnrolmentDetailsWindow.TabPages languageTabPage = LanguageEnrolmentDetailsWindow.TabPages.Fees, ModuleEnrolmentDetailsWindow.TabPages moduleTabPage = ModuleEnrolmentDetailsWindow.TabPages.Fees)
        {
            using (OfferDetailTableAdapters.P_GET_ENROL_FOR_OFFERTableAdapter enrolForOfferTableAdapter = ExtendedTableAdapter.NoTimeout<OfferDetailTableAdapters.P_GET_ENROL_FOR_OFFERTableAdapter>(new OfferDetailTableAdapters.P_GET_ENROL_FOR_OFFERTableAdapter()))
            {
                foreach (OfferDetail.P_GET_ENROL_FOR_OFFERRow row in enrolForOfferTableAdapter.GetData(_offerNo))
                {
                    switch ((FacultyType)row.CRT_TYPE)
                    {
                        case FacultyType.Language:
                            if (!Globals.HasPermission(Permissions.LangEnrolment))
                            {
                                MessageBox.Show(this, "You do not have permissions to view standard enrolments.", "View Enrolment(s)", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                break;
                            }
                            // An existing window for the same enrolment number is focused rather
                            // than opened twice. A new window becomes a child of this window's MDI
                            // parent and opens on the requested tab.
                            var window1 = Globals.FindWindow<LanguageEnrolmentDetailsWindow>(row.ENROL_NO);
                            if (window1 == null)
                            {
                                window1 = new LanguageEnrolmentDetailsWindow(row.ENROL_NO) { MdiParent = this.MdiParent };
                                window1.Show(languageTabPage);
                                break;
                            }
                            window1.Focus();
                            break;
                        case FacultyType.ModuleLessons:
                            if (!Globals.HasPermission(Permissions.ModuleEnrolment))
                            {
                                MessageBox.Show(this, "You do not have permissions to view scheduled lesson enrolments.", "View Enrolment(s)", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                break;
                            }
                            var window = Globals.FindWindow<ModuleEnrolmentDetailsWindow>(row.ENROL_NO);
                            if (window == null)
                            {
                                window = new ModuleEnrolmentDetailsWindow(row.ENROL_NO) { MdiParent = this.MdiParent };
                                window.Show(moduleTabPage);
                                break;
                            }
                            window.Focus();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the linked item's description in the installment description column and leaves the
        /// other cells to default formatting. Group header rows and row indexes outside the grid
        /// are skipped.
        /// </summary>
        private void InstalmentsDataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (InstalmentsDataGrid.Rows[e.RowIndex].DataBoundItem is IGroupRow)
                    return;
            }
            catch (System.IndexOutOfRangeException)
            {
                return;
            }
            string name = InstalmentsDataGrid.Columns[e.ColumnIndex].Name;
            if (!(name == "InstallmentDescriptionColumn"))
                return;
            DataRowView dataBoundItem = InstalmentsDataGrid.Rows[e.RowIndex].DataBoundItem as DataRowView;
            // Rows marked Deleted are skipped because ADO.NET does not allow their current values
            // to be read.
            if (dataBoundItem == null || dataBoundItem.Row.RowState == DataRowState.Deleted)
                return;
            OfferDetail.OFFER_INSTALMENTRow row = (OfferDetail.OFFER_INSTALMENTRow)dataBoundItem.Row;
            // The text comes from the OFFER_ITEM row found through the installment's
            // OFFER_ITEM_NO, not from the installment row itself.
            e.Value = (object)offerDetail.OFFER_ITEM.FindByOFFER_ITEM_NO(row.OFFER_ITEM_NO).DESCRIPTION;
            e.FormattingApplied = true;
        }

        /// <summary>
        /// Keeps the matching footer label as wide as its grid column. For the column whose
        /// DisplayIndex equals the displayed column count, the footer also takes the gap between
        /// the status strip and the grid's display area. For example, a width of 120, a strip of
        /// 800 and a display area of 780 give a label width of 140.
        /// </summary>
        private void ItemDataGrid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            int width = e.Column.Width;
            if (e.Column.DisplayIndex == ItemDataGrid.DisplayedColumnCount(true))
                width += statusStrip1.Width - ItemDataGrid.DisplayRectangle.Width;
            ToolStripStatusLabel statusLabelForColumn = GetAssociatedFooterLabelForItemDataGridColumn(e.Column.Name);
            if (statusLabelForColumn == null)
                return;
            statusLabelForColumn.Width = width;
        }

        /// <summary>
        /// Maps each amount column name to its footer label. Any other column returns null, and the
        /// caller then leaves every label alone.
        /// </summary>
        private ToolStripStatusLabel GetAssociatedFooterLabelForItemDataGridColumn(string columnName)
        {
            switch (columnName)
            {
                case "tOTALAMOUNTDataGridViewTextBoxColumn":
                    return statusLabelTotal;
                case "tAXAMOUNTDataGridViewTextBoxColumn":
                    return statusLabelTax;
                case "sUBAMOUNTDataGridViewTextBoxColumn":
                    return statusLabelSubtotal;
                case "dISCAMOUNTDataGridViewTextBoxColumn":
                    return statusLabelDiscount;
                case "cOMMISSIONAMOUNTDataGridViewTextBoxColumn":
                    return statusLabelCommission;
                case "aMOUNTDataGridViewTextBoxColumn":
                    return statusLabelAmount;
                default:
                    return (ToolStripStatusLabel)null;
            }
        }
    }
}
