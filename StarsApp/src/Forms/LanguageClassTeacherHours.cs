/*
 * Shows weekly teaching hours per teacher and class for the week that contains a chosen date,
 * optionally limited to one location. A typed table adapter fills a dataset table, and a binding
 * source feeds that table to a read-only grid. Date and location changes query the database again
 * through DoSearch, while a session change only filters rows already loaded. The constructor sets
 * the starting values while the initializing flag holds back the change handlers, and OnShown runs
 * the first load. Double-clicking a row raises LanguageClassEditRequested, and a handler that
 * applies edits causes a reload that reselects the same class and teacher.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Business;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Forms.Dialogs;

namespace SelnoVel.Stars.Forms
{
	public class LanguageClassTeacherHours : Form
	{
		/// <summary>
		/// Drives every load: Reset clears its state, TryLoad wraps the fill, and
		/// ShowWarningIfNeeded reports afterwards, always in that order inside DoSearch.
		/// </summary>
		private readonly DataLoadHelper _dataLoadHelper;

		private SplitContainer DataGridSplitter;
		private TableLayoutPanel tableLayoutPanel4;
		private Label label1;
		private Label label2;
		private AdvancedDateTimePicker dateAsOf;
		private StarsDataGridView dataGrid;
		protected SplitContainer MainSplit;
		private Button ButtonOK;
		private Label labelLocation;
		private ComboBox comboSession;
		private ComboBox comboLocation;
		private UIThreadSafeBindingSource listLANGCLASSTeacherHoursBindingSource;
		private DataSets.LanguageClassTeacherHours languageClassTeacherHours1;
		private DataSets.LanguageClassTeacherHoursTableAdapters.ListLANG_CLASSTeacherHoursTableAdapter listLANG_CLASSTeacherHoursTableAdapter;
		private DataGridViewTextBoxColumn tEACHERCODEDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn lANGCLASSCODEDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn sESSIONNODataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn tEACHERLEVELDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn mONHOURSDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn tUEHOURSDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn wEDHOURSDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn tHUHOURSDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn fRIHOURSDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn sATHOURSDataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn sUNHOURSDataGridViewTextBoxColumn1;
		private Button ExcelButton;
		private IContainer components = null;

		/// <summary>
		/// Builds the controls and the load helper only. The public constructor chains here, so
		/// both exist before any control value is set.
		/// </summary>
		private LanguageClassTeacherHours()
		{
			InitializeComponent();

			// Table adapter timeouts on this form are lifted before any fill runs.
			ExtendedTableAdapter.NoTimeoutAll(this);
			_dataLoadHelper = new DataLoadHelper(this);
		}

		/// <summary>
		/// The location is optional. A null value selects the "(All)" entry.
		/// </summary>
		public LanguageClassTeacherHours(DateTime searchDate, int? locationNo) : this()
		{
			// Setting the date here raises dateAsOf_ValueChanged, but initializing is still true,
			// so no query runs yet.
			dateAsOf.Value = searchDate;

			Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);

			StarsConfiguration.ReloadProtector protector = new StarsConfiguration.ReloadProtector(this);
			protector.AddControl(comboLocation);
			// DBNull stands for the "(All)" location. DoSearch turns it back into a null location
			// number for the query.
			comboLocation.SelectedValue = locationNo ?? (object)DBNull.Value;

			// In a single-location setup the combo and its label are hidden, but the selected
			// value still goes into every query.
			if (!Globals.Configuration.MultiLocation)
			{
				comboLocation.Visible = false;
				labelLocation.Visible = false;
			}

			// The "(All)" entry uses key -1, which SetBindingSourceFilter treats as no filter.
			comboSession.BindKvpList(Globals.Configuration.GetSessionKVPList().AddKvp(-1, "(All)"));
			comboSession.SelectedValue = -1;
		}

		public event EventHandler<EditLanguageClassEventArgs> LanguageClassEditRequested;
		/// <summary>
		/// The delegate is copied to a local first, so a handler removed between the null check and
		/// the call cannot cause a null reference.
		/// </summary>
		protected virtual void OnLanguageClassEditRequested(EditLanguageClassEventArgs args)
		{
			var handler = LanguageClassEditRequested;
			if (handler != null) handler(this, args);
		}

		/// <summary>
		/// Labels each day column with its date, both in the grid headers and in the dataset column
		/// captions, where the caption text is prefixed with "@".
		/// </summary>
		private void SetColumnHeaderText()
		{
			var monday = Util.GetMondayForWeek(dateAsOf.Value.Date);

			// set data grid view column data headers
			mONHOURSDataGridViewTextBoxColumn.HeaderText	= "Mon - " + monday.ToString("M");
			tUEHOURSDataGridViewTextBoxColumn.HeaderText	= "Tue - " + monday.AddDays(1).ToString("M");
			wEDHOURSDataGridViewTextBoxColumn.HeaderText	= "Wed - " + monday.AddDays(2).ToString("M");
			tHUHOURSDataGridViewTextBoxColumn.HeaderText	= "Thu - " + monday.AddDays(3).ToString("M");
			fRIHOURSDataGridViewTextBoxColumn.HeaderText	= "Fri - " + monday.AddDays(4).ToString("M");
			sATHOURSDataGridViewTextBoxColumn1.HeaderText	= "Sat - " + monday.AddDays(5).ToString("M");
			sUNHOURSDataGridViewTextBoxColumn1.HeaderText	= "Sun - " + monday.AddDays(6).ToString("M");

			// set dataset table data headers
			languageClassTeacherHours1.ListLANG_CLASSTeacherHours.MON_HOURSColumn.Caption	= "@Mon - " + monday.ToString("M");
			languageClassTeacherHours1.ListLANG_CLASSTeacherHours.TUE_HOURSColumn.Caption	= "@Tue - " + monday.AddDays(1).ToString("M");
			languageClassTeacherHours1.ListLANG_CLASSTeacherHours.WED_HOURSColumn.Caption	= "@Wed - " + monday.AddDays(2).ToString("M");
			languageClassTeacherHours1.ListLANG_CLASSTeacherHours.THU_HOURSColumn.Caption	= "@Thu - " + monday.AddDays(3).ToString("M");
			languageClassTeacherHours1.ListLANG_CLASSTeacherHours.FRI_HOURSColumn.Caption	= "@Fri - " + monday.AddDays(4).ToString("M");
			languageClassTeacherHours1.ListLANG_CLASSTeacherHours.SAT_HOURSColumn.Caption	= "@Sat - " + monday.AddDays(5).ToString("M");
			languageClassTeacherHours1.ListLANG_CLASSTeacherHours.SUN_HOURSColumn.Caption	= "@Sun - " + monday.AddDays(6).ToString("M");

			// For a Monday-to-Friday week the weekend grid columns are hidden and their dataset
			// captions are cleared, so only five dated days remain labelled.
			if (Globals.Configuration.OperatingWeekType == StarsDB.Enums.OperatingWeekType.MondayToFriday)
			{
				sATHOURSDataGridViewTextBoxColumn1.Visible = false;
				sUNHOURSDataGridViewTextBoxColumn1.Visible = false;

				// reset data set table column captions for weekends
				languageClassTeacherHours1.ListLANG_CLASSTeacherHours.SAT_HOURSColumn.Caption = null;
				languageClassTeacherHours1.ListLANG_CLASSTeacherHours.SUN_HOURSColumn.Caption = null;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			// The icon is set before base.OnLoad, so it is already in place when Load handlers
			// run.
			Icon = Properties.Resources.mainicon;
			base.OnLoad(e);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			// Both the date and location handlers skip while this flag is true, so setting the
			// date, location and session in the constructor causes no query. The first load
			// happens here, once the form is visible.
			initializing = false;

			DoSearch();
			// The session filter runs on the binding source over rows already loaded, so it has to
			// come after the fill. A session change alone never goes back to the database.
			SetBindingSourceFilter();
		}

		/// <summary>
		/// Reads the date and location straight from the controls. A DBNull location is passed as a
		/// null location number.
		/// </summary>
		private void DoSearch()
		{
			_dataLoadHelper.Reset();
			// ClearBeforeFill is set on the adapter, so each search replaces the rows rather than
			// appending to them.
			_dataLoadHelper.TryLoad(() => listLANG_CLASSTeacherHoursTableAdapter.Fill(languageClassTeacherHours1.ListLANG_CLASSTeacherHours,
				dateAsOf.Value.Date,
				(comboLocation.SelectedValue is DBNull) ? (int?)null : (int)comboLocation.SelectedValue),
				"Teacher Hours", 0);
			_dataLoadHelper.ShowWarningIfNeeded();
			// Headers are rebuilt after every fill because a new date can fall in a different
			// week. For example, a Wednesday date gives a Monday two days earlier, and each later
			// column adds one day to that Monday.
			SetColumnHeaderText();
		}

		private void ButtonOK_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Stays true from construction until OnShown. Handlers check it to skip work during setup.
		/// </summary>
		private bool initializing = true;
		/// <summary>
		/// A new date can fall in another week, so the rows are queried again rather than filtered.
		/// </summary>
		private void dateAsOf_ValueChanged(object sender, EventArgs e)
		{
			if (!initializing)
				DoSearch();
		}

		private void comboSession_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!initializing)
				SetBindingSourceFilter();
		}

		/// <summary>
		/// Location is a query parameter, so changing it reloads from the database, unlike a
		/// session change.
		/// </summary>
		private void comboLocation_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!initializing)
				DoSearch();
		}
		
		/// <summary>
		/// For example, a selected session value of 3 gives the filter "SESSION_NO = 3". The cast
		/// expects SelectedValue to be an int, which the key-value binding supplies.
		/// </summary>
		private void SetBindingSourceFilter()
		{
			// Index -1 means nothing is selected. Value -1 is the "(All)" entry added in the
			// constructor. Either way the filter is cleared and every session shows.
			if (comboSession.SelectedIndex == -1 || (int)comboSession.SelectedValue == -1)
				listLANGCLASSTeacherHoursBindingSource.Filter = null;
			else
				listLANGCLASSTeacherHoursBindingSource.Filter = $"SESSION_NO = {(int)comboSession.SelectedValue}";
		}
		
		private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Row index -1 is the column header row, which has no bound data row behind it.
			if (e.RowIndex == -1)
				return;

			// Each bound grid row wraps a DataRowView, and its Row is cast to the typed row to
			// reach the class, teacher and session fields.
			var row = (DataSets.LanguageClassTeacherHours.ListLANG_CLASSTeacherHoursRow)((DataRowView)dataGrid.Rows[e.RowIndex].DataBoundItem).Row;
			EditClass(row);
		}

		/// <summary>
		/// Builds the edit arguments from the clicked row and the current date, raises the event,
		/// and reloads only if a handler applied edits.
		/// </summary>
		private void EditClass(DataSets.LanguageClassTeacherHours.ListLANG_CLASSTeacherHoursRow row)
		{
			// These keys are copied before the refresh because DoSearch clears and refills the
			// table, and the old row cannot be relied on afterwards.
			var	classNo		= row.LANG_CLASS_NO;
			var	teacherNo	= row.TEACHER_NO;

			// Level and room are read as nullable through Field<int?>, so a DBNull in the row
			// comes through as null instead of throwing.
			var args = new EditLanguageClassEventArgs(row.LANG_CLASS_NO, dateAsOf.Value.Date, row.LANG_CLASS_CODE, row.Field<int?>(languageClassTeacherHours1.ListLANG_CLASSTeacherHours.LEVEL_NOColumn), row.Field<int?>(languageClassTeacherHours1.ListLANG_CLASSTeacherHours.ROOM_NOColumn), (short)row.SESSION_NO, row.LOCATION_NO);

			OnLanguageClassEditRequested(args);

			// The list is reloaded only when a handler reports that edits were applied. With no
			// subscriber nothing changes and the grid stays as it is.
			if (args.EditsApplied)
			{
				DoSearch();

				// select the same class and teacher if possible
				foreach (DataGridViewRow dataRow in dataGrid.Rows)
				{
					// Each reloaded row is matched on both class number and teacher number,
					// because one class can appear once per teacher.
					var curRow = (DataSets.LanguageClassTeacherHours.ListLANG_CLASSTeacherHoursRow)((DataRowView)dataRow.DataBoundItem).Row;
					if (curRow.LANG_CLASS_NO == classNo && curRow.TEACHER_NO == teacherNo)
					{
						// Only the first match is selected and brought into view before the loop
						// stops. If no row matches, the grid selection is left as it is.
						dataRow.Selected = true;
						dataGrid.CenterRow(dataRow.Index);
						break;
					}
				}
			}
		}

		private void dataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Columns are matched by Name through nameof, so this works only while each column's
			// Name equals its field name, as InitializeComponent sets it.
			switch (dataGrid.Columns[e.ColumnIndex].Name)
			{
				case nameof(sESSIONNODataGridViewTextBoxColumn):
					// Session numbers 1 to 8 are replaced by the configured session names. Any
					// other value keeps its raw number, because FormattingApplied stays false for
					// it.
					switch ((int)e.Value)
					{
						case 1:
							e.Value = Globals.Configuration.ClassSessions.Class1;
							e.FormattingApplied = true;
							break;

						case 2:
							e.Value = Globals.Configuration.ClassSessions.Class2;
							e.FormattingApplied = true;
							break;

						case 3:
							e.Value = Globals.Configuration.ClassSessions.Class3;
							e.FormattingApplied = true;
							break;

						case 4:
							e.Value = Globals.Configuration.ClassSessions.Class4;
							e.FormattingApplied = true;
							break;

						case 5:
							e.Value = Globals.Configuration.ClassSessions.Class5;
							e.FormattingApplied = true;
							break;

						case 6:
							e.Value = Globals.Configuration.ClassSessions.Class6;
							e.FormattingApplied = true;
							break;

						case 7:
							e.Value = Globals.Configuration.ClassSessions.Class7;
							e.FormattingApplied = true;
							break;

						case 8:
							e.Value = Globals.Configuration.ClassSessions.Class8;
							e.FormattingApplied = true;
							break;
					}
					break;
				
				default:
					break;
			}
		}

		private void ExcelButton_Click(object sender, EventArgs e)
		{
			// The workbook is built and shown inside the dialog's operation. It is disposed when
			// that operation finishes, and the dialog is disposed after it closes.
			using (var dlg = new LongRunningOperationDialog("Exporting...", () =>
			{
				// Export reads from the grid, so it follows the grid's current filter and any
				// column visibility set by SetColumnHeaderText.
				using (var document = ExcelDocument.NewWorkbook(1))
				{
					document.ExportData(dataGrid);
					document.ShowDocument();
				}
			}))
			{
				dlg.ShowDialog(this);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The binding source was created with components, so it is disposed here together with
			// the container.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the filter row above the grid and the Close and Excel buttons below it. The
		/// grid is bound through the binding source to the ListLANG_CLASSTeacherHours table.
		/// AutoGenerateColumns is off, so only the eleven listed columns appear, and the level
		/// column is hidden. Hour columns use the format "0.####", so 1.5 shows as "1.5" and 2 as
		/// "2". The adapter's ClearBeforeFill is set to true.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
			this.DataGridSplitter = new SplitContainer();
			this.tableLayoutPanel4 = new TableLayoutPanel();
			this.label1 = new Label();
			this.label2 = new Label();
			this.dateAsOf = new AdvancedDateTimePicker();
			this.comboSession = new ComboBox();
			this.labelLocation = new Label();
			this.comboLocation = new ComboBox();
			this.dataGrid = new StarsDataGridView();
			this.tEACHERCODEDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.lANGCLASSCODEDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.sESSIONNODataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.tEACHERLEVELDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.mONHOURSDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.tUEHOURSDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.wEDHOURSDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.tHUHOURSDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.fRIHOURSDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.sATHOURSDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
			this.sUNHOURSDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
			this.listLANGCLASSTeacherHoursBindingSource = new UIThreadSafeBindingSource(this.components);
			this.languageClassTeacherHours1 = new DataSets.LanguageClassTeacherHours();
			this.MainSplit = new SplitContainer();
			this.ButtonOK = new Button();
			this.listLANG_CLASSTeacherHoursTableAdapter = new DataSets.LanguageClassTeacherHoursTableAdapters.ListLANG_CLASSTeacherHoursTableAdapter();
			this.ExcelButton = new Button();
			((ISupportInitialize)(this.DataGridSplitter)).BeginInit();
			this.DataGridSplitter.Panel1.SuspendLayout();
			this.DataGridSplitter.Panel2.SuspendLayout();
			this.DataGridSplitter.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			((ISupportInitialize)(this.dataGrid)).BeginInit();
			((ISupportInitialize)(this.listLANGCLASSTeacherHoursBindingSource)).BeginInit();
			((ISupportInitialize)(this.languageClassTeacherHours1)).BeginInit();
			((ISupportInitialize)(this.MainSplit)).BeginInit();
			this.MainSplit.Panel1.SuspendLayout();
			this.MainSplit.Panel2.SuspendLayout();
			this.MainSplit.SuspendLayout();
			this.SuspendLayout();
			// 
			// DataGridSplitter
			// 
			this.DataGridSplitter.Dock = DockStyle.Fill;
			this.DataGridSplitter.FixedPanel = FixedPanel.Panel1;
			this.DataGridSplitter.Location = new Point(0, 0);
			this.DataGridSplitter.Margin = new Padding(4);
			this.DataGridSplitter.Name = "DataGridSplitter";
			this.DataGridSplitter.Orientation = Orientation.Horizontal;
			this.DataGridSplitter.Panel1.Controls.Add(this.tableLayoutPanel4);
			this.DataGridSplitter.Panel2.Controls.Add(this.dataGrid);
			this.DataGridSplitter.Size = new Size(1162, 462);
			this.DataGridSplitter.SplitterDistance = 39;
			this.DataGridSplitter.SplitterWidth = 5;
			this.DataGridSplitter.TabIndex = 2;
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.ColumnCount = 7;
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.26158F));
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 37.36921F));
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 37.36921F));
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 168F));
			this.tableLayoutPanel4.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel4.Controls.Add(this.label2, 2, 0);
			this.tableLayoutPanel4.Controls.Add(this.dateAsOf, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.comboSession, 3, 0);
			this.tableLayoutPanel4.Controls.Add(this.labelLocation, 4, 0);
			this.tableLayoutPanel4.Controls.Add(this.comboLocation, 5, 0);
			this.tableLayoutPanel4.Dock = DockStyle.Fill;
			this.tableLayoutPanel4.Location = new Point(0, 0);
			this.tableLayoutPanel4.Margin = new Padding(4);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 1;
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel4.Size = new Size(1162, 39);
			this.tableLayoutPanel4.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Anchor = AnchorStyles.Right;
			this.label1.AutoSize = true;
			this.label1.Location = new Point(78, 11);
			this.label1.Margin = new Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(38, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "Date";
			// 
			// label2
			// 
			this.label2.Anchor = AnchorStyles.Right;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(338, 11);
			this.label2.Margin = new Padding(4, 0, 4, 0);
			this.label2.Name = "label2";
			this.label2.Size = new Size(58, 17);
			this.label2.TabIndex = 0;
			this.label2.Text = "Session";
			// 
			// dateAsOf
			// 
			this.dateAsOf.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.dateAsOf.Format = DateTimePickerFormat.Short;
			this.dateAsOf.Location = new Point(124, 8);
			this.dateAsOf.Margin = new Padding(4);
			this.dateAsOf.Name = "dateAsOf";
			this.dateAsOf.Size = new Size(152, 22);
			this.dateAsOf.TabIndex = 5;
			this.dateAsOf.ValueChanged += new EventHandler(this.dateAsOf_ValueChanged);
			// 
			// comboSession
			// 
			this.comboSession.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.comboSession.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.comboSession.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.comboSession.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboSession.FormattingEnabled = true;
			this.comboSession.Location = new Point(404, 7);
			this.comboSession.Margin = new Padding(4);
			this.comboSession.Name = "comboSession";
			this.comboSession.Size = new Size(228, 24);
			this.comboSession.TabIndex = 4;
			this.comboSession.SelectedIndexChanged += new EventHandler(this.comboSession_SelectedIndexChanged);
			// 
			// labelLocation
			// 
			this.labelLocation.Anchor = AnchorStyles.Right;
			this.labelLocation.AutoSize = true;
			this.labelLocation.Location = new Point(690, 11);
			this.labelLocation.Margin = new Padding(4, 0, 4, 0);
			this.labelLocation.Name = "labelLocation";
			this.labelLocation.Size = new Size(62, 17);
			this.labelLocation.TabIndex = 0;
			this.labelLocation.Text = "Location";
			// 
			// comboLocation
			// 
			this.comboLocation.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.comboLocation.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.comboLocation.AutoCompleteSource = AutoCompleteSource.ListItems;
			this.comboLocation.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboLocation.FormattingEnabled = true;
			this.comboLocation.Location = new Point(760, 7);
			this.comboLocation.Margin = new Padding(4);
			this.comboLocation.Name = "comboLocation";
			this.comboLocation.Size = new Size(228, 24);
			this.comboLocation.TabIndex = 4;
			this.comboLocation.SelectedIndexChanged += new EventHandler(this.comboLocation_SelectedIndexChanged);
			// 
			// dataGrid
			// 
			this.dataGrid.AllowGrouping = false;
			this.dataGrid.AllowUserToAddRows = false;
			this.dataGrid.AllowUserToDeleteRows = false;
			this.dataGrid.AllowUserToOrderColumns = true;
			this.dataGrid.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = Color.LightBlue;
			this.dataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGrid.AutoGenerateColumns = false;
			this.dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGrid.BackgroundColor = SystemColors.Window;
			this.dataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGrid.Columns.AddRange(new DataGridViewColumn[] {
			this.tEACHERCODEDataGridViewTextBoxColumn,
			this.lANGCLASSCODEDataGridViewTextBoxColumn,
			this.sESSIONNODataGridViewTextBoxColumn,
			this.tEACHERLEVELDataGridViewTextBoxColumn,
			this.mONHOURSDataGridViewTextBoxColumn,
			this.tUEHOURSDataGridViewTextBoxColumn,
			this.wEDHOURSDataGridViewTextBoxColumn,
			this.tHUHOURSDataGridViewTextBoxColumn,
			this.fRIHOURSDataGridViewTextBoxColumn,
			this.sATHOURSDataGridViewTextBoxColumn1,
			this.sUNHOURSDataGridViewTextBoxColumn1});
			this.dataGrid.DataSource = this.listLANGCLASSTeacherHoursBindingSource;
			this.dataGrid.Dock = DockStyle.Fill;
			this.dataGrid.Identifier = StarsDataGridViewIdentifiers.LanguageClassTeacherHours;
			this.dataGrid.Location = new Point(0, 0);
			this.dataGrid.Margin = new Padding(4);
			this.dataGrid.MultiSelect = false;
			this.dataGrid.Name = "dataGrid";
			this.dataGrid.ReadOnly = true;
			this.dataGrid.RowHeadersVisible = false;
			this.dataGrid.RowTemplate.Height = 16;
			this.dataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGrid.Size = new Size(1162, 418);
			this.dataGrid.TabIndex = 0;
			this.dataGrid.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGrid_CellDoubleClick);
			this.dataGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGrid_CellFormatting);
			// 
			// tEACHERCODEDataGridViewTextBoxColumn
			// 
			this.tEACHERCODEDataGridViewTextBoxColumn.DataPropertyName = "TEACHER_CODE";
			this.tEACHERCODEDataGridViewTextBoxColumn.HeaderText = "Teacher";
			this.tEACHERCODEDataGridViewTextBoxColumn.Name = "tEACHERCODEDataGridViewTextBoxColumn";
			this.tEACHERCODEDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// lANGCLASSCODEDataGridViewTextBoxColumn
			// 
			this.lANGCLASSCODEDataGridViewTextBoxColumn.DataPropertyName = "LANG_CLASS_CODE";
			this.lANGCLASSCODEDataGridViewTextBoxColumn.HeaderText = "Class";
			this.lANGCLASSCODEDataGridViewTextBoxColumn.Name = "lANGCLASSCODEDataGridViewTextBoxColumn";
			this.lANGCLASSCODEDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// sESSIONNODataGridViewTextBoxColumn
			// 
			this.sESSIONNODataGridViewTextBoxColumn.DataPropertyName = "SESSION_NO";
			this.sESSIONNODataGridViewTextBoxColumn.FillWeight = 90F;
			this.sESSIONNODataGridViewTextBoxColumn.HeaderText = "Session";
			this.sESSIONNODataGridViewTextBoxColumn.Name = "sESSIONNODataGridViewTextBoxColumn";
			this.sESSIONNODataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// tEACHERLEVELDataGridViewTextBoxColumn
			// 
			this.tEACHERLEVELDataGridViewTextBoxColumn.DataPropertyName = "TEACHER_LEVEL";
			this.tEACHERLEVELDataGridViewTextBoxColumn.HeaderText = "Level";
			this.tEACHERLEVELDataGridViewTextBoxColumn.Name = "tEACHERLEVELDataGridViewTextBoxColumn";
			this.tEACHERLEVELDataGridViewTextBoxColumn.ReadOnly = true;
			this.tEACHERLEVELDataGridViewTextBoxColumn.Visible = false;
			// 
			// mONHOURSDataGridViewTextBoxColumn
			// 
			this.mONHOURSDataGridViewTextBoxColumn.DataPropertyName = "MON_HOURS";
			dataGridViewCellStyle2.Format = "0.####";
			dataGridViewCellStyle2.NullValue = null;
			this.mONHOURSDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
			this.mONHOURSDataGridViewTextBoxColumn.FillWeight = 70F;
			this.mONHOURSDataGridViewTextBoxColumn.HeaderText = "Mon";
			this.mONHOURSDataGridViewTextBoxColumn.Name = "mONHOURSDataGridViewTextBoxColumn";
			this.mONHOURSDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// tUEHOURSDataGridViewTextBoxColumn
			// 
			this.tUEHOURSDataGridViewTextBoxColumn.DataPropertyName = "TUE_HOURS";
			dataGridViewCellStyle3.Format = "0.####";
			this.tUEHOURSDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
			this.tUEHOURSDataGridViewTextBoxColumn.FillWeight = 70F;
			this.tUEHOURSDataGridViewTextBoxColumn.HeaderText = "Tue";
			this.tUEHOURSDataGridViewTextBoxColumn.Name = "tUEHOURSDataGridViewTextBoxColumn";
			this.tUEHOURSDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// wEDHOURSDataGridViewTextBoxColumn
			// 
			this.wEDHOURSDataGridViewTextBoxColumn.DataPropertyName = "WED_HOURS";
			dataGridViewCellStyle4.Format = "0.####";
			this.wEDHOURSDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
			this.wEDHOURSDataGridViewTextBoxColumn.FillWeight = 70F;
			this.wEDHOURSDataGridViewTextBoxColumn.HeaderText = "Wed";
			this.wEDHOURSDataGridViewTextBoxColumn.Name = "wEDHOURSDataGridViewTextBoxColumn";
			this.wEDHOURSDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// tHUHOURSDataGridViewTextBoxColumn
			// 
			this.tHUHOURSDataGridViewTextBoxColumn.DataPropertyName = "THU_HOURS";
			dataGridViewCellStyle5.Format = "0.####";
			this.tHUHOURSDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
			this.tHUHOURSDataGridViewTextBoxColumn.FillWeight = 70F;
			this.tHUHOURSDataGridViewTextBoxColumn.HeaderText = "Thu";
			this.tHUHOURSDataGridViewTextBoxColumn.Name = "tHUHOURSDataGridViewTextBoxColumn";
			this.tHUHOURSDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// fRIHOURSDataGridViewTextBoxColumn
			// 
			this.fRIHOURSDataGridViewTextBoxColumn.DataPropertyName = "FRI_HOURS";
			dataGridViewCellStyle6.Format = "0.####";
			this.fRIHOURSDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
			this.fRIHOURSDataGridViewTextBoxColumn.FillWeight = 70F;
			this.fRIHOURSDataGridViewTextBoxColumn.HeaderText = "Fri";
			this.fRIHOURSDataGridViewTextBoxColumn.Name = "fRIHOURSDataGridViewTextBoxColumn";
			this.fRIHOURSDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// sATHOURSDataGridViewTextBoxColumn1
			// 
			this.sATHOURSDataGridViewTextBoxColumn1.DataPropertyName = "SAT_HOURS";
			dataGridViewCellStyle7.Format = "0.####";
			this.sATHOURSDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle7;
			this.sATHOURSDataGridViewTextBoxColumn1.FillWeight = 70F;
			this.sATHOURSDataGridViewTextBoxColumn1.HeaderText = "Sat";
			this.sATHOURSDataGridViewTextBoxColumn1.Name = "sATHOURSDataGridViewTextBoxColumn1";
			this.sATHOURSDataGridViewTextBoxColumn1.ReadOnly = true;
			// 
			// sUNHOURSDataGridViewTextBoxColumn1
			// 
			this.sUNHOURSDataGridViewTextBoxColumn1.DataPropertyName = "SUN_HOURS";
			dataGridViewCellStyle8.Format = "0.####";
			this.sUNHOURSDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle8;
			this.sUNHOURSDataGridViewTextBoxColumn1.FillWeight = 70F;
			this.sUNHOURSDataGridViewTextBoxColumn1.HeaderText = "Sun";
			this.sUNHOURSDataGridViewTextBoxColumn1.Name = "sUNHOURSDataGridViewTextBoxColumn1";
			this.sUNHOURSDataGridViewTextBoxColumn1.ReadOnly = true;
			// 
			// listLANGCLASSTeacherHoursBindingSource
			// 
			this.listLANGCLASSTeacherHoursBindingSource.DataMember = "ListLANG_CLASSTeacherHours";
			this.listLANGCLASSTeacherHoursBindingSource.DataSource = this.languageClassTeacherHours1;
			// 
			// languageClassTeacherHours1
			// 
			this.languageClassTeacherHours1.DataSetName = "LanguageClassTeacherHours";
			this.languageClassTeacherHours1.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
			// 
			// MainSplit
			// 
			this.MainSplit.Dock = DockStyle.Fill;
			this.MainSplit.FixedPanel = FixedPanel.Panel2;
			this.MainSplit.IsSplitterFixed = true;
			this.MainSplit.Location = new Point(0, 0);
			this.MainSplit.Margin = new Padding(4);
			this.MainSplit.Name = "MainSplit";
			this.MainSplit.Orientation = Orientation.Horizontal;
			this.MainSplit.Panel1.Controls.Add(this.DataGridSplitter);
			this.MainSplit.Panel2.Controls.Add(this.ExcelButton);
			this.MainSplit.Panel2.Controls.Add(this.ButtonOK);
			this.MainSplit.Panel2MinSize = 32;
			this.MainSplit.Size = new Size(1162, 495);
			this.MainSplit.SplitterDistance = 462;
			this.MainSplit.SplitterWidth = 1;
			this.MainSplit.TabIndex = 3;
			// 
			// ButtonOK
			// 
			this.ButtonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.ButtonOK.Location = new Point(1058, 2);
			this.ButtonOK.Margin = new Padding(4);
			this.ButtonOK.Name = "ButtonOK";
			this.ButtonOK.Size = new Size(100, 28);
			this.ButtonOK.TabIndex = 0;
			this.ButtonOK.Text = "&Close";
			this.ButtonOK.UseVisualStyleBackColor = true;
			this.ButtonOK.Click += new EventHandler(this.ButtonOK_Click);
			// 
			// listLANG_CLASSTeacherHoursTableAdapter
			// 
			this.listLANG_CLASSTeacherHoursTableAdapter.ClearBeforeFill = true;
			// 
			// ExcelButton
			// 
			this.ExcelButton.Anchor = AnchorStyles.Top;
			this.ExcelButton.Image = Properties.Resources.EXCELMERGE_16;
			this.ExcelButton.ImageAlign = ContentAlignment.MiddleRight;
			this.ExcelButton.Location = new Point(531, 2);
			this.ExcelButton.Margin = new Padding(4);
			this.ExcelButton.Name = "ExcelButton";
			this.ExcelButton.Size = new Size(100, 28);
			this.ExcelButton.TabIndex = 3;
			this.ExcelButton.Text = "Excel";
			this.ExcelButton.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.ExcelButton.UseVisualStyleBackColor = true;
			this.ExcelButton.Click += new EventHandler(this.ExcelButton_Click);
			// 
			// LanguageClassTeacherHours
			// 
			this.AcceptButton = this.ButtonOK;
			this.AutoScaleDimensions = new SizeF(8F, 16F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1162, 495);
			this.Controls.Add(this.MainSplit);
			this.Margin = new Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(977, 269);
			this.Name = "LanguageClassTeacherHours";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Teacher Hours";
			this.DataGridSplitter.Panel1.ResumeLayout(false);
			this.DataGridSplitter.Panel2.ResumeLayout(false);
			((ISupportInitialize)(this.DataGridSplitter)).EndInit();
			this.DataGridSplitter.ResumeLayout(false);
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			((ISupportInitialize)(this.dataGrid)).EndInit();
			((ISupportInitialize)(this.listLANGCLASSTeacherHoursBindingSource)).EndInit();
			((ISupportInitialize)(this.languageClassTeacherHours1)).EndInit();
			this.MainSplit.Panel1.ResumeLayout(false);
			this.MainSplit.Panel2.ResumeLayout(false);
			((ISupportInitialize)(this.MainSplit)).EndInit();
			this.MainSplit.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
