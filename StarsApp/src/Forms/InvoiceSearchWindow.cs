/*
 * Searches invoices by invoice number, student number, first and last name and an invoice or due
 * date range, lists the matches in a grid, and opens the selected invoice's enrolment. BuildQuery
 * turns the filter fields into a SearchQuery over per-invoice totals of INVOICE_DETAILS. DoSearch
 * runs that query through DataLoadHelper and binds the resulting table to the grid. The Search
 * action, the Search button and Enter in a text box all lead to DoSearch. The View action and a
 * row double-click lead to ShowInvoice, which passes the row's enrolment and course type to
 * ShowEnrolmentFees.
 */
using System;
using System.Data;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Searches invoices on the server (INVOICE_DETAILS summed per invoice), by invoice number,
    /// student and invoice or due date range, and opens the invoice's enrolment on its fees page.
    /// </summary>
    internal partial class InvoiceSearchWindow : ActionsWindow
    {
        /// <summary>
        /// Prints the grid as it is currently shown; the title is fixed when the window is
        /// constructed.
        /// </summary>
        private readonly QuickPrinter _quickPrinter;
        /// <summary>
        /// Wraps the load in DoSearch and reports problems afterwards through ShowWarningIfNeeded;
        /// the result of TryLoad decides whether the grid gets the new table.
        /// </summary>
        private readonly DataLoadHelper _dataLoadHelper;
        /// <summary>
        /// Holds Search and View; View is enabled only while exactly one row is selected (see
        /// dataGrid_SelectionChanged).
        /// </summary>
        private ActionItemsGroup ActionsGroup;
        private ActionItemsGroup ExportGroup;

        public InvoiceSearchWindow()
        {
            InitializeComponent();
            _dataLoadHelper = new DataLoadHelper(this);
            InitializeActionItems();
            // InvoiceDate is the default option, so a fresh window filters on invoice date between
            // the two pickers' values.
            comboDateOption.BindKvpList(Util.EnumToList<int>(typeof(InvoiceSearchDateOption)));
            comboDateOption.SelectedValue = (int)InvoiceSearchDateOption.InvoiceDate;
            _quickPrinter = new QuickPrinter(dataGrid) { Title = "Invoice Search Results" };
        }

        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Search));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.View));
            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(ActionsGroup);
            // View starts disabled because the grid has no selected row yet.
            ActionsGroup.DisableItem("View");

            ExportGroup = new ActionItemsGroup("Export");
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.QuickPrint));
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));
            // Both groups share one handler; their item names differ, so a single switch on
            // ItemName serves both.
            ExportGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(ExportGroup);
        }

        private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            switch (e.ItemName)
            {
                case "Search":
                    DoSearch();
                    break;
                case "View":
                    if (dataGrid.SelectedRows.Count == 1)
                        ShowInvoice(dataGrid.SelectedRows[0].Index);
                    break;
                case "QuickPrint":
                    _quickPrinter.DoPrintPreview(this, true);
                    break;
                case "Excel":
                    // The workbook is disposed when the using block ends, after ShowDocument has
                    // been called on it.
                    using (ExcelDocument excel = ExcelDocument.NewWorkbook(1))
                    {
                        excel.ExportData(dataGrid);
                        excel.ShowDocument();
                    }
                    break;
            }
        }

        internal static SearchQuery BuildQuery(string invoiceNo, string studentNo, string firstName, string lastName, InvoiceSearchDateOption dateOption, DateTime from, DateTime to)
        {
            // The inner query collapses the detail lines into one row per invoice, enrolment and
            // student, taking the earliest dates and summing the amounts. For example, invoice
            // 1001 with lines of 100 and 50 becomes one row with AMOUNT 150. The INNER JOIN leaves
            // out invoices whose student row is missing. The LEFT JOINs keep invoices that have no
            // enrolment or course type, leaving CRT_TYPE null for them.
            var query = new SearchQuery("SELECT I.INVOICE_NO, I.ENROL_NO, I.STUD_NO, I.INVOICE_DATE, I.DUE_DATE, I.AMOUNT, I.TAX_AMOUNT, S.EXT_STN, S.FNAME, S.LNAME, C.CRT_TYPE " +
                "FROM (SELECT INVOICE_NO, ENROL_NO, STUD_NO, MIN(INVOICE_DATE) AS INVOICE_DATE, MIN(DUE_DATE) AS DUE_DATE, SUM(AMOUNT) AS AMOUNT, SUM(TAX_AMOUNT) AS TAX_AMOUNT FROM INVOICE_DETAILS GROUP BY INVOICE_NO, ENROL_NO, STUD_NO) I " +
                "INNER JOIN STUDENT S ON S.STUD_NO = I.STUD_NO LEFT JOIN ENROL E ON E.ENROL_NO = I.ENROL_NO LEFT JOIN CRSE_TYPE C ON C.CRT_NO = E.CRT_NO", "I.INVOICE_NO");
            // The number filter is added only when the text parses as an int; empty or non-numeric
            // text adds no invoice-number condition.
            if (int.TryParse(invoiceNo, out int number))
                query.Equal("I.INVOICE_NO", number);
            query.Like("S.EXT_STN", studentNo, true)
                .Like("S.FNAME", firstName)
                .Like("S.LNAME", lastName);
            // Any other option, such as All, adds no date condition; the pickers are hidden for
            // All by comboDateOption_SelectedIndexChanged.
            switch (dateOption)
            {
                case InvoiceSearchDateOption.InvoiceDate:
                    query.Between("I.INVOICE_DATE", from, to);
                    break;
                case InvoiceSearchDateOption.DueDate:
                    query.Between("I.DUE_DATE", from, to);
                    break;
            }
            return query;
        }

        protected void DoSearch()
        {
            var query = BuildQuery(textInvoiceNo.Text, textSNo.Text, textFName.Text, textLName.Text,
                (InvoiceSearchDateOption)comboDateOption.SelectedValue, FromDatePicker.Value, ToDatePicker.Value);
            using (new WaitCursorWrapper())
            {
                Globals.SetStatus("Gathering Data...");
                // A new table is built on each search; if TryLoad fails, the binding source keeps
                // showing the previous results.
                var table = new DataTable("INVOICE");
                if (_dataLoadHelper.TryLoad(() =>
                {
                    using (var db = new StarsDB(true))
                    using (var cmd = query.ApplyTo(db.NewCommand()))
                        table.Load(cmd.ExecuteReader());
                }, "Invoice List"))
                    iNVOICEBindingSource.DataSource = table;
                // The status is reset and the warning check runs whether or not the load
                // succeeded.
                Globals.SetStatus("Ready");
                _dataLoadHelper.ShowWarningIfNeeded();
            }
        }

        private void ShowInvoice(int rowIndex)
        {
            DataRow row = ((DataRowView)dataGrid.Rows[rowIndex].DataBoundItem).Row;
            // An invoice opens only when its row has an int ENROL_NO and a non-null CRT_TYPE. Rows
            // whose LEFT JOINs found nothing therefore do nothing.
            if (row["ENROL_NO"] is int enrolNo && !(row["CRT_TYPE"] is DBNull))
                ShowEnrolmentFees(this, enrolNo, (FacultyType)Convert.ToInt16(row["CRT_TYPE"]));
        }

        /// <summary>
        /// Opens a language or module enrolment on its fees page, reusing an open window. Tour
        /// group enrolments have no window of their own here.
        /// </summary>
        internal static void ShowEnrolmentFees(Form owner, int enrolNo, FacultyType type)
        {
            // Any type other than Language or ModuleLessons falls through the switch, and nothing
            // opens. An already open window for the enrolment is only focused; it is not switched
            // to its Fees tab.
            switch (type)
            {
                case FacultyType.Language:
                    var languageWindow = Globals.FindWindow<LanguageEnrolmentDetailsWindow>(enrolNo);
                    if (languageWindow == null)
                    {
                        languageWindow = new LanguageEnrolmentDetailsWindow(enrolNo) { MdiParent = owner.MdiParent };
                        languageWindow.Show(LanguageEnrolmentDetailsWindow.TabPages.Fees);
                    }
                    else
                    {
                        languageWindow.Focus();
                    }
                    break;
                case FacultyType.ModuleLessons:
                    var moduleWindow = Globals.FindWindow<ModuleEnrolmentDetailsWindow>(enrolNo);
                    if (moduleWindow == null)
                    {
                        moduleWindow = new ModuleEnrolmentDetailsWindow(enrolNo) { MdiParent = owner.MdiParent };
                        moduleWindow.Show(ModuleEnrolmentDetailsWindow.TabPages.Fees);
                    }
                    else
                    {
                        moduleWindow.Focus();
                    }
                    break;
            }
        }

        private void comboDateOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While binding or clearing, the index can be -1 and SelectedValue may not hold an
            // option, so casting it would fail.
            if (comboDateOption.SelectedIndex == -1)
                return;
            bool dated = (InvoiceSearchDateOption)comboDateOption.SelectedValue != InvoiceSearchDateOption.All;
            labelFromDatePicker.Visible = FromDatePicker.Visible = dated;
            labelToDatePicker.Visible = ToDatePicker.Visible = dated;
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            DoSearch();
        }

        private void anEnterSensitiveText_EnterPressed(object sender, EventArgs e)
        {
            DoSearch();
        }

        /// <summary>
        /// Clearing resets the text and the date option but leaves the two picker values as they
        /// were.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            iNVOICEBindingSource.DataSource = null;
            textInvoiceNo.Text = "";
            textSNo.Text = "";
            textFName.Text = "";
            textLName.Text = "";
            comboDateOption.SelectedValue = (int)InvoiceSearchDateOption.InvoiceDate;
        }

        private void dataGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGrid.SelectedRows.Count == 1)
                ActionsGroup.EnableItem("View");
            else
                ActionsGroup.DisableItem("View");
        }

        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header gives RowIndex -1, which has no data row behind
            // it.
            if (e.RowIndex >= 0)
                ShowInvoice(e.RowIndex);
        }
    }
}
