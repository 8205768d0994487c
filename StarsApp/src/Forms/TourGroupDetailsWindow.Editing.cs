/*
 * Handles edits to a tour group held in the in-memory `tourGroupDetail` dataset: deleting airport
 * transfers and offer items, editing offer items through a dialog per product type, and moving the
 * window into and out of edit mode. Offer items and airport transfer rows are linked through
 * `TOUR_GROUP_OFFER_ITEM_ID`, and a change on one side is offered to the other only when `EnrolNo`
 * is null. `BeginEdit` sets `editing` and swaps the action buttons. `EndEdit(true)` validates,
 * runs the accommodation clean-up and calls `UpdateDataSet`. `EndEdit(false)` rejects every
 * pending dataset change, including deletions made by the handlers here. Accommodation fee credits
 * are the exception: they are inserted through a table adapter during save, outside the dataset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SelnoVel.Stars.Data;
using System.Data;
using System.Windows.Forms;
using SelnoVel.Stars.Business;
using SelnoVel.Stars.DataSets;
using static SelnoVel.Stars.StarsDB.Enums;
using static SelnoVel.Stars.StarsDB.Enums.Financial;

namespace SelnoVel.Stars.Forms
{
    internal partial class TourGroupDetailsWindow : ActionsWindow, IEntityDetailsWindow
    {
        /// <summary>
        /// Deletes the first selected row of `AirportDataGridView`, so at least one row must be
        /// selected. Nothing changes unless the user confirms. The row is only marked deleted in
        /// the dataset, so Save writes it and Cancel undoes it.
        /// </summary>
        private void DeleteSelectedAirport()
        {
            if (MessageBox.Show(this, "Are you sure you want to delete the selected airport transfer?", "Confirmation",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return;
            TourGroupDetail.TOUR_GROUP_AIRPORTRow airportTransfer =
                (TourGroupDetail.TOUR_GROUP_AIRPORTRow)((DataRowView)AirportDataGridView.SelectedRows[0].DataBoundItem).Row;
            // Entering edit mode first makes the deletion a pending change that the Save and
            // Cancel buttons, added by `BeginEdit`, can commit or roll back.
            if (!editing) BeginEdit();
            // The linked offer item is offered for deletion only with no enrolment and a non-null
            // link. For example, a transfer whose `TOUR_GROUP_OFFER_ITEM_ID` is 7 looks up offer
            // item 7, and the user is asked only if that row is found.
            if (EnrolNo == null && !airportTransfer.IsTOUR_GROUP_OFFER_ITEM_IDNull())
            {
                var offerItem = tourGroupDetail.TOUR_GROUP_OFFER_ITEMS
                    .FindByTOUR_GROUP_OFFER_ITEM_ID(airportTransfer.TOUR_GROUP_OFFER_ITEM_ID);
                if (offerItem != null)
                {
                    if (MessageBox.Show(this, "Do you wish to delete the associated offer invoice item as well?", "Delete Airport",
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        offerItem.Delete();
                    }
                }
            }
            // `DataRow.Delete` marks an existing row as Deleted, and a row added since the last
            // accept is removed outright.
            airportTransfer.Delete();
        }

        /// <summary>
        /// Runs when the drop-down opens, so the menu reflects the current state. The accommodation
        /// entry follows the checkbox. The course entry is disabled once any live Course offer item
        /// exists, which keeps the menu from adding a second course.
        /// </summary>
        private void toolStripDropDownButton1_Click(object sender, EventArgs e)
        {
            accommodationToolStripMenuItem.Enabled = checkAccommodation.Checked;
            // Deleted rows are filtered first because reading a column of a deleted `DataRow`
            // throws.
            courseToolStripMenuItem.Enabled = !(tourGroupDetail.TOUR_GROUP_OFFER_ITEMS
                .Where(r => r.RowState != DataRowState.Deleted).Where(i => i.TYPE_NO == (int)ProductType.Course).Any());
        }

        /// <summary>
        /// Opens the dialog for the item's product type inside a row-level edit. Cancel calls
        /// `CancelEdit`, which restores the row's values from before the dialog. OK calls
        /// `EndEdit`, which keeps them as a pending dataset change, and the binding source is reset
        /// so the grid shows the new values.
        /// </summary>
        private void ModifyItem(TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow offerItem)
        {
            offerItem.BeginEdit();
            switch ((ProductType)offerItem.TYPE_NO)
            {
                case ProductType.Course:
                    // The course dialog receives the form's course start and finish dates with
                    // their time parts removed.
                    TourGroupOfferItemCourse courseItem = new TourGroupOfferItemCourse(offerItem, commissionInfo, taxInfo,
                        dateCourseStart.Value.Date, dateCourseFinish.Value.Date);
                    if (courseItem.ShowDialog(this) == DialogResult.Cancel)
                    {
                        offerItem.CancelEdit();
                    }
                    else
                    {
                        offerItem.EndEdit();
                        tOURGROUPOFFERITEMSBindingSource.ResetBindings(false);
                    }
                    break;
                case ProductType.Insurance:
                    TourGroupOfferItemInsurance insurance = new TourGroupOfferItemInsurance(offerItem, commissionInfo, taxInfo);
                    if (insurance.ShowDialog(this) == DialogResult.Cancel)
                    {
                        offerItem.CancelEdit();
                    }
                    else
                    {
                        offerItem.EndEdit();
                        tOURGROUPOFFERITEMSBindingSource.ResetBindings(false);
                    }
                    break;
                case ProductType.AccomArrangement:
                    TourGroupOfferItemAccomArr accomArr = new TourGroupOfferItemAccomArr(offerItem, commissionInfo, taxInfo);
                    if (accomArr.ShowDialog(this) == DialogResult.Cancel)
                    {
                        offerItem.CancelEdit();
                    }
                    else
                    {
                        offerItem.EndEdit();
                        tOURGROUPOFFERITEMSBindingSource.ResetBindings(false);
                    }
                    break;
                case ProductType.Other:
                    TourGroupOfferItemOther other = new TourGroupOfferItemOther(offerItem, commissionInfo, taxInfo);
                    if (other.ShowDialog(this) == DialogResult.Cancel)
                    {
                        offerItem.CancelEdit();
                    }
                    else
                    {
                        offerItem.EndEdit();
                        tOURGROUPOFFERITEMSBindingSource.ResetBindings(false);
                    }
                    break;
                case ProductType.AirportTransfer:
                    // The airport fields are copied before the dialog can change them. `DATA_5`
                    // must hold a round-trip ("o") date string, or `ParseExact` throws.
                    // `DATA_1`–`DATA_4` correspond to flight, pick-up by, from and to, as the
                    // copy-back below shows.
                    DateTime originalDate = DateTime.ParseExact(offerItem.DATA_5, "o", System.Globalization.CultureInfo.InvariantCulture);
                    string originalFlight = offerItem.DATA_1;
                    string originalPickUpBy = offerItem.DATA_2;
                    string originalPickUpFrom = offerItem.DATA_3;
                    string originalPickUpTo = offerItem.DATA_4;
                    TourGroupOfferItemAirport airportItem = new TourGroupOfferItemAirport(offerItem, commissionInfo, taxInfo);
                    if (airportItem.ShowDialog(this) == DialogResult.Cancel)
                    {
                        offerItem.CancelEdit();
                    }
                    else
                    {
                        offerItem.EndEdit();
                        tOURGROUPOFFERITEMSBindingSource.ResetBindings(false);
                        // Syncing to the transfer request happens only for a tour group without an
                        // enrolment.
                        if (EnrolNo == null)
                        {
                            // `SingleOrDefault` returns null when no live transfer is linked and
                            // throws if more than one is, so each offer item is expected to have
                            // at most one transfer.
                            TourGroupDetail.TOUR_GROUP_AIRPORTRow airportTransferRow = tourGroupDetail.TOUR_GROUP_AIRPORT
                                .Where(airport => airport.RowState != DataRowState.Deleted && !airport.IsTOUR_GROUP_OFFER_ITEM_IDNull() &&
                                                  airport.TOUR_GROUP_OFFER_ITEM_ID == offerItem.TOUR_GROUP_OFFER_ITEM_ID)
                                .SingleOrDefault();
                            if (airportTransferRow != null)
                            {
                                DateTime newDate = DateTime.ParseExact(offerItem.DATA_5, "o", System.Globalization.CultureInfo.InvariantCulture);
                                string newFlight = offerItem.DATA_1;
                                string newPickUpBy = offerItem.DATA_2;
                                string newPickUpFrom = offerItem.DATA_3;
                                string newPickUpTo = offerItem.DATA_4;
                                // The user is asked only if at least one of the five fields
                                // differs from its snapshot.
                                if (originalDate != newDate || originalFlight != newFlight || originalPickUpBy != newPickUpBy ||
                                    originalPickUpFrom != newPickUpFrom || originalPickUpTo != newPickUpTo)
                                {
                                    if (MessageBox.Show(this, "Do you wish to update the transfer request with your changes?",
                                        "Update Airport Details", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        // Only the fields that changed are copied. For example, if
                                        // only the flight went from one value to another, only
                                        // `FLIGHT` is assigned and the other transfer columns keep
                                        // whatever they held.
                                        if (originalDate != newDate) airportTransferRow.APU_DATE = newDate;
                                        if (originalFlight != newFlight) airportTransferRow.FLIGHT = newFlight;
                                        if (originalPickUpBy != newPickUpBy) airportTransferRow.PU_BY = newPickUpBy;
                                        if (originalPickUpFrom != newPickUpFrom) airportTransferRow.PU_FROM = newPickUpFrom;
                                        if (originalPickUpTo != newPickUpTo) airportTransferRow.PU_TO = newPickUpTo;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case ProductType.Accommodation:
                    // The homestay dialog receives the form's accommodation start and end dates,
                    // date part only.
                    TourGroupOfferItemHomestay homestay = new TourGroupOfferItemHomestay(offerItem, commissionInfo, taxInfo,
                        dateAccomStart.Value.Date, dateAccomEnd.Value.Date);
                    if (homestay.ShowDialog(this) == DialogResult.Cancel)
                    {
                        offerItem.CancelEdit();
                    }
                    else
                    {
                        offerItem.EndEdit();
                        tOURGROUPOFFERITEMSBindingSource.ResetBindings(false);
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles the item grid's action buttons. A selected group header (`IGroupRow`) supports
        /// only Delete, which removes every offer item in the group. A single item row supports
        /// Modify and Delete.
        /// </summary>
        private void ItemsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            if (ItemDataGrid.SelectedRows.Count == 0) return;
            if (ItemDataGrid.SelectedRows[0].DataBoundItem is IGroupRow)
            {
                IGroupRow groupRow = (IGroupRow)ItemDataGrid.SelectedRows[0].DataBoundItem;
                if (e.ItemName == "Delete")
                {
                    var airportTransferRowsToDelete = new List<TourGroupDetail.TOUR_GROUP_AIRPORTRow>();
                    // Each row of the group is a `DataRowView` over an offer item row.
                    foreach (TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow row in
                        groupRow.Rows.Cast<DataRowView>().Select(r => (TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow)r.Row))
                    {
                        switch ((ProductType)row.TYPE_NO)
                        {
                            case ProductType.Course:
                                // Deleting a Course item also clears the window's course
                                // information.
                                SetCourseInfo(null, null, null);
                                break;
                            case ProductType.AirportTransfer:
                                if (EnrolNo == null)
                                {
                                    TourGroupDetail.TOUR_GROUP_AIRPORTRow airportTransfer = tourGroupDetail.TOUR_GROUP_AIRPORT
                                        .Where(airport => airport.RowState != DataRowState.Deleted && !airport.IsTOUR_GROUP_OFFER_ITEM_IDNull() &&
                                                          airport.TOUR_GROUP_OFFER_ITEM_ID == row.TOUR_GROUP_OFFER_ITEM_ID)
                                        .SingleOrDefault();
                                    // Linked transfers are collected rather than deleted here, so
                                    // the user is asked once for the whole group, not once per
                                    // item.
                                    if (airportTransfer != null) airportTransferRowsToDelete.Add(airportTransfer);
                                }
                                break;
                        }
                        row.Delete();
                        // The grouping is rebuilt so the grid stops showing the deleted item.
                        ResetItemsGrouping();
                    }
                    // For example, a group with two airport items that both have linked transfers
                    // gives a list of two rows and a single prompt. A Yes deletes both, and a No
                    // keeps both.
                    if (airportTransferRowsToDelete.Any())
                    {
                        if (MessageBox.Show(this, "Do you wish to delete the associated airport transfer requests as well?", "Delete Items",
                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            foreach (TourGroupDetail.TOUR_GROUP_AIRPORTRow airportTransferRow in airportTransferRowsToDelete)
                                airportTransferRow.Delete();
                        }
                    }
                }
            }
            else
            {
                // The selected row is not a group header, so its bound item is a `DataRowView`
                // over a single offer item.
                TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow selectedRow = (TourGroupDetail.TOUR_GROUP_OFFER_ITEMSRow)((DataRowView)
                    ItemDataGrid.SelectedRows[0].DataBoundItem).Row;
                switch (e.ItemName)
                {
                    case "Modify":
                        ModifyItem(selectedRow);
                        break;
                    case "Delete":
                        switch ((ProductType)selectedRow.TYPE_NO)
                        {
                            case ProductType.Course:
                                SetCourseInfo(null, null, null);
                                break;
                            case ProductType.AirportTransfer:
                                if (EnrolNo == null)
                                {
                                    TourGroupDetail.TOUR_GROUP_AIRPORTRow airportTransfer = tourGroupDetail.TOUR_GROUP_AIRPORT
                                        .Where(airport => airport.RowState != DataRowState.Deleted && !airport.IsTOUR_GROUP_OFFER_ITEM_IDNull() &&
                                                          airport.TOUR_GROUP_OFFER_ITEM_ID == selectedRow.TOUR_GROUP_OFFER_ITEM_ID)
                                        .SingleOrDefault();
                                    // Because of the short-circuit, the prompt appears only when a
                                    // linked transfer exists.
                                    if (airportTransfer != null && MessageBox.Show(this, "Do you wish to delete the associated airport transfer request as well?",
                                        "Delete Item", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        airportTransfer.Delete();
                                    }
                                }
                                break;
                        }
                        // The offer item is deleted whatever the answer about its transfer.
                        selectedRow.Delete();
                        ResetItemsGrouping();
                        break;
                }
            }
        }

        /// <summary>
        /// Reads the status of the first `TOUR_GROUPS` row. Withdraw is shown only for Offer and
        /// Reinstate only for OfferWithdrawn, and the four listed later statuses hide both. A
        /// status not listed leaves both buttons as they were.
        /// </summary>
        private void RefreshStatusActionItems()
        {
            switch ((TourGroupStatus)tourGroupDetail.TOUR_GROUPS[0].STATUS)
            {
                case TourGroupStatus.Offer:
                    withdrawOfferButton.Visible = true;
                    reinstateOfferButton.Visible = false;
                    break;
                case TourGroupStatus.OfferWithdrawn:
                    withdrawOfferButton.Visible = false;
                    reinstateOfferButton.Visible = true;
                    break;
                case TourGroupStatus.NotStarted:
                case TourGroupStatus.Current:
                case TourGroupStatus.Finished:
                case TourGroupStatus.Cancelled:
                    withdrawOfferButton.Visible = false;
                    reinstateOfferButton.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Returns whether "Accept Offer" is enabled and updates the button to match. With no
        /// usable tour group row, it returns false without touching the button.
        /// </summary>
        private bool CheckAcceptOfferEnabled()
        {
            if (tourGroupDetail.TOUR_GROUPS.Count == 0 || tourGroupDetail.TOUR_GROUPS[0].RowState == DataRowState.Detached ||
                tourGroupDetail.TOUR_GROUPS[0].RowState == DataRowState.Deleted) return false;
            Control control = ActionsGroup.GetItem("Accept Offer");
            // Visibility depends only on the status being Offer, while enabled depends on the next
            // check. For example, an Offer with only an insurance item shows the button disabled
            // and returns false.
            if (control != null) control.Visible = tourGroupDetail.TOUR_GROUPS[0].STATUS == (int)TourGroupStatus.Offer;
            if (!tourGroupDetail.TOUR_GROUP_OFFER_ITEMS.Where(r => r.RowState != DataRowState.Deleted)
                .Where(r => r.TYPE_NO == (int)ProductType.Course).Any() || HasErrors())
            {
                ActionsGroup.DisableItem("Accept Offer");
                return false;
            }
            ActionsGroup.EnableItem("Accept Offer");
            return true;
        }

        /// <summary>
        /// The grouping is removed before the bindings reset and rebuilt after it, so group rows
        /// are built from the current item list.
        /// </summary>
        private void ResetItemsGrouping()
        {
            RemoveGrouping();
            tOURGROUPOFFERITEMSBindingSource.ResetBindings(false);
            InitializeItemsGrouping();
        }

        /// <summary>
        /// Switches to edit mode. `editing` is set, Modify is replaced by Save and Cancel, Refresh
        /// and Word export are disabled, and the controls become writable.
        /// </summary>
        private void BeginEdit()
        {
            editing = true;
            ActionsGroup.RemoveItem("Modify");
            ActionsGroup.DisableItem("Refresh");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Save));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Cancel));
            ExportGroup.DisableItem("Word");
            SetReadOnly(false);
            SetClassesGroupEnabledOrDisabled();
            SetShrouds();
        }

        /// <summary>
        /// Leaves edit mode. Saving commits the bound edit, runs the accommodation clean-up, calls
        /// `UpdateDataSet` and repopulates. Cancelling rejects all dataset changes. If validation
        /// errors remain when saving, the method returns early and the window stays in edit mode.
        /// </summary>
        private void EndEdit(bool SaveChanges)
        {
            // Can be null when the binding source has no current item, which the cancel path
            // allows for with `?.`.
            DataRowView drv = (DataRowView)tOURGROUPSBindingSource.CurrencyManager.CurrentOrDefault();
            if (SaveChanges)
            {
                // Only enabled, visible child controls are validated before `HasErrors` is
                // checked.
                ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.Visible);
                if (HasErrors()) return;
                using (new WaitCursorWrapper())
                {
                    // Committing the bound row view first puts the values from the form into the
                    // `TOUR_GROUPS` row before the checks and update that follow.
                    drv.EndEdit();
                    //fixes a bug that occasionally happens when drv.EndEdit is called but the TOUR_GROUPS.AGENT_NO is not nulled
                    if (!tourGroupDetail.TOUR_GROUPS[0].IsAGENT_NONull() && tourGroupDetail.TOUR_GROUPS[0].AGENT_NO == 1)
                    {
                        tourGroupDetail.TOUR_GROUPS[0].SetAGENT_NONull();
                    }
                    // The fee prompt runs before placements are cleared and before
                    // `UpdateDataSet`, while `uncheckingAccommodation` still holds its value from
                    // this edit.
                    CheckAndPromptAboutAccommodationFees();
                    // With accommodation unchecked, family and bed data are cleared from every
                    // live student before the update.
                    if (!checkAccommodation.Checked) RemoveAllAccommodationPlacements();
                    RemoveUnusedSessionClassAssignments();
                    UpdateDataSet();
                    // The form is repopulated after the update so it shows the saved state.
                    Populate();
                    SetStatusText();
                    SetCaption();
                }
            }
            else
            {
                drv?.EndEdit();
                // `RejectChanges` reverts every table in `tourGroupDetail`, including deletions
                // and offer-item edits made since the last accept. The course info and grouping
                // are then rebuilt from the restored rows.
                RollbackDataSet();
                SetCourseInfo();
                ResetItemsGrouping();
            }
            // Both flags are reset on the save and cancel paths. The early return on validation
            // errors skips this.
            editing = false;
            uncheckingAccommodation = false;
            // When `_tourGroupID` has no value at this point, the window closes instead of
            // returning to the read-only view.
            if (!_tourGroupID.HasValue)
            {
                Close();
                return;
            }
            SetReadOnly(true);
            ActionsGroup.EnableItem("Refresh");
            ActionsGroup.RemoveItem("Cancel");
            ActionsGroup.RemoveItem("Save");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));
            ExportGroup.EnableItem("Word");
            SetClassesGroupEnabledOrDisabled();
            SetShrouds();
            RefreshStatusActionItems();
        }

        /// <summary>
        /// Clears seven family and bed columns on each student row that is not deleted, leaving the
        /// students themselves in place.
        /// </summary>
        private void RemoveAllAccommodationPlacements()
        {
            foreach (TourGroupDetail.TOUR_GROUP_STUDENTSRow studentRow in tourGroupDetail.TOUR_GROUP_STUDENTS.Where(r => r.RowState != DataRowState.Deleted))
            {
                studentRow.SetFAMILY_NONull();
                studentRow.SetFAM_BED_NONull();
                studentRow.SetBED_DESCNull();
                studentRow.SetBED_NONull();
                studentRow.SetFAMILY_NAMENull();
                studentRow.SetFIRST_NAMESNull();
                studentRow.SetFAMILY_EMAILNull();
            }
        }

        /// <summary>
        /// Runs only for an enrolment, when `uncheckingAccommodation` is set and at least one
        /// accommodation-payment line has a positive balance. The accommodation lines are always
        /// credited once the user agrees. Agent lines are included only when their `PARENT_IND_NO`
        /// points at one of those lines and the user agrees to a second prompt.
        /// </summary>
        private void CheckAndPromptAboutAccommodationFees()
        {
            if (EnrolNo != null)
            {
                if (uncheckingAccommodation && P_LIST_INVOICE_DETAILS_BY_ENROL.Any(d => d.FEE_DEF_NO == (int)FeeDefNo.AccomodationPayment && d.BALANCE > 0))
                {
                    if (MessageBox.Show(this,
                        "You have removed accommodation from this tour group. Do you wish to cancel outstanding accommodation fees as well?",
                        "Cancel Accommodation", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        var outstandingAccomFees = P_LIST_INVOICE_DETAILS_BY_ENROL
                            .Where(d => d.FEE_DEF_NO == (int)FeeDefNo.AccomodationPayment && d.BALANCE > 0).ToList();
                        // This query is deferred, so it is evaluated when `Any()` or `Concat`
                        // enumerates it, against the materialized `outstandingAccomFees` list.
                        var outstandingAgentFees = P_LIST_INVOICE_DETAILS_BY_ENROL
                            .Where(d => d.FEE_DEF_NO == (int)FeeDefNo.Agent && d.BALANCE > 0 &&
                                outstandingAccomFees.Any(x => x.INVOICE_DETAIL_NO == d.PARENT_IND_NO));
                        IEnumerable<LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLRow> allFeesToCancel;
                        if (outstandingAgentFees.Any() && MessageBox.Show(this, "Cancel associated outstanding agent fees too?", "Cancel Outstanding Accommodation Fees", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            allFeesToCancel = outstandingAccomFees.Concat(outstandingAgentFees);
                        else allFeesToCancel = outstandingAccomFees;
                        // The adapter is wrapped with no command timeout and disposed after the
                        // loop.
                        using (var queriesTA = ExtendedTableAdapter.NoTimeout(new DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter()))
                        {
                            foreach (var row in allFeesToCancel)
                            {
                                // Each credit is for the line's non-debited balance and
                                // non-debited tax balance, dated today and recorded against the
                                // current user.
                                queriesTA.P_INSERT_CREDIT(row.INVOICE_DETAIL_NO, row.NonDebitedBalance, Globals.CurrentUser.UserNo, 11, null,
                                    row.NonDebitedTaxBalance, DateTime.Today);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the controls that are not data-bound from the first `TOUR_GROUPS` row. The
        /// accommodation box is checked exactly when a start date exists.
        /// `manuallyChangingAccomCheckBox` is true only while that assignment runs. A null date
        /// leaves its picker at its previous value.
        /// </summary>
        private void PopulateUnboundControls()
        {
            manuallyChangingAccomCheckBox = true;
            checkAccommodation.Checked = !tourGroupDetail.TOUR_GROUPS[0].IsACCOM_ST_DATENull();
            manuallyChangingAccomCheckBox = false;
            if (!tourGroupDetail.TOUR_GROUPS[0].IsACCOM_ST_DATENull()) dateAccomStart.Value = tourGroupDetail.TOUR_GROUPS[0].ACCOM_ST_DATE;
            if (!tourGroupDetail.TOUR_GROUPS[0].IsACCOM_END_DATENull()) dateAccomEnd.Value = tourGroupDetail.TOUR_GROUPS[0].ACCOM_END_DATE;
        }

        /// <summary>
        /// Reverts every row in the dataset to its last accepted state. Added rows are removed and
        /// deleted rows come back.
        /// </summary>
        private void RollbackDataSet()
        {
            tourGroupDetail.RejectChanges();
        }

        /// <summary>
        /// Writes the controls that are not data-bound back to the first `TOUR_GROUPS` row, and
        /// does nothing when there is none. When accommodation is checked, both dates are stored
        /// without time. When it is unchecked, both are nulled.
        /// </summary>
        private void SaveUnboundControls()
        {
            if (!tourGroupDetail.TOUR_GROUPS.Any()) return;
            if (checkAccommodation.Checked)
            {
                tourGroupDetail.TOUR_GROUPS[0].ACCOM_ST_DATE = dateAccomStart.Value.Date;
                tourGroupDetail.TOUR_GROUPS[0].ACCOM_END_DATE = dateAccomEnd.Value.Date;
            }
            else
            {
                tourGroupDetail.TOUR_GROUPS[0].SetACCOM_ST_DATENull();
                tourGroupDetail.TOUR_GROUPS[0].SetACCOM_END_DATENull();
            }
            // Pushes the country combo's bound values into its data source.
            comboCountry.DataBindings.WriteAllValues();
        }
    }
}
