/*
 * Builds and wires up the student details window. The constructor initializes controls, creates
 * the permission-gated action button groups for each tab, sets up the popups, bindings and payment
 * grouping, then calls Populate to load the studentDetail data set. After loading, it hides tabs
 * and grids the user may not see and hooks the grids' selection events. It then copies a few
 * fields from the first STUDENT row. The popup OK handlers write COE edits through the data set
 * and its table adapter, and visa edits through stored-procedure calls, then reload the matching
 * section. The location columns are removed or re-added whenever the MultiLocation setting
 * changes.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace SelnoVel.Stars.Forms
{
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Linq;
    using System.Windows.Forms;
    using Business;
    using DataSets;
    using DataSets.StudentDetailTableAdapters;
    using Documents;
    using Popups;
    using Properties;
    using static SelnoVel.Stars.StarsConfiguration;
    using HOMESTAYTableAdapter = DataSets.StudentDetailTableAdapters.HOMESTAYTableAdapter;

    using Microsoft.VisualBasic;
    using Globals = SelnoVel.Stars.Globals;

    internal partial class StudentDetailsWindow : ActionsWindow, IEntityDetailsWindow
    {
        #region Private Variables

        private bool _addressCountryChosen = true;

        /// <summary>
        /// Public flag readable from outside the window; it starts false for every new window.
        /// </summary>
        public bool PhotoIsUpdated = false;
        /// <summary>
        /// The popup contents are created once per window and reused each time a popup is shown;
        /// InitializePopups wraps each in a Popup and hooks its OK event.
        /// </summary>
        private readonly SelnoVel.Stars.Forms.Popups.AirportTransferPopup _airportPopupContent = new AirportTransferPopup();
        private readonly InsurancePopup _insurancePopupContent = new InsurancePopup();
        private readonly COEPopup _coePopupContent = new COEPopup();
        private readonly VisaPopup _visaPopupContent = new VisaPopup();
        private readonly ContactPopup _contactPopupContent = new ContactPopup();
        private readonly HomestayNotesEditor _homestayNotesPopupContent = new HomestayNotesEditor();
        /// <summary>
        /// Query adapters for the diary, enrolment and airport data sets, created once and kept for
        /// the life of the window.
        /// </summary>
        private readonly DataSets.DiaryTableAdapters.QueriesTableAdapter _diaryQueriesTableAdapter = new DataSets.DiaryTableAdapters.QueriesTableAdapter().NoTimeout();
        private readonly DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter _enrolQueriesTableAdapter = new DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter().NoTimeout();
        private readonly DataSets.AirportTransferTableAdapters.QueriesTableAdapter _airportQueriesAdapter = new DataSets.AirportTransferTableAdapters.QueriesTableAdapter().NoTimeout();
        private STUDENT_SURVEY_DATATableAdapter sTUDENT_SURVEY_DATATableAdapter = new DataSets.StudentDetailTableAdapters.STUDENT_SURVEY_DATATableAdapter().NoTimeout();
        /// <summary>
        /// Runs the visa insert and update procedures used by VisaPopupContent_OKClicked.
        /// </summary>
        private readonly QueriesTableAdapter _queriesTableAdapter = new QueriesTableAdapter().NoTimeout();
        private bool _eightSessionsColumnsAdded = true;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// A null studentNo opens the window without a saved student: the photo starts empty and
        /// the "New Offer" action is disabled.
        /// </summary>
        public StudentDetailsWindow(int? studentNo)
        {
            // The designer-created controls must exist before anything below touches them.
            InitializeComponent();
            this.NoTimeoutAll();
            // Releases the photo images when the window is disposed.
            this.Disposed += StudentDetailsWindow_Disposed;

            Globals.SetStatus("Gathering Data...");
            // The wait cursor stays up for all the loading below and is restored when the using
            // block ends, even if a step throws.
            using (new WaitCursorWrapper())
            {
                checkAvetmissSchoolFlag.IndeterminateValue = DBNull.Value;
                this.imageList1.Images.Add(Properties.Resources.pulsing_exclamation_point);
                EnrolmentsData.AlternatingRowsDefaultCellStyle = null;
                // With auto-generation off, the grid shows only the columns defined for it and no
                // extra column for each field of the bound data.
                AttendanceWarningDataGridView.AutoGenerateColumns = false;
                if (!studentNo.HasValue)
                {
                    //delete photo
                    this.PhotoImage.Image = null;
                    // With no student there is no photo to load, so the photo counts as already
                    // loaded.
                    this._isPhotoLoaded = true;
                }
                _nameEditor = new StudentNameEditor();
                // _studentNo must be set before InitializeActionItems, which reads it to decide
                // whether "New Offer" starts disabled.
                _studentNo = studentNo;
                this.Tag = studentNo;
                this.InitializeActionItems();
                InitializeConfigBindings();
                InitializeOtherBindings();
                InitializeGroupings();
                InitializePopups();

                // The documents interface is attached only with the StudentDocuments permission.
                // It gets a repository over studentDetail and the three permissions for adding,
                // opening/saving and deleting.
                if (Globals.HasPermission(Permissions.StudentDocuments))
                    this._documentInterface = DocumentInterface.Attach(this, new StudentDocumentRepository(this.studentDetail), Permissions.StudentDocumentsAdd, Permissions.StudentDocumentsOpenSave, Permissions.StudentDocumentsDelete);
                // Populate fills studentDetail. The permission, column and selection steps that
                // follow act on controls that already hold data.
                Populate();
                ClearUnwantedSelections();
                SetPermissions();
                SetColumnHeaders();
                // Subscribes to the global class-session settings, so the window reacts when they
                // change while it is open.
                Globals.Configuration.ClassSessions.PropertyChanged += this.ClassSessions_PropertyChanged;
                // Records the tab that is selected at start and shows only the action groups for
                // that tab.
                _selectedTab = tabControl1.SelectedTab.Name;
                ShowActionItemsForTab(_selectedTab);

                // Selection handlers are hooked only after Populate and ClearUnwantedSelections,
                // so the initial data load and the selection clearing do not fire them.
                this.DiaryData.SelectionChanged += DiaryData_SelectionChanged;
                this.AirportData.SelectionChanged += this.AirportData_SelectionChanged;
                this.HomestayPlacementsData.SelectionChanged += this.HomestayPlacementsData_SelectionChanged;
                this.tabControl1.SelectedIndexChanged += this.tabControl1_SelectedIndexChanged;
                this.OffersData.SelectionChanged += this.OffersData_SelectionChanged;
                this.EnrolmentsData.SelectionChanged += this.EnrolmentsData_SelectionChanged;
                this.InsuranceData.SelectionChanged += this.InsuranceData_SelectionChanged;
                this.COEData.SelectionChanged += this.COEData_SelectionChanged;
                this.VisaData.SelectionChanged += this.VisaData_SelectionChanged;
                // The location columns are shown only in multi-location setups.
                // Configuration_PropertyChanged adds or removes them again if the setting changes
                // later.
                if (!Globals.Configuration.MultiLocation)
                    RemoveLocationColumn();
                Globals.Configuration.PropertyChanged += Configuration_PropertyChanged;
                this.DoubleBuffered = true;
                Globals.SetStatus("Ready");



                // Each value is copied only when its column is not DBNull, so a null column leaves
                // the field unchanged. These reads index STUDENT[0] and need Populate to have left
                // at least one STUDENT row.
                if (!studentDetail.STUDENT[0].IsNull(studentDetail.STUDENT.DOBColumn))
                    dob = studentDetail.STUDENT[0].DOB;
                if (!studentDetail.STUDENT[0].IsNull(studentDetail.STUDENT.MOBILEColumn))
                    mobile = studentDetail.STUDENT[0].MOBILE;
                if (!studentDetail.STUDENT[0].IsNull(studentDetail.STUDENT.OADDR1Column))
                    address = studentDetail.STUDENT[0].OADDR1;
                if (!studentDetail.STUDENT[0].IsNull(studentDetail.STUDENT.EMAILColumn))
                    email = studentDetail.STUDENT[0].EMAIL;
                if (!studentDetail.STUDENT[0].IsNull(studentDetail.STUDENT.CUSTOM_1Column))
                    customname = studentDetail.STUDENT[0].CUSTOM_1;
            }
        }

        /// <summary>
        /// Hooked to Disposed in the constructor. It disposes the current photo and the original
        /// photo kept alongside it.
        /// </summary>
        private void StudentDetailsWindow_Disposed(object sender, EventArgs e)
        {
            this.Photo.DisposeIfNotNull();
            this._originalPhoto.DisposeIfNotNull();
        }

        #endregion

        #region Events
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }

        /// <summary>
        /// This handler may be called on a thread other than the UI thread. When it is, Invoke runs
        /// the redraw on the tab control's thread.
        /// </summary>
        private void ImageAnimator_FrameChanged(object sender, EventArgs e)
        {
            if (this.tabControl1.InvokeRequired)
                this.tabControl1.Invoke(new Action(this.RedrawExclamationPoint));
            else
                this.RedrawExclamationPoint();
        }

        /// <summary>
        /// Invalidates only the rectangle of the visa tab header, so each animation frame repaints
        /// that tab and not the whole control.
        /// </summary>
        private void RedrawExclamationPoint()
        {
            this.tabControl1.Invalidate(this.tabControl1.GetTabRect(this.tabControl1.TabPages.IndexOf(this.VisaPage)));
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Only a change to the MultiLocation property matters here; every other property name is
        /// ignored.
        /// </summary>
        private void Configuration_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "MultiLocation")
            {
                if (Globals.Configuration.MultiLocation)
                    RestoreLocationColumn();
                else
                    RemoveLocationColumn();
            }
        }

        /// <summary>
        /// The column objects stay in fields after removal, so the same columns, with their
        /// settings, can be put back into the grids.
        /// </summary>
        private void RestoreLocationColumn()
        {
            EnrolmentsData.Columns.Add(lOCATIONNODataGridViewTextBoxColumn);
            HomestayPlacementsData.Columns.Add(LOCATION_NOTextBoxColumn);
        }

        /// <summary>
        /// Removes the location column from both the enrolments grid and the homestay placements
        /// grid.
        /// </summary>
        private void RemoveLocationColumn()
        {
            EnrolmentsData.Columns.Remove(lOCATIONNODataGridViewTextBoxColumn);
            HomestayPlacementsData.Columns.Remove(LOCATION_NOTextBoxColumn);
        }

        #endregion

        #region Support Functions

        /// <summary>
        /// Hides whole tab pages when the user has none of a tab's permissions. Inside a tab it can
        /// also hide single grids. For example, with AccomProviderPayments but not
        /// AccomProviderPlacement, the homestay tab stays and only the placements grid is hidden.
        /// </summary>
        private void SetPermissions()
        {
            if (!Globals.HasPermission(Permissions.DiaryStudent))
                this.tabControl1.HideTabPage(this.DiaryPage);

            if (!Globals.HasPermission(Permissions.AccomProviderPayments) && !Globals.HasPermission(Permissions.AccomProviderPlacement))
                this.tabControl1.HideTabPage(this.HomestayPage);

            if (!Globals.HasPermission(Permissions.AccomProviderPayments))
                this.HomestayPaymentsGrid.Visible = false;
            if (!Globals.HasPermission(Permissions.AccomProviderPlacement))
                this.HomestayPlacementsData.Visible = false;

            if (!Globals.HasPermission(Permissions.Airport))
                this.tabControl1.HideTabPage(this.AirportPage);
            if (!Globals.HasPermission(Permissions.Offer))
                this.tabControl1.HideTabPage(this.OffersPage);
            if (!Globals.HasPermission(Permissions.StudentContacts))
                this.AddressContactsData.Visible = false;
            // The visa page holds both visa and COE data, so it is hidden only when both
            // permissions are missing; otherwise the grid for the missing one is hidden.
            if (!Globals.HasPermission(Permissions.StudentVisa) && !Globals.HasPermission(Permissions.StudentCOE))
                this.tabControl1.HideTabPage(this.VisaPage);

            if (!Globals.HasPermission(Permissions.StudentVisa))
                this.VisaData.Visible = false;
            if (!Globals.HasPermission(Permissions.StudentCOE))
                this.COEData.Visible = false;

            if (!Globals.HasPermission(Permissions.StudentInsurance))
                this.tabControl1.HideTabPage(this.InsurancePage);

            if (!Globals.HasPermission(Permissions.StudentSurveys))
                this.tabControl1.HideTabPage(SurveysPage);

            if (!Globals.HasPermission(Permissions.FinancialQuickBooks))
                this.quickBooksToolStripMenuItem.Visible = false;

            // The outstanding balance column is removed only if the user has neither enrolment fee
            // permission; either one keeps it.
            if (!Globals.HasPermission(Permissions.ModuleEnrolmentFees) && !Globals.HasPermission(Permissions.LangEnrolmentFees))
                this.RemoveOutstandingFeesColumn();
        }

        private void RemoveOutstandingFeesColumn()
        {
            EnrolmentsData.Columns.Remove(BALANCEColumn);
        }

        /// <summary>
        /// True as soon as any VISA row has a FROM_DATE; a visa without a start date does not
        /// count, and no visa rows gives false.
        /// </summary>
        private bool HasValidVisa()
        {
            return studentDetail.VISA.Any(v => !v.IsFROM_DATENull());
        }

        /// <summary>
        /// The warning icon appears only for a saved student whose COUNTRY_NO differs from the
        /// company's country and who has no visa with a start date. A student from the company's
        /// own country, or any student in a window with no student number, gets no icon.
        /// </summary>
        private void CheckVisaWarning()
        {
            if (_studentNo.HasValue
                && studentDetail.STUDENT[0].COUNTRY_NO != Globals.Configuration.Company.CountryNo
                && !HasValidVisa())
            {
                this.VisaPage.ImageIndex = 0;
            }
            else
            {
                // ImageIndex -1 removes the icon from the tab header.
                this.VisaPage.ImageIndex = -1;
            }
        }

        /// <summary>
        /// Clears the selections that binding leaves on the first row, so those grids start with
        /// nothing selected.
        /// </summary>
        private void ClearUnwantedSelections()
        {
            HomestayPaymentsGrid.ClearSelection();
            HomestayPlacementsData.ClearSelection();
            EnrolmentsData.ClearSelection();
            AirportData.ClearSelection();
        }

        /// <summary>
        /// The "New" actions for airport, homestay and insurance need at least one ENROL_SIMPLE
        /// row. With zero enrolments all three are disabled, and adding one enables them again.
        /// </summary>
        private void SetEnrollmentActionItemEnabledStates()
        {
            if (studentDetail.ENROL_SIMPLE.Count == 0)
            {
                AirportGroup.DisableItem("New");
                HomestayGroup.DisableItem("New");
                InsuranceGroup.DisableItem("New");
            }
            else
            {
                AirportGroup.EnableItem("New");
                HomestayGroup.EnableItem("New");
                InsuranceGroup.EnableItem("New");
            }
        }

        /// <summary>
        /// Homestay payments can only be added once the student has at least one HOMESTAY row.
        /// </summary>
        private void SetHomestayActionItemEnabledStates()
        {
            if (studentDetail.HOMESTAY.Count == 0)
            {
                HomestayPaymentsGroup.DisableItem("New");
            }
            else
            {
                HomestayPaymentsGroup.EnableItem("New");
            }
        }

        /// <summary>
        /// Finds the page by its Name key in TabPages, not by its caption.
        /// </summary>
        public void ShowTabPage(string tabName)
        {
            tabControl1.SelectedTab = tabControl1.TabPages[tabName];
        }

        #endregion

        #region Popup

        /// <summary>
        /// With _coeid set, this edits the existing ATTEND_TRACKING row with that key. Otherwise it
        /// builds a new row stamped with the current time, the current user and the student's
        /// STUD_NO. The popup's COE number, dates and status go into the row either way.
        /// </summary>
        private void COEPopupContent_OKClicked(object sender, EventArgs e)
        {
            if (_coeid.HasValue)
            {
                // FindByATTEND_TRACKING_NO searches only rows already loaded into the data set, so
                // the row being edited must have been loaded by Populate or RepopulateCoe.
                DataSets.StudentDetail.ATTEND_TRACKINGRow row = this.studentDetail.ATTEND_TRACKING.FindByATTEND_TRACKING_NO(_coeid.Value);
                row.CODE = this._coePopupContent.COENo;
                row.FROM_DATE = this._coePopupContent.FromDate;
                row.TO_DATE = this._coePopupContent.ToDate;
                row.STATUS_NO = (int)this._coePopupContent.Status;
            }
            else // new...
            {
                DataSets.StudentDetail.ATTEND_TRACKINGRow row = this.studentDetail.ATTEND_TRACKING.NewATTEND_TRACKINGRow();
                row.CODE = this._coePopupContent.COENo;
                row.FROM_DATE = this._coePopupContent.FromDate;
                row.TO_DATE = this._coePopupContent.ToDate;
                row.STATUS_NO = (int)this._coePopupContent.Status;
                row.CREATE_DATE = DateTime.Now;
                row.CREATE_USER_NO = Globals.CurrentUser.UserNo;
                row.STUD_NO = this.studentDetail.STUDENT[0].STUD_NO;

                // The row is not part of the table until it is added here, and only rows in the
                // table are sent by Update.
                this.studentDetail.ATTEND_TRACKING.AddATTEND_TRACKINGRow(row);
            }
            // Update sends all pending ATTEND_TRACKING changes in studentDetail to the database.
            // RepopulateCoe then reloads the COE data so the grid shows the saved state.
            this.aTTEND_TRACKINGTableAdapter.Update(this.studentDetail);
            this.RepopulateCoe();
        }

        /// <summary>
        /// Visas bypass the data set: an update procedure runs when _visaId has a value, otherwise
        /// an insert procedure for the current student's STUD_NO. Both pass the popup's type,
        /// number and dates and the current user.
        /// </summary>
        private void VisaPopupContent_OKClicked(object sender, EventArgs e)
        {

            if (_visaId.HasValue)
            {
                this._queriesTableAdapter.P_UPDATE_STUDENT_VISA(_visaId, _visaPopupContent.VisaType, _visaPopupContent.VisaNo, _visaPopupContent.FromDate, _visaPopupContent.ToDate, Globals.CurrentUser.UserNo);
            }
            else
            {
                this._queriesTableAdapter.P_INSERT_STUDENT_VISA(this.studentDetail.STUDENT[0].STUD_NO, _visaPopupContent.VisaType, _visaPopupContent.VisaNo, _visaPopupContent.FromDate, _visaPopupContent.ToDate, Globals.CurrentUser.UserNo);
            }
            // The local visa data is not changed by the procedure calls, so RepopulateVisa reloads
            // it to show the result.
            this.RepopulateVisa();
        }

        /// <summary>
        /// Each content control is wrapped in its own Popup, and its OK event is wired to the
        /// handler that saves what was entered. The survey chooser is created here, not as a field
        /// initializer, and raises SurveyTypeChosen instead of OKClicked.
        /// </summary>
        private void InitializePopups()
        {
            _airportPopup = new Popup(_airportPopupContent);
            _airportPopupContent.OKClicked += this.airportPopupContent_OKClicked;

            _insurancePopup = new Popup(_insurancePopupContent);
            _insurancePopupContent.OKClicked += this.insurancePopupContent_OKClicked;

            _coePopup = new Popup(_coePopupContent);
            this._coePopupContent.OKClicked += COEPopupContent_OKClicked;

            _visaPopup = new Popup(_visaPopupContent);
            _visaPopupContent.OKClicked += VisaPopupContent_OKClicked;

            _contactPopup = new Popup(_contactPopupContent);
            _contactPopupContent.OKClicked += this.contactPopupContent_OKClicked;

            _homestayNotesPopup = new Popup(_homestayNotesPopupContent);
            _homestayNotesPopupContent.OKClicked += this.homestayNotesPopupContent_OKClicked;

            _surveyTypesPopupContent = new SurveyTypeChooserPopup();
            _surveyTypesPopup = new Popup(_surveyTypesPopupContent);
            _surveyTypesPopupContent.SurveyTypeChosen += this.SurveyTypesPopupContent_SurveyTypeChosen;
        }

        #endregion

        /// <summary>
        /// Payment rows are grouped by FAMILY_NO through the grouper. Count and raw group value are
        /// hidden, and the header text comes from homestayPaymentsGrouper_DisplayGroup.
        /// </summary>
        private void InitializeGroupings()
        {
            // similar to accommodation payment grid...
            this.HomestayPaymentsGrid.AllowGrouping = false;
            this._homestayPaymentsGrouper = new DataGridViewGrouper(this.HomestayPaymentsGrid);
            this._homestayPaymentsGrouper.SetGroupOn("FAMILY_NO");
            this._homestayPaymentsGrouper.ShowCount = false;
            this._homestayPaymentsGrouper.ShowGroupName = false;
            this._homestayPaymentsGrouper.DisplayGroup += homestayPaymentsGrouper_DisplayGroup;
        }

        /// <summary>
        /// Every row in a group shares the same FAMILY_NO, so the first row's FIRST_NAMES and
        /// FAMILY_NAME label the whole group. The middle argument to FormatName is passed as null.
        /// </summary>
        private void homestayPaymentsGrouper_DisplayGroup(object sender, GroupDisplayEventArgs e)
        {
            DataSets.StudentDetail.HOMESTAY_PAYMENTSRow row = (DataSets.StudentDetail.HOMESTAY_PAYMENTSRow)((DataRowView)e.Row.Rows[0]).Row;
            e.DisplayValue = Util.FormatName(row.FIRST_NAMES, null, row.FAMILY_NAME);
        }

        /// <summary>
        /// Each custom label's Text is bound to the matching FieldN property of the student
        /// custom-field settings, so renaming a custom field in the configuration changes the
        /// label.
        /// </summary>
        private void InitializeConfigBindings()
        {
            DetailsCustomLabel1.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field1");
            DetailsCustomLabel2.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field2");
            DetailsCustomLabel3.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field3");
            DetailsCustomLabel4.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field4");
            DetailsCustomLabel5.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field5");
            DetailsCustomLabel6.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field6");
            DetailsCustomLabel7.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field7");
            DetailsCustomLabel8.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field8");
            DetailsCustomLabel9.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field9");
            DetailsCustomLabel10.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, "Field10");

            // these should all be done at the same time to make sure the values are correct.
            Globals.Configuration.BindCountryComboBox(this.DetailsCitizenship);

            Globals.Configuration.BindCountryComboBox(this.AddressCountry);

            Globals.Configuration.BindLanguageComboBox(this.DetailsMotherTongue);

            // The citizenship, address country and mother tongue combo boxes are registered
            // together on one BindingHelper for this window.
            BindingHelper bindingHelper = new BindingHelper(this);

            bindingHelper.AddControlRange(DetailsCitizenship, AddressCountry, DetailsMotherTongue);
        }

        /// <summary>
        /// Builds one ActionItemsGroup per area. Buttons are added only for actions the user has
        /// permission for, and most groups add a Refresh button for everyone. Modify and Delete
        /// style items start disabled. Most groups start hidden and are added to ActionItemsLayout
        /// only with the area's view permission; ShowActionItemsForTab later decides which are
        /// shown.
        /// </summary>
        private void InitializeActionItems()
        {
            // Actions

            ActionsGroup = new ActionItemsGroup("Actions");
            {
                ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Refresh));

                if (Globals.HasPermission(Permissions.StudentModify))
                    ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));

                if (Globals.HasPermission(Permissions.OfferNew))
                    ActionsGroup.AddItem(new ActionButton("New Offer"));

                // Without a student number, "New Offer" starts disabled.
                if (!_studentNo.HasValue)
                    ActionsGroup.DisableItem("New Offer");

                // The Actions group is never set invisible here, so it is shown whatever tab is
                // selected.
                this.ActionItemsLayout.Controls.Add(ActionsGroup);

                ActionsGroup.ActionItemClick += this.ActionsGroup_ActionItemClick;
            }

            // Address

            AddressGroup = new ActionItemsGroup("Contacts");
            {
                if (Globals.HasPermission(Permissions.StudentContactsNew))
                    AddressGroup.AddItem(new ActionButton(ActionButtonStyle.New));

                if (Globals.HasPermission(Permissions.StudentContactsModify))
                    AddressGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));

                if (Globals.HasPermission(Permissions.StudentContactsDelete))
                    AddressGroup.AddItem(new ActionButton(ActionButtonStyle.Delete));

                AddressGroup.AddItem(new ActionButton(ActionButtonStyle.Refresh));

                AddressGroup.DisableItem("Modify");
                AddressGroup.DisableItem("Delete");

                // The Contacts group starts hidden and is added to the layout only with the
                // StudentContacts permission, the same permission that controls the contacts grid
                // in SetPermissions.
                AddressGroup.Visible = false;
                if (Globals.HasPermission(Permissions.StudentContacts))
                    this.ActionItemsLayout.Controls.Add(AddressGroup);

                AddressGroup.ActionItemClick += this.AddressGroup_ActionItemClick;
            }

            // Diary

            DiaryGroup = new ActionItemsGroup("Diary");
            {
                if (Globals.HasPermission(Permissions.DiaryStudentNew))
                    DiaryGroup.AddItem(new ActionButton(ActionButtonStyle.New));

                // View/Modify is added for every user, unlike the diary's New and Delete, which
                // need their own permissions.
                DiaryGroup.AddItem(new ActionButton(ActionButtonStyle.ViewModify));

                if (Globals.HasPermission(Permissions.DiaryStudentOwnDelete))
                    DiaryGroup.AddItem(new ActionButton(ActionButtonStyle.Delete));

                DiaryGroup.AddItem(new ActionButton(ActionButtonStyle.Refresh));

                DiaryGroup.DisableItem("ViewModify");
                DiaryGroup.DisableItem("Delete");

                // The Diary group is added to the layout only with the DiaryStudent permission,
                // the same check that hides the diary tab in SetPermissions.
                DiaryGroup.Visible = false;
                if (Globals.HasPermission(Permissions.DiaryStudent))
                    this.ActionItemsLayout.Controls.Add(DiaryGroup);

                DiaryGroup.ActionItemClick += DiaryGroup_ActionItemClick;
            }

            // Airport

            AirportGroup = new ActionItemsGroup("Airport");
            {
                if (Globals.HasPermission(Permissions.AirportNew))
                    AirportGroup.AddItem(new ActionButton(ActionButtonStyle.New));

                if (Globals.HasPermission(Permissions.AirportModify))
                    AirportGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));

                if (Globals.HasPermission(Permissions.AirportDelete))
                    AirportGroup.AddItem(new ActionButton(ActionButtonStyle.Delete));

                AirportGroup.AddItem(new ActionButton(ActionButtonStyle.Refresh));

                AirportGroup.DisableItem("Modify");
                AirportGroup.DisableItem("Delete");

                // The airport group needs the Airport permission to be added, matching the check
                // that hides the airport tab in SetPermissions.
                AirportGroup.Visible = false;
                if (Globals.HasPermission(Permissions.Airport))
                    this.ActionItemsLayout.Controls.Add(AirportGroup);

                AirportGroup.ActionItemClick += this.AirportGroup_ActionItemClick;
            }

            // Insurance

            InsuranceGroup = new ActionItemsGroup("Insurance");
            {
                if (Globals.HasPermission(Permissions.StudentInsuranceNew))
                    InsuranceGroup.AddItem(new ActionButton(ActionButtonStyle.New));

                if (Globals.HasPermission(Permissions.StudentInsuranceModify))
                    InsuranceGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));

                if (Globals.HasPermission(Permissions.StudentInsuranceDelete))
                    InsuranceGroup.AddItem(new ActionButton(ActionButtonStyle.Delete));

                InsuranceGroup.AddItem(new ActionButton(ActionButtonStyle.Refresh));

                InsuranceGroup.DisableItem("Modify");
                InsuranceGroup.DisableItem("Delete");

                // The insurance group is added only with StudentInsurance, matching the check that
                // hides the insurance page.
                InsuranceGroup.Visible = false;
                if (Globals.HasPermission(Permissions.StudentInsurance))
                    this.ActionItemsLayout.Controls.Add(InsuranceGroup);

                InsuranceGroup.ActionItemClick += this.InsuranceGroup_ActionItemClick;
            }

            // Homestay

            HomestayGroup = new ActionItemsGroup("Accom.");
            {
                if (Globals.HasPermission(Permissions.AccomNew))
                    HomestayGroup.AddItem(new ActionButton(ActionButtonStyle.New));

                // "Edit Notes" and "Extend/Change" are both added under the single AccomModify
                // permission.
                if (Globals.HasPermission(Permissions.AccomModify))
                {
                    HomestayGroup.AddItem(new ActionButton("Edit Notes"));
                    HomestayGroup.AddItem(new ActionButton("Extend/Change"));
                }

                if (Globals.HasPermission(Permissions.AccomDelete))
                    HomestayGroup.AddItem(new ActionButton(ActionButtonStyle.Delete));

                HomestayGroup.AddItem(new ActionButton(ActionButtonStyle.Refresh));

                if (Globals.HasPermission(Permissions.AccomProviderPlacement))
                {
                    HomestayGroup.AddItem(new ActionButton("Place"));
                    HomestayGroup.AddItem(new ActionButton("Unplace"));
                }

                if (Globals.HasPermission(Permissions.AccomProvider))
                    HomestayGroup.AddItem(new ActionButton("View Provider"));

                // Every homestay item that acts on a chosen placement starts disabled, along with
                // "Modify" and "Place".
                HomestayGroup.DisableItem("Modify");
                HomestayGroup.DisableItem("Delete");
                HomestayGroup.DisableItem("Place");
                HomestayGroup.DisableItem("Edit Notes");
                HomestayGroup.DisableItem("Extend/Change");
                HomestayGroup.DisableItem("View Provider");
                HomestayGroup.DisableItem("Unplace");

                HomestayGroup.Visible = false;
                // The accommodation group needs only the Accom permission to be added, unlike the
                // homestay tab, which SetPermissions hides based on the provider payment and
                // placement permissions.
                if (Globals.HasPermission(Permissions.Accom))
                    this.ActionItemsLayout.Controls.Add(HomestayGroup);

                HomestayGroup.ActionItemClick += this.HomestayGroup_ActionItemClick;
            }

            // Homestay Payments

            HomestayPaymentsGroup = new ActionItemsGroup("Payments");
            {
                if (Globals.HasPermission(Permissions.AccomProviderPaymentsNew))
                    HomestayPaymentsGroup.AddItem(new ActionButton(ActionButtonStyle.New));
                if (Globals.HasPermission(Permissions.AccomProviderPaymentsDelete))
                    HomestayPaymentsGroup.AddItem(new ActionButton(ActionButtonStyle.Delete));

                HomestayPaymentsGroup.AddItem(new ActionButton(ActionButtonStyle.Refresh));

                // Only Delete starts disabled. SetHomestayActionItemEnabledStates enables or
                // disables New depending on whether HOMESTAY has any rows.
                HomestayPaymentsGroup.DisableItem("Delete");

                HomestayPaymentsGroup.Visible = false;
                if (Globals.HasPermission(Permissions.AccomProviderPayments))
                    this.ActionItemsLayout.Controls.Add(HomestayPaymentsGroup);

                HomestayPaymentsGroup.ActionItemClick += this.HomestayPaymentsGroup_ActionItemClick;
            }


            // Visa

            VisaGroup = new ActionItemsGroup("Visa");
            {
                if (Globals.HasPermission(Permissions.StudentVisaNew))
                    VisaGroup.AddItem(new ActionButton(ActionButtonStyle.New));

                if (Globals.HasPermission(Permissions.StudentVisaModify))
                    VisaGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));

                if (Globals.HasPermission(Permissions.StudentVisaDelete))
                    VisaGroup.AddItem(new ActionButton(ActionButtonStyle.Delete));

                VisaGroup.AddItem(new ActionButton(ActionButtonStyle.Refresh));

                VisaGroup.DisableItem("Modify");
                VisaGroup.DisableItem("Delete");

                VisaGroup.Visible = false;
                // Visa and COE have separate groups and separate permissions, although both grids
                // sit on the same visa page.
                if (Globals.HasPermission(Permissions.StudentVisa))
                    this.ActionItemsLayout.Controls.Add(VisaGroup);

                VisaGroup.ActionItemClick += this.VisaGroup_ActionItemClick;
            }
            // COE

            COEGroup = new ActionItemsGroup("eCoE");
            {
                if (Globals.HasPermission(Permissions.StudentCOENew))
                    COEGroup.AddItem(new ActionButton(ActionButtonStyle.New));

                if (Globals.HasPermission(Permissions.StudentCOEModify))
                    COEGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));

                if (Globals.HasPermission(Permissions.StudentCOEDelete))
                    COEGroup.AddItem(new ActionButton(ActionButtonStyle.Delete));

                COEGroup.AddItem(new ActionButton(ActionButtonStyle.Refresh));

                COEGroup.DisableItem("Modify");
                COEGroup.DisableItem("Delete");

                COEGroup.Visible = false;
                if (Globals.HasPermission(Permissions.StudentCOE))
                    this.ActionItemsLayout.Controls.Add(COEGroup);

                COEGroup.ActionItemClick += this.COEGroup_ActionItemClick;
            }


            // Photo

            PhotoGroup = new ActionItemsGroup("Photo");
            {
                PhotoGroup.AddItem(new ActionButton("Load..."));
                PhotoGroup.AddItem(new ActionButton(ActionButtonStyle.Delete));
                PhotoGroup.DisableAll();

                PhotoGroup.Visible = false;
                this.ActionItemsLayout.Controls.Add(PhotoGroup);

                PhotoGroup.ActionItemClick += this.PhotoGroup_ActionItemClick;
            }

            // Surveys

            this.SurveysGroup = new ActionItemsGroup("Add. Info");
            {
                if (Globals.HasPermission(Permissions.StudentSurveysNew))
                    this.SurveysGroup.AddItem(new ActionButton(ActionButtonStyle.New));

                if (Globals.HasPermission(Permissions.StudentSurveysModify))
                    this.SurveysGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));

                if (Globals.HasPermission(Permissions.StudentSurveysDelete))
                    this.SurveysGroup.AddItem(new ActionButton(ActionButtonStyle.Delete));

                this.SurveysGroup.DisableItem("Modify");
                this.SurveysGroup.DisableItem("Delete");

                this.SurveysGroup.Visible = false;
                this.SurveysGroup.ActionItemClick += this.SurveysGroup_ActionItemClick;
                this.ActionItemsLayout.Controls.Add(SurveysGroup);
            }

            // Export

            ExportGroup = new ActionItemsGroup("Export");
            {
                if (Globals.HasPermission(Permissions.WordMerge))
                    ExportGroup.AddItem(new ActionButton(ActionButtonStyle.Word));
                if (Globals.HasPermission(Permissions.EmailMerge))
                    ExportGroup.AddItem(new ActionButton(ActionButtonStyle.SendMail) { Text = "Email Merge" });

                this.ActionItemsLayout.Controls.Add(ExportGroup);

                ExportGroup.ActionItemClick += this.ExportGroup_ActionItemClick;
            }
        }
    }
}
