/*
 * Builds and wires up a window that shows one tour group's details, fees, students, accommodation,
 * airport transfers and classes. The constructor runs setup in a fixed order: designer controls,
 * grids, bindings and popups first, then the optional document interface, `Populate`, caption,
 * sorting, grouping, permissions and status labels. Only after that does it subscribe to row
 * events on the `tourGroupDetail` dataset and to change notifications from the global
 * configuration. The group ID passed to the constructor is kept in `_tourGroupID` and also in
 * `Tag`. The `Disposed` handler removes the configuration subscriptions so the shared
 * configuration stops calling into this window once it is gone.
 */
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlTypes;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System;
using System.Security;

using Microsoft.Reporting.WinForms;
using SelnoVel.Stars.Forms.Popups;
using SelnoVel.Stars.DataSets.OfferDetailTableAdapters;
using SelnoVel.Stars.DataSets.TourGroupDetailTableAdapters;
using SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters;
using SelnoVel.Stars.DataSets.AgentDetailTableAdapters;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Documents;

namespace SelnoVel.Stars.Forms
{
	internal partial class TourGroupDetailsWindow : ActionsWindow, IEntityDetailsWindow
	{		
		/// <summary>
		/// Identifier of the tour group shown here, stored exactly as passed to the constructor
		/// (null is accepted without a check) and mirrored into `Tag`.
		/// </summary>
		private int? _tourGroupID;
		/// <summary>
		/// Built once in the constructor with this window as its argument, right after the table
		/// adapters have had their timeouts removed.
		/// </summary>
		private readonly DataLoadHelper _dataLoadHelper;
		/// <summary>
		/// Backing store for `courseNo`; written only through that property's setter.
		/// </summary>
		private int? _courseNo;
		private ActionItemsGroup ActionsGroup;
		private ActionItemsGroup ViewGroup;
		private ActionItemsGroup FeesGroup;
		private ActionItemsGroup ExportGroup;
		private ActionItemsGroup ItemsGroup;
		private ActionItemsGroup HomestayGroup;
		private ActionItemsGroup AirportGroup;
		private ActionItemsGroup StudentsGroup;
		private ActionItemsGroup ClassesGroup;
		private ActionItemsGroup OutlookGroup;
		/// <summary>
		/// Holds the `Name` of the selected tab page, not its caption text. The constructor fills
		/// it from `tabControl1` and passes it to `ShowActionItemsForTab`, so it must match the
		/// names that method expects.
		/// </summary>
		private string selectedTab;
        private ToolStripDropDownButton assignDropDownButton;
        private ToolStripMenuItem assignSession1ToolStripMenuItem;
        private ToolStripMenuItem assignSession2ToolStripMenuItem;
        private ToolStripMenuItem assignSession3ToolStripMenuItem;
        private ToolStripMenuItem assignSession4ToolStripMenuItem;
        private ToolStripMenuItem assignSession5ToolStripMenuItem;
        private ToolStripMenuItem assignSession6ToolStripMenuItem;
        private ToolStripMenuItem assignSession7ToolStripMenuItem;
        private ToolStripMenuItem assignSession8ToolStripMenuItem;
        private ToolStrip toolStrip4;
        private ToolStripDropDownButton unassignDropDownButton;
        private ToolStripMenuItem unassignSession1ToolStripMenuItem;
        private ToolStripMenuItem unassignSession2ToolStripMenuItem;
        private ToolStripMenuItem unassignSession3ToolStripMenuItem;
        private ToolStripMenuItem unassignSession4ToolStripMenuItem;
        private ToolStripMenuItem unassignSession5ToolStripMenuItem;
        private ToolStripMenuItem unassignSession6ToolStripMenuItem;
        private ToolStripMenuItem unassignSession7ToolStripMenuItem;
        private ToolStripMenuItem unassignSession8ToolStripMenuItem;
        private ToolStrip toolStrip3;
		/// <summary>
		/// Agent commission rows, typed to match what `commissionInfoTableAdapter` returns.
		/// </summary>
		private OfferDetail.P_LIST_AGENT_COMMISSION_NEWDataTable commissionInfo;
		/// <summary>
		/// Tax rate entries of the configuration's `TaxRateInfo` type, kept alongside
		/// `taxInfoTableAdapter`.
		/// </summary>
		private IEnumerable<StarsConfiguration.DataAbstraction.TaxRateInfo> taxInfo;
		private DataGridViewGrouper ItemsGrouper;
		private DataGridViewGrouper InvoiceGrouper;
		private DataGridViewGrouper TransactionGrouper;
		/// <summary>
		/// Starts false, so the window opens in its non-editing state.
		/// </summary>
		private bool editing = false;
		/// <summary>
		/// Fixed at eight entries, the same count as the eight assign and unassign session menu
		/// items and the eight `CLASS_NAME` columns. The constructor calls
		/// `SetAllCourseSessions(false)` before any other setup step.
		/// </summary>
		private readonly bool[] courseSessions = new bool[8];
		public event EventHandler ChangesSaved;
        /// <summary>
        /// Columns declared with an inline `new` already exist when `InitializeComponent` runs,
        /// because field initialisers execute before the constructor body. Column fields declared
        /// without an initialiser stay null until something assigns them.
        /// </summary>
        private DataGridViewTextBoxColumn tRANSACTIONDATEDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
        private AgentSearchPopup AgentPopupContent;
        private Popup classPopup;
        private LangClassSearchPopup classPopupContent;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem courseToolStripMenuItem;
        private ToolStripMenuItem insuranceToolStripMenuItem;
        private ToolStripMenuItem accommodationToolStripMenuItem;
        private ToolStripMenuItem accommodationArrangementToolStripMenuItem;
        private ToolStripMenuItem airportTransferToolStripMenuItem;
        private ToolStripMenuItem otherToolStripMenuItem;
        private DataGridViewTextBoxColumn activityColumn = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn iNITDataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn referenceColumn = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn aMOUNTDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn rECEIVEDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn cREDITDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn iNVOICEDATEDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn iNITDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn dUEDATEDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
        private ToolStrip toolStrip2;
        /// <summary>
        /// Assigned only when the user has `TourGroupDocuments` permission. Without that permission
        /// it stays null for the life of the window, so any use of it must allow for null.
        /// </summary>
        private readonly DocumentInterface _documentInterface;
        private BindingSource pLISTINVOICEDETAILSBYENROLBindingSource;
        private BindingSource pLISTTRANSDETAILSBYENROLBindingSource;
        /// <summary>
        /// Starts at zero for every new window.
        /// </summary>
        private int accomPageIndex = 0;
        private DataGridViewTextBoxColumn fEENAMEDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn iNVOICEAMOUNTDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn rECEIVEDAMOUNTDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn cREDITAMOUNTDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn bALANCEDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn dESCRIPTIONDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn pERIOD_LENGTHDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn aMOUNTDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn cOMMISSIONAMOUNTDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn dISCAMOUNTDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn sUBAMOUNTDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn tAXAMOUNTDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn tOTALAMOUNTDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn TransactionTaxAmountColumn = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn InvoiceTAX_AMOUNTColumn = new DataGridViewTextBoxColumn();
        /// <summary>
        /// Student row field typed to the `TOUR_GROUP_STUDENTS` table of `tourGroupDetail`. It is
        /// null until something assigns it.
        /// </summary>
        private TourGroupDetail.TOUR_GROUP_STUDENTSRow studentContextRow;
        private TabControl tabControl1;
        private TabPage DetailsPage;
        private TabPage FeesPage;
        private TableLayoutPanel DetailsMainTableLayout;
        private TableLayoutPanel DetailsTableLayout;
        private Label label1;
        private GroupBox DetailCourseGroup;
        private GroupBox DetailNotesGroup;
        private TextBox DetailsNotes;
        private StarsDataGridView FeesInvoiceData;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel6;
        private TextBox textBox18;
        private Label label25;
        private Label labelLocation;
        private Label label7;
        private Label label3;
        private TextBox DetailsCourseName;
        private Label label5;
        private TextBox DetailsStatus;
        private Label label8;
        private Label label17;
        private ReadOnlyComboBox comboLocation;
        private DataSets.LanguageEnrolDetailTableAdapters.P_LIST_INVOICE_DETAILS_BY_ENROLTableAdapter p_LIST_INVOICE_DETAILS_BY_ENROLTableAdapter;
        private SplitContainer FeesEnrolSplitPanel;
        private ToolStrip toolStrip1;
        private ToolStripButton TransactionsButton;
        private ToolStripButton InvoicesButton;
        private StarsDataGridView FeesTransactionsData;
        private DataSets.LanguageEnrolDetailTableAdapters.P_LIST_TRANS_DETAILS_BY_ENROLTableAdapter p_LIST_TRANS_DETAILS_BY_ENROLTableAdapter;
        private ToolStripLabel toolStripLabel1;
        private ContextMenuStrip TransactionContextMenu;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripMenuItem changeDateToolStripMenuItem;
        private Panel FeesTransactionsPanel;
        private Panel FeesInvoicePanel;
        private StatusStrip statusStrip2;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel statusLabelInvoiceAmount;
        private ToolStripStatusLabel statusLabelInvoiceReceived;
        private ToolStripStatusLabel statusLabelInvoiceCredit;
        private ToolStripStatusLabel statusLabelInvoiceBalance;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel statusLabelTransAmount;
        private ToolStripStatusLabel statusLabelTransReceived;
        private ToolStripStatusLabel statusLabelTransCredit;
        private ToolStripMenuItem receiptInfoToolStripMenuItem;
        private ContextMenuStrip InvoiceContextMenu;
        private ToolStripMenuItem splitFeeToolStripMenuItem;
        private ToolStripMenuItem changeDueDateToolStripMenuItem;
        private TabPage StudentsPage;
        private TabPage AccommodationPage;
        private TabPage AirportPage;
        private Label label2;
        private TextBox DetailsTourName;
        private ReadOnlyComboBox comboCountry;
        private PopupComboBox comboAgent;
        private Label IncentiveDueLabel;
        private ReadOnlyDateTimePicker dateStart;
        private ReadOnlyDateTimePicker dateFinish;
        private GroupBox groupBox2;
        private Panel panelAccommodation;
        private Label label4;
        private ReadOnlyDateTimePicker dateAccomEnd;
        private ReadOnlyDateTimePicker dateAccomStart;
        private Label label6;
        private CheckBox checkAccommodation;
        private Label label10;
        private ReadOnlyDateTimePicker dateCourseFinish;
        private ReadOnlyDateTimePicker dateCourseStart;
        private Label label9;
        private FixedNumericUpDown numericNumStudents;
        private Label label11;
        private StarsDataGridView StudentsDataGridView;
        private TourGroupDetail tourGroupDetail;
        private UIThreadSafeBindingSource tOURGROUPSTUDENTSBindingSource;
        private DataSets.TourGroupDetailTableAdapters.TOUR_GROUP_STUDENTSTableAdapter tOUR_GROUP_STUDENTSTableAdapter;
        private StarsDataGridView AirportDataGridView;
        private UIThreadSafeBindingSource tOURGROUPOFFERITEMSBindingSource;
        private DataSets.TourGroupDetailTableAdapters.TOUR_GROUP_OFFER_ITEMSTableAdapter tOUR_GROUP_OFFER_ITEMSTableAdapter;
        private UIThreadSafeBindingSource tOURGROUPSBindingSource;
        private DataSets.TourGroupDetailTableAdapters.TOUR_GROUPSTableAdapter tOUR_GROUPSTableAdapter;
        private UIThreadSafeBindingSource tOURGROUPAIRPORTSTUDENTSBindingSource;
        private DataSets.TourGroupDetailTableAdapters.TOUR_GROUP_AIRPORT_STUDENTSTableAdapter tOUR_GROUP_AIRPORT_STUDENTSTableAdapter;
        private UIThreadSafeBindingSource tOURGROUPAIRPORTBindingSource;
        private DataSets.TourGroupDetailTableAdapters.TOUR_GROUP_AIRPORTTableAdapter tOUR_GROUP_AIRPORTTableAdapter;
        private Panel FeesOfferPanel;
        private StarsDataGridView ItemDataGrid;
        private StatusStrip statusStrip3;
        private ToolStripStatusLabel statusLabelTotal;
        private ToolStripStatusLabel statusLabelTax;
        private ToolStripStatusLabel statusLabelSubtotal;
        private ToolStripStatusLabel statusLabelDiscount;
        private ToolStripStatusLabel statusLabelCommission;
        private ToolStripStatusLabel statusLabelAmount;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ErrorProvider errorProvider1;
        private DataGridViewTextBoxColumn aPUDATEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fLIGHTDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pUBYDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pUFROMDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pUTODataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nOTESDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn QTYColumn = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn QTYColumn2 = new DataGridViewTextBoxColumn();
        private StarsDataGridView AccomDataGrid;
        private TabPage ClassesPage;
        private StarsDataGridView ClassesDataGridView;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn CLASS_NAME_1Column;
        private DataGridViewTextBoxColumn CLASS_NAME_2Column;
        private DataGridViewTextBoxColumn CLASS_NAME_3Column;
        private DataGridViewTextBoxColumn CLASS_NAME_4Column;
        private DataGridViewTextBoxColumn CLASS_NAME_5Column;
        private DataGridViewTextBoxColumn CLASS_NAME_6Column;
        private DataGridViewTextBoxColumn CLASS_NAME_7Column;
        private DataGridViewTextBoxColumn CLASS_NAME_8Column;
        private ToolStripStatusLabel statusLabelInvoiceTax;
        private ToolStripStatusLabel statusLabelTransTax;
        private ToolStripStatusLabel statusLabelInvoiceDebit;
        private ToolStripStatusLabel statusLabelTransBalance;
        private DataGridViewTextBoxColumn lNAMEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn fNAMEDataGridViewTextBoxColumn;
        private FixedDataGridViewComboBoxColumn gENDERDataGridViewTextBoxColumn;
        private DataGridViewDateTimePickerColumn dOBDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nOTESDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn CUSTOM_1Column;
        private DataGridViewTextBoxColumn CUSTOM_2Column;
        private DataGridViewTextBoxColumn CUSTOM_3Column;
        private DataGridViewTextBoxColumn CUSTOM_4Column;
        private DataGridViewTextBoxColumn CUSTOM_5Column;
        private DataGridViewTextBoxColumn CUSTOM_6Column;
        private DataGridViewTextBoxColumn CUSTOM_7Column;
        private DataGridViewTextBoxColumn CUSTOM_8Column;
        private DataGridViewTextBoxColumn CUSTOM_9Column;
        private DataGridViewTextBoxColumn CUSTOM_10Column;
        private DataGridViewTextBoxColumn CUSTOM_1ClassColumn;
        private DataGridViewTextBoxColumn CUSTOM_2ClassColumn;
        private DataGridViewTextBoxColumn CUSTOM_3ClassColumn;
        private DataGridViewTextBoxColumn CUSTOM_4ClassColumn;
        private DataGridViewTextBoxColumn CUSTOM_5ClassColumn;
        private DataGridViewTextBoxColumn CUSTOM_6ClassColumn;
        private DataGridViewTextBoxColumn CUSTOM_7ClassColumn;
        private DataGridViewTextBoxColumn CUSTOM_8ClassColumn;
        private DataGridViewTextBoxColumn CUSTOM_9ClassColumn;
        private DataGridViewTextBoxColumn CUSTOM_10ClassColumn;
        private ShroudablePanel AccomShroudPanel;
        private ShroudablePanel ClassesShroudPanel;
        private ContextMenuStrip StudentContextMenu;
        private ToolStripMenuItem viewStudentToolStripMenuItem;
        private ToolStripMenuItem viewEnrolmentToolStripMenuItem;
        private ToolStripSeparator StudentContextMenuSeparator;
        private ToolStripMenuItem StudentContextMenuDelete;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn fixedDataGridViewComboBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewDateTimePickerColumn1;
        private DataGridViewTextBoxColumn NOTESAccomColumn;
        private DataGridViewTextBoxColumn CUSTOM_1AccomColumn;
        private DataGridViewTextBoxColumn CUSTOM_2AccomColumn;
        private DataGridViewTextBoxColumn CUSTOM_3AccomColumn;
        private DataGridViewTextBoxColumn CUSTOM_4AccomColumn;
        private DataGridViewTextBoxColumn CUSTOM_5AccomColumn;
        private DataGridViewTextBoxColumn CUSTOM_6AccomColumn;
        private DataGridViewTextBoxColumn CUSTOM_7AccomColumn;
        private DataGridViewTextBoxColumn CUSTOM_8AccomColumn;
        private DataGridViewTextBoxColumn CUSTOM_9AccomColumn;
        private DataGridViewTextBoxColumn CUSTOM_10AccomColumn;
        private DataGridViewTextBoxColumn FAMILY_NO;
        private DataGridViewTextBoxColumn FAM_BED_NO;
        private DataGridViewTextBoxColumn DEBIT_AMOUNTColumn = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn TransactionsBalanceColumn = new DataGridViewTextBoxColumn();
        private DataGridViewTextBoxColumn FAMILY_EMAILColumn;
        /// <summary>
        /// Flag fields start false; each window instance gets its own copy.
        /// </summary>
        private bool manuallyChangingAccomCheckBox = false;
        private bool uncheckingAccommodation = false;
        private bool paintedStudentsNewRowPlaceholder = false;
        /// <summary>
        /// Evaluated once when the window is constructed, so all three hold the construction date,
        /// not the date when they are later read.
        /// </summary>
        private DateTime oldDateStartValue = DateTime.Today;
        private DateTime oldDateCourseStartValue = DateTime.Today;
        private DateTime oldDateAccomStartValue = DateTime.Today;
        private bool deletePressedOnItem = false;
        private bool enterPressedOnItem = false;
        private bool deletePressedOnStudent = false;
        /// <summary>
        /// Null until `InitializeComponent` or other code assigns it.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Wraps `_courseNo` behind an equality check. For `int?` the check compares both null-ness
        /// and value: setting 5 over 5, or null over null, writes nothing, while setting 3 over
        /// null stores 3.
        /// </summary>
        int? courseNo
        {
            get
            {
                return _courseNo;
            }
            set 
			{
				if (_courseNo != value)
				{
                    _courseNo = value;
				}
			}
		}

        

        /// <summary>
        /// Both adapters are wrapped by `ExtendedTableAdapter.NoTimeout`, which returns an adapter
        /// of the same type that is stored directly in the field. These initialisers run before the
        /// constructor's own `NoTimeoutAll(this)` call.
        /// </summary>
        DataSets.OfferDetailTableAdapters.P_LIST_AGENT_COMMISSION_NEWTableAdapter commissionInfoTableAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.OfferDetailTableAdapters.P_LIST_AGENT_COMMISSION_NEWTableAdapter());
		AGENT_TAX_RATETableAdapter taxInfoTableAdapter = ExtendedTableAdapter.NoTimeout(new AGENT_TAX_RATETableAdapter());
		/// <summary>
		/// Created with the window and held for its whole lifetime.
		/// </summary>
		TourGroupSimple tourGroupSimple = new TourGroupSimple();

		/// <summary>
		/// Two separately labelled buttons, created with the window and held as fields for its
		/// lifetime.
		/// </summary>
		ActionButton withdrawOfferButton = new ActionButton("Withdraw Offer");
		ActionButton reinstateOfferButton = new ActionButton("Reinstate Offer");
		/// <summary>
		/// Readonly, so every use in this window shares this single `LanguageEnrolDetail` instance.
		/// </summary>
		private readonly LanguageEnrolDetail _languageEnrolDetail = new LanguageEnrolDetail();

		/// <summary>
		/// `InitializeComponent` must come first because every later step touches designer-created
		/// controls, adapters or the `tourGroupDetail` dataset. `NoTimeoutAll(this)` follows
		/// immediately so that the adapters it creates exist before any data is loaded.
		/// </summary>
		public TourGroupDetailsWindow(int? tourGroupID)
		{
			InitializeComponent();

			ExtendedTableAdapter.NoTimeoutAll(this);

			_dataLoadHelper = new DataLoadHelper(this);

            // The status is set before the wait cursor appears. "Ready" is set only at the end of
            // the `using` block, so if an exception escapes setup the status bar keeps showing
            // "Gathering Data...". The wrapper is still disposed, because `using` disposes on
            // exceptions too.
            Globals.SetStatus("Gathering Data...");

            using (new WaitCursorWrapper())
            {
                // Resets all eight course-session flags before grids, bindings and data are set
                // up.
                SetAllCourseSessions(false);

                // Clears the alternating row style on the invoice and transaction grids, so rows
                // in those two grids use only their default style.
                FeesInvoiceData.AlternatingRowsDefaultCellStyle = null;
                FeesTransactionsData.AlternatingRowsDefaultCellStyle = null;

                // The ID is stored before the `Initialize...` calls and `Populate`, so those steps
                // can already read it.
                _tourGroupID = tourGroupID;

                // `Tag` receives the boxed nullable value: a null ID leaves `Tag` null, and 42
                // makes it a boxed `int` 42.
                Tag = tourGroupID;

                InitializeActionItems();
                // Grids, bindings, popups, class columns and custom headers are set up before
                // `Populate`, so loaded data arrives in configured controls.
                InitializeDataGrids();
                InitializeBindings();
                InitializePopups();
                SetClassColumns();
                SetCustomColumnHeaders();

                // The document interface receives `tourGroupDetail` through
                // `TourGroupDocumentRepository`, and separate permissions for adding, opening or
                // saving, and deleting. It is attached before `Populate` runs.
                if (Globals.HasPermission(Permissions.TourGroupDocuments))
                {
                    _documentInterface = DocumentInterface.Attach(this, new TourGroupDocumentRepository(tourGroupDetail),
                        Permissions.TourGroupDocumentsAdd, Permissions.TourGroupDocumentsOpenSave, Permissions.TourGroupDocumentsDelete);
                }

                // `SetCaption` is called after `Populate`.
                Populate();
                SetCaption();

				// The sort is applied after `Populate`, ordering the offer-item binding source by
				// its `DisplayOrder` column. `SetGrouping` is called next.
				tOURGROUPOFFERITEMSBindingSource.Sort = "DisplayOrder";

				SetGrouping();
				SetPermissions();
				ResetStatusLabelWidths();

				// These handlers are attached only after `Populate` and all setup calls, so row
				// changes and deletions made before this point are not seen by them.
				tourGroupDetail.TOUR_GROUP_STUDENTS.TOUR_GROUP_STUDENTSRowChanged += TOUR_GROUP_STUDENTS_TOUR_GROUP_STUDENTSRowChanged;
			    tourGroupDetail.TOUR_GROUP_STUDENTS.TOUR_GROUP_STUDENTSRowDeleting += TOUR_GROUP_STUDENTS_TOUR_GROUP_STUDENTSRowDeleting;

				// `Globals.Configuration` is shared outside this window, so these two
				// subscriptions are removed again in `TourGroupDetailsWindow_Disposed`. Without
				// that removal the configuration would keep a reference to the closed window and
				// keep calling its handlers.
				Globals.Configuration.ClassSessions.PropertyChanged += ClassSessions_PropertyChanged;
				Globals.Configuration.CustomFields.TourGroupStudent.PropertyChanged += TourGroupStudent_PropertyChanged;

				// Reads `Name` from `tabControl1.SelectedTab`, which is assumed to be non-null
				// here, meaning the tab control already has a selected page after
				// `InitializeComponent`.
				selectedTab = tabControl1.SelectedTab.Name;

				ShowActionItemsForTab(selectedTab);

				// The label and combo box both bind `Visible` to the configuration's
				// `MultiLocation` property, so they show or hide together as that setting changes.
				labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
				comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

				// Hooked here so the configuration handlers added above are released when the
				// window is disposed.
				Disposed += TourGroupDetailsWindow_Disposed;

				// Attached after `Populate`, so setting the location during loading does not
				// trigger `comboLocation_SelectedIndexChanged`.
				comboLocation.SelectedIndexChanged += comboLocation_SelectedIndexChanged;

                Globals.SetStatus("Ready");
            }
        }

		/// <summary>
		/// Rebuilds the custom column headers whenever a property of the tour-group-student custom
		/// field configuration changes, keeping open windows in step with settings edited
		/// elsewhere.
		/// </summary>
		private void TourGroupStudent_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			SetCustomColumnHeaders();
		}

		/// <summary>
		/// Removes only the two handlers added to `Globals.Configuration`. The other subscriptions
		/// made in the constructor are on objects referenced by this window's own fields.
		/// </summary>
		private void TourGroupDetailsWindow_Disposed(object sender, EventArgs e)
		{
			Globals.Configuration.ClassSessions.PropertyChanged -= ClassSessions_PropertyChanged;
			Globals.Configuration.CustomFields.TourGroupStudent.PropertyChanged -= TourGroupStudent_PropertyChanged;
		}
	}
}
