/*
 * Lists accommodation-provider diary entries in a read-only grid and lets the user search, add,
 * change, delete, print and export them. DoSearch fills the Diary data set through the DIARY table
 * adapter and records the filters it used. NewDiary reads those recorded filters to decide whether
 * a new entry belongs in the current list. Inserts, updates and deletes go through stored
 * procedures on a shared queries adapter, and the local row is then changed to match rather than
 * refetched. The grid's selection handler decides which action buttons are enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsConfiguration.DataAbstraction;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.DiaryTableAdapters;
using static SelnoVel.Stars.StarsDB.Enums;
using static SelnoVel.Stars.StarsDB.Codes;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// A single click handler serves both button groups and routes each button by its name.
    /// </summary>
    internal class DiaryAccommodationProviderWindow : ActionsWindow
	{
        /// <summary>
        /// Built in the constructor after InitializeComponent, because it needs the grid to exist.
        /// </summary>
        private readonly QuickPrinter _quickPrinter;
		private ActionItemsGroup _actionsGroup, _exportGroup;
		/// <summary>
		/// Last-search state: DoSearch writes these fields and NewDiary reads them.
		/// </summary>
		private bool _searched, _usedDates;
		private DateTime _searchedDateFrom, _searchedDateTo;
		/// <summary>
		/// Holds the lookup code numbers ticked at the last search. In NewDiary, _searched is
		/// tested first, so this is never read while it is still null.
		/// </summary>
		private IList<int> _searchedCategories;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button ClearButton;
		private System.Windows.Forms.SplitContainer DataGridSplitter;
		private SelnoVel.Stars.StarsDataGridView dataGrid;
		private SelnoVel.Stars.CheckedComboBox comboCategory;
		private System.Windows.Forms.Panel DatePanel;
		private SelnoVel.Stars.AdvancedDateTimePicker ToDatePicker;
		private System.Windows.Forms.Label ToDateLabel;
		private SelnoVel.Stars.AdvancedDateTimePicker FromDatePicker;
		private System.Windows.Forms.Label FromDateLabel;
		private System.Windows.Forms.CheckBox checkDateFilter;
		private System.Windows.Forms.Panel panelDateRange;
		private SelnoVel.Stars.DataSets.Diary diary;
		private UIThreadSafeBindingSource dIARYBindingSource;
		private SelnoVel.Stars.DataSets.DiaryTableAdapters.DIARYTableAdapter dIARYTableAdapter;
		private System.Windows.Forms.DataGridViewTextBoxColumn dIARYDATEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn aTTENTIONDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn cODEDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn sUMMARYDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn FAMILY_NAME;
		private System.Windows.Forms.DataGridViewTextBoxColumn FIRST_NAMES;
		private System.Windows.Forms.DataGridViewTextBoxColumn nOTESDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn iNITDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn wHODATEDataGridViewTextBoxColumn;
		/// <summary>
		/// One adapter is shared by every stored-procedure call in this window, including the
		/// attention-user calls.
		/// </summary>
		private readonly QueriesTableAdapter _queriesTableAdapter = new QueriesTableAdapter().NoTimeout();
		private System.ComponentModel.IContainer components = null;

		public DiaryAccommodationProviderWindow()
		{
			// Runs first because the later steps use the controls and components it creates.
			InitializeComponent();
			this.NoTimeoutAll();

			InitializeActionItems();
			InitializeBindings();

            _quickPrinter = new QuickPrinter(this.dataGrid) { Title = "Accommodation Provider Diary" };
		}

		private void InitializeBindings()
		{
			// The date pickers are shown only while the filter box is ticked.
			panelDateRange.DataBindings.Add("Visible", checkDateFilter, "Checked");
			// Fills the combo with the provider diary lookup codes. DoSearch casts the combo's
			// DataSource to the wrapper type this call has to set.
			Globals.Configuration.BindCategoryCheckedComboBox(comboCategory, LookupType.Diary.Provider, "(Any)");
		}

		private void InitializeActionItems()
		{
			_actionsGroup = new ActionItemsGroup("Actions");
			// Each button is matched in ActionsGroup_ActionItemClick by its name as a string, so
			// the case labels there must match these names.
			_actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Search));
			_actionsGroup.AddItem(new ActionButton(ActionButtonStyle.ViewModify));
            // Without the own-delete permission the Delete button is never created, so the
            // selection handler's enable and disable calls for it do nothing.
            if (Globals.HasPermission(Permissions.DiaryAccomProviderOwnDelete))
			    _actionsGroup.AddItem(new ActionButton(ActionButtonStyle.Delete));
			ActionItemsLayout.Controls.Add(_actionsGroup);
			_actionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
			// ViewModify stays disabled until one row is selected (see dataGrid_SelectionChanged).
			_actionsGroup.DisableItem("ViewModify");

			_exportGroup = new ActionItemsGroup("Export");
            _exportGroup.AddItem(new ActionButton(ActionButtonStyle.QuickPrint));
            _exportGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
			_exportGroup.ActionItemClick += ActionsGroup_ActionItemClick;
			ActionItemsLayout.Controls.Add(_exportGroup);
		}

		void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
		{
			switch (e.ItemName)
			{
				case "Search":
					DoSearch();
					break;
				case "ViewModify":
					// CurrentRow is null when the grid is empty, so no dialog opens.
					if (dataGrid.CurrentRow != null)
					{
						ModifyDiary(dataGrid.CurrentRow.Index);
					}
					break;
				case "New":
					NewDiary();
					break;
				case "Delete":
					if (dataGrid.CurrentRow != null)
					{
						DeleteDiary(dataGrid.CurrentRow.Index);
					}
					break;
                case "QuickPrint":
                    _quickPrinter.DoPrintPreview(this, true);
                    break;
				case "Excel":
					// The export takes the rows and columns as they are shown in the grid, not the
					// data table.
					using (var doc = ExcelDocument.NewWorkbook(1))
					{
						doc.ExportData(dataGrid);
						doc.ShowDocument();
					}
					break;
			}
		}
		
		/// <summary>
		/// Builds a detached row with default values and lets the dialog edit it. Only on OK is it
		/// saved. On cancel the row is never added to a table, so nothing needs undoing.
		/// </summary>
		private void NewDiary()
		{
			var newRow = diary.DIARY.NewDIARYRow();
			newRow.SUMMARY = newRow.NOTES = "";
			newRow.ATTENTION = false;
			newRow.DIARY_DATE = DateTime.Now;
            // Defaults to the first lookup code of the diary category type. First throws if none
            // are configured.
            newRow.CATEGORY_NO = Globals.Configuration.DataTables.LOOKUP_CODE.First(code => code.LOOKUP_TYPE_NO == (int)LookupType.Diary.Provider).LOOKUP_CODE_NO;

			using (var box = new DiaryEntryAccommodationProvider(newRow, true))
			{
				if (box.ShowDialog(this) == DialogResult.OK)
				{
					// The insert procedure returns the new key. It must be stored on the row
					// before the attention users are inserted, since they refer to it.
					newRow.DIARY_NO = _queriesTableAdapter.P_INSERT_DIARY(newRow.DIARY_DATE, newRow.ATTENTION, newRow.SUMMARY,
						newRow.NOTES, Globals.CurrentUser.UserNo, newRow.CATEGORY_NO, newRow.CUSTOMER_NO);

                    // Attention users picked in the dialog are dropped when the ATTENTION flag
                    // ends up unticked.
                    if (newRow.ATTENTION && box.SelectedAttentionUserNos.Count > 0)
                    {
                        foreach (var userNo in box.SelectedAttentionUserNos)
                        {
                            _queriesTableAdapter.P_INSERT_DIARY_ATTENTION_USER(newRow.DIARY_NO, userNo, Globals.CurrentUser.UserNo);
                        }
                    }

					// Only added to the grid when the last search would have returned it, so the
					// list keeps matching its filters. An empty category list means "(Any)".
					// Before any search nothing is added, since _searchedCategories is still null.
					if (_searched && (!_usedDates || (newRow.DIARY_DATE >= _searchedDateFrom && newRow.DIARY_DATE <= _searchedDateTo))
						&& (!_searchedCategories.Any() || _searchedCategories.Contains(newRow.CATEGORY_NO)))
					{
						// Set here only for display; this row is not refetched from the database.
						newRow.WHO_DATE = DateTime.UtcNow;
						diary.DIARY.AddDIARYRow(newRow);
						// AcceptChanges marks the row unchanged, so the binding treats it as
						// already stored and no second insert follows.
						newRow.AcceptChanges();
					}
				}
			}
		}
		
		/// <summary>
		/// The dialog edits the bound row in place, so the grid shows the changes as they are made.
		/// </summary>
		private void ModifyDiary(int rowIndex)
		{
			if (rowIndex < 0)
				return;
			// The grid is bound through a binding source to the DIARY table, so each bound item is
			// a DataRowView that wraps a typed row.
			var row = (DataSets.Diary.DIARYRow)((DataRowView)dataGrid.Rows[rowIndex].DataBoundItem).Row;
            // Own entries need the own-modify permission and others' entries need the other-modify
            // permission. Without it the dialog opens read-only.
            bool editable = Globals.HasPermission(row.USER_NO == Globals.CurrentUser.UserNo ? Permissions.DiaryAccomProviderOwnModify : Permissions.DiaryAccomProviderOtherModify);
			// BeginEdit lets a cancelled dialog roll back every field it changed through
			// CancelEdit.
			row.BeginEdit();
            using (var box = new DiaryEntryAccommodationProvider(row, editable))
			{
				if (box.ShowDialog(this) == DialogResult.OK)
				{
					row.EndEdit();
					// HasChanges is checked after EndEdit so that opening and closing with OK does
					// no database update.
					if (row.HasChanges())
					{
						// The current user is sent as the editor, whoever wrote the entry.
						_queriesTableAdapter.P_UPDATE_DIARY(row.DIARY_NO, row.DIARY_DATE, row.ATTENTION, row.SUMMARY,
							row.NOTES, Globals.CurrentUser.UserNo, row.CATEGORY_NO);

						// WHO_DATE is set before AcceptChanges so the grid shows the edit time.
						// AcceptChanges then clears the row's changed state, so the next
						// HasChanges check starts fresh.
						row.WHO_DATE = DateTime.UtcNow;
						row.AcceptChanges();
					}

                    // Attention users are synced even when the row itself did not change, since
                    // the dialog keeps them apart from the row fields. Read-only viewers never
                    // touch them.
                    if (editable)
						SyncAttentionUsers(row.DIARY_NO, box.SelectedAttentionUserNos);
				}
				else
				{
					row.CancelEdit();
				}
			}
		}

        /// <summary>
        /// Makes the stored attention users equal the selected set. It deletes those no longer
        /// chosen, then inserts the new ones. Users in both sets are left alone, so their insert
        /// records stay. Example: stored {3,5}, selected {5,7} deletes 3 and inserts 7.
        /// </summary>
        private void SyncAttentionUsers(int diaryNo, List<int> selectedUserNos)
        {
            // Reads the stored users once, then compares them against the dialog's selection in
            // memory.
            var existingRows = _queriesTableAdapter.GetDiaryAttentionUsers(diaryNo);
            var existingUserNos = new HashSet<int>();
            foreach (DataRow row in existingRows.Rows)
                existingUserNos.Add(Convert.ToInt32(row["USER_NO"]));

            var submittedUserNos = new HashSet<int>(selectedUserNos);

            foreach (int existingUserNo in existingUserNos)
            {
                if (!submittedUserNos.Contains(existingUserNo))
                    _queriesTableAdapter.P_DELETE_DIARY_ATTENTION_USER(diaryNo, existingUserNo);
            }

            // Walks the list, not the set, so order follows the dialog. A duplicate in the list is
            // inserted twice because existingUserNos is not updated.
            foreach (int submittedUserNo in selectedUserNos)
            {
                if (!existingUserNos.Contains(submittedUserNo))
                    _queriesTableAdapter.P_INSERT_DIARY_ATTENTION_USER(diaryNo, submittedUserNo, Globals.CurrentUser.UserNo);
            }
        }

		private void DeleteDiary(int rowIndex)
		{
			if (rowIndex < 0)
				return;
			// Shares the row lookup with ModifyDiary. The current index comes from the click
			// handler.
			var row = (DataSets.Diary.DIARYRow)((DataRowView)dataGrid.Rows[rowIndex].DataBoundItem).Row;
			_queriesTableAdapter.P_DELETE_DIARY(row.DIARY_NO);
			// Delete runs after the stored procedure, so a failing call leaves the row in the
			// grid.
			row.Delete();
		}

		/// <summary>
		/// MultiSelect is off, so the count is either 0 or 1.
		/// </summary>
		private void dataGrid_SelectionChanged(object sender, EventArgs e)
		{
			if (dataGrid.SelectedRows.Count == 1)
			{
				// The row is read here because its USER_NO decides whether Delete may be enabled.
				var row = (DataSets.Diary.DIARYRow)((DataRowView)dataGrid.SelectedRows[0].DataBoundItem).Row;
				_actionsGroup.EnableItem("ViewModify");
                // Own entries can always be deleted here once the button exists. That button is
                // only added with the own-delete permission. Others' entries also need the
                // other-delete permission.
                if (row.USER_NO == Globals.CurrentUser.UserNo || Globals.HasPermission(Permissions.DiaryAccomProviderOtherDelete))
				    _actionsGroup.EnableItem("Delete");
                else
                    _actionsGroup.DisableItem("Delete");
			}
			else
			{
				// With no selection both buttons are disabled, for example after Clear empties the
				// grid.
				_actionsGroup.DisableItem("ViewModify");
				_actionsGroup.DisableItem("Delete");
			}
		}

		/// <summary>
		/// The wait cursor and the status text cover the whole database fill.
		/// </summary>
		private void DoSearch()
		{
            using(new WaitCursorWrapper())
			{
				Globals.SetStatus("Gathering Data...");
				// The DataSource is cast to the wrapper type that BindCategoryCheckedComboBox must
				// have set. No ticks gives an empty list, and that list is the value the search
				// and NewDiary read as any category.
				var selectedCategoryTypes = ((CheckedComboBoxListSelectionWrapper<CategoryInfo>)comboCategory.DataSource).Where(category => category.Selected).Select(category => category.Item.LOOKUP_CODE_NO).ToList();
				// ClearBeforeFill is set, so the table's old rows are replaced. The dates are
				// passed as null when the filter box is unticked.
				dIARYTableAdapter.FillBySearch(diary.DIARY, DiaryType.AccommodationProvider, checkDateFilter.Checked ? (DateTime?)FromDatePicker.Value : null, checkDateFilter.Checked ? (DateTime?)ToDatePicker.Value : null, selectedCategoryTypes);
				_searched = true;
				_searchedCategories = selectedCategoryTypes;
				// Both picker values are kept even when the date filter is off. _usedDates decides
				// whether NewDiary reads them.
				_searchedDateFrom = FromDatePicker.Value;
				_searchedDateTo = ToDatePicker.Value;
				_usedDates = checkDateFilter.Checked;
				Globals.SetStatus("Ready");
			}
		}

        /// <summary>
        /// Empties the grid and resets the filters. The last-search fields are not reset, so
        /// NewDiary keeps checking new entries against the previous search.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
		{
			diary.Clear();
			comboCategory.ClearSelection();
			// Unticking hides the date panel through the binding set in InitializeBindings.
			checkDateFilter.Checked = false;

			// Both dates reset to today. They stay hidden until the filter is ticked again.
			FromDatePicker.Value = ToDatePicker.Value = DateTime.Today;
		}

        /// <summary>
        /// Double-clicking the header row gives a RowIndex of -1.
        /// </summary>
        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// The check is repeated in ModifyDiary, so either caller may pass -1.
			if (e.RowIndex < 0)
				return;
			ModifyDiary(e.RowIndex);
		}

		protected override void Dispose(bool disposing)
		{
			// The components container holds the binding source, so disposing it releases that
			// too.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The grid is read-only with single full-row selection, so entries can only be changed
		/// through the dialog, and the selection handler sees at most one row. Constraint checks
		/// are off on the diary data set, and the attention column maps the values "1" and "0" to
		/// ticked and unticked.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new Container();
            var checkBoxProperties1 = new CheckBoxProperties();
            var dataGridViewCellStyle1 = new DataGridViewCellStyle();
            var dataGridViewCellStyle2 = new DataGridViewCellStyle();
            var dataGridViewCellStyle3 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiaryAccommodationProviderWindow));
            this.DataGridSplitter = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.DatePanel = new System.Windows.Forms.Panel();
            this.panelDateRange = new System.Windows.Forms.Panel();
            this.ToDatePicker = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.ToDateLabel = new System.Windows.Forms.Label();
            this.FromDatePicker = new SelnoVel.Stars.AdvancedDateTimePicker();
            this.FromDateLabel = new System.Windows.Forms.Label();
            this.checkDateFilter = new System.Windows.Forms.CheckBox();
            this.ClearButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.comboCategory = new SelnoVel.Stars.CheckedComboBox();
            this.dataGrid = new SelnoVel.Stars.StarsDataGridView();
            this.dIARYBindingSource = new UIThreadSafeBindingSource(this.components);
            this.diary = new SelnoVel.Stars.DataSets.Diary();
            this.dIARYTableAdapter = new SelnoVel.Stars.DataSets.DiaryTableAdapters.DIARYTableAdapter();
            this.dIARYDATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aTTENTIONDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cODEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sUMMARYDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FAMILY_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FIRST_NAMES = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nOTESDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iNITDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wHODATEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).BeginInit();
            this.TopSplit.Panel2.SuspendLayout();
            this.TopSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).BeginInit();
            this.MainSplit.Panel1.SuspendLayout();
            this.MainSplit.Panel2.SuspendLayout();
            this.MainSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridSplitter)).BeginInit();
            this.DataGridSplitter.Panel1.SuspendLayout();
            this.DataGridSplitter.Panel2.SuspendLayout();
            this.DataGridSplitter.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.DatePanel.SuspendLayout();
            this.panelDateRange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIARYBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diary)).BeginInit();
            this.SuspendLayout();
            // 
            // TopSplit
            // 
            this.TopSplit.Margin = new System.Windows.Forms.Padding(5);
            this.TopSplit.Panel2.Controls.Add(this.DataGridSplitter);
            this.TopSplit.Size = new System.Drawing.Size(1136, 424);
            this.TopSplit.SplitterWidth = 7;
            // 
            // MainSplit
            // 
            this.MainSplit.Margin = new System.Windows.Forms.Padding(5);
            this.MainSplit.Size = new System.Drawing.Size(1136, 457);
            this.MainSplit.SplitterDistance = 424;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(1036, 0);
            this.CloseButton.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.CloseButton.Size = new System.Drawing.Size(100, 32);
            // 
            // StatusBar
            // 
            this.StatusBar.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.StatusBar.Size = new System.Drawing.Size(1036, 32);
            // 
            // DataGridSplitter
            // 
            this.DataGridSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridSplitter.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.DataGridSplitter.Location = new System.Drawing.Point(0, 0);
            this.DataGridSplitter.Margin = new System.Windows.Forms.Padding(4);
            this.DataGridSplitter.Name = "DataGridSplitter";
            this.DataGridSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // DataGridSplitter.Panel1
            // 
            this.DataGridSplitter.Panel1.Controls.Add(this.tableLayoutPanel4);
            // 
            // DataGridSplitter.Panel2
            // 
            this.DataGridSplitter.Panel2.Controls.Add(this.dataGrid);
            this.DataGridSplitter.Size = new System.Drawing.Size(1009, 424);
            this.DataGridSplitter.SplitterDistance = 52;
            this.DataGridSplitter.SplitterWidth = 5;
            this.DataGridSplitter.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 7;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.DatePanel, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.ClearButton, 6, 0);
            this.tableLayoutPanel4.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.comboCategory, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(1009, 52);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // DatePanel
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.DatePanel, 5);
            this.DatePanel.Controls.Add(this.panelDateRange);
            this.DatePanel.Controls.Add(this.checkDateFilter);
            this.DatePanel.Location = new System.Drawing.Point(0, 26);
            this.DatePanel.Margin = new System.Windows.Forms.Padding(0);
            this.DatePanel.Name = "DatePanel";
            this.DatePanel.Size = new System.Drawing.Size(639, 26);
            this.DatePanel.TabIndex = 16;
            // 
            // panelDateRange
            // 
            this.panelDateRange.Controls.Add(this.ToDatePicker);
            this.panelDateRange.Controls.Add(this.ToDateLabel);
            this.panelDateRange.Controls.Add(this.FromDatePicker);
            this.panelDateRange.Controls.Add(this.FromDateLabel);
            this.panelDateRange.Location = new System.Drawing.Point(181, 0);
            this.panelDateRange.Margin = new System.Windows.Forms.Padding(4);
            this.panelDateRange.Name = "panelDateRange";
            this.panelDateRange.Size = new System.Drawing.Size(379, 33);
            this.panelDateRange.TabIndex = 8;
            // 
            // ToDatePicker
            // 
            this.ToDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.ToDatePicker.Location = new System.Drawing.Point(221, 1);
            this.ToDatePicker.Margin = new System.Windows.Forms.Padding(4);
            this.ToDatePicker.Name = "ToDatePicker";
            this.ToDatePicker.Size = new System.Drawing.Size(128, 22);
            this.ToDatePicker.TabIndex = 1;
            // 
            // ToDateLabel
            // 
            this.ToDateLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ToDateLabel.AutoSize = true;
            this.ToDateLabel.Location = new System.Drawing.Point(189, 6);
            this.ToDateLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ToDateLabel.Name = "ToDateLabel";
            this.ToDateLabel.Size = new System.Drawing.Size(25, 17);
            this.ToDateLabel.TabIndex = 0;
            this.ToDateLabel.Text = "To";
            // 
            // FromDatePicker
            // 
            this.FromDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.FromDatePicker.Location = new System.Drawing.Point(55, 1);
            this.FromDatePicker.Margin = new System.Windows.Forms.Padding(4);
            this.FromDatePicker.Name = "FromDatePicker";
            this.FromDatePicker.Size = new System.Drawing.Size(128, 22);
            this.FromDatePicker.TabIndex = 1;
            // 
            // FromDateLabel
            // 
            this.FromDateLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.FromDateLabel.AutoSize = true;
            this.FromDateLabel.Location = new System.Drawing.Point(11, 6);
            this.FromDateLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.FromDateLabel.Name = "FromDateLabel";
            this.FromDateLabel.Size = new System.Drawing.Size(40, 17);
            this.FromDateLabel.TabIndex = 0;
            this.FromDateLabel.Text = "From";
            // 
            // checkDateFilter
            // 
            this.checkDateFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.checkDateFilter.AutoSize = true;
            this.checkDateFilter.Location = new System.Drawing.Point(39, 3);
            this.checkDateFilter.Margin = new System.Windows.Forms.Padding(4);
            this.checkDateFilter.Name = "checkDateFilter";
            this.checkDateFilter.Size = new System.Drawing.Size(115, 21);
            this.checkDateFilter.TabIndex = 7;
            this.checkDateFilter.Text = "Filter By Date";
            this.checkDateFilter.UseVisualStyleBackColor = true;
            // 
            // ClearButton
            // 
            this.ClearButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ClearButton.Location = new System.Drawing.Point(917, 12);
            this.ClearButton.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.ClearButton.Name = "ClearButton";
            this.tableLayoutPanel4.SetRowSpan(this.ClearButton, 2);
            this.ClearButton.Size = new System.Drawing.Size(85, 28);
            this.ClearButton.TabIndex = 1;
            this.ClearButton.Text = "&Clear";
            this.ClearButton.UseVisualStyleBackColor = true;
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(35, 4);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "Category";
            // 
            // comboCategory
            // 
            this.comboCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            checkBoxProperties1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.comboCategory.CheckBoxProperties = checkBoxProperties1;
            this.tableLayoutPanel4.SetColumnSpan(this.comboCategory, 2);
            this.comboCategory.DisplayMemberSingleItem = "";
            this.comboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCategory.Enabled = true;
            this.comboCategory.FormattingEnabled = true;
            this.comboCategory.Location = new System.Drawing.Point(108, 4);
            this.comboCategory.Margin = new System.Windows.Forms.Padding(4);
            this.comboCategory.Name = "comboCategory";
            this.comboCategory.Size = new System.Drawing.Size(283, 24);
            this.comboCategory.TabIndex = 15;
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.AllowUserToOrderColumns = true;
            this.dataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
            this.dataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid.AutoGenerateColumns = false;
            this.dataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dIARYDATEDataGridViewTextBoxColumn,
            this.aTTENTIONDataGridViewTextBoxColumn,
            this.cODEDataGridViewTextBoxColumn,
            this.sUMMARYDataGridViewTextBoxColumn,
            this.FAMILY_NAME,
            this.FIRST_NAMES,
            this.nOTESDataGridViewTextBoxColumn,
            this.iNITDataGridViewTextBoxColumn,
            this.wHODATEDataGridViewTextBoxColumn});
            this.dataGrid.DataSource = this.dIARYBindingSource;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.Identifier = new Nullable<StarsDataGridViewIdentifiers>(StarsDataGridViewIdentifiers.DiaryAccommodationProvider);
            this.dataGrid.Location = new System.Drawing.Point(0, 0);
            this.dataGrid.Margin = new System.Windows.Forms.Padding(4);
            this.dataGrid.MultiSelect = false;
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.ReadOnly = true;
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.RowTemplate.Height = 20;
            this.dataGrid.RowTemplate.ReadOnly = true;
            this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.ShowCellToolTips = false;
            this.dataGrid.Size = new System.Drawing.Size(1009, 367);
            this.dataGrid.TabIndex = 0;
            this.dataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellDoubleClick);
            this.dataGrid.SelectionChanged += new System.EventHandler(this.dataGrid_SelectionChanged);
            // 
            // dIARYBindingSource
            // 
            this.dIARYBindingSource.DataMember = "DIARY";
            this.dIARYBindingSource.DataSource = this.diary;
            // 
            // diary
            // 
            this.diary.DataSetName = "Diary";
            this.diary.EnforceConstraints = false;
            this.diary.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dIARYTableAdapter
            // 
            this.dIARYTableAdapter.ClearBeforeFill = true;
            // 
            // dIARYDATEDataGridViewTextBoxColumn
            // 
            this.dIARYDATEDataGridViewTextBoxColumn.DataPropertyName = "DIARY_DATE";
            dataGridViewCellStyle2.Format = "g";
            this.dIARYDATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.dIARYDATEDataGridViewTextBoxColumn.HeaderText = "Date";
            this.dIARYDATEDataGridViewTextBoxColumn.Name = "dIARYDATEDataGridViewTextBoxColumn";
            this.dIARYDATEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // aTTENTIONDataGridViewTextBoxColumn
            // 
            this.aTTENTIONDataGridViewTextBoxColumn.DataPropertyName = "ATTENTION";
            this.aTTENTIONDataGridViewTextBoxColumn.FalseValue = "0";
            this.aTTENTIONDataGridViewTextBoxColumn.HeaderText = "Attention";
            this.aTTENTIONDataGridViewTextBoxColumn.Name = "aTTENTIONDataGridViewTextBoxColumn";
            this.aTTENTIONDataGridViewTextBoxColumn.ReadOnly = true;
            this.aTTENTIONDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.aTTENTIONDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.aTTENTIONDataGridViewTextBoxColumn.TrueValue = "1";
            // 
            // cODEDataGridViewTextBoxColumn
            // 
            this.cODEDataGridViewTextBoxColumn.DataPropertyName = "CODE";
            this.cODEDataGridViewTextBoxColumn.HeaderText = "Provider Code";
            this.cODEDataGridViewTextBoxColumn.Name = "cODEDataGridViewTextBoxColumn";
            this.cODEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sUMMARYDataGridViewTextBoxColumn
            // 
            this.sUMMARYDataGridViewTextBoxColumn.DataPropertyName = "SUMMARY";
            this.sUMMARYDataGridViewTextBoxColumn.HeaderText = "Subject";
            this.sUMMARYDataGridViewTextBoxColumn.Name = "sUMMARYDataGridViewTextBoxColumn";
            this.sUMMARYDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // FAMILY_NAME
            // 
            this.FAMILY_NAME.DataPropertyName = "FAMILY_NAME";
            this.FAMILY_NAME.HeaderText = "Family Name";
            this.FAMILY_NAME.Name = "FAMILY_NAME";
            this.FAMILY_NAME.ReadOnly = true;
            // 
            // FIRST_NAMES
            // 
            this.FIRST_NAMES.DataPropertyName = "FIRST_NAMES";
            this.FIRST_NAMES.HeaderText = "First Names";
            this.FIRST_NAMES.Name = "FIRST_NAMES";
            this.FIRST_NAMES.ReadOnly = true;
            // 
            // nOTESDataGridViewTextBoxColumn
            // 
            this.nOTESDataGridViewTextBoxColumn.DataPropertyName = "NOTES";
            this.nOTESDataGridViewTextBoxColumn.HeaderText = "Notes";
            this.nOTESDataGridViewTextBoxColumn.Name = "nOTESDataGridViewTextBoxColumn";
            this.nOTESDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // iNITDataGridViewTextBoxColumn
            // 
            this.iNITDataGridViewTextBoxColumn.DataPropertyName = "INIT";
            this.iNITDataGridViewTextBoxColumn.HeaderText = "User";
            this.iNITDataGridViewTextBoxColumn.Name = "iNITDataGridViewTextBoxColumn";
            this.iNITDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // wHODATEDataGridViewTextBoxColumn
            // 
            this.wHODATEDataGridViewTextBoxColumn.DataPropertyName = "WHO_DATE";
            dataGridViewCellStyle3.Format = "g";
            this.wHODATEDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.wHODATEDataGridViewTextBoxColumn.HeaderText = "When";
            this.wHODATEDataGridViewTextBoxColumn.Name = "wHODATEDataGridViewTextBoxColumn";
            this.wHODATEDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // DiaryAccommodationProviderWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.ClientSize = new System.Drawing.Size(1136, 457);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MinimumSize = new System.Drawing.Size(1141, 285);
            this.Name = "DiaryAccommodationProviderWindow";
            this.Text = "Diary - Accommodation Provider";
            this.TopSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TopSplit)).EndInit();
            this.TopSplit.ResumeLayout(false);
            this.MainSplit.Panel1.ResumeLayout(false);
            this.MainSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplit)).EndInit();
            this.MainSplit.ResumeLayout(false);
            this.DataGridSplitter.Panel1.ResumeLayout(false);
            this.DataGridSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridSplitter)).EndInit();
            this.DataGridSplitter.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.DatePanel.ResumeLayout(false);
            this.DatePanel.PerformLayout();
            this.panelDateRange.ResumeLayout(false);
            this.panelDateRange.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dIARYBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diary)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
