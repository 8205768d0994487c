/*
 * Shows a list of course modules that can be searched, opened and exported. A table adapter fills
 * a dataset, and a binding source feeds that dataset to a read-only grid. The code box, name box
 * and inactive check box each store a filter fragment in a field. SetFilter joins the three
 * fragments into the binding source's Filter, so searching narrows the rows already loaded and
 * does not query again. Both action groups send their clicks to one handler. Details windows raise
 * ChangesSaved, which reloads the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SelnoVel.Stars.Business;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms
{
    internal class CourseModuleSearchWindow : ActionsWindow
    {
        /// <summary>
        /// Built over dataGrid in the constructor, so it can only be created once
        /// InitializeComponent has made the grid.
        /// </summary>
        private readonly QuickPrinter _quickPrinter;

        private ActionItemsGroup ActionsGroup;
        private ActionItemsGroup ExportGroup;
        private readonly DataLoadHelper _dataLoadHelper;
        /// <summary>
        /// This starts as "active only", matching the unchecked box. The constructor applies it
        /// through SetFilter before any text is typed.
        /// </summary>
        private String activeFilter = "IS_INACTIVE = 0";
        /// <summary>
        /// Stays null until the Name box text first changes, so the constructor's SetFilter passes
        /// null for it. An empty box later sets "" instead.
        /// </summary>
        private String nameFilter;
        private String codeFilter;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label1;
        private Button ClearButton;
        private EnterSensitiveTextBox textName;
        private SplitContainer DataGridSplitter;
        private StarsDataGridView dataGrid;
        private CourseModuleSimple courseModuleSimple;
        private UIThreadSafeBindingSource cOURSE_MODULESBindingSource;
        private DataSets.CourseModuleSimpleTableAdapters.COURSE_MODULESTableAdapter cOURSE_MODULESTableAdapter;
        private Label label2;
        private EnterSensitiveTextBox textCode;
        private CheckBox checkInactive;
        private DataGridViewAutoFilterTextBoxColumn CODEColumn;
        private DataGridViewAutoFilterTextBoxColumn NAMEColumn;
        private DataGridViewTextBoxColumn hOURSDataGridViewTextBoxColumn;
        private IContainer components = null;

        public CourseModuleSearchWindow()
        {
            // Must run first: every later step uses the grid, adapter and binding source created
            // here.
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);
            // Created before PopulateData, which loads through it.
            _dataLoadHelper = new DataLoadHelper(this);
            // dataGrid_SelectionChanged dereferences ActionsGroup, so the groups are built before
            // PopulateData puts rows into the bound grid.
            InitializeActionItems();
            _quickPrinter = new QuickPrinter(dataGrid) {Title = "Module Search Results"};
            PopulateData();
            // The filter is applied after the first load, so the initial list already hides
            // inactive modules.
            SetFilter();
        }

        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.New));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.ViewModify));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Refresh));
            ActionItemsLayout.Controls.Add(ActionsGroup);
            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            // View/Modify stays disabled until the grid reports exactly one selected row.
            ActionsGroup.DisableItem("ViewModify");

            ExportGroup = new ActionItemsGroup("Export");
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.QuickPrint));
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            // Both groups share this handler. Their item names differ, so one switch on the name
            // serves both.
            ExportGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(ExportGroup);
        }

        private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            // An item name not listed here does nothing.
            switch (e.ItemName)
            {
                case "ViewModify":
                    // CurrentRow is null when the grid shows no rows, for example when the filter
                    // hides all of them.
                    if (dataGrid.CurrentRow != null)
                    {
                        ModifyCourseModule(dataGrid.CurrentRow.Index);
                    }
                    return;

                case "New":
                    NewCourseModule();
                    return;

                case "Refresh":
                    PopulateData();
                    return;

                case "QuickPrint":
                    _quickPrinter.DoPrintPreview(this, true);
                    return;

                case "Excel":
                    // The workbook is disposed once it is shown, so it only lives for this one
                    // export.
                    using (var xlDoc = ExcelDocument.NewWorkbook(1))
                    {
                        // Exports from the grid rather than from the dataset table.
                        xlDoc.ExportData(dataGrid);
                        xlDoc.ShowDocument();
                    }
                    return;
            }
        }

        private void dataGrid_SelectionChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so the count is only 0 or 1. It is 0 when the grid has no
            // current selection.
            if (dataGrid.SelectedRows.Count == 1)
            {
                ActionsGroup.EnableItem("ViewModify");
            }
            else
            {
                ActionsGroup.DisableItem("ViewModify");
            }
        }

        /// <summary>
        /// Called by the constructor, by the Refresh button and after any details window saves.
        /// </summary>
        protected void PopulateData()
        {
            // The using block disposes the wrapper when the block ends, even if the load throws.
            using (new WaitCursorWrapper())
            {
                Globals.SetStatus("Gathering Data...");
                // ClearBeforeFill is set on the adapter, so a refresh replaces the rows instead of
                // appending duplicates.
                _dataLoadHelper.TryLoad(() => cOURSE_MODULESTableAdapter.Fill(courseModuleSimple.COURSE_MODULES), "Module List", 0);
                Globals.SetStatus("Ready");
                _dataLoadHelper.ShowWarningIfNeeded();
            }
        }


        /// <summary>
        /// Each reset fires its change handler, so clearing rebuilds the filter three times and
        /// leaves it at the active-only default.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            textName.Text = "";
            textCode.Text = "";
            checkInactive.Checked = false;
        }

        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index comes from a header double-click and is ignored.
            if (e.RowIndex >= 0)
                ModifyCourseModule(e.RowIndex);
        }

        /// <summary>
        /// Checks the index again because the button and Enter paths pass CurrentRow.Index without
        /// the double-click guard.
        /// </summary>
        private void ModifyCourseModule(int rowIndex)
        {
            if (rowIndex >= 0)
            {
                // The grid row index has to be mapped through the bound DataRowView. Once the
                // binding source is filtered or sorted, it no longer matches a position in the
                // table.
                int courseModuleId = ((CourseModuleSimple.COURSE_MODULESRow)((DataRowView)dataGrid.Rows[rowIndex].DataBoundItem).Row).COURSE_MODULE_ID;
                // An open details window for this module is reused rather than opened twice.
                var form = Globals.FindWindow<CourseModuleDetailsWindow>(courseModuleId);
                // A null result means no details window for this module id is open.
                if (form == null)
                {
                    using (new WaitCursorWrapper())
                    {
                        // Takes this window's MdiParent, so the details window opens in the same
                        // container as the search window.
                        form = new CourseModuleDetailsWindow(courseModuleId)
                        {
                            MdiParent = MdiParent
                        };
                        // Subscribed so that saving in the details window reloads this list.
                        form.ChangesSaved += mdw_ChangesSaved;
                        form.Show();
                    }
                }
                else
                {
                    // Each time an already open window is focused, ChangesSaved gains one more
                    // subscription. Repeated opens make one save refresh the list several times.
                    form.ChangesSaved += mdw_ChangesSaved;
                    form.Focus();
                }
            }
        }

        /// <summary>
        /// Opens with a null id. No FindWindow lookup happens here, so each New click opens a
        /// separate window.
        /// </summary>
        private void NewCourseModule()
        {
            using (new WaitCursorWrapper())
            {
                var form = new CourseModuleDetailsWindow(null);
                form.MdiParent = MdiParent;
                form.ChangesSaved += mdw_ChangesSaved;
                form.Show();
            }
        }

        /// <summary>
        /// Refills the whole table. The binding source keeps its Filter, so the reloaded rows still
        /// show under the current search.
        /// </summary>
        private void mdw_ChangesSaved(object sender, EventArgs e)
        {
            PopulateData();
        }

        private void SetFilter()
        {
            // Each fragment is passed as it stands, whether null, "" or a condition.
            // Util.AssembleQuery does the joining. The result is a DataView filter applied in
            // memory.
            cOURSE_MODULESBindingSource.Filter = Util.AssembleQuery(nameFilter, codeFilter, activeFilter);
        }

        /// <summary>
        /// Escapes text for a DataView LIKE pattern: '*', '%', '[' and ']' are wrapped in brackets
        /// so they match literally, and a quote is doubled so it cannot end the string literal. For
        /// example, "50%'s" becomes "50[%]''s". A null value throws here.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            // The input length is only the starting capacity. Brackets and doubled quotes make the
            // output grow past it.
            var escaped = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                switch (c)
                {
                    case '*':
                    case '%':
                    case '[':
                    case ']':
                        // For example, "a*b" becomes "a[*]b", so the star matches itself and is
                        // not a wildcard.
                        escaped.Append('[').Append(c).Append(']');
                        break;
                    case '\'':
                        escaped.Append("''");
                        break;
                    default:
                        escaped.Append(c);
                        break;
                }
            }
            return escaped.ToString();
        }

        private void textName_TextChanged(object sender, EventArgs e)
        {
            // The name is matched as a substring, so it is wrapped in '%' on both sides after
            // escaping. Escaping must come first, or the user's own '%' and '*' would act as
            // wildcards.
            nameFilter = textName.Text == "" ? "" : "NAME LIKE '%" + EscapeLikeValue(textName.Text) + "%'";
            // With name "C[1]", the fragment is "NAME LIKE '%C[[]1[]]%'".
            SetFilter();
        }

        private void anEnterSensitiveText_EnterPressed(object sender, EventArgs e)
        {
            // Enter in either search box opens the selected module only when exactly one row is
            // selected.
            if (dataGrid.SelectedRows.Count == 1)
                ModifyCourseModule(dataGrid.CurrentRow.Index);
        }

        private void textCode_TextChanged(object sender, EventArgs e)
        {
            // Code matches as a prefix only, while name matches anywhere in the text. An empty box
            // yields "", which clears this part of the filter.
            codeFilter = textCode.Text == "" ? "" : "CODE LIKE '" + EscapeLikeValue(textCode.Text) + "%'";
            // With code "AB", the fragment is "CODE LIKE 'AB%'", which matches "AB12" but not
            // "XAB".
            SetFilter();
        }

        private void checkInactive_CheckedChanged(object sender, EventArgs e)
        {
            // An empty string leaves out the inactive condition, so checking the box shows every
            // module instead of only inactive ones.
            activeFilter = checkInactive.Checked ? "" : "IS_INACTIVE = 0";
            // Reapplied right away, so toggling the box changes the visible rows without
            // reloading.
            SetFilter();
        }

        /// <summary>
        /// The binding source is created with components as its container, so disposing components
        /// also disposes it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form and binds its parts together. TopSplit, MainSplit, CloseButton and
        /// StatusBar are not declared in this class, and this method only sizes them. The grid
        /// columns bind to CODE, NAME and HOURS, the same column names the filter strings use.
        /// ClearBeforeFill is set on the adapter here. The Begin/EndInit and Suspend/ResumeLayout
        /// pairs enclose all of the setup.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var alternatingRowStyle = new DataGridViewCellStyle();
            var resources = new ComponentResourceManager(typeof(CourseModuleSearchWindow));
            DataGridSplitter = new SplitContainer();
            tableLayoutPanel4 = new TableLayoutPanel();
            ClearButton = new Button();
            label1 = new Label();
            textName = new EnterSensitiveTextBox();
            label2 = new Label();
            textCode = new EnterSensitiveTextBox();
            checkInactive = new CheckBox();
            dataGrid = new StarsDataGridView();
            CODEColumn = new DataGridViewAutoFilterTextBoxColumn();
            NAMEColumn = new DataGridViewAutoFilterTextBoxColumn();
            hOURSDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            cOURSE_MODULESBindingSource = new UIThreadSafeBindingSource(components);
            courseModuleSimple = new CourseModuleSimple();
            cOURSE_MODULESTableAdapter = new DataSets.CourseModuleSimpleTableAdapters.COURSE_MODULESTableAdapter();
            TopSplit.Panel2.SuspendLayout();
            TopSplit.SuspendLayout();
            MainSplit.Panel1.SuspendLayout();
            MainSplit.Panel2.SuspendLayout();
            MainSplit.SuspendLayout();
            DataGridSplitter.Panel1.SuspendLayout();
            DataGridSplitter.Panel2.SuspendLayout();
            DataGridSplitter.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            ((ISupportInitialize)dataGrid).BeginInit();
            ((ISupportInitialize)cOURSE_MODULESBindingSource).BeginInit();
            ((ISupportInitialize)courseModuleSimple).BeginInit();
            SuspendLayout();
            // 
            // TopSplit
            // 
            TopSplit.Margin = new Padding(5);
            TopSplit.Panel2.Controls.Add(DataGridSplitter);
            TopSplit.Size = new Size(756, 424);
            TopSplit.SplitterWidth = 7;
            // 
            // MainSplit
            // 
            MainSplit.Margin = new Padding(5);
            MainSplit.Size = new Size(756, 457);
            MainSplit.SplitterDistance = 424;
            // 
            // CloseButton
            // 
            CloseButton.Location = new Point(656, 0);
            CloseButton.Margin = new Padding(9, 7, 9, 7);
            CloseButton.Size = new Size(100, 32);
            // 
            // StatusBar
            // 
            StatusBar.Size = new Size(656, 32);
            // 
            // DataGridSplitter
            // 
            DataGridSplitter.Dock = DockStyle.Fill;
            DataGridSplitter.FixedPanel = FixedPanel.Panel1;
            DataGridSplitter.Location = new Point(0, 0);
            DataGridSplitter.Margin = new Padding(4);
            DataGridSplitter.Name = "DataGridSplitter";
            DataGridSplitter.Orientation = Orientation.Horizontal;
            DataGridSplitter.Panel1.Controls.Add(tableLayoutPanel4);
            DataGridSplitter.Panel2.Controls.Add(dataGrid);
            DataGridSplitter.Size = new Size(629, 424);
            DataGridSplitter.SplitterDistance = 89;
            DataGridSplitter.SplitterWidth = 5;
            DataGridSplitter.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            tableLayoutPanel4.ColumnCount = 3;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 104F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 187F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tableLayoutPanel4.Controls.Add(ClearButton, 2, 0);
            tableLayoutPanel4.Controls.Add(label1, 0, 1);
            tableLayoutPanel4.Controls.Add(textName, 1, 1);
            tableLayoutPanel4.Controls.Add(label2, 0, 0);
            tableLayoutPanel4.Controls.Add(textCode, 1, 0);
            tableLayoutPanel4.Controls.Add(checkInactive, 0, 2);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.Location = new Point(0, 0);
            tableLayoutPanel4.Margin = new Padding(4);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 3;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            tableLayoutPanel4.Size = new Size(629, 89);
            tableLayoutPanel4.TabIndex = 0;
            // 
            // ClearButton
            // 
            ClearButton.Anchor = AnchorStyles.Right;
            ClearButton.Location = new Point(537, 15);
            ClearButton.Margin = new Padding(7, 6, 7, 6);
            ClearButton.Name = "ClearButton";
            tableLayoutPanel4.SetRowSpan(ClearButton, 2);
            ClearButton.Size = new Size(85, 28);
            ClearButton.TabIndex = 1;
            ClearButton.Text = "&Clear";
            ClearButton.UseVisualStyleBackColor = true;
            ClearButton.Click += ClearButton_Click;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Location = new Point(4, 35);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(45, 17);
            label1.TabIndex = 0;
            label1.Text = "Name";
            // 
            // textName
            // 
            textName.Anchor = AnchorStyles.Left;
            textName.Location = new Point(108, 33);
            textName.Margin = new Padding(4);
            textName.Name = "textName";
            textName.Size = new Size(160, 22);
            textName.TabIndex = 1;
            textName.EnterPressed += anEnterSensitiveText_EnterPressed;
            textName.TextChanged += textName_TextChanged;
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Left;
            label2.AutoSize = true;
            label2.Location = new Point(4, 6);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(41, 17);
            label2.TabIndex = 0;
            label2.Text = "Code";
            // 
            // textCode
            // 
            textCode.Anchor = AnchorStyles.Left;
            textCode.Location = new Point(108, 4);
            textCode.Margin = new Padding(4);
            textCode.Name = "textCode";
            textCode.Size = new Size(160, 22);
            textCode.TabIndex = 1;
            textCode.EnterPressed += anEnterSensitiveText_EnterPressed;
            textCode.TextChanged += textCode_TextChanged;
            // 
            // checkInactive
            // 
            checkInactive.Anchor = AnchorStyles.Left;
            checkInactive.AutoSize = true;
            checkInactive.CheckAlign = ContentAlignment.MiddleRight;
            tableLayoutPanel4.SetColumnSpan(checkInactive, 2);
            checkInactive.Location = new Point(4, 63);
            checkInactive.Margin = new Padding(4);
            checkInactive.Name = "checkInactive";
            checkInactive.Size = new Size(116, 21);
            checkInactive.TabIndex = 4;
            checkInactive.Text = "Show Inactive";
            checkInactive.UseVisualStyleBackColor = true;
            checkInactive.CheckedChanged += checkInactive_CheckedChanged;
            // 
            // dataGrid
            // 
            dataGrid.AllowUserToAddRows = false;
            dataGrid.AllowUserToDeleteRows = false;
            dataGrid.AllowUserToOrderColumns = true;
            dataGrid.AllowUserToResizeRows = false;
            alternatingRowStyle.BackColor = Color.LightBlue;
            dataGrid.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            dataGrid.AutoGenerateColumns = false;
            dataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGrid.BackgroundColor = SystemColors.Window;
            dataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGrid.Columns.AddRange(new DataGridViewColumn[] {CODEColumn, NAMEColumn, hOURSDataGridViewTextBoxColumn});
            dataGrid.DataSource = cOURSE_MODULESBindingSource;
            dataGrid.Dock = DockStyle.Fill;
            dataGrid.Location = new Point(0, 0);
            dataGrid.Margin = new Padding(4);
            dataGrid.MultiSelect = false;
            dataGrid.Name = "dataGrid";
            dataGrid.ReadOnly = true;
            dataGrid.RowHeadersVisible = false;
            dataGrid.RowTemplate.Height = 18;
            dataGrid.RowTemplate.ReadOnly = true;
            dataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGrid.ShowCellToolTips = false;
            dataGrid.Size = new Size(629, 330);
            dataGrid.TabIndex = 3;
            dataGrid.CellDoubleClick += dataGrid_CellDoubleClick;
            dataGrid.SelectionChanged += dataGrid_SelectionChanged;
            // 
            // CODEColumn
            // 
            CODEColumn.DataPropertyName = "CODE";
            CODEColumn.HeaderText = "Code";
            CODEColumn.Name = "CODEColumn";
            CODEColumn.ReadOnly = true;
            // 
            // NAMEColumn
            // 
            NAMEColumn.DataPropertyName = "NAME";
            NAMEColumn.HeaderText = "Name";
            NAMEColumn.Name = "NAMEColumn";
            NAMEColumn.ReadOnly = true;
            // 
            // hOURSDataGridViewTextBoxColumn
            // 
            hOURSDataGridViewTextBoxColumn.DataPropertyName = "HOURS";
            hOURSDataGridViewTextBoxColumn.HeaderText = "Hours";
            hOURSDataGridViewTextBoxColumn.Name = "hOURSDataGridViewTextBoxColumn";
            hOURSDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // cOURSE_MODULESBindingSource
            // 
            cOURSE_MODULESBindingSource.DataMember = "COURSE_MODULES";
            cOURSE_MODULESBindingSource.DataSource = courseModuleSimple;
            // 
            // courseModuleSimple
            // 
            courseModuleSimple.DataSetName = "CourseModuleSimple";
            courseModuleSimple.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // cOURSE_MODULESTableAdapter
            // 
            cOURSE_MODULESTableAdapter.ClearBeforeFill = true;
            // 
            // CourseModuleSearchWindow
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            ClientSize = new Size(756, 457);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(5);
            MinimumSize = new Size(594, 248);
            Name = "CourseModuleSearchWindow";
            Text = "Module Search";
            TopSplit.Panel2.ResumeLayout(false);
            TopSplit.ResumeLayout(false);
            MainSplit.Panel1.ResumeLayout(false);
            MainSplit.Panel2.ResumeLayout(false);
            MainSplit.ResumeLayout(false);
            DataGridSplitter.Panel1.ResumeLayout(false);
            DataGridSplitter.Panel2.ResumeLayout(false);
            DataGridSplitter.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            ((ISupportInitialize)dataGrid).EndInit();
            ((ISupportInitialize)cOURSE_MODULESBindingSource).EndInit();
            ((ISupportInitialize)courseModuleSimple).EndInit();
            ResumeLayout(false);
        }
    }
}
