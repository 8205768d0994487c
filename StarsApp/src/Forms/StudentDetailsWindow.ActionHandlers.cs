/*
 * Handles the action-menu clicks for each section of the student details window and sends each
 * item name to a helper that changes data. Most changes are written straight to the database
 * through stored-procedure calls on query table adapters. Afterwards the in-memory StudentDetail
 * dataset is either patched and committed with AcceptChanges or the section is reloaded by a
 * Repopulate call. Many "New" actions require _studentNo to have a value and show a message when
 * it has none. Two popup handlers finish flows that the group handlers start: "New" in the survey
 * group opens _surveyTypesPopup, and "Edit Notes" stores _editingHomestay, which the notes popup's
 * OK handler then saves and clears.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Forms.Popups;
using SelnoVel.Stars.Forms.Wizards;
using StudentDetailTableAdapters = SelnoVel.Stars.DataSets.StudentDetailTableAdapters;

namespace SelnoVel.Stars.Forms {
    internal partial class StudentDetailsWindow : ActionsWindow, IEntityDetailsWindow {
        /// <summary>
        /// Creates a survey after a type is picked in the popup that the "New" survey item opens.
        /// The record is inserted on the server before the editor opens, so the editor and the
        /// later update or delete can rely on STUDENT_SURVEY_ID. OK keeps the survey and Cancel
        /// removes the server record again. The "New" item checks _studentNo before showing the
        /// popup, so the exception below only fires if this handler is reached some other way.
        /// </summary>
        private void SurveyTypesPopupContent_SurveyTypeChosen(object sender, EventArgs e) {
            if(!_studentNo.HasValue)
                throw new InvalidOperationException("Student must be saved first");

            // The popup may close with no type selected; in that case nothing has been written yet
            // and the handler simply returns.
            int? surveyType = _surveyTypesPopupContent.SelectedSurveyType;
            if(!surveyType.HasValue)
                return;

            // NewSTUDENT_SURVEYRow gives a detached row that belongs to no table yet. It is filled
            // with the same values that are sent to the insert, so the local copy matches the
            // server record.
            StudentDetail.STUDENT_SURVEYRow surveyRow =
                studentDetail.STUDENT_SURVEY.NewSTUDENT_SURVEYRow();
            surveyRow.SURVEY_DATE = DateTime.Today;
            surveyRow.COMMENTS = "";
            surveyRow.SURVEY_TYPE_ID = surveyType.Value;
            surveyRow.STUD_NO = _studentNo.Value;

            // Each query block makes its own adapter through ExtendedTableAdapter.NoTimeout, and
            // the using statement disposes it as soon as the single call finishes.
            using(StudentDetailTableAdapters.QueriesTableAdapter queries =
                    ExtendedTableAdapter.NoTimeout<
                        StudentDetailTableAdapters.QueriesTableAdapter>(
                        new StudentDetailTableAdapters.QueriesTableAdapter())) {
                // The insert procedure returns the new survey id, which becomes the row's key.
                // Every later step in this handler (editor, update, delete) identifies the survey
                // by this value.
                surveyRow.STUDENT_SURVEY_ID = queries.P_INSERT_STUDENT_SURVEY(
                    _studentNo.Value, surveyType.Value, DateTime.Today, "",
                    Globals.CurrentUser.UserNo);
            }

            // The editor receives the STUDENT_SURVEY_DATA table and this row. Its edits land on
            // surveyRow's fields, which the save branch then reads.
            SurveyEditor editor = new SurveyEditor(
                studentDetail.STUDENT_SURVEY_DATA, surveyRow);
            DialogResult result = editor.ShowDialog(this);
            // Only OK and Cancel are handled; any other dialog result leaves both the server
            // record and the local tables as they are.
            if(result == DialogResult.OK) {
                // Save
                using(StudentDetailTableAdapters.QueriesTableAdapter queries =
                        ExtendedTableAdapter.NoTimeout<
                            StudentDetailTableAdapters.QueriesTableAdapter>(
                            new StudentDetailTableAdapters.QueriesTableAdapter())) {
                    // Sends the date and comments as they stand after the editor, together with
                    // the current user's number.
                    queries.P_UPDATE_STUDENT_SURVEY(
                        surveyRow.STUDENT_SURVEY_ID, surveyRow.SURVEY_DATE,
                        surveyRow.COMMENTS, Globals.CurrentUser.UserNo);
                }

                // The row joins the local table only once it has been saved. AcceptChanges then
                // marks it Unchanged so the table does not hold it as a pending insert.
                studentDetail.STUDENT_SURVEY.AddSTUDENT_SURVEYRow(surveyRow);
                studentDetail.STUDENT_SURVEY.AcceptChanges();
                AddSurveysViewItem(surveyRow);
            }
            else if(result == DialogResult.Cancel) {
                // Delete
                using(StudentDetailTableAdapters.QueriesTableAdapter queries =
                        ExtendedTableAdapter.NoTimeout<
                            StudentDetailTableAdapters.QueriesTableAdapter>(
                            new StudentDetailTableAdapters.QueriesTableAdapter())) {
                    // Cancel discards the new survey completely by removing the server record
                    // inserted at the start of this handler.
                    queries.P_DELETE_STUDENT_SURVEY(surveyRow.STUDENT_SURVEY_ID);
                }

                // surveyRow was never added to STUDENT_SURVEY in this branch, so no local row
                // needs removing; only the server record had to go.
                studentDetail.STUDENT_SURVEY.AcceptChanges();
            }

        }

        /// <summary>
        /// Saves the notes for the placement stored by "Edit Notes" in
        /// HomestayGroup_ActionItemClick. The null check makes an OK without a pending edit do
        /// nothing. Clearing _editingHomestay after the update means a later OK cannot write to the
        /// same row again, and RepopulateHomestay reloads the grid from the server.
        /// </summary>
        private void homestayNotesPopupContent_OKClicked(object sender, EventArgs e) {
            if(_editingHomestay != null) {
                _editingHomestay.NOTES = _homestayNotesPopupContent.NotesText;
                _queriesTableAdapter.P_UPDATE_HOMESTAY_NOTES(
                    _editingHomestay.HOMESTAY_NO, _editingHomestay.NOTES);
                _editingHomestay = null;
                RepopulateHomestay();
            }
        }

        /// <summary>
        /// Survey actions work on SelectedSurveyViewItem, the chosen item in SurveysFlowLayout,
        /// rather than on a grid row.
        /// </summary>
        private void SurveysGroup_ActionItemClick(object sender, ActionItemClickArgs e) {
            switch(e.ItemName) {
                case "New":
                    if(!_studentNo.HasValue) {
                        MessageBox.Show(this, "You must save the student first before adding survey items.",
                            "New Survey", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else {
                        // Shows the type popup anchored to the "New" item; the chosen type arrives
                        // in SurveyTypesPopupContent_SurveyTypeChosen, which does the insert.
                        _surveyTypesPopup.Show(((ActionItemsGroup)sender).GetItem("New"));
                    }

                    break;

                case "Modify":
                    if(this.SelectedSurveyViewItem != null)
                    {
                        StudentDetail.STUDENT_SURVEYRow surveyRow =
                            this.SelectedSurveyViewItem.SurveyRow;

                        // The editor changes the existing row in place. The server is updated only
                        // when the dialog returns OK.
                        SurveyEditor editor = new SurveyEditor(
                            studentDetail.STUDENT_SURVEY_DATA, surveyRow);
                        if(editor.ShowDialog(this) == DialogResult.OK)
                        {
                            using(StudentDetailTableAdapters.QueriesTableAdapter queries =
                                    ExtendedTableAdapter.NoTimeout<
                                        StudentDetailTableAdapters.QueriesTableAdapter>(
                                        new StudentDetailTableAdapters.QueriesTableAdapter())) {
                                queries.P_UPDATE_STUDENT_SURVEY(
                                    surveyRow.STUDENT_SURVEY_ID,
                                    surveyRow.SURVEY_DATE,
                                    surveyRow.COMMENTS,
                                    Globals.CurrentUser.UserNo);
                            }

                            // Commits the row locally after the server update so it no longer
                            // counts as modified in the dataset.
                            studentDetail.STUDENT_SURVEY.AcceptChanges();
                        }
                    }
                    break;

                case "Delete":
                    if(this.SelectedSurveyViewItem != null) {
                        DialogResult result = MessageBox.Show(this,
                            "Are you sure you want to delete the selected survey?",
                            "Delete Survey", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                        if(result == DialogResult.Yes)
                        {
                            // The view item is removed from the layout first, but
                            // SelectedSurveyViewItem still refers to it, so its SurveyRow id stays
                            // available for the server delete and the local lookup below.
                            this.SurveysFlowLayout.Controls.Remove(SelectedSurveyViewItem);
                            using(StudentDetailTableAdapters.QueriesTableAdapter queries =
                                ExtendedTableAdapter.NoTimeout<
                                    StudentDetailTableAdapters.QueriesTableAdapter>(
                                    new StudentDetailTableAdapters.QueriesTableAdapter())) {
                                queries.P_DELETE_STUDENT_SURVEY(
                                    SelectedSurveyViewItem.SurveyRow.STUDENT_SURVEY_ID);
                            }

                            // Marking the row for deletion will make it disappear from the
                            // database view so modify the database before that happens. All other
                            // edits should save the row first to avoid this.
                            studentDetail.STUDENT_SURVEY
                                    .FindBySTUDENT_SURVEY_ID(
                                        SelectedSurveyViewItem.SurveyRow
                                            .STUDENT_SURVEY_ID).Delete();
                            // For a row that was Unchanged, Delete marks it Deleted and
                            // AcceptChanges then removes it from the table. Setting the selection
                            // to null afterwards makes later Modify or Delete clicks do nothing
                            // until another survey is chosen.
                            studentDetail.STUDENT_SURVEY.AcceptChanges();
                            SelectedSurveyViewItem = null;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Diary actions pass the index of the grid's current row. ModifyDiary and DeleteDiary turn
        /// that index back into the bound DIARYRow. Delete runs with no confirmation, unlike the
        /// other groups.
        /// </summary>
        private void DiaryGroup_ActionItemClick(object sender, ActionItemClickArgs e) {
            switch(e.ItemName) {
                case "ViewModify":
                    if(DiaryData.CurrentRow != null) {
                        ModifyDiary(DiaryData.CurrentRow.Index);
                    }

                    break;

                case "New":
                    if(!_studentNo.HasValue) {
                        MessageBox.Show(this, "You must save the student first " +
                            "before adding diary entries.",
                            "Add Diary", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        // Returning here has the same effect as break, because nothing follows the
                        // switch; NewDiary also repeats this check itself.
                        return;
                    }

                    NewDiary();
                    break;

                case "Delete":
                    if(DiaryData.CurrentRow != null) {
                        DeleteDiary(DiaryData.CurrentRow.Index);
                    }

                    break;

                case "Refresh":
                    RepopulateDiary();
                    break;
            }
        }

        /// <summary>
        /// "Delete" only sets Photo to null here; LoadPhoto is the path that also sets
        /// PhotoForUpdate and PhotoIsUpdated.
        /// </summary>
        private void PhotoGroup_ActionItemClick(object sender, ActionItemClickArgs e) {
            switch(e.ItemName) {
                case "Delete":
                    Photo = null;
                    break;

                case "Load...":
                    LoadPhoto();
                    break;
            }
        }

        /// <summary>
        /// Airport transfers follow the usual pattern: Modify and Delete act on the grid's current
        /// row index, and Delete first asks for confirmation with a Yes/No box.
        /// </summary>
        private void AirportGroup_ActionItemClick(object sender, ActionItemClickArgs e) {
            switch(e.ItemName) {
                case "Modify":
                    if(AirportData.CurrentRow != null) {
                        ModifyAirport(AirportData.CurrentRow.Index);
                    }

                    break;

                // Unlike the diary, contact and payment groups, "New" here does not check
                // _studentNo before calling the helper.
                case "New":
                    NewAirport();
                    break;

                case "Delete":
                    if(AirportData.CurrentRow != null) {
                        DialogResult result = MessageBox.Show(this,
                            "Are you sure you wish to delete this airport transfer booking?",
                            "Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if(result == DialogResult.Yes)
                            DeleteAirport(AirportData.CurrentRow.Index);
                    }

                    break;

                case "Refresh":
                    RepopulateAirport();
                    break;
            }
        }

        /// <summary>
        /// Insurance follows the same Modify/New/Delete/Refresh pattern as airport transfers, with
        /// a confirmation before deleting.
        /// </summary>
        private void InsuranceGroup_ActionItemClick(object sender, ActionItemClickArgs e) {
            switch(e.ItemName) {
                case "Modify":
                    if(InsuranceData.CurrentRow != null) {
                        ModifyInsurance(InsuranceData.CurrentRow.Index);
                    }

                    break;

                case "New":
                    NewInsurance();
                    break;

                case "Delete":
                    if(InsuranceData.CurrentRow != null) {
                        DialogResult result = MessageBox.Show(this,
                            "Are you sure you wish to delete this insurance detail?",
                            "Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if(result == DialogResult.Yes)
                            DeleteInsurance(InsuranceData.CurrentRow.Index);
                    }

                    break;

                case "Refresh":
                    RepopulateInsurance();
                    break;
            }
        }

        /// <summary>
        /// Visa details use the same pattern: current-row index for Modify and Delete, a
        /// confirmation box before Delete, and a reload on Refresh.
        /// </summary>
        private void VisaGroup_ActionItemClick(object sender, ActionItemClickArgs e) {
            switch(e.ItemName) {
                case "Modify":
                    if(VisaData.CurrentRow != null) {
                        ModifyVisa(VisaData.CurrentRow.Index);
                    }

                    break;

                case "New":
                    NewVisa();
                    break;

                case "Delete":
                    if(VisaData.CurrentRow != null) {
                        DialogResult result = MessageBox.Show(this,
                            "Are you sure you wish to delete this visa detail?",
                            "Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if(result == DialogResult.Yes)
                            DeleteVisa(VisaData.CurrentRow.Index);
                    }

                    break;

                case "Refresh":
                    RepopulateVisa();
                    break;
            }
        }

        /// <summary>
        /// COE records use the same pattern, with the action names going to the Coe helpers.
        /// </summary>
        private void COEGroup_ActionItemClick(object sender, ActionItemClickArgs e) {
            switch(e.ItemName) {
                case "Modify":
                    if(COEData.CurrentRow != null) {
                        ModifyCoe(COEData.CurrentRow.Index);
                    }

                    break;

                case "New":
                    NewCoe();
                    break;

                case "Delete":
                    if(COEData.CurrentRow != null) {
                        DialogResult result = MessageBox.Show(this,
                            "Are you sure you wish to delete this COE?",
                            "Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if(result == DialogResult.Yes)
                            DeleteCoe(COEData.CurrentRow.Index);
                    }

                    break;

                case "Refresh":
                    RepopulateCoe();
                    break;
            }
        }

        /// <summary>
        /// Accommodation payments offer no Modify item. New needs a saved student, and Delete asks
        /// for confirmation first.
        /// </summary>
        private void HomestayPaymentsGroup_ActionItemClick(
                object sender, ActionItemClickArgs e) {
            switch(e.ItemName) {
                case "New":
                    if(!_studentNo.HasValue) {
                        MessageBox.Show(this, "You must save the student first " +
                            "before adding accommodation payments.",
                            "Add Payment", MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        return;
                    }

                    NewHomestayPayment();
                    break;

                case "Delete":
                    if(HomestayPaymentsGrid.CurrentRow != null) {
                        DialogResult result = MessageBox.Show(this,
                            "Are you sure you wish to delete this accommodation payment?",
                            "Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if(result == DialogResult.Yes)
                            DeleteHomestayPayment(HomestayPaymentsGrid.CurrentRow.Index);
                    }

                    break;

                case "Refresh":
                    RepopulateHomestayPayments();
                    break;
            }
        }

        /// <summary>
        /// Homestay actions read the placement behind the grid's current row. The grid is bound to
        /// a DataView, so DataBoundItem is a DataRowView whose Row is the typed HOMESTAYRow.
        /// </summary>
        private void HomestayGroup_ActionItemClick(object sender, ActionItemClickArgs e) {
            switch(e.ItemName) {
                case "Edit Notes":
                    if(HomestayPlacementsData.CurrentRow != null) {
                        // The row is stored in a field because the save happens later, in
                        // homestayNotesPopupContent_OKClicked, once the popup's OK is pressed.
                        _editingHomestay =
                            (StudentDetail.HOMESTAYRow)((System.Data.DataRowView)
                                HomestayPlacementsData.CurrentRow.DataBoundItem)
                                    .Row;
                        _homestayNotesPopupContent.NotesText =
                            _editingHomestay.NOTES;
                        // The notes popup opens to the right of the item, at the item's top-right
                        // corner.
                        _homestayNotesPopup.Show(HomestayGroup.GetItem("Edit Notes"),
                            HomestayGroup.GetItemTopRight("Edit Notes"),
                            ToolStripDropDownDirection.Right);
                    }

                    break;

                case "View Provider":
                    if(HomestayPlacementsData.CurrentRow != null) {
                        StudentDetail.HOMESTAYRow homestay =
                            (StudentDetail.HOMESTAYRow)((System.Data.DataRowView)
                                HomestayPlacementsData.CurrentRow.DataBoundItem).Row;
                        // A null FAMILY_NO means the booking has no provider yet, so nothing
                        // opens.
                        if(!homestay.IsFAMILY_NONull()) {
                            int familyNo = homestay.FAMILY_NO;
                            // FindWindow looks for an open window for this family number. That
                            // window is focused if found; otherwise a new one opens under the same
                            // MDI parent, so the same provider does not get two windows.
                            FamilyDetailsWindow window =
                                Globals.FindWindow<FamilyDetailsWindow>(familyNo);
                            if(window == null) {
                                window = new FamilyDetailsWindow(familyNo) { MdiParent = this.MdiParent };
                                window.Show();
                            }
                            else {
                                window.Focus();
                            }
                        }
                    }

                    break;

                case "Extend/Change":
                    if(HomestayPlacementsData.CurrentRow != null) {
                        StudentDetail.HOMESTAYRow homestay =
                            (StudentDetail.HOMESTAYRow)((System.Data.DataRowView)
                                HomestayPlacementsData.CurrentRow.DataBoundItem).Row;
                        // Three cases are checked in order: a tour-group booking offers to open
                        // the tour group; a booking that has an offer but no enrolment opens the
                        // offer; anything else goes to the change wizard.
                        if(!homestay.IsTOUR_GROUP_IDNull()) {
                            DialogResult result = MessageBox.Show(this,
                                "This accommodation is managed by a tour group. Open the " +
                                    "tour group now?", "Extend/Change", MessageBoxButtons.YesNo,
                                MessageBoxIcon.Information);
                            if(result == DialogResult.Yes) {
                                TourGroupDetailsWindow tourGroupWindow =
                                    Globals.FindWindow<TourGroupDetailsWindow>(
                                        homestay.TOUR_GROUP_ID);
                                if(tourGroupWindow == null) {
                                    tourGroupWindow = new TourGroupDetailsWindow(homestay.TOUR_GROUP_ID) {
                                        MdiParent = this.MdiParent
                                    };
                                    tourGroupWindow.Show();
                                }
                                else {
                                    tourGroupWindow.Focus();
                                }
                            }
                        }
                        else {
                            // OFFER_NO set with ENROL_NO null is the "still in offer" state named
                            // in the Delete message below. Here the offer opens directly, without
                            // asking first.
                            if(!homestay.IsOFFER_NONull() && homestay.IsENROL_NONull()) {
                                OfferDetailsWindow offerWindow =
                                    Globals.FindWindow<OfferDetailsWindow>(homestay.OFFER_NO);
                                if(offerWindow == null) {
                                    offerWindow = new OfferDetailsWindow(homestay.OFFER_NO) {
                                        MdiParent = this.MdiParent
                                    };
                                    offerWindow.Show();
                                }
                                else {
                                    offerWindow.Focus();
                                }
                            }
                            else {
                                // The wizard receives the placement and STUDENT[0], the single
                                // student row that this window's dataset holds. The grid is
                                // reloaded only when the wizard returns OK.
                                using(HomestayChangeWizard wizard
                                        = new HomestayChangeWizard(
                                            homestay, studentDetail.STUDENT[0])) {
                                    if(wizard.ShowDialog(this) == DialogResult.OK)
                                        RepopulateHomestay();
                                }
                            }
                        }
                    }

                    break;

                case "New":
                    NewHomestay();
                    break;

                case "Delete":
                    if(HomestayPlacementsData.CurrentRow != null) {
                        StudentDetail.HOMESTAYRow homestay =
                            (StudentDetail.HOMESTAYRow)((System.Data.DataRowView)
                                HomestayPlacementsData.CurrentRow.DataBoundItem).Row;

                        // Tour-group bookings can never be deleted from here, and break leaves the
                        // switch straight away.
                        if(!homestay.IsTOUR_GROUP_IDNull()) {
                            MessageBox.Show(this, "This accommodation is managed by a tour " +
                                "group. It cannot be deleted.", "Delete Accommodation",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        }

                        // Bookings still in offer are not deleted here; the user is offered the
                        // offer window instead, which reuses an open one when FindWindow finds it.
                        if(!homestay.IsOFFER_NONull() && homestay.IsENROL_NONull()) {
                            DialogResult result = MessageBox.Show(this, "This " +
                                "accommodation booking is still in offer. To " +
                                "delete it, please remove or change the offer " +
                                "details.\n\nDo you wish to open the offer now?",
                                "Accommodation Item In Offer", MessageBoxButtons.YesNo,
                                MessageBoxIcon.Information);
                            if(result == DialogResult.Yes) {
                                OfferDetailsWindow window =
                                    Globals.FindWindow<OfferDetailsWindow>(homestay.OFFER_NO);
                                if(window == null) {
                                    window = new OfferDetailsWindow(homestay.OFFER_NO) {
                                        MdiParent = this.MdiParent,
                                    };
                                    window.Show();
                                }
                                else {
                                    window.Focus();
                                }
                            }
                        }
                        else {
                            DialogResult result = MessageBox.Show(this,
                                "Are you sure you wish to delete this accommodation booking?",
                                "Confirm Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            // Only bookings that are neither tour-group nor in-offer reach
                            // DeleteHomestay, and only after confirmation.
                            if(result == DialogResult.Yes)
                                DeleteHomestay(HomestayPlacementsData.CurrentRow.Index);
                        }
                    }

                    break;

                case "Refresh":
                    RepopulateHomestay();
                    break;

                // Place and Unplace use the grid's first selected row, not CurrentRow, and do
                // nothing when no row is selected.
                case "Place":
                    DoPlace();
                    break;

                case "Unplace":
                    DoUnPlace();
                    break;
            }
        }

        /// <summary>
        /// Contacts follow the diary pattern: New needs a saved student, and Delete goes to
        /// DeleteContact with no confirmation at this level.
        /// </summary>
        private void AddressGroup_ActionItemClick(
                    object sender, ActionItemClickArgs e) {
            switch(e.ItemName) {
                case "Modify":
                    if(AddressContactsData.CurrentRow != null) {
                        ModifyContact(AddressContactsData.CurrentRow.Index);
                    }

                    break;

                case "New":
                    if(!_studentNo.HasValue) {
                        MessageBox.Show(this, "You must save the student first " +
                            "before adding contacts.", "Add Contact",
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    NewContact();
                    break;

                case "Delete":
                    if(AddressContactsData.CurrentRow != null) {
                        DeleteContact(AddressContactsData.CurrentRow.Index);
                    }

                    break;

                case "Refresh":
                    RepopulateContacts();
                    break;
            }
        }

        /// <summary>
        /// The picture dialog is shared through Globals, so Multiselect is set again on every call
        /// instead of relying on earlier settings.
        /// </summary>
        private void LoadPhoto() {
            Globals.OpenPictureDialog.Multiselect = false;

            if(Globals.OpenPictureDialog.ShowDialog(this)
                    == DialogResult.OK) {
                try {
                    // PhotoForUpdate and PhotoIsUpdated are set only after Image.FromFile
                    // succeeds. If the file cannot be opened or is not a readable image, the
                    // exception is caught, the flags stay as they were, and the error is logged.
                    Photo = System.Drawing.Image.FromFile(Globals.OpenPictureDialog.FileName);
                    PhotoForUpdate = Photo;
                    PhotoIsUpdated = true;
                }
                catch(Exception ex) {
                    MessageBox.Show(this, "An error occurred opening the image file.",
                        "Load Photo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ErrorLog.DumpException(ex, "Load Student Photo");
                }
            }
        }

        /// <summary>
        /// Assigns a provider and bed to the selected placement. The selector dialog gets the row
        /// and its date range. After OK, FAMILY_NO and FAM_BED_NO are read back from the row, so
        /// the dialog is expected to have filled them in.
        /// </summary>
        private void DoPlace() {
            if(HomestayPlacementsData.SelectedRows.Count == 0)
                return;

            StudentDetail.HOMESTAYRow homestay =
                (StudentDetail.HOMESTAYRow)((System.Data.DataRowView)
                    HomestayPlacementsData.SelectedRows[0].DataBoundItem).Row;

            HomestayPlacementSelector dialog = new HomestayPlacementSelector(
                homestay, homestay.FROM_DATE, homestay.TO_DATE);
            if(dialog.ShowDialog(this) == DialogResult.OK) {
                try {
                    // A null bed number is sent as null, so a placement can have a family with no
                    // specific bed.
                    _queriesTableAdapter.P_UPDATE_HOMESTAY_PLACEMENT(
                        homestay.HOMESTAY_NO, homestay.FAMILY_NO,
                        homestay.IsFAM_BED_NONull() ? (int?)null : homestay.FAM_BED_NO);
                    RepopulateHomestay();
                }
                catch(SqlException ex) {
                    // A SqlException that StarsDB.UserException does not recognise is rethrown
                    // with its stack intact. A recognised one is shown to the user under the
                    // heading "Bed unavailable", and the grid is not reloaded.
                    StarsDB.UserException userEx = StarsDB.UserException.FromSqlException(ex);
                    if(userEx == null)
                        throw;

                    MessageBox.Show(this, userEx.Message, "Bed unavailable",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Removes the provider and bed from the selected placement by sending null for both. No
        /// confirmation is asked, and the grid is reloaded afterwards.
        /// </summary>
        private void DoUnPlace() {
            if(HomestayPlacementsData.SelectedRows.Count == 0)
                return;

            StudentDetail.HOMESTAYRow homestay =
                (StudentDetail.HOMESTAYRow)((System.Data.DataRowView)
                    HomestayPlacementsData.SelectedRows[0].DataBoundItem).Row;
            _queriesTableAdapter.P_UPDATE_HOMESTAY_PLACEMENT(
                homestay.HOMESTAY_NO, null, null);
            RepopulateHomestay();
        }

        /// <summary>
        /// Builds a diary entry for this student, lets the user edit it, and inserts it on the
        /// server. The local row is never added to the DIARY table; RepopulateDiary reloads the
        /// list instead. The _studentNo check is repeated here so other callers are covered too.
        /// </summary>
        private void NewDiary() {
            if(!_studentNo.HasValue) {
                MessageBox.Show(this, "You must save the student first " +
                    "before adding diary items.", "New Diary",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            DataSets.StudentDetail.DIARYRow diaryRow =
                studentDetail.DIARY.NewDIARYRow();
            diaryRow.SUMMARY = diaryRow.NOTES = "";
            diaryRow.ATTENTION = false;
            diaryRow.DIARY_DATE = DateTime.Now;
            // STUDENTRow links the new row to the window's single student row, which the insert
            // below also reads for CUSTOMER_NO.
            diaryRow.STUDENTRow = studentDetail.STUDENT[0];

            try {
                // The default category is the first lookup code of the student diary type. First
                // throws InvalidOperationException when no code of that type exists, and that case
                // is caught to show the configuration message and stop before any dialog opens.
                diaryRow.CATEGORY_NO = Globals.Configuration.DataTables
                    .LOOKUP_CODE.First(code => code.LOOKUP_TYPE_NO == StarsDB.Codes.LookupType.Diary.Student)
                    .LOOKUP_CODE_NO;
            }
            catch(InvalidOperationException) {
                MessageBox.Show(this, "There are currently no student diary " +
                    "categories.\nPlease configure diary categories in the " +
                    "system configuration window before using the diary.",
                    "Configuration error", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            // The true argument lets the dialog edit the new entry, the same flag ModifyDiary
            // passes only to users with the right permission.
            using(DiaryEntryStudent dialog = new DiaryEntryStudent(
                        diaryRow, true)) {
                if(dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
                    // The insert records the student's CUSTOMER_NO, not the student number, and
                    // returns the new DIARY_NO, which the attention rows need.
                    diaryRow.DIARY_NO = _diaryQueriesTableAdapter
                        .P_INSERT_DIARY(
                            diaryRow.DIARY_DATE, diaryRow.ATTENTION,
                            diaryRow.SUMMARY, diaryRow.NOTES,
                            Globals.CurrentUser.UserNo, diaryRow.CATEGORY_NO,
                            studentDetail.STUDENT[0].CUSTOMER_NO);

                    // Attention users are inserted only when the entry is flagged for attention
                    // and at least one user was chosen. Selected users are dropped if the flag was
                    // cleared.
                    if(diaryRow.ATTENTION && dialog
                                .SelectedAttentionUserNos.Count > 0) {
                        foreach(int userNo in dialog.SelectedAttentionUserNos) {
                            _diaryQueriesTableAdapter
                                .P_INSERT_DIARY_ATTENTION_USER(
                                    diaryRow.DIARY_NO, userNo,
                                    Globals.CurrentUser.UserNo);
                        }
                    }

                    RepopulateDiary();
                }

                return;
            }
        }

        /// <summary>
        /// Edits an existing diary entry in place. BeginEdit before the dialog lets CancelEdit roll
        /// back anything the dialog changed if the user does not press OK. A negative index is
        /// ignored.
        /// </summary>
        private void ModifyDiary(int rowIndex) {
            if(rowIndex < 0)
                return;

            DataSets.StudentDetail.DIARYRow diaryRow =
                (DataSets.StudentDetail.DIARYRow)
                    ((System.Data.DataRowView)DiaryData.Rows[rowIndex]
                        .DataBoundItem).Row;

            // The author needs DiaryStudentOwnModify. Anyone else needs DiaryStudentOtherModify.
            // The result decides whether the dialog allows changes and whether attention users
            // are synced.
            bool userHasOverride = Globals.HasPermission(
                diaryRow.USER_NO == Globals.CurrentUser.UserNo
                    ? Permissions.DiaryStudentOwnModify
                    : Permissions.DiaryStudentOtherModify);

            // BeginEdit must come before the dialog opens, because the dialog writes straight into
            // diaryRow.
            diaryRow.BeginEdit();
            using(DiaryEntryStudent diary = new DiaryEntryStudent(
                        diaryRow, userHasOverride)) {
                if(diary.ShowDialog(this) == System.Windows.Forms.DialogResult
                        .OK) {
                    diaryRow.EndEdit();
                    // The server is updated only when the row reports changes. WHO_DATE is then
                    // set locally to the current UTC time, and AcceptChanges marks the row
                    // unchanged without a reload.
                    if(diaryRow.HasChanges()) {
                        _diaryQueriesTableAdapter.P_UPDATE_DIARY(
                            diaryRow.DIARY_NO, diaryRow.DIARY_DATE,
                            diaryRow.ATTENTION, diaryRow.SUMMARY,
                            diaryRow.NOTES, Globals.CurrentUser.UserNo,
                            diaryRow.CATEGORY_NO);

                        diaryRow.WHO_DATE = DateTime.UtcNow;
                        diaryRow.AcceptChanges();
                    }

                    // Attention users are synced only for users with the right permission, even
                    // when the row's own fields did not change.
                    if(userHasOverride) {
                        SyncDiaryAttentionUsers(diaryRow.DIARY_NO,
                            diary.SelectedAttentionUserNos);
                    }

                }
                else {
                    diaryRow.CancelEdit();
                }
            }

        }

        /// <summary>
        /// Makes the server's attention list for a diary entry match selectedUserNos by deleting
        /// users who were removed and inserting users who were added; users kept in both lists are
        /// left alone. Example: server holds {3, 5} and the selection is {5, 7}, so user 3 is
        /// deleted, user 7 is inserted, and user 5 is untouched.
        /// </summary>
        private void SyncDiaryAttentionUsers(int diaryNo, List<int> selectedUserNos) {
            System.Data.DataTable attendingDiaries =
                _diaryQueriesTableAdapter.GetDiaryAttentionUsers(diaryNo);

            HashSet<int> initialUserNos = new HashSet<int>();
            foreach(System.Data.DataRow attDiary in attendingDiaries.Rows) {
                // The returned table is untyped, so USER_NO is read by column name and converted
                // to int.
                initialUserNos.Add(System.Convert.ToInt32(attDiary["USER_NO"]));
            }

            // This set only speeds up the membership test in the delete loop; the insert loop
            // below walks the original list.
            HashSet<int> newUserNos = new HashSet<int>(selectedUserNos);

            foreach(int initialUserNo in initialUserNos) {
                if(!newUserNos.Contains(initialUserNo)) {
                    _diaryQueriesTableAdapter.P_DELETE_DIARY_ATTENTION_USER(
                        diaryNo, initialUserNo);
                }
            }

            // Because the list itself is walked, a number listed twice that is absent on the
            // server would reach the insert twice.
            foreach(int newUserNo in selectedUserNos) {
                if(!initialUserNos.Contains(newUserNo)) {
                    _diaryQueriesTableAdapter.P_INSERT_DIARY_ATTENTION_USER(
                        diaryNo, newUserNo, Globals.CurrentUser.UserNo);
                }
            }
        }

        /// <summary>
        /// Deletes with no confirmation at this level. The server record goes first, then the local
        /// row is marked Deleted, which hides it from the bound grid. No AcceptChanges follows, so
        /// the row stays in the table in Deleted state.
        /// </summary>
        private void DeleteDiary(int rowIndex) {
            if(rowIndex < 0)
                return;

            DataSets.StudentDetail.DIARYRow diaryRow =
                (DataSets.StudentDetail.DIARYRow)
                    ((System.Data.DataRowView)DiaryData.Rows[rowIndex]
                        .DataBoundItem).Row;

            _diaryQueriesTableAdapter.P_DELETE_DIARY(diaryRow.DIARY_NO);
            diaryRow.Delete();
        }

        /// <summary>
        /// Deletes the placement on the server and then marks the local row Deleted, in the same
        /// order and without AcceptChanges, as DeleteDiary. Confirmation and the tour-group and
        /// offer checks happen in HomestayGroup_ActionItemClick before this is called.
        /// </summary>
        private void DeleteHomestay(int rowIndex) {
            if(rowIndex < 0)
                return;

            DataSets.StudentDetail.HOMESTAYRow placement =
                (DataSets.StudentDetail.HOMESTAYRow)
                    ((System.Data.DataRowView)HomestayPlacementsData.Rows[rowIndex]
                        .DataBoundItem).Row;

            _queriesTableAdapter.P_DELETE_HOMESTAY(placement.HOMESTAY_NO);
            placement.Delete();
        }
    }
}
