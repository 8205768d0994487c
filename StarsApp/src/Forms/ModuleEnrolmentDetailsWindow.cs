/*
 * Shows one module enrolment, chosen by enrolment number, in a tabbed window with details,
 * changes, fees, leave, results, classes, modules and booking-log pages. The constructor wires up
 * action items, fills the languageEnrolDetail dataset through Populate, and only then runs the
 * steps that read row 0 of MODULE_ENROL_DETAIL: bindings, incentive text, status, caption, popups,
 * printer title and grouping. Permissions then hide pages the user may not see. Repopulate repeats
 * the loading steps after changes, and reloads the booking log only if it was loaded before.
 * NewEmail picks the agent or the student as the recipient and opens an Outlook message addressed
 * to them.
 */
#region using

using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Net.Mail;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.LanguageEnrolDetailTableAdapters;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.Forms.Popups;
using SelnoVel.Stars.OutlookIntegration;

#endregion

namespace SelnoVel.Stars.Forms
{
	internal partial class ModuleEnrolmentDetailsWindow : ActionsWindow
	{
		#region Fields

		/// <summary>
		/// Enrolment number given to the constructor; it is set once there and also copied into
		/// Tag.
		/// </summary>
		private readonly int _enrolNo;

		#region Components

		private TabControl tabControl1;
		private TabPage DetailsPage;
		private TabPage ChangesPage;
		private TabPage FeesPage;
		private TabPage LeavePage;
		private TabPage ResultsPage;
		private TabPage ClassesPage;
		private TableLayoutPanel DetailsMainTableLayout;
		private TableLayoutPanel DetailsTableLayout;
		private Label label1;
		private Label label2;
		private GroupBox DetailOtherGroup;
		private GroupBox DetailNotesGroup;
		private TextBox DetailsNotes;
		private StarsDataGridView FeesInvoiceData;
		private StarsDataGridView LeaveData;
		private GroupBox groupBox1;
		private TableLayoutPanel tableLayoutPanel6;
		private TextBox textBox18;
		private Label label25;
		private TextBox DetailsEnrolNo;
		private TableLayoutPanel tableLayoutPanel1;
		private Label labelLocation;
		private Label label7;
		private TextBox DetailsWho;
		private Label label9;
		private Label label10;
		private TextBox DetailsWhen;
		private Label label12;
		private Label label3;
		private TextBox textDetailsLength;
		private TextBox textBox2;
		private TextBox textBox3;
		private TextBox textBox4;
		private TextBox textBox5;
		private Label label5;
		private TextBox DetailsStatus;
		private Label label8;
		private TextBox textBox8;
		private CheckBox checkArrived;
		private GroupBox groupBox3;
		private Label label13;
		private TextBox textBox9;
		private Label label17;
		private Label label16;
		private Label label14;
		private Label label15;
		private TextBox textBox10;
		private UIThreadSafeBindingSource mODULEENROLDETAILBindingSource;
		private LanguageEnrolDetail languageEnrolDetail;
		private StarsDataGridView ChangesData;
		private MODULE_ENROL_DETAILTableAdapter mODULE_ENROL_DETAILTableAdapter;
		private UIThreadSafeBindingSource eNROLPERIODBindingSource;
		private ENROL_PERIODTableAdapter eNROL_PERIODTableAdapter;
		private UIThreadSafeBindingSource eNGLISHRESULTSBindingSource;
		private ENGLISH_RESULTSTableAdapter eNGLISH_RESULTSTableAdapter;
		private ReadOnlyComboBox comboLocation;
		private UIThreadSafeBindingSource pLISTINVOICEDETAILSBYENROLBindingSource;
		private P_LIST_INVOICE_DETAILS_BY_ENROLTableAdapter p_LIST_INVOICE_DETAILS_BY_ENROLTableAdapter;
		private SplitContainer splitContainer1;
		private ToolStrip toolStrip1;
		private ToolStripButton TransactionsButton;
		private ToolStripButton InvoicesButton;
		private StarsDataGridView FeesTransactionsData;
		private UIThreadSafeBindingSource pLISTTRANSDETAILSBYENROLBindingSource;
		private P_LIST_TRANS_DETAILS_BY_ENROLTableAdapter p_LIST_TRANS_DETAILS_BY_ENROLTableAdapter;
		private ToolStripLabel toolStripLabel1;
		private UIThreadSafeBindingSource eNROLHOLIDAYBindingSource;
		private ENROL_HOLIDAYTableAdapter eNROL_HOLIDAYTableAdapter;
		private Label IncentiveDueLabel;
		private FlowLayoutPanel ResultsFlowLayout;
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
		private CheckBox checkAwarded;
		private CheckBox checkFormSigned;
		private ToolStripStatusLabel statusLabelInvoiceTax;
		private ToolStripStatusLabel statusLabelTransTax;
		private DataGridViewTextBoxColumn iNVOICEDATEDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn iNITDataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn dUEDATEDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn fEENAMEDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn iNVOICEAMOUNTDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn InvoiceTAX_AMOUNTColumn;
		private DataGridViewTextBoxColumn rECEIVEDAMOUNTDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn cREDITAMOUNTDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn DEBIT_AMOUNTColumn;
		private DataGridViewTextBoxColumn bALANCEDataGridViewTextBoxColumn;
		private ToolStripStatusLabel statusLabelInvoiceDebit;
		private DataGridViewTextBoxColumn tRANSACTIONDATEDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn activityColumn;
		private DataGridViewTextBoxColumn iNITDataGridViewTextBoxColumn2;
		private DataGridViewTextBoxColumn referenceColumn;
		private DataGridViewTextBoxColumn aMOUNTDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn TransactionTaxAmountColumn;
		private DataGridViewTextBoxColumn rECEIVEDDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn cREDITDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn TransactionsBalanceColumn;
		private ToolStripStatusLabel statusLabelTransBalance;
		private GroupBox DetailCustomGroup;
		private TableLayoutPanel tableLayoutPanel4;
		private Label DetailsCustomLabel1;
		private TextBox DetailsCustom1;
		private Label DetailsCustomLabel2;
		private TextBox DetailsCustom2;
		private Label DetailsCustomLabel3;
		private TextBox DetailsCustom3;
		private Label DetailsCustomLabel4;
		private TextBox DetailsCustom4;
		private TextBox DetailsCustom5;
		private Label DetailsCustomLabel6;
		private TextBox DetailsCustom6;
		private Label DetailsCustomLabel5;
		private Label DetailsCustomLabel7;
		private Label DetailsCustomLabel9;
		private Label DetailsCustomLabel8;
		private Label DetailsCustomLabel10;
		private TextBox DetailsCustom7;
		private TextBox DetailsCustom9;
		private TextBox DetailsCustom8;
		private TextBox DetailsCustom10;
		private StarsDataGridView ClassData;
		private UIThreadSafeBindingSource pLISTENROLASSIGNEDMODULESBindingSource;
		private P_LIST_ENROL_ASSIGNED_MODULESTableAdapter p_LIST_ENROL_ASSIGNED_MODULESTableAdapter;
		private DataGridViewTextBoxColumn tYPENODataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn fROMDATEDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn tODATEDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn eNROLLENGTHDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn MODULE_COUNTColumn;
		private DataGridViewTextBoxColumn iNITDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn cREATEDATEDataGridViewTextBoxColumn;
		private ContextMenuStrip contextMenuAttendance;
		private ToolStripMenuItem AttendanceMenuItemPresent;
		private ToolStripMenuItem AttendanceMenuItemAbsent;
		private ToolStripMenuItem AttendanceMenuItemNotCounted;
		private TableLayoutPanel tableLayoutPanel2;
		private Label label11;
		private ReadOnlyComboBox comboLevel;
		private DataGridViewTextBoxColumn lESSONDATEDataGridViewTextBoxColumn;
		private DataGridViewImageListColumn AttendanceColumn;
		private DataGridViewAutoFilterTextBoxColumn cLASSNAMEDataGridViewTextBoxColumn;
		private DataGridViewAutoFilterTextBoxColumn CLASS_TYPE_DESCColumn;
		private DataGridViewTextBoxColumn sTARTTIMEDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn eNDTIMEDataGridViewTextBoxColumn;
		private TabPage ModulesPage;
		private StarsDataGridView dataModules;
		private UIThreadSafeBindingSource eNROLCOURSEMODULESBindingSource;
		private ENROL_COURSE_MODULESTableAdapter eNROL_COURSE_MODULESTableAdapter;
		private DataGridViewTextBoxColumn cODEDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn nAMEDataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn sTARTDATEDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn fINISHEDDATEDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn aVETMISSOUTCOMEDataGridViewTextBoxColumn;
		private TabPage AvetmissPage;
		private TableLayoutPanel tableLayoutPanel5;
		private Label label18;
		private Label label20;
		private ReadOnlyComboBox comboAvetmissFundingSource;
		private ReadOnlyComboBox comboAvetmissStudyReason;
		private RestrictedInputTextBox textAvetmissYearCompleted;
		private Label label4;
		private TabPage BookingLogPage;
		private StarsDataGridView BookingLogDataGridView;
		private DataGridViewTextBoxColumn actionTypeDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn actionDateDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn lessonNameDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn lessonDateDataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn lessonStartTimeDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn lessonEndTimeDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn roomNameDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn teacherNameDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn levelNameDataGridViewTextBoxColumn;
		private UIThreadSafeBindingSource moduleBookingLogBindingSource;
		private ModuleBookingLogTableAdapter moduleBookingLogTableAdapter;
		private DataGridViewTextBoxColumn oPTIONNODataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn fROMDATEDataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn tODATEDataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn nAMEDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn iNITDataGridViewTextBoxColumn3;
		private DataGridViewTextBoxColumn cREATEDATEDataGridViewTextBoxColumn1;
		private Label label21;
		private TextBox AvetmissSpecificFundingIdentifier;
		private Label labelEmailOrEmployee;
		private Panel panel5;
		private ComboBox comboEmployee;
		private LinkTextBox agentEmailTextBox;
		private BindingSource aGENTEMPSBindingSource;
		private AGENT_EMPSTableAdapter aGENT_EMPSTableAdapter;

		#endregion

		#region Vars

		private bool editing;

		// Customer Detail Data Loader Classes
		private DataLoadHelper _dataLoadHelper;

		/// <summary>
		/// Built when the field is initialised, which happens before the constructor body runs, and
		/// wrapped by ExtendedTableAdapter.NoTimeout like the designer-created adapters.
		/// </summary>
		private RESULT_SCORESTableAdapter rESULT_SCORESTableAdapter = ExtendedTableAdapter.NoTimeout(new RESULT_SCORESTableAdapter());

		#region Action Item Groups

		/// <summary>
		/// Groups of action items for this window; the SelectedResultViewItem setter turns
		/// ResultsGroup's Modify and Delete items on and off.
		/// </summary>
		private ActionItemsGroup ActionsGroup;
		private ActionItemsGroup OperationsGroup;
		private ActionItemsGroup ViewGroup;
		private ActionItemsGroup FeesGroup;
		private ActionItemsGroup ResultsGroup;
		private ActionItemsGroup LeaveGroup;
		private ActionItemsGroup ExportGroup;
		private ActionItemsGroup ModulesGroup;
		private ActionItemsGroup OutlookGroup;

		#endregion Action Item Groups

		/// <summary>
		/// Name of the tab page that was selected during construction, passed to
		/// ShowActionItemsForTab.
		/// </summary>
		private string selectedTab;

		/// <summary>
		/// Prints the ClassData grid; InitializeQuickPrinter sets its two-line title from the
		/// enrolment row.
		/// </summary>
		private QuickPrinter classQuickPrinter;

		/// <summary>
		/// Backing field; assign through SelectedResultViewItem instead, so the Modify and Delete
		/// items stay in step with the selection.
		/// </summary>
		private ResultViewItem _SelectedResultViewItem;
		private DataGridViewGrouper _invoiceGrouper;
		private DataGridViewGrouper _transactionGrouper;
		#region Popup / Popup Content

		private Popup ResultTypesPopup;
		private ResultTypeChooserPopup _resultTypesPopupContent;

		private Popup LeavePopup;
		private EnrolLeavePopup LeavePopupContent;
		private int? LeaveNo;

        private LanguageEnrolDetail.P_LIST_ENROL_ASSIGNED_MODULESRow attendanceMenuShowingForRow;
		/// <summary>
		/// Repopulate refreshes the booking log only while this is true.
		/// </summary>
		private bool bookingLogLoaded;

		#endregion

		#endregion

		#endregion

		public event EventHandler ChangesSaved;

		/// <summary>
		/// The selected result card. Setting null disables Modify and Delete in ResultsGroup; any
		/// other value enables them. ResultsGroup must therefore exist before the first assignment.
		/// </summary>
		private ResultViewItem SelectedResultViewItem
		{
			get { return _SelectedResultViewItem; }
			set
			{
				_SelectedResultViewItem = value;

				if (value == null)
				{
					ResultsGroup.DisableItem("Modify");
					ResultsGroup.DisableItem("Delete");
				}
				else
				{
					ResultsGroup.EnableItem("Modify");
					ResultsGroup.EnableItem("Delete");
				}
			}
		}

		/// <summary>
		///     Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// The order of calls matters. NoTimeoutAll follows InitializeComponent because that
		/// creates the adapters. Populate must run before the later calls that index
		/// MODULE_ENROL_DETAIL[0]. tabControl1 must have a selected tab when its Name is read.
		/// </summary>
		public ModuleEnrolmentDetailsWindow(int enrolNo)
		{
			InitializeComponent();
            // Removes query timeouts from the table adapters on this form, matching what is done
            // for the result scores adapter.
            ExtendedTableAdapter.NoTimeoutAll(this);

            Globals.SetStatus( "Gathering Data..." );

			// The wait cursor stays up for all of the loading below; the status bar is set to
			// "Ready" before the cursor is restored.
			using ( new WaitCursorWrapper() )
			{
				// Hack: remove formatting on invoice panel and transaction panel, because it is applied to ALL rows for some reason.
				FeesInvoiceData.AlternatingRowsDefaultCellStyle = null;
				FeesTransactionsData.AlternatingRowsDefaultCellStyle = null;

				_enrolNo = enrolNo;
				// Tag also carries the enrolment number, as a boxed int.
				Tag = enrolNo;

                // The booking log columns come from the designer, and ClearBeforeFill makes each
                // refill replace the rows instead of adding to them.
                BookingLogDataGridView.AutoGenerateColumns = false;
                moduleBookingLogTableAdapter.ClearBeforeFill = true;

				// Runs before anything that touches the action item groups, such as the
				// SelectedResultViewItem setter.
				InitializeActionItems();

			    SetDataGridViewImageList();

				Populate();
				InitializeBindings();
				SetAgentIncentiveDueText();
				SetStatusText();
				SetCaption();
				InitializePopups();
				InitializeQuickPrinter();
				SetGrouping();
				SetPermissions();

                ResetStatusLabelWidths();

				// Action items shown at first are those for the page that is initially selected.
				selectedTab = tabControl1.SelectedTab.Name;
				ShowActionItemsForTab( selectedTab );

                // The location label and combo are visible only while the configuration's
                // MultiLocation property is true, and they follow it if it changes.
                labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
                comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");

                Globals.SetStatus( "Ready" );
			}
		}

		/// <summary>
		/// Only the "SendMail" item is handled; any other item name does nothing.
		/// </summary>
		private void OutlookGroup_ActionItemClick( object sender, ActionItemClickArgs e )
		{
			switch ( e.ItemName )
			{
				case "SendMail":
					NewEmail();
					break;
			}
		}

		/// <summary>
		/// Decides on a recipient, builds a MailAddress for it, and opens a new Outlook mail
		/// window. Each failure (no address, a malformed address, an Outlook error) shows a message
		/// box and stops.
		/// </summary>
		void NewEmail()
		{
			LanguageEnrolDetail.MODULE_ENROL_DETAILRow row = languageEnrolDetail.MODULE_ENROL_DETAIL[0];

			EmailTarget target = EmailTarget.Agent;

			// if there is no agent, or the agent number is 1, then just immediately target the student
			if (row.IsAGENT_NONull() || row.AGENT_NO == StarsDB.Codes.DirectAgentNo)
			{
				target = EmailTarget.Student;
			}
			else
			{
				// If between start date and end date, set the student to the default, otherwise, set the
				// agent to the default
				EmailTargetResult defaultTarget;
				// While the enrolment is current, the student is the default choice; otherwise the
				// agent is. Example: a start date of yesterday and no end date counts as current,
				// so Target2 (Student) is preselected.
				if( row.ST_DATE <= DateTime.Today && ( row.IsEND_DATENull() || row.END_DATE >= DateTime.Today ) )
					defaultTarget = EmailTargetResult.Target2;
				else
					defaultTarget = EmailTargetResult.Target1;

				// Target1 is the "&Agent" button and Target2 is "&Student". Cancel leaves without
				// opening any mail.
				switch ( EmailTargetDialog.Show( this, "&Agent", "&Student", defaultTarget ) )
				{
					case EmailTargetResult.Target1:
						target = EmailTarget.Agent;
						break;
					case EmailTargetResult.Target2:
						target = EmailTarget.Student;
						break;
					case EmailTargetResult.Cancel:
						return;
				}
			}

			string email;
			string name;

			MailAddress to;
			switch ( target )
			{
				case EmailTarget.Agent:
					// With no agent employee on the enrolment, the agent's own address from the
					// enrolment row is used. Otherwise the address and full name come from that
					// employee's AGENT_EMPS row.
					if ( row.IsAGENT_EMP_NONull() )
					{
						email = row.AGENT_EMAIL;
						name = row.AGENT_NAME;
					}
					else
					{
						LanguageEnrolDetail.AGENT_EMPSRow agentRow = languageEnrolDetail.AGENT_EMPS.FindByEMP_NO( row.AGENT_EMP_NO );

						email = agentRow.EMAIL;
						name = agentRow.FullName;
					}

					if ( string.IsNullOrEmpty( email ) )
					{
						MessageBox.Show(this, string.Format("There is no email address on file for {0}.",name),
							"Send Mail", MessageBoxButtons.OK, MessageBoxIcon.Error );
						return;
					}

					// The MailAddress constructor throws FormatException for a malformed address;
					// it is caught here so the user gets a message instead of an exception.
					try
					{
						to = new MailAddress( email, name );
					}
					catch ( FormatException )
					{
						MessageBox.Show(this, string.Format("The email address for {0} is not valid.",name),
							"Send Mail", MessageBoxButtons.OK, MessageBoxIcon.Error );
						return;
					}
					break;

				case EmailTarget.Student:
					email = row.EMAIL;
					if (email.IsNullOrEmpty())
					{
						MessageBox.Show(this, "There is no email address on file.","Send Mail", MessageBoxButtons.OK, MessageBoxIcon.Error );
						return;
					}

					try
					{
						// Joins the names with a single space only when both are present. Example:
						// "Ana" and "Li" give "Ana Li"; an empty first name gives just "Li".
						string Name = row.FNAME;

						if ( !row.FNAME.IsNullOrEmpty() && !row.LNAME.IsNullOrEmpty() ) Name += " ";
						Name += row.LNAME;

						to = new MailAddress( email, Name );
					}
					catch ( FormatException )
					{
						MessageBox.Show(this, "The email address is not valid.","Send Mail", MessageBoxButtons.OK, MessageBoxIcon.Error );
						return;
					}
					break;

				// Only reachable if target is given a value other than Agent or Student.
				default:
					throw new InvalidOperationException( "Unsupported target" );
			}

			// Mail.New and ShowWindow work with Outlook through COM. A COMException is shown to
			// the user and logged, and the using block disposes the Mail either way.
			try
			{
				using ( Mail mail = Mail.New( to ) )
				{
					mail.ShowWindow();
				}
			}
			catch ( COMException ce )
			{
				MessageBox.Show(this, string.Format("Stars encountered an error when communicating with Outlook.\n\n{0}", ce.Message),
					"Send Mail", MessageBoxButtons.OK, MessageBoxIcon.Error );
				ErrorLog.DumpException( ce, "Schedule Enrollment Details, Send Email" );
			}
		}

		/// <summary>
		/// Gives the attendance column the image list it draws its cell values from.
		/// </summary>
		private void SetDataGridViewImageList()
	    {
            AttendanceColumn.ImageList = StaticResources.ModuleAttendanceImageList;
	    }

	    /// <summary>
	    /// Refreshes the dataset and every display that depends on it, including rebuilding the
	    /// result cards. The booking log is refilled only if it was already loaded, so an unvisited
	    /// log is not queried.
	    /// </summary>
	    private void Repopulate()
		{
			Populate();
			SetAgentIncentiveDueText();
			SetStatusText();
			SetCaption();
			PopulateResultsPage();

            if (bookingLogLoaded) PopulateBookingLog();
		}

		/// <summary>
		/// Example title layout: line one is "Classes for &lt;student no&gt; - &lt;formatted
		/// name&gt;", line two is "Enrolment #&lt;no&gt;: &lt;course&gt;, &lt;start&gt;" followed
		/// by " - &lt;end&gt;" only when an end date exists.
		/// </summary>
		private void InitializeQuickPrinter()
		{
			classQuickPrinter = new QuickPrinter( ClassData );

			var row = languageEnrolDetail.MODULE_ENROL_DETAIL[ 0 ];
			classQuickPrinter.Title = string.Format(
				"Classes for {0} - {1}{2}Enrolment #{3}: {4}, {5}{6}",
				row.STUD_NO_TEXT,
				Util.FormatName( row.FNAME, row.MNAME, row.LNAME ),
				Environment.NewLine,
				row.ENROL_NO, row.COURSE_NAME,
				row.ST_DATE.ToShortDateString(),
				row.IsEND_DATENull() ? "" : " - " + row.END_DATE.ToShortDateString()
				);
		}

		/// <summary>
		/// Pages that callers can open by name; the modules, Avetmiss and booking-log pages have no
		/// entry.
		/// </summary>
		public enum TabPages
		{
			Details,
			Changes,
			Fees,
			Leave,
			Results,
			Classes
		}

		/// <summary>
		/// Maps the enum to its page and hands it to tabControl1.ShowTabPage. A value outside the
		/// enum, for example from a cast, throws ArgumentException.
		/// </summary>
		public void ShowTabPage( TabPages tabPage )
		{
			TabPage displayTabPage;

			switch ( tabPage )
			{
				case TabPages.Details:
					displayTabPage = DetailsPage;
					break;
				case TabPages.Changes:
					displayTabPage = ChangesPage;
					break;
				case TabPages.Fees:
					displayTabPage = FeesPage;
					break;
				case TabPages.Leave:
					displayTabPage = LeavePage;
					break;
				case TabPages.Results:
					displayTabPage = ResultsPage;
					break;
				case TabPages.Classes:
					displayTabPage = ClassesPage;
					break;
				default:
					throw new ArgumentException( "Invalid tab page specified.", "tabPage" );
			}

			tabControl1.ShowTabPage( displayTabPage );
		}

		/// <summary>
		/// Selects the page first, so the window opens already on it.
		/// </summary>
		public void Show( TabPages tabPage )
		{
			ShowTabPage( tabPage );
			Show();
		}

		public void Show( IWin32Window owner, TabPages tabPage )
		{
			ShowTabPage( tabPage );
			Show( owner );
		}

		/// <summary>
		/// Rebuilds the result cards from scratch in ascending RESULT_DATE order. Layout is
		/// suspended so the panel is arranged once instead of once per card. The selection is
		/// cleared because the old cards are removed.
		/// </summary>
		private void PopulateResultsPage()
		{
			ResultsFlowLayout.SuspendLayout();
			ResultsFlowLayout.Controls.Clear();
			SelectedResultViewItem = null;

			foreach ( var row in languageEnrolDetail.ENGLISH_RESULTS.OrderBy( r => r.RESULT_DATE ) )
			{
				AddResultsViewItem( row );
			}

			ResultsFlowLayout.ResumeLayout( true );
		}

		/// <summary>
		/// Each card gets its result row plus the whole RESULT_SCORES table, and shares one click
		/// handler that manages selection.
		/// </summary>
		private void AddResultsViewItem( LanguageEnrolDetail.ENGLISH_RESULTSRow row )
		{
			var item = new ResultViewItem( row, languageEnrolDetail.RESULT_SCORES );
			item.Click += ResultViewItem_Click;

			ResultsFlowLayout.Controls.Add( item );
		}

		/// <summary>
		/// Keeps a single selection: the border is removed from the previous card, drawn on the
		/// clicked one, and the property setter enables Modify and Delete.
		/// </summary>
		private void ResultViewItem_Click( object sender, EventArgs e )
		{
			ResultViewItem resultViewItem = (ResultViewItem)sender;

			if ( SelectedResultViewItem != null ) SelectedResultViewItem.BorderStyle = BorderStyle.None;

			resultViewItem.BorderStyle = BorderStyle.FixedSingle;

			SelectedResultViewItem = resultViewItem;
		}

		/// <summary>
		/// Hides the label for enrolments with no agent or with the direct agent. Otherwise it asks
		/// the database for that agent's incentive due. The {0:c} format uses the current culture's
		/// currency format, so 125.5 shows as "Agent Credit Due: $125.50" under en-US.
		/// </summary>
		private void SetAgentIncentiveDueText()
		{
			// if there is no agent, or the agent number is 1, then just hide the incentive due
			if ( languageEnrolDetail.MODULE_ENROL_DETAIL[0].IsAGENT_NONull() || languageEnrolDetail.MODULE_ENROL_DETAIL[0].AGENT_NO == StarsDB.Codes.DirectAgentNo )
			{
				IncentiveDueLabel.Visible = false;
			}
			else
			{
				// otherwise show the incentive due
				Decimal incentiveDue = (Decimal) ExtendedTableAdapter.NoTimeout( new Stars.DataSets.AgentDetailTableAdapters.QueriesTableAdapter() ).P_GET_AGENT_INCENTIVE_DUE( languageEnrolDetail.MODULE_ENROL_DETAIL[ 0 ].AGENT_NO );

				IncentiveDueLabel.Text = string.Format( "Agent Credit Due: {0:c}", incentiveDue );
			}
		}

		/// <summary>
		/// Each permission the user lacks hides its matching tab. The details and changes pages are
		/// not checked here, so they stay visible.
		/// </summary>
		private void SetPermissions()
		{
			if ( !Globals.HasPermission( Permissions.ModuleEnrolmentLeave ) ) tabControl1.HideTabPage( LeavePage );
			if ( !Globals.HasPermission( Permissions.ModuleEnrolmentFees ) ) tabControl1.HideTabPage( FeesPage );
			if ( !Globals.HasPermission( Permissions.ModuleEnrolmentResults ) ) tabControl1.HideTabPage( ResultsPage );
			if ( !Globals.HasPermission( Permissions.ModuleClass ) ) tabControl1.HideTabPage( ClassesPage );
			if ( !Globals.HasPermission( Permissions.ModuleEnrolmentModules ) ) tabControl1.HideTabPage( ModulesPage );
		}
	}
}
