/*
 * Carries out the enrolment search window's work on the grid: running the search and flagging
 * Moodle access, assigning a language class to one session of the selected enrolments, writing
 * diary notes for an email merge, and opening detail windows. DoAssignClass finds the sessions
 * that every selected row shares and opens a popup. The popup's OK event runs
 * classPopupContent_OKClicked, which writes the class into each row, calls the database assign
 * procedure and then updates Moodle cohorts and groups through RestCall. That handler is attached
 * each time the popup opens and detached at its own end. Selection changes decide which actions
 * are enabled and keep the status-bar counts current.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Newtonsoft.Json;
using static SelnoVel.Stars.DataSets.LanguageEnrolSimple;
using SelnoVel.Stars.DataSets.LanguageEnrolSimpleTableAdapters;
using static SelnoVel.Stars.DataSets.SystemConfiguration;
using SelnoVel.Stars.Services;
using static SelnoVel.Stars.DataSets.LangClasses;


namespace SelnoVel.Stars.Forms
{
	/// <summary>
	/// Represents a search window for student Language Enrolment details
	/// </summary>
	internal partial class LanguageEnrolmentSearchWindow : ActionsWindow
	{
		/// <summary>
		/// Writes one diary note per enrolment, filed against that enrolment's student. Each note
		/// records the merge mode, target, body template, attachment templates with their auto-save
		/// setting, attachment format and total row count. rows.Count includes excluded rows, so
		/// with 3 rows and 1 excluded, two notes are written and each says "3 enrolment(s)".
		/// </summary>
		private void WriteEmailMergeAutoDiaries(List<LANGUAGE_ENROL_SIMPLERow> rows,
			SelnoVel.Stars.Email.EmailMergeOptions options, string modeDescription, string savedNote,
			System.Collections.Generic.HashSet<int> excludeEnrolNos = null)
		{
			// The body template names the diary entry. Without one, the first attachment template
			// does, and "email" is used when there are no templates at all.
			TEMPLATESRow body = options.BodyTemplate ?? options.AttachmentTemplates.FirstOrDefault();
			string title = body != null ? body.TEMPLATE_NAME : "email";
			string bodyName = options.BodyTemplate != null ? options.BodyTemplate.TEMPLATE_NAME : "(none)";
			// Each attachment name is tagged with whether that template auto-saves to Student
			// Documents, so the note shows where copies went.
			string attachNames = options.AttachmentTemplates.Count == 0
				? "(none)"
				: string.Join(", ", options.AttachmentTemplates.Select(t =>
					t.TEMPLATE_NAME + (t.AutoSaveToDocuments
						? " [auto-saved to Student Documents]"
						: " [auto-save to Student Documents is OFF for this template]")));
			foreach (var row in rows)
			{
				// excluded enrolments get no diary note
				if (excludeEnrolNos != null && excludeEnrolNos.Contains(row.ENROL_NO))
					continue;
				// The note has four CRLF-separated lines: origin and enrolment number, target and
				// body template, attachments and format, then the merge size and the caller's
				// saved-note text.
				var noteText = string.Format(
					"Email Merge ({0}) from the Enrolment Search window for enrolment {1}.",
					modeDescription, row.ENROL_NO)
					+ string.Format("\r\nTarget: {0}. Body template: {1}.", options.Target, bodyName)
					+ string.Format("\r\nAttachment template(s): {0}. Attachment format: {1}.",
						attachNames, options.AttachmentFormat)
					+ string.Format("\r\n{0} enrolment(s) in this merge. {1}", rows.Count, savedNote);
				// The entry is keyed by STUD_NO, so a student with two enrolments in the merge
				// gets two separate notes.
				SelnoVel.Stars.AutoDiary.TryWrite(row.STUD_NO, "Email Merge — " + title, noteText);
			}
		}

		/// <summary>
		/// Replace Windows-invalid filename characters with underscores.
		/// </summary>
		private static string SanitizeFilenameForEmail(string input)
		{
			// Null or empty input yields "Email". A whitespace-only input still trims down to an
			// empty string.
			if (string.IsNullOrEmpty(input)) return "Email";
			var invalid = System.IO.Path.GetInvalidFileNameChars();
			var sb = new System.Text.StringBuilder();
			// Characters are replaced one for one, so the length only changes through the final
			// Trim; for example "A:B" becomes "A_B".
			foreach (char c in input)
				if (Array.IndexOf(invalid, c) < 0) sb.Append(c); else sb.Append('_');
			return sb.ToString().Trim();
		}

		/// <summary>
		///	Assign popup to assign a class to selected students
		/// </summary>
		private void DoAssignClass()
		{
			// Nothing happens without a selection. allowedList starts with all eight sessions and
			// loses any session a selected row lacks, which gives the intersection: rows with
			// sessions {1,2,3} and {2,3,5} leave {2,3}.
			if (dataGrid.SelectedRows.Count == 0) return;
			var allowedList = new List<int> { 1, 2, 3, 4, 5, 6, 7, 8 };
			var arrivedFlag = true;
			// Holds the distinct campuses of the selection. Rows with a null LOCATION_NO add
			// nothing, so the set can be empty.
			var selectedLocations = new HashSet<int>();
			foreach (DataGridViewRow row in dataGrid.SelectedRows)
			{
				LANGUAGE_ENROL_SIMPLERow selRow = (LANGUAGE_ENROL_SIMPLERow)((DataRowView)row.DataBoundItem).Row;
				if (!selRow.IsNull("LOCATION_NO"))
					selectedLocations.Add(Convert.ToInt32(selRow["LOCATION_NO"]));
				if (!selRow.CLASS_1_YN)
					if (allowedList.Contains(1)) allowedList.Remove(1);
				if (!selRow.CLASS_2_YN)
					if (allowedList.Contains(2)) allowedList.Remove(2);
				if (!selRow.CLASS_3_YN)
					if (allowedList.Contains(3)) allowedList.Remove(3);
				if (!selRow.CLASS_4_YN)
					if (allowedList.Contains(4)) allowedList.Remove(4);
				if (!selRow.CLASS_5_YN)
					if (allowedList.Contains(5)) allowedList.Remove(5);
				if (!selRow.CLASS_6_YN)
					if (allowedList.Contains(6)) allowedList.Remove(6);
				if (!selRow.CLASS_7_YN)
					if (allowedList.Contains(7)) allowedList.Remove(7);
				if (!selRow.CLASS_8_YN)
					if (allowedList.Contains(8)) allowedList.Remove(8);
				// A single unarrived row is enough to trigger the confirmation prompt below.
				if (!selRow.ARVD)
					arrivedFlag = false;
			}
			if (selectedLocations.Count > 1)
			{
				// Sessions are location specific, so one class can't be assigned
				// to students at several campuses.
				MessageBox.Show(this, "The selected students are enrolled at different campuses, "
					+ "so one class can't be assigned to all of them.\n"
					+ "Please select students from one campus at a time.",
					"Assign Class", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// Raised when the selected rows share no session at all, for example {1} and {2}.
			if (allowedList.Count == 0)
			{
				MessageBox.Show(this, "There are no sessions in common.", "Assign Class",
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// Unarrived enrolments can still be assigned, but only after the user answers Yes.
			if (!arrivedFlag)
			{
				var arrivedDlgResult = MessageBox.Show(this,
					(dataGrid.SelectedRows.Count > 1 ? "One or more enrolment(s) are" : "The enrolment is")
					+ " not marked as arrived.\nAssign a class anyway?", "Assign Class",
					MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				if (arrivedDlgResult != DialogResult.Yes) return;
			}
			// With exactly one campus the popup is pinned to it. With none known, it follows the
			// search location combo, and a DBNull combo value keeps whatever location the popup
			// already had.
			if (selectedLocations.Count == 1)
			{
				_classPopupContent.SelectedLocation = selectedLocations.First();
				_classPopupContent.LocationLocked = true;
			}
			else
			{
				_classPopupContent.LocationLocked = false;
				if (!(comboLocation.SelectedValue is DBNull))
					_classPopupContent.SelectedLocation = (int)comboLocation.SelectedValue;
			}
			// The popup gets the common sessions and is refilled before the search's session
			// filter is preselected. When the filter is the "all" value, the popup's own session
			// choice is left alone.
			_classPopupContent.SetAllowedSessions(allowedList);
			_classPopupContent.RepopulateData();
			if ((int)comboSession.SelectedValue != SESSION_ALL_VALUE)
				_classPopupContent.SelectedSession = (int)comboSession.SelectedValue;
			// The handler is added on every open and removed at the end of
			// classPopupContent_OKClicked.
			_classPopupContent.OKClicked += classPopupContent_OKClicked;
			// The popup is anchored at the top-right of the Assign Class action item and drops to
			// the right.
			_classPopup.Show(_actionsGroup.GetItem("Assign Class"),
				_actionsGroup.GetItemTopRight("Assign Class"), ToolStripDropDownDirection.Right);
		}

		/// <summary>
		/// First refreshes moodleCohorts. Then, for each selected row, it sets the chosen session's
		/// class name, teacher and class number, calls P_ASSIGN_LANG_CLASS_ENROL, moves the student
		/// into the class cohort, and queues an "Everyone" cohort membership. All queued
		/// memberships are sent in one call at the end. If the cohort refresh fails, the previous
		/// moodleCohorts list is kept.
		/// </summary>
		private void classPopupContent_OKClicked(object sender, EventArgs e)
		{
			// refresh the moodle cohort list
			try
			{
				// Both connection types end in the same MoodleCohort list of id and name. A
				// standard connection uses MoodleStandardApi; otherwise a form post carrying the
				// token as "secret" returns JSON.
				if (Globals.Configuration.IsStandardMoodleConnection)
				{
					var cohorts = MoodleStandardApi.GetAllCohorts(_apilink, _token);
					moodleCohorts = new List<MoodleCohort>(cohorts.Count);
					foreach (var c in cohorts)
						moodleCohorts.Add(new MoodleCohort { id = c.id, name = c.name });
				}
				else
				{
					using (WebClient client = new WebClient())
					{
						string apistring = _apilink + "/devside/synchronizatoion_sapis/GetAllMoodleCohorts.php";
						var passvalues = new NameValueCollection { { "secret", _token } };

						byte[] response = client.UploadValues(apistring, passvalues);
						string result = Encoding.UTF8.GetString(response, 0, response.Length);

						moodleCohorts = JsonConvert.DeserializeObject<List<MoodleCohort>>(result);
					}
				}
			}
			catch
			{
			}
			var classData = _classPopupContent.SelectedClass;

			string resourceString = "";
			int j = 0;
			foreach (DataGridViewRow row in dataGrid.SelectedRows)
			{
				LANGUAGE_ENROL_SIMPLERow selRow = (LANGUAGE_ENROL_SIMPLERow)((DataRowView)row.DataBoundItem).Row;
				// Session numbers 1–8 choose which trio of columns changes. Any other value
				// changes no columns, but the assign procedure below still runs.
				switch (_classPopupContent.SelectedSession)
				{
					case 1:
						selRow.CLASS_1_NAME = classData.CLASS_CODE;
						selRow.TEACHER_1 = classData.TEACHER_CODE;
						selRow.SESSION_1_CLASS = classData.CLASS_NO;
						break;
					case 2:
						selRow.CLASS_2_NAME = classData.CLASS_CODE;
						selRow.TEACHER_2 = classData.TEACHER_CODE;
						selRow.SESSION_2_CLASS = classData.CLASS_NO;
						break;
					case 3:
						selRow.CLASS_3_NAME = classData.CLASS_CODE;
						selRow.TEACHER_3 = classData.TEACHER_CODE;
						selRow.SESSION_3_CLASS = classData.CLASS_NO;
						break;
					case 4:
						selRow.CLASS_4_NAME = classData.CLASS_CODE;
						selRow.TEACHER_4 = classData.TEACHER_CODE;
						selRow.SESSION_4_CLASS = classData.CLASS_NO;
						break;
					case 5:
						selRow.CLASS_5_NAME = classData.CLASS_CODE;
						selRow.TEACHER_5 = classData.TEACHER_CODE;
						selRow.SESSION_5_CLASS = classData.CLASS_NO;
						break;
					case 6:
						selRow.CLASS_6_NAME = classData.CLASS_CODE;
						selRow.TEACHER_6 = classData.TEACHER_CODE;
						selRow.SESSION_6_CLASS = classData.CLASS_NO;
						break;
					case 7:
						selRow.CLASS_7_NAME = classData.CLASS_CODE;
						selRow.TEACHER_7 = classData.TEACHER_CODE;
						selRow.SESSION_7_CLASS = classData.CLASS_NO;
						break;
					case 8:
						selRow.CLASS_8_NAME = classData.CLASS_CODE;
						selRow.TEACHER_8 = classData.TEACHER_CODE;
						selRow.SESSION_8_CLASS = classData.CLASS_NO;
						break;
				}
				// The database assignment is made for every enrolment, whatever happens afterwards
				// with Moodle.
				_queriesTableAdapter.P_ASSIGN_LANG_CLASS_ENROL(classData.CLASS_NO, selRow.ENROL_NO);

				// call method to add student to moodle cohort class
				try
				{
					// The Moodle user id is looked up by student number text. Any failure in the
					// lookup or the cohort move is swallowed, so the loop carries on with the next
					// row.
					AddStudentToCohort(classData, CheckForExistance(selRow.STUD_NO_TEXT));
				}
				catch
				{

				}
				// call method to add students to every cohort
				foreach (var moodleCohort in moodleCohorts)
				{
					// Only the cohort named exactly "Everyone" adds an entry. j runs across all
					// rows, so with two students the body holds members[0] and members[1].
					if (moodleCohort.name == "Everyone")
					{
						resourceString += string.Format("members[{2}][cohorttype][type]=id&" +
							"members[{2}][cohorttype][value]={0}&" +
							"members[{2}][usertype][type]=id&" +
							"members[{2}][usertype][value]={1}&",
							moodleCohort.id, CheckForExistance(selRow.STUD_NO_TEXT), j);
						j++;
					}
				}
			}
			try
			{
				// Strips the trailing '&'. If no entries were built, Remove(-1, 1) throws and the
				// catch skips the call.
				resourceString = resourceString.Remove(resourceString.Length - 1, 1);
				string resutl = RestCall("core_cohort_add_cohort_members", resourceString, out httpStatusCode);
			}
			catch
			{
			}
			// Detaching here stops the next OK click from running this handler twice.
			_classPopupContent.OKClicked -= classPopupContent_OKClicked;
		}

		/// <summary>
		/// Posts a form-encoded body to the Moodle REST endpoint, with the token and function name
		/// in the query string, and returns the response text. Without a token it returns "" with
		/// NotFound and makes no request. HTTP error statuses come out of GetResponse as a
		/// WebException, not as a returned status code.
		/// </summary>
		private static string RestCall(string serviceType, string postData, out HttpStatusCode statusCode)
		{
			if (_token != null)
			{
				string link = string.Format(_apilink + "/webservice/rest/server.php?" +
											"wstoken={0}&wsfunction={1}&moodlewsrestformat=json",
											_token, serviceType);

				var httpWebRequest = (HttpWebRequest)WebRequest.Create(link);
				httpWebRequest.Method = "POST";
				httpWebRequest.ContentType = "application/x-www-form-urlencoded";
				//we should add some post data to do insert in moodle when , the content type is set to "application/x-www-form-urlencoded"

				byte[] postBytes = Encoding.UTF8.GetBytes(postData);
				// ContentLength must be set before the request stream is opened and written.
				httpWebRequest.ContentLength = postBytes.Length;
				using (var requestStream = httpWebRequest.GetRequestStream())
				{
					requestStream.Write(postBytes, 0, postBytes.Length);
				}
				using (var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse())
				{
					statusCode = httpResponse.StatusCode;
					using (var responseStream = httpResponse.GetResponseStream())
					{
						using (StreamReader streamReader = new StreamReader(responseStream))
						{
							return streamReader.ReadToEnd();
						}
					}
				}
			}
			else
			{
				statusCode = HttpStatusCode.NotFound;
				return "";
			}
		}

		/// <summary>
		/// Fetches every cohort, removes the user from all of them in one delete call, and reads
		/// the class's row in MOODLE_CLASSES_MAPPING. It then adds the user to the mapped cohort
		/// and to the mapped group. A failure at any step, such as a class with no mapping row
		/// making Rows[0] throw, ends the method with no further calls.
		/// </summary>
		private void AddStudentToCohort(P_LIST_LANG_CLASSES_NEWRow dataRow, string useridnew)
		{
			if (_token != null)
			{
				try
				{
					HttpStatusCode statusCode;
					// remove existing cohort data and add new data
					// remove all users from cohorts
					var cohorts = new List<MoodleCohort>();
					if (Globals.Configuration.IsStandardMoodleConnection)
					{
						var standardCohorts = MoodleStandardApi.GetAllCohorts(_apilink, _token);
						cohorts = new List<MoodleCohort>(standardCohorts.Count);
						foreach (var c in standardCohorts)
							cohorts.Add(new MoodleCohort { id = c.id, name = c.name });
					}
					else
					{
						using (WebClient client = new WebClient())
						{
							string apistring = _apilink + "/devside/synchronizatoion_sapis/GetAllMoodleCohorts.php";
							var passvalues = new NameValueCollection { { "secret", _token } };

							byte[] response = client.UploadValues(apistring, passvalues);
							string result = Encoding.UTF8.GetString(response, 0, response.Length);

							cohorts = JsonConvert.DeserializeObject<List<MoodleCohort>>(result);
						}
					}
					var resourceString = "";
					var j = 0;
					foreach (var moodleCohort in cohorts)
					{
						// Builds one delete entry per cohort. Cohorts 4 and 9 give
						// members[0][cohortid]=4&members[0][userid]=u&members[1][cohortid]=9&… and
						// the last '&' is removed in the call below.
						resourceString += string.Format("members[{2}][cohortid]={0}&members[{2}][userid]={1}&",
							moodleCohort.id, useridnew, j);
						j++;
					}
					// remove the user from any cohort
					var deleteResult = RestCall("core_cohort_delete_cohort_members", resourceString.Remove(resourceString.Length - 1, 1), out statusCode);

					// get cohort id and groupno for class
					string cohortquery = "SELECT * FROM MOODLE_CLASSES_MAPPING WHERE LANG_CLASS_ID = @CLASSCODE";
					DataTable cohortresult = new DataTable();
					using (StarsDB dbCohort = new StarsDB(true))
					{
						using (var cohortsql = dbCohort.NewCommand(cohortquery))
						{
							cohortsql.Parameters.AddWithValue("@CLASSCODE", dataRow.CLASS_NO);
							SqlDataAdapter adapter = new SqlDataAdapter(cohortsql);
							adapter.Fill(cohortresult);
						}
					}

					// Mapping columns are read by position: 1 is the cohort id, 2 the cohort value
					// and 3 the group number. Only the first matching row is used.
					string cohort = cohortresult.Rows[0][2].ToString();
					string groupno = cohortresult.Rows[0][3].ToString();
					// get cohortid
					string moodleCohortId = cohortresult.Rows[0][1].ToString();

					// Both the cohort and the user are identified by id type, which matches how
					// the Everyone batch in classPopupContent_OKClicked is built.
					string cohortParam = string.Format("members[0][cohorttype][type]=id&" +
						"members[0][cohorttype][value]={0}&" +
						"members[0][usertype][type]=id&" +
						"members[0][usertype][value]={1}",
						moodleCohortId, useridnew);
					string resutl = RestCall("core_cohort_add_cohort_members", cohortParam, out statusCode);
					AddStudentToGroup(dataRow, useridnew, groupno);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Adds one user to one Moodle group. The result and status are not examined.
		/// </summary>
		private void AddStudentToGroup(P_LIST_LANG_CLASSES_NEWRow dataRow, string useridnew, string groupno)
		{
			HttpStatusCode statusCode;
			string groupparams = string.Format("members[0][groupid]={0}&members[0][userid]={1}", groupno, useridnew);
			string result = RestCall("core_group_add_group_members", groupparams, out statusCode);
		}

		/// <summary>
		/// Looks up Moodle users whose idnumber equals the given student number. A reply containing
		/// "exception" is parsed into MoodleException and then ignored, which leaves the list
		/// empty. The first user's id is returned, or null when nothing matched or the parsed list
		/// is null.
		/// </summary>
		private string CheckForExistance(string idnumber)
		{
			string postData2 = string.Format("field=idnumber&values[0]={0}", idnumber);
			HttpStatusCode statusCode;
			string result2 = RestCall("core_user_get_users_by_field", postData2, out statusCode);
			List<StudentDetailsWindow.MoodleCreateUserResponse> moodleUsers = new List<StudentDetailsWindow.MoodleCreateUserResponse>();
			JavaScriptSerializer serializer = new JavaScriptSerializer();
			if (result2.Contains("exception"))
			{
				StudentDetailsWindow.MoodleException exception = serializer.Deserialize<StudentDetailsWindow.MoodleException>(result2);
			}
			else
			{
				List<StudentDetailsWindow.MoodleCreateUserResponse> data =
						serializer.Deserialize<List<StudentDetailsWindow.MoodleCreateUserResponse>>(result2);
				moodleUsers = data;
			}
			try
			{
				return moodleUsers[0].id;
			}
			catch
			{
				return null;
			}
		}

		private void ShowStudent(int rowIndex)
		{
			// A negative index comes from header cells and carries no row.
			if (rowIndex < 0) return;
			LANGUAGE_ENROL_SIMPLERow dataRow =
				(LANGUAGE_ENROL_SIMPLERow)((DataRowView)dataGrid.Rows[rowIndex].DataBoundItem).Row;
			int studentNumber = dataRow.STUD_NO;

			// Check if a student details window already exists - if so switch to it
			StudentDetailsWindow detailsWindow = Globals.FindWindow<StudentDetailsWindow>(studentNumber);
			// An already open window for the student is focused instead of opening a second one. A
			// new one becomes an MDI child of this window's parent and opens on its enrolments
			// tab.
			if (detailsWindow == null)
			{
				// next window we'll open with the selection param
				detailsWindow = new StudentDetailsWindow(studentNumber);
				using (new WaitCursorWrapper())
				{
					detailsWindow.MdiParent = MdiParent;
					detailsWindow.Show();
					detailsWindow.ShowTabPage("EnrolmentsPage"); // show the enrolments tab
				}
			}
			else
			{
				detailsWindow.Focus();
			}
		}

		private void ShowEnrolment(int rowIndex)
		{
			if (rowIndex < 0) return;
			LANGUAGE_ENROL_SIMPLERow dataRow = (LANGUAGE_ENROL_SIMPLERow)((DataRowView)dataGrid.Rows[rowIndex].DataBoundItem).Row;
			int enrolNumber = dataRow.ENROL_NO;

			//Check if a enrol details window already exists - if so switch to it
			LanguageEnrolmentDetailsWindow detailsWindow = Globals.FindWindow<LanguageEnrolmentDetailsWindow>(enrolNumber);
			// Works like ShowStudent but is keyed by enrolment number and opens a
			// LanguageEnrolmentDetailsWindow.
			if (detailsWindow == null)
			{
				using (new WaitCursorWrapper())
				{
					detailsWindow = new LanguageEnrolmentDetailsWindow(enrolNumber) { MdiParent = MdiParent };
					detailsWindow.Show();
				}
			}
			else
			{
				detailsWindow.Focus();
			}
		}

		/// <summary>
		/// Any selection enables the row actions. The two Moodle items are then disabled again when
		/// no token is set, so they need both a selection and a token. ViewModify and the view
		/// group need exactly one selected row.
		/// </summary>
		private void dataGrid_SelectionChanged(object sender, EventArgs e)
		{
			if (dataGrid.SelectedRows.Count > 0)
			{
				_actionsGroup.EnableItem("Assign Class");
				_actionsGroup.EnableItem("Change Course Name");
				_actionsGroup.EnableItem("Add To Moodle");
				_actionsGroup.EnableItem("Set Inactive in Moodle");

				_exportGroup.EnableItem("Word");
				_exportGroup.EnableItem("EmailMerge");

				unassignDropDownButton.Enabled = true;

				_actionsGroup.EnableItem("Mark Arrived");
				_actionsGroup.EnableItem("Mark Unarrived");
				_actionsGroup.EnableItem("Mark Awarded");
				_actionsGroup.EnableItem("Mark Unawarded");
				_actionsGroup.EnableItem("Mark Signed");
				_actionsGroup.EnableItem("Mark Unsigned");

				_actionsGroup.EnableItem("AttendanceWarning");

				_operationsGroup.EnableItem("Results");

				// Disable the moodle options if the token isn't set
				if (string.IsNullOrEmpty(_token))
				{
					_actionsGroup.DisableItem("Add To Moodle");
					_actionsGroup.DisableItem("Set Inactive in Moodle");
				}
			}
			else
			{
				_actionsGroup.DisableItem("Assign Class");

				_exportGroup.DisableItem("Word");
				_exportGroup.DisableItem("EmailMerge");

				unassignDropDownButton.Enabled = false;

				_actionsGroup.DisableItem("AttendanceWarning");
			}

			// Single-row actions are decided on their own so that a multi-row selection turns them
			// off.
			if (dataGrid.SelectedRows.Count == 1)
			{
				_actionsGroup.EnableItem("ViewModify");
				_viewGroup.EnableAll();
			}
			else
			{
				_actionsGroup.DisableItem("ViewModify");
				_viewGroup.DisableAll();
			}

			UpdateSelectionCountInfo();
		}

		/// <summary>
		/// Shows the selected count only when more than one row is selected. The label is created
		/// on first need and is removed and disposed once the count falls to one or zero.
		/// </summary>
		private void UpdateSelectionCountInfo()
		{
			var count = dataGrid.SelectedRows.Count;
			if (count > 1)
			{
				var text = string.Format("{0}{1} Selected", count, Util.SmartPlural(count, " Enrolment"));
				if (_statusSelectionCount == null)
				{
					_statusSelectionCount = StatusBar.AddLabel(text);
				}
				else
				{
					_statusSelectionCount.Text = text;
				}
			}
			else
			{
				if (_statusSelectionCount != null)
				{
					StatusBar.RemoveLabel(_statusSelectionCount);
					_statusSelectionCount.Dispose();
					_statusSelectionCount = null;
				}
			}
		}

		/// <summary>
		/// Converts the filter controls into nullable criteria and fills LANGUAGE_ENROL_SIMPLE,
		/// either through the quick-search procedure or the full criteria fill. Afterwards it ticks
		/// MoodleAccess on rows whose student number appears among the Moodle students.
		/// </summary>
		private void DoSearch()
		{
			using (new WaitCursorWrapper())
			{
				Globals.SetStatus("Gathering Data...");

				int? classNumber;
				bool? hasClass;
				// A DBNull class value means one of the pseudo items, whose SESSION_NO encodes the
				// filter: -1 means any, -2 means has a class and -3 means has no class.
				if (comboClass.SelectedValue is DBNull)
				{
					// find has class status from currently selected class combo item
					switch (((SelnoVel.Stars.DataSets.LanguageEnrolSimple.LANG_CLASSRow)((DataRowView)comboClass.SelectedItem).Row).SESSION_NO)
					{
						case -1:
							hasClass = null;
							break;
						case -2:
							hasClass = true;
							break;
						case -3:
							hasClass = false;
							break;
						default:
							// A pseudo item with any other code is treated as an error rather than
							// ignored.
							throw new ArgumentOutOfRangeException();
					}
					classNumber = null;
				}
				else
				{
					classNumber = (int)comboClass.SelectedValue;
					hasClass = null;
				}

				bool? arrivedStatus;
				switch ((EnrolArrivedFilter)comboArrived.SelectedValue)
				{
					case EnrolArrivedFilter.All:
						arrivedStatus = null;
						break;
					case EnrolArrivedFilter.False:
						arrivedStatus = false;
						break;
					case EnrolArrivedFilter.True:
						arrivedStatus = true;
						break;
					default:
						arrivedStatus = null;
						break;
				}

				// The session is stored in _searchedSession so that later code knows which session
				// the results were filtered by.
				_searchedSession = (int)comboSession.SelectedValue != SESSION_ALL_VALUE ? (int?)comboSession.SelectedValue : null;
				// Quick search is used only when it is ticked and no session, class, has-class or
				// nickname criterion is set, because the procedure takes none of those.
				bool bQuickSearch = chkQuickSearch.Checked &&
						!_searchedSession.HasValue &&
						!classNumber.HasValue && !hasClass.HasValue &&
						string.IsNullOrWhiteSpace(textNickname.Text);

				if (bQuickSearch)
				{
					// Calls an SP
					try
					{
						lANGUAGE_ENROL_SIMPLETableAdapter.FillByStoredProcedure(languageEnrolSimple.LANGUAGE_ENROL_SIMPLE,
							chkQuickSearch.Checked,
							textSNo.Text,
							textFName.Text,
							"",
							textLName.Text,
							(comboLocation.SelectedValue is DBNull ? null : (int?)comboLocation.SelectedValue),
							(LanguageEnrolmentSearchDateOption)comboDateOption.SelectedValue,
							FromDatePicker.Value,
							ToDatePicker.Value,
							comboLevel.SelectedValue is DBNull ? null : (int?)comboLevel.SelectedValue,
							arrivedStatus);
					}
					catch (SqlException)
					{
						// fall back to the full criteria fill
						lANGUAGE_ENROL_SIMPLETableAdapter.FillBySearchCriteria(languageEnrolSimple.LANGUAGE_ENROL_SIMPLE,
							textSNo.Text,
							textFName.Text,
							"",
							textLName.Text,
							(comboLocation.SelectedValue is DBNull ? null : (int?)comboLocation.SelectedValue),
							(LanguageEnrolmentSearchDateOption)comboDateOption.SelectedValue,
							FromDatePicker.Value,
							ToDatePicker.Value,
							comboLevel.SelectedValue is DBNull ? null : (int?)comboLevel.SelectedValue,
							_searchedSession,
							classNumber,
							hasClass,
							arrivedStatus,
							textNickname.Text);
					}
				}
				else
				{
					// Regular fill gets the full criteria, including class, session and nickname
					lANGUAGE_ENROL_SIMPLETableAdapter.FillBySearchCriteria(languageEnrolSimple.LANGUAGE_ENROL_SIMPLE,
						textSNo.Text,
						textFName.Text,
						"",
						textLName.Text,
						(comboLocation.SelectedValue is DBNull ? null : (int?)comboLocation.SelectedValue),
						(LanguageEnrolmentSearchDateOption)comboDateOption.SelectedValue,
						FromDatePicker.Value,
						ToDatePicker.Value,
						comboLevel.SelectedValue is DBNull ? null : (int?)comboLevel.SelectedValue,
						_searchedSession,
						classNumber,
						hasClass,
						arrivedStatus,
						textNickname.Text);
				}
				// Every grid row is compared against every Moodle student by student-number text.
				// The first match sets MoodleAccess to true, and rows without a match keep their
				// current cell value.
				EnsureMoodleStudentsLoaded();
				foreach (DataGridViewRow dataRow in dataGrid.Rows)
				{
					foreach (var student in moodleStudentSimple)
					{
						if (student.Studno == dataRow.Cells["sTUDNOTEXTDataGridViewTextBoxColumn"].Value.ToString())
						{
							dataRow.Cells["MoodleAccess"].Value = true;
							break;
						}
					}
				}
				Globals.SetStatus("Ready");
				UpdateQuickSearchColumnVisibility();
			}
		}

		private void SearchWithoutCriteria()
		{
			DataTable data = new DataTable();
			using (StarsDB db = new StarsDB(true))
			{
				using (var cmd = db.NewCommand("SELECT * FROM ENROL"))
				{
					SqlDataAdapter adapter = new SqlDataAdapter(cmd);
					adapter.Fill(data);
				}
			}
		}

		/// <summary>
		/// Shows the total row count, prefixed with the filtered count when a filter is active and
		/// hides rows. For example, 50 rows filtered to 12 read "12 of 50 …". When there are no
		/// rows, the label is removed.
		/// </summary>
		private void UpdateTotalsInfo()
		{
			int total = languageEnrolSimple.LANGUAGE_ENROL_SIMPLE.Count;
			int filteredTotal = lANGUAGEENROLSIMPLEBindingSource1.Count;
			if (total > 0)
			{
				string text = String.Format("{0}{1}", total, Util.SmartPlural(total, " Enrolment"));
				if (!lANGUAGEENROLSIMPLEBindingSource1.Filter.IsNullOrEmpty() && filteredTotal != total)
				{
					text = String.Format("{0} of {1}", filteredTotal, text);
				}

				if (_statusEnrolCount == null)
					_statusEnrolCount = StatusBar.AddLabel(text);
				else
				{
					_statusEnrolCount.Text = text;
				}
			}
			else
			{
				if (_statusEnrolCount != null)
				{
					StatusBar.RemoveLabel(_statusEnrolCount);
					_statusEnrolCount.Dispose();
					_statusEnrolCount = null;
				}
			}
		}

		/// <summary>
		/// Empties the results and resets the text boxes, level, session, arrived filter and date
		/// option. Location, class, the date pickers and the quick-search box keep their values.
		/// </summary>
		private void ClearButton_Click(object sender, EventArgs e)
		{
			languageEnrolSimple.LANGUAGE_ENROL_SIMPLE.Clear();
			textFName.Text = "";
			textLName.Text = "";
			textSNo.Text = "";
			textNickname.Text = "";
			comboLevel.SelectedValue = DBNull.Value;
			comboSession.SelectedValue = SESSION_ALL_VALUE;
			comboArrived.SelectedValue = (int)EnrolArrivedFilter.All;
			comboDateOption.SelectedValue = (int)LanguageEnrolmentSearchDateOption.Current;
			_searchedSession = null;
		}

		private void anEnterSensitiveText_EnterPressed(object sender, EventArgs e)
		{
			DoSearch();
		}

		/// <summary>
		/// Double-clicking a header (RowIndex -1) does nothing, and any data row opens its
		/// enrolment.
		/// </summary>
		private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0) return;
			ShowEnrolment(e.RowIndex);
		}
	}
}
