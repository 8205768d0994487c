/*
 * Runs the dialog for creating or editing a language class: its name, session, level and room, the
 * teachers with their hours per weekday, a course and group from Moodle, and a panel of class
 * dates, times and ten custom text fields. A caller builds it with the class datasets, then calls
 * SetValues or SetDefaultValues, and optionally LoadClassInfo, before showing it. Picking a course
 * in the first Moodle combo reloads the group combo, and picking a group lists matching course
 * sections in label6. Pressing OK runs ValidateAllUserInput and then a chain of calls that creates
 * the cohort and group, stores the class-to-course mapping, and enrols teachers and students.
 * Closing snapshots the class information, which callers read through ClassInfo.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace SelnoVel.Stars.Forms.Dialogs
{
    public partial class LanguageClassDetailsDialog : Form
    {

        /// <summary>
        /// Feeds comboLevel; ResetDataFilters replaces its DataSource with a fresh key/value list
        /// whose first entry is a DBNull "(Not Set)" item.
        /// </summary>
        private BindingSource LevelBS = new UIThreadSafeBindingSource();
        /// <summary>
        /// Feeds comboRoom in the same way as LevelBS, with rooms optionally filtered by location
        /// in ResetDataFilters.
        /// </summary>
        private BindingSource RoomBS = new UIThreadSafeBindingSource();
        /// <summary>
        /// Wraps the caller's teacher table so the grid edits the caller's rows directly, not a
        /// copy.
        /// </summary>
        private BindingSource TeacherBS = new UIThreadSafeBindingSource();
        /// <summary>
        /// Source of the TEACHER, CLASS_TYPE and ROOM tables used for the combo lists, for email
        /// lookups and for teacher codes in messages.
        /// </summary>
        private DataSets.LangClasses langClasses;
        /// <summary>
        /// The caller's live teacher table; grid edits, row errors and deletions made by validation
        /// all land here.
        /// </summary>
        private DataSets.LanguageClassDetails.LANG_CLASS_TEACHERDataTable lANG_CLASS_TEACHERDataTable;
        /// <summary>
        /// Copy of the teacher table taken in the constructor before any edit; SaveLangClassDetails
        /// compares it with the live table to find teachers who were removed.
        /// </summary>
        private DataSets.LanguageClassDetails.LANG_CLASS_TEACHERDataTable lANG_CLASS_TEACHERDataTableorig;

        //Variables for Moodle Integration
        private static readonly string _token = Globals.Configuration.__MoodleAccessToken;
        /// <summary>
        /// Base address of the Moodle site; RestCall and the direct endpoint posts append their
        /// paths to it.
        /// </summary>
        private static readonly string _apilink = Globals.Configuration.__MoodleAPILink;
        /// <summary>
        /// Courses loaded in the constructor; the course combo holds only their full names, so
        /// lookups go back through this list by name to get ids.
        /// </summary>
        private List<MoodleClasses> moodleClasses = new List<MoodleClasses>();
        /// <summary>
        /// Groups of the selected course, reloaded by the constructor and by CohortSelected; the
        /// group combo shows only their names.
        /// </summary>
        private List<MoodleGroup> moodleGroups = new List<MoodleGroup>();

        /// <summary>
        /// Class number used for the mapping row and the enrolment queries; AddClassToMoodle sets
        /// it to one above the highest stored number, and SaveLangClassDetails then overwrites it
        /// from the first teacher row when there is one.
        /// </summary>
        private int LANG_CLASS_NO;//to assign this class to the teacher in the DB
        /// <summary>
        /// Id of the group whose name equals the class name; set in SaveLangClassDetails and used
        /// when adding teachers and students as group members. Stays 0 if no group name matches.
        /// </summary>
        private int groupIDNeeded;//to get GroupID and put students in group

        /// <summary>
        /// Modal form shown by DoLoading; the constructors shown here never assign it.
        /// </summary>
        private LoadingDialogForm LoadingAnimForm;

        /// <summary>
        /// Course id matched from the course combo's text when saving; it is sent as the course in
        /// group, cohort and mapping calls.
        /// </summary>
        string CourseID = "";
        /// <summary>
        /// Id of the cohort named like the class, filled in during saving; a local of the same name
        /// in CohortSelected and ComboBox2_SelectedIndexChanged hides this field there.
        /// </summary>
        string CohortID = "";

        /// <summary>
        /// Set true once saving finishes, whether it succeeds or fails; DoLoading polls it to close
        /// its form.
        /// </summary>
        public bool OPCompleted = false;

        /// <summary>
        /// Shape of one item returned by the material endpoint; only the name is read, and it is
        /// appended to label6.
        /// </summary>
        class MoodleMaterial
        {
            public string name { get; set; }
        }

        /// <summary>
        /// Shape of a course group, filled both from the service wrapper and from the JSON
        /// endpoint; ids are kept as strings so they compare directly with the mapping's column
        /// text.
        /// </summary>
        class MoodleGroup
        {
            public string id { get; set; }
            public string idnumber { get; set; }
            public string name { get; set; }
            public string description { get; set; }
        }

        /// <summary>
        /// Shape of a cohort, used to find a cohort whose name equals the class name and to pick
        /// the next idnumber.
        /// </summary>
        class MoodleCohort
        {
            public string id { get; set; }
            public string name { get; set; }
        }

        //For Moodle Calling
        public class MoodleUserCourseInfo
        {
            /// <summary>
            /// Fields read from a user or course response; only id is used by the code shown here.
            /// </summary>
            public string id { get; set; }
            public string idnumber { get; set; }
        }

        /// <summary>
        /// Shape of one group returned by core_group_get_course_groups; SaveLangClassDetails
        /// matches name against the class name and takes id as groupIDNeeded.
        /// </summary>
        public class MoodleGroupInfo
        {
            public int id { get; set; }
            public int courseid { get; set; }
            public string name { get; set; }
            public string description { get; set; }
            public int descriptionformat { get; set; }
            public string enrolmentkey { get; set; }
            public string idnumber { get; set; }
        }

        /// <summary>
        /// Setup shared by both constructors: builds the controls, binds the session list, and
        /// wires validation, disposal and the information panel.
        /// </summary>
        private LanguageClassDetailsDialog()
        {
            InitializeComponent();

            // Fills the session combo from configuration; the combo's values are ints, which the
            // SessionNo property relies on when it casts.
            comboSession.BindKvpList(Globals.Configuration.GetSessionKVPList());
            // Columns are declared in the designer and bound by DataPropertyName; auto-generation
            // would add a second set of columns for the table's fields.
            TeachersDataGridView.AutoGenerateColumns = false;
            // When the school runs Monday to Friday, the weekend hour columns are hidden; their
            // values remain in the rows and still count in the hour totals.
            if (Globals.Configuration.OperatingWeekType == StarsDB.Enums.OperatingWeekType.MondayToFriday)
            {
                SaturdayHoursColumn.Visible = false;
                SunHoursColumn.Visible = false;
            }
            // Sets per-cell error text after each edit; see TeachersDataGridView_CellValidated.
            TeachersDataGridView.CellValidated += TeachersDataGridView_CellValidated;
            // Disposal unhooks the RowChanged handler from the caller's table, which outlives this
            // dialog.
            Disposed += LanguageClassDetailsDialog_Disposed;
            InitClassInformation();

            // With no Moodle token configured, both Moodle combos are disabled, since nothing
            // could be loaded into them.
            if (string.IsNullOrEmpty(_token))
            {
                comboBox1.Enabled = false;
                comboBox2.Enabled = false;
            }
        }
        /// <summary>
        /// Binds the caller's datasets, builds the teacher list, loads Moodle courses and groups,
        /// and preselects the course and group already mapped to this class. Every Moodle and
        /// mapping step sits in a catch-all, so any failure there leaves the combos empty or
        /// unselected and the dialog still opens.
        /// </summary>
        public LanguageClassDetailsDialog(DataSets.LangClasses langClasses, DataSets.LanguageClassDetails.LANG_CLASS_TEACHERDataTable lANG_CLASS_TEACHERDataTable) : this()
        {
            this.langClasses = langClasses;
            // Runs with no arguments here, so levels and rooms are limited to active ones (STATUS
            // 0) from every location; SetValues later widens the lists to include the saved
            // values.
            ResetDataFilters();

            // The combos display the KeyValuePair's Value and return its Key, which is DBNull for
            // the "(Not Set)" entry; LevelNo and RoomNo turn that into null.
            comboLevel.DisplayMember = comboRoom.DisplayMember = "Value";
            comboLevel.ValueMember = comboRoom.ValueMember = "Key";
            comboLevel.DataSource = LevelBS;
            comboRoom.DataSource = RoomBS;
            this.lANG_CLASS_TEACHERDataTable = lANG_CLASS_TEACHERDataTable;
            // The copy is made before the grid is bound, so it holds the rows exactly as the
            // caller passed them in.
            lANG_CLASS_TEACHERDataTableorig = (DataSets.LanguageClassDetails.LANG_CLASS_TEACHERDataTable)lANG_CLASS_TEACHERDataTable.Copy();
            TeacherBS.DataSource = lANG_CLASS_TEACHERDataTable;
            TeachersDataGridView.DataSource = TeacherBS;
            // The teacher list holds active teachers (STATUS_NO 1) and any inactive teacher
            // already on this class, so existing rows still show a name.
            var teachers =
                from teacher in langClasses.TEACHER
                where
                    teacher.STATUS_NO == 1 ||
                    (lANG_CLASS_TEACHERDataTable.Select(lct => lct.TEACHER_NO).Contains(teacher.TEACHER_NO))
                select
                    new
                    {
                        // Inactive teachers are shown in parentheses; for example, code ABC with
                        // STATUS_NO 2 displays as (ABC), while an active one displays as ABC.
                        TEACHER_CODE = teacher.STATUS_NO != 1 ? string.Format("({0})", teacher.TEACHER_CODE) : teacher.TEACHER_CODE,
                        teacher.TEACHER_NO
                    };
            TeacherColumn.DisplayMember = "TEACHER_CODE";
            TeacherColumn.ValueMember = "TEACHER_NO";
            TeacherColumn.DataSource = teachers.ToList();
            // Clears a row's error as soon as its hours total above zero; see the handler below.
            lANG_CLASS_TEACHERDataTable.LANG_CLASS_TEACHERRowChanged += lANG_CLASS_TEACHERDataTable_LANG_CLASS_TEACHERRowChanged;

            // These handlers are attached before the courses are loaded, so the preselection
            // further down fires them and loads the groups and the material list.
            comboBox1.SelectedIndexChanged += CohortSelected;
            comboBox2.SelectedIndexChanged += ComboBox2_SelectedIndexChanged;

            if (string.IsNullOrEmpty(_token))
            {
                comboBox1.Enabled = false;
                comboBox2.Enabled = false;
            }
            
            if (!string.IsNullOrEmpty(_token))
            {
                // Two ways to reach Moodle: the shared MoodleStandardApi wrapper, or POSTs to
                // custom PHP endpoints on the same site that carry the token as a form value. Both
                // fill moodleClasses and the course combo in the same order, so a combo index
                // lines up with a list index.
                if (Globals.Configuration.IsStandardMoodleConnection)
                {
                    try
                    {
                        var courses = SelnoVel.Stars.Services.MoodleStandardApi.GetAllCourses(_apilink, _token);
                        moodleClasses = new List<MoodleClasses>(courses.Count);
                        foreach (var course in courses)
                        {
                            moodleClasses.Add(new MoodleClasses { id = course.id, fullname = course.fullname });
                            comboBox1.Items.Add(course.fullname);
                        }
                    }
                    catch { }
                }
                else
                {
                    //Get All Moodle Classes
                    using (System.Net.WebClient client = new System.Net.WebClient())
                    {
                        try
                        {
                            string ApiURLForService = _apilink + "/devside/synchronizatoion_sapis/GetAllMoodleCourses.php";
                            var val = new System.Collections.Specialized.NameValueCollection();
                            val.Add("secret", _token);
                            // UploadValues posts the values as a form and returns the raw response
                            // bytes, which are decoded as UTF-8 and parsed as a JSON array.
                            var results = client.UploadValues(ApiURLForService, val);

                            string responsebody1 = System.Text.Encoding.UTF8.GetString(results, 0, results.Length);
                            moodleClasses = Newtonsoft.Json.JsonConvert.DeserializeObject<List<MoodleClasses>>(responsebody1);

                            foreach (MoodleClasses MoodleCourse in moodleClasses)
                            {
                                comboBox1.Items.Add(MoodleCourse.fullname);
                            }
                        }
                        catch { }
                    }
                }
                // Reads this class's mapping row to preselect its course and group; the class
                // number comes from the first teacher row, so with no teachers the indexer throws
                // and the preselection is skipped.
                try
                {
                    //Get the Moodle details for learning material
                    string SQLC = "SELECT * FROM MOODLE_CLASSES_MAPPING WHERE LANG_CLASS_ID = @CLASSCODE";
                    // The class number is put into the SQL text by string replacement, not bound
                    // as a parameter.
                    SQLC = SQLC.Replace("@CLASSCODE", lANG_CLASS_TEACHERDataTable[0].LANG_CLASS_NO.ToString());

                    var dt1 = new DataTable();
                    using (var db = new StarsDB(true))
                    using (var command = db.NewCommand(SQLC))
                    using (var adapter = new SqlDataAdapter(command))
                    {
                        adapter.Fill(dt1);
                    }
                    
                    // Columns are taken by position: the third is matched against course ids and
                    // the fourth against group ids. With no mapping row, Rows[0] throws and the
                    // outer catch skips the preselection.
                    var CohortId = dt1.Rows[0][2].ToString();
                    var GroupId = dt1.Rows[0][3].ToString();

                    moodleGroups = new List<MoodleGroup>();
                    if (Globals.Configuration.IsStandardMoodleConnection)
                    {
                        try
                        {
                            // Loads the groups of the mapped course into moodleGroups and the
                            // group combo, in the same way CohortSelected does after a course is
                            // picked.
                            var res = SelnoVel.Stars.Services.MoodleStandardApi.GetCourseGroups(_apilink, _token, CohortId);
                            moodleGroups = new List<MoodleGroup>(res.Count);
                            foreach (var Group in res)
                            {
                                moodleGroups.Add(new MoodleGroup { id = Group.id, idnumber = Group.idnumber, name = Group.name, description = Group.description });
                                comboBox2.Items.Add(Group.name);
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        using (System.Net.WebClient client = new System.Net.WebClient())
                        {
                            try
                            {
                                string ApiURLForService = _apilink + "/devside/synchronizatoion_sapis/GetMoodleGroups.php";
                                var val = new System.Collections.Specialized.NameValueCollection();
                                val.Add("secret", _token);
                                val.Add("courseid", CohortId);
                                var results = client.UploadValues(ApiURLForService, val);
                                string responsebody1 = System.Text.Encoding.UTF8.GetString(results, 0, results.Length);
                                moodleGroups = Newtonsoft.Json.JsonConvert.DeserializeObject<List<MoodleGroup>>(responsebody1);

                                foreach (MoodleGroup Group in moodleGroups)
                                {
                                    comboBox2.Items.Add(Group.name);
                                }
                            }
                            catch { }
                        }
                    }

                    // Selects the combo entry for the mapped course; FindString returns the first
                    // item that begins with the given text, case-insensitively, or -1.
                    foreach (var Mdl in moodleClasses)
                    {
                        if (Mdl.id == CohortId)
                        {
                            comboBox1.SelectedIndex = comboBox1.FindString(Mdl.fullname);
                            break;
                        }
                    }

                    // Selects the mapped group; this fires ComboBox2_SelectedIndexChanged and
                    // fills label6 with that group's sections.
                    foreach (var Mdl in moodleGroups)
                    {
                        if (Mdl.id == GroupId)
                        {
                            comboBox2.SelectedIndex = comboBox2.FindString(Mdl.name);
                            break;
                        }
                    }

                }
                catch { }
            }
        }

        /// <summary>
        /// Runs when the course combo changes: clears the groups, maps the course's display name
        /// back to its id, and reloads the groups for that id.
        /// </summary>
        private void CohortSelected(object sender, EventArgs e)
        {
            comboBox2.Items.Clear();
            string CohortID = "";

            // Scans every course without stopping, so when two courses share a name the last one
            // wins. If nothing matches, the id stays empty and the group request is sent with it.
            foreach (MoodleClasses Mdl in moodleClasses)
            {
                if (Mdl.fullname == comboBox1.Text)
                {
                    CohortID = Mdl.id;
                }
            }

            // Reset before fetching, so after a failed request moodleGroups is empty and matches
            // the cleared combo.
            moodleGroups = new List<MoodleGroup>();
            if (Globals.Configuration.IsStandardMoodleConnection)
            {
                try
                {
                    var res = SelnoVel.Stars.Services.MoodleStandardApi.GetCourseGroups(_apilink, _token, CohortID);
                    moodleGroups = new List<MoodleGroup>(res.Count);
                    foreach (var Group in res)
                    {
                        moodleGroups.Add(new MoodleGroup { id = Group.id, idnumber = Group.idnumber, name = Group.name, description = Group.description });
                        comboBox2.Items.Add(Group.name);
                    }
                }
                catch { }
            }
            else
            {
                using (System.Net.WebClient client = new System.Net.WebClient())
                {
                    try
                    {
                        string ApiURLForService = _apilink + "/devside/synchronizatoion_sapis/GetMoodleGroups.php";
                        var val = new System.Collections.Specialized.NameValueCollection();
                        val.Add("secret", _token);
                        val.Add("courseid", CohortID);
                        var results = client.UploadValues(ApiURLForService, val);
                        string responsebody1 = System.Text.Encoding.UTF8.GetString(results, 0, results.Length);
                        moodleGroups = Newtonsoft.Json.JsonConvert.DeserializeObject<List<MoodleGroup>>(responsebody1);

                        foreach (MoodleGroup Group in moodleGroups)
                        {
                            comboBox2.Items.Add(Group.name);
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Runs when the group combo changes: resolves the course and group ids from the two
        /// combos' texts, then lists in label6 the names of course content whose availability rules
        /// mention that group.
        /// </summary>
        private void ComboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first, because the names below are appended one per line.
            label6.Text = "";
            string CohortID = "";
            string GroupID = "";
            foreach (MoodleClasses Mdl in moodleClasses)
            {
                if (Mdl.fullname == comboBox1.Text)
                {
                    CohortID = Mdl.id;
                }
            }

            foreach (MoodleGroup Mdl in moodleGroups)
            {
                if (Mdl.name == comboBox2.Text)
                {
                    GroupID = Mdl.id;
                }
            }
            // Builds a text pattern from the group id; for example, GroupID 12 gives
            // %"group","id":12%. This pattern is used only by the custom endpoint branch.
            string availability = "%\"group\",\"id\":??%";
            availability = availability.Replace("??", GroupID);

            List<MoodleMaterial> data = new List<MoodleMaterial>();
            if (Globals.Configuration.IsStandardMoodleConnection)
            {
                try
                {
                    var result = SelnoVel.Stars.Services.MoodleStandardApi.GetCourseSections(_apilink, _token, CohortID);
                    // The wrapper branch filters on the client instead: a section is listed when
                    // its availability JSON contains both "group" and "id": followed by the group
                    // id.
                    string toComp = "\"group\"";
                    string toComp2 = "\"id\":" + GroupID;

                    foreach (var cs in result)
                    {
                        if (!String.IsNullOrEmpty(cs.availability))
                        {
                            if (cs.availability.Contains(toComp) && cs.availability.Contains(toComp2))
                            {
                                label6.Text = label6.Text + cs.name + "\n";
                            }
                        }
                    }
                }
                catch { }
            }
            else
            {
                //Get All Material based on availability condition - Group
                using (System.Net.WebClient client = new System.Net.WebClient())
                {
                    try
                    {
                        string ApiURLForService = _apilink + "/devside/synchronizatoion_sapis/GetMaterial.php";
                        var val = new System.Collections.Specialized.NameValueCollection();
                        val.Add("secret", _token);
                        val.Add("course", CohortID);
                        val.Add("availability", availability);
                        var results = client.UploadValues(ApiURLForService, val);

                        string responsebody1 = System.Text.Encoding.UTF8.GetString(results, 0, results.Length);
                        // The endpoint returns the matching material as a JSON array of objects
                        // with a name field.
                        data = Newtonsoft.Json.JsonConvert.DeserializeObject<List<MoodleMaterial>>(responsebody1);

                        foreach (MoodleMaterial mt in data)
                        {
                            label6.Text = label6.Text + mt.name + "\n";
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Removes the handler added in the public constructor; the null check covers a dialog
        /// built only through the private constructor.
        /// </summary>
        private void LanguageClassDetailsDialog_Disposed(object sender, EventArgs e)
        {
            if (lANG_CLASS_TEACHERDataTable != null)
                lANG_CLASS_TEACHERDataTable.LANG_CLASS_TEACHERRowChanged -= lANG_CLASS_TEACHERDataTable_LANG_CLASS_TEACHERRowChanged;
        }

        /// <summary>
        /// Runs whenever the caller's table reports a row change, including changes made from the
        /// grid. Only edits (Change) are checked, and an added row is not. When the seven daily
        /// hours sum to more than zero, the error set by ValidateAllUserInput is cleared; a zero
        /// total leaves any existing error alone.
        /// </summary>
        private void lANG_CLASS_TEACHERDataTable_LANG_CLASS_TEACHERRowChanged(object sender, DataSets.LanguageClassDetails.LANG_CLASS_TEACHERRowChangeEvent e)
        {
            if (e.Action == DataRowAction.Change)
            {
                decimal total =
                    e.Row.SUN_HOURS + e.Row.MON_HOURS + e.Row.TUE_HOURS + e.Row.WED_HOURS + e.Row.THU_HOURS +
                    e.Row.FRI_HOURS + e.Row.SAT_HOURS;
                if (total > 0)
                    e.Row.RowError = null;
            }
        }

        /// <summary>
        /// Sets or clears a cell's error text once the cell is validated; the row error from the
        /// hours total is handled separately.
        /// </summary>
        private void TeachersDataGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // The empty placeholder row at the bottom of the grid is skipped, so it never shows
            // "Please select a teacher".
            if(TeachersDataGridView.NewRowIndex == e.RowIndex)
                return;
            var value = TeachersDataGridView[e.ColumnIndex, e.RowIndex].Value;
            switch (TeachersDataGridView.Columns[e.ColumnIndex].Name)
            {
                case "TeacherColumn":
                    // An empty teacher cell can hold null or DBNull, depending on whether the row
                    // came from the table; both count as missing.
                    if (value == null || value is DBNull)
                    {
                        TeachersDataGridView[e.ColumnIndex, e.RowIndex].ErrorText = "Please select a teacher";
                    }
                    else
                    {
                        TeachersDataGridView[e.ColumnIndex, e.RowIndex].ErrorText = null;
                    }
                    break;
                case "SundayHoursColumn":
                case "MondayHoursColumn":
                case "TuesdayHoursColumn":
                case "WednesdayHoursColumn":
                case "ThursdayHoursColumn":
                case "FridayHoursColumn":
                case "SaturdayHoursColumn":
                    // The cast assumes an hour cell holds a boxed decimal, which is the type the
                    // RowChanged handler reads for these fields.
                    if (value != null && !(value is DBNull) && (decimal) value < 0)
                    {
                        TeachersDataGridView[e.ColumnIndex, e.RowIndex].ErrorText = "Please enter a non-negative number";
                    }
                    else
                    {
                        TeachersDataGridView[e.ColumnIndex, e.RowIndex].ErrorText = null;
                    }
                    break;
            }
        }
        public string ClassName
        {
            get { return textName.Text; }
            set { textName.Text = value; }
        }

        public int? LevelNo
        {
            // Reads the combo's Key: DBNull, from the "(Not Set)" item, gives null, and any other
            // key is unboxed as an int.
            get { return comboLevel.SelectedValue is DBNull ? default(int?) : (int?)comboLevel.SelectedValue; }
            // Setting null selects the "(Not Set)" item; the value must already be in the list,
            // which is why SetValues calls ResetDataFilters first.
            set { comboLevel.SelectedValue = value.HasValue ? (object)value.Value : DBNull.Value; }
        }
        public int? RoomNo
        {
            get { return comboRoom.SelectedValue is DBNull ? default(int?) : (int?)comboRoom.SelectedValue; }
            set { comboRoom.SelectedValue = value.HasValue ? (object)value.Value : DBNull.Value; }
        }

        public short SessionNo
        {
            // The combo holds boxed ints, so the value is unboxed as an int and then narrowed to
            // short.
            get { return (short)(int)comboSession.SelectedValue; }
            set { comboSession.SelectedValue = (int)value; }
        }

        /// <summary>
        /// Rebuilds the level and room lists. Each starts with a "(Not Set)" entry, then lists
        /// active rows (STATUS 0) plus the row whose number is passed in, even if it is inactive.
        /// Rooms can also be limited to one location.
        /// </summary>
        private void ResetDataFilters(int? LocationNo = null, int? Level = null, int? Room = null)
        {
            // Levels are sorted by description. For example, with Level = 7 and level 7 at STATUS
            // 1, level 7 is still listed, so an existing class keeps its level on screen.
            LevelBS.DataSource = new[] { new KeyValuePair<object, string>(DBNull.Value, "(Not Set)") }.Concat((from level in langClasses.CLASS_TYPE where level.STATUS == 0 || (Level.HasValue && level.CLASS_TYPE_NO == Level.Value) orderby level.CLASS_TYPE_DESC select new KeyValuePair<object, string>(level.CLASS_TYPE_NO, level.CLASS_TYPE_DESC))).ToList();
            // Rooms are sorted by ROOM_NO and shown as code and description; for example,
            // ROOM_CODE A1 with ROOM_DESC North displays as "(A1) - North". When LocationNo is
            // given, rooms from other locations are left out.
            RoomBS.DataSource = new[] { new KeyValuePair<object, string>(DBNull.Value, "(Not Set)") }.Concat((from room in langClasses.ROOM where (room.STATUS == 0 || (Room.HasValue && room.ROOM_NO == Room.Value)) && (!LocationNo.HasValue || room.LOCATION_NO == LocationNo.Value) orderby room.ROOM_NO select new KeyValuePair<object, string>(room.ROOM_NO, "(" + room.ROOM_CODE + ") - " + room.ROOM_DESC))).ToList();
        }

        private async Task DoLoading()
        {
            LoadingAnimForm.StartPosition = FormStartPosition.CenterScreen;
            LoadingAnimForm.ShowDialog();
            while (true)
            {
                // Checks OPCompleted every 200 ms; SaveLangClassDetails sets it on both its
                // success and failure paths.
                await Task.Delay(200);
                if (OPCompleted)
                {
                    LoadingAnimForm.Close();
                    return;
                }
            }
        }
        /// <summary>
        /// Shows a "Processing" splash, runs the whole save on the UI thread, then closes the
        /// splash. The save runs its network and database calls synchronously, so the dialog does
        /// not respond until they finish.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            LoadingDialogForm.ShowSplashScreen("Processing");
            SaveLangClassDetails();
            LoadingDialogForm.CloseForm();
        }

        /// <summary>
        /// Runs the save in order: validate; resolve the course; create the cohort and group
        /// (AddClassToMoodle); find the group and cohort ids by the class name; settle the class
        /// number; write the mapping row; sync teachers who stayed or were added, then teachers who
        /// were removed; add students to the group. Every network step sits in its own catch, so
        /// one failure skips only that step.
        /// </summary>
        private void SaveLangClassDetails()
        {
            try
            {
                if (ValidateAllUserInput())
                {
                    // Maps the course combo's text back to an id; with no match, CourseID keeps
                    // its previous value, which starts as an empty string.
                    foreach (MoodleClasses Mdl in moodleClasses)
                    {
                        if (Mdl.fullname == comboBox1.Text)
                        {
                            CourseID = Mdl.id;
                            break;
                        }
                    }

                    // Runs before the group lookup below, so the group it creates under the class
                    // name can be found there.
                    AddClassToMoodle();

                    try
                    {
                        HttpStatusCode response;
                        string postData = string.Format("courseid={0}", CourseID);

                        var result = RestCall("core_group_get_course_groups", postData, out response);
                        List<MoodleGroupInfo> groupData = new List<MoodleGroupInfo>();
                        System.Web.Script.Serialization.JavaScriptSerializer ser = new System.Web.Script.Serialization.JavaScriptSerializer();
                        // A response containing the text "exception" is treated as an error and
                        // leaves groupData empty, so groupIDNeeded keeps its value.
                        if (!result.Contains("exception"))
                        {
                            groupData = ser.Deserialize<List<MoodleGroupInfo>>(result);
                        }

                        // Picks the first group whose name equals the class name exactly; the
                        // comparison is case-sensitive.
                        foreach (MoodleGroupInfo Grp in groupData)
                        {
                            if (Grp.name == textName.Text)
                            {
                                groupIDNeeded = Grp.id;
                                break;
                            }
                        }

                    }
                    catch { }

                    List<MoodleCohort> cohorts = new List<MoodleCohort>();
                    if (Globals.Configuration.IsStandardMoodleConnection)
                    {
                        try
                        {
                            var res = SelnoVel.Stars.Services.MoodleStandardApi.GetAllCohorts(_apilink, _token);
                            cohorts = new List<MoodleCohort>(res.Count);
                            foreach (var Cohort in res)
                                cohorts.Add(new MoodleCohort { id = Cohort.id, name = Cohort.name });
                        }
                        catch { }
                    }
                    else
                    {
                        using (System.Net.WebClient client = new System.Net.WebClient())
                        {
                            try
                            {
                                string ApiURLForService = _apilink + "/devside/synchronizatoion_sapis/GetAllMoodleCohorts.php";
                                var val = new System.Collections.Specialized.NameValueCollection();
                                val.Add("secret", _token);
                                var results = client.UploadValues(ApiURLForService, val);
                                string responsebody1 = System.Text.Encoding.UTF8.GetString(results, 0, results.Length);
                                cohorts = Newtonsoft.Json.JsonConvert.DeserializeObject<List<MoodleCohort>>(responsebody1);
                            }
                            catch { }
                        }
                    }

                    // Scans all cohorts without stopping, so the last cohort named like the class
                    // supplies CohortID.
                    foreach (MoodleCohort Cohort in cohorts)
                    {
                        if (Cohort.name == textName.Text)
                        {
                            CohortID = Cohort.id;
                        }
                    }

                    //For Moodle + Assignment of teacher to moodle class group + email + removal
                    // LANG_CLASS_NO = num of current class
                    try
                    {
                        // The class number comes from the first teacher row; for a deleted row,
                        // the current version cannot be read, so the Original version is used.
                        var firstTeacherRow = lANG_CLASS_TEACHERDataTable[0];
                        LANG_CLASS_NO = firstTeacherRow.RowState == DataRowState.Deleted
                            ? firstTeacherRow.Field<int>(lANG_CLASS_TEACHERDataTable.LANG_CLASS_NOColumn, DataRowVersion.Original)
                            : firstTeacherRow.LANG_CLASS_NO;
                    }
                    catch
                    {
                        // Reached when the table has no rows, because the indexer throws; the
                        // number becomes one above the highest LANG_CLASS_NO stored, for example
                        // 120 when the highest is 119.
                        using (var db = new StarsDB(true))
                        using (var command = db.NewCommand("SELECT MAX(LANG_CLASS_NO) FROM dbo.LANG_CLASS"))
                        {
                            LANG_CLASS_NO = (int)command.ExecuteScalar();
                        }
                        LANG_CLASS_NO = LANG_CLASS_NO + 1;
                    }

                    // An insert-or-update on the mapping table keyed by the class number, so
                    // saving a class twice leaves one mapping row.
                    string MoodleQryUpdate = "IF (NOT EXISTS(SELECT * FROM MOODLE_CLASSES_MAPPING WHERE LANG_CLASS_ID = @LANGCLASSID))";
                    MoodleQryUpdate = MoodleQryUpdate + @" BEGIN INSERT INTO MOODLE_CLASSES_MAPPING (LANG_CLASS_ID,MOODLE_COHORT_ID,MOODLE_COURSE_ID,MOODLE_VISIBILITY_GROUP_ID) VALUES(@LANGCLASSID,@MOODLECOHORTID,@MOODLECOURSEID,@MOODLEVISIBILITYGROUPID) 
                                                   END " +
                                         " ELSE " +
                                          @" BEGIN UPDATE MOODLE_CLASSES_MAPPING SET MOODLE_COHORT_ID = @MOODLECOHORTID, MOODLE_COURSE_ID=@MOODLECOURSEID, MOODLE_VISIBILITY_GROUP_ID=@MOODLEVISIBILITYGROUPID WHERE LANG_CLASS_ID = '" + LANG_CLASS_NO.ToString() + "' END";

                    using (var db = new StarsDB(true))
                    using (var command = db.NewCommand(MoodleQryUpdate))
                    {
                        command.Parameters.AddWithValue("@LANGCLASSID", LANG_CLASS_NO);
                        // long.Parse needs both ids to be numeric text; an empty id throws here,
                        // and the outer catch then closes the dialog.
                        command.Parameters.AddWithValue("@MOODLECOHORTID", long.Parse(CohortID));
                        command.Parameters.AddWithValue("@MOODLECOURSEID", long.Parse(CourseID));
                        command.Parameters.AddWithValue("@MOODLEVISIBILITYGROUPID", 9999999);
                        command.ExecuteScalar();
                    }

                    // Only the custom-endpoint setup links the cohort to the course with this
                    // extra POST; the response body is read but not used.
                    if (!Globals.Configuration.IsStandardMoodleConnection)
                    {
                        using (System.Net.WebClient client = new System.Net.WebClient())
                        {
                            string ApiURLForService = _apilink + "/devside/synchronizatoion_sapis/Coharts.php";
                            var val = new System.Collections.Specialized.NameValueCollection();
                            val.Add("secret", _token);
                            val.Add("courseid", CourseID);
                            val.Add("cohortid", CohortID);
                            var results = client.UploadValues(ApiURLForService, val);
                            string responsebody1 = System.Text.Encoding.UTF8.GetString(results, 0, results.Length);
                        }
                    }

                    // Starts from every teacher number in the original snapshot (column index 2).
                    // Teachers still on the class are removed from it below, so what is left are
                    // the teachers taken off this class.
                    var fulllangteacherslist = new List<string>();
                    foreach (DataRow org in lANG_CLASS_TEACHERDataTableorig.Rows)
                    {
                        fulllangteacherslist.Add(org[2].ToString());
                    }
                    // For each teacher row that is still present, this finds the TEACHER record
                    // and looks up the Moodle user by email. It then drops every course enrolment
                    // that user has and re-enrols them in all courses mapped to their open
                    // assignments plus this class's course, and adds them to groupIDNeeded.
                    foreach (DataSets.LanguageClassDetails.LANG_CLASS_TEACHERRow visiblerow in
                    lANG_CLASS_TEACHERDataTable.Where(x => !(x.RowState == DataRowState.Deleted)).ToList())
                    {
                        foreach (DataRow row in langClasses.TEACHER.Rows)
                        {
                            try
                            {
                                // Matches on the first column of TEACHER against the row's
                                // TEACHER_NO, both compared as text.
                                if (visiblerow.TEACHER_NO.ToString() == row[0].ToString())
                                {
                                    fulllangteacherslist.Remove(visiblerow.TEACHER_NO.ToString());

                                    //Call the user id
                                    HttpStatusCode response;
                                    // The TEACHER column at index 3 is sent as the email to search
                                    // by; it is escaped because it goes into a form body.
                                    string postData = string.Format("field=email&values[0]={0}", Uri.EscapeDataString(row[3].ToString()));

                                    var result = RestCall("core_user_get_users_by_field", postData, out response);
                                    List<StudentDetailsWindow.MoodleCreateUserResponse> userData = new List<StudentDetailsWindow.MoodleCreateUserResponse>();
                                    System.Web.Script.Serialization.JavaScriptSerializer ser = new System.Web.Script.Serialization.JavaScriptSerializer();
                                    if (!result.Contains("exception"))
                                    {
                                        userData = ser.Deserialize<List<StudentDetailsWindow.MoodleCreateUserResponse>>(result);
                                    }

                                    //Unassign teacher from ALL classes
                                    if (userData.Count != 0)
                                    {
                                        postData = string.Format("userid={0}", userData[0].id);

                                        result = RestCall("core_enrol_get_users_courses", postData, out response);
                                        var rest = ser.Deserialize<List<MoodleClasses>>(result);
                                        postData = "";
                                        int counter = 0;
                                        foreach (MoodleClasses MC in rest)
                                        {
                                            // Builds indexed form fields for every current course.
                                            // For example, user 55 in courses 10 and 12 gives
                                            // enrolments[0][userid]=55&enrolments[0][courseid]=10&enrolments[0][roleid]=4&
                                            // followed by the same three fields with index 1 and
                                            // course 12.
                                            postData = postData + string.Format("enrolments[{3}][userid]={0}&enrolments[{3}][courseid]={1}&enrolments[{3}][roleid]={2}&", userData[0].id, MC.id, 4, counter);
                                            counter++;
                                        }
                                        // The unenrol call is sent only when the user had at least
                                        // one course.
                                        if (counter > 0)
                                            result = RestCall("enrol_manual_unenrol_users", postData, out response);
                                    }

                                    //Assign the teacher to all the courses
                                    if (userData.Count != 0)
                                    {
                                        var ParsedClasses = new DataTable();

                                        // Collects the courses mapped to this teacher's open
                                        // assignments (TO_DATE IS NULL) and adds this class's
                                        // course. UNION ALL keeps duplicates, so a course can
                                        // appear twice in the list.
                                        using (var db = new StarsDB(true))
                                        using (var command = db.NewCommand("SELECT DISTINCT MOODLE_CLASSES_MAPPING.MOODLE_COURSE_ID FROM dbo.LANG_CLASS_TEACHER INNER JOIN dbo.MOODLE_CLASSES_MAPPING " +
                                        " ON LANG_CLASS_TEACHER.LANG_CLASS_NO = MOODLE_CLASSES_MAPPING.LANG_CLASS_ID " +
                                        " WHERE TEACHER_NO='" + row["TEACHER_NO"].ToString() + "' AND TO_DATE IS NULL " +
                                        " UNION ALL SELECT DISTINCT(MOODLE_COURSE_ID) FROM MOODLE_CLASSES_MAPPING WHERE LANG_CLASS_ID='" + LANG_CLASS_NO.ToString() + "'"))
                                        using (var adapter = new SqlDataAdapter(command))
                                        {
                                            adapter.Fill(ParsedClasses);
                                        }
                                        // When both parts of the query return nothing, only this
                                        // class's course is tried again.
                                        if (ParsedClasses.Rows.Count == 0)
                                        {
                                            using (var db = new StarsDB(true))
                                            using (var command = db.NewCommand("SELECT DISTINCT(MOODLE_COURSE_ID) FROM MOODLE_CLASSES_MAPPING WHERE LANG_CLASS_ID='" + LANG_CLASS_NO.ToString() + "'"))
                                            using (var adapter = new SqlDataAdapter(command))
                                            {
                                                adapter.Fill(ParsedClasses);
                                            }
                                        }
                                        postData = "";
                                        string membersData = "";
                                        int counter1 = 0;
                                        foreach (DataRow DT in ParsedClasses.Rows)
                                        {
                                            string courseid = DT[0].ToString();
                                            postData = postData + string.Format("enrolments[{3}][userid]={0}&enrolments[{3}][courseid]={1}&enrolments[{3}][roleid]={2}&", userData[0].id, courseid, 4, counter1);
                                            // One membership entry is written per course row, and
                                            // every entry uses the same groupIDNeeded and user id.
                                            membersData = membersData + string.Format("members[{2}][groupid]={0}&members[{2}][userid]={1}&", groupIDNeeded, userData[0].id, counter1);
                                            counter1++;
                                        }

                                        // Drops the trailing "&" left by the loop; with no course
                                        // rows the string is empty, Remove throws, and the catch
                                        // skips this teacher.
                                        postData = postData.Remove(postData.Length - 1, 1);
                                        membersData = membersData.Remove(membersData.Length - 1, 1);

                                        result = RestCall("enrol_manual_enrol_users", postData, out response);
                                        result = RestCall("core_group_add_group_members", membersData, out response);
                                        // Stops scanning TEACHER once this teacher has been
                                        // handled; a teacher with no Moodle user keeps scanning
                                        // the remaining rows.
                                        break;
                                    }
                                }
                            }
                            catch { }
                        }
                    }

                    //process teacher unassigned
                    foreach (string teacherId in fulllangteacherslist)
                    {
                        // For each removed teacher, this drops all of their course enrolments and
                        // re-enrols them only in the courses of their other open classes, leaving
                        // out this class's course.
                        foreach (DataRow row in langClasses.TEACHER.Rows)
                        {
                            try
                            {
                                if (teacherId == row[0].ToString())
                                {
                                    //Call the user id
                                    HttpStatusCode response;
                                    string postData = string.Format("field=email&values[0]={0}", Uri.EscapeDataString(row[3].ToString()));

                                    var result = RestCall("core_user_get_users_by_field", postData, out response);
                                    List<StudentDetailsWindow.MoodleCreateUserResponse> userData = new List<StudentDetailsWindow.MoodleCreateUserResponse>();
                                    System.Web.Script.Serialization.JavaScriptSerializer ser = new System.Web.Script.Serialization.JavaScriptSerializer();
                                    if (!result.Contains("exception"))
                                    {
                                        userData = ser.Deserialize<List<StudentDetailsWindow.MoodleCreateUserResponse>>(result);
                                    }

                                    if (userData.Count != 0)
                                    {
                                        postData = string.Format("userid={0}", userData[0].id);

                                        result = RestCall("core_enrol_get_users_courses", postData, out response);
                                        var rest = ser.Deserialize<List<MoodleClasses>>(result);
                                        postData = "";
                                        int counter = 0;
                                        foreach (MoodleClasses MC in rest)
                                        {
                                            postData = postData + string.Format("enrolments[{3}][userid]={0}&enrolments[{3}][courseid]={1}&enrolments[{3}][roleid]={2}&", userData[0].id, MC.id, 4, counter);
                                            counter++;
                                        }

                                        // Unlike the loop above, the trailing "&" is removed
                                        // before unenrolling, and only when there is at least one
                                        // course.
                                        if (counter > 0)
                                        {
                                            postData = postData.Remove(postData.Length - 1, 1);
                                            result = RestCall("enrol_manual_unenrol_users", postData, out response);
                                        }
                                    }

                                    //Assign the teacher to all the courses
                                    if (userData.Count != 0)
                                    {
                                        var ParsedClasses = new DataTable();

                                        using (var db = new StarsDB(true))
                                        using (var command = db.NewCommand("SELECT DISTINCT MOODLE_CLASSES_MAPPING.MOODLE_COURSE_ID FROM dbo.LANG_CLASS_TEACHER INNER JOIN dbo.MOODLE_CLASSES_MAPPING " +
                                        " ON LANG_CLASS_TEACHER.LANG_CLASS_NO = MOODLE_CLASSES_MAPPING.LANG_CLASS_ID " +
                                        " WHERE TEACHER_NO='" + row["TEACHER_NO"].ToString() + "' AND TO_DATE IS NULL " +
                                        " AND LANG_CLASS_ID !='" + LANG_CLASS_NO.ToString() + "' "))
                                        using (var adapter = new SqlDataAdapter(command))
                                        {
                                            adapter.Fill(ParsedClasses);
                                        }

                                        postData = "";
                                        int counter1 = 0;
                                        foreach (DataRow DT in ParsedClasses.Rows)
                                        {
                                            string courseid = DT[0].ToString();
                                            postData = postData + string.Format("enrolments[{3}][userid]={0}&enrolments[{3}][courseid]={1}&enrolments[{3}][roleid]={2}&", userData[0].id, courseid, 4, counter1);
                                            counter1++;
                                        }

                                        // A removed teacher with no other open classes ends up
                                        // with no course enrolment.
                                        if (counter1 > 0)
                                        {
                                            postData = postData.Remove(postData.Length - 1, 1);
                                            result = RestCall("enrol_manual_enrol_users", postData, out response);
                                        }
                                        break;
                                    }
                                }
                            }
                            catch { }
                        }
                    }

                    //Students assign to the Class
                    var datesStud = new DataTable();
                    // Student emails come from a database function called with the class number;
                    // if it fails, the table stays empty and no student is processed.
                    try
                    {
                        using (var db = new StarsDB(true))
                        using (var command = db.NewCommand("SELECT * FROM dbo.GET_STUDENT_EMAIL_BY_CLASS(" + LANG_CLASS_NO.ToString() + ")  "))
                        using (var adapter = new SqlDataAdapter(command))
                        {
                            adapter.Fill(datesStud);
                        }
                    }
                    catch { }

                    // Adds each student, found by the email in the first column, as a member of
                    // groupIDNeeded. A student with no Moodle user makes userData[0] throw, and
                    // the catch moves on to the next student.
                    foreach (DataRow row in datesStud.Rows)
                    {
                        try
                        {
                            //Call the user id
                            HttpStatusCode response;

                            string postData = string.Format("field=email&values[0]={0}", Uri.EscapeDataString(row[0].ToString()));

                            var result = RestCall("core_user_get_users_by_field", postData, out response);
                            List<StudentDetailsWindow.MoodleCreateUserResponse> userData = new List<StudentDetailsWindow.MoodleCreateUserResponse>();
                            System.Web.Script.Serialization.JavaScriptSerializer ser = new System.Web.Script.Serialization.JavaScriptSerializer();
                            if (!result.Contains("exception"))
                            {
                                userData = ser.Deserialize<List<StudentDetailsWindow.MoodleCreateUserResponse>>(result);
                            }

                            //Adding to group 
                            postData = string.Format("members[0][groupid]={0}&members[0][userid]={1}", groupIDNeeded, userData[0].id);
                            result = RestCall("core_group_add_group_members", postData, out response);
                        }
                        catch { }
                    }

                    // Set before closing so a DoLoading loop still running sees completion.
                    OPCompleted = true;
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    // Reached only when validation fails; the dialog stays open with the error
                    // markers set by ValidateAllUserInput.
                    MessageBox.Show(this, "This class isn't ready to save yet - it's missing some bits! Fill in the gaps and try again.", "Almost There! 🏃", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                // Any exception outside the inner catches still marks the work done and closes the
                // dialog with OK.
                OPCompleted = true;
                DialogResult = DialogResult.OK;
                Close();
            }

        }
        
        /// <summary>
        /// Calls a Moodle web-service function by name: the token, function and JSON format go in
        /// the query string, and postData is sent as a UTF-8 form body. It returns the response
        /// text and reports the HTTP status through the out parameter. A non-success status makes
        /// GetResponse throw a WebException, so callers never receive an error body this way.
        /// </summary>
        private static string RestCall(string serviceType, string postData, out HttpStatusCode statusCode)
        {
            var url = string.Format(_apilink + "/webservice/rest/server.php?wstoken={0}&wsfunction={1}&moodlewsrestformat=json", _token, serviceType);
            var request = (HttpWebRequest)WebRequest.Create(url);

            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            byte[] requestData = Encoding.UTF8.GetBytes(postData);
            // ContentLength is the UTF-8 byte count, not the character count, so non-ASCII names
            // are sent in full.
            request.ContentLength = requestData.Length;

            using (var stream = request.GetRequestStream()) stream.Write(requestData, 0, requestData.Length);
            using (var response = (HttpWebResponse)request.GetResponse())
            {
                statusCode = response.StatusCode;
                using (var stream = response.GetResponseStream())
                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Sets LANG_CLASS_NO to one above the highest stored class number. It then creates a
        /// cohort named after the class unless one already has that name, and creates a group named
        /// after the class in the course mapped to that number. Any failure after the class number
        /// is read is swallowed.
        /// </summary>
        private void AddClassToMoodle()
        {

            HttpStatusCode response;
            string postData = "";

            using (var db = new StarsDB(true))
            using (var command = db.NewCommand("SELECT MAX(LANG_CLASS_NO) FROM dbo.LANG_CLASS"))
            {
                LANG_CLASS_NO = (int)command.ExecuteScalar();
            }
            LANG_CLASS_NO = LANG_CLASS_NO + 1;

            try
            {
                List<MoodleCohort> Cohorts = new List<MoodleCohort>();
                int tt;
                if (Globals.Configuration.IsStandardMoodleConnection)
                {
                    try
                    {
                        var res = SelnoVel.Stars.Services.MoodleStandardApi.GetAllCohorts(_apilink, _token);
                        Cohorts = new List<MoodleCohort>(res.Count);
                        foreach (var Cohort in res)
                            Cohorts.Add(new MoodleCohort { id = Cohort.id, name = Cohort.name });
                    }
                    catch { }
                }
                else
                {
                    using (System.Net.WebClient client = new System.Net.WebClient())
                    {
                        try
                        {
                            string ApiURLForService = _apilink + "/devside/synchronizatoion_sapis/GetAllMoodleCohorts.php";
                            var val = new System.Collections.Specialized.NameValueCollection();
                            val.Add("secret", _token);
                            var results = client.UploadValues(ApiURLForService, val);
                            string responsebody1 = System.Text.Encoding.UTF8.GetString(results, 0, results.Length);
                            Cohorts = Newtonsoft.Json.JsonConvert.DeserializeObject<List<MoodleCohort>>(responsebody1);
                        }
                        catch { }
                    }
                }

                // Starts at 0 for an empty list; otherwise it takes the id of the last cohort
                // returned. For example, a last id of 41 makes the new cohort's idnumber 42.
                tt = 0;
                if (Cohorts.Count > 0)
                    tt = int.Parse(Cohorts[Cohorts.Count - 1].id);///Should be based on max cohorts idnumber


                // Despite its name, this becomes true when some cohort already carries the class
                // name, and creation is then skipped.
                bool CheckCohortNameIsUnique = false;

                foreach (MoodleCohort mtc in Cohorts)
                {
                    if (textName.Text == mtc.name)
                        CheckCohortNameIsUnique = true;
                }

                if (CheckCohortNameIsUnique == false)
                {
                    tt = tt + 1; //Highest IDnumber
                    // The class name is escaped because it goes into a form body, where & or =
                    // would otherwise split the fields.
                    string PostD = Uri.EscapeDataString(textName.Text);

                    postData = string.Format("cohorts[0][categorytype][type]=id&cohorts[0][categorytype][value]=1&cohorts[0][name]={0}&cohorts[0][idnumber]={1}", PostD, tt);
                    var result = RestCall("core_cohort_create_cohorts", postData, out response);
                }

                //Visibility group (add course) 
                using (var db = new StarsDB(true))
                using (var command = db.NewCommand("SELECT MOODLE_CLASSES_MAPPING.MOODLE_COURSE_ID FROM dbo.MOODLE_CLASSES_MAPPING WHERE MOODLE_CLASSES_MAPPING.LANG_CLASS_ID = '" + LANG_CLASS_NO.ToString() + "' "))
                {
                    // tt is reused here to hold the course id mapped to LANG_CLASS_NO; if no row
                    // matches, ExecuteScalar returns null, the cast throws, and the group is not
                    // created.
                    tt = (int)command.ExecuteScalar();
                }

                // The class name is used for both the group's name and its description, which lets
                // SaveLangClassDetails find the group by name afterwards.
                postData = string.Format("groups[0][courseid]={0}&groups[0][name]={1}&groups[0][description]={2}&groups[0][descriptionformat]=1", tt, Uri.EscapeDataString(textName.Text), Uri.EscapeDataString(textName.Text));

                var resultUpdate = RestCall("core_group_create_groups", postData, out response);
            }
            catch { }
        }
        /// <summary>
        /// Checks every rule rather than stopping at the first error, so all problems are marked at
        /// once. Marks the name and session through errorProvider1 and each row with a zero hours
        /// total through its row error, and returns true only when none remain. It can also delete
        /// rows once the user confirms.
        /// </summary>
        private bool ValidateAllUserInput()
        {
            bool errorPresent = false;
            if (string.IsNullOrEmpty(ClassName))
            {
                errorProvider1.SetError(textName, "Please enter a class name");
                errorPresent = true;
            }
            else
            {
                errorProvider1.SetError(textName, null);
            }

            // The session combo is a drop-down list, so the only invalid state is no selection,
            // which is index -1.
            if (comboSession.SelectedIndex == -1)
            {
                errorProvider1.SetError(comboSession, "Please select a session");
                errorPresent = true;
            }
            else
            {
                errorProvider1.SetError(comboSession, null);
            }

            // ToList takes a snapshot so that row.Delete inside the loop does not change the
            // sequence being looped over.
            foreach (DataSets.LanguageClassDetails.LANG_CLASS_TEACHERRow row in lANG_CLASS_TEACHERDataTable.Where(x => !(x.RowState == DataRowState.Deleted)).ToList())
            {
                decimal total =
                    row.SUN_HOURS + row.MON_HOURS + row.TUE_HOURS + row.WED_HOURS + row.THU_HOURS + row.FRI_HOURS +
                    row.SAT_HOURS;
                // For example, a row with 0 hours on every day totals 0 and fails; 0.5 on Monday
                // alone passes. Negative values are blocked by the column's input type and by the
                // cell check.
                if (total <= 0)
                {
                    // The prompt appears only when the row has a teacher; a row without one goes
                    // straight to the error. Answering Yes deletes the row, so it no longer counts
                    // as an error and is excluded from the save loops, which skip deleted rows.
                    if (row.Field<int?>(lANG_CLASS_TEACHERDataTable.TEACHER_NOColumn).HasValue &&
                        MessageBox.Show(this,
                            $"{langClasses.TEACHER.FindByTEACHER_NO(row.TEACHER_NO).TEACHER_CODE} has 0 hours - that's like being invisible! Did you mean to remove them from the class?", "Ghost Teacher? 👻",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        row.Delete();
                    else
                    {
                        row.RowError = "The total hours must be greater than zero";
                        errorPresent = true;
                    }
                }
                else
                    row.RowError = null;
            }

            if (errorPresent)
                TeachersDataGridView.UpdateRowErrorText(0, TeachersDataGridView.Rows.Count - 1);
            
            return !errorPresent;
        }

        /// <summary>
        /// Cancel leaves the caller's table with whatever edits were made in the grid; this handler
        /// does not undo them.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Prepares the dialog to edit an existing class. The lists are rebuilt first so that an
        /// inactive level or room, or one from the given location, is present before it is
        /// selected; the session is then locked.
        /// </summary>
        public void SetValues(string className, int? LEVEL_NO, int? ROOM_NO, short sessionNo, int locationNo)
        {
            ClassName = className;
            ResetDataFilters(locationNo, LEVEL_NO, ROOM_NO);
            LevelNo = LEVEL_NO;
            RoomNo = ROOM_NO;
            SessionNo = sessionNo;
            comboSession.ReadOnly = true;
        }

        /// <summary>
        /// Gives each of the ten custom fields its label text from ClassInformationStore and makes
        /// them all visible. When the store reports no schema, the whole panel is disabled and the
        /// note explains why.
        /// </summary>
        private void InitClassInformation()
        {
            for (int i = 1; i <= 10; i++)
            {
                ClassCustomLabel(i).Text = ClassInformationStore.CustomLabel(i);
                ClassCustomLabel(i).Visible = ClassCustomText(i).Visible = true;
            }
            if (!ClassInformationStore.SchemaAvailable)
            {
                groupClassInfo.Enabled = false;
                labelClassInfoNote.Text = "Class information fields are not yet available for this school.";
            }
        }

        /// <summary>
        /// Maps a field number to its label; any number other than 1 to 9, including 0 or 11,
        /// returns the tenth label.
        /// </summary>
        private Label ClassCustomLabel(int i)
        {
            switch (i)
            {
                case 1: return labelClassCustom1;
                case 2: return labelClassCustom2;
                case 3: return labelClassCustom3;
                case 4: return labelClassCustom4;
                case 5: return labelClassCustom5;
                case 6: return labelClassCustom6;
                case 7: return labelClassCustom7;
                case 8: return labelClassCustom8;
                case 9: return labelClassCustom9;
                default: return labelClassCustom10;
            }
        }

        /// <summary>
        /// Same mapping as ClassCustomLabel, for the matching text boxes; here too any other number
        /// returns the tenth box.
        /// </summary>
        private TextBox ClassCustomText(int i)
        {
            switch (i)
            {
                case 1: return textClassCustom1;
                case 2: return textClassCustom2;
                case 3: return textClassCustom3;
                case 4: return textClassCustom4;
                case 5: return textClassCustom5;
                case 6: return textClassCustom6;
                case 7: return textClassCustom7;
                case 8: return textClassCustom8;
                case 9: return textClassCustom9;
                default: return textClassCustom10;
            }
        }

        // --- class information ------------------------------------------

        /// <summary>Reads this class's information and shows it in the dialog;
        /// errors are logged and the fields stay as they are.</summary>
        public void LoadClassInfo(int classNo)
        {
            // A failed load is written to ErrorLog and the panel keeps its current values; callers
            // get no exception.
            try
            {
                ApplyClassInfo(ClassInformationStore.Load(classNo));
            }
            catch (Exception ex)
            {
                ErrorLog.DumpException(ex, "LanguageClassDetailsDialog.LoadClassInfo");
            }
        }

        /// <summary>
        /// Copies stored class information into the pickers and text boxes; null counts as a blank
        /// record, which SetDefaultValues uses to clear the panel.
        /// </summary>
        private void ApplyClassInfo(ClassInformation info)
        {
            if (info == null) info = new ClassInformation();
            SetPicker(dateClassStart, info.StartDate);
            SetPicker(dateClassFinish, info.FinishDate);
            // A time picker needs a DateTime, so the stored time of day is added to today's date;
            // for example, 09:30 becomes today at 09:30 with the box ticked. Only the time part is
            // read back.
            SetPicker(timeClassStart, info.StartTime.HasValue ? (DateTime?)DateTime.Today.Add(info.StartTime.Value) : null);
            SetPicker(timeClassFinish, info.FinishTime.HasValue ? (DateTime?)DateTime.Today.Add(info.FinishTime.Value) : null);
            // Field i is taken from Custom[i - 1], and a null entry shows as an empty box.
            for (int i = 1; i <= 10; i++)
                ClassCustomText(i).Text = info.Custom[i - 1] ?? "";
        }

        /// <summary>
        /// The picker's check box carries the "no value" state: null unticks it and leaves the
        /// shown value as it was, while a value sets it and ticks the box.
        /// </summary>
        private static void SetPicker(DateTimePicker picker, DateTime? value)
        {
            if (value.HasValue)
            {
                picker.Value = value.Value;
                picker.Checked = true;
            }
            else
                picker.Checked = false;
        }

        // Snapshot the fields while the controls are still alive.
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Taken before base.OnFormClosing, while the pickers and boxes are still alive, so
            // ClassInfo still works after the form is disposed.
            _classInfoAtClose = ReadClassInfo();
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Null until the form starts closing; ClassInfo falls back to reading the controls
        /// directly until then.
        /// </summary>
        private ClassInformation _classInfoAtClose;

        /// <summary>The class information entered in this dialog (snapshot
        /// taken when the dialog closes).</summary>
        public ClassInformation ClassInfo
        {
            // Returns the closing snapshot when there is one, and otherwise reads the live
            // controls.
            get { return _classInfoAtClose ?? ReadClassInfo(); }
        }

        /// <summary>
        /// Builds a record from the panel. An unticked picker yields null; dates keep only the day;
        /// times keep hour and minute with seconds set to zero, so 14:05:37 is stored as 14:05:00.
        /// The ten boxes fill Custom[0] to Custom[9].
        /// </summary>
        private ClassInformation ReadClassInfo()
        {
            var info = new ClassInformation
            {
                StartDate = dateClassStart.Checked ? (DateTime?)dateClassStart.Value.Date : null,
                FinishDate = dateClassFinish.Checked ? (DateTime?)dateClassFinish.Value.Date : null,
                StartTime = timeClassStart.Checked ? (TimeSpan?)new TimeSpan(timeClassStart.Value.Hour, timeClassStart.Value.Minute, 0) : null,
                FinishTime = timeClassFinish.Checked ? (TimeSpan?)new TimeSpan(timeClassFinish.Value.Hour, timeClassFinish.Value.Minute, 0) : null
            };
            for (int i = 1; i <= 10; i++)
                info.Custom[i - 1] = ClassCustomText(i).Text;
            return info;
        }

        /// <summary>
        /// Prepares the dialog for a new class: blanks the name and the class information panel,
        /// lists active levels and rooms for the location, sets level and room to "(Not Set)", and
        /// leaves the session editable. The lists are rebuilt before the null selections are set so
        /// the "(Not Set)" entries exist.
        /// </summary>
        public void SetDefaultValues(short sessionNo, int? locationNo)
        {
            ClassName = "";
            SessionNo = sessionNo;
            ApplyClassInfo(null);
            ResetDataFilters(locationNo);
            LevelNo = RoomNo = default(int?);
            comboSession.ReadOnly = false;
        }
    }
}
