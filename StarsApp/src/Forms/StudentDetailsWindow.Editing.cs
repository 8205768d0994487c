/*
 * Handles the editing side of the student details window: entering edit mode, checking input,
 * saving the student and photo, and guarding the window against closing with unsaved or invalid
 * data. The action-group click handler routes toolbar items to BeginEdit, EndEdit, NewOffer or
 * Populate. Edit mode is tracked in _editing, which BeginEdit sets and which gates
 * CheckSaveButton, the student-number check and the close prompt. UpdateDataSet writes the first
 * STUDENT row of studentDetail through _queriesTableAdapter, updating an existing student or
 * inserting a new one. The photo goes either to blob storage or into the database, depending on
 * Settings.Default.UsingAzure. The remaining handlers keep the age, lookup names, Save button
 * state and per-tab action items in step with the controls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Azure.Storage;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.StudentDetailTableAdapters;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.Properties;
using static SelnoVel.Stars.StarsDB.Enums;
using static SelnoVel.Stars.DataSets.StudentDetail;

namespace SelnoVel.Stars.Forms
{
    internal partial class StudentDetailsWindow : ActionsWindow, IEntityDetailsWindow
    {
        /// <summary>
        /// Saves the single student row and any photo change, then marks everything as saved. If
        /// neither the dataset nor the photo changed, it does nothing at all, and OnChangesSaved is
        /// not raised.
        /// </summary>
        private void UpdateDataSet()
        {
            // Photo edits are detected by reference, not by content. Assigning a different Image
            // object counts as an edit, even if the pixels are the same, while leaving the same
            // object counts as no edit. Nothing counts until a photo has been loaded.
            var photoEditsMade = _isPhotoLoaded && !ReferenceEquals(Photo, _originalPhoto);
            if (studentDetail.HasChanges() || photoEditsMade)
            {
                // The window edits only one student, so row 0 is the only row ever written.
                STUDENTRow student = studentDetail.STUDENT[0];
                // A known _studentNo means the student already exists and is updated; a null one
                // means a new student is inserted in the else branch.
                if (_studentNo != null)
                {
                    // Typed DataSet getters throw StrongTypingException when a value-type column
                    // holds DBNull, so each nullable column is tested with its Is...Null method
                    // first and passed as a C# null instead.
                    _queriesTableAdapter.P_UPDATE_STUDENT(_studentNo, student.EXT_STN, student.TITLE, student.LNAME, student.FNAME,
                        student.MNAME, student.OS, student.GENDER, student.IsCOUNTRY_NONull() ? (int?)null : student.COUNTRY_NO,
                        student.DOB, student.POST_TO, student.LADDR1, student.LADDR2, student.LADDR3, student.LSUB, student.LSTATE,
                        student.LPCODE, student.L_PH, student.L_FAX, student.OADDR1, student.OADDR2, student.OADDR3, student.OSUB,
                        student.OSTATE, student.OPCODE, student.O_PH, student.O_FAX, student.MOBILE, student.EMAIL,
                        Globals.CurrentUser.UserNo, student.IsLANGUAGE_NONull() ? (int?)null : student.LANGUAGE_NO, student.NOTES,
                        student.CUSTOM_1, student.CUSTOM_2, student.CUSTOM_3, student.CUSTOM_4, student.CUSTOM_5, student.CUSTOM_6,
                        student.CUSTOM_7, student.CUSTOM_8, student.CUSTOM_9, student.CUSTOM_10,
                        student.IsO_COUNTRY_NONull() ? (int?)null : student.O_COUNTRY_NO, student.IsAVETMISS_HIGHEST_SCHOOLNull() ? (short?)null : student.AVETMISS_HIGHEST_SCHOOL,
                        student.IsAVETMISS_HIGHEST_SCHOOL_YEARNull() ? (short?)null : student.AVETMISS_HIGHEST_SCHOOL_YEAR,
                        student.IsAVETMISS_INDIGENOUS_STATUSNull() ? (short?)null : student.AVETMISS_INDIGENOUS_STATUS,
                        student.IsAVETMISS_LABOUR_FORCE_STATUSNull() ? (short?)null : student.AVETMISS_LABOUR_FORCE_STATUS,
                        student.IsAVETMISS_COUNTRY_OF_BIRTHNull() ? null : student.AVETMISS_COUNTRY_OF_BIRTH,
                        student.AVETMISS_DISABILITIES, student.AVETMISS_PRIOR_EDUCATIONS,
                        student.IsAVETMISS_AT_SCHOOL_FLAGNull() ? (bool?)null : student.AVETMISS_AT_SCHOOL_FLAG,
                        student.IsAVETMISS_PROFICIENCY_IN_ENGNull() ? (short?)null : student.AVETMISS_PROFICIENCY_IN_ENG,
                        student.IsAVETMISS_STATENull() ? (short?)null : student.AVETMISS_STATE,
                        student.AVETMISS_STREETNUMBER, student.AVETMISS_STREETNAME, student.AVETMISS_BUILDINGPROPERTYNAME,
                        student.AVETMISS_FLATUNITDETAILS,
                        student.AVETMISS_POSTALDELIVERYBOX, student.AVETMISS_USI,
                        student.NZQA_NSN, student.IsAVETMISS_SURVEY_CONTACT_STATUSNull() ? (short?)null : student.AVETMISS_SURVEY_CONTACT_STATUS);
                    // The nickname is saved separately, after the main update, using the same
                    // student number.
                    SaveNickname(_studentNo.Value, student);

                    // The photo is only written when it actually changed, so plain field edits
                    // never upload or rewrite the image.
                    if (photoEditsMade)
                    {
                        // The stream is created even when Photo is null. In that case it stays
                        // empty and is only used to signal removal.
                        using (var ms = new MemoryStream())
                        {
                            if (Photo != null)
                            {
                                // Re-encodes the image in its original format. Saving leaves the
                                // stream at its end, so it is rewound for the upload that reads
                                // from it.
                                Photo.Save(ms, Photo.RawFormat);
                                ms.Position = 0;
                            }

                            // With blob storage the bytes go to a blob and the row stores only the
                            // blob id; otherwise the bytes are written to the database directly.
                            if (Settings.Default.UsingAzure)
                            {
                                // Determine new blob ID (if any)
                                Guid? photoBlobId = null;
                                if (Photo != null)
                                {
                                    // The upload runs inside a modal progress dialog; photoBlobId
                                    // is captured by the lambda and read once the dialog returns.
                                    using (var dialog = new LongRunningOperationDialog("Uploading Photo...", () =>
                                            {
                                                photoBlobId = StudentPhotos.Instance.Create(ms);
                                            }))
                                    {
                                        // The new blob is created before the old one is deleted,
                                        // and PHOTO_BLOB_ID on the row is still the old id at that
                                        // point. The delete below must therefore run before the
                                        // row is overwritten, or the old blob id would be lost.
                                        dialog.ShowDialog(this);
                                    }
                                }
                                // Delete old blob (if any)
                                if (!student.IsPHOTO_BLOB_IDNull())
                                    StudentPhotos.Instance.Delete(student.PHOTO_BLOB_ID);
                                // Update current table
                                _queriesTableAdapter.UpdateStudentPhotoBlobId(student.STUD_NO, photoBlobId);
                                // Update dataset
                                if (photoBlobId.HasValue)
                                    student.PHOTO_BLOB_ID = photoBlobId.Value;
                                else
                                    student.SetPHOTO_BLOB_IDNull();
                            }
                            else
                            {
                                // Save to database
                                _queriesTableAdapter.UpdateStudentPhoto(_studentNo, Photo == null ? null : ms.ToArray());
                            }
                        }

                        // The replaced original image is disposed before the new photo becomes the
                        // baseline, so the two references never point at a disposed object.
                        _originalPhoto.DisposeIfNotNull();
                        _originalPhoto = Photo;
                    }
                }
                else
                {
                    // Filled by the insert procedure's output parameter with the new student's
                    // number.
                    int? newStudId;
                    // New students follow the same split as updates. A blob upload happens before
                    // the insert so its id can be passed in; otherwise the raw bytes go in the
                    // insert itself.
                    using (var ms = new MemoryStream())
                    {
                        // Add photo
                        Guid? photoBlobId = null;
                        // With no photo, photoBlobId stays null and a null byte array is passed,
                        // so the insert stores no image either way.
                        if (Photo != null)
                        {
                            Photo.Save(ms, Photo.RawFormat);
                            // Rewound because Save leaves the position at the end and the blob
                            // upload reads from the current position.
                            ms.Position = 0;
                            // If using azure, save blob so the photo doesn't get written to the database
                            if (Settings.Default.UsingAzure)
                            {
                                // As in the update path, the upload runs while a progress dialog
                                // is shown, and the resulting id is read after the dialog closes.
                                using (var dialog = new LongRunningOperationDialog("Uploading Photo...", () =>
                                    {
                                        photoBlobId = StudentPhotos.Instance.Create(ms);
                                    }))
                                {
                                    dialog.ShowDialog(this);
                                }
                            }
                        }

                        // The photo bytes argument is null when using Azure or when there is no
                        // photo. The photoBlobId argument is null unless an upload happened. At
                        // most one of the two is ever non-null.
                        _queriesTableAdapter.P_INSERT_STUDENT(out newStudId, student.EXT_STN, student.TITLE, student.LNAME,
                            student.FNAME, student.MNAME, student.OS, student.GENDER,
                            student.IsCOUNTRY_NONull() ? (int?)null : student.COUNTRY_NO, student.DOB, student.POST_TO,
                            student.LADDR1, student.LADDR2, student.LADDR3, student.LSUB, student.LSTATE, student.LPCODE,
                            student.L_PH, student.L_FAX, student.OADDR1, student.OADDR2, student.OADDR3, student.OSUB,
                            student.OSTATE, student.OPCODE, student.O_PH, student.O_FAX, student.MOBILE, student.EMAIL,
                            Globals.CurrentUser.UserNo,
                            Settings.Default.UsingAzure || Photo == null ? null : ms.ToArray(),
                            student.IsLANGUAGE_NONull() ? (int?)null : student.LANGUAGE_NO, student.NOTES,
                            student.CUSTOM_1, student.CUSTOM_2, student.CUSTOM_3, student.CUSTOM_4, student.CUSTOM_5,
                            student.CUSTOM_6, student.CUSTOM_7, student.CUSTOM_8, student.CUSTOM_9, student.CUSTOM_10,
                            student.IsO_COUNTRY_NONull() ? (int?)null : student.O_COUNTRY_NO,
                            student.IsAVETMISS_HIGHEST_SCHOOLNull() ? (short?)null : student.AVETMISS_HIGHEST_SCHOOL,
                            student.IsAVETMISS_HIGHEST_SCHOOL_YEARNull() ? (short?)null : student.AVETMISS_HIGHEST_SCHOOL_YEAR,
                            student.IsAVETMISS_INDIGENOUS_STATUSNull() ? (short?)null : student.AVETMISS_INDIGENOUS_STATUS,
                            student.IsAVETMISS_LABOUR_FORCE_STATUSNull() ? (short?)null : student.AVETMISS_LABOUR_FORCE_STATUS,
                            student.IsAVETMISS_COUNTRY_OF_BIRTHNull()  ? null : student.AVETMISS_COUNTRY_OF_BIRTH,
                            student.AVETMISS_DISABILITIES, student.AVETMISS_PRIOR_EDUCATIONS,
                            student.IsAVETMISS_AT_SCHOOL_FLAGNull() ? (bool?)null : student.AVETMISS_AT_SCHOOL_FLAG,
                            student.IsAVETMISS_PROFICIENCY_IN_ENGNull() ? (short?)null : student.AVETMISS_PROFICIENCY_IN_ENG,
                            student.IsAVETMISS_STATENull() ? (short?)null : student.AVETMISS_STATE,
                            photoBlobId,
                            student.AVETMISS_STREETNUMBER, student.AVETMISS_STREETNAME,
                            student.AVETMISS_BUILDINGPROPERTYNAME, student.AVETMISS_FLATUNITDETAILS,
                            student.AVETMISS_POSTALDELIVERYBOX, student.AVETMISS_USI,
                            student.NZQA_NSN, student.IsAVETMISS_SURVEY_CONTACT_STATUSNull() ? (short)0 : student.AVETMISS_SURVEY_CONTACT_STATUS);
                    }
                    // .Value throws InvalidOperationException if the procedure leaves the output
                    // null. Any later code therefore relies on the insert always returning an id.
                    student.STUD_NO = newStudId.Value;
                    // The nickname can only be saved after the insert, because it needs the newly
                    // assigned number.
                    SaveNickname(newStudId.Value, student);
                }
                // Marks all rows unchanged so a later HasChanges, including the close prompt, sees
                // nothing left to save.
                studentDetail.AcceptChanges();
                // Resets the photo baseline so the ReferenceEquals check reports no edit until a
                // new image is assigned.
                _originalPhoto = Photo;
                OnChangesSaved();
            }
        }

        /// <summary>
        /// Dispatches toolbar clicks by the item's display name. A name not listed here is ignored,
        /// and the click is recorded for error context before dispatching.
        /// </summary>
        private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            ErrorContext.RecordAction("Clicked " + e.ItemName + " in Student Details");
            switch (e.ItemName)
            {
                case "Modify":
                    BeginEdit();
                    break;
                case "Save":
                    EndEdit(true);
                    break;
                case "Cancel":
                    EndEdit(false);
                    break;
                case "New Offer":
                    NewOffer();
                    break;
                case "Refresh":
                    // Refresh is ignored during an edit, so Populate cannot run over values the
                    // user has not saved.
                    if (!_editing)
                        Populate();
                    break;
            }
        }

        /// <summary>
        /// Opens a new offer for this student, but only once the student has a student number
        /// (EXT_STN).
        /// </summary>
        private void NewOffer()
        {
            if (studentDetail.STUDENT[0].IsEXT_STNNull())
            {
                // Users who may not modify students cannot add the missing number, so they only
                // get an error.
                if (!Globals.HasPermission(Permissions.StudentModify))
                {
                    MessageBox.Show(this, "A student number is required to create a new offer.", "New offer",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                var result = MessageBox.Show(this, "A student number is required to create a new offer. Add a student number now?", "New offer",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes)
                {
                    // Switches to edit mode first so the generated number is written into an
                    // editable form and can be saved or cancelled.
                    if (!_editing)
                        BeginEdit();
                    // Suggests the next free number from the database, falling back to "1" when
                    // the procedure returns null. The number is only proposed in the row; nothing
                    // is saved until the user saves.
                    studentDetail.STUDENT[0].EXT_STN = (string)_queriesTableAdapter.P_GET_NEXT_STUDENT_NO() ?? "1";
                    tabControl1.SelectTab(DetailsPage);
                    DetailsSNo.Focus();
                    DetailsSNo.SelectAll();
                }
            }
            else
            {
                // The offer window receives the student row itself, and is parented to the same
                // MDI container as this window.
                var detailWindow = new OfferDetailsWindow(studentDetail.STUDENT[0]) { MdiParent = MdiParent };
                detailWindow.Show();
            }
        }
        
        /// <summary>
        /// Enters edit mode. It swaps Modify for Save and Cancel, and disables Refresh and New
        /// Offer so the row cannot be reloaded or used for an offer while unsaved.
        /// </summary>
        private void BeginEdit()
        {
            _editing = true;
            ActionsGroup.DisableItem("Refresh");
            ActionsGroup.RemoveItem("Modify");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Save));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Cancel));
            ActionsGroup.DisableItem("New Offer");
            SetReadOnly(false);
        }

        /// <summary>
        /// Enables Save only while editing and only when HasErrors finds nothing. Outside edit mode
        /// the button is left untouched.
        /// </summary>
        private void CheckSaveButton()
        {
            if (!_editing)
                return;

            if (HasErrors())
                ActionsGroup.DisableItem("Save");
            else
                ActionsGroup.EnableItem("Save");
        }

        /// <summary>
        /// Determines whether there are errors in studentDetail
        /// This is better than checking studentDetail.HasErrors because it allows us to suppress certain errors if need be.
        /// </summary>
        private bool HasErrors()
        {
            // An empty table counts as an error, which keeps Save disabled and makes the close
            // prompt treat the form as invalid.
            if (!studentDetail.STUDENT.Any()) return true;
            STUDENTRow student = studentDetail.STUDENT[0];
            // The row is invalid if the student number is taken, the first or last name is empty,
            // or no country is chosen. It is also invalid if a configured required field is empty.
            return !_studentNoOk || StringExtensionMethods.IsNullOrEmpty(student.FNAME) || StringExtensionMethods.IsNullOrEmpty(student.LNAME) ||
                student.IsCOUNTRY_NONull() || RequiredFieldsHaveErrors();
        }

        /// <summary>
        /// Checks each field the configuration marks as required. &amp;&amp; binds tighter than ||,
        /// so each flag test pairs with its own control. For example, with Mobile and Email
        /// required and the mobile box empty, the result is true. It reads the controls' Text, so
        /// it sees what is typed even before bindings write to the row.
        /// </summary>
        private bool RequiredFieldsHaveErrors()
        {
            return (Globals.Configuration.StudentRequiredFields & StudentRequiredFields.Custom1) == StudentRequiredFields.Custom1 && DetailsCustom1.Text.IsNullOrEmpty() ||
                   (Globals.Configuration.StudentRequiredFields & StudentRequiredFields.Custom2) == StudentRequiredFields.Custom2 && DetailsCustom2.Text.IsNullOrEmpty() ||
                   (Globals.Configuration.StudentRequiredFields & StudentRequiredFields.Custom3) == StudentRequiredFields.Custom3 && DetailsCustom3.Text.IsNullOrEmpty() ||
                   (Globals.Configuration.StudentRequiredFields & StudentRequiredFields.Custom4) == StudentRequiredFields.Custom4 && DetailsCustom4.Text.IsNullOrEmpty() ||
                   (Globals.Configuration.StudentRequiredFields & StudentRequiredFields.Custom5) == StudentRequiredFields.Custom5 && DetailsCustom5.Text.IsNullOrEmpty() ||
                   (Globals.Configuration.StudentRequiredFields & StudentRequiredFields.Custom6) == StudentRequiredFields.Custom6 && DetailsCustom6.Text.IsNullOrEmpty() ||
                   (Globals.Configuration.StudentRequiredFields & StudentRequiredFields.Custom7) == StudentRequiredFields.Custom7 && DetailsCustom7.Text.IsNullOrEmpty() ||
                   (Globals.Configuration.StudentRequiredFields & StudentRequiredFields.Custom8) == StudentRequiredFields.Custom8 && DetailsCustom8.Text.IsNullOrEmpty() ||
                   (Globals.Configuration.StudentRequiredFields & StudentRequiredFields.Custom9) == StudentRequiredFields.Custom9 && DetailsCustom9.Text.IsNullOrEmpty() ||
                   (Globals.Configuration.StudentRequiredFields & StudentRequiredFields.Custom10) == StudentRequiredFields.Custom10 && DetailsCustom10.Text.IsNullOrEmpty() ||
                   (Globals.Configuration.StudentRequiredFields & StudentRequiredFields.Mobile) == StudentRequiredFields.Mobile && DetailsMobile.Text.IsNullOrEmpty() ||
                   (Globals.Configuration.StudentRequiredFields & StudentRequiredFields.Email) == StudentRequiredFields.Email && DetailsEmail.Text.IsNullOrEmpty();
        }

        private void SetReadOnly(bool readOnly)
        {
            // The student-number box stays read-only in edit mode unless the user also has the
            // StudentModifyStudentNo permission.
            DetailsSNo.ReadOnly = !Globals.HasPermission(Permissions.StudentModifyStudentNo) || readOnly;
            DetailsGender.ReadOnly = readOnly;
            DetailsDOB.ReadOnly = readOnly;
            // Buttons and check boxes have no ReadOnly, so they use Enabled with the inverse
            // value.
            EditNameButton.Enabled = !readOnly;
            DetailsCitizenship.ReadOnly = readOnly;
            DetailsMotherTongue.ReadOnly = readOnly;
            DetailsSType.ReadOnly = readOnly;
            DetailsCustom1.ReadOnly = readOnly;
            DetailsCustom2.ReadOnly = readOnly;
            DetailsCustom3.ReadOnly = readOnly;
            DetailsCustom4.ReadOnly = readOnly;
            DetailsCustom5.ReadOnly = readOnly;
            DetailsCustom6.ReadOnly = readOnly;
            DetailsCustom7.ReadOnly = readOnly;
            DetailsCustom8.ReadOnly = readOnly;
            DetailsCustom9.ReadOnly = readOnly;
            DetailsCustom10.ReadOnly = readOnly;
            DetailsNotes.ReadOnly = readOnly;
            DetailsMobile.ReadOnly = readOnly;
            DetailsEmail.ReadOnly = readOnly;
            DetailsNickname.ReadOnly = readOnly;
            // Local Address
            AddressPostTo.ReadOnly = readOnly;
            AddressLocalLine1.ReadOnly = readOnly;
            AddressLocalLine2.ReadOnly = readOnly;
            AddressLocalLine3.ReadOnly = readOnly;
            AddressLocalCity.ReadOnly = readOnly;
            AddressLocalState.ReadOnly = readOnly;
            AddressLocalZip.ReadOnly = readOnly;
            AddressLocalPhone.ReadOnly = readOnly;
            AddressLocalFax.ReadOnly = readOnly;
            // Other Address
            AddressOtherLine1.ReadOnly = readOnly;
            AddressOtherLine2.ReadOnly = readOnly;
            AddressOtherLine3.ReadOnly = readOnly;
            AddressOtherCity.ReadOnly = readOnly;
            AddressOtherState.ReadOnly = readOnly;
            AddressOtherZip.ReadOnly = readOnly;
            AddressOtherPhone.ReadOnly = readOnly;
            AddressOtherFax.ReadOnly = readOnly;
            // Shared
            AddressCountry.ReadOnly = readOnly;
            // Documents
            _documentInterface.Enabled = !readOnly;
            // Photo
            if (readOnly)
            {
                // The photo actions follow the same mode, so photos can only be changed while
                // editing.
                PhotoGroup.DisableAll();
            }
            else
            {
                PhotoGroup.EnableAll();
            }
            // AVETMISS
            comboAvetmissCountryOfBirth.ReadOnly = readOnly;
            comboAvetmissDisabilities.ReadOnly = readOnly;
            comboAvetmissHighestSchool.ReadOnly = readOnly;
            comboAvetmissIndigenousStatus.ReadOnly = readOnly;
            comboAvetmissLabourForceStatus.ReadOnly = readOnly;
            comboAvetmissProficiency.ReadOnly = readOnly;
            comboAvetmissState.ReadOnly = readOnly;
            textAvetmissSchoolYear.ReadOnly = readOnly;
            checkAvetmissSchoolFlag.Enabled = !readOnly;
            comboAvetmissPriorEducation.ReadOnly = readOnly;
            AvetmissAddressFlatUnitDetails.ReadOnly = readOnly;
            AvetmissAddressBuildingPropertyName.ReadOnly = readOnly;
            AvetmissAddressPostalDeliveryBox.ReadOnly = readOnly;
            AvetmissAddressStreetName.ReadOnly = readOnly;
            AvetmissAddressStreetNumber.ReadOnly = readOnly;
            AvetmissUniqueStudentIdentifier.ReadOnly = readOnly;
            comboAvetmissSurveyContactStatus.ReadOnly = readOnly;
            textLanvaviaNsn.ReadOnly = readOnly;
        }

        private void DetailsDOB_ValueChanged(object sender, EventArgs e)
        {
            // Recomputes the displayed age whenever the date of birth changes, including when data
            // binding sets it.
            DetailsAge.Text = Util.CalculateAge(DetailsDOB.Value).ToString();
        }

        private void EditNameButton_Click(object sender, EventArgs e)
        {
            // The name editor runs modally; afterwards the summary name text is refreshed and Save
            // re-checked, since first and last name feed HasErrors.
            _nameEditor.ShowDialog(this);
            SetSNameText();
            CheckSaveButton();
        }

        private void VisaData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Replaces the numeric visa TYPE_NO with its lookup-code name for display; other
            // columns keep their default formatting.
            switch (((DataGridView)sender).Columns[e.ColumnIndex].Name)
            {
                case "TYPE_NO":
                    e.Value = Globals.Configuration.DataTables.LOOKUP_CODE.FindByLOOKUP_CODE_NO((int)e.Value).NAME;
                    e.FormattingApplied = true;
                    break;
            }
        }

        /// <summary>
        /// Checks whether the typed student number is usable and shows the result through the error
        /// provider.
        /// </summary>
        private void DetailsSNo_TextChanged(object sender, EventArgs e)
        {
            if (!_editing)
                return;
            // An empty number is accepted, because NewOffer handles a student without one
            // separately.
            if (DetailsSNo.Text.IsNullOrEmpty())
            {
                _studentNoOk = true;
                errorProvider1.SetError(DetailsSNo, "");
            }
            else if (DetailsSNo.Text == _oldStudentNo)
            {
                // The student's own current number is accepted without a query. For example, with
                // _oldStudentNo "1001", typing "1001" is fine, but "1002" is checked in the
                // database.
                _studentNoOk = true;
                errorProvider1.SetError(DetailsSNo, "");
            }
            else
            {
                // Each change to a new, non-empty value runs one availability query. The result
                // sets _studentNoOk, which HasErrors reads.
                _studentNoOk = Convert.ToBoolean(_queriesTableAdapter.P_IS_STUDENT_NO_AVAILABLE(DetailsSNo.Text));
                errorProvider1.SetError(DetailsSNo, _studentNoOk ? "" : "The student number is already in use");
            }
            CheckSaveButton();
        }

        private void DetailsCitizenship_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores selection changes fired before a student row exists, such as during binding
            // setup.
            if (!studentDetail.STUDENT.Any()) return;
            if (!_addressCountryChosen && DetailsCitizenship.SelectedIndex != -1)
            {
                // Until the user has chosen an address country, the other-address country follows
                // the citizenship. The combo's bindings are written first, then O_COUNTRY_NO is
                // copied from the selected value.
                DetailsCitizenship.DataBindings.WriteAllValues();
                studentDetail.STUDENT[0].O_COUNTRY_NO = (int)DetailsCitizenship.SelectedValue;
            }
            CheckSaveButton();
        }

        private void DetailsMotherTongue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only re-checks Save, since the language choice does not decide HasErrors.
            CheckSaveButton();
        }

        /// <summary>
        /// Asks what to do with invalid or unsaved data before the window may close; outside edit
        /// mode it closes without asking.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (_editing)
            {
                // Runs validation and ends the current row edit so values still in the controls
                // reach the dataset before it is checked.
                ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.Visible);
                ((DataRowView)sTUDENTBindingSource.CurrencyManager.CurrentOrDefault())?.EndEdit();
                if (HasErrors())
                {
                    // Yes discards the edits and lets the window close; No cancels the close and
                    // keeps the form open.
                    var result = MessageBox.Show(this, "Some gremlins got into the form - there are errors that need fixing. Want to discard and bail out?",
                        "Houston, We Have Problems! 🚀", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    switch (result)
                    {
                        case DialogResult.Yes:
                            RollbackDataSet(true);
                            break;
                        case DialogResult.No:
                            e.Cancel = true;
                            return;
                    }
                }
                else if (studentDetail.HasChanges())
                {
                    // Yes saves, No discards, and Cancel keeps the window open. Only the dataset's
                    // changes are asked about here.
                    var result = MessageBox.Show(this, "Your changes are feeling a bit neglected - they haven't been saved yet. Keep them?",
                        "Unsaved Goodies! 🎁", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                    switch (result)
                    {
                        case DialogResult.Yes:
                            UpdateDataSet();
                            break;
                        case DialogResult.No:
                            RollbackDataSet(true);
                            break;
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            return;
                    }
                }
            }
            base.OnClosing(e);
        }

        private void DiaryData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Resolves the diary category from the bound DIARY row rather than from the cell
            // value, and shows its lookup-code name.
            DIARYRow row;
            switch (DiaryData.Columns[e.ColumnIndex].Name)
            {
                case "cATEGORYNODataGridViewTextBoxColumn":
                    row = (DIARYRow)((DataRowView)DiaryData.Rows[e.RowIndex].DataBoundItem).Row;
                    e.Value = Globals.Configuration.DataTables.LOOKUP_CODE.FindByLOOKUP_CODE_NO(row.CATEGORY_NO).NAME;
                    e.FormattingApplied = true;
                    break;
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The old tab name must be read before _selectedTab is overwritten, because
            // SwitchActionItems hides the old tab's items.
            SwitchActionItems(_selectedTab, tabControl1.SelectedTab.Name);
            _selectedTab = tabControl1.SelectedTab.Name;
            EnableOrDisableWordExportButton();
        }

        /// <summary>
        /// Hides the previous tab's action items before showing the new tab's, so only the current
        /// tab's items remain.
        /// </summary>
        private void SwitchActionItems(string oldPageName, string newPageName)
        {
            HideActionItemsForTab(oldPageName);
            ShowActionItemsForTab(newPageName);
        }
    }
}
