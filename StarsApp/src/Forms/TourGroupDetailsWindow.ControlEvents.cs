using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Linq;

using SelnoVel.Stars;
using SelnoVel.Stars.Business;
using SelnoVel.Stars.Properties;

namespace SelnoVel.Stars.Forms
{
    partial class TourGroupDetailsWindow : ActionsWindow, IEntityDetailsWindow
    {

        /// <summary>
        /// Method to handle the click event of the change due date menu item
        /// to change the due date of the currently selected fees
        /// </summary>
        /// <param name="sender">The event sender, change due dates menu item</param>
        /// <param name="e">The event arguments, not used</param>
        void changeDueDateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The type test reads the split-fee item's Tag, but the single-fee branch casts the
            // change-due-date item's Tag. The two Tags must hold the same selection for the cast
            // to succeed.
            if (this.splitFeeToolStripMenuItem.Tag is DataSets.LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)
            {
                var singleFee = (DataSets.LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow)this.changeDueDateToolStripMenuItem.Tag;
                var dialog = new Dialogs.ChangeDateDialog("Change Due Date", singleFee.DUE_DATE);
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                using (var tableadapter = new DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter().NoTimeout())
                {
                    if (singleFee.DUE_DATE != dialog.SelectedDate)
                        tableadapter.P_CHANGE_INV_INSTALL_DUE_DATE(singleFee.INVOICE_DETAIL_NO, singleFee.DUE_DATE, dialog.SelectedDate);
                }
            }
            else
            {
                // Otherwise the Tag is expected to be an enumerable of fee rows. If it is anything
                // else, the cast throws InvalidCastException.
                var multipleFees = ((IEnumerable<DataSets.LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow>)this.splitFeeToolStripMenuItem.Tag);
                // First() throws on an empty selection. The dialog opens on the first fee's due
                // date, even when the selected fees have different dates.
                var dialog = new Dialogs.ChangeDateDialog("Change Due Date", multipleFees.First().DUE_DATE);
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                using (var tableadapter = new DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter().NoTimeout())
                {
                    // Each fee passes its own current date as the old value, so fees that already
                    // have the chosen date are skipped. For example, fees due on the 1st and 15th
                    // moved to the 15th cause one call, for the first fee only.
                    foreach (var singleFee in multipleFees)
                        if (singleFee.DUE_DATE != dialog.SelectedDate)
                            tableadapter.P_CHANGE_INV_INSTALL_DUE_DATE(singleFee.INVOICE_DETAIL_NO, singleFee.DUE_DATE, dialog.SelectedDate);
                }
            }

            // Reloads the fees so the grid shows the new dates written by the stored procedure.
            // The rows in the Tag are not updated in memory.
            this.RepopulateFees();
        }

        /// <summary>
        /// Shows or hides the accommodation page according to whether the
        /// flag for requiring accommodation has been set
        /// </summary>
        void HideOrShowAccomPage()
        {
            if (checkAccommodation.Checked)
            {
                // Reinserts the page at the index it had when it was removed, so the tab order is
                // kept. This assumes accomPageIndex is still within range of the current page
                // count.
                if (!tabControl1.TabPages.Contains(this.AccommodationPage))
                    tabControl1.TabPages.Insert(this.accomPageIndex, this.AccommodationPage);
            }
            else
            {
                if (tabControl1.TabPages.Contains(this.AccommodationPage))
                {
                    // Saves the position before removal so HideOrShowAccomPage can put the page
                    // back in the same slot later.
                    this.accomPageIndex = tabControl1.TabPages.IndexOf(AccommodationPage);
                    tabControl1.TabPages.Remove(this.AccommodationPage);
                }
            }
        }

        /// <summary>
        /// Event handler for the checkbox change, to ensure that we do the right
        /// thing and warn the user before deleting items if they select no accommodation
        /// </summary>
        /// <param name="sender">Event sender - the accommodation checkbox</param>
        /// <param name="e">Event args, not used</param>
        private void checkAccommodation_CheckedChanged(object sender, EventArgs e)
        {
            // Guard flag: when a "No" answer rechecks the box, this handler fires again. The flag
            // stops that second run from acting.
            if (this.manuallyChangingAccomCheckBox) return;
            if (!checkAccommodation.Checked)
            {
                // if the checkbox is becoming unchecked, either chuck the accommodation fee items
                // or say "no don't do anything"

                if (!this.EnrolNo.HasValue)
                {
                    // only if it's not an enrolment

                    if (this.tourGroupDetail.TOUR_GROUP_OFFER_ITEMS.Where(r => r.RowState != DataRowState.Deleted).Any(i => i.TYPE_NO == (int)StarsDB.Enums.ProductType.Accommodation))
                    {
                        // only if there are any accom items

                        if (MessageBox.Show(this, "Deselecting the accommodation option will remove existing accommodation fee items as well. Proceed?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            // Restores the checkbox with the flag raised, so the reentrant
                            // CheckedChanged returns at once. The early return then leaves the
                            // page and validation unchanged.
                            this.manuallyChangingAccomCheckBox = true;
                            checkAccommodation.Checked = true;
                            this.manuallyChangingAccomCheckBox = false;
                            return;
                        }

                        // remove all the accommodation fee itesm from the offer
                        this.tourGroupDetail.TOUR_GROUP_OFFER_ITEMS
                            .Where(i => i.RowState != DataRowState.Deleted && i.TYPE_NO == (int)StarsDB.Enums.ProductType.Accommodation)
                            .ToList()
                            .ForEach(i => this.tourGroupDetail.TOUR_GROUP_OFFER_ITEMS.RemoveTOUR_GROUP_OFFER_ITEMSRow(i));
                    }
                }
                else
                {
                    // For an enrolment, no items are removed. The flag only records that
                    // accommodation is being turned off.
                    uncheckingAccommodation = true;
                }
            }
            else
            {
                this.uncheckingAccommodation = false;
            }

            // The page, date error, Save and Accept Offer states all depend on the checkbox, so
            // they are refreshed after every real change.
            this.HideOrShowAccomPage();
            this.CheckAccomDatesError();
            this.CheckSaveButton();
            this.CheckAcceptOfferEnabled();
        }

        /// <summary>
        /// Handle the property being changed.  We need to force the revalidation because
        /// the changing property might impact on a pre-existing validation
        /// </summary>
        /// <param name="sender">The control that fired the event</param>
        /// <param name="e">Not used</param>
        void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CheckSaveButton();
            this.CheckAcceptOfferEnabled();
        }

        /// <summary>
        /// Handle the property being changed.  We need to force the revalidation because
        /// the changing property might impact on a pre-existing validation
        /// </summary>
        /// <param name="sender">The control that fired the event</param>
        /// <param name="e">Not used</param>
        void comboCountry_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only while no agent is chosen does the agent search popup follow the selected
            // country. SelectedIndex -1 clears the country filter.
            if (this.comboAgent.SelectedIndex == -1 && this.AgentPopupContent != null)
            {
                if (this.comboCountry.SelectedIndex == -1) 
                    this.AgentPopupContent.SearchCountry = null;
                else
                    this.AgentPopupContent.SearchCountry = (int)this.comboCountry.SelectedValue;
            }

            this.CheckCountryError();
            this.CheckSaveButton();
            this.CheckAcceptOfferEnabled();
        }

        /// <summary>
        /// Handle the starting accommodation date changing.  We need to make sure that 
        /// the ending accommodation date is correspondingly moved so that we can't possibly
        /// get into trouble with the validation rule which might be in force
        /// </summary>
        /// <param name="sender">The control that fired the event</param>
        /// <param name="e">Not used</param>
        void dateAccomStart_ValueChanged(object sender, EventArgs e)
        {
            // While editing, the end date moves by the same number of whole days as the start
            // date, so the stay length is kept. For example, start 3rd→5th with end 10th gives end
            // 12th.
            if (this.editing)
                dateAccomEnd.Value = dateAccomEnd.Value.Date.AddDays((dateAccomStart.Value.Date - oldDateAccomStartValue).Days);

            // Must be stored after the shift above. It is the baseline for the next change's
            // delta.
            this.oldDateAccomStartValue = dateAccomStart.Value.Date;
            this.CheckAccomDatesError();
            this.CheckSaveButton();
            this.CheckAcceptOfferEnabled();
        }

        /// <summary>
        /// Handle the ending accommodation date changing.  We need to force the revalidation
        /// of the accommodation dates
        /// </summary>
        /// <param name="sender">The control that fired the event</param>
        /// <param name="e">Not used</param>
        void dateAccomEnd_ValueChanged(object sender, EventArgs e)
        {
            this.CheckAccomDatesError();
            this.CheckSaveButton();
            this.CheckAcceptOfferEnabled();
        }

        /// <summary>
        /// Manually checks for the country being correctly filled in
        /// </summary>
        private void CheckCountryError()
        {
            if (this.comboCountry.SelectedIndex == -1)
                this.errorProvider1.SetError(this.comboCountry, "Please select a country");
            else
                this.errorProvider1.SetError(this.comboCountry, "");
        }

        /// <summary>
        /// Manually checks the accom date validation error, which is that the
        /// out date should be after the in date. This is a rule on the accom end date
        /// except that putting it on the accom end date makes the end date validation error
        /// look ridiculous when the start date is wrong, so we'll validate it manually so we
        /// can control where it's displayed
        /// </summary>
        private void CheckAccomDatesError()
        {
            // Equal dates count as an error, so a stay must be at least one night. The error is
            // attached to the panel rather than to either date picker.
            if (this.checkAccommodation.Checked && this.dateAccomStart.Value.Date >= this.dateAccomEnd.Value.Date)
                this.errorProvider1.SetError(this.panelAccommodation, "The out date must be after the in date");
            else
                this.errorProvider1.SetError(this.panelAccommodation, "");
        }

        /// <summary>
        /// Handle the bound controls telling us to re-evaluate whether we can save yet
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        void tOURGROUPBindingSource_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            CheckSaveButton();
            CheckAcceptOfferEnabled();
        }

        /// <summary>
        /// Handle the data repeater telling us it has finished repeating
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        void dataRepeaterStudents_BindingComplete(object sender, EventArgs e)
        {
            this.CheckSaveButton();
            this.CheckAcceptOfferEnabled();
        }

        /// <summary>
        /// Enable the save button if we can, otherwise disable it
        /// </summary>
        private void CheckSaveButton()
        {
            // Save is enabled only when HasErrors reports none. Each cell validator below may
            // disable Save directly, but a valid cell calls back into this method.
            if (this.HasErrors())
                this.ActionsGroup.DisableItem("Save");
            else
                this.ActionsGroup.EnableItem("Save");
        }

        /// <summary>
        /// Disables the save button
        /// </summary>
        private void DisableSaveButton()
        {
            this.ActionsGroup.DisableItem("Save");
        }

        /// <summary>
        /// Triggers any errors which are not already triggered to show
        /// </summary>
        private void HighlightErrors()
        {
            // all we need to do, I think, is highlight errors that
            // aren't already highlighted.  This function is only needed
            // because we have to validate manually.

            this.CheckCountryError();
            this.CheckAccomDatesError();
        }

        /// <summary>
        /// Handle the accom grid item selection changed event
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        void AccomDataGrid_SelectionChanged(object sender, EventArgs e)
        {
            this.EnableOrDisableAccomButtons();
        }

        /// <summary>
        /// Enable or disable the accom buttons according to the current state
        /// </summary>
        void EnableOrDisableAccomButtons()
        {
            // The homestay actions apply only when the form is not editing and exactly one student
            // row is selected.
            if (!this.editing && this.AccomDataGrid.SelectedRows.Count == 1)
            {
                this.HomestayGroup.EnableItem("Place");
                this.HomestayGroup.EnableItem("Unplace");
                var row = (SelnoVel.Stars.DataSets.TourGroupDetail.TOUR_GROUP_STUDENTSRow)((DataRowView)this.AccomDataGrid.SelectedRows[0].DataBoundItem).Row;

                // View Provider needs a placed family, so a student with a null FAMILY_NO cannot
                // open one.
                if (row.IsFAMILY_NONull())
                {
                    this.HomestayGroup.DisableItem("View Provider");
                }
                else
                {
                    this.HomestayGroup.EnableItem("View Provider");
                }
            }
            else
            {
                this.HomestayGroup.DisableItem("Place");
                this.HomestayGroup.DisableItem("Unplace");
                this.HomestayGroup.DisableItem("View Provider");
            }
        }


        /// <summary>
        /// Handle the homestay group buttons being clicked
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">The event arguments, containing the item name of the
        /// button which was pressed</param>
        void HomestayGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Place":
                    this.DoPlace();
                    break;

                case "Unplace":
                    this.DoUnPlace();
                    break;

                case "View Provider":
                    if (this.AccomDataGrid.SelectedRows.Count == 1)
                    {
                        var row = (SelnoVel.Stars.DataSets.TourGroupDetail.TOUR_GROUP_STUDENTSRow)((DataRowView)this.AccomDataGrid.SelectedRows[0].DataBoundItem).Row;
                        if (!row.IsFAMILY_NONull())
                        {
                            var famNo = row.FAMILY_NO;
                            var fForm = Globals.FindWindow<FamilyDetailsWindow>(famNo);
                            // Reuses an open window for the same family, so each family has at
                            // most one details window. A new window shares this form's MDI parent.
                            if (fForm == null)
                            {
                                fForm = new FamilyDetailsWindow(famNo);
                                fForm.MdiParent = this.MdiParent;
                                fForm.Show();
                            }
                            else
                                fForm.Focus();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Do the actions when you press the unplace button for homestay
        /// </summary>
        private void DoUnPlace()
        {
            if (this.AccomDataGrid.SelectedRows.Count == 0)
                return;

            var row = (DataSets.TourGroupDetail.TOUR_GROUP_STUDENTSRow)((DataRowView)this.AccomDataGrid.SelectedRows[0].DataBoundItem).Row;
            // All placement columns are cleared in memory before the database call. If the call
            // fails, RejectChanges undoes them.
            row.SetFAM_BED_NONull();
            row.SetFAMILY_NONull();
            row.SetFAMILY_NAMENull();
            row.SetFIRST_NAMESNull();
            row.SetFAMILY_EMAILNull();
            row.SetBED_NONull();
            row.SetBED_DESCNull();

            try
            {
                using (var tableadapter = new DataSets.TourGroupDetailTableAdapters.QueriesTableAdapter().NoTimeout())
                {
                    tableadapter.P_UPDATE_TOUR_GROUP_HOMESTAY(row.TOUR_GROUP_STUDENT_ID, null, null);
                }
                // AcceptChanges makes the cleared values the original version, so a later form
                // save does not write them again. On failure the row is rolled back and the
                // exception rethrown.
                row.AcceptChanges();
            }
            catch
            {
                row.RejectChanges();
                throw;
            }

            this.HomestayGroup.DisableItem("View Provider");
        }

        /// <summary>
        /// Do the actions when you press the place button for homestay
        /// </summary>
        private void DoPlace()
        {
            if (this.AccomDataGrid.SelectedRows.Count == 0) return;

            var row = (DataSets.TourGroupDetail.TOUR_GROUP_STUDENTSRow)((DataRowView)this.AccomDataGrid.SelectedRows[0].DataBoundItem).Row;
            using (var frm = new HomestayPlacementSelector(row, this.dateAccomStart.Value.Date, this.dateAccomEnd.Value.Date))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        using (var tableadapter = new DataSets.TourGroupDetailTableAdapters.QueriesTableAdapter().NoTimeout())
                        {
                            // The family and bed values come from the row as set by the placement
                            // dialog. Null columns are passed as null.
                            tableadapter.P_UPDATE_TOUR_GROUP_HOMESTAY(
                                row.TOUR_GROUP_STUDENT_ID,
                                !row.IsFAMILY_NONull() ? new int?(row.FAMILY_NO) : null,
                                !row.IsFAM_BED_NONull() ? new int?(row.FAM_BED_NO) : null
                            );
                        }
                        row.AcceptChanges();
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        // The row is rolled back on any SQL error. Only errors that map to a
                        // UserException are shown as "Bed unavailable"; all others are rethrown.
                        row.RejectChanges();
                        var uex = StarsDB.UserException.FromSqlException(ex);
                        if (uex == null)
                            throw;
                        MessageBox.Show(this, uex.Message, "Bed unavailable", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            // Runs even when the dialog was cancelled or the update failed, so the button follows
            // the row's final FAMILY_NO.
            if (!row.IsFAMILY_NONull())
            {
                this.HomestayGroup.EnableItem("View Provider");
            }
            else
            {
                this.HomestayGroup.DisableItem("View Provider");
            }
        }

        /// <summary>
        /// Enable or disable the item buttons according to whether we have selected
        /// a row
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        void ItemDataGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Item buttons are only updated while editing.
            if (!this.editing) return;
            EnableOrDisableItemsGroupButtons();
        }

        /// <summary>
        /// Enable or disable the appropriate item buttons
        /// </summary>
        void EnableOrDisableItemsGroupButtons()
        {
            var disableAccordingToSelection = false;
            if (this.ItemDataGrid.SelectedRows.Count == 1)
            {
                var obj = this.ItemDataGrid.SelectedRows[0].DataBoundItem;

                // only allow modification for non-group rows
                if (!(obj is IGroupRow))
                {
                    // Despite its name, this flag is true when a single non-group item row is
                    // selected, which enables every item action.
                    disableAccordingToSelection = true;
                }
            }

            if (disableAccordingToSelection)
            {
                this.ItemsGroup.EnableAll();
            }
            else
            {
                // Group summary rows or no selection: only New stays available.
                this.ItemsGroup.DisableItem("Modify");
                this.ItemsGroup.DisableItem("Delete");
                this.ItemsGroup.EnableItem("New");
            }
        }

        /// <summary>
        /// Handle the double click of a cell in the items grid,
        /// open the item for modification
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">The cell location clicked</param>
        void ItemDataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!this.editing) return;

            // firstly, discard this if the cell is not valid (eg, clicked on the
            // header)
            if (e.RowIndex < 0) return;
            var obj = this.ItemDataGrid.Rows[e.RowIndex].DataBoundItem;
            // Group summary rows are not offer item rows and cannot be modified.
            if (obj is IGroupRow) return;

            this.ModifyItem((DataSets.TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow)((DataRowView)obj).Row);
        }

        /// <summary>
        /// Handle when the user changes a column width, we might need to respond by changing the width
        /// of our total column
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">The column event args, containing the modified column</param>
        void ItemDataGrid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            switch (e.Column.Name)
            {
                case "tOTALAMOUNTDataGridViewTextBoxColumn": // total amount
                    // The total label also takes up the width the grid does not cover, such as a
                    // scrollbar, so it reaches the end of the status strip.
                    this.statusLabelTotal.Width = e.Column.Width + (this.statusStrip1.Width - this.ItemDataGrid.DisplayRectangle.Width);
                    break;

                case "tAXAMOUNTDataGridViewTextBoxColumn":
                    this.statusLabelTax.Width = e.Column.Width;
                    break;

                case "sUBAMOUNTDataGridViewTextBoxColumn": // subtotal
                    this.statusLabelSubtotal.Width = e.Column.Width;
                    break;

                case "dISCAMOUNTDataGridViewTextBoxColumn": // discount
                    this.statusLabelDiscount.Width = e.Column.Width;
                    break;

                case "cOMMISSIONAMOUNTDataGridViewTextBoxColumn": // commission
                    this.statusLabelCommission.Width = e.Column.Width;
                    break;

                case "aMOUNTDataGridViewTextBoxColumn": // amount
                    this.statusLabelAmount.Width = e.Column.Width;
                    break;
            }
        }

        /// <summary>
        /// Handle the airport selection changing, we need to enable or disable the
        /// modify and delete buttons appropriately
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        void AirportDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (this.AirportDataGridView.SelectedRows.Count == 1)
            {
                this.AirportGroup.EnableItem("ViewModify");
                this.AirportGroup.EnableItem("Delete");
            }
            else
            {
                this.AirportGroup.DisableItem("ViewModify");
                this.AirportGroup.DisableItem("Delete");
            }
        }

        /// <summary>
        /// Handles the title text of the form changing to reflect the new text
        /// </summary>
        /// <param name="sender">Unused</param>
        /// <param name="e">Unused</param>
        void DetailsTourName_TextChanged(object sender, System.EventArgs e)
        {
            SetCaption();
        }

        /// <summary>
        /// This event handler captures the cell formatting event, as part of the
        /// special case of handling the "new row" display for the data grid.  This
        /// is the part where actually paints the "New Student" caption onto the
        /// row where we are about to enter a new row.
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">The datagrid view cell formatting event args, containing
        /// the datagridview cell being formatted</param>
        void StudentsDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // We only need to worry about cells in the new row...
            if (this.StudentsDataGridView.Rows[e.RowIndex].IsNewRow && (!this.StudentsDataGridView.IsCurrentCellInEditMode || this.StudentsDataGridView.CurrentRow.Index != e.RowIndex))
            {
                switch (this.StudentsDataGridView.Columns[e.ColumnIndex].Name)
                {
                    case "lNAMEDataGridViewTextBoxColumn":
                        // ...in one specific case, write "New Student" in the last name cell...
                        e.Value = "(New Student)";
                        e.CellStyle.ForeColor = Color.DarkGray;
                        e.FormattingApplied = true;
                        break;

                    case "dOBDataGridViewTextBoxColumn":
                        // ...and in certain other cells, write nothing so that it looks a complete mess if
                        // anyone enters the DOB column directly
                        e.Value = String.Empty;
                        e.FormattingApplied = true;
                        break;

                    default:
                        // ...and in every other cell, write nothing
                        e.Value = String.Empty;
                        e.FormattingApplied = true;
                        break;
                }

                // We are now painting the "New Item" placeholder in the student's last name
                this.paintedStudentsNewRowPlaceholder = true;
            }
        }

        /// <summary>
        /// This event handler captures the current cell changing event, and checks for
        /// the special case we are handling, ie where we have painted the placeholder "New Item List"
        /// cell, and then have entered the row.  If this is the case then the placeholder row
        /// needs to be repainted as it is no longer situated in the last name column.
        /// </summary>
        /// <param name="sender">The control calling (the datagridview) - unused</param>
        /// <param name="e">Not used</param>
        void StudentsDataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            // Once the user edits in the new row, the row is repainted so the placeholder text
            // disappears from the last-name cell.
            if (this.paintedStudentsNewRowPlaceholder && this.StudentsDataGridView.CurrentRow != null && this.StudentsDataGridView.IsCurrentCellInEditMode)
            {
                if (this.StudentsDataGridView.CurrentRow.IsNewRow)
                {
                    this.paintedStudentsNewRowPlaceholder = false;
                    this.StudentsDataGridView.InvalidateRow(this.StudentsDataGridView.CurrentRow.Index);
                }
            }
        }

        /// <summary>
        /// This method handles the default values needed event and sets the same default values onto
        /// the new student row.
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">The data grid view row event, containing the new row and default values to put in</param>
        void StudentsDataGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            // New students default to today's date of birth and the gender "Male". Both values
            // pass the cell checks below.
            e.Row.Cells["dOBDataGridViewTextBoxColumn"].Value = DateTime.Today;
            e.Row.Cells["gENDERDataGridViewTextBoxColumn"].Value = "Male";
        }

        /// <summary>
        /// Handles the students data grid's cell being validated.  We update any
        /// additional states depending on whether the user entered a valid state or not.
        /// </summary>
        /// <param name="sender">The control firing the event - unused</param>
        /// <param name="e">The event args containing the cell location validated</param>
        void StudentsDataGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (!this.editing) return;

            DataGridViewCell cell = this.StudentsDataGridView[e.ColumnIndex, e.RowIndex];
            // The new-row placeholder is never flagged with an error.
            if (cell.OwningRow.IsNewRow)
            {
                cell.ErrorText = "";
            }
            else
            {
                bool invalid;
                switch (this.StudentsDataGridView.Columns[e.ColumnIndex].Name)
                {
                    case "dOBDataGridViewTextBoxColumn":
                        if (cell.Value is DBNull)
                        {
                            cell.ErrorText = "Please enter a valid date";
                            this.DisableSaveButton();
                        }
                        else
                        {
                            cell.ErrorText = "";
                            this.CheckSaveButton();
                        }
                        break;

                    case "gENDERDataGridViewTextBoxColumn":
                        // Gender must be exactly "Male" or "Female" (Equals is case-sensitive).
                        invalid = cell.Value is DBNull || (!cell.Value.Equals("Male") && (!cell.Value.Equals("Female")));
                        if (invalid)
                        {
                            cell.ErrorText = "Please select a gender";
                            this.DisableSaveButton();
                        }
                        else
                        {
                            cell.ErrorText = "";
                            this.CheckSaveButton();
                        }
                        break;

                    case "fNAMEDataGridViewTextBoxColumn":
                        // A null or empty first name is an error.
                        invalid = cell.Value is DBNull || ((string)cell.Value).IsNullOrEmpty();
                        if (invalid)
                        {
                            cell.ErrorText = "Please enter a name";
                            this.DisableSaveButton();
                        }
                        else
                        {
                            cell.ErrorText = "";
                            this.CheckSaveButton();
                        }
                        break;

                    case "lNAMEDataGridViewTextBoxColumn":
                        invalid = cell.Value is DBNull || ((string)cell.Value).IsNullOrEmpty();
                        if (invalid)
                        {
                            cell.ErrorText = "Please enter a name";
                            this.DisableSaveButton();
                        }
                        else
                        {
                            cell.ErrorText = "";
                            this.CheckSaveButton();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Handle the list of fees changing here.   We need to recalc our total and
        /// put it in the tax, subtotal, discount, amount comm columns.
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        void tOURGROUPOFFERITEMSBindingSource_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Deleted and detached rows are excluded, because reading their columns would throw.
            var items = this.tourGroupDetail.TOUR_GROUP_OFFER_ITEMS
                .Where(i => i.RowState != DataRowState.Deleted
                       && i.RowState != DataRowState.Detached);

            // Each item's AMOUNT is treated as tax-inclusive. The total is AMOUNT minus discount;
            // for example, 110 with a discount of 11 totals 99.
            this.statusLabelTotal.Text = items.Sum(i => i.AMOUNT - i.DISC_AMOUNT).ToString("c");
            this.statusLabelTax.Text = items.Sum(i => i.TAX_AMOUNT).ToString("c");
            // The subtotal is the net amount minus the net discount. For example, 110 − 10 tax −
            // (11 − 1) = 90.
            this.statusLabelSubtotal.Text = items.Sum(i => i.AMOUNT - i.TAX_AMOUNT - (i.DISC_AMOUNT - i.DISC_TAX_AMOUNT)).ToString("c");
            this.statusLabelDiscount.Text = items.Sum(i => i.DISC_AMOUNT).ToString("c");
            this.statusLabelCommission.Text = items.Sum(i => i.COMMISSION_AMOUNT).ToString("c");
            this.statusLabelAmount.Text = items.Sum(i => i.AMOUNT - i.TAX_AMOUNT).ToString("c");            
        }

        /// <summary>
        /// This method is called when the start date has been changed. While editing,
        /// the finish date is moved by the same number of days
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        void dateStart_ValueChanged(object sender, System.EventArgs e)
        {
            // Keeps the length of the tour fixed while the start date is moved during editing.
            if (this.editing)
                dateFinish.Value = dateFinish.Value.Date.AddDays((dateStart.Value.Date - oldDateStartValue).Days);

            this.oldDateStartValue = dateStart.Value.Date;
        }

        /// <summary>
        /// This method is called when the course start date has been changed. While editing,
        /// the course finish date is moved by the same number of days
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        void dateCourseStart_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.editing)
            {
                this.dateCourseFinish.Value = this.dateCourseFinish.Value.Date.AddDays((this.dateCourseStart.Value.Date - this.oldDateCourseStartValue).Days);
            }

            this.oldDateCourseStartValue = this.dateCourseStart.Value.Date;
        }

        /// <summary>
        /// Handle the key press event here, so we can determine when the user
        /// is trying to delete
        /// </summary>
        /// <param name="sender">The control sending the key event - unused</param>
        /// <param name="e">The key event args, containing keys pressed</param>
        void ItemDataGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Both flags are reset on every key press, so each one reflects only the latest key.
            this.deletePressedOnItem = false;
            this.enterPressedOnItem = false;
            if (!this.editing) return;

            if (e.Modifiers == Keys.None)
            {
                if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
                {
                    this.deletePressedOnItem = true;
                    // SuppressKeyPress stops the grid's own handling of the key. The flag lets
                    // other code act on it.
                    e.SuppressKeyPress = true;
                }
                else if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
                {
                    this.enterPressedOnItem = true;
                    e.SuppressKeyPress = true;
                }
            }
        }

        private bool poppedUpTagMessage;

        /// <summary>
        /// Handles the Tag Number of the student being changed, meaning that we need to pop up
        /// a message (and remember not to pop up more than once)
        /// </summary>
        /// <param name="sender">The control firing the event - unused</param>
        /// <param name="e">Not used</param>
        void tOURGROUPSTUDENTSBindingSource_CurrentItemChanged(object sender, EventArgs e)
        {
            // Compares boxed column values with !=, which is reference inequality on object. Any
            // modified row is flagged unless both versions are the same boxed instance. A DBNull
            // on both sides compares equal because DBNull.Value is a singleton.
            if (this.tourGroupDetail.TOUR_GROUP_STUDENTS.Any(r => r.RowState == DataRowState.Modified && r["TAG_NO", DataRowVersion.Current] != r["TAG_NO", DataRowVersion.Original]))
            {
                // The warning shows at most once for the life of the form, because nothing shown
                // here resets poppedUpTagMessage.
                if (!this.poppedUpTagMessage)
                {
                    MessageBox.Show("Please note that the amount of miscellaneous fees will not be recalculated until you manually update the offer.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.poppedUpTagMessage = true;
                }
            }
        }

    }
}
