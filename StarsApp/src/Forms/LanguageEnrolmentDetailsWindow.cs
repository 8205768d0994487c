/*
 * Shows one language enrolment, chosen by the number passed to the constructor, in a window whose
 * detail controls are locked. The constructor sets up the status list and the action buttons,
 * loads everything through Populate, then locks the detail controls. Populate fills each dataset
 * table, plus a class history table read by direct SQL, through one DataLoadHelper call per
 * source. It then refreshes the caption and lets the helper show its warning. The Refresh action
 * reloads through Populate, and so does the Change Enrolment wizard when it closes with OK.
 * ShowTabPage and Show(TabPages) let callers open the window on a given tab.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using static SelnoVel.Stars.StarsDB.Enums;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Displays a language enrolment, as the module enrolment details window does for module
    /// enrolments: the enrolment with its student, course and agent, its invoices and
    /// transactions, leave, results and class history. Changes to the enrolment go through the
    /// LanguageEnrolChangeWizard.
    /// </summary>
    internal partial class LanguageEnrolmentDetailsWindow : ActionsWindow
    {
        /// <summary>
        /// Key for every query in Populate and for the student lookup; it is also kept in Tag.
        /// </summary>
        private readonly int _enrolNo;
        private readonly DataLoadHelper _dataLoadHelper;
        private ActionItemsGroup ActionsGroup;
        /// <summary>
        /// Filled by plain SQL rather than a table adapter, so Populate must clear it before each
        /// load.
        /// </summary>
        private readonly DataTable _classHistory = new DataTable("CLASS_HISTORY");

        public LanguageEnrolmentDetailsWindow(int enrolNo)
        {
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);
            _dataLoadHelper = new DataLoadHelper(this);
            _enrolNo = enrolNo;
            Tag = enrolNo;

            // Status choices come from the EnrolmentStatus enum values.
            comboStatus.BindKvpList(Util.EnumToList<int>(typeof(EnrolmentStatus), false, false));
            classHistoryBindingSource.DataSource = _classHistory;
            InitializeActionItems();
            Populate();
            SetReadOnly();
        }

        /// <summary>
        /// Each value maps to one page in ShowTabPage; a new value needs a case there, or
        /// ShowTabPage throws ArgumentException.
        /// </summary>
        public enum TabPages
        {
            Details,
            Fees,
            Leave,
            Results,
            Classes
        }

        /// <summary>The enrolment's class history: session, from and to dates, then the class code.</summary>
        public DataTable StudentClasses => _classHistory;

        /// <summary>The enrolment's leave: number, enrolment, option, name, from and to dates, in that order.</summary>
        public DataTable Enrol_H => languageEnrolDetail.ENROL_HOLIDAY.DefaultView.ToTable(false, "ENROL_HOLIDAY_NO", "ENROL_NO", "OPTION_NO", "NAME", "FROM_DATE", "TO_DATE");

        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");
            // Without this permission the button is never added, so the "Change Enrolment" case
            // below cannot be reached.
            if (Globals.HasPermission(Permissions.LangEnrolmentModify))
                ActionsGroup.AddItem(new ActionButton("Change Enrolment"));
            ActionsGroup.AddItem(new ActionButton("View Student"));
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Refresh));
            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;
            ActionItemsLayout.Controls.Add(ActionsGroup);
        }

        private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            // Cases match on item names, so they must stay in step with the buttons added in
            // InitializeActionItems.
            switch (e.ItemName)
            {
                case "Change Enrolment":
                    // The wizard receives the dataset this window already loaded, along with the
                    // enrolment number.
                    using (var wizard = new Wizards.LanguageEnrolChangeWizard(languageEnrolDetail, _enrolNo))
                    {
                        // Only an OK result reloads; a cancelled wizard leaves the shown data as
                        // it was.
                        if (wizard.ShowDialog(this) == DialogResult.OK)
                            Populate();
                    }
                    break;
                case "View Student":
                    ShowStudent();
                    break;
                case "Refresh":
                    Populate();
                    break;
            }
        }

        private void Populate()
        {
            using (new WaitCursorWrapper())
            {
                Globals.SetStatus("Gathering Data...");
                // Each source goes through its own TryLoad call with a label naming it.
                // ShowWarningIfNeeded is called only once, after all of them.
                _dataLoadHelper.TryLoad(() => lANGUAGE_ENROL_DETAILTableAdapter.Fill(languageEnrolDetail.LANGUAGE_ENROL_DETAIL, _enrolNo), "Enrolment Details");
                _dataLoadHelper.TryLoad(() => p_LIST_INVOICE_DETAILS_BY_ENROLTableAdapter.Fill(languageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROL, _enrolNo), "Invoice Details");
                _dataLoadHelper.TryLoad(() => p_LIST_TRANS_DETAILS_BY_ENROLTableAdapter.Fill(languageEnrolDetail.P_LIST_TRANS_DETAILS_BY_ENROL, _enrolNo), "Transaction Details");
                _dataLoadHelper.TryLoad(() => eNROL_HOLIDAYTableAdapter.Fill(languageEnrolDetail.ENROL_HOLIDAY, _enrolNo), "Holidays");
                _dataLoadHelper.TryLoad(() => eNGLISH_RESULTSTableAdapter.Fill(languageEnrolDetail.ENGLISH_RESULTS, _enrolNo), "English Results");
                _dataLoadHelper.TryLoad(() =>
                {
                    // DataTable.Load adds rows, and this table has no primary key to merge on.
                    // Without this Clear, each Refresh would repeat the history rows.
                    _classHistory.Clear();
                    using (var db = new StarsDB(true))
                    using (var cmd = db.NewCommand("SELECT H.SESSION_NO, H.FROM_DATE, H.TO_DATE, C.LANG_CLASS_CODE FROM ENROL_CLASS_HISTORY H INNER JOIN LANG_CLASS C ON C.LANG_CLASS_NO = H.LANG_CLASS_NO WHERE H.ENROL_NO = @ENROL_NO ORDER BY H.FROM_DATE"))
                    {
                        // The enrolment number is passed as a parameter, and rows come oldest
                        // FROM_DATE first.
                        cmd.Parameters.AddWithValue("@ENROL_NO", _enrolNo);
                        _classHistory.Load(cmd.ExecuteReader());
                    }
                }, "Class History");
                // Removed leave stays in the table with its delete date; it is not shown.
                eNROLHOLIDAYBindingSource.Filter = "DELETE_DATE IS NULL";
                // Runs after the details fill, so the caption reflects freshly loaded data.
                SetCaption();
                Globals.SetStatus("Ready");
                _dataLoadHelper.ShowWarningIfNeeded();
            }
        }

        private void SetCaption()
        {
            // If no detail row was loaded, the caption keeps its previous text.
            if (languageEnrolDetail.LANGUAGE_ENROL_DETAIL.Count == 0)
                return;
            LanguageEnrolDetail.LANGUAGE_ENROL_DETAILRow row = languageEnrolDetail.LANGUAGE_ENROL_DETAIL[0];
            // For example, STUD_NO_TEXT "S100" and COURSE_NAME "General English" give "Language
            // Enrolment - S100 <formatted name> - General English".
            Text = $"Language Enrolment - {row.STUD_NO_TEXT} {Util.FormatName(row.FNAME, row.MNAME, row.LNAME)} - {row.COURSE_NAME}";
        }

        /// <summary>The enrolment is shown, not edited, here.</summary>
        private void SetReadOnly()
        {
            // Only direct children of detailsLayout are visited; controls inside nested containers
            // keep their state. DateTimePicker has no ReadOnly, so it is disabled instead.
            foreach (Control control in detailsLayout.Controls)
            {
                if (control is TextBox textBox)
                    textBox.ReadOnly = true;
                else if (control is ReadOnlyComboBox comboBox)
                    comboBox.ReadOnly = true;
                else if (control is DateTimePicker picker)
                    picker.Enabled = false;
            }
        }

        private void ShowStudent()
        {
            // If no student is found for the enrolment, nothing happens.
            int? studNo = queriesTableAdapter.GetStudentIdByEnrolNo(_enrolNo);
            if (!studNo.HasValue)
                return;
            // An open window for the same student is focused rather than duplicated; a new one
            // shares this window's MDI parent.
            var window = Globals.FindWindow<StudentDetailsWindow>(studNo.Value);
            if (window == null)
            {
                using (new WaitCursorWrapper())
                {
                    window = new StudentDetailsWindow(studNo.Value) { MdiParent = MdiParent };
                    window.Show();
                }
            }
            else
            {
                window.Focus();
            }
        }

        public void ShowTabPage(TabPages tabPage)
        {
            TabPage displayTabPage;
            switch (tabPage)
            {
                case TabPages.Details:
                    displayTabPage = DetailsPage;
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
                    // Reached only by values outside the enum, such as a cast integer.
                    throw new ArgumentException("Invalid tab page specified.", "tabPage");
            }
            tabControl1.ShowTabPage(displayTabPage);
        }

        public void Show(TabPages tabPage)
        {
            // The tab is chosen before Show, so the window opens on that page.
            ShowTabPage(tabPage);
            Show();
        }
    }
}
