/*
 * Dialog that lets the user pick one course, and an effective date, for the course numbers passed
 * in. The constructor queries the database for courses compatible with each given number: same
 * HRS_WEEK, product status 1 and, unless session filtering is configured, the same eight class
 * flags. It keeps only courses compatible with every given number and binds them to the grid.
 * LoadedCourses keeps that full list, and the location and faculty combos rebuild ToDisplay from
 * it. On confirmation the chosen course number and date go into SelectedCourseNumber and
 * SelectedDate, and the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace SelnoVel.Stars.Forms {
	public partial class ChangeCourseNameWindow : Form {
		/// <summary>
		/// Result of the most recent course query. In the multi-number path it is replaced for each
		/// query, and its schema is then reused for ToDisplay.
		/// </summary>
		private DataTable Courses;
		/// <summary>
		/// Every row returned by every query, in query order, so a course compatible with several
		/// given numbers appears once per such query.
		/// </summary>
		private DataTable AvailabeCourses;
		/// <summary>
		/// Table currently bound to the grid. The combo handlers replace it with a filtered copy of
		/// LoadedCourses.
		/// </summary>
		private DataTable ToDisplay;
		/// <summary>
		/// Unfiltered common course list, set once at the end of the constructor. The filters
		/// always start from it, so both narrowing and widening a filter work.
		/// </summary>
		private DataTable LoadedCourses;
		/// <summary>
		/// Effective date of the change. It follows the date picker and is set again when the
		/// change is confirmed.
		/// </summary>
		public DateTime SelectedDate { get; set; }
		/// <summary>
		/// Course number taken from column 0 of the selected grid row when the change is confirmed.
		/// </summary>
		public int SelectedCourseNumber { get; set; }
		private readonly DataTable TempTable;
		private Button button1;
		private PopupControls.DateTimePicker dateFrom;
		private DataGridView dataGridView1;
		private Label label1;
		private Label label2;
		/// <summary>
		/// Set to true once the grid has been filled with at least one common course.
		/// </summary>
		public bool DoOnce = false;
		private ComboBox comboLocation;
		private GroupBox groupBox1;
		private Label label3;
		private Label label4;
		private ComboBox comboFaculty;

		public ChangeCourseNameWindow(List<int> CourseNo) {
			
			InitializeComponent();
			
			// Data binding shows the location combo only while the configuration's MultiLocation
			// property is true.
			comboLocation.DataBindings.Add("Visible", Globals.Configuration, "MultiLocation");
			Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);
			TempTable = new DataTable();
			var bindingHelper = new StarsConfiguration.BindingHelper(this);
			bindingHelper.AddControlRange(comboLocation);
			
			comboLocation.SelectedIndexChanged += ComboLocation_SelectedIndexChanged;
			comboFaculty.SelectedIndexChanged += ComboFaculty_SelectedIndexChanged;
			
			Courses = new DataTable();
			AvailabeCourses = new DataTable();
			ToDisplay = new DataTable();
			List<int> tempUList = new List<int>();
			List<int> ToDisplayList = new List<int>();
			bool MatchFlag = true;

			

			// Fills the faculty combo with each distinct CRT_NAME from COURSE_SIMPLE; "(All)" is
			// appended after these.
			using (var star = new StarsDB(true)) {
				using (var comm = star.NewCommand("SELECT DISTINCT(CRT_NAME) FROM COURSE_SIMPLE")) {
					SqlDataAdapter SQLData = new SqlDataAdapter(comm);
					SQLData.Fill(TempTable);
					foreach(DataRow row in TempTable.Rows) {
						comboFaculty.Items.Add(row[0].ToString());
					}
					TempTable.Dispose();
				}
			}

			// Both filter handlers treat the text "(All)" as no filter on that column.
			comboFaculty.Items.Add("(All)");
			if (DoOnce == false) {
				// MatchFlag stays true only if every pair of entries is equal, so all given
				// numbers name the same course. For example, [12, 12] keeps it true and [12, 15]
				// clears it.
				foreach (int i in CourseNo) {
					foreach (int j in CourseNo) {
						if (i != j) {
							MatchFlag = false;
							break;
						}
					}
				}
				// Same course for every entry, so one query with the first number is enough, and
				// its result goes to AvailabeCourses and ToDisplay unchanged.
				if (MatchFlag == true) {
					string QueryCommand = "";
					int TempBatchNumber = CourseNo[0];
					// With session filtering a course matches on HRS_WEEK and product status 1
					// only. Without it, all eight CLASS_n_YN flags must also equal those of the
					// given course.
					if (Globals.Configuration.__ChangeCourseNameSessionFiltering)
						QueryCommand = "SELECT COURSE.COURSE_NO, p.DISPLAY_NAME AS 'Course Display Name', p.NAME AS 'Course Name', LOCATION.LOCATION_NAME AS 'Location', CRSE_TYPE.CRT_NAME AS 'Faculty' FROM dbo.COURSE INNER JOIN PRODUCT p ON p.PRODUCT_NO=COURSE.PRODUCT_NO INNER JOIN dbo.CRSE_TYPE ON p.CRT_NO = CRSE_TYPE.CRT_NO INNER JOIN dbo.LOCATION ON CRSE_TYPE.LOCATION_NO = LOCATION.LOCATION_NO WHERE COURSE.HRS_WEEK = (SELECT COURSE.HRS_WEEK FROM dbo.COURSE WHERE COURSE.COURSE_NO = @CourseNo) AND p.STATUS_NO = 1";
					else
						QueryCommand = "SELECT COURSE.COURSE_NO, p.DISPLAY_NAME AS 'Course Display Name', p.NAME AS 'Course Name', LOCATION.LOCATION_NAME AS 'Location', CRSE_TYPE.CRT_NAME AS 'Faculty' FROM dbo.COURSE INNER JOIN PRODUCT p ON p.PRODUCT_NO=COURSE.PRODUCT_NO INNER JOIN dbo.CRSE_TYPE ON p.CRT_NO = CRSE_TYPE.CRT_NO INNER JOIN dbo.LOCATION ON CRSE_TYPE.LOCATION_NO = LOCATION.LOCATION_NO WHERE COURSE.HRS_WEEK = (SELECT COURSE.HRS_WEEK FROM dbo.COURSE WHERE COURSE.COURSE_NO = @CourseNo) AND (CAST(CLASS_1_YN AS INT) = (SELECT CAST(COURSE.CLASS_1_YN AS INT) FROM dbo.COURSE WHERE COURSE.COURSE_NO = @CourseNo) "
									+ " AND CAST(CLASS_2_YN AS INT) = (SELECT CAST(COURSE.CLASS_2_YN AS INT) FROM dbo.COURSE WHERE COURSE.COURSE_NO = @CourseNo) "
									+ " AND CAST(CLASS_3_YN AS INT) = (SELECT CAST(COURSE.CLASS_3_YN AS INT) FROM dbo.COURSE WHERE COURSE.COURSE_NO = @CourseNo) "
									+ " AND CAST(CLASS_4_YN AS INT)= (SELECT CAST(COURSE.CLASS_4_YN AS INT) FROM dbo.COURSE WHERE COURSE.COURSE_NO = @CourseNo) "
									+ " AND CAST(CLASS_5_YN  AS INT)= (SELECT CAST(COURSE.CLASS_5_YN AS INT) FROM dbo.COURSE WHERE COURSE.COURSE_NO = @CourseNo) "
									+ " AND CAST(CLASS_6_YN AS INT)= (SELECT CAST(COURSE.CLASS_6_YN AS INT) FROM dbo.COURSE WHERE COURSE.COURSE_NO = @CourseNo) "
									+ " AND CAST(CLASS_7_YN AS INT) = (SELECT CAST(COURSE.CLASS_7_YN AS INT) FROM dbo.COURSE WHERE COURSE.COURSE_NO = @CourseNo) "
									+ " AND CAST(CLASS_8_YN AS INT) = (SELECT CAST(COURSE.CLASS_8_YN AS INT) FROM dbo.COURSE WHERE COURSE.COURSE_NO = @CourseNo)) AND p.STATUS_NO = 1";
					using (var star = new StarsDB(true)) {
						using (var comm = star.NewCommand(QueryCommand)) {
							comm.Parameters.AddWithValue("@CourseNo", TempBatchNumber);
							SqlDataAdapter SQLData = new SqlDataAdapter(comm);
							SQLData.Fill(Courses);
							// Clone copies only the schema, so the rows are then added one by one
							// through ItemArray.
							AvailabeCourses = Courses.Clone();
							foreach (DataRow row in Courses.Rows) {
								AvailabeCourses.Rows.Add(row.ItemArray);
								tempUList.Add((int)row[0]);
							}
						}
					}
					ToDisplay = Courses.Clone();
					foreach(DataRow row in AvailabeCourses.Rows) {
						ToDisplay.Rows.Add(row.ItemArray);
					}
				}
				else {
					// Once makes AvailabeCourses take its schema from the first result only, so
					// later queries append to it rather than replace it.
					bool Once = true;
					int Displaycounter;
					// Runs one query per given number, with the same matching rules as above. Each
					// result is appended to AvailabeCourses and its course numbers to tempUList.
					foreach (int i in CourseNo) {
						using (var star = new StarsDB(true)) {
							using (var comm = star.NewCommand("SELECT COURSE.COURSE_NO, p.DISPLAY_NAME AS 'Course Display Name', p.NAME AS 'Course Name', LOCATION.LOCATION_NAME AS 'Location', CRSE_TYPE.CRT_NAME AS 'Faculty' FROM dbo.COURSE INNER JOIN PRODUCT p ON p.PRODUCT_NO=COURSE.PRODUCT_NO INNER JOIN dbo.CRSE_TYPE ON p.CRT_NO = CRSE_TYPE.CRT_NO INNER JOIN dbo.LOCATION ON CRSE_TYPE.LOCATION_NO = LOCATION.LOCATION_NO WHERE COURSE.HRS_WEEK = (SELECT COURSE.HRS_WEEK FROM dbo.COURSE WHERE COURSE.COURSE_NO = @CourseNo) AND " + (Globals.Configuration.__ChangeCourseNameSessionFiltering ? "p.STATUS_NO = 1" : "(CAST(CLASS_1_YN AS INT) = (SELECT CAST(COURSE.CLASS_1_YN AS INT) FROM dbo.COURSE WHERE COURSE.COURSE_NO = @CourseNo) "
									+ " AND CAST(CLASS_2_YN AS INT) = (SELECT CAST(COURSE.CLASS_2_YN AS INT) FROM dbo.COURSE WHERE COURSE.COURSE_NO = @CourseNo) "
									+ " AND CAST(CLASS_3_YN AS INT) = (SELECT CAST(COURSE.CLASS_3_YN AS INT) FROM dbo.COURSE WHERE COURSE.COURSE_NO = @CourseNo) "
									+ " AND CAST(CLASS_4_YN AS INT)= (SELECT CAST(COURSE.CLASS_4_YN AS INT) FROM dbo.COURSE WHERE COURSE.COURSE_NO = @CourseNo) "
									+ " AND CAST(CLASS_5_YN  AS INT)= (SELECT CAST(COURSE.CLASS_5_YN AS INT) FROM dbo.COURSE WHERE COURSE.COURSE_NO = @CourseNo) "
									+ " AND CAST(CLASS_6_YN AS INT)= (SELECT CAST(COURSE.CLASS_6_YN AS INT) FROM dbo.COURSE WHERE COURSE.COURSE_NO = @CourseNo) "
									+ " AND CAST(CLASS_7_YN AS INT) = (SELECT CAST(COURSE.CLASS_7_YN AS INT) FROM dbo.COURSE WHERE COURSE.COURSE_NO = @CourseNo) "
									+ " AND CAST(CLASS_8_YN AS INT) = (SELECT CAST(COURSE.CLASS_8_YN AS INT) FROM dbo.COURSE WHERE COURSE.COURSE_NO = @CourseNo)) AND p.STATUS_NO = 1"))) {
								comm.Parameters.AddWithValue("@CourseNo", i);
								Courses = new DataTable();
								SqlDataAdapter SQLData = new SqlDataAdapter(comm);
								SQLData.Fill(Courses);
								if (Once == true)
									AvailabeCourses = Courses.Clone();
								Once = false;
								foreach (DataRow row in Courses.Rows) {
									AvailabeCourses.Rows.Add(row.ItemArray);
									tempUList.Add((int)row[0]);
								}
							}
						}
					}
					// A course number counts as common when it occurs in tempUList as many times
					// as there are given numbers. Example: numbers [10, 11] whose queries return
					// {5, 7} and {7, 9} give tempUList [5, 7, 7, 9], so only 7 qualifies. The
					// Contains check keeps each qualifying number once.
					foreach (int i in tempUList) {
						int MatchCounter = 0;
						foreach (int j in tempUList) {
							if (i == j)
								MatchCounter++;
						}
						if (MatchCounter == CourseNo.Count && !ToDisplayList.Contains(i)) {
							ToDisplayList.Add(i);
						}
					}
					// Copies one row per common course when each query lists a course at most
					// once. In that case every common course is among the first query's rows,
					// which come first in AvailabeCourses. Displaycounter therefore reaches
					// ToDisplayList.Count while scanning them, and later duplicate rows are
					// skipped.
					ToDisplay = Courses.Clone();
					Displaycounter = 0;
					foreach (DataRow a in AvailabeCourses.Rows) {
						foreach (int i in ToDisplayList)
							if ((int)a[0] == i && Displaycounter != ToDisplayList.Count) {
								ToDisplay.Rows.Add(a.ItemArray);
								Displaycounter++;
							}
					}
				}

				// Marking column 0 (COURSE_NO) Hidden makes data binding leave it out of the grid,
				// while the row still holds it for button1_Click.
				if (ToDisplay.Rows.Count > 0) {
					ToDisplay.Columns[0].ColumnMapping = MappingType.Hidden;
					dataGridView1.DataSource = ToDisplay;
					DoOnce = true;
				}
				else {
					// No common course, so the grid and button are disabled and nothing can be
					// confirmed.
					dataGridView1.Enabled = false;
					button1.Enabled = false;
					MessageBox.Show("These enrolments don't have any courses in common. Try mixing a different batch!", "Like Oil and Water! 💧", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			// LoadedCourses must be set before the next line, because selecting "(All)" raises
			// ComboFaculty_SelectedIndexChanged, which reads it. That call also applies the
			// current location choice to the initial list.
			LoadedCourses = ToDisplay;
			comboFaculty.SelectedIndex = comboFaculty.Items.IndexOf("(All)");
		}

		/// <summary>
		/// Builds Result from LoadedCourses, keeping a row when each combo is either "(All)" or
		/// equal to the row's Location (column 3) or Faculty (column 4) text. The grid and button
		/// are disabled when nothing matches and enabled otherwise.
		/// </summary>
		private void ComboFaculty_SelectedIndexChanged(object sender, EventArgs e) {
			DataTable Result = new DataTable();
			Result = LoadedCourses.Clone();
			foreach (DataRow a in LoadedCourses.Rows) {
				if (comboLocation.Text == a[3].ToString() && comboFaculty.Text == a[4].ToString())
					Result.Rows.Add(a.ItemArray);
				if (comboLocation.Text == a[3].ToString() && comboFaculty.Text == "(All)") {
					Result.Rows.Add(a.ItemArray);
				}
				if (comboLocation.Text == "(All)" && comboFaculty.Text == a[4].ToString())
					Result.Rows.Add(a.ItemArray);
				if (comboLocation.Text == "(All)" && comboFaculty.Text == "(All)") {
					Result.Rows.Add(a.ItemArray);
				}
			}
			ToDisplay = Result;
			dataGridView1.DataSource = ToDisplay;
			if (ToDisplay.Rows.Count == 0) {
				dataGridView1.Enabled = false;
				button1.Enabled = false;
			}
			else {
				dataGridView1.Enabled = true;
				button1.Enabled = true;
			}
		}

		/// <summary>
		/// Same filter as ComboFaculty_SelectedIndexChanged, run when the location changes, so any
		/// change to the filter rule must be made in both handlers.
		/// </summary>
		private void ComboLocation_SelectedIndexChanged(object sender, EventArgs e) {
			DataTable Result = new DataTable();
			Result = LoadedCourses.Clone();
			foreach(DataRow a in LoadedCourses.Rows) {
				if (comboLocation.Text == a[3].ToString() && comboFaculty.Text == a[4].ToString())
					Result.Rows.Add(a.ItemArray);
				if (comboLocation.Text == a[3].ToString() && comboFaculty.Text == "(All)") {
					Result.Rows.Add(a.ItemArray);
				}
				if (comboLocation.Text == "(All)" && comboFaculty.Text == a[4].ToString())
					Result.Rows.Add(a.ItemArray);
				if (comboLocation.Text == "(All)" && comboFaculty.Text == "(All)") {
					Result.Rows.Add(a.ItemArray);
				}
			}
			ToDisplay = Result;
			dataGridView1.DataSource = ToDisplay;
			if (ToDisplay.Rows.Count == 0) {
				dataGridView1.Enabled = false;
				button1.Enabled = false;
			}
			else {
				dataGridView1.Enabled = true;
				button1.Enabled = true;
			}
		}

		/// <summary>
		/// Asks for confirmation, showing the date from the picker. Yes records the date and the
		/// selected course and closes with OK, and No closes with Cancel. The grid allows only one
		/// full-row selection, so SelectedRows[0] is the chosen course.
		/// </summary>
		private void button1_Click(object sender, EventArgs e) {
			DialogResult result = MessageBox.Show("Big move incoming! Here's the scoop:\n\n1. From " + dateFrom.Value.ToShortDateString() + ", this student will show up under the new course on ALL reports - even the old ones!\n\n2. They'll stay in their current class - if they need to switch, that's a separate adventure.\n\nReady to make the switch?", "Changing Lanes! 🚗", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result == DialogResult.Yes) {
				SelectedDate = dateFrom.Value;
				// The grid is bound to ToDisplay, so the selected row's bound item is a ToDisplay
				// row. Column 0 of that row holds the course number.
				SelectedCourseNumber = (int)((DataRowView)dataGridView1.SelectedRows[0].DataBoundItem)[0];
				DialogResult = DialogResult.OK;
				Close();
			}
			else if (result == DialogResult.No) {
				DialogResult = DialogResult.Cancel;
				Close();
			}
		}

		/// <summary>
		/// Keeps SelectedDate in step with the picker even before confirmation.
		/// </summary>
		private void dateFrom_ValueChanged(object sender, EventArgs e) {
			SelectedDate = dateFrom.Value;
		}
	}
}
