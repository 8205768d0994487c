/*
 * Runs a scheduling window where lessons appear on a room-by-room calendar and students who still
 * need lessons appear as draggable tiles beside it. The month calendar and the main calendar keep
 * each other's date range in step. Each view change reloads lesson rows into the shared typed
 * dataset and refetches the assignable students for that range. Calendar gestures for create,
 * edit, resize and delete go to NewClass, EditClass and DeleteClass, which run dialogs, write
 * through query adapters and then patch the in-memory rows and calendar items rather than
 * reloading. Dropping a tile on an empty slot starts a new class with that student; dropping it on
 * an existing lesson adds the student after a chain of confirmations. Every calendar item keeps
 * its lesson row in Tag, and a null Tag marks a placeholder that is not saved yet.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.Calendar;
using SelnoVel.Stars.DataSets.ModuleClassesTableAdapters;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.Win32API;
using SelnoVel.Stars.Properties;
using System.Collections.Generic;
using static SelnoVel.Stars.StarsDB.Enums;
using SelnoVel.Stars.Business;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// The form keeps the drag state in fields, because a drag spans several separate mouse and
    /// drag events. The typed dataset is shared with the class dialog, which reads and edits its
    /// student table.
    /// </summary>
    public class ModuleClasses : Form
    {
        /// <summary>
        /// Set by PopulateAssignableStudents. The constructor reads it to skip a second student
        /// fetch when setting the view range has already loaded them.
        /// </summary>
        private bool studentsPopulated;
        /// <summary>
        /// Tiles shown in panelAssignableStudents, kept in the same order as the items of
        /// p_LIST_ASSIGNABLE_MODULE_STUDBindingSource. A list-changed index therefore points at the
        /// same tile here and at the same child index in the panel.
        /// </summary>
        private readonly List<ModuleLessonsDraggableStudent> draggableStudents = new List<ModuleLessonsDraggableStudent>();
        /// <summary>
        /// Cursors built by MakeDragDropCursors from a snapshot of the dragged tile. Both are
        /// recreated for each drag and released by DisposeDragDropCursors.
        /// </summary>
        private Cursor DragCopyCursor;
        private Cursor DragLinkCursor;
        /// <summary>
        /// Colours that calendarItemCopyInto had before it was highlighted during a drag. They are
        /// restored when the highlight moves away, the drop lands or the drag leaves.
        /// </summary>
        private Color oldBorderColor;
        private Color oldBackgroundColor;
        /// <summary>
        /// The tile that last received a mouse-down. A drag starts only while the mouse moves over
        /// this same tile with the left button held.
        /// </summary>
        private ModuleLessonsDraggableStudent mouseDownStudent = null;
        /// <summary>
        /// Preview item added to the calendar while a student is dragged over an empty time slot.
        /// On drop it becomes the placeholder that is passed to NewClass.
        /// </summary>
        private ModuleLessonCalendarItem calendarItemFromDragging = null;
        /// <summary>
        /// The existing lesson that is highlighted as the drop target for adding the dragged
        /// student.
        /// </summary>
        private ModuleLessonCalendarItem calendarItemCopyInto = null;
        /// <summary>
        /// True while calendar1_ViewChanged pushes its range into monthCalendar1, so that
        /// monthCalendar1_DateChanged does not feed the same range back into calendar1.
        /// </summary>
        private bool manuallySettingDates = false;
        /// <summary>
        /// Optional location filter passed to every room, lesson and student query. When it is
        /// null, the rooms query is the unfiltered Fill and the other queries receive null.
        /// </summary>
        private int? LocationNo = null;

        private Calendar.Calendar calendar1;
        private MonthCalendar monthCalendar1;
        private DataSets.ModuleClasses moduleClassesDataSet;
        private UIThreadSafeBindingSource rOOMBindingSource;
        private FlowLayoutPanel panelAssignableStudents;
        private UIThreadSafeBindingSource p_LIST_ASSIGNABLE_MODULE_STUDBindingSource;
        private CheckBox checkShowAutomaticStudents;
        private GroupBox groupUnplacedStudents;
        private Panel panelSearch;
        private TextBox textSearch;
        private Button buttonClearSearch;
        private IContainer components = null;

        /// <summary>
        /// Setup order matters: layout first, then rooms so that room columns exist, then event
        /// handlers, and only then the first view range, so any load that range triggers goes
        /// through the handlers.
        /// </summary>
        public ModuleClasses()
        {
            InitializeComponent();
            RepositionControls();
            Icon = SelnoVel.Stars.Properties.Resources.mainicon;

            // Filling ROOM raises the room binding source's ListChanged event, and
            // rOOMBindingSource_ListChanged turns the rows into calendar room columns.
            LoadRooms();
            // These handlers are attached before the first SetViewRange, so lessons for the
            // initial range load through calendar1_LoadItems and view changes refresh the student
            // list.
            calendar1.LoadItems += calendar1_LoadItems;   
            calendar1.ItemCreating += calendar1_ItemCreating;
            calendar1.ItemTextEditing += calendar1_ItemTextEditing;
            calendar1.ItemDoubleClick += calendar1_ItemDoubleClick;
            calendar1.ItemDatesChanged += calendar1_ItemDatesChanged;
            calendar1.ItemDeleting += calendar1_ItemDeleting;
            calendar1.ViewChanged += calendar1_ViewChanged;

            // Applied before the first view is shown, so the calendar's built-in gestures already
            // match the user's rights.
            SetPermissions();

            // Starts on a one-day view of today. Adding zero days leaves both ends at today.
            calendar1.SetViewRange(DateTime.Today.AddDays(0), DateTime.Today.AddDays(0));
            calendar1.ScrollToFirstHighlightedTime();
            // If SetViewRange already raised ViewChanged, the students were fetched there and this
            // second fetch is skipped.
            if (!studentsPopulated) PopulateAssignableStudents();
            // Applies the starting filter. With the check box clear, it hides students whose
            // MODULES_ASSIGNED has reached TOTAL_MODULES.
            SetBindingSourceFilter();
        }

        /// <summary>
        /// Copies permissions onto the calendar's own gestures, with edit and resize both tied to
        /// ModuleClassModify. DeleteClass and NewClass still check their permissions again before
        /// doing any work.
        /// </summary>
        private void SetPermissions()
        {
            calendar1.AllowNew = Globals.HasPermission(Permissions.ModuleClassNew);
            calendar1.AllowItemEdit = calendar1.AllowItemResize = Globals.HasPermission(Permissions.ModuleClassModify);
            calendar1.AllowItemDelete = Globals.HasPermission(Permissions.ModuleClassDelete);
        }

        /// <summary>
        /// The icon is set again before the base load runs, as well as in the constructor.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            Icon = SelnoVel.Stars.Properties.Resources.mainicon;
            base.OnLoad(e);
        }

        /// <summary>
        /// Releases the drag cursor handles when the form object is collected.
        /// </summary>
        ~ModuleClasses()
        {
            DisposeDragDropCursors();
        }

        /// <summary>
        /// Mirrors the main calendar's new range into the month picker and then reloads the
        /// students who can be assigned in that range.
        /// </summary>
        private void calendar1_ViewChanged(object sender, CalendarViewRangeEventArgs e)
        {
            // The flag stops the month picker's DateChanged from calling SetViewRange again with
            // the same range.
            manuallySettingDates = true;
            monthCalendar1.SelectionRange = new SelectionRange(e.Start, e.End);
            manuallySettingDates = false;

            PopulateAssignableStudents();
        }

        /// <summary>
        /// Builds a DataView filter string from the check box and the search text, and joins the
        /// two parts with AND when both apply.
        /// </summary>
        private void SetBindingSourceFilter()
        {
            // With the box checked there is no base condition, so only the search term filters.
            // With it clear, only students with assignments left are shown.
            string filter = checkShowAutomaticStudents.Checked ? null : "MODULES_ASSIGNED < TOTAL_MODULES";
            if (!textSearch.Text.IsNullOrEmpty())
            {
                if (!filter.IsNullOrEmpty()) filter += " AND ";
                // Characters with meaning in a LIKE pattern are bracketed and quotes are doubled.
                // For example, O'Ne%l becomes LIKE '%O''Ne[%]l%', which is a substring match.
                string spec = "LIKE '%" + textSearch.Text.Replace("*", "[*]").Replace("%", "[%]").Replace("'", "''") + "%'";
                // The same pattern is tested against the student number text, first name, last
                // name and course name, and a match in any of them keeps the row.
                filter += String.Format("(STUD_NO_TEXT {0} OR FNAME {0} OR LNAME {0} OR COURSE_NAME {0})", spec);
            }
            p_LIST_ASSIGNABLE_MODULE_STUDBindingSource.Filter = filter;
        }

        /// <summary>
        /// For a saved lesson, DeleteClass removes the item itself after its own prompts, so the
        /// calendar's default removal is cancelled. An unsaved placeholder has a null Tag and is
        /// removed by the calendar as usual.
        /// </summary>
        private void calendar1_ItemDeleting(object sender, CalendarItemCancelEventArgs e)
        {
            if (e.Item.Tag != null)
            {
                DeleteClass(e.Item);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs after a move or resize. A placeholder becomes a new class. For a saved lesson, if
        /// EditClass reports that nothing was saved, every shown field is put back from the lesson
        /// row.
        /// </summary>
        private void calendar1_ItemDatesChanged(object sender, CalendarItemEventArgs e)
        {
            var calendarItem = e.Item as ModuleLessonCalendarItem;
            // Only ModuleLessonCalendarItem carries the Teacher and OrganizationalUnit fields that
            // the restore below writes back.
            if (calendarItem == null) throw new InvalidOperationException("Item is not a scheduled lesson!");

            //New time has already been applied to calendar item. Take it back if necessary.
            if (e.Item.Tag == null) NewClass(calendarItem);
            else if (!EditClass(calendarItem))
            {
                // The row still holds the saved values, because EditClass only copies dialog
                // values into it after a successful save.
                var row = (DataSets.ModuleClasses.P_LIST_MODULE_CLASSES_BY_DAYRow)calendarItem.Tag;
                calendarItem.StartDate = row.CLASS_DATE.Add(row.START_TIME);
                calendarItem.EndDate = row.CLASS_DATE.Add(row.END_TIME);
                calendarItem.Text = row.NAME;
                calendarItem.Teacher = row.IsTEACHER_CODENull() ? null : row.TEACHER_CODE;
                calendarItem.OrganizationalUnit = row.ROOM_NO;
            }
        }

        /// <summary>
        /// A double-click opens the full class dialog for the lesson, or the new-class dialog for a
        /// placeholder.
        /// </summary>
        private void calendar1_ItemDoubleClick(object sender, CalendarItemEventArgs e)
        {
            var calendarItem = e.Item as ModuleLessonCalendarItem;
            if (calendarItem == null) throw new InvalidOperationException("Not a scheduled lesson!");
            EditClass(calendarItem);
        }

        /// <summary>
        /// Inline text editing is always cancelled and the class dialog opens instead, so a name
        /// change goes through the same save path as any other edit.
        /// </summary>
        private void calendar1_ItemTextEditing(object sender, CalendarItemCancelEventArgs e)
        {
            e.Cancel = true;
            var calendarItem = e.Item as ModuleLessonCalendarItem;
            if (calendarItem == null) throw new InvalidOperationException("Not a scheduled lesson!");
            EditClass(calendarItem);
        }

        /// <summary>
        /// The calendar's own item creation is cancelled. NewClass shows the dialog and, on cancel,
        /// removes the placeholder it was given.
        /// </summary>
        private void calendar1_ItemCreating(object sender, CalendarItemCancelEventArgs e)
        {
            e.Cancel = true;
            NewClass(e.Item);
        }

        /// <summary>
        /// Rebuilds the calendar's room columns from the ROOM table, keyed by ROOM_NO and labelled
        /// with ROOM_CODE. Calendar items refer to a column by that key through OrganizationalUnit.
        /// </summary>
        private void PopulateRoomsIntoCalendar()
        {
            calendar1.OrganizationalUnits.Clear();
            foreach (var unit in moduleClassesDataSet.ROOM.Select(
                    x => new CalendarOrganizationalUnit<int> { Key = x.ROOM_NO, DisplayString = x.ROOM_CODE }))
                calendar1.OrganizationalUnits.Add(unit);
        }


        /// <summary>
        /// Loads rooms for LocationNo when it is set, or all rooms otherwise. The fill reaches the
        /// calendar through the room binding source's ListChanged event.
        /// </summary>
        private void LoadRooms()
        {
            using (var roomTableAdapter = new ROOMTableAdapter().NoTimeout())
            {
                if (LocationNo != null)
                    roomTableAdapter.FillByLocation(moduleClassesDataSet.ROOM, LocationNo);
                else
                    roomTableAdapter.Fill(moduleClassesDataSet.ROOM);

            }

        }

        /// <summary>
        /// The lesson table is cleared first, so after the fill it holds only the requested range
        /// and FillCalendarFromDataTable can turn every row into an item.
        /// </summary>
        private void calendar1_LoadItems(object sender, CalendarLoadEventArgs e)
        {
            moduleClassesDataSet.P_LIST_MODULE_CLASSES_BY_DAY.Clear();
            // A one-day view uses the single-date query; any longer span uses the date-range
            // query.
            if (e.DateStart.Date == e.DateEnd.Date)
            {


                PopulateClasses(e.DateStart);

            }
            else
            {


                PopulateClasses(e.DateStart, e.DateEnd);


            }
        }

        /// <summary>
        /// Turns every row in the lesson table into a calendar item, with the row kept in Tag. Each
        /// item starts at CLASS_DATE plus START_TIME and ends at CLASS_DATE plus END_TIME.
        /// </summary>
        private void FillCalendarFromDataTable()
        {
            // The level text comes from the global CLASS_TYPE table and stays null when the row
            // has no CLASS_TYPE_NO.
            var items = moduleClassesDataSet.P_LIST_MODULE_CLASSES_BY_DAY.Select(x => new
            {
                x,
                level = x.IsCLASS_TYPE_NONull() ? null : Globals.Configuration.DataTables.CLASS_TYPE.FindByCLASS_TYPE_NO(x.CLASS_TYPE_NO).CLASS_TYPE_DESC
            }).Select(a => new ModuleLessonCalendarItem(calendar1, a.x.CLASS_DATE.Add(a.x.START_TIME), a.x.CLASS_DATE.Add(a.x.END_TIME), a.x.NAME, a.x.IsTEACHER_CODENull() ? null : a.x.TEACHER_CODE, a.x.ROOM_NO, a.level)
            {
                Tag = a.x
            }).ToArray();

            calendar1.Items.AddRange(items);
        }

        /// <summary>
        /// Loads the lessons for a single day into the table and then builds calendar items from
        /// the whole table.
        /// </summary>
        private void PopulateClasses(DateTime date)
        {
            // BeginLoadData suspends notifications and index upkeep while the adapter adds rows,
            // and EndLoadData turns them back on.
            moduleClassesDataSet.P_LIST_MODULE_CLASSES_BY_DAY.BeginLoadData();

            // ClearBeforeFill is false because calendar1_LoadItems has already cleared the table.
            // The fill only has to add rows.
            using (var tableAdapter = new P_LIST_MODULE_CLASSES_BY_DAYTableAdapter { ClearBeforeFill = false }.NoTimeout() )
                tableAdapter.Fill(moduleClassesDataSet.P_LIST_MODULE_CLASSES_BY_DAY, date, LocationNo);
            moduleClassesDataSet.P_LIST_MODULE_CLASSES_BY_DAY.EndLoadData();

            FillCalendarFromDataTable();
        }

        /// <summary>
        /// Range form of the day loader. The query receives both ends of the view and LocationNo.
        /// </summary>
        private void PopulateClasses(DateTime start, DateTime end)
        {
            moduleClassesDataSet.P_LIST_MODULE_CLASSES_BY_DAY.BeginLoadData();
            using (var tableAdapter = new P_LIST_MODULE_CLASSES_BY_DAYTableAdapter {  ClearBeforeFill = false }.NoTimeout())
                tableAdapter.FillDateRange(moduleClassesDataSet.P_LIST_MODULE_CLASSES_BY_DAY, start, end, LocationNo);
            moduleClassesDataSet.P_LIST_MODULE_CLASSES_BY_DAY.EndLoadData();

            FillCalendarFromDataTable();
        }

        /// <summary>
        /// Adds the lesson rows for one lesson ID on one day, and puts calendar items only for
        /// those new rows. The rows that were already loaded stay as they are.
        /// </summary>
        private void AppendClassesById(int ModuleLessonId, DateTime date)
        {
            // With ClearBeforeFill false the fetched rows are added after the existing ones, so
            // skipping the old count leaves only what this fill added.
            int skip = moduleClassesDataSet.P_LIST_MODULE_CLASSES_BY_DAY.Count;
            using (var tableAdapter = new P_LIST_MODULE_CLASSES_BY_DAYTableAdapter { ClearBeforeFill = false }.NoTimeout())
                tableAdapter.FillById(moduleClassesDataSet.P_LIST_MODULE_CLASSES_BY_DAY, date, LocationNo, ModuleLessonId);

            // Items are placed on the passed date rather than on the row's CLASS_DATE, and the
            // level text is looked up as in FillCalendarFromDataTable.
            var items = moduleClassesDataSet.P_LIST_MODULE_CLASSES_BY_DAY.Skip(skip).Select(x => new
            {
                x,
                level = x.IsCLASS_TYPE_NONull() ? null : Globals.Configuration.DataTables.CLASS_TYPE.FindByCLASS_TYPE_NO(x.CLASS_TYPE_NO).CLASS_TYPE_DESC
            }).Select(a => new ModuleLessonCalendarItem(calendar1, date.Add(a.x.START_TIME), date.Add(a.x.END_TIME), a.x.NAME, a.x.IsTEACHER_CODENull() ? null : a.x.TEACHER_CODE, a.x.ROOM_NO, a.level)
            {
                Tag = a.x
            }).ToArray();
            calendar1.Items.AddRange(items);

        }

        /// <summary>
        /// A range picked in the month picker becomes the main calendar's view. The guard ignores
        /// changes that calendar1_ViewChanged made itself.
        /// </summary>
        private void monthCalendar1_DateChanged(object sender, DateRangeEventArgs e)
        {
            if (!manuallySettingDates) calendar1.SetViewRange(monthCalendar1.SelectionStart.Date, monthCalendar1.SelectionEnd.Date);
        }

        /// <summary>
        /// Refetches the students who can be assigned in the month picker's selected range, for
        /// LocationNo. The binding source's ListChanged handler turns the table changes into tile
        /// updates.
        /// </summary>
        private void PopulateAssignableStudents()
        {
            using (var assignableStudentsAdapter = new P_LIST_ASSIGNABLE_MODULE_STUDTableAdapter().NoTimeout())
            {
                assignableStudentsAdapter.Fill(moduleClassesDataSet.P_LIST_ASSIGNABLE_MODULE_STUD, monthCalendar1.SelectionStart.Date, monthCalendar1.SelectionEnd.Date, LocationNo);
            }

            studentsPopulated = true;
        }

        /// <summary>
        /// Any change in the ROOM list rebuilds the calendar's room columns from the full table.
        /// </summary>
        private void rOOMBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            PopulateRoomsIntoCalendar();

        }

        /// <summary>
        /// Keeps the tiles in step with the filtered, bound view of assignable students. Each
        /// event's index is a position in that view, and it maps straight onto draggableStudents
        /// and the panel's children.
        /// </summary>
        private void p_LIST_ASSIGNABLE_MODULE_STUDBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    // The binding source item is a DataRowView, so the typed row is taken from its
                    // Row.
                    AddStudent(e.NewIndex, (DataSets.ModuleClasses.P_LIST_ASSIGNABLE_MODULE_STUDRow)((DataRowView)p_LIST_ASSIGNABLE_MODULE_STUDBindingSource[e.NewIndex]).Row);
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
                    // A reset, such as a refill or a new filter, rebuilds every tile from the
                    // current list.
                    RepopulateStudentsFromTable();
                    break;
            }
        }

        /// <summary>
        /// Throws away every tile and builds new ones in binding-source order, which restores the
        /// index mapping that the other list-change handlers rely on.
        /// </summary>
        private void RepopulateStudentsFromTable()
        {

            // Layout is suspended so the panel does not reflow for each removal and addition.
            panelAssignableStudents.SuspendLayout();
            this.panelAssignableStudents.Controls.Clear();
            // Clearing the panel does not dispose the controls, so the old tiles are disposed here
            // before the list forgets them.
            this.draggableStudents.ForEach(x => x.Dispose());
            this.draggableStudents.Clear();
            // List items may be typed rows or DataRowViews, and both are handled so that each tile
            // wraps the underlying assignable-student row.
            foreach (var item in this.p_LIST_ASSIGNABLE_MODULE_STUDBindingSource.List)
            {
                var row = item as DataSets.ModuleClasses.P_LIST_ASSIGNABLE_MODULE_STUDRow;
                if (row != null)
                    draggableStudents.Add(new ModuleLessonsDraggableStudent(row));
                else
                    draggableStudents.Add(new ModuleLessonsDraggableStudent((DataSets.ModuleClasses.P_LIST_ASSIGNABLE_MODULE_STUDRow)((DataRowView)item).Row));
            }
            // Handlers are attached before the tiles are added, so every tile can be dragged and
            // double-clicked as soon as it is shown.
            draggableStudents.ForEach(x => HandleEvents(x));
            panelAssignableStudents.Controls.AddRange(draggableStudents.ToArray());
            panelAssignableStudents.ResumeLayout();
        }

        /// <summary>
        /// Wires a tile for dragging and for opening its enrolment details. AddStudent and
        /// RepopulateStudentsFromTable both call it, so every tile gets the same handlers.
        /// </summary>
        private void HandleEvents(ModuleLessonsDraggableStudent moduleLessonsDraggableStudent)
        {
            HandleDragEvents(moduleLessonsDraggableStudent);

            moduleLessonsDraggableStudent.DoubleClick += moduleLessonsDraggableStudent_DoubleClick;
        }

        /// <summary>
        /// Opens the enrolment details window for the tile's ENROL_NO as a sibling MDI child, or
        /// brings the open window for that enrolment to the front.
        /// </summary>
        void moduleLessonsDraggableStudent_DoubleClick(object sender, EventArgs e)
        {
            var student = (ModuleLessonsDraggableStudent)sender;
            // The lookup by ENROL_NO keeps one details window per enrolment.
            var detailsWindow = Globals.FindWindow<ModuleEnrolmentDetailsWindow>(student.P_LIST_ASSIGNABLE_MODULE_STUDRow.ENROL_NO);
            if (detailsWindow == null)
            {
                detailsWindow = new ModuleEnrolmentDetailsWindow(student.P_LIST_ASSIGNABLE_MODULE_STUDRow.ENROL_NO);
                detailsWindow.MdiParent = MdiParent;
                detailsWindow.Show();
            }
            else
            {
                detailsWindow.Focus();
            }
        }

        /// <summary>
        /// Moves one tile to match a reordered list item, both in draggableStudents and in the
        /// panel's child order, so the two stay aligned.
        /// </summary>
        private void MoveStudent(int oldIndex, int newIndex)
        {
            panelAssignableStudents.SuspendLayout();
            var stu = draggableStudents[oldIndex];
            draggableStudents.RemoveAt(oldIndex);
            draggableStudents.Insert(newIndex, stu);
            panelAssignableStudents.Controls.SetChildIndex(stu, newIndex);
            panelAssignableStudents.ResumeLayout();
        }

        /// <summary>
        /// Drops the tile at the removed list position and disposes it, because it is no longer
        /// owned by the panel.
        /// </summary>
        private void RemoveStudent(int oldIndex)
        {
            var stu = draggableStudents[oldIndex];
            draggableStudents.RemoveAt(oldIndex);
            panelAssignableStudents.Controls.Remove(stu);
            stu.Dispose();
        }

        /// <summary>
        /// The tile's row has changed in place, so the tile only needs to redraw from it.
        /// </summary>
        private void UpdateStudent(int newIndex)
        {
            draggableStudents[newIndex].RefreshData();
        }

        /// <summary>
        /// Builds a tile for a newly visible row and inserts it at the row's list position.
        /// </summary>
        private void AddStudent(int newIndex, DataSets.ModuleClasses.P_LIST_ASSIGNABLE_MODULE_STUDRow p_LIST_ASSIGNABLE_MODULE_STUDRow)
        {
            panelAssignableStudents.SuspendLayout();

            ModuleLessonsDraggableStudent dstu = new ModuleLessonsDraggableStudent(p_LIST_ASSIGNABLE_MODULE_STUDRow);
            draggableStudents.Insert(newIndex, dstu);
            HandleEvents(dstu);
            // Controls.Add appends at the end, so SetChildIndex moves the new control to the row's
            // list position. This keeps panel order in step with draggableStudents. As in the
            // rebuild, drag and double-click handlers are attached here.
            panelAssignableStudents.Controls.Add(dstu);
            panelAssignableStudents.Controls.SetChildIndex(dstu, newIndex);
            panelAssignableStudents.ResumeLayout();
        }


        /// <summary>
        /// The four handlers make up the drag sequence: mouse-down picks the tile, mouse-move
        /// starts the drag, mouse-up cancels it, and GiveFeedback swaps the cursor.
        /// </summary>
        private void HandleDragEvents(ModuleLessonsDraggableStudent moduleLessonsDraggableStudent)
        {
            moduleLessonsDraggableStudent.MouseDown += moduleLessonsDraggableStudent_MouseDown;
            moduleLessonsDraggableStudent.MouseMove += moduleLessonsDraggableStudent_MouseMove;
            moduleLessonsDraggableStudent.MouseUp += moduleLessonsDraggableStudent_MouseUp;
            moduleLessonsDraggableStudent.GiveFeedback += moduleLessonsDraggableStudent_GiveFeedback;
        }

        /// <summary>
        /// Shows the tile-snapshot cursor for both drop kinds. For any other effect the default
        /// cursors stay in use.
        /// </summary>
        private void moduleLessonsDraggableStudent_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            switch (e.Effect)
            {
                case DragDropEffects.Copy:
                    // Change to copy cursor
                    e.UseDefaultCursors = false;
                    Cursor.Current = DragCopyCursor;
                    break;
                case DragDropEffects.Link:
                    e.UseDefaultCursors = false;
                    Cursor.Current = DragLinkCursor;
                    break;
            }
        }

        /// <summary>
        /// Releasing the button before any move clears the armed tile, so a later move without a
        /// press starts no drag.
        /// </summary>
        private void moduleLessonsDraggableStudent_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDownStudent = null;
        }

        /// <summary>
        /// Starts the drag only for the tile that got the mouse-down, with the left button held,
        /// and only for users who may assign students. Any other move disarms the tile.
        /// </summary>
        private void moduleLessonsDraggableStudent_MouseMove(object sender, MouseEventArgs e)
        {
            var s = (ModuleLessonsDraggableStudent)sender;

            if (s == this.mouseDownStudent && e.Button == MouseButtons.Left
                && Globals.HasPermission(Permissions.ModuleClassAssignStudent))
            {
                // The cursors are built from the tile's current look before the drag starts,
                // because GiveFeedback uses them as soon as the drag runs.
                MakeDragDropCursors(s);
                // The tile itself is the drag data, and the calendar handlers read it back by its
                // type. Both copy (new class) and link (existing class) are allowed.
                s.DoDragDrop(sender, DragDropEffects.Copy | DragDropEffects.Link);
            }
            else
            {
                this.mouseDownStudent = null;
            }
        }

        /// <summary>
        /// Builds a half-transparent snapshot of the tile with an arrow drawn into it, and turns it
        /// into a Win32 icon-based cursor whose hotspot is the arrow's tip.
        /// </summary>
        private void MakeDragDropCursors(ModuleLessonsDraggableStudent s)
        {
            // Any cursors left from an earlier drag are released before new ones are made.
            DisposeDragDropCursors();

            // A 32-bit ARGB bitmap is needed so that the alpha set below survives into the cursor
            // image.
            using (Bitmap b = new Bitmap(s.Width, s.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                s.DrawToBitmap(b, new Rectangle(0, 0, b.Width, b.Height));
                // Alpha 127 makes the snapshot about half transparent, so the calendar underneath
                // stays visible during the drag.
                b.SetAlphaValue(127);
                // The arrow is placed so that it ends at the tile's bottom padding. For example, a
                // 40-pixel tile with a 32-pixel arrow and 2 pixels of bottom padding gives a
                // hotspot row of 6. Tiles shorter than the arrow clamp to 0.
                var padding = s.Height - Cursors.Arrow.Size.Height - s.Padding.Bottom;
                if (padding < 0) padding = 0;
                // The hotspot sits at the horizontal centre, and the arrow is drawn from that
                // point, so the arrow's tip is where drops are hit-tested.
                Point hotspot = new Point(s.Width / 2, padding);
                using (Graphics g = Graphics.FromImage(b))
                {
                    Cursors.Arrow.DrawWithAlpha(g, new Rectangle(hotspot, Cursors.Arrow.Size));
                }
                // A device context from this window is needed only to create a mask bitmap that
                // matches the screen.
                using (Graphics g = Graphics.FromHwnd(this.Handle))
                {
                    IntPtr hdc = g.GetHdc();
                    User32.ICONINFO i = new User32.ICONINFO
                    {
                        hbmColor = b.GetHbitmapWithAlpha(),
                        hbmMask = Gdi32.CreateCompatibleBitmap(hdc, b.Width, b.Height),
                        xHotspot = hotspot.X,
                        yHotspot = hotspot.Y,
                    };
                    // The same icon handle backs both cursors. Once the icon exists, the colour
                    // and mask bitmaps given to CreateIconIndirect are deleted.
                    IntPtr c = User32.CreateIconIndirect(ref i);
                    DragCopyCursor = new Cursor(c);
                    DragLinkCursor = new Cursor(c);
                    if (i.hbmColor != IntPtr.Zero) Gdi32.DeleteObject(i.hbmColor);
                    if (i.hbmMask != IntPtr.Zero) Gdi32.DeleteObject(i.hbmMask);
                }
            }
        }

        /// <summary>
        /// Disposes both drag cursors when they exist and nulls the fields, so calling it
        /// repeatedly does nothing more.
        /// </summary>
        private void DisposeDragDropCursors()
        {
            DragCopyCursor.DisposeIfNotNull();
            DragCopyCursor = null;
            DragLinkCursor.DisposeIfNotNull();
            DragLinkCursor = null;
        }

        /// <summary>
        /// Arms this tile for a possible drag. moduleLessonsDraggableStudent_MouseMove checks the
        /// armed tile before starting one.
        /// </summary>
        private void moduleLessonsDraggableStudent_MouseDown(object sender, MouseEventArgs e)
        {
            this.mouseDownStudent = (ModuleLessonsDraggableStudent)sender;
        }

        /// <summary>
        /// Entering and moving over the calendar both share DoDragFeedback, which keeps the preview
        /// item and the highlight in step with the pointer.
        /// </summary>
        private void calendar1_DragEnter(object sender, DragEventArgs e)
        {
            DoDragFeedback(e);
        }

        private void calendar1_DragOver(object sender, DragEventArgs e)
        {
            DoDragFeedback(e);
        }

        /// <summary>
        /// Finishes a student drop. Whichever of the two drag states is active decides the action:
        /// a preview item creates a new class, and a highlighted lesson gets the student added.
        /// </summary>
        private void calendar1_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(ModuleLessonsDraggableStudent)))
            {
                var s = (ModuleLessonsDraggableStudent)e.Data.GetData(typeof(ModuleLessonsDraggableStudent));
                // The preview loses its dragging look and its "Create a new class" text before it
                // becomes the placeholder for NewClass. The field is cleared once NewClass
                // returns.
                if (calendarItemFromDragging != null)
                {
                    calendarItemFromDragging.SetIsDragging(false);
                    calendarItemFromDragging.Text = string.Empty;
                    NewClass(calendarItemFromDragging, s);
                    calendarItemFromDragging = null;
                }
                else if (calendarItemCopyInto != null)
                {
                    // The highlight is undone before the prompts, so the lesson shows its normal
                    // colours while the dialogs are open.
                    calendarItemCopyInto.BorderColor = oldBorderColor;
                    calendarItemCopyInto.BackgroundColor = oldBackgroundColor;

                    AddStudentToExistingClass(calendarItemCopyInto, s);
                    calendarItemCopyInto = null;
                }
                // The drag is over, so the snapshot cursors are released.
                DisposeDragDropCursors();
            }
        }

        /// <summary>
        /// Adds a dragged student to an existing lesson after checks that either refuse the drop or
        /// ask for confirmation: already in the class, past the student's end date, length
        /// mismatch, level mismatch, outside session times, and over capacity. It then inserts the
        /// assignment and refreshes the student's counts.
        /// </summary>
        private void AddStudentToExistingClass(CalendarItem calendarItemCopyInto, ModuleLessonsDraggableStudent draggingStudent)
        {
            // Only saved lessons carry a lesson row in Tag, and every check below reads that row.
            var rowClass = calendarItemCopyInto.Tag as DataSets.ModuleClasses.P_LIST_MODULE_CLASSES_BY_DAYRow;
            if (rowClass == null)
            {
                throw new InvalidOperationException("No class data present in calendar item!");
            }
            var recurrencePattern = DetermineRecurrencePatternFromRow(rowClass);
            // For a rescheduled occurrence, the assignment is keyed by the date it was moved from,
            // not the date it now falls on.
            var lessonDate = rowClass.IsEXCEPTION_FOR_DATENull() ? rowClass.CLASS_DATE : rowClass.EXCEPTION_FOR_DATE;

            // The class list for this lesson and date is fetched just to test whether the
            // enrolment is already present.
            using (var sta = new P_LIST_MODULE_STUDENTS_BY_CLASSTableAdapter().NoTimeout())
            using (var dt = sta.GetData(rowClass.MODULE_LESSON_ID, rowClass.CLASS_DATE))
            {
                //already exists in class
                if (dt.Any(x => x.ENROL_NO == draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.ENROL_NO))
                {
                    MessageBox.Show(this, draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.FNAME + " " +
                        draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.LNAME + " is already in this class.", "Add Student", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            // Dropping a student into a class after the student's end date is refused, unless the
            // class is a rescheduled one whose original date is not past the end date.
            if (!draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.IsEND_DATENull() &&
                draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.END_DATE < rowClass.CLASS_DATE)
            {
                String prompt = String.Format("This class is after the student's end date of {0:d}.",
                    draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.END_DATE);
                // For example, with an end date on the 10th and a class moved from the 8th to the
                // 12th, the user is asked, and a yes adds the student to that one class only.
                if (!rowClass.IsEXCEPTION_FOR_DATENull() &&
                    draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.END_DATE >=
                    rowClass.EXCEPTION_FOR_DATE)
                {
                    prompt +=
                        String.Format(" However, this is a rescheduled class from {0:d}, which is before the end date.\n\nAdd this student anyway?",
                        rowClass.EXCEPTION_FOR_DATE);
                    if (MessageBox.Show(this, prompt, "Add Student", MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button2) == DialogResult.No) return;
                    // Only add the student to this one class
                    recurrencePattern = RecurrencePattern.NotRecurring;
                }
                else
                {
                    MessageBox.Show(this, prompt, "Add Student", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }

            // The class length in whole minutes, for example 09:00 to 10:30 gives 90, is compared
            // with the student's MODULE_MINUTES.
            int minutes = (int)(rowClass.END_TIME - rowClass.START_TIME).TotalMinutes;
            if (!(draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.MODULE_MINUTES == minutes))
            {
                string message = string.Format("The class has a duration of {0} {1}, but {2} {3}'s course has a length of {4} {5}.\n\nAdd this student anyway?", minutes, minutes.SmartPlural("min"), draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.FNAME, draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.LNAME, draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.MODULE_MINUTES, draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.MODULE_MINUTES.SmartPlural("min"));
                if (MessageBox.Show(this, message, "Add Student", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
            }

            // The level check runs only when both the student and the class have a level and the
            // two differ.
            if (!draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.IsCLASS_TYPE_NONull() && !rowClass.IsCLASS_TYPE_NONull() && draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.CLASS_TYPE_NO != rowClass.CLASS_TYPE_NO)
            {
                string message = string.Format("The class is level {0}, but the student is currently level {1}.\n\nAdd this student anyway?", Globals.Configuration.DataTables.CLASS_TYPE.FindByCLASS_TYPE_NO(rowClass.CLASS_TYPE_NO).CLASS_TYPE_DESC, draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.CLASS_TYPE_DESC);
                if (MessageBox.Show(this, message, "Add Student", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
            }


            // A server-side check of whether the class date and times fall inside the enrolment's
            // session. A failure only asks for confirmation.
            using (var queriesAdapter = new QueriesTableAdapter().NoTimeout())
            {
                if (!queriesAdapter.IsModuleLessonValidForEnrolSession(draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.ENROL_NO, rowClass.CLASS_DATE, rowClass.START_TIME, rowClass.END_TIME))
                {
                    var message = "This class is outside the valid session times for the enrollment's course. Add this student anyway?";
                    if (MessageBox.Show(this, message, "Add Student", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;
                }
            }

            // startDate is the first lesson of the assignment and lessonDateConditionValue is its
            // last. Null means there is no end, and equal values mean a single lesson.
            DateTime? startDate;
            DateTime? lessonDateConditionValue;
            switch (recurrencePattern)
            {
                // Non-recurring lessons, and rescheduled ones after the end-date prompt, get a
                // one-lesson assignment.
                case RecurrencePattern.NotRecurring:
                    startDate = lessonDate;
                    lessonDateConditionValue = lessonDate;
                    break;

                // For a series, the user chooses this lesson only, every future lesson, or lessons
                // up to a chosen date. The dialog also shows the student's progress and end date.
                case RecurrencePattern.NoEnd:
                case RecurrencePattern.EndByDate:
                    using (var dialog = new AddRecurringStudentActionDialog(rowClass.NAME, rowClass.IsEND_DATENull() ? (DateTime?)null : rowClass.END_DATE,
                        Util.FormatName(draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.FNAME, null, draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.LNAME),
                        draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.MODULES_ASSIGNED, draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.TOTAL_MODULES, draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.IsEND_DATENull() ? (DateTime?)null : draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.END_DATE))
                    {
                        // Cancelling the dialog stops the add, and nothing has been written yet.
                        if (dialog.ShowDialog(this) == DialogResult.Cancel) return;
                        switch (dialog.AddRecurringStudentActionDialogResult)
                        {
                            case AddRecurringStudentActionDialogResult.AddFuture:
                                startDate = lessonDate;
                                lessonDateConditionValue = null;
                                break;
                            case AddRecurringStudentActionDialogResult.AddThis:
                                startDate = lessonDate;
                                lessonDateConditionValue = lessonDate;
                                break;
                            case AddRecurringStudentActionDialogResult.AddUntil:
                                startDate = lessonDate;
                                lessonDateConditionValue = dialog.AddUntilDate;
                                break;
                            default:
                                throw new ArgumentOutOfRangeException();
                        }
                    }
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            // The capacity check runs over the whole chosen span. Declining at the prompt stops
            // the add before the insert.
            if (!DoAddStudentCapacityCheck(rowClass.MODULE_LESSON_ID, draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.ENROL_NO, startDate.Value, lessonDateConditionValue))
            {
                return;
            }

            // Inserts the assignment of this enrolment to the lesson for the chosen span.
            using (var q = new QueriesTableAdapter().NoTimeout())
                q.P_INSERT_MODULE_STUDENT(rowClass.MODULE_LESSON_ID, draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.ENROL_NO, startDate, lessonDateConditionValue);

            // Refetches the student's assignment counts, which may take the student off the
            // assignable list.
            UpdateAssignableStudent(draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow);
        }

        /// <summary>
        /// Returns true when adding the enrolment over the span keeps every class within capacity,
        /// or when the user accepts the overbooking. When fromDate equals toDate, only the first
        /// over-capacity row is shown. A null toDate never equals fromDate, so open-ended spans
        /// always get the list prompt.
        /// </summary>
        private bool DoAddStudentCapacityCheck(int moduleLessonId, int enrolNo, DateTime fromDate, DateTime? toDate, string studentName = null)
        {
            using (var adp = new ListModuleClassesOverCapacityByAddingStudentTableAdapter())
            {
                var overCapacityClasses = adp.GetData(moduleLessonId, fromDate, toDate, enrolNo);
                if (overCapacityClasses.Any())
                {
                    if (fromDate == toDate) return PromptUserForOverCapacitySingleClass(overCapacityClasses.First(), studentName);
                    else return PromptUserForOverCapacityClasses(overCapacityClasses, studentName);
                }
            }
            return true;
        }

        /// <summary>
        /// Lists the overbooked dates with their current head count and capacity, and returns true
        /// only on Yes.
        /// </summary>
        private bool PromptUserForOverCapacityClasses(DataSets.ModuleClasses.ListModuleClassesOverCapacityByAddingStudentDataTable overCapacityClasses, string studentName = null)
        {
            string dateListString = string.Join("\n",
                            overCapacityClasses.Take(10).Select(x => string.Format("\t• {0:d} (Currently {1} of {2} {3})",
                                x.LessonDate,
                                x.StudentCount,
                                x.Capacity,
                                x.Capacity.SmartPlural("student"))));

            // At most ten dates are listed. For example, 13 overbooked classes show ten lines and
            // then "3 more...".
            if (overCapacityClasses.Count > 10) dateListString += string.Format("\n\t• {0} more...", overCapacityClasses.Count - 10);

            // The placeholders are out of order on purpose: {1} is the student's name, or "this
            // student", and {0} is the date list.
            string message = string.Format("Adding {1} will overbook the class on the following dates:\n{0}\n\nAdd this student anyway?",
                            dateListString, studentName != null ? studentName : "this student");

            if (MessageBox.Show(this, message, "Add Student", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) return true;
            return false;
        }

        /// <summary>
        /// Single-class form of the overbooking prompt, returning true only on Yes.
        /// </summary>
        private bool PromptUserForOverCapacitySingleClass(DataSets.ModuleClasses.ListModuleClassesOverCapacityByAddingStudentRow overCapacityClass, string studentName = null)
        {
            // The arguments map as {0} head count, {1} capacity, {2} the plural of student, {3} is
            // or are to agree with the head count, and {4} the student's name or "this student".
            var message = string.Format("Adding {4} would overbook the class. Currently there {3} {0} out of {1} {2} assigned.\n\nAdd this student anyway?",
                            overCapacityClass.StudentCount,
                            overCapacityClass.Capacity,
                            overCapacityClass.Capacity.SmartPlural("student"),
                            overCapacityClass.StudentCount.SmartPlural("is", "are"),
                            studentName != null ? studentName : "this student");
            if (MessageBox.Show(this, message, "Add Student", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) return true;
            return false;
        }

        /// <summary>
        /// Deletes a lesson, one occurrence of a series, or the rest of a series, keeps the lesson
        /// table and calendar in step, and then refetches the assignable students.
        /// </summary>
        private void DeleteClass(CalendarItem calendarItem)
        {
            if (!Globals.HasPermission(Permissions.ModuleClassDelete))
            {
                MessageBox.Show(this, "Class deletion is locked for you - chat with your Stars whiz to get access!", "Not So Fast! 🙅", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Placeholders have no saved lesson, so there is nothing to delete.
            if (calendarItem.Tag == null)
            {
                return;
            }
            var row = (DataSets.ModuleClasses.P_LIST_MODULE_CLASSES_BY_DAYRow)calendarItem.Tag;

            // A rescheduled occurrence is always handled as a single class, whatever the series
            // pattern is.
            bool inException = !row.IsEXCEPTION_FOR_DATENull();
            RecurrencePattern recurrence = inException ? RecurrencePattern.NotRecurring : DetermineRecurrencePatternFromRow(row);
            switch (recurrence)
            {
                case RecurrencePattern.NotRecurring:
                    if (MessageBox.Show(this, "This class will be permanently deleted.", "Delete Class", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel) return;
                    // For a rescheduled occurrence, the exception is updated with all its new
                    // values null. For a plain single lesson, the lesson itself is deleted.
                    using (var dba = new QueriesTableAdapter().NoTimeout())
                        if (inException)
                            dba.P_UPDATE_MODULE_LESSON_EXCEPTIO(row.MODULE_LESSON_ID, row.EXCEPTION_FOR_DATE, null, null, null, null, null, null, null, null);
                        else
                            dba.P_DELETE_MODULE_CLASS(row.MODULE_LESSON_ID);
                    // The item and its row are removed locally, so the calendar changes without a
                    // reload.
                    calendar1.Items.Remove(calendarItem);
                    moduleClassesDataSet.P_LIST_MODULE_CLASSES_BY_DAY.RemoveP_LIST_MODULE_CLASSES_BY_DAYRow(row);
                    break;
                default:
                    // The recurring-delete dialog offers this occurrence or this and all later
                    // ones. Cancel exits before any write.
                    DeleteRecurringCalendarItemActionDialogResult deleteAction;
                    using (var dialog = new DeleteRecurringCalendarItemActionDialog())
                    {
                        dialog.ShowDialog(this);
                        deleteAction = dialog.DeleteRecurringCalendarItemActionDialogResult;
                        if (deleteAction == DeleteRecurringCalendarItemActionDialogResult.Cancel) return;
                    }

                    switch (deleteAction)
                    {
                        // The server deletes the series from this lesson's date on. Locally, rows
                        // of the same lesson whose original date falls after this one are removed,
                        // and then this row.
                        case DeleteRecurringCalendarItemActionDialogResult.ChangeFuture:
                            using (var adp = new QueriesTableAdapter().NoTimeout())
                                adp.P_DELETE_MODULE_LESSON_AFTER(row.MODULE_LESSON_ID, row.CLASS_DATE);

                            // The effective date is EXCEPTION_FOR_DATE for moved occurrences, so a
                            // moved lesson is judged by the date it was moved from.
                            var futureRows = moduleClassesDataSet.P_LIST_MODULE_CLASSES_BY_DAY.Where(r => r.MODULE_LESSON_ID == row.MODULE_LESSON_ID && (r.IsEXCEPTION_FOR_DATENull() ? r.CLASS_DATE : r.EXCEPTION_FOR_DATE) > row.CLASS_DATE).ToList();
                            calendar1.Items.RemoveAll(x => x.Tag is DataSets.ModuleClasses.P_LIST_MODULE_CLASSES_BY_DAYRow && futureRows.Contains((DataSets.ModuleClasses.P_LIST_MODULE_CLASSES_BY_DAYRow)x.Tag));
                            futureRows.ForEach(x => moduleClassesDataSet.P_LIST_MODULE_CLASSES_BY_DAY.RemoveP_LIST_MODULE_CLASSES_BY_DAYRow(x));

                            calendar1.Items.Remove(calendarItem);
                            moduleClassesDataSet.P_LIST_MODULE_CLASSES_BY_DAY.RemoveP_LIST_MODULE_CLASSES_BY_DAYRow(row);
                            break;
                        // Deleting one occurrence inserts an exception for its date with no
                        // replacement values.
                        case DeleteRecurringCalendarItemActionDialogResult.ChangeThis:
                            using (var adp = new QueriesTableAdapter().NoTimeout())
                                adp.P_INSERT_MODULE_LESSON_EXCEPTIO(row.MODULE_LESSON_ID, row.CLASS_DATE, null,
                                    null, null, null, null, null, null, null);
                            // Change it to an exception, as if we were editing it
                            calendar1.Items.Remove(calendarItem);
                            moduleClassesDataSet.P_LIST_MODULE_CLASSES_BY_DAY.RemoveP_LIST_MODULE_CLASSES_BY_DAYRow(row);
                            break;
                    }
                    break;
            }
            // Deletions can free students' assignments, so the student list is refetched.
            PopulateAssignableStudents();
        }

        /// <summary>
        /// Shows the class dialog for a saved lesson and writes every change: student removals,
        /// changes and additions, attendance, and then the class fields or series pattern. It
        /// returns true when the dialog was accepted with modify rights, and false on cancel, when
        /// a confirmation is declined, or without rights. A placeholder is passed to NewClass
        /// instead and counts as success.
        /// </summary>
        private bool EditClass(ModuleLessonCalendarItem calendarItem)
        {
            if (calendarItem.Tag == null)
            {
                NewClass(calendarItem);
                return true;
            }
            var row = (DataSets.ModuleClasses.P_LIST_MODULE_CLASSES_BY_DAYRow)calendarItem.Tag;
            // Loads the class's students into the shared dataset. The dialog edits that table, and
            // the row states read below come from those edits.
            using (var sta = new P_LIST_MODULE_STUDENTS_BY_CLASSTableAdapter().NoTimeout())
                sta.Fill(moduleClassesDataSet.P_LIST_MODULE_STUDENTS_BY_CLASS, row.MODULE_LESSON_ID, row.CLASS_DATE);

            // Assignments and exceptions are keyed by the occurrence's original date, which
            // differs from CLASS_DATE only when the class was moved.
            DateTime lessonDate = row.IsEXCEPTION_FOR_DATENull() ? row.CLASS_DATE : row.EXCEPTION_FOR_DATE;
            // The time, date and room fields are read from the calendar item. After a drag they
            // already hold the new values, so the dialog opens with the moved position.
            var dialog = new ModuleLessonClassDialog(moduleClassesDataSet, LocationNo, lessonDate, null, row.IsEXCEPTION_FOR_DATENull() ? (DateTime?)null : row.EXCEPTION_FOR_DATE)
            {
                ClassName = calendarItem.Text,
                StartTime = calendarItem.StartDate.TimeOfDay,
                EndTime = calendarItem.EndDate.TimeOfDay,
                Date = calendarItem.StartDate.Date,
                Room = calendarItem.OrganizationalUnit.Value,
                Teacher = row.IsTEACHER_NONull() ? (int?)null : row.TEACHER_NO,
                LevelId = row.IsCLASS_TYPE_NONull() ? (int?)null : row.CLASS_TYPE_NO,
                Capacity = row.IsCAPACITYNull() ? (short?)null : row.CAPACITY
            };

            try
            {
                RecurrencePattern recurrencePattern = DetermineRecurrencePatternFromRow(row);
                if (recurrencePattern == RecurrencePattern.EndByDate) dialog.RecurrenceEndDate = row.END_DATE;
                dialog.RecurrencePattern = recurrencePattern;
                // Recurrence cannot be changed for a moved occurrence, because it stands for one
                // date of its series.
                if (!row.IsEXCEPTION_FOR_DATENull())
                {
                    dialog.RecurrenceEnabled = false;
                }
                // Even after OK, nothing is written unless the user has modify rights.
                if (dialog.ShowDialog(this) == DialogResult.OK && Globals.HasPermission(Permissions.ModuleClassModify))
                {
                    // For EndByDate, moving only the end date also counts as a change of pattern.
                    bool recurrencePatternChanged = dialog.RecurrencePattern != recurrencePattern
                        || (dialog.RecurrencePattern == RecurrencePattern.EndByDate && dialog.RecurrenceEndDate != row.END_DATE);
                    // True when any class field in the dialog differs from the saved row: name,
                    // times, date, room, teacher, level or capacity. A null in the row matches
                    // only an empty dialog value.
                    bool studentInfoChanged =
                        !(dialog.ClassName.Equals(row.NAME)
                        && row.START_TIME == dialog.StartTime
                        && row.END_TIME == dialog.EndTime
                        && dialog.Date == row.CLASS_DATE.Date
                        && dialog.Room == row.ROOM_NO
                        && (row.IsTEACHER_NONull() ? !dialog.Teacher.HasValue : dialog.Teacher == row.TEACHER_NO)
                        && (row.IsCLASS_TYPE_NONull() ? !dialog.LevelId.HasValue : dialog.LevelId == row.CLASS_TYPE_NO)
                        && (row.IsCAPACITYNull() ? !dialog.Capacity.HasValue : (int?)dialog.Capacity == (int)row.CAPACITY));


                    // Rows the dialog added, changed or deleted, taken before any writes so that
                    // the three passes below see the same set.
                    var studentChanges = moduleClassesDataSet.P_LIST_MODULE_STUDENTS_BY_CLASS.Where(x => x.RowState != DataRowState.Unchanged).ToList();
                    if (studentChanges.Any())
                    {
                        using (var q = new QueriesTableAdapter().NoTimeout())
                        {
                            foreach (var deletedStudent in studentChanges.Where(x => x.RowState == DataRowState.Deleted))
                            {
                                // A deleted row cannot be read through its current version, so the
                                // key values are taken from the original version.
                                var oldAssignDate = deletedStudent.Field<DateTime>(moduleClassesDataSet.P_LIST_MODULE_STUDENTS_BY_CLASS.ASSIGN_STARTColumn, DataRowVersion.Original);
                                var oldEnrolNo = deletedStudent.Field<int>(moduleClassesDataSet.P_LIST_MODULE_STUDENTS_BY_CLASS.ENROL_NOColumn, DataRowVersion.Original);
                                // A full delete is used only when the assignment starts on this
                                // very lesson of an unmoved class. Otherwise only this date is
                                // excluded, so that earlier lessons and the rest of the assignment
                                // stay.
                                if (!row.IsEXCEPTION_FOR_DATENull() || oldAssignDate != lessonDate)
                                {
                                    // Exclude the student from this lesson date only
                                    q.P_INSERT_MODULE_STUDENT_EXCEPT(row.MODULE_LESSON_ID, oldEnrolNo, lessonDate);
                                }
                                else
                                {
                                    // The student's assignment starts on this lesson, remove it
                                    q.P_DELETE_MODULE_STUDENT(row.MODULE_LESSON_ID, oldEnrolNo, oldAssignDate);                                    
                                }
                            }

                            // A changed row may have a new assignment span, a new attendance
                            // value, or both, and each is handled on its own.
                            foreach (var modifiedStudent in studentChanges.Where(x => x.RowState == DataRowState.Modified))
                            {
                                // A span change is capacity-checked over the new span and then
                                // saved, keyed by the old start date. Declining leaves the
                                // assignment as it was.
                                if (modifiedStudent.OldASSIGN_START != modifiedStudent.ASSIGN_START || (modifiedStudent.IsASSIGN_ENDNull() ? (DateTime?)null : modifiedStudent.ASSIGN_END) != modifiedStudent.OldASSIGN_END)
                                {

                                    if (DoAddStudentCapacityCheck(
                                            row.MODULE_LESSON_ID,
                                            modifiedStudent.ENROL_NO,
                                            modifiedStudent.ASSIGN_START,
                                            modifiedStudent.IsASSIGN_ENDNull() ? (DateTime?)null : modifiedStudent.ASSIGN_END,
                                            string.Format("{0} {1}", modifiedStudent.FNAME, modifiedStudent.LNAME)))
                                    {
                                        q.P_UPDATE_MODULE_STUDENT(row.MODULE_LESSON_ID, modifiedStudent.ENROL_NO, modifiedStudent.OldASSIGN_START, modifiedStudent.ASSIGN_START,
                                            modifiedStudent.IsASSIGN_ENDNull() ? (DateTime?)null : modifiedStudent.ASSIGN_END);
                                    }

                                }

                                {
                                    // Attendance is stored as an absence record: none means not
                                    // entered, and the record's flag tells absent from present.
                                    var oldAttendance = (ModuleAttendance)modifiedStudent.OldABSENCE_COUNTED;
                                    var newAttendance = (ModuleAttendance)modifiedStudent.ABSENCE_COUNTED;
                                    if (oldAttendance != newAttendance)
                                    {
                                        // From not entered, a record is inserted. From absent or
                                        // present, a change to present deletes the record, and any
                                        // other new value updates the flag to whether it is
                                        // Absent.
                                        switch (oldAttendance)
                                        {
                                            // Insert!
                                            case ModuleAttendance.NotEntered:
                                                q.P_INSERT_MODULE_ABSENCE(row.MODULE_LESSON_ID, modifiedStudent.ENROL_NO, lessonDate,
                                                    newAttendance == ModuleAttendance.Absent);
                                                break;
                                            // Delete or Change
                                            case ModuleAttendance.Absent:
                                            case ModuleAttendance.Present:
                                                if (newAttendance == ModuleAttendance.Present)
                                                {
                                                    // Delete is equivalent to saying the student was present
                                                    q.P_DELETE_MODULE_ABSENCE(row.MODULE_LESSON_ID, modifiedStudent.ENROL_NO,
                                                        lessonDate);
                                                }
                                                else
                                                {
                                                    q.P_UPDATE_MODULE_ABSENCE_COUNTED(row.MODULE_LESSON_ID, modifiedStudent.ENROL_NO,
                                                        lessonDate, newAttendance == ModuleAttendance.Absent);
                                                }
                                                break;
                                        }
                                    }
                                }
                            }
                            // New students are capacity-checked one by one. A declined student is
                            // skipped, and the others are still added.
                            foreach (var addedStudent in studentChanges.Where(x => x.RowState == DataRowState.Added))
                            {
                                if (!DoAddStudentCapacityCheck(
                                        row.MODULE_LESSON_ID,
                                        addedStudent.ENROL_NO,
                                        addedStudent.ASSIGN_START,
                                        addedStudent.IsASSIGN_ENDNull() ? (DateTime?)null : addedStudent.ASSIGN_END,
                                        string.Format("{0} {1}", addedStudent.FNAME, addedStudent.LNAME)))
                                {
                                    continue;
                                }

                                q.P_INSERT_MODULE_STUDENT(row.MODULE_LESSON_ID, addedStudent.ENROL_NO, addedStudent.ASSIGN_START,
                                    addedStudent.IsASSIGN_ENDNull() ? (DateTime?)null : addedStudent.ASSIGN_END);
                                // Attendance already entered for a new student is stored for this
                                // lesson's date.
                                var attendance = (ModuleAttendance)addedStudent.ABSENCE_COUNTED;
                                if (attendance != ModuleAttendance.NotEntered)
                                {
                                    q.P_INSERT_MODULE_ABSENCE(row.MODULE_LESSON_ID, addedStudent.ENROL_NO, lessonDate,
                                        attendance == ModuleAttendance.Absent);
                                }
                            }
                        }
                    }

                    // Class-level writes happen only when a class field or the pattern changed.
                    // Student changes have already been saved above.
                    if (recurrencePatternChanged || studentInfoChanged)
                    {
                        // A moved occurrence is saved by updating its exception, keyed by the date
                        // it was moved from.
                        if (!row.IsEXCEPTION_FOR_DATENull())
                        {
                            // An exception for a recurring item
                            using (var q = new QueriesTableAdapter().NoTimeout())
                                q.P_UPDATE_MODULE_LESSON_EXCEPTIO(row.MODULE_LESSON_ID, row.EXCEPTION_FOR_DATE, dialog.Date, dialog.Room, dialog.Teacher, dialog.StartTime, dialog.EndTime, dialog.ClassName, dialog.LevelId, dialog.Capacity);
                            // The dialog values are copied into both the row and the item. The row
                            // is what later edits compare against and restore from.
                            row.CLASS_DATE = dialog.Date;
                            calendarItem.StartDate = dialog.Date.Add(dialog.StartTime);
                            calendarItem.EndDate = dialog.Date.Add(dialog.EndTime);
                            row.START_TIME = dialog.StartTime;
                            row.END_TIME = dialog.EndTime;
                            calendarItem.OrganizationalUnit = dialog.Room;
                            row.ROOM_NO = dialog.Room;
                            calendarItem.Text = dialog.ClassName;
                            row.NAME = dialog.ClassName;
                            if (dialog.Capacity.HasValue) row.CAPACITY = dialog.Capacity.Value; else row.SetCAPACITYNull();
                            if (dialog.LevelId.HasValue)
                            {
                                row.CLASS_TYPE_NO = dialog.LevelId.Value;
                                calendarItem.Level = Globals.Configuration.DataTables.CLASS_TYPE.FindByCLASS_TYPE_NO(dialog.LevelId.Value).CLASS_TYPE_DESC;
                            }
                            else
                            {
                                row.SetCLASS_TYPE_NONull();
                                calendarItem.Level = null;
                            }
                            // The teacher code is looked up in the dataset's TEACHER table, so
                            // that table must hold the chosen teacher.
                            if (dialog.Teacher.HasValue)
                            {
                                var teacher = moduleClassesDataSet.TEACHER.FindByTEACHER_NO(dialog.Teacher.Value);

                                row.TEACHER_NO = dialog.Teacher.Value;
                                row.TEACHER_CODE = teacher.TEACHER_CODE;
                            }
                            else
                            {
                                row.SetTEACHER_NONull();
                                row.SetTEACHER_CODENull();
                            }
                            // The item is refreshed from the row, so clearing the teacher in the
                            // dialog clears the code here too.
                            calendarItem.Teacher = row.IsTEACHER_CODENull() ? null : row.TEACHER_CODE;
                        }
                        else if (recurrencePattern == RecurrencePattern.NotRecurring)
                        {
                            // A single lesson is updated on a worker dialog. The update returns
                            // the lesson ID to use from now on, which may differ from the old one.
                            int? returnedModuleLessonId = null;
                            using (var waitDialog = new LongRunningOperationDialog("Please wait...",
                               () =>
                               {
                                   using (var q = new QueriesTableAdapter().NoTimeout())
                                   {
                                       returnedModuleLessonId = q.P_UPDATE_MODULE_LESSON(row.MODULE_LESSON_ID,
                                       dialog.ClassName,
                                       (short)dialog.Date.DayOfWeek,
                                       dialog.Date,
                                       dialog.RecurrenceEndDate,
                                       dialog.Room,
                                       dialog.Teacher,
                                       dialog.StartTime,
                                       dialog.EndTime,
                                       row.CLASS_DATE,
                                       dialog.LevelId,
                                       dialog.Capacity);
                                   }
                               }) { CancelLinkVisible = false })
                            {
                                // The work runs inside the wait dialog, and any exception it
                                // caught is rethrown here on the UI thread.
                                waitDialog.ShowDialog(this);
                                if (waitDialog.Exception != null) throw waitDialog.Exception;
                            }
                            if (returnedModuleLessonId == null) throw new InvalidOperationException("Id was not returned");
                            int moduleLessonId = returnedModuleLessonId.Value;
                            // The old row is detached from the item and removed. The item is then
                            // rebuilt on a new row, or removed if its date is outside the view,
                            // and series items are added if the dialog made it recurring.
                            calendarItem.Tag = null;
                            moduleClassesDataSet.P_LIST_MODULE_CLASSES_BY_DAY.RemoveP_LIST_MODULE_CLASSES_BY_DAYRow(row);
                            CreateExistingModuleLessonCalendarItemFromDialog(calendarItem, dialog, moduleLessonId);
                            CreateRecurringCalendarItemsFromDialog(dialog, moduleLessonId);
                        }
                        else
                        {
                            // A changed pattern always applies to this and the later occurrences.
                            // A field-only change asks whether to change this occurrence or the
                            // rest of the series.
                            EditRecurringCalendarItemActionDialogResult editAction;
                            if (recurrencePatternChanged)
                            {
                                editAction = EditRecurringCalendarItemActionDialogResult.ChangeFuture;
                                string message;
                                MessageBoxIcon icon = MessageBoxIcon.Information;
                                // The plain message is used unless the change can cut the series
                                // short: switching to an end date or to a single class from
                                // another pattern, or moving an existing end date earlier.
                                if ((dialog.RecurrencePattern != RecurrencePattern.EndByDate || recurrencePattern == RecurrencePattern.EndByDate)
                                    && (dialog.RecurrencePattern != RecurrencePattern.NotRecurring || recurrencePattern == RecurrencePattern.NotRecurring)
                                    && (recurrencePattern != RecurrencePattern.EndByDate || dialog.RecurrencePattern != RecurrencePattern.EndByDate || !(dialog.RecurrenceEndDate < row.END_DATE)))
                                {
                                    // When this occurrence is the series' first, the change covers
                                    // the whole series.
                                    if (row.START_DATE == row.CLASS_DATE) message = "All classes in the series will be updated.";
                                    else message = "All future classes will be updated.";
                                }
                                else
                                {
                                    message = string.Format("Classes after {0:d} will be permanently deleted", dialog.RecurrenceEndDate.Value.Date);
                                    icon = MessageBoxIcon.Exclamation;

                                    if (studentInfoChanged)
                                    {
                                        if (row.START_DATE == row.CLASS_DATE) message += " and all classes in the series will be updated.";
                                        else message += " and all future classes will be updated.";
                                    }
                                    else
                                    {
                                        message += ".";
                                    }
                                }
                                // Declining returns false, so a drag-caused change is undone by
                                // calendar1_ItemDatesChanged.
                                if (MessageBox.Show(this, message, "Change Recurring Class", MessageBoxButtons.OKCancel, icon) != DialogResult.OK) return false;
                            }
                            else
                            {
                                // The edit dialog offers this occurrence or this and all later
                                // ones. Cancel returns before any class write.
                                using (var actionDialog = new EditRecurringCalendarItemActionDialog())
                                {
                                    actionDialog.ShowDialog(this);
                                    editAction = actionDialog.EditRecurringCalendarItemActionDialogResult;
                                    if (editAction == EditRecurringCalendarItemActionDialogResult.Cancel) return false;
                                }
                            }

                            switch (editAction)
                            {
                                case EditRecurringCalendarItemActionDialogResult.ChangeFuture:
                                    // The same worker-dialog update as the single-lesson path.
                                    // Here it rewrites the series from this occurrence on and
                                    // returns the lesson ID to show.
                                    int? returnedModuleLessonId = null;
                                    using (var waitDialog = new LongRunningOperationDialog("Please wait...",
                                        () =>
                                        {
                                            using (var q = new QueriesTableAdapter().NoTimeout())
                                                returnedModuleLessonId = q.P_UPDATE_MODULE_LESSON(row.MODULE_LESSON_ID,
                                                    dialog.ClassName,
                                                    (short)dialog.Date.DayOfWeek,
                                                    dialog.Date,
                                                    dialog.RecurrenceEndDate,
                                                    dialog.Room,
                                                    dialog.Teacher,
                                                    dialog.StartTime,
                                                    dialog.EndTime,
                                                    row.CLASS_DATE,
                                                    dialog.LevelId,
                                                    dialog.Capacity);
                                        }) { CancelLinkVisible = false })
                                    {
                                        waitDialog.ShowDialog(this);
                                        if (waitDialog.Exception != null) throw waitDialog.Exception;
                                    }

                                    if (returnedModuleLessonId == null) throw new InvalidOperationException("Id was not returned");
                                    int moduleLessonId = returnedModuleLessonId.Value;
                                    // Local rows of the old lesson from this occurrence on are
                                    // dropped, including this one because the test is inclusive.
                                    // Rows already deleted or detached are skipped.
                                    var offendingRows = moduleClassesDataSet.P_LIST_MODULE_CLASSES_BY_DAY.Where(c => c.RowState != DataRowState.Deleted && c.RowState != DataRowState.Detached && c.MODULE_LESSON_ID == row.MODULE_LESSON_ID && (c.IsEXCEPTION_FOR_DATENull() ? c.CLASS_DATE : c.EXCEPTION_FOR_DATE) >= row.CLASS_DATE).ToList();
                                    // Only items whose row was dropped are removed. Placeholders
                                    // with a null Tag stay.
                                    calendar1.Items.RemoveAll(x => (x.Tag != null && offendingRows.Contains((DataSets.ModuleClasses.P_LIST_MODULE_CLASSES_BY_DAYRow)x.Tag)));
                                    offendingRows.ForEach(x => moduleClassesDataSet.P_LIST_MODULE_CLASSES_BY_DAY.RemoveP_LIST_MODULE_CLASSES_BY_DAYRow(x));

                                    // The series is reloaded by lesson ID, one day at a time
                                    // across the view, so the calendar shows what the server now
                                    // holds.
                                    for (DateTime toAdd = calendar1.ViewStart; toAdd < calendar1.ViewEnd; toAdd = toAdd.AddDays(1))
                                        AppendClassesById(moduleLessonId, toAdd);

                                    break;
                                // One occurrence is moved or changed by inserting an exception
                                // keyed by its current date, which carries all the dialog values.
                                case EditRecurringCalendarItemActionDialogResult.ChangeThis:
                                    using (var adp = new QueriesTableAdapter().NoTimeout())
                                        adp.P_INSERT_MODULE_LESSON_EXCEPTIO(row.MODULE_LESSON_ID, row.CLASS_DATE, dialog.Date, dialog.Room, dialog.Teacher, dialog.StartTime, dialog.EndTime, dialog.ClassName, dialog.LevelId, dialog.Capacity);
                                    // EXCEPTION_FOR_DATE must take the old CLASS_DATE before
                                    // CLASS_DATE is overwritten, so the row keeps track of which
                                    // occurrence it replaces.
                                    row.EXCEPTION_FOR_DATE = row.CLASS_DATE;
                                    row.CLASS_DATE = dialog.Date;
                                    calendarItem.StartDate = dialog.Date.Add(dialog.StartTime);
                                    calendarItem.EndDate = dialog.Date.Add(dialog.EndTime);
                                    row.START_TIME = dialog.StartTime;
                                    row.END_TIME = dialog.EndTime;
                                    calendarItem.OrganizationalUnit = dialog.Room;
                                    row.ROOM_NO = dialog.Room;
                                    calendarItem.Text = dialog.ClassName;
                                    row.NAME = dialog.ClassName;
                                    if (dialog.Capacity.HasValue) row.CAPACITY = dialog.Capacity.Value; else row.SetCAPACITYNull();
                                    if (dialog.LevelId.HasValue)
                                    {
                                        row.CLASS_TYPE_NO = dialog.LevelId.Value;
                                        calendarItem.Level = Globals.Configuration.DataTables.CLASS_TYPE.FindByCLASS_TYPE_NO(dialog.LevelId.Value).CLASS_TYPE_DESC;
                                    }
                                    else
                                    {
                                        row.SetCLASS_TYPE_NONull();
                                        calendarItem.Level = null;
                                    }
                                    if (dialog.Teacher.HasValue)
                                    {
                                        var teacher = moduleClassesDataSet.TEACHER.FindByTEACHER_NO(dialog.Teacher.Value);

                                        row.TEACHER_NO = dialog.Teacher.Value;
                                        row.TEACHER_CODE = teacher.TEACHER_CODE;
                                    }
                                    else
                                    {
                                        row.SetTEACHER_NONull();
                                        row.SetTEACHER_CODENull();
                                    }
                                    calendarItem.Teacher = row.IsTEACHER_CODENull() ? null : row.TEACHER_CODE;
                                    break;
                            }
                        }
                    }
                    // Saved edits can change which students still need lessons, so the list is
                    // refetched.
                    PopulateAssignableStudents();
                    return true;
                }
            }
            finally
            {
                // The dialog is disposed on every path, including the early returns and exceptions
                // inside the try.
                dialog.DisposeIfNotNull();
            }
            // Reached when the dialog was cancelled or the user lacks modify rights, and tells
            // calendar1_ItemDatesChanged to restore the item.
            return false;
        }

        /// <summary>
        /// Reads the pattern from the row's series dates. A null END_DATE means the series has no
        /// end. An end earlier than a week after START_DATE allows only the first lesson, so it
        /// counts as not recurring. For example, a start on day 1 and an end on day 5 is single,
        /// and an end on day 15 is EndByDate.
        /// </summary>
        static RecurrencePattern DetermineRecurrencePatternFromRow(DataSets.ModuleClasses.P_LIST_MODULE_CLASSES_BY_DAYRow row)
        {
            if (row.IsEND_DATENull()) return RecurrencePattern.NoEnd;
            if (row.END_DATE < row.START_DATE.AddDays(7)) return RecurrencePattern.NotRecurring;
            return RecurrencePattern.EndByDate;
        }

        /// <summary>
        /// Shows the new-class dialog for a placeholder item, and optionally a dragged student. It
        /// saves the class on OK or on Save-and-New, and removes the placeholder on cancel.
        /// </summary>
        private void NewClass(CalendarItem calendarItem, ModuleLessonsDraggableStudent draggingStudent = null)
        {
            if (!Globals.HasPermission(Permissions.ModuleClassNew))
            {
                MessageBox.Show(this, "Creating new classes is locked for you - chat with your Stars whiz to get access!", "Not So Fast! 🙅", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Clears the student table shared with the dialog, so students from an earlier class
            // do not carry over into the new one.
            moduleClassesDataSet.P_LIST_MODULE_STUDENTS_BY_CLASS.Clear();
            // The placeholder's time and date fill the dialog. The pattern defaults to no end, and
            // the level follows the dragged student's level when it has one.
            using (var dialog = new ModuleLessonClassDialog(moduleClassesDataSet, LocationNo, calendarItem.StartDate.Date, draggingStudent, null)
            {
                AppendingText = true,
                ClassName = calendarItem.Text,
                StartTime = calendarItem.StartDate.TimeOfDay,
                EndTime = calendarItem.EndDate.TimeOfDay,
                Date = calendarItem.StartDate.Date,
                RecurrencePattern = RecurrencePattern.NoEnd,
                LevelId = draggingStudent != null && !draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.IsCLASS_TYPE_NONull() ? draggingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.CLASS_TYPE_NO : (int?)null
            }
                )
            {
                dialog.SaveAndNewButtonVisible = true;

                try
                {
                    // The room is preset only when the placeholder sits in a room column.
                    // Otherwise the dialog's own default is kept.
                    if (calendarItem.OrganizationalUnit != null)
                        dialog.Room = calendarItem.OrganizationalUnit.Value;

                    // Saves the class. It inserts the lesson, then either the dragged student's
                    // assignment or the students added in the dialog, updates or adds the calendar
                    // item and its series items, and resets for a possible next class.
                    Action createTheClass = () =>
                        {
                            int moduleLessonId;
                            ModuleLessonCalendarItem calendarItemFromDialog;
                            using (var q = new QueriesTableAdapter().NoTimeout())
                            {

                                moduleLessonId = q.P_INSERT_MODULE_LESSON(dialog.ClassName,
                                                                        (short)dialog.Date.DayOfWeek,
                                                                        dialog.Date,
                                                                        dialog.RecurrenceEndDate,
                                                                        dialog.Room,
                                                                        dialog.Teacher,
                                                                        dialog.StartTime,
                                                                        dialog.EndTime,
                                                                        dialog.LevelId,
                                                                        dialog.Capacity);

                                // A dragged student is assigned by the dialog's choice: open-ended
                                // from the class date, that date only, or up to the chosen date.
                                if (dialog.AddingStudent != null)
                                {
                                    switch (dialog.AddRecurringStudentActionDialogResult)
                                    {
                                        case AddRecurringStudentActionDialogResult.AddFuture:
                                            q.P_INSERT_MODULE_STUDENT(moduleLessonId,
                                                                    dialog.AddingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.ENROL_NO,
                                                                    dialog.Date, null);
                                            break;
                                        case AddRecurringStudentActionDialogResult.AddThis:
                                            q.P_INSERT_MODULE_STUDENT(moduleLessonId,
                                                                    dialog.AddingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.ENROL_NO,
                                                                    dialog.Date, dialog.Date);
                                            break;
                                        case AddRecurringStudentActionDialogResult.AddUntil:
                                            q.P_INSERT_MODULE_STUDENT(moduleLessonId,
                                                                dialog.AddingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow.ENROL_NO,
                                                                dialog.Date, dialog.AddUntilDate);
                                            break;
                                    }
                                }
                                else
                                {
                                    // Without a dragged student, each student the dialog added is
                                    // assigned with their chosen span, and any attendance already
                                    // entered is stored for the class date.
                                    var currentStudents = moduleClassesDataSet.P_LIST_MODULE_STUDENTS_BY_CLASS.Where(x => x.RowState == DataRowState.Added).ToList();
                                    foreach (DataSets.ModuleClasses.P_LIST_MODULE_STUDENTS_BY_CLASSRow studentToAdd in currentStudents)
                                    {
                                        q.P_INSERT_MODULE_STUDENT(moduleLessonId,
                                                                studentToAdd.ENROL_NO,
                                                                studentToAdd.ASSIGN_START,
                                                                studentToAdd.IsASSIGN_ENDNull() ? (DateTime?)null : studentToAdd.ASSIGN_END);
                                        var attendance = (ModuleAttendance)studentToAdd.ABSENCE_COUNTED;
                                        if (attendance != ModuleAttendance.NotEntered)
                                        {
                                            q.P_INSERT_MODULE_ABSENCE(moduleLessonId,
                                                studentToAdd.ENROL_NO,
                                                dialog.Date,
                                                attendance == ModuleAttendance.Absent);
                                        }
                                    }
                                }
                            }
                            // A plain CalendarItem from the calendar's own creation is wrapped in
                            // a ModuleLessonCalendarItem, so it can hold the teacher, room and
                            // level.
                            calendarItemFromDialog = calendarItem as ModuleLessonCalendarItem ?? new ModuleLessonCalendarItem(calendarItem);

                            CreateExistingModuleLessonCalendarItemFromDialog(calendarItemFromDialog, dialog, moduleLessonId);
                            CreateRecurringCalendarItemsFromDialog(dialog, moduleLessonId);
                            // The dragged student's counts are refetched, which may remove their
                            // row from the assignable list.
                            if (dialog.AddingStudent != null) UpdateAssignableStudent(dialog.AddingStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow);
                            // Add the item to the calendar
                            if (!calendar1.Items.Contains(calendarItemFromDialog))
                            {
                                calendar1.Items.Add(calendarItemFromDialog);
                                calendarItem.Selected = true;
                            }

                            // Dialog has been used, hack to allow us to save and new
                            calendarItem = new CalendarItem(calendar1);

                            // Clear student list, just in case we change dates and lose out in transference
                            moduleClassesDataSet.P_LIST_MODULE_STUDENTS_BY_CLASS.Clear();
                        };

                    // Save-and-New saves the current class without closing the dialog. If the
                    // student to add next has had their row removed by the count refresh, the
                    // dialog is told that the student is now fully booked.
                    dialog.SaveAndNewRequested += (o, e) =>
                    {
                        createTheClass();
                        if (e.AddStudent != null)
                        {
                            var rowStudent = e.AddStudent.P_LIST_ASSIGNABLE_MODULE_STUDRow;
                            // A detached row is one that UpdateAssignableStudent removed because
                            // the student had no assignments left.
                            if (rowStudent.RowState == DataRowState.Detached) e.AddedStudentModulesNowFullyBooked = true;
                        }
                    };

                    // On cancel, calendarItem is either the original placeholder or, after a
                    // Save-and-New, the fresh one that the lambda made. Removing either leaves the
                    // calendar as it was.
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        createTheClass();

                    }
                    else
                    {
                        // Remove the placeholder item
                        calendar1.Items.Remove(calendarItem);
                    }

                }
                finally
                {
                    dialog.DisposeIfNotNull();
                }
            }
        }


        /// <summary>
        /// Refetches one enrolment's assignment counts and removes the student from the assignable
        /// table once their non-automatic assignments cover TOTAL_MODULES. A TOTAL_MODULES of zero
        /// never removes the student.
        /// </summary>
        private void UpdateAssignableStudent(DataSets.ModuleClasses.P_LIST_ASSIGNABLE_MODULE_STUDRow row)
        {
            using (var adapter = new P_GET_MODULE_ASSIGNED_CNT_BY_STTableAdapter().NoTimeout())
            using (var dt = adapter.GetData(row.ENROL_NO))
            {
                // The count query is read as returning one row for the enrolment.
                var data = dt[0];
                row.MODULES_ASSIGNED = data.MODULES_ASSIGNED;
                row.MODULES_AUTO_ASSIGNED = data.AUTO_ASSIGNED;
                // For example, TOTAL_MODULES 10, MODULES_ASSIGNED 12 and 2 automatic gives 10,
                // which is at least 10, so the row is removed.
                if (row.TOTAL_MODULES > 0 && row.MODULES_ASSIGNED - row.MODULES_AUTO_ASSIGNED >= row.TOTAL_MODULES)
                    moduleClassesDataSet.P_LIST_ASSIGNABLE_MODULE_STUD.RemoveP_LIST_ASSIGNABLE_MODULE_STUDRow(row);
            }
        }
        /// <summary>
        /// Adds rows and items for the weekly repeats of a newly saved series that fall inside the
        /// current view. The class's own date is handled by
        /// CreateExistingModuleLessonCalendarItemFromDialog.
        /// </summary>
        private void CreateRecurringCalendarItemsFromDialog(ModuleLessonClassDialog dialog,
            int moduleLessonId)
        {
            if (dialog.RecurrencePattern != RecurrencePattern.NotRecurring)
            {
                // The view start is moved forward to the class's weekday. For example, a Wednesday
                // view start and a Monday class gives (1 - 3 + 7) % 7 = 5 days, which is the next
                // Monday.
                DateTime startDate, endDate;

                // Align the start of the view with the class's day of the week
                startDate = calendar1.ViewStart.AddDays(((int)dialog.Date.DayOfWeek - (int)calendar1.ViewStart.DayOfWeek + 7) % 7);
                endDate = calendar1.ViewEnd;

                // The first recurrence is a week after the class's own date
                DateTime fixedDate = dialog.Date.AddDays(7);

                // Repeats begin no earlier than a week after the class date, so a view before the
                // class shows no repeats.
                if (startDate < fixedDate) startDate = fixedDate;
                // An end date before the view's end also stops the loop, so no repeats are shown
                // after the series ends.
                if (dialog.RecurrencePattern == RecurrencePattern.EndByDate)
                {
                    if (endDate > dialog.RecurrenceEndDate.Value)
                    {
                        endDate = dialog.RecurrenceEndDate.Value;
                    }
                }

                // One item per week, up to and including endDate. Each row's START_DATE is the
                // class date, so the pattern can be read back from it later.
                for (DateTime day = startDate; day <= endDate; day = day.AddDays(7))
                {
                    var row = AddNewRow(moduleLessonId,
                        day,
                        dialog.Date,
                        dialog.RecurrenceEndDate,
                        dialog.StartTime,
                        dialog.EndTime,
                        dialog.Room,
                        dialog.Teacher,
                        dialog.ClassName,
                        dialog.LevelId,
                        dialog.Capacity);

                    // The level text is looked up once per repeat from the global class-type
                    // table, and is null when no level was chosen.
                    string levelDesc = dialog.LevelId.HasValue ? Globals.Configuration.DataTables.CLASS_TYPE.FindByCLASS_TYPE_NO(dialog.LevelId.Value).CLASS_TYPE_DESC : null;

                    calendar1.Items.Add(new ModuleLessonCalendarItem(calendar1,
                        day.Add(dialog.StartTime),
                        day.Add(dialog.EndTime),
                        dialog.ClassName,
                        row.IsTEACHER_CODENull() ? null : row.TEACHER_CODE,
                        dialog.Room,
                        levelDesc)
                    {
                        Tag = row
                    });
                }
            }
        }

        /// <summary>
        /// Brings the edited or created item in line with the dialog and gives it a new lesson row
        /// when the class date is inside the view. Otherwise it removes the item, because the class
        /// now falls outside what the calendar shows.
        /// </summary>
        private void CreateExistingModuleLessonCalendarItemFromDialog(ModuleLessonCalendarItem calendarItem, ModuleLessonClassDialog dialog, int moduleLessonId)
        {
            // Both ends of the view are inclusive here.
            if (dialog.Date >= calendar1.ViewStart && dialog.Date <= calendar1.ViewEnd)
            {
                calendarItem.StartDate = dialog.Date.Add(dialog.StartTime);
                calendarItem.EndDate = dialog.Date.Add(dialog.EndTime);
                calendarItem.OrganizationalUnit = dialog.Room;
                calendarItem.Text = dialog.ClassName;

                DataSets.ModuleClasses.P_LIST_MODULE_CLASSES_BY_DAYRow row = AddNewRow(moduleLessonId,
                    dialog.Date,
                    dialog.Date,
                    dialog.RecurrenceEndDate,
                    dialog.StartTime,
                    dialog.EndTime,
                    dialog.Room,
                    dialog.Teacher,
                    dialog.ClassName,
                    dialog.LevelId,
                    dialog.Capacity);
                calendarItem.Teacher = row.IsTEACHER_CODENull() ? null : row.TEACHER_CODE;
                calendarItem.Tag = row;
                calendarItem.Level = dialog.LevelId.HasValue ? Globals.Configuration.DataTables.CLASS_TYPE.FindByCLASS_TYPE_NO(dialog.LevelId.Value).CLASS_TYPE_DESC : null;
            }
            else
            {
                calendar1.Items.Remove(calendarItem);
            }
        }

        /// <summary>
        /// Creates a lesson row for one occurrence and adds it to the table. classDate is the
        /// occurrence's date, and StartDate is the series' first date.
        /// </summary>
        private DataSets.ModuleClasses.P_LIST_MODULE_CLASSES_BY_DAYRow AddNewRow(int moduleLessonId, DateTime classDate, DateTime StartDate,
            DateTime? RecurrenceEndDate, TimeSpan StartTime, TimeSpan EndTime, int Room, int? Teacher,
            string ClassName, int? LevelId, short? Capacity)
        {
            var row = moduleClassesDataSet.P_LIST_MODULE_CLASSES_BY_DAY.NewP_LIST_MODULE_CLASSES_BY_DAYRow();
            row.MODULE_LESSON_ID = moduleLessonId;
            row.CLASS_DATE = classDate;
            row.START_DATE = StartDate;
            if (RecurrenceEndDate.HasValue) row.END_DATE = RecurrenceEndDate.Value; else row.SetEND_DATENull();
            row.START_TIME = StartTime;
            row.END_TIME = EndTime;
            row.ROOM_NO = Room;
            if (Teacher.HasValue)
            {
                // The teacher code shown on items comes from the dataset's TEACHER table, so the
                // chosen teacher must already be there.
                var teacher = moduleClassesDataSet.TEACHER.FindByTEACHER_NO(Teacher.Value);

                row.TEACHER_NO = Teacher.Value;
                row.TEACHER_CODE = teacher.TEACHER_CODE;
            }
            else
            {
                row.SetTEACHER_NONull();
                row.SetTEACHER_CODENull();
            }
            row.NAME = ClassName;
            if (Capacity.HasValue)
                row.CAPACITY = Capacity.Value;
            else row.SetCAPACITYNull();
            moduleClassesDataSet.P_LIST_MODULE_CLASSES_BY_DAY.AddP_LIST_MODULE_CLASSES_BY_DAYRow(row);

            // The level is set after the row is in the table. A missing level is stored as null.
            if (LevelId.HasValue) row.CLASS_TYPE_NO = LevelId.Value; else row.SetCLASS_TYPE_NONull();
            return row;
        }

        /// <summary>
        /// Sets the drop effect for the spot under the pointer and keeps one of two visuals. Over
        /// an empty time slot (Copy) a preview item of the student's lesson length follows the
        /// pointer. Over an existing lesson (Link) that lesson is highlighted. Anywhere else, or
        /// for other data, both visuals are undone and dropping is disabled.
        /// </summary>
        private void DoDragFeedback(DragEventArgs e)
        {
            // Only student tiles can be dropped. Any other data clears the visuals in the final
            // branch.
            if (e.Data.GetDataPresent(typeof(ModuleLessonsDraggableStudent)))
            {
                var point = calendar1.PointToClient(new Point(e.X, e.Y));
                ICalendarSelectableElement hitTest = calendar1.HitTest(point);
                ModuleLessonCalendarItem lessonCalendarHit = hitTest as ModuleLessonCalendarItem;
                // Because the preview is itself a ModuleLessonCalendarItem, without this second
                // test a pointer over the preview would fall into the existing-class branch and
                // remove the preview.
                if (lessonCalendarHit != null && lessonCalendarHit == calendarItemFromDragging)
                {
                    // The calendar item is seen to be hit, if we are showing a preview
                    hitTest = calendar1.HitTest(point, true);
                    lessonCalendarHit = hitTest as ModuleLessonCalendarItem;
                }

                // A time-scale unit means an empty slot. Its date and time become the new class's
                // start.
                CalendarTimeScaleUnit timeScaleUnit = hitTest as CalendarTimeScaleUnit;

                // Offering a new class needs create rights. Otherwise a slot is treated like any
                // other undroppable spot.
                if (timeScaleUnit != null && Globals.HasPermission(Permissions.ModuleClassNew))
                {
                    // This is a place for us to create a new class or drop a student into
                    e.Effect = DragDropEffects.Copy;

                    if (calendarItemCopyInto != null)
                    {
                        calendarItemCopyInto.BorderColor = oldBorderColor;
                        calendarItemCopyInto.BackgroundColor = oldBackgroundColor;
                        calendarItemCopyInto = null;
                    }

                    // In a room column the slot's day is an organizational-unit day, and its key
                    // is the ROOM_NO. In other views there is no room.
                    int? room = null;
                    var day = timeScaleUnit.Day as CalendarOrganizationalUnitDay;
                    if (day != null)
                    {
                        room = day.OrganizationalUnitKey;
                    }

                    // The first time over a slot, a preview is created that lasts the student's
                    // lesson length. Later moves only shift it.
                    if (calendarItemFromDragging == null)
                    {
                        var student = (ModuleLessonsDraggableStudent)e.Data.GetData(typeof(ModuleLessonsDraggableStudent));
                        // MODULE_MINUTES sets the length, so 90 gives a 1 hour 30 minute preview.
                        TimeSpan duration = new TimeSpan(0, student.P_LIST_ASSIGNABLE_MODULE_STUDRow.MODULE_MINUTES, 0);
                        calendarItemFromDragging = new ModuleLessonCalendarItem(calendar1, 
                            timeScaleUnit.Date, 
                            duration, "Create a new class", (String)null, room, (String)null);
                        calendarItemFromDragging.SetIsDragging(true);
                        calendar1.Items.Add(calendarItemFromDragging);
                    }
                    else if (calendarItemFromDragging.StartDate != timeScaleUnit.Date ||
                        calendarItemFromDragging.OrganizationalUnit != room)
                    {
                        // The end is shifted by the same amount before the start changes, which
                        // keeps the length fixed. For example, 09:00 to 10:30 moved to 11:00
                        // shifts the end by 2 hours to 12:30.
                        calendarItemFromDragging.EndDate = calendarItemFromDragging.EndDate.Add(timeScaleUnit.Date - calendarItemFromDragging.StartDate);
                        calendarItemFromDragging.StartDate = timeScaleUnit.Date;
                        calendarItemFromDragging.OrganizationalUnit = room;
                    }
                }
                else if (lessonCalendarHit != null && Globals.HasPermission(Permissions.ModuleClassAssignStudent))
                {
                    // This is an existing class we might be dropping a student into
                    e.Effect = DragDropEffects.Link;
                    // Over an existing class the preview would be misleading, so it is taken off
                    // the calendar.
                    if (calendarItemFromDragging != null)
                    {
                        calendar1.Items.Remove(calendarItemFromDragging);
                        calendarItemFromDragging = null;
                    }

                    // Recolouring happens only when the target changes. The previous target gets
                    // its saved colours back first, so only one lesson is highlighted at a time.
                    if (lessonCalendarHit != calendarItemCopyInto)
                    {
                        if (calendarItemCopyInto != null)
                        {
                            calendarItemCopyInto.BorderColor = oldBorderColor;
                            calendarItemCopyInto.BackgroundColor = oldBackgroundColor;
                            calendarItemCopyInto = null;
                        }

                        // The lesson's own colours are saved before it turns black-bordered and
                        // orange, for restoring later.
                        oldBorderColor = lessonCalendarHit.BorderColor;
                        lessonCalendarHit.BorderColor = Color.Black;
                        oldBackgroundColor = lessonCalendarHit.BackgroundColor;
                        lessonCalendarHit.BackgroundColor = Color.Orange;
                        calendarItemCopyInto = lessonCalendarHit;
                    }
                }
                else
                {
                    // Not a slot or lesson the user may use, so dropping is refused and both
                    // visuals are undone.
                    e.Effect = DragDropEffects.None;
                    if (calendarItemFromDragging != null)
                    {
                        calendar1.Items.Remove(calendarItemFromDragging);
                        calendarItemFromDragging = null;
                    }
                    if (calendarItemCopyInto != null)
                    {
                        calendarItemCopyInto.BorderColor = oldBorderColor;
                        calendarItemCopyInto.BackgroundColor = oldBackgroundColor;
                        calendarItemCopyInto = null;
                    }
                }
            }
            else
            {
                // The data is not a student tile, so there is nothing to preview or highlight.
                e.Effect = DragDropEffects.None;
                if (calendarItemFromDragging != null)
                {
                    calendar1.Items.Remove(calendarItemFromDragging);
                    calendarItemFromDragging = null;
                }
                if (calendarItemCopyInto != null)
                {
                    calendarItemCopyInto.BorderColor = oldBorderColor;
                    calendarItemCopyInto.BackgroundColor = oldBackgroundColor;
                    calendarItemCopyInto = null;
                }
            }
        }




        /// <summary>
        /// Leaving the calendar mid-drag removes the preview and restores the highlighted lesson,
        /// so the next DragEnter starts clean.
        /// </summary>
        private void calendar1_DragLeave(object sender, EventArgs e)
        {
            if (calendarItemFromDragging != null)
            {
                calendar1.Items.Remove(calendarItemFromDragging);
                calendarItemFromDragging = null;
            }
            if (calendarItemCopyInto != null)
            {
                calendarItemCopyInto.BorderColor = oldBorderColor;
                calendarItemCopyInto.BackgroundColor = oldBackgroundColor;
                calendarItemCopyInto = null;
            }
        }

        /// <summary>
        /// Switching the check box rebuilds the filter at once.
        /// </summary>
        private void checkShowAutomaticStudents_CheckedChanged(object sender, EventArgs e)
        {
            SetBindingSourceFilter();
        }

        private void monthCalendar1_Resize(object sender, EventArgs e)
        {
            RepositionControls();
        }

        /// <summary>
        /// Lays out the form by hand. The month picker sits top-left, the student group fills the
        /// space below it to the bottom at the picker's width, and the main calendar fills the rest
        /// to the right of whichever of the two reaches further.
        /// </summary>
        private void RepositionControls()
        {
            monthCalendar1.Left = Padding.Left + monthCalendar1.Margin.Left;
            monthCalendar1.Top = Padding.Top + monthCalendar1.Margin.Top;

            // Margins on both neighbours add up, so the group starts below the picker's bottom
            // margin plus its own top margin.
            groupUnplacedStudents.Top = monthCalendar1.Bottom + monthCalendar1.Margin.Bottom +
                                        groupUnplacedStudents.Margin.Top;
            groupUnplacedStudents.Left = Padding.Left + groupUnplacedStudents.Margin.Left;
            groupUnplacedStudents.Width = monthCalendar1.Right - groupUnplacedStudents.Left;

            groupUnplacedStudents.Height = ClientSize.Height - Padding.Bottom -
                                           groupUnplacedStudents.Margin.Bottom - groupUnplacedStudents.Top;

            calendar1.Top = Padding.Top + calendar1.Margin.Top;
            // Taking the wider of the picker and the group keeps the calendar clear of both.
            calendar1.Left = Math.Max(monthCalendar1.Right + monthCalendar1.Margin.Right, groupUnplacedStudents.Right + groupUnplacedStudents.Margin.Right) + calendar1.Margin.Left;
            calendar1.Width = ClientSize.Width - Padding.Right - calendar1.Left - calendar1.Margin.Right;
            calendar1.Height = ClientSize.Height - Padding.Bottom - calendar1.Margin.Bottom - calendar1.Top;

            // The search row sits inside the group, so it is laid out again whenever the group may
            // have changed size.
            PositionSearchControls();
        }

        /// <summary>
        /// Every resize redoes the manual layout after the base class has handled the event.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            RepositionControls();
        }

        /// <summary>
        /// Clearing the text goes through TextChanged, so the filter update is debounced like
        /// typing.
        /// </summary>
        private void buttonClearSearch_Click(object sender, EventArgs e)
        {
            textSearch.Clear();
        }

        /// <summary>
        /// A one-shot timer shared by all keystrokes, created on first use.
        /// </summary>
        private System.Threading.Timer _searchTimer;

        /// <summary>
        /// Debounces the search. Each change restarts a one-shot 300 ms countdown, so the filter is
        /// rebuilt 300 ms after the last keystroke rather than on each character.
        /// </summary>
        private void textSearch_TextChanged(object sender, EventArgs e)
        {
            if (_searchTimer == null)
                _searchTimer = new System.Threading.Timer((o) => this.SetBindingSourceFilter());
            // A period of -1 keeps it one-shot. The callback then runs once on a thread-pool
            // thread, not the UI thread.
            _searchTimer.Change(300, -1);
        }

        /// <summary>
        /// The search panel is sized to exactly fit the text box with its margins and the panel's
        /// padding, and then the clear button is placed again.
        /// </summary>
        private void textSearch_Resize(object sender, EventArgs e)
        {
            // For example, a 22-pixel text box with 6 pixels of vertical margin and no padding
            // gives a 28-pixel panel.
            int panelHeight = textSearch.Height + textSearch.Margin.Vertical + panelSearch.Padding.Vertical;
            if (panelSearch.Height != panelHeight) panelSearch.Height = panelHeight;
            PositionSearchButton();
        }

        private void panelSearch_Resize(object sender, EventArgs e)
        {
            PositionSearchControls();
        }


        /// <summary>
        /// The text box takes the panel's width minus padding, its own margins and the clear button
        /// with its margins. The button is centred vertically and then placed just right of the
        /// text box.
        /// </summary>
        private void PositionSearchControls()
        {
            textSearch.Top = panelSearch.Padding.Top + textSearch.Margin.Top;
            textSearch.Width = panelSearch.Width - panelSearch.Padding.Horizontal - textSearch.Margin.Horizontal - buttonClearSearch.Width - buttonClearSearch.Margin.Horizontal;
            buttonClearSearch.CenterParentVertical();
            PositionSearchButton();
        }

        /// <summary>
        /// Places the clear button right after the text box's right edge and margin, with its own
        /// left margin added.
        /// </summary>
        private void PositionSearchButton()
        {
            buttonClearSearch.Left = textSearch.Right + textSearch.Margin.Right + buttonClearSearch.Margin.Left;
        }

        /// <summary>
        /// Disposes the designer components, which include both binding sources.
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
        /// Builds the controls, dataset and binding sources. The two binding sources are bound to
        /// the ROOM and assignable-student tables, so table fills reach the room columns and the
        /// tiles through their ListChanged events. The calendar's drag events are wired here rather
        /// than in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            CalendarHighlightRange calendarHighlightRange1 = new CalendarHighlightRange();
            CalendarHighlightRange calendarHighlightRange2 = new CalendarHighlightRange();
            CalendarHighlightRange calendarHighlightRange3 = new CalendarHighlightRange();
            CalendarHighlightRange calendarHighlightRange4 = new CalendarHighlightRange();
            CalendarHighlightRange calendarHighlightRange5 = new CalendarHighlightRange();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.panelAssignableStudents = new System.Windows.Forms.FlowLayoutPanel();
            this.checkShowAutomaticStudents = new System.Windows.Forms.CheckBox();
            this.groupUnplacedStudents = new System.Windows.Forms.GroupBox();
            this.panelSearch = new System.Windows.Forms.Panel();
            this.textSearch = new System.Windows.Forms.TextBox();
            this.buttonClearSearch = new System.Windows.Forms.Button();
            this.moduleClassesDataSet = new SelnoVel.Stars.DataSets.ModuleClasses();
            this.rOOMBindingSource = new UIThreadSafeBindingSource(this.components);
            this.p_LIST_ASSIGNABLE_MODULE_STUDBindingSource = new UIThreadSafeBindingSource(this.components);
            this.calendar1 = new SelnoVel.Stars.Calendar.Calendar();
            this.groupUnplacedStudents.SuspendLayout();
            this.panelSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.moduleClassesDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rOOMBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.p_LIST_ASSIGNABLE_MODULE_STUDBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Location = new System.Drawing.Point(18, 18);
            this.monthCalendar1.MaxSelectionCount = 28;
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 1;
            this.monthCalendar1.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateChanged);
            this.monthCalendar1.Resize += new System.EventHandler(this.monthCalendar1_Resize);
            // 
            // panelAssignableStudents
            // 
            this.panelAssignableStudents.AutoScroll = true;
            this.panelAssignableStudents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAssignableStudents.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelAssignableStudents.Location = new System.Drawing.Point(3, 67);
            this.panelAssignableStudents.Name = "panelAssignableStudents";
            this.panelAssignableStudents.Size = new System.Drawing.Size(263, 254);
            this.panelAssignableStudents.TabIndex = 3;
            this.panelAssignableStudents.WrapContents = false;
            // 
            // checkShowAutomaticStudents
            // 
            this.checkShowAutomaticStudents.AutoSize = true;
            this.checkShowAutomaticStudents.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkShowAutomaticStudents.Location = new System.Drawing.Point(3, 46);
            this.checkShowAutomaticStudents.Name = "checkShowAutomaticStudents";
            this.checkShowAutomaticStudents.Size = new System.Drawing.Size(263, 21);
            this.checkShowAutomaticStudents.TabIndex = 4;
            this.checkShowAutomaticStudents.Text = "Show Auto-Filled and Unlimited";
            this.checkShowAutomaticStudents.UseVisualStyleBackColor = true;
            this.checkShowAutomaticStudents.CheckedChanged += new System.EventHandler(this.checkShowAutomaticStudents_CheckedChanged);
            // 
            // groupUnplacedStudents
            // 
            this.groupUnplacedStudents.Controls.Add(this.panelAssignableStudents);
            this.groupUnplacedStudents.Controls.Add(this.checkShowAutomaticStudents);
            this.groupUnplacedStudents.Controls.Add(this.panelSearch);
            this.groupUnplacedStudents.Location = new System.Drawing.Point(18, 237);
            this.groupUnplacedStudents.Margin = new System.Windows.Forms.Padding(9);
            this.groupUnplacedStudents.Name = "groupUnplacedStudents";
            this.groupUnplacedStudents.Size = new System.Drawing.Size(269, 324);
            this.groupUnplacedStudents.TabIndex = 5;
            this.groupUnplacedStudents.TabStop = false;
            this.groupUnplacedStudents.Text = "Unplaced Students";
            // 
            // panelSearch
            // 
            this.panelSearch.AutoSize = true;
            this.panelSearch.Controls.Add(this.textSearch);
            this.panelSearch.Controls.Add(this.buttonClearSearch);
            this.panelSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSearch.Location = new System.Drawing.Point(3, 18);
            this.panelSearch.Name = "panelSearch";
            this.panelSearch.Size = new System.Drawing.Size(263, 28);
            this.panelSearch.TabIndex = 6;
            this.panelSearch.Resize += new System.EventHandler(this.panelSearch_Resize);
            // 
            // textSearch
            // 
            this.textSearch.Location = new System.Drawing.Point(3, 3);
            this.textSearch.Name = "textSearch";
            this.textSearch.Size = new System.Drawing.Size(232, 22);
            this.textSearch.TabIndex = 5;
            this.textSearch.TextChanged += new System.EventHandler(this.textSearch_TextChanged);
            this.textSearch.Resize += new System.EventHandler(this.textSearch_Resize);
            // 
            // buttonClearSearch
            // 
            this.buttonClearSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClearSearch.AutoSize = true;
            this.buttonClearSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonClearSearch.Image = SelnoVel.Stars.Properties.Resources.CANCEL_16;
            this.buttonClearSearch.Location = new System.Drawing.Point(238, 3);
            this.buttonClearSearch.Name = "buttonClearSearch";
            this.buttonClearSearch.Size = new System.Drawing.Size(22, 22);
            this.buttonClearSearch.TabIndex = 6;
            this.buttonClearSearch.UseVisualStyleBackColor = true;
            this.buttonClearSearch.Click += new System.EventHandler(this.buttonClearSearch_Click);
            // 
            // moduleClassesDataSet
            // 
            this.moduleClassesDataSet.DataSetName = "ModuleClasses";
            this.moduleClassesDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // rOOMBindingSource
            // 
            this.rOOMBindingSource.DataMember = "ROOM";
            this.rOOMBindingSource.DataSource = this.moduleClassesDataSet;
            this.rOOMBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.rOOMBindingSource_ListChanged);
            // 
            // p_LIST_ASSIGNABLE_MODULE_STUDBindingSource
            // 
            this.p_LIST_ASSIGNABLE_MODULE_STUDBindingSource.DataMember = "P_LIST_ASSIGNABLE_MODULE_STUD";
            this.p_LIST_ASSIGNABLE_MODULE_STUDBindingSource.DataSource = this.moduleClassesDataSet;
            this.p_LIST_ASSIGNABLE_MODULE_STUDBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.p_LIST_ASSIGNABLE_MODULE_STUDBindingSource_ListChanged);
            // 
            // calendar1
            // 
            this.calendar1.AllowDrop = true;
            this.calendar1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.calendar1.DefaultStartTime = System.TimeSpan.Parse("08:30:00");
            this.calendar1.Font = new System.Drawing.Font("Segoe UI", 9F);
            calendarHighlightRange1.DayOfWeek = System.DayOfWeek.Monday;
            calendarHighlightRange1.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange1.StartTime = System.TimeSpan.Parse("08:00:00");
            calendarHighlightRange2.DayOfWeek = System.DayOfWeek.Tuesday;
            calendarHighlightRange2.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange2.StartTime = System.TimeSpan.Parse("08:00:00");
            calendarHighlightRange3.DayOfWeek = System.DayOfWeek.Wednesday;
            calendarHighlightRange3.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange3.StartTime = System.TimeSpan.Parse("08:00:00");
            calendarHighlightRange4.DayOfWeek = System.DayOfWeek.Thursday;
            calendarHighlightRange4.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange4.StartTime = System.TimeSpan.Parse("08:00:00");
            calendarHighlightRange5.DayOfWeek = System.DayOfWeek.Friday;
            calendarHighlightRange5.EndTime = System.TimeSpan.Parse("17:00:00");
            calendarHighlightRange5.StartTime = System.TimeSpan.Parse("08:00:00");
            this.calendar1.HighlightRanges = new CalendarHighlightRange[] {
        calendarHighlightRange1,
        calendarHighlightRange2,
        calendarHighlightRange3,
        calendarHighlightRange4,
        calendarHighlightRange5};
            this.calendar1.Location = new System.Drawing.Point(299, 18);
            this.calendar1.Margin = new System.Windows.Forms.Padding(9);
            this.calendar1.Name = "calendar1";
            this.calendar1.Size = new System.Drawing.Size(615, 543);
            this.calendar1.TabIndex = 0;
            this.calendar1.Text = "calendar1";
            this.calendar1.DragDrop += new System.Windows.Forms.DragEventHandler(this.calendar1_DragDrop);
            this.calendar1.DragEnter += new System.Windows.Forms.DragEventHandler(this.calendar1_DragEnter);
            this.calendar1.DragOver += new System.Windows.Forms.DragEventHandler(this.calendar1_DragOver);
            this.calendar1.DragLeave += new System.EventHandler(this.calendar1_DragLeave);
            // 
            // ModuleClasses
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(926, 573);
            this.Controls.Add(this.groupUnplacedStudents);
            this.Controls.Add(this.calendar1);
            this.Controls.Add(this.monthCalendar1);
            this.Name = "ModuleClasses";
            this.Text = "Scheduled Lessons";
            this.groupUnplacedStudents.ResumeLayout(false);
            this.groupUnplacedStudents.PerformLayout();
            this.panelSearch.ResumeLayout(false);
            this.panelSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.moduleClassesDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rOOMBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.p_LIST_ASSIGNABLE_MODULE_STUDBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
