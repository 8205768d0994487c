/*
 * Shows one faculty (a single CRSE_TYPE row in the FacultyDetail dataset) and lets a permitted
 * user edit it. The row is either loaded by number or, when no number is given, created with
 * defaults and opened straight in edit mode. Modify, Save and Cancel action buttons switch between
 * BeginEdit and EndEdit, and the validation handlers keep Save enabled only while location, type,
 * company and name are all set. The web offer and agent templates are picked from a local
 * file-list popup, or in Azure mode from an open-file dialog that checks the template against a
 * test server first. On Save in Azure mode, picked files are uploaded, the row is written, and the
 * replaced blobs are deleted. Closing while editing asks whether to save or discard.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;
using SelnoVel.Stars;
using SelnoVel.Stars.Azure;
using SelnoVel.Stars.Azure.Storage;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.WordTemplating;

namespace SelnoVel.Stars.Forms {
    /// <summary>
    ///     Displays information about a faculty, with the option to modify the record
    /// </summary>
    internal partial class FacultyDetailsWindow : ActionsWindow {
        /// <summary>
        /// Null while the form holds an unsaved new record. It is set to the saved row's CRT_NO
        /// after the first save, and SetReadOnly uses it to lock location, type and company on
        /// existing records.
        /// </summary>
        private int? _facultyNo;
        /// <summary>
        /// Wraps the adapter fill in Populate (TryLoad) and afterwards reports any load problem
        /// (ShowWarningIfNeeded).
        /// </summary>
        private readonly DataLoadHelper _dataLoadHelper;
        private ActionItemsGroup ActionsGroup;
        /// <summary>
        /// True between BeginEdit and EndEdit. CheckSaveButton and OnClosing act only while it is
        /// set.
        /// </summary>
        private bool editing = false;
        /// <summary>
        /// The picker and its popup are built together on first use by the FilePicker and
        /// FilePickerPopup properties.
        /// </summary>
        private FileListView _FilePicker = null;
        private Popup _FilePickerPopup = null;
        /// <summary>
        /// Full local paths of newly chosen template files that are waiting to be uploaded on Save.
        /// Null means no new file was picked. Both are cleared at the end of EndEdit.
        /// </summary>
        private string newTemplateFileSelected;
        private string newAgentTemplateFileSelected;
        /// <summary>
        /// Tells FilePicker_DoubleClick which template field the shared popup is filling.
        /// </summary>
        private bool _popupIsForAgent = false;
        /// <summary>
        /// Order matters here. ActionsGroup must exist before Populate, because a new record calls
        /// BeginEdit and DisableItem on it. Populate must run before SetCaption, which reads the
        /// loaded row.
        /// </summary>
        public FacultyDetailsWindow(int? facultyNo) {
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);
            _dataLoadHelper = new(this);

            Globals.SetStatus("Gathering Data...");
            using (new WaitCursorWrapper()) {
                // The download buttons start hidden in the designer and appear only in Azure mode.
                // RefreshUnboundControls decides whether they are enabled.
                if (Properties.Settings.Default.UsingAzure) {
                    buttonDownloadTemplate.Visible = true;
                    buttonDownloadAgentTemplate.Visible = true;
                }
                _facultyNo = facultyNo;
                Tag = facultyNo;
                InitializeActionItems();
                Populate();
                SetCaption();
                InitializeBindings();

                // Visibility follows the configuration flags, so a single-location or
                // single-company setup hides those pickers and SetDefaultValues fills the columns
                // instead.
                labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
                comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
                labelCompany.DataBindings.Add("Visible", Globals.Configuration, "MultiCompany");
                comboCompany.DataBindings.Add("Visible", Globals.Configuration, "MultiCompany");
                labelWebOffer.DataBindings.Add("Visible", Globals.Configuration, "WebService");
                textWebOffer.DataBindings.Add("Visible", Globals.Configuration, "WebService");
                buttonWebOfferBrowse.DataBindings.Add("Visible", Globals.Configuration, "WebService");

                Globals.SetStatus("Ready");
            }
        }

        private void InitializeBindings() {
            // The type list is built from the FacultyType enum with short keys.
            // comboType_SelectedIndexChanged casts SelectedValue back to FacultyType.
            comboType.BindKvpList(Util.EnumToList<short>(typeof(FacultyType), false, false));
            Globals.Configuration.BindLocationComboBox(comboLocation,
                false, null, true);
            Globals.Configuration.BindCompanyComboBox(comboCompany);
            // Preselects the configured company number in the company picker.
            comboCompany.SelectedValue = Globals.Configuration.GetCompanyNo();

            StarsConfiguration.BindingHelper helper = new(this);
            helper.AddControlRange(comboLocation);
        }

        /// <summary>
        /// Raised only from UpdateDataSet, after the adapter update and AcceptChanges have both
        /// succeeded.
        /// </summary>
        protected virtual void OnChangesSaved() {
            EventHandler handler = ChangesSaved;
            handler?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler ChangesSaved;

        /// <summary>
        /// Relies on a loaded row when a number is set. For example, a faculty named "English"
        /// gives "Faculty Details - English", and an unsaved one gives "Faculty Details - (New)".
        /// </summary>
        private void SetCaption() {
            Text = $@"Faculty Details - {(_facultyNo != null ? facultyDetail.CRSE_TYPE[0].CRT_NAME : "(New)")}";
        }

        /// <summary>
        /// Modify is added only for users holding the modify permission. Without it, an existing
        /// record can never enter edit mode.
        /// </summary>
        private void InitializeActionItems() {
            ActionsGroup = new ActionItemsGroup("Actions");

            if (Globals.HasPermission(Permissions.UtilitiesFacultiesModify)) ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));

            ActionItemsLayout.Controls.Add(ActionsGroup);
            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
        }

        /// <summary>
        /// Only the standard template's pending path is reset here. The agent path is reset in
        /// EndEdit.
        /// </summary>
        private void Populate() {
            newTemplateFileSelected = null;
            if (_facultyNo != null) {
                _dataLoadHelper.TryLoad(() =>
                    cRSE_TYPETableAdapter.Fill(facultyDetail.CRSE_TYPE, (int)_facultyNo), "Faculty Details");
                // The template name appears only if the name column is set and, in Azure mode, a
                // blob id is stored too. For example, in Azure mode with name "offer.dotx" but a
                // null blob id, the box stays empty.
                if (facultyDetail.CRSE_TYPE.Count > 0 && !facultyDetail.CRSE_TYPE[0].IsWEB_OFFER_TEMPLATENull()
                    && (!Properties.Settings.Default.UsingAzure || !facultyDetail.CRSE_TYPE[0].IsWEB_OFFER_TEMPLATE_AZURE_BLOB_IDNull())) {
                    textWebOffer.Text = facultyDetail.CRSE_TYPE[0].WEB_OFFER_TEMPLATE;
                } else {
                    textWebOffer.Text = null;
                }
                if (facultyDetail.CRSE_TYPE.Count > 0 && !facultyDetail.CRSE_TYPE[0].IsWEB_OFFER_AGENT_TEMPLATENull()
                    && (!Properties.Settings.Default.UsingAzure || !facultyDetail.CRSE_TYPE[0].IsWEB_OFFER_AGENT_TEMPLATE_AZURE_BLOB_IDNull())) {
                    textWebOfferAgent.Text = facultyDetail.CRSE_TYPE[0].WEB_OFFER_AGENT_TEMPLATE;
                } else {
                    textWebOfferAgent.Text = null;
                }
            } else {
                // New record path: the defaulted row is added, edit mode opens, and Save stays
                // disabled until the validation handlers find every required field set.
                FacultyDetail.CRSE_TYPERow newRow = facultyDetail.CRSE_TYPE.NewCRSE_TYPERow();
                SetDefaultValues(newRow);
                facultyDetail.CRSE_TYPE.AddCRSE_TYPERow(newRow);
                BeginEdit();
                ActionsGroup.DisableItem("Save");
            }

            RefreshUnboundControls();
            _dataLoadHelper.ShowWarningIfNeeded();
        }

        /// <summary>
        /// Download is enabled only for a saved faculty in Azure mode whose row has a blob id. For
        /// example, a new record or a missing blob id leaves it disabled.
        /// </summary>
        private void RefreshUnboundControls() {
            buttonDownloadTemplate.Enabled = _facultyNo != null
                && Properties.Settings.Default.UsingAzure
                && !facultyDetail.CRSE_TYPE[0].IsWEB_OFFER_TEMPLATE_AZURE_BLOB_IDNull();
            buttonDownloadAgentTemplate.Enabled = _facultyNo != null
                && Properties.Settings.Default.UsingAzure
                && !facultyDetail.CRSE_TYPE[0].IsWEB_OFFER_AGENT_TEMPLATE_AZURE_BLOB_IDNull();
        }

        /// <summary>
        /// STATUS 0 matches the Active check box's TrueValue "0", so a new faculty starts active.
        /// Company and location are filled here only when their pickers are hidden by
        /// configuration.
        /// </summary>
        private void SetDefaultValues(FacultyDetail.CRSE_TYPERow newRow) {
            newRow.STATUS = 0;
            newRow.HRS_WEEK = 0;
            newRow.AVETMISS_ENABLE = false;
            newRow.PROVIDER_CODE = newRow.PROVIDER_NAME = "";
            if (!Globals.Configuration.MultiCompany) newRow.COMPANY_NO = Globals.Configuration.GetCompanyNo();
            // Takes the first LOCATION row from the configuration tables, so at least one location
            // row must exist.
            if (!Globals.Configuration.MultiLocation) newRow.LOCATION_NO = Globals.Configuration.DataTables.LOCATION.First().LOCATION_NO;
        }

        /// <summary>
        /// Dispatches on the action button's name. Names other than these three are ignored.
        /// </summary>
        private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e) {
            switch (e.ItemName) {
                case "Modify":
                    BeginEdit();
                    break;
                case "Save":
                    EndEdit(true);
                    break;
                case "Cancel":
                    EndEdit(false);
                    break;
            }
        }

        /// <summary>
        /// Swaps Modify for Save and Cancel, then unlocks the fields.
        /// </summary>
        private void BeginEdit() {
            editing = true;
            ActionsGroup.RemoveItem("Modify");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Save));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Cancel));
            SetReadOnly(false);
        }

        /// <summary>
        /// Does nothing outside edit mode, so the change events fired while the form loads and
        /// binds never enable Save.
        /// </summary>
        private void CheckSaveButton() {
            if (!editing) return;
            if (HasErrors())
                ActionsGroup.DisableItem("Save");
            else
                ActionsGroup.EnableItem("Save");
        }

        /// <summary>
        /// An index of -1 means nothing is selected. The name is checked only for an empty string.
        /// </summary>
        private bool HasErrors() {
            return comboLocation.SelectedIndex == -1 || comboType.SelectedIndex == -1 || textName.Text == "" || comboCompany.SelectedIndex == -1;
        }

        /// <summary>
        /// On Save, the row is first stamped with the user and time. New templates are uploaded
        /// before the row is committed, so their blob ids are written with it. Old blobs are
        /// deleted only after UpdateDataSet returns. An upload failure is rethrown out of this
        /// method before any database write or mode change.
        /// </summary>
        private void EndEdit(bool SaveChanges) {
            // Can be null. Only the Cancel branch below guards against that.
            DataRowView currentRow = (DataRowView)cRSETYPEBindingSource.CurrencyManager.CurrentOrDefault();
            if (SaveChanges) {
                FacultyDetail.CRSE_TYPERow row = (FacultyDetail.CRSE_TYPERow)currentRow.Row;
                row.USER_NO = Globals.CurrentUser.UserNo;
                row.WHO_DATE = DateTime.Now;
                Guid? oldTemplateBlobID = null;
                Guid? oldAgentTemplateBlobID = null;
                // The old blob id is captured before UploadNewTemplateFile replaces it in the row,
                // so the old blob can still be deleted afterwards.
                if (newTemplateFileSelected != null && Properties.Settings.Default.UsingAzure) {
                    if (!row.IsWEB_OFFER_TEMPLATE_AZURE_BLOB_IDNull()) {
                        oldTemplateBlobID = row.WEB_OFFER_TEMPLATE_AZURE_BLOB_ID;
                    }
                    UploadNewTemplateFile();
                }
                if (newAgentTemplateFileSelected != null && Properties.Settings.Default.UsingAzure) {
                    if (!row.IsWEB_OFFER_AGENT_TEMPLATE_AZURE_BLOB_IDNull()) {
                        oldAgentTemplateBlobID = row.WEB_OFFER_AGENT_TEMPLATE_AZURE_BLOB_ID;
                    }
                    UploadNewAgentTemplateFile();
                }


                // Commits the bound edits into the row so that HasChanges and the adapter update
                // see them.
                currentRow.EndEdit();
                UpdateDataSet();

                if (oldTemplateBlobID != null) DeleteOldTemplateFile((Guid)oldTemplateBlobID);
                if (oldAgentTemplateBlobID != null) DeleteOldTemplateFile((Guid)oldAgentTemplateBlobID);

                // After the first save of a new record, the form switches to that record's number.
                // It then reloads it, and the adapter clears the table before filling.
                if (_facultyNo == null) {
                    _facultyNo = facultyDetail.CRSE_TYPE[0].CRT_NO;
                    SetCaption();
                    Populate();
                }
            } else {
                currentRow?.EndEdit();
                RollbackDataSet();

                // Cancelling an unsaved new record closes the form. Clearing editing first stops
                // OnClosing from prompting again.
                if (_facultyNo == null) {
                    editing = false;
                    Close();
                    return;
                }
            }

            // Restores view mode. Modify comes back only for permitted users.
            SetReadOnly(true);
            editing = false;
            ActionsGroup.RemoveItem("Cancel");
            ActionsGroup.RemoveItem("Save");
            if (Globals.HasPermission(Permissions.UtilitiesFacultiesModify)) ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));

            newTemplateFileSelected = null;
            newAgentTemplateFileSelected = null;
        }

        /// <summary>
        /// Uploads the picked file while LongRunningOperationDialog shows progress. Any exception
        /// from Create is rethrown to EndEdit, and the returned blob id is stored on the row.
        /// </summary>
        private void UploadNewTemplateFile() {
            Guid? newBlobId = null;
            using (FileStream file = File.Open(newTemplateFileSelected, FileMode.Open)) {
                using (LongRunningOperationDialog operation = new("Uploading File...",
                    () => {newBlobId = Templates.Instance.Create(file);})) {
                    operation.ShowDialog(this);
                    if (operation.Exception != null) throw operation.Exception;
                }
            }
            facultyDetail.CRSE_TYPE[0].WEB_OFFER_TEMPLATE_AZURE_BLOB_ID = (Guid)newBlobId;
        }

        /// <summary>
        /// Same as UploadNewTemplateFile, but for the agent template file and the agent blob id
        /// column.
        /// </summary>
        private void UploadNewAgentTemplateFile() {
            Guid? newBlobId = null;
            using (FileStream file = File.Open(newAgentTemplateFileSelected, FileMode.Open)) {
                using (LongRunningOperationDialog operation = new("Uploading File...",
                    () => { newBlobId = Templates.Instance.Create(file); })) {
                    operation.ShowDialog(this);
                    if (operation.Exception != null) throw operation.Exception;
                }
            }
            facultyDetail.CRSE_TYPE[0].WEB_OFFER_AGENT_TEMPLATE_AZURE_BLOB_ID = (Guid)newBlobId;
        }

        /// <summary>
        /// Removes a replaced blob by id. It runs after the database update, so a failure here is
        /// rethrown even though the row is already saved.
        /// </summary>
        private void DeleteOldTemplateFile(Guid id) {
            using (LongRunningOperationDialog operation = new("Uploading File...",
                    () => Templates.Instance.Delete(id))) {
                operation.ShowDialog(this);
                if (operation.Exception != null) throw operation.Exception;
            }
        }

        /// <summary>
        /// RejectChanges returns every row to its last accepted state and drops an added row that
        /// was never saved. The download buttons are then re-evaluated.
        /// </summary>
        private void RollbackDataSet() {
            facultyDetail.RejectChanges();
            RefreshUnboundControls();
        }

        /// <summary>
        /// Skipped when nothing changed, so ChangesSaved fires only after a real update.
        /// AcceptChanges makes the saved state the new rollback point.
        /// </summary>
        private void UpdateDataSet() {
            if (!facultyDetail.HasChanges()) return;

            cRSE_TYPETableAdapter.Update(facultyDetail);
            facultyDetail.AcceptChanges();
            OnChangesSaved();

            RefreshUnboundControls();
        }

        /// <summary>
        /// Location, type and company are locked for any existing faculty and editable only on a
        /// new one in edit mode. For example, with _facultyNo = 5 and readOnly false, all three
        /// combos stay read-only.
        /// </summary>
        private void SetReadOnly(bool readOnly) {
            checkActive.Enabled = !readOnly;

            comboLocation.ReadOnly = _facultyNo != null || readOnly;
            comboType.ReadOnly = _facultyNo != null || readOnly;
            comboCompany.ReadOnly = _facultyNo != null || readOnly;
            textName.ReadOnly = readOnly;
            numericHours.ReadOnly = readOnly;
            textProviderCode.ReadOnly = readOnly;
            textProviderName.ReadOnly = readOnly;
            buttonWebOfferBrowse.Enabled = !readOnly;
            buttonWebOfferAgentBrowse.Enabled = !readOnly;
        }

        /// <summary>
        /// ValidateChildren runs the Validating handlers so error icons show. Ending the current
        /// edit pushes pending bound values into the row before HasErrors and HasChanges are
        /// checked.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e) {
            if (editing) {
                ValidateChildren(ValidationConstraints.Enabled | ValidationConstraints.Visible);
                ((DataRowView)cRSETYPEBindingSource.CurrencyManager.CurrentOrDefault())?.EndEdit();
                // With errors present, Yes discards the changes and closes, and No keeps the form
                // open.
                if (HasErrors()) {
                    DialogResult answer = MessageBox.Show(this,
                        "Some gremlins got into the form - there are errors that need fixing. Want to discard and bail out?",
                        "Houston, We Have Problems! 🚀", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (answer == DialogResult.Yes)
                        RollbackDataSet();
                    else if (answer == DialogResult.No) {
                        e.Cancel = true;
                        return;
                    }
                } else if (facultyDetail.HasChanges()) {
                    DialogResult answer = MessageBox.Show(this,
                        "Your changes are feeling a bit neglected - they haven't been saved yet. Keep them?",
                        "Unsaved Goodies! 🎁", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                    switch (answer) {
                        case DialogResult.Yes:
                            // Saving here goes through EndEdit, so the template upload and blob
                            // handling run as they do for Save.
                            EndEdit(true);
                            break;
                        case DialogResult.No:
                            RollbackDataSet();
                            break;
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            return;
                    }
                }
            }

            base.OnClosing(e);
        }

        #region Input validation

        /// <summary>
        /// Only sets the error icon and never cancels focus movement. textName_TextChanged clears
        /// the icon once the name is non-empty.
        /// </summary>
        private void textName_Validating(object sender, CancelEventArgs e) {
            if (textName.Text == "") errorProvider.SetError(textName, "Please enter a name");
        }

        private void textName_TextChanged(object sender, EventArgs e) {
            if (textName.Text != "") errorProvider.SetError(textName, "");
            CheckSaveButton();
        }

        private void comboType_Validating(object sender, CancelEventArgs e) {
            if (comboType.SelectedIndex == -1) errorProvider.SetError(comboType, "Please select a faculty type");
        }

        /// <summary>
        /// Hours per week is editable only for Language and TourGroup faculties. ModuleLessons
        /// disables it, and any other FacultyType value throws.
        /// </summary>
        private void comboType_SelectedIndexChanged(object sender, EventArgs e) {
            if (comboType.SelectedIndex != -1) {
                errorProvider.SetError(comboType, "");
                switch ((FacultyType)comboType.SelectedValue) {
                    case FacultyType.Language:
                    case FacultyType.TourGroup:
                        numericHours.Enabled = true;
                        break;
                    case FacultyType.ModuleLessons:
                        numericHours.Enabled = false;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            CheckSaveButton();
        }

        /// <summary>
        /// The company and location handlers below follow the same pattern as the type handlers:
        /// Validating flags an empty selection, and SelectedIndexChanged clears the flag and
        /// rechecks Save.
        /// </summary>
        private void comboLocation_Validating(object sender, CancelEventArgs e) {
            if (comboLocation.SelectedIndex == -1) errorProvider.SetError(comboLocation, "Please select a location");
        }

        private void comboLocation_SelectedIndexChanged(object sender, EventArgs e) {
            if (comboLocation.SelectedIndex != -1) errorProvider.SetError(comboLocation, "");
            CheckSaveButton();
        }

        private void comboCompany_Validating(object sender, CancelEventArgs e) {
            if (comboCompany.SelectedIndex == -1) errorProvider.SetError(comboCompany, "Please select a company");
        }

        private void comboCompany_SelectedIndexChanged(object sender, EventArgs e) {
            if (comboCompany.SelectedIndex != -1) errorProvider.SetError(comboCompany, "");
            CheckSaveButton();
        }
        
        #endregion

        /// <summary>
        /// Outside Azure mode, the shared popup opens at the picker's preferred size with its
        /// height capped at 300. In Azure mode, a validated open-file dialog is used instead.
        /// </summary>
        private void buttonWebOfferBrowse_Click(object sender, EventArgs e) {
            if (!Properties.Settings.Default.UsingAzure) {
                FilePickerPopup.Size = FilePicker.PreferredDetailsSize;
                if (FilePickerPopup.Height > 300) FilePickerPopup.Height = 300;
                FilePicker.RefreshImageList();
                _popupIsForAgent = false;
                FilePickerPopup.Show(buttonWebOfferBrowse);
            } else {
                SelectTemplateFileAzure();
            }
        }

        /// <summary>
        /// Same as the standard browse, but marks the popup for the agent template.
        /// </summary>
        private void buttonWebOfferAgentBrowse_Click(object sender, EventArgs e) {
            if (!Properties.Settings.Default.UsingAzure) {
                FilePickerPopup.Size = FilePicker.PreferredDetailsSize;
                if (FilePickerPopup.Height > 300) FilePickerPopup.Height = 300;
                FilePicker.RefreshImageList();
                _popupIsForAgent = true;
                FilePickerPopup.Show(buttonWebOfferAgentBrowse);
            } else {
                SelectAgentTemplateFileAzure();
            }
        }

        /// <summary>
        /// Suggests the stored template's file name and an extension-based filter. A download
        /// failure is shown and logged, not rethrown.
        /// </summary>
        private void buttonDownloadTemplate_Click(object sender, EventArgs e) {
            FacultyDetail.CRSE_TYPERow row = facultyDetail.CRSE_TYPE[0];
            if (row.IsWEB_OFFER_TEMPLATE_AZURE_BLOB_IDNull()) return;
            using (SaveFileDialog sfd = new() {
                Title = $@"Save Template",
                SupportMultiDottedExtensions = true,
                DereferenceLinks = true,
                AutoUpgradeEnabled = true,
                ShowHelp = false,
                ValidateNames = true,
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                FileName = Path.GetFileName(row.WEB_OFFER_TEMPLATE),
                Filter = Util.GetOpenFileDialogFilterByExtension(row.WEB_OFFER_TEMPLATE),
                OverwritePrompt = true,
                AddExtension = true
            }) {
                if (sfd.ShowDialog(this) == DialogResult.OK) {
                    using (LongRunningOperationDialog operation = new("Downloading Template...",
                        () => {
                            Templates.Instance.DownloadToFile(
                                row.WEB_OFFER_TEMPLATE_AZURE_BLOB_ID, sfd.FileName);
                        })) {
                        operation.ShowDialog(this);
                        if (operation.Exception != null) {
                            MessageBox.Show(this,
                                "We were unable to download the template at this time. Please try again later.",
                                "Download Template", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ErrorLog.DumpException(operation.Exception, "Faculty Details, Download Template");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as the standard download, but for the agent template columns.
        /// </summary>
        private void buttonDownloadAgentTemplate_Click(object sender, EventArgs e) {
            FacultyDetail.CRSE_TYPERow row = facultyDetail.CRSE_TYPE[0];
            if (row.IsWEB_OFFER_AGENT_TEMPLATE_AZURE_BLOB_IDNull()) return;
            using (SaveFileDialog sfd = new() {
                Title = $@"Save Template",
                SupportMultiDottedExtensions = true,
                DereferenceLinks = true,
                AutoUpgradeEnabled = true,
                ShowHelp = false,
                ValidateNames = true,
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                FileName = Path.GetFileName(row.WEB_OFFER_AGENT_TEMPLATE),
                Filter = Util.GetOpenFileDialogFilterByExtension(row.WEB_OFFER_AGENT_TEMPLATE),
                OverwritePrompt = true,
                AddExtension = true
            }) {
                if (sfd.ShowDialog(this) == DialogResult.OK) {
                    using (LongRunningOperationDialog operation = new("Downloading Template...",
                        () => {
                            Templates.Instance.DownloadToFile(
                                row.WEB_OFFER_AGENT_TEMPLATE_AZURE_BLOB_ID, sfd.FileName);
                        })) {
                        operation.ShowDialog(this);
                        if (operation.Exception != null) {
                            MessageBox.Show(this,
                                "We were unable to download the template at this time. Please try again later.",
                                "Download Template", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ErrorLog.DumpException(operation.Exception, "Faculty Details, Download Template");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Both lazy properties call InitializeFilePicker, which creates the list and the popup
        /// together.
        /// </summary>
        private FileListView FilePicker {
            get {
                if (_FilePicker == null) InitializeFilePicker();
                return _FilePicker;
            }
        }

        private Popup FilePickerPopup {
            get {
                if (_FilePickerPopup == null) InitializeFilePicker();
                return _FilePickerPopup;
            }
        }

        /// <summary>
        /// Lists only .dot and .dotx files, with no folders. It roots at TemplateDir, or at the
        /// startup folder when TemplateDir is an empty string.
        /// </summary>
        private void InitializeFilePicker() {
            _FilePicker = new FileListView
            {
                ShowFolders = false,
                ShowParentFolder = false,
            };
            _FilePicker.Filters.Add(".dot");
            _FilePicker.Filters.Add(".dotx");
            _FilePicker.View = View.Details;
            _FilePicker.ShowGroups = false;
            if (Globals.Configuration.TemplateDir == "") {
                _FilePicker.Initialize(Application.StartupPath);
            } else {
                _FilePicker.Initialize(Globals.Configuration.TemplateDir);
            }
            _FilePicker.DoubleClick += FilePicker_DoubleClick;

            _FilePickerPopup = new Popup(_FilePicker);
        }

        /// <summary>
        /// Copies the bare file name into the textbox and the row, and keeps the full path as the
        /// pending file. Download is disabled because the stored blob no longer matches the chosen
        /// name.
        /// </summary>
        private void FilePicker_DoubleClick(object sender, EventArgs e) {
            FilePickerPopup.Close();
            if (_popupIsForAgent) {
                textWebOfferAgent.Text = FilePicker.SelectedFileNamesWithoutPath[0];
                facultyDetail.CRSE_TYPE[0].WEB_OFFER_AGENT_TEMPLATE = FilePicker.SelectedFileNamesWithoutPath[0];
                newAgentTemplateFileSelected = FilePicker.SelectedFileNames[0];
                buttonDownloadAgentTemplate.Enabled = false;
            } else {
                textWebOffer.Text = FilePicker.SelectedFileNamesWithoutPath[0];
                facultyDetail.CRSE_TYPE[0].WEB_OFFER_TEMPLATE = FilePicker.SelectedFileNamesWithoutPath[0];
                newTemplateFileSelected = FilePicker.SelectedFileNames[0];
                buttonDownloadTemplate.Enabled = false;
            }
        }

        /// <summary>
        /// Reached only from the Azure branch of the browse handler, so the Personal folder is the
        /// starting directory.
        /// </summary>
        private void SelectTemplateFileAzure() {
            using OpenFileDialog ofd = new() {
                Title = @"Select Template",
                SupportMultiDottedExtensions = true,
                DereferenceLinks = true,
                AutoUpgradeEnabled = true,
                ShowReadOnly = false,
                ShowHelp = false,
                Filter = "Word Template|*.dotx",
                Multiselect = false,
                ValidateNames = true,
                InitialDirectory = Properties.Settings.Default.UsingAzure ?
                    Environment.GetFolderPath(Environment.SpecialFolder.Personal) :
                    !string.IsNullOrEmpty(Globals.Configuration.TemplateDir) ?
                        Globals.Configuration.TemplateDir :
                        Application.StartupPath
            };
            // FileOk runs before the dialog closes, and setting e.Cancel keeps it open. A file
            // that cannot be opened, such as one locked by another program, is refused here.
            ofd.FileOk += (o, e) => {
                string safeName = ofd.FileName;
                FileStream fs = null;
                try {
                    fs = File.Open(safeName, FileMode.Open);
                } catch (IOException) {
                    MessageBox.Show(this, "This file is playing hard to get - it's probably open somewhere else. Close it there and come back!", "Sharing is Caring... But Not Right Now! 🤝", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }
                try {
                    TemplateTestResult results = null;
                    // Any exception during the test is treated the same as an unreachable test
                    // server.
                    using (LongRunningOperationDialog operation = new("Validating Template...",
                        () => results = TemplateTestDispatcher.TestTemplate(fs))) {
                        operation.ShowDialog(this);
                        if (operation.Exception != null) {
                            results = null;
                        }
                    }
                    // With no test result, the user decides: No keeps the dialog open, and Yes
                    // accepts the file untested.
                    if (results == null) {
                        if (MessageBox.Show(this,
                            "Stars was unable to reach the test server to validate the template. If there are errors, some web services may not work correctly.\n\nUse this template anyway?",
                            "Test Server Unreachable", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            e.Cancel = true;
                        return;
                    }
                    // Each error is listed as a tab and a bullet on its own line, for example "\t•
                    // A\n\t• B". The dialog stays open so another file can be chosen.
                    if (!results.TestPassed) {
                        MessageBox.Show(this, $"The template failed validation with the following errors:\n\n" +
                            $"{string.Join("\n", results.Errors.Select(x => "\t• " + x).ToArray())}\n\nPlease " +
                            "resolve these errors and try again, or select a different template.", "Template Validation Failed",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                } finally {
                    // Releases the stream on every path that follows a successful open.
                    fs.Dispose();
                }
            };
            // Accepted files update the textbox, the row's template name and the pending path,
            // just as the local picker does.
            if (ofd.ShowDialog(this) == DialogResult.OK) {
                textWebOffer.Text = ofd.SafeFileName;
                facultyDetail.CRSE_TYPE[0].WEB_OFFER_TEMPLATE = ofd.SafeFileName;
                newTemplateFileSelected = ofd.FileName;
                buttonDownloadTemplate.Enabled = false;
            }
        }

        /// <summary>
        /// Mirrors SelectTemplateFileAzure for the agent template fields.
        /// </summary>
        private void SelectAgentTemplateFileAzure() {
            using OpenFileDialog ofd = new() {
                Title = @"Select Template",
                SupportMultiDottedExtensions = true,
                DereferenceLinks = true,
                AutoUpgradeEnabled = true,
                ShowReadOnly = false,
                ShowHelp = false,
                Filter = "Word Template|*.dotx",
                Multiselect = false,
                ValidateNames = true,
                InitialDirectory = Properties.Settings.Default.UsingAzure ?
                    Environment.GetFolderPath(Environment.SpecialFolder.Personal) :
                    !string.IsNullOrEmpty(Globals.Configuration.TemplateDir) ?
                        Globals.Configuration.TemplateDir :
                        Application.StartupPath
            };
            ofd.FileOk += (o, e) => {
                string safeName = ofd.FileName;
                FileStream fs = null;
                try {
                    fs = File.Open(safeName, FileMode.Open);
                } catch (IOException) {
                    MessageBox.Show(this, "This file is playing hard to get - it's probably open somewhere else. Close it there and come back!", "Sharing is Caring... But Not Right Now! 🤝", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }
                try {
                    TemplateTestResult results = null;
                    using (LongRunningOperationDialog operation = new("Validating Template...",
                        () => results = TemplateTestDispatcher.TestTemplate(fs))) {
                        operation.ShowDialog(this);
                        if (operation.Exception != null) {
                            results = null;
                        }
                    }
                    if (results == null) {
                        if (MessageBox.Show(this,
                            "Stars was unable to reach the test server to validate the template. If there are errors, some web services may not work correctly.\n\nUse this template anyway?",
                            "Test Server Unreachable", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                            e.Cancel = true;
                        return;
                    }
                    if (!results.TestPassed) {
                        MessageBox.Show(this, $"The template failed validation with the following errors:\n\n" +
                            $"{string.Join("\n", results.Errors.Select(x => "\t• " + x).ToArray())}\n\nPlease " +
                            "resolve these errors and try again, or select a different template.", "Template Validation Failed",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                } finally {
                    fs.Dispose();
                }
            };
            if (ofd.ShowDialog(this) == DialogResult.OK) {
                textWebOfferAgent.Text = ofd.SafeFileName;
                facultyDetail.CRSE_TYPE[0].WEB_OFFER_AGENT_TEMPLATE = ofd.SafeFileName;
                newAgentTemplateFileSelected = ofd.FileName;
                buttonDownloadAgentTemplate.Enabled = false;
            }
        }

    }
}
