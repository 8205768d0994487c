/*
 * Edits one scheduled lesson class: its name, date, times, room, teacher, level, capacity and
 * weekly recurrence, plus the students assigned to it. Student changes go straight into the
 * caller's ModuleClasses DataSet as added, modified or deleted rows of
 * P_LIST_MODULE_STUDENTS_BY_CLASS. The grid shows those rows through a binding source filtered to
 * assignments that cover the original class date. Nothing here writes to the database; the only
 * adapter calls are fills and one count query. The caller reads the public properties after an OK
 * result, or handles SaveAndNewRequested when that button is shown. The public constructor chains
 * to the private one, so control setup finishes and `initialized` is set before any data is bound.
 */
#region Namespaces
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;
using SelnoVel.Stars.DataSets.ModuleClassesTableAdapters;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Win32API;
using static SelnoVel.Stars.StarsConfiguration;
using static SelnoVel.Stars.StarsConfiguration.DataAbstraction;
#endregion

namespace SelnoVel.Stars.Forms.Dialogs
{
    // The window SelnoVel.Stars.Forms.ModuleClasses would hide the DataSet of the same name here.
    using ModuleClasses = SelnoVel.Stars.DataSets.ModuleClasses;

    public partial class ModuleLessonClassDialog : Form
    {
        #region Private members
        /// <summary>
        /// Becomes true only at the end of the private constructor; dateRecurringEndBy_ValueChanged
        /// checks it so value assignments made during setup do not select the "End by" option.
        /// </summary>
        private bool initialized = false;
        /// <summary>
        /// Shared with the caller, so rows added, changed or deleted here are visible to the caller
        /// when the dialog closes.
        /// </summary>
        private ModuleClasses _dataSet;
        /// <summary>
        /// When null, rooms and teachers are filled from every location; otherwise they are filled
        /// by this location.
        /// </summary>
        private int? _locationNo;
        /// <summary>
        /// The occurrence the dialog was opened for. It drives the grid filter, the ASSIGN_START of
        /// new rows, the "This" label and the remove rules. It is not updated when dateDate
        /// changes.
        /// </summary>
        private DateTime _originalClassDate;
        /// <summary>
        /// When set, buttonAddStudent_Click uses it as the date for the add-student dialog and
        /// passes no recurrence end date.
        /// </summary>
        private DateTime? _exceptionDate;
        private bool _recurrenceEnabled = true;
        /// <summary>
        /// Lets textName_Enter act only on the first focus.
        /// </summary>
        private bool firstTimeEntering = true;
        /// <summary>
        /// Raised while dateAddUntil_ValueChanged checks radioAddUntil in code, so
        /// radioAddUntil_CheckedChanged does not pull focus to the date picker the user is already
        /// in.
        /// </summary>
        private bool manuallyCheckingAddUntil = false;
        private bool manuallySettingDate = false;
        private bool _saveAndNewButtonVisible;
        /// <summary>
        /// The "saved" balloon from the last Save and New. It is disposed by the next click or by
        /// its timer, whichever comes first.
        /// </summary>
        private BalloonToolTip savedToolTip;
        /// <summary>
        /// The row whose attendance cell opened contextMenuAttendance; the menu item handlers write
        /// to it and then clear it.
        /// </summary>
        private ModuleClasses.P_LIST_MODULE_STUDENTS_BY_CLASSRow attendanceMenuShowingForRow = null;

        /// <summary>
        /// Centres the add-option radios horizontally in groupNewStudentOptions, using the wider of
        /// two rows. With designer sizes and 3-pixel default margins, the until row is
        /// 182+136+3+3=324 and the link row is 224+89+3+3=319, so x = 655/2 - 324/2 = 327 - 162 =
        /// 165.
        /// </summary>
        private void RepositionControls() {
            int addUntilWidth = dateAddUntil.Width + radioAddUntil.Width + radioAddUntil.Margin.Right + dateAddUntil.Margin.Left;
            int linkWidth = linkWhatIsAutoAdd.Width + radioAddFuture.Width + radioAddFuture.Margin.Right + linkWhatIsAutoAdd.Margin.Left;
            int maxWidth = (addUntilWidth < linkWidth) ? linkWidth : addUntilWidth;
            // Both halves use integer division, so odd widths round down.
            int xPos = groupNewStudentOptions.Width / 2 - maxWidth / 2;
            radioAddFuture.Left = xPos;
            radioAddThis.Left = xPos;
            radioAddUntil.Left = xPos;
            // The link and the date picker follow their radios' right edges, so they move with the
            // centred radios.
            linkWhatIsAutoAdd.Left = radioAddFuture.Right + radioAddFuture.Margin.Right + linkWhatIsAutoAdd.Margin.Left;
            dateAddUntil.Left = radioAddUntil.Right + radioAddUntil.Margin.Right + dateAddUntil.Margin.Left;
        }
        /// <summary>
        /// Re-centres the option rows after any change of form size.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            RepositionControls();
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Does the setup that needs no data. InitializeComponent must run first so every control
        /// exists; `initialized` is set last.
        /// </summary>
        private ModuleLessonClassDialog()
        {
            InitializeComponent();

            // The first centring uses the designer sizes; OnResize repeats it later.
            RepositionControls();
            
            // Replaces the designer's fixed 12-hour format with the current culture's short time
            // pattern.
            this.timeEnd.CustomFormat = this.timeStart.CustomFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            // Runs the setter so checkRecurring.Enabled and panelRecurring.Enabled match the
            // checkbox's designer state.
            this.RecurrenceEnabled = true;
            // Columns come from the designer; auto-generation would add a column for every
            // DataTable column.
            dataGridStudents.AutoGenerateColumns = false;

            // The attendance column's image list is assigned at runtime because the designer
            // leaves it null.
            SetDataGridViewImageList();
            Globals.Configuration.BindLevelComboBox(comboLevel, true, "(None)", true, false, null);
            // Inactive levels are still listed but drawn in gray text.
            comboLevel.SetConditionalFormatting(new ConditionalFormatCallback[]
            {
                (i) => ((LevelInfoIdAsObject)i).STATUS == LevelStatus.Inactive ? (Color?)SystemColors.GrayText : null,
            });

            BindingHelper bindingHelper = new BindingHelper(this);
            bindingHelper.AddControlRange(comboLevel);

            // suppress TextChanged events up until this point
            initialized = true;
        }

        /// <summary>
        /// Binds to the caller's data. A non-null addStudent opens the single-student options in
        /// place of the student grid. SetPermissions runs last so it can override what was enabled
        /// before it.
        /// </summary>
        public ModuleLessonClassDialog(ModuleClasses dataSet, int? LocationNo, DateTime originalClassDate, ModuleLessonsDraggableStudent addStudent = null, DateTime? exceptionDate = null)
            : this() {
            this._dataSet = dataSet;
            this._locationNo = LocationNo;
            this._originalClassDate = originalClassDate;
            this._exceptionDate = exceptionDate;

            pLISTMODULESTUDENTSBYCLASSBindingSource.DataMember = "P_LIST_MODULE_STUDENTS_BY_CLASS";
            // Binds to the caller's table itself, so rows added or deleted later show up in the
            // grid without rebinding.
            pLISTMODULESTUDENTSBYCLASSBindingSource.DataSource = dataSet;

            // filter the students based on the original class date
            pLISTMODULESTUDENTSBYCLASSBindingSource.Filter = string.Format("(ASSIGN_END IS NULL OR ASSIGN_END >= '{0:yyyy-MM-dd}') AND ASSIGN_START <= '{0:yyyy-MM-dd}'", _originalClassDate);

            BindRoomComboBox();
            BindTeacherComboBox();
            // Teachers whose STATUS_NO is 2 are drawn in gray text.
            comboTeacher.SetConditionalFormatting(new ConditionalFormatCallback[] {
                (i) => ((ModuleClasses.TEACHERRow)i).STATUS_NO != 2 ? null : (Color?)SystemColors.GrayText,
            });

            // The options group and the grid share one spot on the form, so only one of them is
            // visible at a time.
            if (addStudent != null) {
                DisplayAddSingleStudentInterface(addStudent);
            }

            SetPermissions();
        }
        #endregion

        #region Add student interface options

        /// <summary>
        /// Shows the options group in place of the grid and records the student in AddingStudent.
        /// For example, 3 assigned of 10 gives "… has 3/10 assigned lessons"; with a total of 0
        /// only "3" is shown, and the ending clause appears only when END_DATE is set.
        /// </summary>
        private void DisplayAddSingleStudentInterface(ModuleLessonsDraggableStudent addStudent) {
            var name = Util.FormatName(addStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.FNAME, null, addStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.LNAME);
            var assigned = addStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.MODULES_ASSIGNED;
            var total = addStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.TOTAL_MODULES;
            var enrolEndDate = addStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.IsEND_DATENull() ? (DateTime?)null : addStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.END_DATE;

            groupNewStudentOptions.Visible = true;
            groupStudents.Visible = false;
            labelStudentDesc.Text = name + " has " + (total != 0 ? string.Format("{0}/{1}", assigned, total) : assigned.ToString()) + " assigned lessons" + (enrolEndDate != null ? string.Format(" and the enrolment ends on {0:d}.", enrolEndDate.Value) : ".");

            this.AddingStudent = addStudent;
        }
        /// <summary>
        /// Returns to the student grid and clears AddingStudent, so Save and New stops carrying a
        /// student.
        /// </summary>
        private void DisplayAddStudentsInterface() {
            groupNewStudentOptions.Visible = false;
            groupStudents.Visible = true;

            this.AddingStudent = null;
        }

        /// <summary>
        /// Saving is offered if either the modify or the assign permission is held. Without modify,
        /// the class fields go read-only and recurrence is disabled. With neither permission, OK is
        /// hidden and Cancel becomes Close and takes the Enter key.
        /// </summary>
        private void SetPermissions() {
            bool canSave = false;
            if (!Globals.HasPermission(Permissions.ModuleClassModify)) {
                textName.ReadOnly = true;
                dateDate.Enabled = false;
                timeStart.Enabled = false;
                timeEnd.Enabled = false;
                comboRoom.ReadOnly = true;
                comboTeacher.ReadOnly = true;
                comboLevel.ReadOnly = true;
                RecurrenceEnabled = false;
            } else {
                canSave = true;
            }

            if (!Globals.HasPermission(Permissions.ModuleClassAssignStudent)) {
                buttonAddStudent.Enabled = false;
            } else {
                canSave = true;
            }

            if (!canSave) {
                buttonOK.Visible = false;
                buttonCancel.Text = "&Close";
                this.AcceptButton = buttonCancel;
            }
        }

        #endregion

        #region SaveAndNewButton
        public event EventHandler<ModuleLessonClassSaveAndNewEventArgs> SaveAndNewRequested;

        /// <summary>
        /// Copies the delegate to a local, so a handler removed between the null test and the call
        /// cannot cause a null call.
        /// </summary>
        protected virtual void OnSaveAndNewRequested(ModuleLessonClassSaveAndNewEventArgs e) {
            var handler = this.SaveAndNewRequested;
            if (handler != null) {
                handler(this, e);
            }
        }

        /// <summary>
        /// Showing the button also relabels OK as "&amp;Save"; hiding it restores "&amp;OK".
        /// </summary>
        public bool SaveAndNewButtonVisible
        {
            get
            {
                return _saveAndNewButtonVisible;
            }
            set
            {
                buttonSaveAndNew.Visible = value;
                _saveAndNewButtonVisible = value;
                buttonOK.Text = value ? "&Save" : "&OK";
            }
        }

        /// <summary>
        /// The student in single-add mode, or null while the grid is shown; it is passed into the
        /// Save and New event args.
        /// </summary>
        [Browsable(false)]
        public ModuleLessonsDraggableStudent AddingStudent { get; private set; }
        #endregion

        #region Properties

        /// <summary>
        /// Set only by buttonOK_Click. It holds AddThis whenever the class is not recurring.
        /// </summary>
        public AddRecurringStudentActionDialogResult AddRecurringStudentActionDialogResult { get; private set; }
        /// <summary>
        /// Drops the time part of the picker value.
        /// </summary>
        public DateTime AddUntilDate {
            get {
                return dateAddUntil.Value.Date;
            }
        }
        /// <summary>
        /// The panel is enabled only when recurrence is allowed and the box is checked;
        /// checkRecurring_CheckedChanged recomputes the same expression.
        /// </summary>
        [DefaultValue(true)]
        public bool RecurrenceEnabled
        {
            get { return _recurrenceEnabled; }
            set
            {
                _recurrenceEnabled = value;
                checkRecurring.Enabled = value;
                panelRecurring.Enabled = value && checkRecurring.Checked;
            }
        }

        /// <summary>
        /// Read by textName_Enter on the first focus to put the caret after the existing text.
        /// </summary>
        public bool AppendingText {get; set;}
        
        /// <summary>
        /// A -1 index or a DBNull value reads as no level; setting null writes DBNull to pick the
        /// no-level entry.
        /// </summary>
        public int? LevelId {
            get { return comboLevel.SelectedIndex == -1 || comboLevel.SelectedValue is DBNull ? (int?)null : (int)comboLevel.SelectedValue; }
            set {
                comboLevel.SelectedValue = value != null ? (object)value : DBNull.Value;
            }
        }

        public string ClassName
        {
            get { return textName.Text; }
            set { textName.Text = value; }
        }

        /// <summary>
        /// The picker needs a full DateTime, so the time is placed on today's date; only TimeOfDay
        /// is read back. For example, 9:30 becomes today at 09:30.
        /// </summary>
        public TimeSpan StartTime
        {
            get { return this.timeStart.Value.TimeOfDay; }
            set { this.timeStart.Value = DateTime.Today.Add(value); }
        }

        public TimeSpan EndTime
        {
            get { return this.timeEnd.Value.TimeOfDay; }
            set { this.timeEnd.Value = DateTime.Today.Add(value); }
        }

        public DateTime Date
        {
            get { return this.dateDate.Value.Date; }
            set { this.dateDate.Value = value.Date; }
        }

        /// <summary>
        /// Casts SelectedValue directly, so a room must be selected before this is read.
        /// </summary>
        public int Room
        {
            get { return (int)this.comboRoom.SelectedValue; }
            set { this.comboRoom.SelectedValue = value; }
        }

        /// <summary>
        /// A -1 index reads as null; setting null clears the selection.
        /// </summary>
        public int? Teacher
        {
            get
            {
                if (this.comboTeacher.SelectedIndex == -1) return (int?)null;
                else return (int)this.comboTeacher.SelectedValue;
            }
            set
            {
                if (value.HasValue) this.comboTeacher.SelectedValue = value;
                else this.comboTeacher.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// 0 stands for no limit and maps to null in both directions;
        /// numericCapacity_ValueFormatting shows it as "(Unlimited)".
        /// </summary>
        public short? Capacity {
            get {
                if (numericCapacity.Value == 0) return null;
                else return (short)numericCapacity.Value;
            }
            set {
                if (value.HasValue) numericCapacity.Value = value.Value;
                else numericCapacity.Value = 0;
            }
        }

        /// <summary>
        /// Derived from the checkbox first and then the radios. It throws only when the box is
        /// checked and neither radio is.
        /// </summary>
        public RecurrencePattern RecurrencePattern
        {
            get
            {
                if (!this.checkRecurring.Checked) return RecurrencePattern.NotRecurring;
                else if (this.radioRecurringNoEnd.Checked) return RecurrencePattern.NoEnd;
                else if (this.radioRecurringEndBy.Checked) return RecurrencePattern.EndByDate;
                else throw new InvalidOperationException("No recurrence pattern selected");
            }
            set
            {
                switch (value)
                {
                    // Setting NotRecurring leaves the radios as they were, so re-checking the box
                    // brings back the earlier choice.
                    case RecurrencePattern.NotRecurring:
                        this.checkRecurring.Checked = false;
                        break;
                    case RecurrencePattern.NoEnd:
                        this.checkRecurring.Checked = true;
                        this.radioRecurringNoEnd.Checked = true;
                        break;
                    case RecurrencePattern.EndByDate:
                        this.checkRecurring.Checked = true;
                        this.radioRecurringEndBy.Checked = true;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("RecurrencePattern", "Unrecognized recurrence pattern");
                }
            }
        }

        /// <summary>
        /// For a non-recurring class the end is the class date itself; "No end" gives null.
        /// </summary>
        public DateTime? RecurrenceEndDate 
        {
            get
            {
                switch (this.RecurrencePattern)
                {
                    case RecurrencePattern.EndByDate:
                        return this.dateRecurringEndBy.Value.Date;
                    case RecurrencePattern.NoEnd:
                        return (DateTime?)null;
                    case RecurrencePattern.NotRecurring:
                        return this.Date;
                    default:
                        throw new InvalidOperationException("Unknown recurrence pattern");
                }
            }
            set
            {
                if (value.HasValue)
                {
                    // Changing the picker also fires dateRecurringEndBy_ValueChanged, which
                    // already checks the "End by" radio after setup.
                    dateRecurringEndBy.Value = value.Value;
                    RecurrencePattern = RecurrencePattern.EndByDate;
                }
                else
                {
                    // When the picker value actually changes after setup, its handler checks "End
                    // by", so the next line turns it back to NoEnd. When the box is unchecked the
                    // pattern stays NotRecurring.
                    this.dateRecurringEndBy.Value = this.Date;
                    if (this.RecurrencePattern == RecurrencePattern.EndByDate) this.RecurrencePattern = RecurrencePattern.NoEnd;
                }
            }
        }
        #endregion

        #region Bind & Verify

        #region Databinding
        /// <summary>
        /// Fills ROOM only when the table is empty, so rows already loaded into the shared DataSet
        /// are reused. The list is a snapshot of "CODE - DESC" items ordered by code, keyed by
        /// ROOM_NO.
        /// </summary>
        private void BindRoomComboBox() {
            if (!_dataSet.ROOM.Any()) {
                using (ROOMTableAdapter adapter = ExtendedTableAdapter.NoTimeout(new ROOMTableAdapter())) {
                    if (_locationNo.HasValue) adapter.FillByLocation(_dataSet.ROOM, _locationNo);
                    else adapter.Fill(_dataSet.ROOM);
                }
            }

            var rooms = _dataSet.ROOM.OrderBy(room => room.ROOM_CODE).Select(room => new { DisplayString = room.ROOM_CODE + " - " + room.ROOM_DESC, Id = room.ROOM_NO });
            comboRoom.DisplayMember = "DisplayString";
            comboRoom.ValueMember = "Id";
            comboRoom.DataSource = rooms.ToList();
        }

        /// <summary>
        /// Teachers are ordered by STATUS_NO and then by code. The TEACHERRow objects are bound
        /// directly, which the formatting callback in the constructor depends on when it casts
        /// items.
        /// </summary>
        private void BindTeacherComboBox() {
            if (!_dataSet.TEACHER.Any()) {
                using (TEACHERTableAdapter adapter = ExtendedTableAdapter.NoTimeout(new TEACHERTableAdapter())) {
                    if (_locationNo.HasValue) adapter.FillByLocation(_dataSet.TEACHER, _locationNo.Value);
                    else adapter.Fill(_dataSet.TEACHER);
                }
            }

            var teachers = _dataSet.TEACHER.OrderBy(teacher => teacher.STATUS_NO).ThenBy(teacher => teacher.TEACHER_CODE);
            comboTeacher.DisplayMember = "TEACHER_CODE";
            comboTeacher.ValueMember = "TEACHER_NO";
            comboTeacher.DataSource = teachers.ToList();
        }

        /// <summary>
        /// Checks only rows added in this session. The class length comes from the pickers, so
        /// 9:00–10:30 gives 90, and a student with MODULE_MINUTES 60 is listed. Returns true when
        /// nobody differs or the user answers Yes.
        /// </summary>
        private bool VerifyNewStudentLessonDurations() {
            var classDuration = (int)(timeEnd.Value.TimeOfDay - timeStart.Value.TimeOfDay).TotalMinutes;
            var differentDurationStudents = _dataSet.P_LIST_MODULE_STUDENTS_BY_CLASS.Where(x => x.RowState == DataRowState.Added).Where(addedStudent => addedStudent.MODULE_MINUTES != classDuration).Select(addedStudent => string.Format(@"	• {0}, {1} - {2} {3}", addedStudent.LNAME, addedStudent.FNAME, addedStudent.MODULE_MINUTES, Util.SmartPlural(addedStudent.MODULE_MINUTES, "min"))).ToArray();
            if (!differentDurationStudents.Any()) return true;

            // Skip(1).Any() is true when there are two or more entries, which picks the plural
            // wording.
            var promptText = string.Format("The class has a duration of {0} {1}, but the following {2} a different course length:\n{3}\n\nIs this what you intended?", classDuration, Util.SmartPlural(classDuration, "min"), differentDurationStudents.Skip(1).Any() ? "students have" : "student has", string.Join("\n", differentDurationStudents));
            return MessageBox.Show(this, promptText, "Square Peg, Round Hole? 🔲", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
        }

        /// <summary>
        /// Skipped when the class has no level. Added students with no CLASS_TYPE_NO are never
        /// flagged; the class level's description comes from the global CLASS_TYPE table.
        /// </summary>
        private bool VerifyNewStudentLevels() {
            if (!LevelId.HasValue) return true;
            var differentLevelStudents = _dataSet.P_LIST_MODULE_STUDENTS_BY_CLASS.Where(x => x.RowState == DataRowState.Added).Where(addedStudent => !addedStudent.IsCLASS_TYPE_NONull() && addedStudent.CLASS_TYPE_NO != LevelId).Select(addedStudent => string.Format(@"	• {0}, {1} - {2}", addedStudent.LNAME, addedStudent.FNAME, addedStudent.CLASS_TYPE_DESC)).ToArray();
            if (!differentLevelStudents.Any()) return true;

            var promptText = string.Format("The class has a level of {0}, but the following {1} a different level:\n{2}\n\nIs this what you intended?", Globals.Configuration.DataTables.CLASS_TYPE.FindByCLASS_TYPE_NO(LevelId.Value).CLASS_TYPE_DESC, differentLevelStudents.Skip(1).Any() ? "students have" : "student has", string.Join("\n", differentLevelStudents));
            return MessageBox.Show(this, promptText, "Square Peg, Round Hole? 🔲", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
        }
        #endregion
        /// <summary>
        /// Durations are checked before levels. A No to either prompt leaves the dialog open and
        /// unchanged.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // verify new students (one final chance to make changes)
            if (!VerifyNewStudentLessonDurations()) return;
            if (!VerifyNewStudentLevels()) return;

            // grab the final options to add a single student to this class
            if (!this.checkRecurring.Checked)
                this.AddRecurringStudentActionDialogResult = AddRecurringStudentActionDialogResult.AddThis;
            else if (radioAddThis.Checked)
                this.AddRecurringStudentActionDialogResult = AddRecurringStudentActionDialogResult.AddThis;
            else if (radioAddFuture.Checked)
                this.AddRecurringStudentActionDialogResult = AddRecurringStudentActionDialogResult.AddFuture;
            else if (radioAddUntil.Checked)
                this.AddRecurringStudentActionDialogResult = AddRecurringStudentActionDialogResult.AddUntil;

            // no errors - close!
            this.DialogResult = DialogResult.OK;
            // DialogResult is set before Close, so the caller sees OK.
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Moving start past end pulls end up to match, e.g. end 10:00 and start 10:30 gives end
        /// 10:30. The end handler then finds the two equal and changes nothing, so the handlers do
        /// not loop.
        /// </summary>
        private void timeStart_ValueChanged(object sender, EventArgs e)
        {
            if (timeEnd.Value.TimeOfDay < timeStart.Value.TimeOfDay)
                timeEnd.Value = timeStart.Value;
        }

        /// <summary>
        /// Mirrors the start handler, keeping start no later than end.
        /// </summary>
        private void timeEnd_ValueChanged(object sender, EventArgs e)
        {
            if (timeStart.Value.TimeOfDay > timeEnd.Value.TimeOfDay)
                timeStart.Value = timeEnd.Value;
        }

        #region End date errors

        /// <summary>
        /// True only when recurring with "End by" and the class date falls after the end date; the
        /// same day is allowed.
        /// </summary>
        private bool RecurringEndDateHasErrors
        {
            get
            {
                return checkRecurring.Checked && radioRecurringEndBy.Checked && dateDate.Value.Date > dateRecurringEndBy.Value.Date;
            }
        }

        /// <summary>
        /// Sets or clears the error icon beside the end date, then syncs the OK button with the
        /// same rule.
        /// </summary>
        private void CheckEndDateErrors()
        {
            if (RecurringEndDateHasErrors)
            {
                errorProvider1.SetError(dateRecurringEndBy, "The recurrence end date is before the class date.");
            }
            else
            {
                errorProvider1.SetError(dateRecurringEndBy, null);
            }
            CheckOkButton();
        }

        private void CheckOkButton()
        {
            buttonOK.Enabled = !RecurringEndDateHasErrors;
        }

        /// <summary>
        /// Each input that affects the end-date rule re-runs the check.
        /// </summary>
        private void dateDate_ValueChanged(object sender, EventArgs e)
        {
            CheckEndDateErrors();
        }

        private void dateRecurringEndBy_ValueChanged(object sender, EventArgs e)
        {
            if (initialized) // don't do this for the initial value assignment
            {
                radioRecurringEndBy.Checked = true;
            }
            CheckEndDateErrors();
        }

        private void radioRecurringEndBy_CheckedChanged(object sender, EventArgs e)
        {
            CheckEndDateErrors();
        }

        private void radioRecurringNoEnd_CheckedChanged(object sender, EventArgs e)
        {
            CheckEndDateErrors();
        }

        #endregion  

        /// <summary>
        /// In non-recurring mode the button column deletes rows outright, so its header and caption
        /// change and the "Assigned To" column is hidden.
        /// </summary>
        private void checkRecurring_CheckedChanged(object sender, EventArgs e)
        {
            CheckEndDateErrors();
            panelRecurring.Enabled = RecurrenceEnabled && checkRecurring.Checked;

            // this is to allow for "saveandnew" in case the form was previously closed
            groupNewStudentOptions.Enabled = checkRecurring.Checked;

            // add until doesn't apply to new dialogs, but to "change" student dialogs only
            aSSIGNSTARTDataGridViewTextBoxColumn.Visible = checkRecurring.Checked;
            ColumnAssignButton.HeaderText = checkRecurring.Checked ? "Change" : "Delete";
            ColumnAssignButton.Text = checkRecurring.Checked ? "..." : "x";
        }

        /// <summary>
        /// Only the first Enter does anything; later entries keep the default behaviour.
        /// </summary>
        private void textName_Enter(object sender, EventArgs e) {
            // this will run the first time entering, AFTER the base class's OnEnter method - so it'll let a focus event escape and then set the selection to the end as required
            if (firstTimeEntering)
            {
                if (AppendingText)
                    textName.Select(textName.Text.Length, 0);
                firstTimeEntering = false;
                return;
            }
        }
        private void linkWhatIsAutoAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            string explanationText = "Stars can save you time by automatically filling a student's schedule for you.\n\nClasses will be dynamically assigned until either the maximum number of lessons or the enrolment's end date is reached. You can also automatically fill multiple classes simultaneously and they will be assigned in date order.\n\nNote: Any non-automatic assignments take precedence over the automatic schedule, even if they occur late in the enrolment. This means you can still use this feature for complicated courses which include workshops, seminars, or final projects.";

            MessageBox.Show(this, explanationText, "Auto-Magic Complete! ✨", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Moves focus to the date when the user picks "until", so the date can be typed next.
        /// </summary>
        private void radioAddUntil_CheckedChanged(object sender, EventArgs e) {
            if (!manuallyCheckingAddUntil && radioAddUntil.Checked)
                dateAddUntil.Focus();
        }

        /// <summary>
        /// Any change of the until date also selects the until option.
        /// </summary>
        private void dateAddUntil_ValueChanged(object sender, EventArgs e) {
            if (!manuallySettingDate) {
                manuallyCheckingAddUntil = true;
                radioAddUntil.Checked = true;
                manuallyCheckingAddUntil = false;
            }
        }
        #endregion

        #region Add Students Interface
        /// <summary>
        /// A row whose bound item is null, or whose index is out of range, is left unformatted. The
        /// name column shows the full name. The assignment column shows "Automatic" when there is
        /// no end. It shows "This" for a one-day assignment on the original date, and "Until
        /// &lt;end&gt;" otherwise, including a one-day assignment on some other date.
        /// </summary>
        private void dataGridStudents_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            DataGridViewColumn col = dataGridStudents.Columns[e.ColumnIndex];

            // Row will be null when the user tries to edit the new row
            ModuleClasses.P_LIST_MODULE_STUDENTS_BY_CLASSRow row;
            try {
                object boundItem = dataGridStudents.Rows[e.RowIndex].DataBoundItem;
                if (boundItem == null) return;
                row =(ModuleClasses.P_LIST_MODULE_STUDENTS_BY_CLASSRow) ((DataRowView) boundItem).Row;
            } catch (IndexOutOfRangeException) {
                return;
            }

            switch (col.Name) {
                case "lNAMEDataGridViewTextBoxColumn":
                    e.Value = Util.FormatName(row.FNAME, null, row.LNAME);
                    e.FormattingApplied = true;
                    break;
                case "aSSIGNSTARTDataGridViewTextBoxColumn": {
                        if (row.IsASSIGN_ENDNull()) {
                            e.Value = "Automatic";
                        } else {
                            if (row.ASSIGN_END == row.ASSIGN_START && row.ASSIGN_START == _originalClassDate) e.Value = "This";
                            else e.Value = "Until " + row.ASSIGN_END.ToShortDateString();
                        }
                        e.FormattingApplied = true;
                        // Returning here ends the handler the same way the break in the name case
                        // does.
                        return;
                    }

            }

        }

        /// <summary>
        /// The assignment tooltip calls any row whose start equals its end "this class only",
        /// without the original-date test the cell text applies.
        /// </summary>
        private void dataGridStudents_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e) {
            if (e.RowIndex < 0) return; // header

            DataGridViewColumn col = dataGridStudents.Columns[e.ColumnIndex];
            ModuleClasses.P_LIST_MODULE_STUDENTS_BY_CLASSRow row = (ModuleClasses.P_LIST_MODULE_STUDENTS_BY_CLASSRow)((DataRowView)dataGridStudents.Rows[e.RowIndex].DataBoundItem).Row;

            switch (col.Name) {
                case "lNAMEDataGridViewTextBoxColumn":
                    e.ToolTipText = "Enrolment starting " + row.ST_DATE.ToShortDateString();
                    if (!row.IsEND_DATENull()) e.ToolTipText += " and ending " + row.END_DATE.ToShortDateString();
                    break;
                case "aSSIGNSTARTDataGridViewTextBoxColumn": {
                        if (row.IsASSIGN_ENDNull()) {
                            e.ToolTipText = "Automatically filled starting " + row.ASSIGN_START.ToShortDateString();
                        } else {
                            if (row.ASSIGN_END == row.ASSIGN_START)
                                e.ToolTipText = "Attending this class only";
                            else
                                e.ToolTipText = string.Format("Attending from {0:d} to {1:d}", row.ASSIGN_START.ToShortDateString(), row.ASSIGN_END.ToShortDateString());
                        }
                        break;

                    }
                case "ColumnAssignButton": {
                        e.ToolTipText = checkRecurring.Checked ? "Click to change or remove student" : "Click to remove student";
                        break;
                    }
            }
        }

        private void buttonAddStudent_Click(object sender, EventArgs e) {
            // Prefers the exception date over the original date. Recurrence counts only when it is
            // both allowed and checked; with an exception date no end date is passed. The current
            // student table is handed to the add dialog.
            using (AddModuleStudentDialog dialog = new AddModuleStudentDialog(_exceptionDate ?? _originalClassDate, RecurrenceEnabled && checkRecurring.Checked, _exceptionDate == null ? RecurrenceEndDate : null, _locationNo, _dataSet.P_LIST_MODULE_STUDENTS_BY_CLASS)) {
                if (dialog.ShowDialog(this) == DialogResult.OK) {
                    var dataRow = _dataSet.P_LIST_MODULE_STUDENTS_BY_CLASS.NewP_LIST_MODULE_STUDENTS_BY_CLASSRow();

                    // Copies the chosen student's fields into a new row, which becomes an Added
                    // row once inserted below; the verify methods look only at Added rows.
                    dataRow.ENROL_NO = dialog.SelectedStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.ENROL_NO;
                    dataRow.FNAME = dialog.SelectedStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.FNAME;
                    dataRow.LNAME = dialog.SelectedStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.LNAME;
                    dataRow.MNAME = dialog.SelectedStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.MNAME;
                    dataRow.COURSE_NAME = dialog.SelectedStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.COURSE_NAME;
                    dataRow.ST_DATE = dialog.SelectedStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.ST_DATE;
                    dataRow.STUD_NO = dialog.SelectedStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.STUD_NO;
                    dataRow.STUD_NO_TEXT = dialog.SelectedStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.STUD_NO_TEXT;
                    // Attendance starts at 0 for a newly added student.
                    dataRow.ABSENCE_COUNTED = 0;
                    dataRow.MODULE_MINUTES = dialog.SelectedStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.MODULE_MINUTES;

                    // level of course fields
                    if (dialog.SelectedStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.IsCLASS_TYPE_NONull()) {
                        dataRow.SetCLASS_TYPE_NONull();
                        dataRow.SetCLASS_TYPE_DESCNull();
                    } else {
                        dataRow.CLASS_TYPE_NO = dialog.SelectedStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.CLASS_TYPE_NO;
                        dataRow.CLASS_TYPE_DESC = dialog.SelectedStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.CLASS_TYPE_DESC;
                    }

                    // enrolment end date
                    if (dialog.SelectedStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.IsEND_DATENull())
                        dataRow.SetEND_DATENull();
                    else
                        dataRow.END_DATE = dialog.SelectedStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.END_DATE;

                    // DISPLAY-SPECIFIC FIELDS (right-most column)

                    // special handling for assignment start/end depending on classdialog's recurringdialogresult
                    dataRow.ASSIGN_START = _originalClassDate;
                    // With no default branch, an option not listed here leaves ASSIGN_END at the
                    // new row's default.
                    switch (dialog.AddOption) {
                        case ModuleStudentAddOption.AddThis:
                            dataRow.ASSIGN_END = _originalClassDate;
                            break;
                        case ModuleStudentAddOption.AddUntil:
                            dataRow.ASSIGN_END = dialog.AddUntilDate;
                            break;
                        case ModuleStudentAddOption.AddFuture:
                            dataRow.SetASSIGN_ENDNull();
                            break;
                    }

                    // With AddThis or AddFuture the new row passes the grid filter at once, since
                    // it starts on the original date.
                    _dataSet.P_LIST_MODULE_STUDENTS_BY_CLASS.AddP_LIST_MODULE_STUDENTS_BY_CLASSRow(dataRow);
                }
            }
        }

        /// <summary>
        /// Header clicks have a negative row index and are ignored. The button column needs the
        /// assign permission; the attendance column needs the attendance permission.
        /// </summary>
        private void dataGridStudents_CellClick(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex < 0) return; // header

            DataGridViewColumn col = dataGridStudents.Columns[e.ColumnIndex];
            ModuleClasses.P_LIST_MODULE_STUDENTS_BY_CLASSRow row = (ModuleClasses.P_LIST_MODULE_STUDENTS_BY_CLASSRow)((DataRowView)dataGridStudents.Rows[e.RowIndex].DataBoundItem).Row;

            switch (col.Name) {
                case "ColumnAssignButton":
                    if (!Globals.HasPermission(Permissions.ModuleClassAssignStudent)) {
                        MessageBox.Show(this, "Student assignment is above your pay grade right now - your Stars whiz can grant you access!", "VIP Only! 🎫", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }
                    DoChangeAssignment(row);

                    // the user may have deleted the row, so just add a check here...
                    if (row.RowState != DataRowState.Deleted && e.RowIndex < dataGridStudents.Rows.Count)
                        dataGridStudents.InvalidateRow(e.RowIndex);
                    break;

                // Without permission, the click is ignored with no message.
                case "AttendanceColumn":
                    if (!Globals.HasPermission(Permissions.ModuleClassAttendanceModify)) return;
                    ShowAttendanceMenuForCell(row, e.RowIndex, e.ColumnIndex);
                    break;
            }
        }

        private void SetDataGridViewImageList() {
            AttendanceColumn.ImageList = StaticResources.ModuleAttendanceImageList;
        }

        /// <summary>
        /// Opens the menu just below the clicked cell and remembers the row for the item handlers.
        /// </summary>
        private void ShowAttendanceMenuForCell(ModuleClasses.P_LIST_MODULE_STUDENTS_BY_CLASSRow row, int rowIndex, int columnIndex) {
            var rect = dataGridStudents.GetCellDisplayRectangle(columnIndex, rowIndex, true);
            attendanceMenuShowingForRow = row;
            contextMenuAttendance.Show(dataGridStudents, rect.Left, rect.Bottom);
        }
        /// <summary>
        /// Stores the enum value as a short in ABSENCE_COUNTED, the field the image column reads.
        /// </summary>
        private void SetAttendance(ModuleAttendance moduleAttendance) {
            if (attendanceMenuShowingForRow == null) return;

            attendanceMenuShowingForRow.ABSENCE_COUNTED = (short)moduleAttendance;
        }
        private void AttendanceMenuItemPresent_Click(object sender, EventArgs e) {
            SetAttendance(ModuleAttendance.Present);
            attendanceMenuShowingForRow = null;
        }

        private void AttendanceMenuItemAbsent_Click(object sender, EventArgs e) {
            SetAttendance(ModuleAttendance.Absent);
            attendanceMenuShowingForRow = null;
        }

        private void AttendanceMenuItemNotCounted_Click(object sender, EventArgs e) {
            SetAttendance(ModuleAttendance.NotCounted);
            attendanceMenuShowingForRow = null;
        }

        /// <summary>
        /// If the menu is dismissed without a choice, the remembered row is dropped so a later item
        /// click cannot reach it.
        /// </summary>
        private void contextMenuAttendance_Closed(object sender, ToolStripDropDownClosedEventArgs e) {
            if (e.CloseReason != ToolStripDropDownCloseReason.ItemClicked) {
                attendanceMenuShowingForRow = null;
            }
        }
        /// <summary>
        /// Recurring classes go through the change dialog; non-recurring ones delete the row at
        /// once. The current choice is read from the row: no end means AddFuture, end equal to
        /// start means AddThis, and anything else means AddUntil with its end date.
        /// </summary>
        private void DoChangeAssignment(ModuleClasses.P_LIST_MODULE_STUDENTS_BY_CLASSRow row) {
            if (this.checkRecurring.Checked) {

                ChangeRecurringStudentActionDialogResult currentSelection;
                DateTime? assignedUntil = null;

                if (row.IsASSIGN_ENDNull()) {
                    currentSelection = ChangeRecurringStudentActionDialogResult.AddFuture;
                } else if (row.ASSIGN_END == row.ASSIGN_START) {
                    currentSelection = ChangeRecurringStudentActionDialogResult.AddThis;
                } else {
                    currentSelection = ChangeRecurringStudentActionDialogResult.AddUntil;
                    assignedUntil = row.ASSIGN_END;
                }


                // find out how many lessons have been assigned to this student
                int modulesAssigned;
                // data[0] expects the count query to return at least one row for the enrolment.
                int? totalModules;
                using (P_GET_MODULE_ASSIGNED_CNT_BY_STTableAdapter adapter = ExtendedTableAdapter.NoTimeout(new P_GET_MODULE_ASSIGNED_CNT_BY_STTableAdapter()))
                using (ModuleClasses.P_GET_MODULE_ASSIGNED_CNT_BY_STDataTable data = adapter.GetData(row.ENROL_NO)) {
                    ModuleClasses.P_GET_MODULE_ASSIGNED_CNT_BY_STRow r = data[0];
                    modulesAssigned = r.MODULES_ASSIGNED;
                    totalModules = r.TOTAL_MODULES;
                }

                using (ChangeRecurringStudentActionDialog dialog = new ChangeRecurringStudentActionDialog(this.ClassName, this.RecurrenceEndDate, _originalClassDate, Util.FormatName(row.FNAME, null, row.LNAME), modulesAssigned, totalModules, row.IsEND_DATENull() ? (DateTime?)null : row.END_DATE, currentSelection, assignedUntil, row.ASSIGN_START, _exceptionDate)) {
                    // Nothing changes when the dialog is cancelled or the same option comes back.
                    if (dialog.ShowDialog(this) == DialogResult.Cancel || dialog.ChangeRecurringStudentActionDialogResult == currentSelection) return;


                    switch (dialog.ChangeRecurringStudentActionDialogResult) {
                        case ChangeRecurringStudentActionDialogResult.AddFuture:
                            row.SetASSIGN_ENDNull();
                            break;
                        case ChangeRecurringStudentActionDialogResult.AddThis:
                            // "This only" ends the assignment on its own start date, which may
                            // differ from the original class date.
                            row.ASSIGN_END = row.ASSIGN_START;
                            break;
                        case ChangeRecurringStudentActionDialogResult.AddUntil:
                            row.ASSIGN_END = dialog.AddUntilDate;
                            break;
                        case ChangeRecurringStudentActionDialogResult.RemoveFuture:
                            // If the assignment starts on this occurrence, the row is deleted.
                            // Otherwise it ends 7 days earlier, at the previous weekly occurrence;
                            // for example, it ends one week before this class.
                            if (row.ASSIGN_START == _originalClassDate)
                                row.Delete();
                            else
                                row.ASSIGN_END = _originalClassDate.AddDays(-7);
                            break;
                        case ChangeRecurringStudentActionDialogResult.RemoveThis:
                            // A multi-week row that starts on this occurrence moves its start
                            // forward one week. Any other row, including a one-day row or one that
                            // began earlier, is deleted.
                            if ((row.IsASSIGN_ENDNull() || row.ASSIGN_END != row.ASSIGN_START) && row.ASSIGN_START == _originalClassDate) {
                                row.ASSIGN_START = row.ASSIGN_START.AddDays(7);
                            } else {
                                row.Delete();
                            }
                            break;
                    }
                }
            } else {
                // this student is being deleted - no further actions required
                row.Delete();
            }
        }
        #endregion

        /// <summary>
        /// Closes any balloon left from an earlier save before starting a new cycle.
        /// </summary>
        private void buttonSaveAndNew_Click(object sender, EventArgs e) {
            if (savedToolTip != null) {
                savedToolTip.HideBalloon();
                savedToolTip.DisposeIfNotNull();
                savedToolTip = null;
            }

            // Built before the event is raised, from the student row as it was at that point.
            var addedStudentFullyBookedMessage = AddingStudent != null ? string.Format("{0} {1} has now fully booked their {2} {3}. They will not be added to further classes.", AddingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.FNAME, AddingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.LNAME, AddingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.TOTAL_MODULES, Util.SmartPlural(AddingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.TOTAL_MODULES, "lesson")) : null;

            // The handler may set AddedStudentModulesNowFullyBooked and AddStudent; both are read
            // once it returns.
            var args = new ModuleLessonClassSaveAndNewEventArgs(AddingStudent);
            OnSaveAndNewRequested(args);

            // display fully-booked student message
            if (args.AddedStudentModulesNowFullyBooked && AddingStudent != null)
                MessageBox.Show(this, addedStudentFullyBookedMessage, "Fully Loaded! 💼", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // determine whether we should display the 'add students' interface
            if (args.AddStudent == null || args.AddedStudentModulesNowFullyBooked)
                DisplayAddStudentsInterface();
            else
                DisplayAddSingleStudentInterface(args.AddStudent);


            // Selecting the name lets the next class name be typed straight over it.
            textName.SelectAll();
            textName.Focus();

            // After 5000 ms the tick hides and disposes the balloon, if one is still open, then
            // stops and disposes its own timer.
            Timer tmr = new Timer() { Interval = 5000 };
            savedToolTip = new BalloonToolTip() { Alignment = BalloonAlignment.BottomMiddle, CenterStem = true, CloseOnClick = true, ToolTipIcon = ToolTipIcon.Info };
            tmr.Tick += (o, eArgs) => {
                if (savedToolTip != null) {
                    savedToolTip.HideBalloon();
                    savedToolTip.DisposeIfNotNull();
                    savedToolTip = null;
                }

                tmr.Stop();
                tmr.Dispose();
                tmr = null;
            };
            savedToolTip.ShowBalloon(buttonSaveAndNew, null, "The class was created successfully.");
            tmr.Start();
        }

        /// <summary>
        /// Only 0 is reformatted, matching Capacity's reading of 0 as null; other values keep the
        /// default text.
        /// </summary>
        private void numericCapacity_ValueFormatting(object sender, AdvancedNumericUpDownFormattingEventArgs e) {
            if (e.Value == 0) {
                e.FormattedValue = "(Unlimited)";
                e.FormattingApplied = true;
            }
        }
    }
}
