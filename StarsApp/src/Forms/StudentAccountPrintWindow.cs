/*
 * Searches outstanding fee rows (the DUE table) by enrolment status, as-at date, faculty and
 * location, and shows them in a grid grouped by student or by agent. From the grid the user can
 * open, receipt, print or export the selected rows. The status combo picks which of four
 * table-adapter fill queries DoSearch runs, and the location combo filters the faculty list that
 * the search can use. Each time the grid is sorted, ResetGrouping replaces the grouper's key with
 * a StudentGroupingInfo or AgentGroupingInfo and records the choice in groupingBy. The selection,
 * double-click and action handlers read groupingBy, and check whether the current row is a group
 * row, to decide which actions are enabled and which window opens. Group rows are expanded to
 * their member DUE rows before use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;
using SelnoVel.Stars.WordTemplating;
using SelnoVel.Stars.Forms.Dialogs;

namespace SelnoVel.Stars.Forms
{
    internal partial class StudentAccountPrintWindow : ActionsWindow
    {
        /// <summary>
        /// Print-preview helper over the grid, created in the constructor and used by the
        /// QuickPrint action.
        /// </summary>
        private QuickPrinter _quickPrinter;

        /// <summary>
        /// Enrolment-status choices bound to the status combo. DoSearch maps each value to its own
        /// fill query. Current is the choice on open; the Clear button sets All.
        /// </summary>
        public enum StudentAccountPrintEnrolSearchOption
        {
            [System.ComponentModel.Description("Current")]
            Current,
            [System.ComponentModel.Description("Future")]
            Future,
            [System.ComponentModel.Description("Past")]
            Past,
            [System.ComponentModel.Description("(All)")]
            All
        }

        /// <summary>
        /// Which kind of group key the grouper currently uses. It is kept in groupingBy and read by
        /// the handlers that must treat student group rows and agent group rows differently.
        /// </summary>
        public enum GroupingMembers
        {
            Agent,
            Student
        }

        /// <summary>
        /// Group key for grouping DUE rows by student; its ToString text is the group header.
        /// Ordering follows SortMember and SortOrder, and DataSource is needed only for the
        /// amount-due total.
        /// </summary>
        public class StudentGroupingInfo : IComparable
        {
            public string StudentNoText { get; set; }
            public string FName { get; set; }
            public string MName { get; set; }
            public string LName { get; set; }
            public StudentGroupingSortMembers SortMember { get; set; }
            public DataSets.StudentAccountPrint.DUEDataTable DataSource { get; set; }
            public SortOrder SortOrder { get; set; }

            public StudentGroupingInfo()
            {
                // Defaults the sort to the student number, so a key built with no arguments still
                // has a member to compare on.
                SortMember = StudentGroupingSortMembers.StudentNo;
            }

            public StudentGroupingInfo(string StudentNoText, string FName, string MName, string LName)
                : this()
            {
                this.StudentNoText = StudentNoText;
                this.FName = FName;
                this.MName = MName;
                this.LName = LName;
            }

            public StudentGroupingInfo(string StudentNoText, string FName, string MName, string LName, DataSets.StudentAccountPrint.DUEDataTable DataSource, StudentGroupingSortMembers SortMember)
                : this(StudentNoText, FName, MName, LName)
            {
                // DataSource is the whole DUE table, not just this student's rows; GetTotalDue
                // does the filtering.
                this.DataSource = DataSource;
                this.SortMember = SortMember;
            }

            public StudentGroupingInfo(string StudentNoText, string FName, string MName, string LName, DataSets.StudentAccountPrint.DUEDataTable DataSource, StudentGroupingSortMembers SortMember, SortOrder SortOrder)
                : this(StudentNoText, FName, MName, LName, DataSource, SortMember)
            {
                this.SortOrder = SortOrder;
            }

            public override string ToString()
            {
                // The header is the student number, a dash and the formatted name. When DataSource
                // is set, the student's total due is appended in currency format; for example,
                // rows of 100 and 50 add the 150 total followed by "Outstanding".
                string retVal = StudentNoText + " - " + Util.FormatName(FName, MName, LName);
                if (DataSource != null) retVal += " (" + GetTotalDue().ToString("c") + " Outstanding)";
                return retVal;
            }

            public override bool Equals(object obj)
            {
                // Equality goes through CompareTo, so it depends on this key's SortMember and
                // SortOrder rather than on every field.
                if (!(obj is StudentGroupingInfo)) return false;

                return CompareTo((StudentGroupingInfo)obj) == 0;
            }

            public override int GetHashCode()
            {
                // Hashes the four name fields only. Each must be non-null, since calling
                // GetHashCode on a null string throws.
                return Util.CombineHashCodes(StudentNoText.GetHashCode(), FName.GetHashCode(), MName.GetHashCode(), LName.GetHashCode());
            }

            private decimal GetTotalDue()
            {
                // Sums AMOUNT_DUE over every DataSource row whose student number text and all
                // three name parts match this key. Rows of 100 and 50 give 150; no matching rows
                // give 0.
                return (from x in DataSource where (x.STUD_NO_TEXT == StudentNoText && x.FNAME == FName && x.LNAME == LName && x.MNAME == MName) select x.AMOUNT_DUE).Sum();
            }

            public int CompareTo(object obj)
            {
                // A null argument sorts this key after it, by returning 1. A key of another type
                // raises ArgumentException.
                if (obj == null) return 1;

                if (!(obj is StudentGroupingInfo)) throw new ArgumentException("Cannot compare to object of type " + obj.GetType().Name);

                return CompareTo((StudentGroupingInfo)obj);
            }

            public int CompareTo(StudentGroupingInfo rhs)
            {
                // compVal is the sign multiplier: Ascending keeps the member comparison's result
                // and Descending negates it. For example, "Brown" against "Adams" is positive when
                // ascending and negative when descending.
                int compVal = 1;
                switch (SortOrder)
                {
                    case SortOrder.Ascending:
                        compVal = 1;
                        break;
                    case SortOrder.Descending:
                        compVal = -1;
                        break;
                    case SortOrder.None:
                        compVal = 0;
                        break;
                    default:
                        break;
                }


                // Only this key's SortMember is used; the setting on rhs is ignored. AmountDue
                // needs DataSource and compares the two totals, each computed from its own key's
                // DataSource.
                switch (SortMember)
                {
                    case StudentGroupingSortMembers.StudentNo:
                        return compVal * StudentNoText.CompareTo(rhs.StudentNoText);
                    case StudentGroupingSortMembers.MName:
                        return compVal * MName.CompareTo(rhs.MName);
                    case StudentGroupingSortMembers.LName:
                        return compVal * LName.CompareTo(rhs.LName);
                    case StudentGroupingSortMembers.FName:
                        return compVal * FName.CompareTo(rhs.FName);
                    case StudentGroupingSortMembers.AmountDue:
                        if (DataSource == null) throw new NotSupportedException("DataSource is null");

                        return compVal * GetTotalDue().CompareTo(rhs.GetTotalDue());
                    default:
                        throw new ArgumentOutOfRangeException("SortMember");
                }
            }

        }

        /// <summary>
        /// Members a StudentGroupingInfo can order by. ResetGrouping picks one from the name of the
        /// sorted grid column.
        /// </summary>
        public enum StudentGroupingSortMembers
        {
            FName,
            LName,
            MName,
            StudentNo,
            AmountDue
        }

        /// <summary>
        /// Group key for grouping DUE rows by agent. ID holds AGENT_NO and is used for totals; Code
        /// and Name are used for the header and for sorting.
        /// </summary>
        public class AgentGroupingInfo : IComparable
        {
            public int ID { get; set; }

            public string Name { get; set; }

            public string Code { get; set; }

            public SortOrder SortOrder { get; set; }

            public AgentGroupingSortMembers SortMember { get; set; }

            public DataSets.StudentAccountPrint.DUEDataTable DataSource { get; set; }

            public AgentGroupingInfo()
            {
                // Defaults the sort to the agent name.
                SortMember = AgentGroupingSortMembers.Name;
            }

            public AgentGroupingInfo(int ID, string Name, string Code)
                : this()
            {
                this.ID = ID;
                this.Name = Name;
                this.Code = Code;
            }

            public AgentGroupingInfo(int ID, string Name, string Code, DataSets.StudentAccountPrint.DUEDataTable DataSource, AgentGroupingSortMembers SortMember)
                : this(ID, Name, Code)
            {
                this.DataSource = DataSource;
                this.SortMember = SortMember;
            }

            public AgentGroupingInfo(int ID, string Name, string Code, DataSets.StudentAccountPrint.DUEDataTable DataSource, AgentGroupingSortMembers SortMember, SortOrder SortOrder)
                : this(ID, Name, Code, DataSource, SortMember)
            {
                this.SortOrder = SortOrder;
            }

            public override string ToString()
            {
                // The header is the code, a dash and the name, plus the agent's total outstanding
                // when DataSource is set.
                string retVal = Code + " - " + Name;
                if (DataSource != null) retVal += " (" + GetTotalDue().ToString("c") + " Outstanding)";
                return retVal;
            }

            public override bool Equals(object obj)
            {
                if (!(obj is AgentGroupingInfo)) return false;

                return CompareTo((AgentGroupingInfo)obj) == 0;
            }

            public override int GetHashCode()
            {
                // Name and Code must be non-null here, or GetHashCode throws.
                return Util.CombineHashCodes(Name.GetHashCode(), ID.GetHashCode(), Code.GetHashCode());
            }

            private decimal GetTotalDue()
            {
                // Sums AMOUNT_DUE over the DataSource rows whose AGENT_NO equals ID, across all
                // students.
                return (from x in DataSource where (x.AGENT_NO == ID) select x.AMOUNT_DUE).Sum();
            }

            public int CompareTo(object obj)
            {
                if (obj == null) return 1;

                if (!(obj is AgentGroupingInfo)) throw new ArgumentException("Cannot compare to object of type " + obj.GetType().Name);

                return CompareTo((AgentGroupingInfo)obj);
            }

            public int CompareTo(AgentGroupingInfo rhs)
            {
                // Same sign rule as StudentGroupingInfo.CompareTo. Compares by Name, Code or total
                // due; the total needs DataSource or NotSupportedException is thrown.
                int compVal = 1;
                switch (SortOrder)
                {
                    case SortOrder.Ascending:
                        compVal = 1;
                        break;
                    case SortOrder.Descending:
                        compVal = -1;
                        break;
                    case SortOrder.None:
                        compVal = 0;
                        break;
                    default:
                        break;
                }


                switch (SortMember)
                {
                    case AgentGroupingSortMembers.Name:
                        return compVal * Name.CompareTo(rhs.Name);
                    case AgentGroupingSortMembers.Code:
                        return compVal * Code.CompareTo(rhs.Code);
                    case AgentGroupingSortMembers.AmountDue:
                        if (DataSource == null) throw new NotSupportedException("DataSource is null");

                        return compVal * GetTotalDue().CompareTo(rhs.GetTotalDue());
                    default:
                        throw new ArgumentOutOfRangeException("SortMember");
                }
            }
        }

        /// <summary>
        /// Members an AgentGroupingInfo can order by. ResetGrouping chooses Code or Name depending
        /// on which agent column is sorted.
        /// </summary>
        public enum AgentGroupingSortMembers
        {
            Code,
            Name,
            AmountDue
        }

        /// <summary>
        /// Action groups built in InitializeActionItems. The selection handler enables and disables
        /// their items by name.
        /// </summary>
        ActionItemsGroup ActionsGroup;
        ActionItemsGroup ExportGroup;
        ActionItemsGroup ViewGroup;

        /// <summary>
        /// Runs the faculty load through TryLoad and then reports any failure through
        /// ShowWarningIfNeeded.
        /// </summary>
        private readonly DataLoadHelper _dataLoadHelper;

        /// <summary>
        /// Groups the grid's rows. Its key is set in InitializeGrouping and replaced after each
        /// sort by ResetGrouping.
        /// </summary>
        private DataGridViewGrouper grouper;

        /// <summary>
        /// Starts as Student to match the student key set in InitializeGrouping; ResetGrouping
        /// keeps it in step afterwards.
        /// </summary>
        GroupingMembers groupingBy = GroupingMembers.Student;

        public StudentAccountPrintWindow()
        {
            // The designer's controls, dataset and table adapters must exist before any step below
            // touches them.
            InitializeComponent();

            ExtendedTableAdapter.NoTimeoutAll(this);

            // Must be created before PopulateFaculties, which loads through it.
            _dataLoadHelper = new DataLoadHelper(this);

            InitializeActionItems();

            // The location and status combos are bound before the faculties load;
            // PopulateFaculties then clears the faculty selection.
            InitializeBindings();
            PopulateFaculties();

            InitializeGrouping();

            // The quick printer wraps the grid itself, so the preview shows the grid's current
            // rows and grouping.
            _quickPrinter = new QuickPrinter(dataGrid);
            _quickPrinter.Title = "Outstanding Fees Search Results";

            // The location label and combo are visible only while the configuration's
            // MultiLocation property is true, through data binding.
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
        }

        private void comboLocation_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no item is selected, so the faculty filter is left as it
            // is.
            if (comboLocation.SelectedIndex == -1) return;

            // A DBNull value becomes null, meaning no specific location; any other value is the
            // location number.
            int? locationNo = (comboLocation.SelectedValue is DBNull) ? (int?)null : (int)comboLocation.SelectedValue;

            if (!locationNo.HasValue)
            {
                // With no location chosen, only faculties without a location remain listed, and
                // the faculty combo is disabled.
                cRSETYPEBindingSource.Filter = "LOCATION_NO IS NULL";

                comboFaculty.Enabled = false;
            }
            else
            {
                // For location 3 the filter reads "LOCATION_NO IS NULL OR LOCATION_NO = 3".
                // Faculties with no location stay listed alongside that location's own faculties.
                cRSETYPEBindingSource.Filter = "LOCATION_NO IS NULL OR LOCATION_NO = " + locationNo.Value.ToString();

                comboFaculty.Enabled = true;
            }

            // Clears the faculty so a faculty from another location does not stay selected under
            // the new filter. DoSearch then passes a null faculty.
            comboFaculty.SelectedValue = DBNull.Value;
        }

        private void InitializeGrouping()
        {
            // Grouping starts by student. Each DUE row view is turned into a StudentGroupingInfo
            // key that sorts on last name.
            grouper = new DataGridViewGrouper(dataGrid);

            grouper.SetGroupOn(o =>
            {
                var dataRow = (DataSets.StudentAccountPrint.DUERow)((DataRowView)o).Row;

                return new StudentGroupingInfo(dataRow.STUD_NO_TEXT, dataRow.FNAME, dataRow.MNAME, dataRow.LNAME, studentAccountPrint.DUE, StudentGroupingSortMembers.LName);
            });

            // Group headers omit the row count.
            grouper.ShowCount = false;
        }

        /// <summary>
        /// Regroups the student account print data grid according to the currently sorted column
        /// </summary>
        private void ResetGrouping()
        {
            // Sorting either agent column groups by agent. Every other column, including ones with
            // no grouping meaning such as Course Name, falls back to student grouping.
            if (dataGrid.SortedColumn.Name == "aGENTCODEDataGridViewTextBoxColumn" || dataGrid.SortedColumn.Name == "aGENTNAMEDataGridViewTextBoxColumn")
            {
                groupingBy = GroupingMembers.Agent;

                AgentGroupingSortMembers sortMember;

                // The grid's sort direction becomes the group order, so sorting Agent Name
                // descending lists agent groups by name in descending order.
                SortOrder sortOrder = dataGrid.SortOrder;

                switch (dataGrid.SortedColumn.Name)
                {
                    case "aGENTCODEDataGridViewTextBoxColumn":
                        sortMember = AgentGroupingSortMembers.Code;
                        break;
                    case "aGENTNAMEDataGridViewTextBoxColumn":
                        sortMember = AgentGroupingSortMembers.Name;
                        break;
                    default:
                        sortMember = AgentGroupingSortMembers.Name;
                        sortOrder = SortOrder.Ascending;
                        break;
                }

                // The lambda captures this call's sortMember and sortOrder, so each sort installs
                // a new key carrying the new settings.
                grouper.SetGroupOn((o =>
                {
                    DataSets.StudentAccountPrint.DUERow dataRow = (DataSets.StudentAccountPrint.DUERow)((DataRowView)o).Row;

                    return new AgentGroupingInfo(dataRow.AGENT_NO, dataRow.AGENT_NAME, dataRow.AGENT_CODE, studentAccountPrint.DUE, sortMember, sortOrder);
                }));
            }
            else
            {
                groupingBy = GroupingMembers.Student;

                StudentGroupingSortMembers sortMember;

                SortOrder sortOrder = dataGrid.SortOrder;

                // Columns with no matching member, such as Due Date or Faculty, group by last name
                // ascending whatever the grid's direction.
                switch (dataGrid.SortedColumn.Name)
                {
                    case "LNAMEColumn":
                        sortMember = StudentGroupingSortMembers.LName;
                        break;
                    case "MNAMEColumn":
                        sortMember = StudentGroupingSortMembers.MName;
                        break;
                    case "FNAMEColumn":
                        sortMember = StudentGroupingSortMembers.FName;
                        break;
                    case "aMOUNTDUEDataGridViewTextBoxColumn":
                        sortMember = StudentGroupingSortMembers.AmountDue;
                        break;
                    case "STUD_NO_TEXTColumn":
                        sortMember = StudentGroupingSortMembers.StudentNo;
                        break;
                    default:
                        sortMember = StudentGroupingSortMembers.LName;
                        sortOrder = SortOrder.Ascending;
                        break;
                }

                grouper.SetGroupOn((o =>
                {
                    DataSets.StudentAccountPrint.DUERow dataRow = (DataSets.StudentAccountPrint.DUERow)((DataRowView)o).Row;

                    return new StudentGroupingInfo(dataRow.STUD_NO_TEXT, dataRow.FNAME, dataRow.MNAME, dataRow.LNAME, studentAccountPrint.DUE, sortMember, sortOrder);
                }));

            }
        }

        private void dataGrid_Sorted(object sender, EventArgs e)
        {
            // Regroups after every sort, so the group order follows the sorted column.
            ResetGrouping();
        }

        private void InitializeBindings()
        {
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);

            // The status combo lists every enum value, and Current is the starting choice.
            comboStatus.BindKvpList(Util.EnumToList<StudentAccountPrintEnrolSearchOption>(typeof(StudentAccountPrintEnrolSearchOption), false, false));
            comboStatus.SelectedValue = StudentAccountPrintEnrolSearchOption.Current;

            StarsConfiguration.ReloadProtector protector = new StarsConfiguration.ReloadProtector(this);

            protector.AddControl(comboLocation);
        }

        private void PopulateFaculties()
        {
            // Fills CRSE_TYPE, the faculty combo's source through cRSETYPEBindingSource, inside
            // TryLoad under the label "Faculty List". Any load warning is shown afterwards.
            _dataLoadHelper.TryLoad(() => cRSE_TYPETableAdapter.Fill(studentAccountPrint.CRSE_TYPE), "Faculty List");
            _dataLoadHelper.ShowWarningIfNeeded();

            // Starts with no faculty selected, which DoSearch sends as a null faculty.
            comboFaculty.SelectedValue = DBNull.Value;
        }

        /// <summary>
        /// Builds the Actions, View and Export groups. Receipt, Excel and Word start disabled until
        /// the selection handler enables them. The Student, Agent and Word buttons are added only
        /// when the user has the matching permission.
        /// </summary>
        private void InitializeActionItems()
        {
            ActionsGroup = new ActionItemsGroup("Actions");
            ActionsGroup.AddItem(new ActionButton(ActionButtonStyle.Search));
            ActionsGroup.AddItem(new ActionButton("Receipt") { Enabled = false });

            ActionItemsLayout.Controls.Add(ActionsGroup);

            // All three groups share this one click handler, which switches on the item name.
            ActionsGroup.ActionItemClick += ActionsGroup_ActionItemClick;

            ViewGroup = new ActionItemsGroup("View");

            if (Globals.HasPermission(Permissions.Student))
                ViewGroup.AddItem(new ActionButton("Student"));

            ViewGroup.AddItem(new ActionButton("Enrolment", "Enrolment(s)"));

            if (Globals.HasPermission(Permissions.Agent))
                ViewGroup.AddItem(new ActionButton("Agent"));

            ViewGroup.ActionItemClick += ActionsGroup_ActionItemClick;

            ActionItemsLayout.Controls.Add(ViewGroup);

            ExportGroup = new ActionItemsGroup("Export");
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.QuickPrint));
            ExportGroup.AddItem(new ActionButton(ActionButtonStyle.Excel));

            if (Globals.HasPermission(Permissions.WordMerge))
                ExportGroup.AddItem(new ActionButton(ActionButtonStyle.Word));

            ExportGroup.DisableItem("Excel");
            ExportGroup.DisableItem("Word");

            ExportGroup.ActionItemClick += ActionsGroup_ActionItemClick;

            ActionItemsLayout.Controls.Add(ExportGroup);
        }

        private void ActionsGroup_ActionItemClick(object sender, ActionItemClickArgs e)
        {
            // Row actions work on the grid's current row and do nothing without one. Word needs at
            // least one selected row. Excel exports the whole DUE table, whatever the selection or
            // grouping.
            switch (e.ItemName)
            {
                case "Receipt":
                    if (dataGrid.CurrentRow != null)
                    {
                        DoReceipt(dataGrid.CurrentRow.Index);
                    }
                    break;
                case "Student":
                    if (dataGrid.CurrentRow != null)
                    {
                        ShowStudent(dataGrid.CurrentRow.Index);
                    }
                    break;
                case "Enrolment":
                    if (dataGrid.CurrentRow != null)
                    {
                        ShowEnrolment(dataGrid.CurrentRow.Index);
                    }
                    break;
                case "Agent":
                    if (dataGrid.CurrentRow != null)
                    {
                        ShowAgent(dataGrid.CurrentRow.Index);
                    }
                    break;
                case "Search":
                    DoSearch();
                    break;
                case "QuickPrint":
                    _quickPrinter.DoPrintPreview(this, true);
                    break;
                case "Excel":
                    using (var doc = ExcelDocument.NewWorkbook())
                    {
                        doc.ExportData(studentAccountPrint.DUE);
                        doc.ShowDocument();
                    }
                    break;
                case "Word":
                    if (dataGrid.SelectedRows.Count > 0)
                        DoWordMerge();
                    break;
            }
        }

        /// <summary>
        /// Merges the selected enrolments into each chosen template. For each template, all the
        /// enrolment documents are combined into one, which is shown or saved as a PDF. Nothing
        /// happens unless the dialog returns OK with at least one template. Problems are recorded
        /// in the WordMergeHelper and summarised at the end.
        /// </summary>
        private void DoWordMerge()
        {
            var options = new WordMergeOptionsDialog((short)StarsDB.Codes.WordTemplates.Enrolment);

            if (options.ShowDialog(this) == DialogResult.OK && options.SelectedTemplates.Count > 0)
            {
                using (new WaitCursorWrapper())
                {
                    Globals.SetStatus("Starting Microsoft Word...");

                    var wmh = new WordMergeHelper(this);

                    var outputFormat = options.SelectedOutputFormat;

                    foreach (var t in options.SelectedTemplates)
                    {
                        using (var tf = Globals.TemplateProvider.GetTemplate(t))
                        {
                            // The first merged document becomes the combined one and later
                            // documents are merged into it. It is reset for each template.
                            WordDocument combinedDoc = null;

                            // Each selected row becomes its DUE rows: a group row gives all its
                            // members, a plain row gives itself. These are projected to enrolment,
                            // student and nullable agent numbers. Distinct keeps one entry per
                            // enrolment even when it has several fee rows, and the list is ordered
                            // by student, then enrolment. For example, a student group with three
                            // fee rows on enrolment 10 and one on enrolment 11 yields two
                            // documents, 10 then 11.
                            foreach (var v in (from row in dataGrid.SelectedRows.Cast<DataGridViewRow>().Select(row => new { r = row, o = row.DataBoundItem }).Select(a => (a.o is IGroupRow) ? (from x in ((IGroupRow)a.o).Rows.Cast<DataRowView>().Select(x => (DataSets.StudentAccountPrint.DUERow)x.Row) select x) : new DataSets.StudentAccountPrint.DUERow[] { (DataSets.StudentAccountPrint.DUERow)((DataRowView)a.o).Row })
                                   from dataRow in row
                                   select new { ENROL_NO = dataRow.ENROL_NO, STUD_NO = dataRow.STUD_NO, AGENT_NO = !dataRow.IsAGENT_NONull() ? (int?)dataRow.AGENT_NO : null }).Distinct().OrderBy(x => x.STUD_NO).ThenBy(x => x.ENROL_NO))
                            {
                                var info = new { v.ENROL_NO, v.STUD_NO, v.AGENT_NO };

                                string eTitle = string.Format("Enrolment #{0}", info.ENROL_NO);

                                WordDocument document = null;

                                try
                                {
                                    // A template that cannot be opened is recorded against this
                                    // enrolment, and the loop moves on to the next enrolment.
                                    document = tf.CreateWordDocument();
                                }
                                catch (Exception ex)
                                {
                                    wmh.RecordIssue(eTitle, "Template's gone AWOL! Check it exists and isn't corrupted 📂", ex);
                                    continue;
                                }

                                if (document != null)
                                {
                                    // TryMerge runs the merge steps, records any failure under the
                                    // enrolment title, and reports whether the steps succeeded.
                                    bool success = wmh.TryMerge(() =>
                                    {
                                        Globals.SetStatus("Exporting Data...");

                                        //build bookmarks
                                        var bookmarks = Bookmarks.EnrolBookmarks(info.ENROL_NO, info.STUD_NO, info.AGENT_NO);

                                        //Merge regular bookmarks
                                        document.DoBookmarkMerge(bookmarks);

                                        //Merge Table bookmarks
                                        document.DoTableBookmarkMerge(TableBookmarks.EnrolTableBookmarks(info.ENROL_NO, info.STUD_NO, info.AGENT_NO));

                                        // add out of set photos
                                        if (bookmarks.LastFamilyNo.HasValue) document.DoPhotoBookmarkMerge(PhotoBookmarks.FamilyPhotoBookmarks(bookmarks.LastFamilyNo.Value));

                                        //add to combined doc, or make it the combined doc if it is empty
                                        if (combinedDoc == null) combinedDoc = document;
                                        else document.MergeDocumentInto(combinedDoc, true);

                                    }, eTitle);

                                    // A document whose merge failed is shown on its own; any error
                                    // raised while showing it is ignored.
                                    if (!success)
                                    {
                                        try { document.ShowDocument(); }
                                        catch { }
                                    }
                                }
                            }

                            if (combinedDoc != null)
                            {
                                try
                                {
                                    // PDF output asks for a file name for each template.
                                    // Cancelling saves nothing, and the combined document is
                                    // closed either way.
                                    if (outputFormat == WordMergeOutputFormat.Pdf)
                                    {
                                        using (SaveFileDialog d = new SaveFileDialog())
                                        {
                                            d.Title = "Save PDF - " + t.TEMPLATE_NAME;
                                            d.Filter = "PDF Files (*.pdf)|*.pdf";
                                            d.DefaultExt = "pdf";

                                            d.FileName = "Student Accounts - " + t.TEMPLATE_NAME;

                                            if (d.ShowDialog(this) == DialogResult.OK)
                                            {
                                                combinedDoc.SaveAsPdf(d.FileName);
                                            }
                                        }

                                        combinedDoc.Close();
                                    }
                                    else
                                    {
                                        combinedDoc.ShowDocument();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Failures while saving or showing the combined document are
                                    // recorded rather than stopping the remaining templates.
                                    wmh.RecordIssue("Combined Document", "Word's being stubborn - couldn't process the final document! 📄", ex);
                                }
                            }
                        }
                    }

                    Globals.SetStatus("Ready");

                    // The issue summary appears after all templates are done, and only when the
                    // helper recorded something.
                    wmh.ShowSummaryIfNeeded();
                }
            }
        }

        /// <summary>
        /// Opens the rowIndex'th row's student in a StudentDetailsWindow
        /// </summary>
        /// <exception cref="InvalidOperationException">If the user attempts to view a student based on an agent grouping</exception>
        private void ShowStudent(int rowIndex)
        {
            // A negative index has no row to open.
            if (rowIndex < 0) return;

            var dataGridRow = dataGrid.Rows[rowIndex];

            var dataBoundItem = dataGridRow.DataBoundItem;

            int stuNo;

            // For a group row the student comes from its first member row. Under student grouping
            // every member shares the same student key, so the first row stands for the whole
            // group.
            if (dataBoundItem is IGroupRow)
            {
                if (groupingBy != GroupingMembers.Student) throw new InvalidOperationException("Cannot show student while agent group row is selected");

                var dataRow = (DataSets.StudentAccountPrint.DUERow)((DataRowView)((IGroupRow)dataBoundItem).Rows.First()).Row;

                stuNo = dataRow.STUD_NO;
            }
            else
            {
                var dataRow = (DataSets.StudentAccountPrint.DUERow)((DataRowView)dataBoundItem).Row;

                stuNo = dataRow.STUD_NO;
            }

            // Focuses an already open details window for this student if one is found. Otherwise
            // it opens a new MDI child under this window's parent.
            var child = Globals.FindWindow<StudentDetailsWindow>(stuNo);

            if (child == null)
            {
                child = new StudentDetailsWindow(stuNo);
                child.MdiParent = MdiParent;
                child.Show();
            }
            else
            {
                child.Focus();
            }
        }

        /// <summary>
        /// Opens the rowIndex'th row's agent in an AgentDetailsWindow. Note that there is no AgentDetailsWindow for row's belonging to Agent No. 1 (Private / No Agent), and these rows will not be opened.
        /// </summary>
        /// <exception cref="InvalidOperationException">If the user attempts to view an agent based on a student grouping when there are multiple agents within the grouping.</exception>
        private void ShowAgent(int rowIndex)
        {
            if (rowIndex < 0) return;

            var dataGridRow = dataGrid.Rows[rowIndex];

            var dataBoundItem = dataGridRow.DataBoundItem;

            int aNo;

            if (dataBoundItem is IGroupRow)
            {
                // For a group row the agent is taken from its first member. Under student grouping
                // the check below requires every member to have that same agent.
                var dataRow = (DataSets.StudentAccountPrint.DUERow)((DataRowView)((IGroupRow)dataBoundItem).Rows.First()).Row;

                aNo = dataRow.AGENT_NO;

                // Check if one Agent Only in group
                if (groupingBy != GroupingMembers.Agent)
                    if (!((IGroupRow)dataBoundItem).Rows.Cast<DataRowView>().Select(x => (DataSets.StudentAccountPrint.DUERow)x.Row).All(x => (x.AGENT_NO == aNo))) throw new InvalidOperationException("Cannot show agent while student group row is selected and agents differ");
            }
            else
            {
                var dataRow = (DataSets.StudentAccountPrint.DUERow)((DataRowView)dataBoundItem).Row;
                aNo = dataRow.AGENT_NO;
            }

            if (aNo == 1) return; //no agent is no agent.

            // Reuses an open agent window in the same way ShowStudent reuses student windows.
            var child = Globals.FindWindow<AgentDetailsWindow>(aNo);
            if (child == null)
            {
                child = new AgentDetailsWindow(aNo);
                child.MdiParent = MdiParent;
                child.Show();
            }
            else
            {
                child.Focus();
            }
        }

        /// <summary>
        /// Creates a details window for all enrolments in the row/group
        /// </summary>
        /// <summary>
        /// Takes a receipt for each enrolment of the row (or of the student's group row) with the
        /// receipt wizard, and searches again once a receipt has been saved.
        /// </summary>
        private void DoReceipt(int rowIndex)
        {
            if (rowIndex < 0) return;

            var dataBoundItem = dataGrid.Rows[rowIndex].DataBoundItem;

            // A group row contributes all its member DUE rows; a plain row contributes only its
            // own row.
            IEnumerable<DataSets.StudentAccountPrint.DUERow> dataRows = dataBoundItem is IGroupRow
                ? ((IGroupRow)dataBoundItem).Rows.Cast<DataRowView>().Select(x => (DataSets.StudentAccountPrint.DUERow)x.Row)
                : new[] { (DataSets.StudentAccountPrint.DUERow)((DataRowView)dataBoundItem).Row };

            // saved is ORed across every wizard, so one saved receipt is enough to rerun the
            // search once, after all the wizards have closed.
            bool saved = false;
            // Agent number 1 is "no agent", as in the selection handler.
            foreach (var enrol in dataRows.Select(dataRow => new { dataRow.ENROL_NO, AGENT_NO = dataRow.IsAGENT_NONull() ? 1 : dataRow.AGENT_NO }).Distinct().ToList())
            {
                // Invoice details are loaded fresh for each enrolment just before its wizard
                // opens.
                var invoiceDetails = new DataSets.LanguageEnrolDetail.P_LIST_INVOICE_DETAILS_BY_ENROLDataTable();
                using (var tableAdapter = new DataSets.LanguageEnrolDetailTableAdapters.P_LIST_INVOICE_DETAILS_BY_ENROLTableAdapter().NoTimeout())
                    tableAdapter.Fill(invoiceDetails, enrol.ENROL_NO);

                // The second argument is true when the enrolment's agent is something other than
                // 1, which means it has an agent.
                using (var wizard = new Wizards.ReceiptWizard(invoiceDetails, enrol.AGENT_NO != 1, enrol.ENROL_NO))
                    saved |= wizard.ShowDialog(this) == DialogResult.OK;
            }

            if (saved) DoSearch();
        }

        /// <summary>
        /// Opens a details window for each distinct enrolment in the row or group, choosing the
        /// window type from the enrolment's faculty type.
        /// </summary>
        private void ShowEnrolment(int rowIndex)
        {
            if (rowIndex < 0) return;

            var dataGridRow = dataGrid.Rows[rowIndex];

            var dataBoundItem = dataGridRow.DataBoundItem;

            IEnumerable<DataSets.StudentAccountPrint.DUERow> dataRows;

            if (dataBoundItem is IGroupRow)
            {
                var groupRow = (IGroupRow)dataBoundItem;

                dataRows = from x in groupRow.Rows.Cast<DataRowView>() select (DataSets.StudentAccountPrint.DUERow)x.Row;
            }
            else
            {
                dataRows = new DataSets.StudentAccountPrint.DUERow[] { (DataSets.StudentAccountPrint.DUERow)((DataRowView)dataBoundItem).Row };
            }

            // table with type and enrolment
            var typesEnrolmentsGrouped =
                dataRows.Select(dataRow => new { ENROL_NO = dataRow.ENROL_NO, CRT_TYPE = dataRow.CRT_TYPE })
                    .Distinct();

            // Opens one window per enrolment. For example, a group holding language enrolment 10
            // and module enrolment 11 opens or focuses a language window for 10 and a module
            // window for 11.
            foreach (var info in typesEnrolmentsGrouped)
            {
                switch ((FacultyType)info.CRT_TYPE)
                {
                    case FacultyType.Language:
                        var langWindow = Globals.FindWindow<LanguageEnrolmentDetailsWindow>(info.ENROL_NO);
                        if (langWindow == null)
                        {
                            langWindow = new LanguageEnrolmentDetailsWindow(info.ENROL_NO);
                            langWindow.MdiParent = MdiParent;
                            langWindow.Show();
                        }
                        else
                        {
                            langWindow.Focus();
                        }
                        break;
                    // TourGroup raises NotSupportedException and an unknown type raises
                    // ArgumentOutOfRangeException. Windows already opened for earlier enrolments
                    // stay open.
                    case FacultyType.TourGroup:
                        throw new NotSupportedException();
                    case FacultyType.ModuleLessons:
                        var moduleWindow = Globals.FindWindow<ModuleEnrolmentDetailsWindow>(info.ENROL_NO);
                        if (moduleWindow == null)
                        {
                            moduleWindow = new ModuleEnrolmentDetailsWindow(info.ENROL_NO);
                            moduleWindow.MdiParent = MdiParent;
                            moduleWindow.Show();
                        }
                        else
                        {
                            moduleWindow.Focus();
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                } 
            }
        }

        private void dataGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Word and Excel are enabled whenever at least one row is selected.
            if (dataGrid.SelectedRows.Count > 0)
            {
                ExportGroup.EnableItem("Word");
                ExportGroup.EnableItem("Excel");
            }
            else
            {
                ExportGroup.DisableItem("Word");
                ExportGroup.DisableItem("Excel");
            }

            // Row-level actions need exactly one selected row; with none or several, they are all
            // disabled below.
            if (dataGrid.SelectedRows.Count == 1)
            {
                // Student, Enrolment and Receipt are enabled for a plain row or a student group
                // row, and disabled for an agent group row.
                if (!(dataGrid.SelectedRows[0].DataBoundItem is IGroupRow) || groupingBy == GroupingMembers.Student)
                {
                    ViewGroup.EnableItem("Enrolment");
                    ViewGroup.EnableItem("Student");
                    ActionsGroup.EnableItem("Receipt");
                }
                else
                {
                    ViewGroup.DisableItem("Student");
                    ViewGroup.DisableItem("Enrolment");
                    ActionsGroup.DisableItem("Receipt");
                }

                if (dataGrid.SelectedRows[0].DataBoundItem is IGroupRow)
                {
                    var dataRow = (DataSets.StudentAccountPrint.DUERow)((DataRowView)((IGroupRow)dataGrid.SelectedRows[0].DataBoundItem).Rows.First()).Row;
                    // A null AGENT_NO is treated as agent 1, meaning no agent, and the Agent
                    // action is then disabled.
                    int aNo = dataRow.IsAGENT_NONull() ? 1 : dataRow.AGENT_NO;

                    // For a group row under agent grouping, Agent is enabled unless the agent is
                    // 1. Under student grouping, it is enabled only when every member has the same
                    // non-null agent.
                    if (aNo == 1)
                    {
                        ViewGroup.DisableItem("Agent");
                    }
                    else if (groupingBy == GroupingMembers.Agent || ((IGroupRow)dataGrid.SelectedRows[0].DataBoundItem).Rows.Cast<DataRowView>().Select(x => (DataSets.StudentAccountPrint.DUERow)x.Row).All(x => (!x.IsAGENT_NONull() && x.AGENT_NO == aNo)))
                        ViewGroup.EnableItem("Agent");
                    else
                        ViewGroup.DisableItem("Agent");
                }
                else
                {
                    var dataRow = (DataSets.StudentAccountPrint.DUERow)((DataRowView)dataGrid.SelectedRows[0].DataBoundItem).Row;
                    // A plain row enables Agent whenever it has an agent other than 1.
                    int aNo = dataRow.IsAGENT_NONull() ? 1 : dataRow.AGENT_NO;

                    if (aNo == 1)
                        ViewGroup.DisableItem("Agent");
                    else
                        ViewGroup.EnableItem("Agent");
                }
            }
            else
            {
                ViewGroup.DisableItem("Student");
                ViewGroup.DisableItem("Enrolment");
                ViewGroup.DisableItem("Agent");

                ActionsGroup.DisableItem("Receipt");
            }
        }

        /// <summary>
        /// Gets the Out Standing Fees
        /// </summary>
        protected void DoSearch()
        {
            // Fills DUE using the query for the chosen status. It passes the date part of the
            // as-at date, and null for the faculty or location when its combo holds DBNull. The
            // adapter has ClearBeforeFill set, so each search replaces the previous rows.
            using (new WaitCursorWrapper())
            {
                Globals.SetStatus("Gathering Data...");

                // comboStatus.SelectedValue must hold a StudentAccountPrintEnrolSearchOption for
                // this cast, as set in InitializeBindings.
                switch ((StudentAccountPrintEnrolSearchOption)comboStatus.SelectedValue)
                {
                    case StudentAccountPrintEnrolSearchOption.All:
                        dUETableAdapter.FillBySearchAll(studentAccountPrint.DUE, dateAsOf.Value.Date, (comboFaculty.SelectedValue is DBNull) ? null : (int?)comboFaculty.SelectedValue, (comboLocation.SelectedValue is DBNull) ? null : (int?)comboLocation.SelectedValue);
                        break;
                    case StudentAccountPrintEnrolSearchOption.Current:
                        dUETableAdapter.FillBySearchCurrent(studentAccountPrint.DUE, dateAsOf.Value.Date, (comboFaculty.SelectedValue is DBNull) ? null : (int?)comboFaculty.SelectedValue, (comboLocation.SelectedValue is DBNull) ? null : (int?)comboLocation.SelectedValue);
                        break;
                    case StudentAccountPrintEnrolSearchOption.Future:
                        dUETableAdapter.FillBySearchFuture(studentAccountPrint.DUE, dateAsOf.Value.Date, (comboFaculty.SelectedValue is DBNull) ? null : (int?)comboFaculty.SelectedValue, (comboLocation.SelectedValue is DBNull) ? null : (int?)comboLocation.SelectedValue);
                        break;
                    case StudentAccountPrintEnrolSearchOption.Past:
                        dUETableAdapter.FillBySearchPast(studentAccountPrint.DUE, dateAsOf.Value.Date, (comboFaculty.SelectedValue is DBNull) ? null : (int?)comboFaculty.SelectedValue, (comboLocation.SelectedValue is DBNull) ? null : (int?)comboLocation.SelectedValue);
                        break;
                }

                Globals.SetStatus("Ready");
            }
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            // Empties the results, then resets the filters: faculty and location to DBNull, the
            // date to today, and the status to All.
            studentAccountPrint.DUE.Clear();
            
            comboFaculty.SelectedValue = DBNull.Value;
            comboLocation.SelectedValue = DBNull.Value;
            dateAsOf.Value = DateTime.Today;
            comboStatus.SelectedValue = StudentAccountPrintEnrolSearchOption.All;
        }

        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report RowIndex -1 and open nothing.
            if (e.RowIndex < 0) return;

            var dataGridRow = dataGrid.Rows[e.RowIndex];

            var dataBoundItem = dataGridRow.DataBoundItem;

            // A plain row opens its enrolment. A group row opens the student or the agent,
            // following groupingBy.
            if (!(dataBoundItem is IGroupRow))
            {
                ShowEnrolment(e.RowIndex);
            }
            else
            {
                switch (groupingBy)
                {
                    case GroupingMembers.Student:
                        ShowStudent(e.RowIndex);
                        break;
                    case GroupingMembers.Agent:
                        ShowAgent(e.RowIndex);
                        break;
                    default:
                        break;
                }
            }
        }


        private void dataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The Fee Type column shows the description of the FeeDefNo enum value instead of the
            // raw number.
            if (dataGrid.Columns[e.ColumnIndex].DataPropertyName == "FEE_DEF_NO")
                e.ShowEnumDescription(typeof(StarsDB.Enums.Financial.FeeDefNo));
        }
    }
}
