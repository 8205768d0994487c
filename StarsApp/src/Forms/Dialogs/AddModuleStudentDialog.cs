/*
 * Lets the user pick one assignable student for a scheduled class and choose how that student is
 * added, then hands the choice back through read-only properties once the dialog closes with OK.
 * The constructor chain builds the controls, wires a binding source over a stored-procedure result
 * table, then fills that table. Every list change the binding source raises is mirrored into a
 * parallel list of draggable student controls shown in a flow panel. Clicking a control selects
 * it, which fills the description label, presets the until-date and enables the option group and
 * Add button. Search text and the show-all check box rebuild the row filter, and resize handlers
 * keep the option radios centred and the search row aligned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Data;
using static SelnoVel.Stars.DataSets.ModuleClasses;
using SelnoVel.Stars.DataSets.ModuleClassesTableAdapters;

namespace SelnoVel.Stars.Forms.Dialogs
{
    // IMPORTANT: This form is intentionally NOT dockable because it's placed on top of the schedule

    public partial class AddModuleStudentDialog : Form
    {
        // This form was intentionally kept seperate from AddInstructorDialog.cs because we're likely to enhance it with student-specific features

        private ModuleLessonsDraggableStudent _selectedStudent = null;
        /// <summary>
        /// Date of the class being added to; passed when filling the table and used as the fallback
        /// until-date.
        /// </summary>
        private DateTime _classDate;
        /// <summary>
        /// When set, this is preferred over _classDate as the preset until-date.
        /// </summary>
        private DateTime? _recurrenceEnd;
        private int? _locationNo;
        /// <summary>
        /// Enrolment numbers already in the class; PopulateStudents deletes matching rows so those
        /// students are not offered.
        /// </summary>
        private HashSet<int> _existingEnrols;
        private P_LIST_ASSIGNABLE_MODULE_STUDDataTable studentDataTable = new P_LIST_ASSIGNABLE_MODULE_STUDDataTable();
        /// <summary>
        /// Kept in the same order as the binding source's list and the panel's children, so one
        /// index from a ListChanged event addresses all three.
        /// </summary>
        private List<ModuleLessonsDraggableStudent> draggableStudents = new List<ModuleLessonsDraggableStudent>();

        /// <summary>
        /// Set while dateAddUntil_ValueChanged checks radioAddUntil itself, so
        /// radioAddUntil_CheckedChanged does not pull focus to the date picker.
        /// </summary>
        private bool manuallyCheckingAddUntil = false;
        /// <summary>
        /// Set while SetStudentDescText presets the date, so that preset does not switch the option
        /// to "until".
        /// </summary>
        private bool manuallySettingDate = false;

        /// <summary>
        /// The public constructor fills the table only after this has attached the ListChanged
        /// handler and applied the filter, so every row the fill adds reaches the panel.
        /// </summary>
        private AddModuleStudentDialog()
        {
            InitializeComponent();

            RepositionControls();
            studentBindingSource = new UIThreadSafeBindingSource(studentDataTable, "");
            studentBindingSource.ListChanged += new ListChangedEventHandler(studentBindingSource_ListChanged);
            // With the box unchecked by default, only rows with MODULES_ASSIGNED below
            // TOTAL_MODULES are shown from the start.
            SetBindingSourceFilter();

            Disposed += AddModuleStudentDialog_Disposed;
        }

        public AddModuleStudentDialog(DateTime classDate, bool isRecurring, DateTime? recurrenceEnd, int? locationNo, IEnumerable<P_LIST_MODULE_STUDENTS_BY_CLASSRow> existingStudents)
            : this()
        {
            _classDate = classDate;
            _recurrenceEnd = recurrenceEnd;
            _locationNo = locationNo;
            // Must exist before PopulateStudents reads it; a null existingStudents makes Select
            // throw ArgumentNullException.
            _existingEnrols = new HashSet<int>(existingStudents.Select(x => x.ENROL_NO));
            // For a one-off class only the single-instance option stays usable; checking
            // radioAddThis also unchecks radioAddFuture, the designer default, because both sit in
            // groupOption.
            if (!isRecurring)
            {
                radioAddFuture.Enabled = false;
                radioAddUntil.Enabled = false;
                linkWhatIsAutoAdd.Enabled = false;
                dateAddUntil.Enabled = false;
                radioAddThis.Checked = true; // select this so we can use a default date of this date
            }

            PopulateStudents();
        }

        /// <summary>
        /// Centres the wider of the two radio-plus-companion rows inside groupOption, then places
        /// each companion just right of its radio. With the designer sizes and default margins of
        /// 3, row one is 136+182+3+3=324 and row two 89+224+3+3=319, so radioLeft is 693/2-324/2 =
        /// 346-162 = 184; the date picker lands at 184+182+6 = 372 and the link at 184+224+6 = 414.
        /// </summary>
        private void RepositionControls()
        {
            // Reposition auto-add controls
            int maxRadioWidth1 = dateAddUntil.Width + radioAddUntil.Width + radioAddUntil.Margin.Right + dateAddUntil.Margin.Left;
            int maxRadioWidth2 = linkWhatIsAutoAdd.Width + radioAddFuture.Width + radioAddFuture.Margin.Right + linkWhatIsAutoAdd.Margin.Left;
            int maxRadioWidth = maxRadioWidth1 < maxRadioWidth2 ? maxRadioWidth2 : maxRadioWidth1;

            int radioLeft = (groupOption.Width / 2) - (maxRadioWidth / 2);
            radioAddFuture.Left = radioLeft;
            radioAddThis.Left = radioLeft;
            radioAddUntil.Left = radioLeft;
            linkWhatIsAutoAdd.Left = radioAddFuture.Right + radioAddFuture.Margin.Right + linkWhatIsAutoAdd.Margin.Left;
            dateAddUntil.Left = radioAddUntil.Right + radioAddUntil.Margin.Right + dateAddUntil.Margin.Left;

            PositionShowAutomaticStudentsCheckBox();
            PositionSearchControls();
        }

        private void PositionShowAutomaticStudentsCheckBox()
        {
            // Right-aligns within panelSearch; with the designer sizes and no padding,
            // 686-(278+0+3) gives 405.
            checkShowAutomaticStudents.Left = panelSearch.Width - (checkShowAutomaticStudents.Width + panelSearch.Padding.Right + checkShowAutomaticStudents.Margin.Right);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            RepositionControls(); // Required so that we can resize the form to make everything fit
        }

        #region Properties

        /// <summary>
        /// Set only by buttonAdd_Click; read it together with SelectedStudent and AddUntilDate
        /// after the dialog returns OK.
        /// </summary>
        public ModuleStudentAddOption AddOption { get; private set; }

        public DateTime AddUntilDate
        {
            // Note: If this option isn't selected, not all database fields may be populated
            get
            {
                // Drops the time part, so callers get midnight of the picked day.
                return dateAddUntil.Value.Date;
            }
        }

        public ModuleLessonsDraggableStudent SelectedStudent
        {
            get
            {
                return _selectedStudent;
            }
            private set
            {
                // The object casts force a reference comparison, so clicking the already selected
                // student changes nothing; otherwise the previous control is cleared before the
                // new one is marked and the description refreshed.
                if ((object)_selectedStudent != (object)value)
                {
                    if (_selectedStudent != null) _selectedStudent.Selected = false;

                    _selectedStudent = value;
                    if (_selectedStudent != null)
                    {
                        _selectedStudent.Selected = true;
                    }
                    SetStudentDescText();
                }
            }
        }

        #endregion

        #region Populate

        private void AddModuleStudentDialog_Disposed(object sender, EventArgs e)
        {
            // Note: This needs to be disposed because of the binding source
            studentBindingSource.Dispose();
            studentDataTable.Dispose();
        }

        private void PopulateStudents()
        {
            // The class date is passed for both date parameters, with the optional location
            // number; each change the fill makes to the table reaches
            // studentBindingSource_ListChanged, which builds the matching panel controls.
            using (var tableAdapter = new P_LIST_ASSIGNABLE_MODULE_STUDTableAdapter().NoTimeout())
            {
                tableAdapter.Fill(studentDataTable, _classDate, _classDate, _locationNo);
            }

            // Remove anyone already assigned
            studentDataTable.Where(x => _existingEnrols.Contains(x.ENROL_NO)).ToList().ForEach(x => x.Delete());
        }

        #endregion

        #region Binding Source to Draggable Panel List

        /// <summary>
        /// Each case keeps draggableStudents and the panel's child order in step with the binding
        /// source's list using the indexes the event carries; only Reset, which a filter change
        /// raises, rebuilds everything, and other change types are ignored.
        /// </summary>
        void studentBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Perform very fast selective operations to ensure minimal performance costs caused by re-ordering the list
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    var addedItem = studentBindingSource.List[e.NewIndex];
                    // The list may hand back either the typed row or a DataRowView wrapping it, so
                    // both are accepted and a view is unwrapped through its Row.
                    AddStudent(e.NewIndex, addedItem as P_LIST_ASSIGNABLE_MODULE_STUDRow ?? (P_LIST_ASSIGNABLE_MODULE_STUDRow)((DataRowView)addedItem).Row);
                    break;
                case ListChangedType.ItemChanged:
                    UpdateStudent(e.NewIndex);
                    break;
                case ListChangedType.ItemDeleted:
                    RemoveStudent(e.NewIndex);
                    break;
                case ListChangedType.ItemMoved:
                    MoveStudent(e.OldIndex, e.NewIndex);
                    break;
                case ListChangedType.Reset:
                    RepopulateStudentsFromTable();
                    break;
                default:
                    return;
            }

        }

        private void AddStudent(int newIndex, P_LIST_ASSIGNABLE_MODULE_STUDRow p_LIST_ASSIGNABLE_MODULE_STUDRow)
        {
            // Ensure we're suspended during the operation
            panelAssignableStudents.SuspendLayout();

            // Insert
            var student = new ModuleLessonsDraggableStudent(p_LIST_ASSIGNABLE_MODULE_STUDRow);
            HandleEvents(student);
            draggableStudents.Insert(newIndex, student);
            panelAssignableStudents.Controls.Add(student);
            // Controls.Add appends at the end, so the child index is moved to newIndex to match
            // the list position.
            panelAssignableStudents.Controls.SetChildIndex(student, newIndex);

            panelAssignableStudents.ResumeLayout();
        }

        private void UpdateStudent(int newIndex)
        {
            // The existing control is refreshed in place rather than replaced, so a selected
            // student keeps its selection.
            draggableStudents[newIndex].RefreshData();
        }	

        private void RemoveStudent(int oldIndex)
        {
            var student = draggableStudents[oldIndex];
            draggableStudents.RemoveAt(oldIndex);

            panelAssignableStudents.Controls.Remove(student);
            // Removed from both the list and the panel before disposal, as it will not be shown
            // again.
            student.Dispose();

            // No need to SuspendLayout() since we're only changing one thing
        }

        private void MoveStudent(int oldIndex, int newIndex)
        {
            // Ensure we're suspended during the operation
            panelAssignableStudents.SuspendLayout();

            // Move
            var student = draggableStudents[oldIndex];
            draggableStudents.RemoveAt(oldIndex);
            draggableStudents.Insert(newIndex, student);
            // Moving the child index keeps the flow panel's display order matching the list.
            panelAssignableStudents.Controls.SetChildIndex(student, newIndex);

            panelAssignableStudents.ResumeLayout();
        }

        /// <summary>
        /// Every old control is disposed and a fresh one is built for each row currently passing
        /// the filter, then all are added with one AddRange while layout is suspended.
        /// </summary>
        private void RepopulateStudentsFromTable()
        {
            panelAssignableStudents.SuspendLayout();

            panelAssignableStudents.Controls.Clear(); // this also removes the associated event handlers
            draggableStudents.ForEach(x => x.Dispose());
            draggableStudents.Clear();

            foreach (var item in studentBindingSource.List)
            {
                var studentRow = item as P_LIST_ASSIGNABLE_MODULE_STUDRow;
                if (studentRow != null)
                {
                    draggableStudents.Add(new ModuleLessonsDraggableStudent(studentRow));
                }
                else
                {
                    var newRowView = (DataRowView)item;
                    draggableStudents.Add(new ModuleLessonsDraggableStudent((P_LIST_ASSIGNABLE_MODULE_STUDRow)newRowView.Row));
                }
            }

            // Handlers are attached before the controls are added, so every rebuilt control can be
            // selected.
            draggableStudents.ForEach(x => HandleEvents(x));
            panelAssignableStudents.Controls.AddRange(draggableStudents.ToArray());

            panelAssignableStudents.ResumeLayout();
        }
        
        private void HandleEvents(ModuleLessonsDraggableStudent student)
        {
            // Click is the only event watched; it drives selection through student_Click.
            student.Click += student_Click;
        }

        #endregion

        private void SetStudentDescText()
        {
            if (_selectedStudent != null)
            {
                // With TOTAL_MODULES 10, MODULES_ASSIGNED 4 and an end date, the label reads
                // "First Last has 4/10 assigned lessons and the enrolment ends on" the short date;
                // a TOTAL_MODULES of 0 prints only the count, as in "4 assigned lessons".
                string name = _selectedStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.FNAME + " " + _selectedStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.LNAME;
                short totalModules = _selectedStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.TOTAL_MODULES;
                int modulesAssigned = _selectedStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.MODULES_ASSIGNED;
                DateTime? endDate = !_selectedStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.IsEND_DATENull() ? _selectedStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.END_DATE : (DateTime?)null;

                labelStudentDesc.Text = name + " has " + (totalModules != 0 ? string.Format("{0}/{1}", modulesAssigned, totalModules) : modulesAssigned.ToString()) + " assigned lessons" + (endDate.HasValue ? string.Format(" and the enrolment ends on {0:d}.", endDate.Value) : ".");

                manuallySettingDate = true; // don't trip unselect
                dateAddUntil.Value = (_recurrenceEnd ?? _classDate);
                // The lifted comparison is false when endDate is null, so only a known end date
                // clamps; a recurrence end later than the enrolment end is pulled back to the
                // enrolment end.
                if (dateAddUntil.Value > endDate) dateAddUntil.Value = endDate.Value; // don't allow adding past end_date
                manuallySettingDate = false;

                groupOption.Enabled = true;
                buttonAdd.Enabled = true;
            }
            else
            {
                labelStudentDesc.Text = "";
                groupOption.Enabled = false;
                buttonAdd.Enabled = false;
            }
        }

        private void student_Click(object sender, EventArgs e)
        {
            // sender is the clicked draggable control, as HandleEvents attaches this handler only
            // to those.
            SelectedStudent = (ModuleLessonsDraggableStudent)sender;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void linkWhatIsAutoAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var desc = "Stars can save you time by automatically filling a student's schedule for you.\n\n" +
                "Classes will be dynamically assigned until either the maximum number of lessons or the enrolment's end date is reached. You can also automatically fill multiple classes simultaneously and they will be assigned in date order.\n\n" +
                "Note: Any non-automatic assignments take precedence over the automatic schedule, even if they occur late in the enrolment. This means you can still use this feature for complicated courses which include workshops, seminars, or final projects.";

            MessageBox.Show(this, desc, "Automatically Fill Schedule", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void radioAddUntil_CheckedChanged(object sender, EventArgs e)
        {
            // Focus moves to the picker only when the user checked the option; when
            // dateAddUntil_ValueChanged checks it, focus stays put.
            if (!manuallyCheckingAddUntil && radioAddUntil.Checked) dateAddUntil.Focus();
        }

        private void dateAddUntil_ValueChanged(object sender, EventArgs e)
        {
            // A date the user edits selects the until option; presets from SetStudentDescText are
            // excluded by the flag.
            if (!manuallySettingDate)
            {
                manuallyCheckingAddUntil = true;
                radioAddUntil.Checked = true;
                manuallyCheckingAddUntil = false;
            }
        }

        private void radioAddFuture_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the link beside the auto-sized radio whenever the radio's width changes.
            linkWhatIsAutoAdd.Left = radioAddFuture.Left + radioAddFuture.Width + 3;
        }

        private void radioAddUntil_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the date picker beside the auto-sized radio whenever the radio's width
            // changes.
            dateAddUntil.Left = radioAddUntil.Left + radioAddUntil.Width + 6;
        }

        private void checkShowAutomaticStudents_CheckedChanged(object sender, EventArgs e)
        {
            SetBindingSourceFilter();
        }

        private void SetBindingSourceFilter()
        {
            // Unchecked with search text "ann", this builds "MODULES_ASSIGNED < TOTAL_MODULES AND
            // (STUD_NO_TEXT LIKE '%ann%' OR FNAME LIKE '%ann%' OR LNAME LIKE '%ann%')"; checked
            // with no text it stays null and every row shows. A TOTAL_MODULES of 0 never passes
            // the first part, since MODULES_ASSIGNED cannot be below 0.
            string filter = checkShowAutomaticStudents.Checked ? null : "MODULES_ASSIGNED < TOTAL_MODULES";
            if (!textSearch.Text.IsNullOrEmpty())
            {
                if (!filter.IsNullOrEmpty()) filter += " AND ";
                // Brackets make * and % literal in the row-filter LIKE syntax and doubled quotes
                // keep the string closed, so O'Brien becomes LIKE '%O''Brien%'.
                string likeText = "LIKE '%" + textSearch.Text.Replace("*", "[*]").Replace("%", "[%]").Replace("'", "''") + "%'";
                filter += string.Format("(STUD_NO_TEXT {0} OR FNAME {0} OR LNAME {0})", likeText);
            }
            // Setting the filter makes the view raise Reset, so the panel is rebuilt from the
            // matching rows.
            studentBindingSource.Filter = filter;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Note: Can't happen since button isn't enabled unless selected student is set
            if (SelectedStudent == null) return; 

            // The radios share groupOption, so at most one is checked and it decides the option.
            if (radioAddThis.Checked) AddOption = ModuleStudentAddOption.AddThis;
            else if (radioAddFuture.Checked) AddOption = ModuleStudentAddOption.AddFuture;
            else if (radioAddUntil.Checked) AddOption = ModuleStudentAddOption.AddUntil;
            else throw new InvalidOperationException("No option selected");

            // Callers read the result properties only after seeing OK here.
            DialogResult = DialogResult.OK;
            Close();
        }

        #region Search

        private void buttonClearSearch_Click(object sender, EventArgs e)
        {
            // Clearing raises TextChanged, which reapplies the filter without the search part.
            textSearch.Clear();
        }

        private void textSearch_TextChanged(object sender, EventArgs e)
        {
            SetBindingSourceFilter();
        }

        private void textSearch_Resize(object sender, EventArgs e)
        {
            // With the designer textbox height of 22, default margins of 3 and no padding, this
            // gives 22+6+0 = 28. Setting the panel height fires panelSearch_Resize, which resizes
            // the textbox and lands back here once, where the heights now match.
            int minHeight = textSearch.Height + textSearch.Margin.Vertical + panelSearch.Padding.Vertical;
            if (panelSearch.Height != minHeight) panelSearch.Height = minHeight; // this will trigger a resize again, but no more after that
            // This is necessary to do correctly or the other parts of the control might be out of alignment since we're positioning based by midpoint
            PositionSearchButton();
        }

        private void panelSearch_Resize(object sender, EventArgs e)
        {
            PositionSearchControls();
        }

        private void PositionSearchControls()
        {
            textSearch.Top = panelSearch.Padding.Top + textSearch.Margin.Top;
            // A panel 686 wide gives a 228 wide textbox; PositionSearchButton then moves the clear
            // button to follow its new right edge.
            textSearch.Width = panelSearch.Width / 3; // one-third

            buttonClearSearch.CenterParentVertical();

            PositionSearchButton();
        }

        private void PositionSearchButton()
        {
            buttonClearSearch.Left = textSearch.Right + textSearch.Margin.Right + buttonClearSearch.Margin.Left;
        }

        #endregion

        /// <summary>
        /// Keeps the check box right-aligned when its own auto-size width changes, not only when
        /// the panel resizes.
        /// </summary>
        private void checkShowAutomaticStudents_Resize(object sender, EventArgs e)
        {
            // Note: This is sucky, but the only good way to do this right-align
            PositionShowAutomaticStudentsCheckBox();
        }
    }
}
