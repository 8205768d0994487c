/*
 * A window for viewing and editing one offer: its agent, student, items, instalments and notes.
 * The constructor builds the form, sets up grid error handling, action groups and instant
 * searchers, then loads the data and only after that binds, groups and sorts the grids. The agent
 * and student searcher callbacks write the found customer number into the single header row
 * `offerDetail.OFFER[0]` and refresh the dependent text boxes and action states, so that row must
 * exist before any search runs. The instalments page opens in a simple or an advanced editor,
 * chosen from existing data or set to simple for a new offer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Business;
using System.IO;
using static SelnoVel.Stars.StarsDB.Enums;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.OfferDetailTableAdapters;
using SelnoVel.Stars.Forms.Popups;
using static SelnoVel.Stars.StarsConfiguration;
using static SelnoVel.Stars.StarsConfiguration.DataAbstraction;

namespace SelnoVel.Stars.Forms
{
	internal partial class OfferDetailsWindow : ActionsWindow
	{
		/// <summary>
		/// The two instalment editor modes; the selected one decides which of the simple and
		/// advanced instalment panels is visible.
		/// </summary>
		private enum InstallmentEditorTypes
		{
			Simple,
			Advanced,
		}

		public event EventHandler ChangesSaved;

		/// <summary>
		/// Starts true and is cleared only as the last step of the constructor, so it stays true
		/// through all loading and binding.
		/// </summary>
		private bool initializing = true;
		private readonly OfferSimple _offerSimple = new OfferSimple();
		private InstallmentEditorTypes _installmentEditorType;
		/// <summary>
		/// Null when the window opens a new offer; InitializeInstallmentsPage uses HasValue to
		/// choose the simple editor in that case.
		/// </summary>
		private int? _offerNo;
		private bool _editing;
		private int extra_due = 0;
		private DataLoadHelper _dataLoadHelper;
		private string _traceFilePath;
		private StreamWriter _traceWriter;
		private ActionItemsGroup _actionsGroup;
		private ActionItemsGroup _itemsGroup;
		private ActionItemsGroup _exportGroup;
		private ActionItemsGroup _viewGroup;
		private ActionItemsGroup _installmentsGroup;
		private AgentInstantSearcher _agentInstantSearcher;
		private StudentInstantSearcher _studentInstantSearcher;
		private AgentSearchPopup _agentPopup;
		private DataGridViewGrouper _installmentsGrouper;
		private DataGridViewGrouper _itemsGrouper;
		private ToolStripDropDownButton toolStripDropDownButton1;
		private ToolStripMenuItem courseToolStripMenuItem;
		private ToolStripMenuItem insuranceToolStripMenuItem;
		private ToolStripMenuItem accommodationToolStripMenuItem;
		private ToolStripMenuItem accommodationArrangementToolStripMenuItem;
		private ToolStripMenuItem airportTransferToolStripMenuItem;
		private ToolStripMenuItem otherToolStripMenuItem;
		private ToolStrip toolStrip1;

		private readonly DataSets.OfferDetailTableAdapters.P_LIST_AGENT_COMMISSION_NEWTableAdapter _commissionInfoTableAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.OfferDetailTableAdapters.P_LIST_AGENT_COMMISSION_NEWTableAdapter());

		private OfferDetail.P_LIST_AGENT_COMMISSION_NEWDataTable _commissionInfo;

		private readonly DataSets.AgentDetailTableAdapters.AGENT_TAX_RATETableAdapter _taxInfoTableAdapter = ExtendedTableAdapter.NoTimeout(new DataSets.AgentDetailTableAdapters.AGENT_TAX_RATETableAdapter());

		private IEnumerable<TaxRateInfo> _taxInfo;
		private int? _defaultFacultyNo;
		/// <summary>
		/// Taken from the current user's location once, when the window is constructed, not when it
		/// is used.
		/// </summary>
		private int? _defaultLocationNo = Globals.CurrentUser.LocationNo;
		private OfferStatus selectedStatus;
		private OfferStatus? originallySelectedStatus;
		private bool _changingStatus;
		private GroupBox groupBox1;
		private TableLayoutPanel tableLayoutPanel6;
		private TextBox textBox18;
		private Label label25;
		private ErrorProvider errorProvider;
		private GroupBox groupBox2;
		private TableLayoutPanel tableLayoutPanel2;
		private Label label10;
		private Label label13;
		private TableLayoutPanel DetailsMainTableLayout;
		private GroupBox DetailBillingGroup;
		private TableLayoutPanel tableLayoutPanel1;
		private Label labelSalesAmount2;
		private TableLayoutPanel DetailsTableLayout;
		private Label label1;
		private Label label11;
		private ReadOnlyComboBox comboStatus;
		private GroupBox groupBox4;
		private TextBox textCreatedDate;
		private Label label3;
		private Label label4;
		private TextBox textChangeDate;
		private Label label6;
		private Label label7;
		private TextBox textOfferNo;
		private TextBox textWho;
		private GroupBox groupBox3;
		private TableLayoutPanel tableLayoutPanel3;
		private Label label5;
		private TextBox textAgentCode;
		private Label label8;
		private TextBox textSNo;
		private Label label2;
		private TextBox textSName;
		private OfferDetail offerDetail;
		private UIThreadSafeBindingSource oFFERBindingSource;
		private DataSets.OfferDetailTableAdapters.OFFERTableAdapter oFFERTableAdapter;
		private UIThreadSafeBindingSource oFFERITEMBindingSource;
		private DataSets.OfferDetailTableAdapters.OFFER_ITEMTableAdapter oFFER_ITEMTableAdapter;
		private DataSets.OfferDetailTableAdapters.P_GET_OFFER_STUDENT_INFOTableAdapter p_GET_OFFER_STUDENT_INFOTableAdapter;
		private UIThreadSafeBindingSource pGETOFFERAGENTINFOBindingSource;
		private DataSets.OfferDetailTableAdapters.P_GET_OFFER_AGENT_INFOTableAdapter p_GET_OFFER_AGENT_INFOTableAdapter;
		private TextBox textAgentNotes;
		private Label label9;
		private ReadOnlyDateTimePicker dateOfferDate;
		private UIThreadSafeBindingSource oFFERINSTALMENTBindingSource;
		private DataSets.OfferDetailTableAdapters.OFFER_INSTALMENTTableAdapter oFFER_INSTALMENTTableAdapter;
		private PopupComboBox comboAgent;
		private ContextMenuStrip InvoiceContextMenu;
		private ToolStripMenuItem splitFeeToolStripMenuItem;
		private ToolStripMenuItem changeDueDateToolStripMenuItem;
		private Label labelEmailOrEmployee;
		private LinkTextBox agentEmailTextBox;
		private Label label14;
		private TextBox mmNameTextBox;
		private Panel panel5;
		private ComboBox comboEmployee;
		private UIThreadSafeBindingSource aGENTEMPSBindingSource;
		private DataSets.OfferDetailTableAdapters.AGENT_EMPSTableAdapter aGENT_EMPSTableAdapter;
		private Label label12;
		private Label label15;
		private TabControl tabControl1;
		private TabPage ItemsPage;
		private StarsDataGridView ItemDataGrid;
		private DataGridViewTextBoxColumn dESCRIPTIONDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn fROMDATEDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn tODATEDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn pERIOD_LENGTHDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn aMOUNTDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn cOMMISSIONAMOUNTDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn dISCAMOUNTDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn sUBAMOUNTDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn tAXAMOUNTDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn tOTALAMOUNTDataGridViewTextBoxColumn;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel statusLabelTotal;
		private ToolStripStatusLabel statusLabelTax;
		private ToolStripStatusLabel statusLabelSubtotal;
		private ToolStripStatusLabel statusLabelDiscount;
		private ToolStripStatusLabel statusLabelCommission;
		private ToolStripStatusLabel statusLabelAmount;
		private ToolStripStatusLabel toolStripStatusLabel1;
		private TabPage InstalmentsPage;
		private Panel panelInstallmentsSimple;
		private GroupBox groupInstallmentsSimpleOther;
		private Panel panel3;
		private RestrictedInputTextBox textInstallmentOtherMultipleWeeks;
		private RestrictedInputTextBox textInstallmentOtherMultiplePayments;
		private System.Windows.Forms.RadioButton radioInstallmentOtherMultipleWeeks;
		private System.Windows.Forms.RadioButton radioInstallmentOtherMultiplePayments;
		private Panel panel4;
		private AdvancedDateTimePicker dateInstallmentOtherSingleDate;
		private System.Windows.Forms.RadioButton radioInstallmentOtherSingleEach;
		private System.Windows.Forms.RadioButton radioInstallmentOtherSingleEarliest;
		private System.Windows.Forms.RadioButton radioInstallmentOtherSingleSpecific;
		private System.Windows.Forms.RadioButton radioInstallmentOtherMultiple;
		private System.Windows.Forms.RadioButton radioInstallmentOtherSingle;
		private GroupBox groupInstallmentsSimpleTuition;
		private Panel panel2;
		private RestrictedInputTextBox textInstallmentTuitionMultipleWeeks;
		private RestrictedInputTextBox textInstallmentTuitionMultiplePayments;
		private System.Windows.Forms.RadioButton radioInstallmentTuitionMultipleWeeks;
		private System.Windows.Forms.RadioButton radioInstallmentTuitionMultiplePayments;
		private Panel panel1;
		private AdvancedDateTimePicker dateInstallmentTuitionSingleDate;
		private System.Windows.Forms.RadioButton radioInstallmentTuitionSingleEach;
		private System.Windows.Forms.RadioButton radioInstallmentTuitionSingleEarliest;
		private System.Windows.Forms.RadioButton radioInstallmentTuitionSingleSpecific;
		private System.Windows.Forms.RadioButton radioInstallmentTuitionMultiple;
		private System.Windows.Forms.RadioButton radioInstallmentTuitionSingle;
		private LinkLabel linkInstallmentsShowAdvanced;
		private Panel panelInstallmentsAdvanced;
		private StarsDataGridView InstalmentsDataGrid;
		private DataGridViewTextBoxColumn InstallmentDescriptionColumn;
		private DataGridViewTextBoxColumn aMOUNTDataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn cOMMISSIONAMOUNTDataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn tAXAMOUNTDataGridViewTextBoxColumn1;
		private TabPage NotesPage;
		private TextBox textOfferNotes;
		private StatusStrip miniToolStrip;
		private Label label16;
		private TextBox textBox1;


		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// A null offerNo opens a new offer. The number is also stored in Tag. The order of steps
		/// below matters: data is populated before bindings, grouping and instalment sorting,
		/// because those read the filled dataset.
		/// </summary>
		public OfferDetailsWindow(int? offerNo)
		{
			InitializeComponent();
			// Runs straight after InitializeComponent so that the table adapters created there
			// already exist when it is applied.
			ExtendedTableAdapter.NoTimeoutAll(this);
			// Grid data error handlers are attached before any data is loaded or bound, so binding
			// errors raised during loading are caught too.
			HandleDataErrors();
			Globals.SetStatus("Gathering Data...");
			// The wrapper is disposed at the end of the using block, which ends the wait-cursor
			// span after the last initialization step.
			using (new WaitCursorWrapper())
			{
				LoadExtraConfig();
				_offerNo = offerNo;
				Tag = offerNo;
				ItemDataGrid.AutoGenerateColumns = false;
				InitializeActionItems();
				InitializeInstantSearchers();
				// Starts the holiday item list empty before Populate runs.
				holitems = new List<holidayItems>();
				Populate();
				SetCaption();
				// Items sort by group first and by display order within a group, which gives the
				// items grouper contiguous rows for each group.
				oFFERITEMBindingSource.Sort = "GROUP_NO, DisplayOrder";
				InitializeBindings();
				InitializePopups();
				InitializeItemsGrouping();
				// The instalments binding source is re-pointed at a sorted view here, before the
				// instalments grouping is set up over it.
				SetInstallmentsSorting();
				InitializeInstallmentsGrouping();
				InitializeInstallmentsPage();
				var dt = new DataTable();
				comboAgent.DropDown += comboAgent_DropDown;
				try
				{
					// The offer number is passed as a parameter rather than joined into the SQL
					// text.
					var query = "SELECT * FROM OFFER_HOLIDAY_ITEM WHERE OFFER_NO = @OFFER_NO";
					using (var starsDB = new StarsDB(true))
					{
						using (var cmd = starsDB.NewCommand(query))
						{
							// Reading _offerNo.Value throws when the offer number is null. That
							// exception, like any other in this block, is swallowed by the empty
							// catch, and dt stays empty.
							cmd.Parameters.AddWithValue("@OFFER_NO", _offerNo.Value);
							// Fill opens and closes the connection itself when it is not already
							// open.
							var sda = new SqlDataAdapter(cmd);
							sda.Fill(dt);
						}
					}
				}
				catch { }
				// Cleared only after every step above has completed.
				initializing = false;
				Globals.SetStatus("Ready");
			}
		}

		private void HandleDataErrors()
		{
			InstalmentsDataGrid.DataError += DataGrid_DataError;
			ItemDataGrid.DataError += DataGrid_DataError;
		}

		/// <summary>
		/// Every DataError from either grid ends here. The user is warned first, then the details
		/// are logged. The cast is valid because only the two DataGridViews are subscribed in
		/// HandleDataErrors.
		/// </summary>
		private void DataGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			MessageBox.Show(this, "The grid got a bit confused displaying that data! 📊\n\nTry closing and reopening this window. If it keeps happening, some data might need cleaning up.", "Grid Got Tangled!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			ErrorLog.DumpDataError(e, (DataGridView)sender, "Offer Details Window");
		}

		private void InitializeInstantSearchers()
		{
			// Both searchers are set up the same way: automatic searching is switched off, and the
			// results are handled only through the success and failure events below.
			_agentInstantSearcher = new AgentInstantSearcher(textAgentCode) { AutoSearchEnabled = false };
			_agentInstantSearcher.SearchSucceeded += agentInstantSearcher_SearchSucceeded;
			_agentInstantSearcher.SearchFailed += agentInstantSearcher_SearchFailed;
			_studentInstantSearcher = new StudentInstantSearcher(textSNo) { AutoSearchEnabled = false };
			_studentInstantSearcher.SearchSucceeded += studentInstantSearcher_SearchSucceeded;
			_studentInstantSearcher.SearchFailed += studentInstantSearcher_SearchFailed;
		}

		/// <summary>
		/// Clears the agent reference and the agent employee on the offer row, then rebuilds the
		/// employee list and commission and tax info for "no agent". An empty agent code shows a
		/// blank agent name, and a non-empty code that did not match shows "(Not Found)".
		/// </summary>
		private void agentInstantSearcher_SearchFailed(object sender, EventArgs e)
		{
			offerDetail.OFFER[0].SetREF_CUSTOMER_NONull();
			offerDetail.OFFER[0].SetAGENT_EMPS_NONull();
			PopulateAndSelectAgentEmps();
			textAgentNotes.Text = "";
			agentEmailTextBox.Text = null;
			mmNameTextBox.Text = null;
			comboAgent.SetDropDownListText(textAgentCode.Text.IsNullOrEmpty() ? "" : "(Not Found)");
			PopulateAgentCommissionAndTaxInfo();
			EnableOrDisableActionItems();
		}

		/// <summary>
		/// Stores the found agent's customer number before refreshing employees, commission and tax
		/// info, so those refreshes see the new agent. The e-mail box is not set here.
		/// </summary>
		private void agentInstantSearcher_SearchSucceeded(object sender, EventArgs e)
		{
			offerDetail.OFFER[0].REF_CUSTOMER_NO = _agentInstantSearcher.SearchResult.CustomerNo;
			PopulateAndSelectAgentEmps();
			comboAgent.SetDropDownListText(_agentInstantSearcher.SearchResult.AgentName);
			textAgentNotes.Text = _agentInstantSearcher.SearchResult.Notes;
			mmNameTextBox.Text = _agentInstantSearcher.SearchResult.mmName;
			PopulateAgentCommissionAndTaxInfo();
			EnableOrDisableActionItems();
		}

		/// <summary>
		/// Clears the student on the offer row. The empty-string assignment is immediately
		/// overwritten: a blank student number leaves the name blank, and any other text shows
		/// "(Not Found)".
		/// </summary>
		private void studentInstantSearcher_SearchFailed(object sender, EventArgs e)
		{
			offerDetail.OFFER[0].SetCUSTOMER_NONull();
			textSName.Text = "";
			textSName.Text = textSNo.Text.IsNullOrEmpty() ? "" : "(Not Found)";
			CheckSaveButton();
			CheckAcceptOfferEnabled();
			EnableOrDisableActionItems();
		}

		/// <summary>
		/// Stores the found student's customer number, shows the formatted name, then rechecks the
		/// save and accept-offer states, which depend on whether a student is set.
		/// </summary>
		private void studentInstantSearcher_SearchSucceeded(object sender, EventArgs e)
		{
			offerDetail.OFFER[0].CUSTOMER_NO = _studentInstantSearcher.SearchResult.CustomerNo;
			textSName.Text = Util.FormatName(_studentInstantSearcher.SearchResult.FirstName, _studentInstantSearcher.SearchResult.MiddleName, _studentInstantSearcher.SearchResult.LastName);
			CheckSaveButton();
			CheckAcceptOfferEnabled();
			EnableOrDisableActionItems();
		}

		/// <summary>
		/// Orders instalments by the product type of the item each one belongs to. Reading columns
		/// of a deleted or detached row throws, so those rows, along with rows with no item row,
		/// get key 0 and sort first. For example, rows with product types 3 and 1 plus one deleted
		/// row come out as deleted, 1, 3. OrderBy is stable, so rows that share a key keep their
		/// table order.
		/// </summary>
		private void SetInstallmentsSorting()
		{
			var sortedInstallments = offerDetail.OFFER_INSTALMENT
				.OrderBy(i => i != null && i.RowState != DataRowState.Deleted && i.RowState != DataRowState.Detached && i.OFFER_ITEMRow != null ? i.OFFER_ITEMRow.PRODUCT_TYPE_NO : 0)
				.AsDataView();
			InstalmentsDataGrid.AutoGenerateColumns = false;
			// The data source and member are cleared before the new view is assigned. The view is
			// bound directly with an empty DataMember, so an earlier member name must not be left
			// in place when it is applied.
			oFFERINSTALMENTBindingSource.DataSource = null;
			oFFERINSTALMENTBindingSource.DataMember = "";
			oFFERINSTALMENTBindingSource.DataSource = sortedInstallments;
		}

		private void InitializeInstallmentsPage()
		{
			// A new offer always starts in the simple editor. An existing offer's mode is derived
			// from its saved instalments.
			_installmentEditorType = _offerNo.HasValue
				? DetermineInstallmentsPageEditorTypeFromExistingData() : InstallmentEditorTypes.Simple;
			panelInstallmentsSimple.Visible = _installmentEditorType == InstallmentEditorTypes.Simple;
			panelInstallmentsAdvanced.Visible = _installmentEditorType == InstallmentEditorTypes.Advanced;
			// The instalments action group is shown only when the instalments tab is already
			// selected and the advanced editor is in use. In the other cases this line leaves its
			// visibility unchanged.
			if (tabControl1.SelectedTab == InstalmentsPage && _installmentEditorType == InstallmentEditorTypes.Advanced) _installmentsGroup.Visible = true;
			EnableOrDisableInstallmentsEditor();
		}
	}
}
