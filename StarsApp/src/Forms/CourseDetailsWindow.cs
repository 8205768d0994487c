/*
 * Shows and edits one course's product record, or a new course when no course number is given. The
 * constructor runs a fixed sequence: it builds the action groups and the fee-rules editor, calls
 * Populate, sets the caption, binds the combo boxes, builds the popups, records the fee-code state
 * and, for an existing course, ticks its tax codes. Fee rules live in a view model and are
 * serialized to and from the product row's FeeRules string. Tax codes move between a checked combo
 * box and PRODUCT_TAX_RATE rows. Action-group clicks are sent by item name to the auto-include,
 * module and fee-rule handlers.
 */
namespace SelnoVel.Stars.Forms
{
    using SelnoVel.Stars.Avetmiss;
    using DataSets;
    using static SelnoVel.Stars.StarsDB.Enums;

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics.CodeAnalysis;
    using Data;
    using ProductAutoIncludeDuplicateResolution = SelnoVel.Stars.DataRepresentation.StarsDBEnums.ProductAutoIncludeDuplicateResolution;
    using static SelnoVel.Stars.StarsConfiguration;
    using static SelnoVel.Stars.StarsConfiguration.DataAbstraction;
    using System.Linq;
    using System.Windows.Forms;
    using Dialogs;

    internal partial class CourseDetailsWindow : ActionsWindow
    {
        /// <summary>
        /// Notifies that changes have been saved
        /// </summary>
        public event EventHandler ChangesSaved;

        /// <summary>
        /// Null means a new course. In that case the caption shows "(New)", the in-use query is
        /// skipped, tax codes are not pre-ticked, and no course is left out of the copy-from list.
        /// </summary>
        private int? _courseNo;
        private CourseModes _courseMode = CourseModes.Default;
        private bool _editing = false;

        /// <summary>
        /// Both fields are set by CaptureFeeCodeState from the row as loaded. _oldFeeCode is the
        /// product code at that moment, and _inUse is the database's answer for whether the product
        /// is already in use.
        /// </summary>
        private string _oldFeeCode;
        private bool _inUse;
        private bool _moduleSessionsLoaded = false;

        private readonly DataLoadHelper _dataLoadHelper;
        /// <summary>
        /// Holds every course except the one being edited. It feeds the course search popup used to
        /// copy fee rules from another course.
        /// </summary>
        private readonly CourseSimple _courseSimple = new CourseSimple();

        private ActionItemsGroup _actionsGroup, _modulesGroup, _autoIncludeGroup, _feeRulesGroup;

        /// <summary>
        /// _courseSearchPopup stays null when no other course exists. In that case InitializePopups
        /// removes the CopyFrom item, so the click handler that opens this popup cannot be reached.
        /// </summary>
        private Popup _modulePopup, _courseSearchPopup;
        private Popups.CourseModuleSearchPopup _modulePopupContent;
        private Popups.CourseSearchPopup _courseSearchPopupContent;
        private int? selectedFacultyId;
        private bool manuallyChangingValue;
        private bool _allowFeeCodeEdit;
        private CheckBox[] _moduleSessionsCheckboxes;
        private FeeSimple _autoIncludeFeeSimple;
        private FacultyType _autoIncludeFeeSimpleFilledFacultyType;
        private SelnoVel.Stars.CometUI.FeeRules.Views.ManageFeeRulesControl _feeRulesEditorContent;
        private SelnoVel.Stars.CometUI.FeeRules.ViewModels.ManageFeeRulesControlViewModel
            _feeRulesEditorViewModel;

        /// <summary>
        /// While this is true, SetFeeRulesEditorFacultyBasedOptions returns without changing the
        /// fee-rule editor or the Fee Rules page visibility.
        /// </summary>
        private bool _populating;

        private System.ComponentModel.IContainer components = null;

        private TabControl tabControl1;
        private TabPage DetailsPage;
        private TableLayoutPanel DetailsMainTableLayout;
        private TableLayoutPanel DetailsTableLayout;
        private Label label1;
        private Label label2;
        private GroupBox StudyGroupDefault;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel6;
        private TextBox textBox18;
        private Label label25;
        private TextBox textCode;
        private TextBox textName;
        private Label label3;
        private Label label4;
        private ErrorProvider errorProvider;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label6;
        private TextBox textDisplayName;
        private Label label11;
        private ReadOnlyComboBox comboStatus;
        private ReadOnlyComboBox comboCategory;
        private ReadOnlyComboBox comboFaculty;
        private GroupBox BillingGroup;
        private TableLayoutPanel tableLayoutPanel3;
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label10;
        private Label label13;
        private TextBox textAltCost;
        private TabPage NotesPage;
        private GroupBox groupBox5;
        private TableLayoutPanel tableLayoutPanel5;
        private TextBox textBox4;
        private Label label15;
        private Label label16;
        private TextBox textBox5;
        private Label label17;
        private TextBox textBox6;
        private GroupBox groupBox6;
        private TableLayoutPanel tableLayoutPanel7;
        private TextBox textBox7;
        private Label label18;
        private Label label19;
        private TextBox textBox8;
        private Label label20;
        private TextBox textBox9;
        private GroupBox TaxGroup;
        private TableLayoutPanel tableLayoutPanel4;
        private GroupBox SessionsGroup;
        private TableLayoutPanel NormalSessionLayoutPanel;
        private GroupBox CRICOSGroup;
        private TableLayoutPanel tableLayoutPanel9;
        private Label label27;
        private TextBox textCRICOSCode;
        private Label label8;
        private ReadOnlyComboBox comboTaxOption;
        private Label label9;
        private CheckedComboBox comboTaxCode;
        private TextBox textCost;
        private Label label5;
        private Label label7;
        private Label label12;
        private Label label14;
        private Label label21;
        private TextBox textCRICOSName;
        private ReadOnlyComboBox comboStudyOption;
        private ReadOnlyComboBox comboBillingOption;
        private Label label22;
        private FixedNumericUpDown numericHours;
        private FixedNumericUpDown numericWeeks;
        private Label label23;
        private Label labelWeeks;
        private CheckBox checkSession1;
        private CheckBox checkSession2;
        private CheckBox checkSession3;
        private CheckBox checkSession4;
        private CheckBox checkSession5;
        private CheckBox checkSession6;
        private CheckBox checkSession7;
        private CheckBox checkSession8;
        private TextBox textNotes;
        private UIThreadSafeBindingSource pRODUCTBindingSource;
        private CourseDetail courseDetail;
        private DataSets.CourseDetailTableAdapters.PRODUCTTableAdapter pRODUCTTableAdapter;
        private UIThreadSafeBindingSource cOURSEBindingSource;
        private DataSets.CourseDetailTableAdapters.COURSETableAdapter cOURSETableAdapter;
        private UIThreadSafeBindingSource cRSETYPEBindingSource;
        private DataSets.CourseDetailTableAdapters.CRSE_TYPETableAdapter cRSE_TYPETableAdapter;
        private DataSets.CourseDetailTableAdapters.PRODUCT_TAX_RATETableAdapter pRODUCT_TAX_RATETableAdapter;
        private CheckBox checkPublishToWeb;
        private Panel panel1;
        private GroupBox StudyGroupModule;
        private TableLayoutPanel tableLayoutPanel10;
        private Label label24;
        private Label label26;
        private FixedNumericUpDown numericModuleLength;
        private FixedNumericUpDown numericModuleWeeks;
        private Label label28;
        private Label labelWeeksModule;
        private FixedNumericUpDown numericModuleCount;
        private CheckBox checkModuleLengthFixed;
        private CheckBox checkModuleModulesFixed;
        private ToolTip toolTip1;
        private TabPage ModulesPage;
        private StarsDataGridView ModulesDataGridView;
        private DataGridViewTextBoxColumn cODEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nAMEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn hOURSDataGridViewTextBoxColumn;
        private UIThreadSafeBindingSource cOURSECOURSEMODULESBindingSource;
        private Panel panel2;
        private DataSets.CourseDetailTableAdapters.COURSE_COURSE_MODULESTableAdapter cOURSE_COURSE_MODULESTableAdapter;
        private Button buttonRemoveModule;
        private Button buttonAddModule;
        private TabPage AvetmissPage;
        private CheckBox checkAvetmissVetFlag;
        private ReadOnlyComboBox comboAvetmissANZSCO;
        private ReadOnlyComboBox comboAvetmissFieldOfEducation;
        private ReadOnlyComboBox comboAvetmissLevelOfEducation;
        private ReadOnlyComboBox comboAvetmissRecognition;
        private TableLayoutPanel tableLayoutPanel11;
        private Label label33;
        private Label label29;
        private Label label34;
        private Label label35;
        private Label label30;
        private TextBox textAvetmissID;
        private Panel ModuleSessionContainerPanel;
        private FlowLayoutPanel ModuleSessionLayoutPanel;
        private Panel ModuleSessionEditButtonPanel;
        private Button EditModuleSessionButton;
        private FixedNumericUpDown numericMaxLength;
        private Label labelWeeksMaxLength;
        private CheckBox checkMaxLength;
        private TextBox textMaxCost;
        private CheckBox checkMaxCost;
        private TabPage AutoIncludePage;
        private StarsDataGridView AutoIncludeDataGridView;
        private UIThreadSafeBindingSource productAutoIncludeBindingSource;
        private TabPage FeeRulesPage;
        private System.Windows.Forms.Integration.ElementHost manageFeeRulesElementHost;
        private DataGridViewTextBoxColumn nAMEDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn qtyMultiplierDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn qtyCalculationTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn DuplicateResolution;

        /// <summary>
        /// Selects which study-option group and which session panel are visible. Module courses use
        /// the module group and the module-session panel.
        /// </summary>
        private enum CourseModes
        {
            Default,
            Module
        }

        /// <summary>
        /// The setter calls LoadModuleSessions on every assignment of Module, even when the mode is
        /// already Module. This happens before the equality check, so only the panel visibility
        /// swap is skipped for an unchanged value.
        /// </summary>
        private CourseModes CourseMode
        {
            get => _courseMode;
            set
            {
                if (value == CourseModes.Module)
                    LoadModuleSessions();

                // Returning here means the visibility flags are only flipped on a real change of
                // mode. Assigning Default twice does nothing.
                if (value == _courseMode)
                    return;

                switch (value)
                {
                    case CourseModes.Default:
                        StudyGroupDefault.Visible = true;
                        StudyGroupModule.Visible = false;

                        NormalSessionLayoutPanel.Visible = true;
                        ModuleSessionContainerPanel.Visible = false;

                        break;
                    case CourseModes.Module:
                        StudyGroupDefault.Visible = false;
                        StudyGroupModule.Visible = true;

                        NormalSessionLayoutPanel.Visible = false;
                        ModuleSessionContainerPanel.Visible = true;

                        break;
                }

                _courseMode = value;
            }
        }


        /// <summary>
        /// The order matters. The action groups must exist before InitializePopups, which may
        /// remove CopyFrom from _feeRulesGroup. SetCaption and CaptureFeeCodeState read PRODUCT[0],
        /// so they follow Populate. LoadTaxCodeCheckedValues casts comboTaxCode.DataSource, which
        /// InitializeBindings assigns.
        /// </summary>
        public CourseDetailsWindow(int? courseNo)
        {
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);

            _dataLoadHelper = new DataLoadHelper(this);

            Globals.SetStatus("Gathering Data...");

            using (new WaitCursorWrapper())
            {
                _courseNo = courseNo;

                Tag = courseNo;

                InitializeActionItems();

                InitializeFeeRulesEditor();

                Populate();
                SetCaption();

                InitializeBindings();

                InitializePopups();

                CaptureFeeCodeState();

                // Only an existing course has PRODUCT_TAX_RATE rows to reflect. A new course keeps
                // every tax code unticked.
                if (_courseNo.HasValue)
                    LoadTaxCodeCheckedValues();

                RepositionModuleAddRemoveButtons();
                textCode.Validating += TextCodeOnValidating;

                Globals.SetStatus("Ready");
            }
        }

        /// <summary>
        /// Strips leading and trailing whitespace from the code when the box validates. The
        /// null-conditional leaves a null Text as null instead of throwing.
        /// </summary>
        private void TextCodeOnValidating(object sender, CancelEventArgs cancelEventArgs)
        {
            textCode.Text = textCode.Text?.Trim();
        }

        private void InitializeFeeRulesEditor()
        {
            var interopController = new WindowsFormsInteropFeeRuleWindowController(this);

            // The editor starts read-only. Per-week and course options are on and quantity options
            // are off. Per-module options are decided later from the faculty type in
            // SetFeeRulesEditorFacultyBasedOptions.
            _feeRulesEditorViewModel
                = new SelnoVel.Stars.CometUI.FeeRules.ViewModels.ManageFeeRulesControlViewModel(
                    Globals.Configuration.CountryCollectionDataProvider,
                    new BackgroundLoadingAgentCollectionDataProvider(),
                    interopController,
                    Globals.Configuration.VisaTypeCollectionDataProvider)
                {
                    IsEditingEnabled = false,
                    CanUsePerWeekOptions = true,
                    CanUseCourseOptions = true,
                    CanUseQtyOptions = false,
                };

            _feeRulesEditorContent
                = new SelnoVel.Stars.CometUI.FeeRules.Views.ManageFeeRulesControl(
                    _feeRulesEditorViewModel);

            manageFeeRulesElementHost.Child = _feeRulesEditorContent;
        }

        /// <summary>
        /// Reads the course type's CRT_TYPE as a FacultyType. ModuleLessons enables per-module fee
        /// options, and TourGroup hides the Fee Rules page. It returns early while populating, or
        /// when the product has no CRT_NO, because there is then no CRSE_TYPE row to read.
        /// </summary>
        private void SetFeeRulesEditorFacultyBasedOptions()
        {
            if (_populating)
                return;

            if (courseDetail.PRODUCT[0].IsCRT_NONull())
                return;

            FacultyType facultyType
                = (FacultyType) courseDetail.PRODUCT[0].CRSE_TYPERow.CRT_TYPE;

            _feeRulesEditorViewModel.CanUsePerModuleOptions
                = facultyType == FacultyType.ModuleLessons;

            FeeRulesPage.Visible = facultyType != FacultyType.TourGroup;
        }

        /// <summary>
        /// Copies the editor's current rules into the product row as a serialized string. The row's
        /// FeeRules value reflects edits made in the editor only after this runs.
        /// </summary>
        private void SaveFeeRules()
        {
            courseDetail.PRODUCT[0].FeeRules
                = FeeRuleCollectionSerializer.Serialize(
                    _feeRulesEditorViewModel.GetFeeRuleCollection());
        }

        /// <summary>
        /// Replaces the editor's collection with the rules deserialized from the row's FeeRules
        /// string. This discards any rules the editor held that were not first written back by
        /// SaveFeeRules.
        /// </summary>
        private void LoadFeeRules()
        {
            _feeRulesEditorViewModel.SetFeeRuleCollection(
                FeeRuleCollectionSerializer
                    .Deserialize(courseDetail.PRODUCT[0].FeeRules));
        }

        /// <summary>
        /// Must run after the product row is filled, because it reads PRODUCT[0]. For an existing
        /// course the in-use flag comes from the P_IS_PRODUCT_IN_USE query on the product number. A
        /// new course is treated as not in use.
        /// </summary>
        private void CaptureFeeCodeState()
        {
            _oldFeeCode = courseDetail.PRODUCT[0].CODE;

            if (_courseNo.HasValue)
            {
                using (var qta = new DataSets.FeeDetailTableAdapters.QueriesTableAdapter().NoTimeout())
                {
                    _inUse = (bool) qta.P_IS_PRODUCT_IN_USE(courseDetail.PRODUCT[0].PRODUCT_NO);
                }
            }
            else
            {
                _inUse = false;
            }
        }

        /// <summary>
        /// Binds the enum-backed combo boxes as key/value lists of their numeric values, and binds
        /// the fee category and tax code lists from configuration. It also wires several visibility
        /// bindings to configuration flags and check boxes.
        /// </summary>
        private void InitializeBindings()
        {
            comboStatus.BindKvpList(
                Util.EnumToList<short>(typeof(ProductStatus)));

            comboTaxOption.BindKvpList(
                Util.EnumToList<short>(typeof(TaxOption)));

            comboBillingOption.BindKvpList(
                Util.EnumToList<short>(typeof(LanguageCourseBillingOption)));

            comboStudyOption.BindKvpList(
                Util.EnumToList<short>(typeof(LanguageCourseStudyOption)));

            Globals.Configuration.BindFeeCategoryComboBox(comboCategory, true);
            Globals.Configuration.BindTaxCodeCheckedComboBox(comboTaxCode);

            // Session check box captions come from the configured class session names, so renaming
            // a session in configuration relabels these boxes.
            checkSession1.DataBindings.Add("Text", Globals.Configuration.ClassSessions, "Class1");
            checkSession2.DataBindings.Add("Text", Globals.Configuration.ClassSessions, "Class2");
            checkSession3.DataBindings.Add("Text", Globals.Configuration.ClassSessions, "Class3");
            checkSession4.DataBindings.Add("Text", Globals.Configuration.ClassSessions, "Class4");
            checkSession5.DataBindings.Add("Text", Globals.Configuration.ClassSessions, "Class5");
            checkSession6.DataBindings.Add("Text", Globals.Configuration.ClassSessions, "Class6");
            checkSession7.DataBindings.Add("Text", Globals.Configuration.ClassSessions, "Class7");
            checkSession8.DataBindings.Add("Text", Globals.Configuration.ClassSessions, "Class8");

            // Sessions 5 to 8 are shown only when configuration enables eight sessions. When it
            // does not, only checkSession1 to checkSession4 appear.
            checkSession5.DataBindings.Add("Visible", Globals.Configuration.ClassSessions, "EightSessions");
            checkSession6.DataBindings.Add("Visible", Globals.Configuration.ClassSessions, "EightSessions");
            checkSession7.DataBindings.Add("Visible", Globals.Configuration.ClassSessions, "EightSessions");
            checkSession8.DataBindings.Add("Visible", Globals.Configuration.ClassSessions, "EightSessions");

            // Both cost boxes are bound with formatting enabled and write back to RATE_1 or RATE_2
            // only on validation. Their display goes through the unrounded currency callback, so
            // stored decimals are not rounded for display.
            textAltCost.DataBindings.Add("Text", pRODUCTBindingSource, "RATE_2", true, DataSourceUpdateMode.OnValidation, null).Format += new ConvertEventHandler(UnroundedCurrencyFormatProvider.ConvertEventCallback);
            textCost.DataBindings.Add("Text", pRODUCTBindingSource, "RATE_1", true, DataSourceUpdateMode.OnValidation, null).Format += new ConvertEventHandler(UnroundedCurrencyFormatProvider.ConvertEventCallback);

            var bindingHelper = new BindingHelper(this);
            bindingHelper.AddControlRange(comboCategory);

            comboAvetmissRecognition.BindKvpList(
                Util.EnumToList<short>(typeof(ProgramRecognition)));

            comboAvetmissLevelOfEducation.BindKvpList(
                Util.EnumToList<short>(typeof(ProgramLevelOfEducation)));

            comboAvetmissFieldOfEducation.BindKvpList(
                Util.EnumToList<short>(typeof(QualificationCourseFieldOfEducation)));

            comboAvetmissANZSCO.BindKvpList(
                Util.EnumToList<int>(typeof(Anzsco)));

            // The publish-to-web option appears only when the configuration's WebService flag is
            // set.
            checkPublishToWeb.DataBindings.Add("Visible", Globals.Configuration, "WebService");

            // The maximum length and maximum cost inputs follow their check boxes. Unticking
            // checkMaxLength hides both numericMaxLength and its weeks label.
            numericMaxLength.DataBindings.Add("Visible", checkMaxLength, "Checked");
            labelWeeksMaxLength.DataBindings.Add("Visible", checkMaxLength, "Checked");
            textMaxCost.DataBindings.Add("Visible", checkMaxCost, "Checked");
        }

        /// <summary>
        /// The module search popup works over this form's COURSE_MODULES table. Its OK click is
        /// handled by modulePopupContent_OKClicked.
        /// </summary>
        private void InitializePopups()
        {
            // modules

            _modulePopupContent = new Popups.CourseModuleSearchPopup(courseDetail.COURSE_MODULES);

            _modulePopup = new Popup(_modulePopupContent);
            _modulePopupContent.OKClicked += modulePopupContent_OKClicked;

            // fee rules

            using (var ta = new DataSets.CourseSimpleTableAdapters.COURSETableAdapter().NoTimeout())
            {
                // Loads every course, then removes the one being edited, so a course cannot be
                // offered as a source for copying its own fee rules.
                ta.Fill(_courseSimple.COURSE);
            }

            if (_courseNo.HasValue)
            {
                var record = _courseSimple.COURSE.FirstOrDefault(x => x.COURSE_NO == _courseNo.Value);

                if (record != null)
                {
                    _courseSimple.COURSE.RemoveCOURSERow(record);
                }
            }

            // If no other course remains, there is nothing to copy from. The course search popup
            // is not created, and the CopyFrom item is taken out of the Fee Rules group.
            if (_courseSimple.COURSE.Any())
            {
                _courseSearchPopupContent = new Popups.CourseSearchPopup(_courseSimple);
                _courseSearchPopup = new Popup(_courseSearchPopupContent);

                _courseSearchPopupContent.OKClicked += CourseSearchPopupContentOnOkClicked;
            }
            else
            {
                // no courses to copy from. hide the option

                _feeRulesGroup.Controls.Remove(_feeRulesGroup.GetItem("CopyFrom"));
            }
        }

        /// <summary>
        /// Does nothing if the popup closes with no course selected. Otherwise it maps the chosen
        /// course number to its product number, fetches that product's fee rules string from the
        /// database, and stores it in this row's FeeRules. LoadFeeRules then shows the rules in the
        /// editor. Only the in-memory row changes here.
        /// </summary>
        private void CourseSearchPopupContentOnOkClicked(object sender, EventArgs eventArgs)
        {
            if (!_courseSearchPopupContent.SelectedCourse.HasValue)
                return;

            var productNo
                = _courseSimple.COURSE.FindByCOURSE_NO(
                    _courseSearchPopupContent.SelectedCourse.Value)
                        .PRODUCT_NO;

            courseDetail.PRODUCT[0].FeeRules
                = (string) new DataSets.OfferDetailTableAdapters.QueriesTableAdapter().NoTimeout()
                        .GetFeeRulesForProduct(productNo);

            LoadFeeRules();
        }

        /// <summary>
        /// Ticks each tax rate item exactly when a PRODUCT_TAX_RATE row exists for this product
        /// number and that rate number. For example, with rates 1 and 2 and a stored row only for
        /// rate 2, rate 2 is ticked and rate 1 is not.
        /// </summary>
        private void LoadTaxCodeCheckedValues()
        {
            foreach (var comboItem in (CheckedComboBoxListSelectionWrapper<TaxRateInfo>) comboTaxCode.DataSource)
            {
                comboItem.Selected = courseDetail.PRODUCT_TAX_RATE.FindByPRODUCT_NOTAX_RATE_NO(courseDetail.PRODUCT[0].PRODUCT_NO, comboItem.Item.TAX_RATE_NO) != null;
            }
        }

        /// <summary>
        /// Syncs the combo box back into PRODUCT_TAX_RATE by change only. A newly ticked rate with
        /// no row gets one added, an unticked rate with a row has it marked deleted, and matching
        /// states are left alone. For example, with rate 1 stored, unticking 1 and ticking 2
        /// deletes the rate-1 row and adds a rate-2 row.
        /// </summary>
        private void SaveTaxCodeCheckedValues()
        {
            foreach (var comboItem in (CheckedComboBoxListSelectionWrapper<TaxRateInfo>)comboTaxCode.DataSource)
            {
                var ptr = courseDetail.PRODUCT_TAX_RATE.FindByPRODUCT_NOTAX_RATE_NO(courseDetail.PRODUCT[0].PRODUCT_NO, comboItem.Item.TAX_RATE_NO);

                if (comboItem.Selected && ptr == null)
                {
                    courseDetail.PRODUCT_TAX_RATE.AddPRODUCT_TAX_RATERow(courseDetail.PRODUCT[0], comboItem.Item.TAX_RATE_NO);
                }
                else if (!comboItem.Selected && ptr != null)
                {
                    ptr.Delete();
                }
            }
        }

        protected virtual void OnChangesSaved()
        {
            ChangesSaved?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// An existing course shows its product NAME, so this needs the product row loaded first. A
        /// new course shows "(New)".
        /// </summary>
        private void SetCaption()
        {
            Text = @"Course Details - " + (_courseNo.HasValue ? courseDetail.PRODUCT[0].NAME : @"(New)");
        }

        /// <summary>
        /// Modify, the module Apply button, the auto-include buttons and Copy From are added only
        /// with the course-modify permission. "Add Course To Moodle" is always added. The Auto
        /// Include and Fee Rules groups start hidden, and Copy From starts disabled. Each group
        /// routes clicks through its own handler by item name.
        /// </summary>
        private void InitializeActionItems()
        {
            _actionsGroup = new ActionItemsGroup("Actions");

            if (Globals.HasPermission(Permissions.UtilitiesCoursesModify))
                _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));

            _actionsGroup.AddItem(new ActionButton("Add Course To Moodle"));

            ActionItemsLayout.Controls.Add(_actionsGroup);

            _actionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;

            _modulesGroup = new ActionItemsGroup("Modules");

            if (Globals.HasPermission(Permissions.UtilitiesCoursesModify))
                _modulesGroup.AddItem(new ActionButton("Apply", "Apply Modules"));

            ActionItemsLayout.Controls.Add(_modulesGroup);

            _modulesGroup.ActionItemClick += ModulesGroup_ActionItemClick;

            _autoIncludeGroup = new ActionItemsGroup("Auto Include") { Visible = false };

            if (Globals.HasPermission(Permissions.UtilitiesCoursesModify))
            {
                _autoIncludeGroup.AddItem(new ActionButton(ActionButtonStyle.Add));
                _autoIncludeGroup.AddItem(new ActionButton(ActionButtonStyle.Modify));
                _autoIncludeGroup.AddItem(new ActionButton(ActionButtonStyle.Delete));
            }

            ActionItemsLayout.Controls.Add(_autoIncludeGroup);

            _autoIncludeGroup.ActionItemClick += AutoIncludeGroup_ActionItemClick;

            _feeRulesGroup = new ActionItemsGroup("Fee Rules") { Visible = false };

            if (Globals.HasPermission(Permissions.UtilitiesCoursesModify))
            {
                _feeRulesGroup.AddItem(new ActionButton("CopyFrom", "Copy From...")
                {
                    Enabled = false
                });
            }

            ActionItemsLayout.Controls.Add(_feeRulesGroup);

            _feeRulesGroup.ActionItemClick += FeeRulesGroup_ActionItemClick;
        }

        private void FeeRulesGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "CopyFrom":
                    var control = _feeRulesGroup.GetItem("CopyFrom");
                    // Opens the course search popup at the right edge of the Copy From button.
                    _courseSearchPopup.Show(control, control.Right, 0);
                    break;
            }
        }

        /// <summary>
        /// Dispatches the Modules group by item name. "Apply" is its only handled item.
        /// </summary>
        private void ModulesGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Apply":
                    ApplyModulesToEnrollments();
                    break;
            }
        }

        private void AutoIncludeGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Add":
                    NewAutoInclude();
                    break;
                case "Modify":
                    ModifyAutoInclude();
                    break;
                case "Delete":
                    DeleteAutoInclude();
                    break;
            }
        }

        /// <summary>
        /// Acts only when exactly one grid row is selected. The editor is prefilled from the bound
        /// ProductAutoIncludeRow, with the integer columns cast to their enums. On OK the three
        /// editable values are written back as integers, the changes are saved, and the row is
        /// repainted. Cancel leaves the row untouched.
        /// </summary>
        private void ModifyAutoInclude()
        {
            if (AutoIncludeDataGridView.SelectedRows.Count != 1) return;

            var rowView = (DataRowView)AutoIncludeDataGridView.SelectedRows[0].DataBoundItem;

            var row = (CourseDetail.ProductAutoIncludeRow)rowView.Row;

            using (var frm = new ProductAutoIncludeEditor(
                    null,
                    null,
                    GetValidAutoIncludeCalculationTypes())
                {
                    SelectedProductName = row.NAME,
                    Qty = row.QtyMultiplier,
                    QtyCalculationType = (ProductAutoIncludeQtyCalculationType)row.QtyCalculationType,
                    DuplicateResolution = (ProductAutoIncludeDuplicateResolution)row.DuplicateResolution,
                })
            {
                if (frm.ShowDialog(this) != DialogResult.OK)
                    return;

                // The product name is shown in the editor but is not written back. Only the
                // quantity, the calculation type and the duplicate resolution can change here.
                row.QtyMultiplier = frm.Qty;
                row.QtyCalculationType = (int)frm.QtyCalculationType;
                row.DuplicateResolution = (int)frm.DuplicateResolution;

                SaveAutoIncludeChanges();
                // Repaints the edited row so the grid shows the new values without reloading its
                // data source.
                AutoIncludeDataGridView.InvalidateRow(AutoIncludeDataGridView.SelectedRows[0].Index);
            }
        }
    }
}
