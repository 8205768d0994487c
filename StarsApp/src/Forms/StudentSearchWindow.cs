/*
 * Lets the user search students by number, name parts, nickname, email and location, shows the
 * matches in a read-only grid, and opens a details window for the chosen row or for a new student.
 * The Search button, the Enter key in any search text box and the Search action all run DoSearch.
 * DoSearch refills the STUDENT table, which the grid shows through its binding source. The
 * ViewModify action is enabled only while exactly one row is selected. Export actions print the
 * grid or send it to Excel.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.CometUI.DataImport.ViewModels;
using SelnoVel.Stars.DataImport;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Searches students on the server (P_SEARCH_STUDENT, as the student search popup does) and
    /// opens the chosen student's details.
    /// </summary>
    internal partial class StudentSearchWindow : ActionsWindow
    {
        private readonly QuickPrinter _quickPrinter;
        private readonly DataLoadHelper _dataLoadHelper;
        private ActionItemsGroup ActionsGroup;
        private ActionItemsGroup ExportGroup;

        public StudentSearchWindow()
        {
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);
            _dataLoadHelper = new DataLoadHelper(this);

            InitializeActionItems();
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
            new StarsConfiguration.ReloadProtector(this).AddControl(comboLocation);

            _quickPrinter = new QuickPrinter(dataGrid) { Title = "Student Search Results" };

            // The location label and combo box are visible only while the configuration's
            // MultiLocation is true, and the data binding keeps them in step when that value
            // changes.
            labelComboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
        }

        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");
            if (Globals.HasPermission(Permissions.StudentNew))
                ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.New));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Search));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.ViewModify));
            ActionsGroup.AddItem(new ActionButton("Import Student Data"));
            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(ActionsGroup);
            // No row is selected when the window opens, so ViewModify starts disabled;
            // dataGrid_SelectionChanged turns it on and off afterwards.
            ActionsGroup.DisableItem("ViewModify");

            ExportGroup = new ActionItemsGroup("Export");
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.QuickPrint));
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            // Both groups share one handler, which tells the items apart by their item name.
            ExportGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(ExportGroup);
        }

        private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "New":
                    ShowStudent(null);
                    break;
                case "Search":
                    DoSearch();
                    break;
                case "ViewModify":
                    // The action can still be clicked while the selection changes, so the
                    // single-row check is repeated here before a row index is used.
                    if (dataGrid.SelectedRows.Count == 1)
                        ShowStudent(dataGrid.SelectedRows[0].Index);
                    break;
                case "Import Student Data":
                    ImportStudentData();
                    break;
                case "QuickPrint":
                    _quickPrinter.DoPrintPreview(this, true);
                    break;
                case "Excel":
                    // The using block disposes the workbook object once ShowDocument returns.
                    using (ExcelDocument excel = ExcelDocument.NewWorkbook(1))
                    {
                        excel.ExportData(dataGrid);
                        excel.ShowDocument();
                    }
                    break;
            }
        }

        protected void DoSearch()
        {
            using (new WaitCursorWrapper())
            {
                Globals.SetStatus("Gathering Data...");
                // The ten empty strings fill search parameters that this window has no fields for.
                // "as int?" turns any SelectedValue that is not an int, including null, into a
                // null location.
                _dataLoadHelper.TryLoad(() => sTUDENTTableAdapter.StudentSearch(studentSimple.STUDENT,
                    textSNo.Text, textFName.Text, textMName.Text, textLName.Text,
                    "", "", "", "", "", "", "", "", "", "",
                    comboLocation.SelectedValue as int?, textNickname.Text, textEmail.Text), "Student List");
                // The status is reset before the warning is shown, so the warning does not appear
                // while "Gathering Data..." is still displayed.
                Globals.SetStatus("Ready");
                _dataLoadHelper.ShowWarningIfNeeded();
            }
        }

        /// <summary>
        /// Updates students from an Excel workbook: the user picks the sheet (when there are
        /// several), the student number column and what each column sets; each error asks whether
        /// to go on.
        /// </summary>
        private void ImportStudentData()
        {
            using (var openFileDialog = new OpenFileDialog { Filter = "Excel Workbook|*.xls;*.xlsx", Title = "Excel Import" })
            {
                if (openFileDialog.ShowDialog(this) != DialogResult.OK)
                    return;
                using (var import = new ExcelStudentImport(openFileDialog.FileName))
                {
                    import.TableSelectNeeded += (s, e) => e.SelectedTable = e.Tables.FirstOrDefault(t => MessageBox.Show(this, $"Import the sheet \"{t.Item1}\"?", "Excel Import", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                    import.DataImportError += (s, e) => e.ContinueAnyway = MessageBox.Show(this, (e.StudentNo == null ? "" : $"Student {e.StudentNo}:\n") + string.Join("\n", e.Errors) + "\n\nContinue the import?", "Excel Import", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
                    var options = import.CreateOptionsModel();
                    // The checks short-circuit: the dialog opens only when options exist, and the
                    // import runs only when the dialog returns true, since false or null cancels.
                    // The success message appears only when DoImport returns true.
                    if (options != null && new WindowsFormsInteropDataImportWindowController(this).ShowDataImportDialog(new DataImportDialogViewModel(options) { DialogTitle = "Excel Import" }) == true && import.DoImport(options))
                        MessageBox.Show(this, "The student data has been imported.", "Excel Import", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>A null row index opens a new student.</summary>
        private void ShowStudent(int? rowIndex)
        {
            int? studNo = null;
            if (rowIndex.HasValue)
                studNo = ((StudentSimple.STUDENTRow)((DataRowView)dataGrid.Rows[rowIndex.Value].DataBoundItem).Row).STUD_NO;

            // A new student, where studNo is null, always gets a fresh window. An existing
            // student's window is looked up by number and reused if it is already open.
            var window = studNo.HasValue ? Globals.FindWindow<StudentDetailsWindow>(studNo.Value) : null;
            if (window == null)
            {
                using (new WaitCursorWrapper())
                {
                    // Copying MdiParent makes the details window open inside the same MDI
                    // container as this search window.
                    window = new StudentDetailsWindow(studNo) { MdiParent = MdiParent };
                    window.Show();
                }
            }
            else
            {
                window.Focus();
            }
        }

        private void dataGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGrid.SelectedRows.Count == 1)
                ActionsGroup.EnableItem("ViewModify");
            else
                ActionsGroup.DisableItem("ViewModify");
        }

        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header gives a RowIndex of -1, which is ignored here.
            if (e.RowIndex >= 0)
                ShowStudent(e.RowIndex);
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            DoSearch();
        }

        private void anEnterSensitiveText_EnterPressed(object sender, EventArgs e)
        {
            DoSearch();
        }

        /// <summary>The location choice is left as it is.</summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            // Emptying the table also empties the grid through its binding, so results from an
            // earlier search do not remain after clearing.
            studentSimple.STUDENT.Clear();
            textSNo.Text = "";
            textFName.Text = "";
            textMName.Text = "";
            textLName.Text = "";
            textNickname.Text = "";
            textEmail.Text = "";
        }
    }
}
