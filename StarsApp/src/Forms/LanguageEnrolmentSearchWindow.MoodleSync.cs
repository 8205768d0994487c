/*
 * Pushes one language-enrolment grid row to Moodle. If the student's number is not found there, it
 * first creates the user; otherwise it runs a fixed sequence of stages: clear and re-add cohort
 * memberships, enrol into matching courses, upload the photo, post fee balance and leaves, add
 * group memberships, and refresh profile fields. Each stage is chosen between MoodleStandardApi
 * calls and custom PHP endpoints under /devside/, depending on IsStandardMoodleConnection. Most
 * stages sit in empty catch blocks, so a failure ends that stage and the next one still runs.
 * postData, contents and httpStatusCode are reused by every stage, and the details window ldw
 * supplies class, leave and class-history tables.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Newtonsoft.Json;
using RestSharp;
using SelnoVel.Stars.Azure;
using SelnoVel.Stars.Data;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.LanguageEnrolSimpleTableAdapters;
using SelnoVel.Stars.DataSets.StudentDetailTableAdapters;
using SelnoVel.Stars.Forms.Dialogs;
using SelnoVel.Stars.Properties;
using SelnoVel.Stars.Services;


#endregion

namespace SelnoVel.Stars.Forms
{
    internal partial class LanguageEnrolmentSearchWindow : ActionsWindow
    {
        public async Task ProcessMoodle(DataGridViewRow row)
        {
            // Filled with the Moodle id either from the create-user response or after a course
            // enrolment, and later used for the "Everyone" cohort stage.
            string useridInMoodle = "";
            // The cast throws if the grid row is not bound to a DataRowView of
            // LANGUAGE_ENROL_SIMPLE, and the method then ends before any Moodle call.
            var dataRow = (LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow) (((DataRowView) row.DataBoundItem).Row);
            while (dataRow == null)
            {
                await Task.Delay(300);
            }

            // Created once, up front, so its StudentClasses, Enrol_H and dataClassH tables can be
            // read by later stages without being reloaded.
            var ldw = new LanguageEnrolmentDetailsWindow(dataRow.ENROL_NO);
            string contents = "";
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            string postData;
            HttpStatusCode httpStatusCode;

            // CheckForExistance1 is given the student number text; a false result triggers user
            // creation, and the same check is repeated below.
            if (!CheckForExistance1(dataRow.STUD_NO_TEXT))
            {
                #region "Add user if not present in Moodle"

                // The email is both the Moodle username and the email, so without it no user can
                // be created and the whole sync stops here.
                if (string.IsNullOrEmpty(dataRow.EMAIL) == true)
                {
                    string message = "User cannot be added to Moodle, Email address is missing";
                    string title = "Moodle Synchronization";
                    MessageBox.Show(message, title);
                    return;
                }

                // Sets TLS 1.2 process-wide before any of the HTTP calls below are made.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                StudentDetailsWindow.MoodleUser user = new StudentDetailsWindow.MoodleUser();
                user.username = dataRow.EMAIL.ToLower();
                user.password = GeneratePassword();
                user.firstname = dataRow.FNAME;
                user.lastname = dataRow.LNAME;
                user.email = user.username;
                user.userRole = "5";
                // Builds a form body with users[0][...] keys, each value escaped by FormValue;
                // idnumber carries the student number text, which is what the later
                // core_user_get_users_by_field lookup searches on, and DOB goes into institution
                // as dd/MM/yyyy, e.g. "03/02/2001" sent as "03%2F02%2F2001".
                postData = "users[0][username]=" + FormValue(user.username) + "&users[0][password]=" + FormValue(user.password) +
                           "&users[0][firstname]=" + FormValue(user.firstname) + "&users[0][lastname]=" + FormValue(user.lastname) +
                           "&users[0][email]=" + FormValue(user.email) + "&users[0][idnumber]=" + FormValue(dataRow.STUD_NO_TEXT.ToString()) +
                           "&users[0][institution]=" + FormValue(dataRow.DOB.ToString("dd/MM/yyyy"));

                // RestCall is given the web-service function name and the form body; its text
                // result is inspected for an error marker.
                contents = RestCall("core_user_create_users", postData, out httpStatusCode);

                // Any response text containing "exception" ends the whole method, so none of the
                // later stages run for this student.
                if (contents.Contains("exception"))
                {
                    StudentDetailsWindow.MoodleException moodleError = serializer.Deserialize<StudentDetailsWindow.MoodleException>(contents);
                    return;
                }
                else
                {
                    List<StudentDetailsWindow.MoodleCreateUserResponse> newUsers =
                        serializer.Deserialize<List<StudentDetailsWindow.MoodleCreateUserResponse>>(contents);
                    // The request holds one user, so the created user's id is read from the first
                    // response element.
                    useridInMoodle = newUsers[0].id;
                }

                // In custom mode the new credentials are also posted to sendmail.php, with teacher
                // set to 0, together with the student number and the token as secret.
                if (Globals.Configuration.IsStandardMoodleConnection == false)
                {
                    using (WebClient client = new WebClient())
                    {
                        var values = new System.Collections.Specialized.NameValueCollection();
                        values["id"] = dataRow.STUD_NO_TEXT.ToString();
                        values["user"] = user.username;
                        values["pass"] = user.password;
                        values["teacher"] = 0.ToString();
                        values["secret"] = _token;
                        var response = client.UploadValues(_apilink + "/devside/sendmail.php", values);
                        var responseString = Encoding.Default.GetString(response);
                    }
                }

                #endregion
            }

            // Checked again rather than using an else branch, so a user created just above carries
            // on into the remaining stages.
            if (CheckForExistance1(dataRow.STUD_NO_TEXT))
            {
                #region "Updating Cohorts for the user from ERP to MOODLE"

                // Removal stage: collects cohorts and deletes this user's membership in each of
                // them before cohorts are re-added further down.
                List<MoodleCohort> moodleCohorts = new List<MoodleCohort>();

                try
                {
                    if (Globals.Configuration.IsStandardMoodleConnection)
                    {
                        // In standard mode every cohort on the site is listed, so the delete
                        // request names the user against all of them.
                        var cohorts = MoodleStandardApi.GetAllCohorts(_apilink, _token);
                        moodleCohorts = new List<MoodleCohort>(cohorts.Count);
                        foreach (var c in cohorts)
                            moodleCohorts.Add(new MoodleCohort
                                {id = c.id, name = c.name});
                    }
                    else
                    {
                        using (WebClient client = new WebClient())
                        {
                            var urlAddress = _apilink + "/devside/synchronizatoion_sapis/GetUserCohorts.php";

                            // In custom mode GetUserCohorts is asked for the cohorts of
                            // userIDMoodle only.
                            var pagesource = client.UploadValues(urlAddress,
                                new System.Collections.Specialized.NameValueCollection()
                                {
                                    {"secret", _token},
                                    {"userid", userIDMoodle }
                                });
                            var json = System.Text.UTF8Encoding.UTF8.GetString(pagesource, 0, pagesource.Length);
                            moodleCohorts = JsonConvert.DeserializeObject<List<MoodleCohort>>(json);
                        }
                    }
                    postData = "";

                    int i = 0;
                    foreach (var mc in moodleCohorts)
                    {
                        // Example: cohorts 4 and 9 with user 17 give
                        // "members[0][cohortid]=4&members[0][userid]=17&members[1][cohortid]=9&members[1][userid]=17&",
                        // and the trailing "&" is cut next.
                        postData += "members[" + i + "][cohortid]=" + mc.id + "&members[" + i + "][userid]=" + userIDMoodle +
                                    "&";
                        i++;
                    }

                    // With no cohorts postData is empty, Remove(-1) throws, and the catch skips
                    // the delete call.
                    postData = postData.Remove(postData.Length - 1);
                    contents = RestCall("core_cohort_delete_cohort_members", postData, out httpStatusCode);
                }

                catch
                {
                }

                #endregion

                #region "Update Classes in Moodle"

                // ClassesInMoodle is a class field that is overwritten on each call here and read
                // again in the enrolments stage below.
                if (Globals.Configuration.IsStandardMoodleConnection)
                {
                    var courses = MoodleStandardApi.GetAllCourses(_apilink, _token);
                    ClassesInMoodle = new List<MoodleClasses>(courses.Count);
                    foreach (var c in courses)
                        ClassesInMoodle.Add(new MoodleClasses
                            {id = c.id, fullname = c.fullname});
                }
                else
                {
                    using (WebClient client = new WebClient())
                    {
                        var urlAddress = _apilink + "/devside/synchronizatoion_sapis/GetAllMoodleCourses.php";

                        var pagesource = client.UploadValues(urlAddress,
                            new System.Collections.Specialized.NameValueCollection()
                            {
                                {"secret", _token}
                            });
                        var json = System.Text.UTF8Encoding.UTF8.GetString(pagesource, 0, pagesource.Length);
                        ClassesInMoodle = JsonConvert.DeserializeObject<List<MoodleClasses>>(json);
                    }
                }

                string courseid = "-1";
                string useridnew = userIDMoodle;
                // Matches the grid row's COURSE_NAME against full course names; with no break the
                // last match wins, and "-1" means no match.
                foreach (MoodleClasses A in ClassesInMoodle)
                {
                    if (A.fullname == dataRow.COURSE_NAME)
                        courseid = A.id;
                }


                //Enrol user into course
                if (courseid != "-1")
                {
                    // timeend is END_DATE as whole seconds since 1970-01-01, with the fraction
                    // dropped by the int cast; e.g. one day after that start gives 86400.
                    TimeSpan t = dataRow.END_DATE - new DateTime(1970, 1, 1);
                    int secondsSinceEpoch = (int) t.TotalSeconds;
                    postData = "enrolments[0][userid]=" + userIDMoodle + "&enrolments[0][courseid]=" + courseid +
                               "&enrolments[0][roleid]=" + 5 + "&enrolments[0][timeend]=" + secondsSinceEpoch;

                    // Enrols userIDMoodle into the matched course with role id 5 and the computed
                    // end time.
                    contents = RestCall("enrol_manual_enrol_users", postData, out httpStatusCode);
                    useridnew = userIDMoodle;
                    useridInMoodle = userIDMoodle;
                }

                #endregion

                #region "Enrolments"

                try
                {
                    // Opens a student details window only to read its enrolments grid; the loop
                    // polls every 300 ms and ends only once at least one row appears.
                    var sdw = new StudentDetailsWindow(dataRow.STUD_NO);
                    sdw.RepopulateEnrolments();
                    sdw.MdiParent = MdiParent;
                    StarsDataGridView A = sdw.ENRDATA;
                    while (A.Rows.Count == 0)
                    {
                        await Task.Delay(300);
                    }

                    List<EnrolmentDataMoodle> EDM = new List<EnrolmentDataMoodle>();
                    for (var i = 0; i < A.Rows.Count; i++)
                    {
                        // Columns 6 and 7 must hold DateTime values or the cast throws and the
                        // catch ends this stage; they become both epoch values via DateToEpochTime
                        // and "yyyy-MM-dd" text.
                        DateTime startas = (DateTime) A.Rows[i].Cells[6].Value;
                        var startstring = startas.ToString("yyyy-MM-dd");
                        DateTime endas = (DateTime) A.Rows[i].Cells[7].Value;
                        var endstring = endas.ToString("yyyy-MM-dd");
                        // Each EnrolmentDataMoodle gets column 0 and column 3 as text, the two
                        // epoch values, and the two formatted date strings.
                        EDM.Add(new EnrolmentDataMoodle(A.Rows[i].Cells[0].Value.ToString(),
                            A.Rows[i].Cells[3].Value.ToString(), DateToEpochTime(A.Rows[i].Cells[6].Value.ToString())
                            , DateToEpochTime(A.Rows[i].Cells[7].Value.ToString()), startstring, endstring));
                    }

                    foreach (var data in EDM)
                    {
                        // Only enrolments whose start lies after now, compared in DateToEpochTime
                        // units, are enrolled in Moodle; past and current ones are only posted to
                        // the custom endpoint.
                        if (data.StartDate > DateToEpochTime(DateTime.Now.ToString()))
                        {
                            courseid = "-1";
                            // Same last-match-wins lookup as above, but against the enrolment's
                            // own CourseName.
                            foreach (MoodleClasses B in ClassesInMoodle)
                            {
                                if (B.fullname == data.CourseName)
                                    courseid = B.id;
                            }

                            if (courseid != "-1")
                            {
                                TimeSpan t = dataRow.END_DATE - new DateTime(1970, 1, 1);
                                int secondsSinceEpoch = (int) t.TotalSeconds;
                                List<StudentDetailsWindow.MoodleCreateUserResponse> newUsers =
                                    serializer.Deserialize<List<StudentDetailsWindow.MoodleCreateUserResponse>>(contents);
                                // Here timeend comes from the enrolment's EndDate, not from the
                                // selected row's END_DATE.
                                postData = "enrolments[0][userid]=" + useridnew + "&enrolments[0][courseid]=" + courseid +
                                           "&enrolments[0][roleid]=" + 5 + "&enrolments[0][timeend]=" +
                                           data.EndDate.ToString();

                                contents = RestCall("enrol_manual_enrol_users", postData, out httpStatusCode);
                            }
                        }

                        // In custom mode every enrolment in the grid, whatever its start, is
                        // posted to AddEnrolments.php with the yyyy-MM-dd dates.
                        if (Globals.Configuration.IsStandardMoodleConnection == false)
                        {
                            using (WebClient client = new WebClient())
                            {
                                var urlAddress = _apilink + "/devside/synchronizatoion_sapis/AddEnrolments.php";

                                var pagesource = client.UploadValues(urlAddress,
                                    new System.Collections.Specialized.NameValueCollection()
                                    {
                                        {"access_key", _token},
                                        {"enrolno", data.EnrolNo},
                                        {"studno", dataRow.STUD_NO_TEXT},
                                        {"coursename", data.CourseName},
                                        {"startdate", data.StartDateHuman},
                                        {"enddate", data.EndDateHuman}
                                    });
                                var json = System.Text.UTF8Encoding.UTF8.GetString(pagesource, 0, pagesource.Length);
                            }
                        }
                    }
                }
                catch
                {
                }

                #endregion

                #region "Add user to a cohort"

                try
                {
                    // Cohorts are listed again after the removal stage so fresh ids are used for
                    // re-adding.
                    if (Globals.Configuration.IsStandardMoodleConnection)
                    {
                        var cohorts = MoodleStandardApi.GetAllCohorts(_apilink, _token);
                        moodleCohorts = new List<MoodleCohort>(cohorts.Count);
                        foreach (var c in cohorts)
                            moodleCohorts.Add(new MoodleCohort { id = c.id, name = c.name });
                    }
                    else
                    {
                        using (var client = new WebClient())
                        {
                            var urlAddress = _apilink + "/devside/synchronizatoion_sapis/GetAllMoodleCohorts.php";

                            var pagesource = client.UploadValues(urlAddress, new System.Collections.Specialized.NameValueCollection()
                                {
                                    {"secret", _token}
                                });
                            var json = System.Text.UTF8Encoding.UTF8.GetString(pagesource, 0, pagesource.Length);
                            moodleCohorts = JsonConvert.DeserializeObject<List<MoodleCohort>>(json);
                        }
                    }
                                        
                    // StudentClasses rows are matched to cohorts by column 3 equal to cohort name,
                    // and only rows whose TO_DATE is empty count.
                    DataTable StudentClasses = ldw.StudentClasses;
                    int recc = 0;
                    postData = "";
                    foreach (DataRow dr in StudentClasses.Rows)
                    {
                        foreach (var mc in moodleCohorts)
                        {
                            if (dr[3].ToString() == mc.name && string.IsNullOrEmpty(dr["TO_DATE"].ToString()))
                            {
                                // The member is identified by id type and value, with recc
                                // numbering entries across all rows and cohorts.
                                postData += "members[" + recc + "][cohorttype][type]=id&members[" + recc +
                                            "][cohorttype][value]=" + mc.id + "&members[" + recc +
                                            "][usertype][type]=id&members[" + recc + "][usertype][value]=" +
                                            userIDMoodle + "&";
                                recc++;
                            }

                            // "Everyone" is appended once for each class row, e.g. two rows with
                            // one open match give entries 0 (match), 1 (Everyone), 2 (Everyone).
                            if (mc.name == "Everyone")
                            {
                                postData += "members[" + recc + "][cohorttype][type]=id&members[" + recc +
                                            "][cohorttype][value]=" + mc.id + "&members[" + recc +
                                            "][usertype][type]=id&members[" + recc + "][usertype][value]=" + userIDMoodle +
                                            "&";
                                recc++;
                            }
                        }
                    }

                    // Drops the trailing "&"; an empty body makes Remove throw, so the catch skips
                    // the add call and the block after it.
                    postData = postData.Remove(postData.Length - 1, 1);
                    contents = RestCall("core_cohort_add_cohort_members", postData, out httpStatusCode);

                    if (StudentClasses.Rows.Count == 0)
                    {
                        int re = 0;
                        postData = "";
                        foreach (var mc in moodleCohorts)
                        {
                            if (mc.name == "Everyone")
                            {
                                postData += "members[" + re + "][cohorttype][type]=id&members[" + re +
                                            "][cohorttype][value]=" + mc.id + "&members[" + re +
                                            "][usertype][type]=id&members[" + re + "][usertype][value]=" +
                                            CheckForExistance(dataRow.STUD_NO_TEXT) + "&";
                                re++;
                            }
                        }

                        postData = postData.Remove(postData.Length - 1, 1);
                        contents = RestCall("core_cohort_add_cohort_members", postData, out httpStatusCode);
                    }
                }
                catch
                {
                }

                #endregion

                #region "Add Profile Picture to Moodle"

                try
                {
                    // Photo stays null unless UsingAzure is set and a blob id exists; then new
                    // Bitmap(null) throws and the catch skips the upload.
                    Bitmap Photo = null;


                    if (Settings.Default.UsingAzure)
                    {
                        var guid = _queriesTableAdapter1.GetStudentPhotoBlobId(dataRow.STUD_NO);
                        if (guid != null)
                        {
                            using (var ms = new MemoryStream())
                            {
                                Azure.Storage.StudentPhotos.Instance.DownloadToStream(guid.Value, ms);
                                // Rewinds the stream after the download has written to it, so
                                // Image.FromStream reads from the first byte.
                                ms.Position = 0;
                                Bitmap photo = (Bitmap) Image.FromStream(ms);
                                Photo = photo;
                            }
                        }
                    }

                    Image img = Photo;
                    img = new Bitmap(img);

                    // The image goes to a fixed file name in the temp folder and is read back as
                    // bytes for the upload.
                    img.Save(Path.GetTempPath() + "studimgtemp.png");


                    RestClient client = new RestClient(_apilink + "/webservice/");
               
                    var file = File.ReadAllBytes(Path.GetTempPath() + "studimgtemp.png");
                    // The file is posted to upload.php with the token in the query string, and the
                    // response holds the draft item id.
                    var request = new RestRequest("upload.php?token=" + _token, Method.POST);
                    request.AddFileBytes("filename", file, Path.GetFileName("studimgtemp.png"), "application/x-gzip");

                    IRestResponse response = client.Execute(request);
                    string content = response.Content;

                    // Takes the text between "\"itemid\":" and the next comma, e.g.
                    // "...\"itemid\":123456,\"filename\"..." yields "123456".
                    string itemid = content.Substring(content.IndexOf("\"itemid\":") + 9,
                        (content.IndexOf(',', content.IndexOf("\"itemid\":") + 9) -
                         (content.IndexOf("\"itemid\":") + 9)));

                    RestClient client1 = new RestClient(_apilink + "/webservice/rest");
                    // The draft item id, user id and token are passed as query parameters to
                    // core_user_update_picture, which sets the uploaded file as the user's
                    // picture.
                    RestRequest request1 = new RestRequest("server.php?moodlewsrestformat=json&draftitemid=" + itemid +
                                                           "&userid=" + userIDMoodle +
                                                           "&wsfunction=core_user_update_picture&wstoken=" + _token,
                        Method.POST);
                    IRestResponse response1 = client1.Execute(request1);
                    string content1 = response1.Content;
                }
                catch
                {
                }

                #endregion
            }

            #region "Update Oustanding fees=balance"

            // Runs whether or not the user was found, since it sits outside the existence check.
            try
            {
                var attendance = dataRow.OVR_ATT;
                var enrolno = dataRow.ENROL_NO;
                var tempDt = new DataTable();
                using (var queryDB = new StarsDB(true))
                {
                    // Sums every ENROL_DUE amount over all enrolments of students whose customer
                    // code equals STUD_NO_TEXT, grouped by that code.
                    using (var checkCmd = queryDB.NewCommand(
                            "SELECT SC.CODE AS STUD_NO_TEXT, SUM(FF.AMOUNT) FROM ENROL E INNER JOIN COURSE C  ON C.COURSE_NO = E.COURSE_NO INNER JOIN PRODUCT CP  ON CP.PRODUCT_NO = C.PRODUCT_NO INNER JOIN CRSE_TYPE CRT  ON CRT.CRT_NO = CP.CRT_NO INNER JOIN STUDENT S  ON S.STUD_NO = E.STUD_NO INNER JOIN CUSTOMER SC  ON SC.CUSTOMER_NO = S.CUSTOMER_NO  CROSS APPLY (SELECT      ED.AMOUNT     FROM ENROL_DUE ED    WHERE ED.ENROL_NO = E.ENROL_NO) FF WHERE SC.CODE = @StudNoText GROUP BY SC.CODE"))
                    {
                        checkCmd.Parameters.AddWithValue("@StudNoText", dataRow.STUD_NO_TEXT);
                        var da = new SqlDataAdapter(checkCmd);
                        da.Fill(tempDt);
                    }
                }

                // Rows[0] throws when the student has no due rows, and the catch then skips the
                // balance post.
                decimal OustandingFees = Decimal.Parse(tempDt.Rows[0][1].ToString());
                // Swaps a comma decimal separator for a point, e.g. "1234,50" becomes "1234.50".
                var of = OustandingFees.ToString().Replace(',', '.');

                // The balance and OVR_ATT attendance are posted only in custom mode; in standard
                // mode the sum is computed but not sent.
                if (Globals.Configuration.IsStandardMoodleConnection == false)
                {
                    using (WebClient client = new WebClient())
                    {
                        var urlAddress = _apilink + "/devside/synchronizatoion_sapis/submitchange.php";
                        var pagesource = client.UploadValues(urlAddress,
                            new System.Collections.Specialized.NameValueCollection()
                            {
                                {"enrolno", dataRow.ENROL_NO.ToString()},
                                {"studno", dataRow.STUD_NO_TEXT},
                                {"balance", of.ToString()},
                                {"attendance", attendance.ToString()},
                                {"access_key", _token}
                            });
                        var json = System.Text.UTF8Encoding.UTF8.GetString(pagesource, 0, pagesource.Length);
                    }
                }
            }
            catch
            {
            }

            #endregion

            #region "get all cohorts and add to everyone"

            try
            {
                if (Globals.Configuration.IsStandardMoodleConnection)
                {
                    var cohorts = MoodleStandardApi.GetAllCohorts(_apilink, _token);
                    moodleCohorts = new List<MoodleCohort>(cohorts.Count);
                    foreach (var c in cohorts)
                        moodleCohorts.Add(new MoodleCohort { id = c.id, name = c.name });
                }
                else
                {
                    using (var client = new WebClient())
                    {
                        var urlAddress = _apilink + "/devside/synchronizatoion_sapis/GetAllMoodleCohorts.php";

                        var pagesource = client.UploadValues(urlAddress, new System.Collections.Specialized.NameValueCollection()
                            {
                                {"secret", _token}
                            });
                        var json = System.Text.UTF8Encoding.UTF8.GetString(pagesource, 0, pagesource.Length);
                        moodleCohorts = JsonConvert.DeserializeObject<List<MoodleCohort>>(json);
                    }
                }
                // Posts one add request per cohort named "Everyone", using useridInMoodle rather
                // than userIDMoodle.
                foreach (MoodleCohort mc in moodleCohorts)
                {
                    if (mc.name == "Everyone")
                    {
                        postData = "members[0][cohorttype][type]=id&members[0][cohorttype][value]=" + mc.id + "&members[0][usertype][type]=id&members[0][usertype][value]=" + useridInMoodle;
                        contents = RestCall("core_cohort_add_cohort_members", postData, out httpStatusCode);
                    }
                }

                #region "ADD LEAVES"

                List<LeaveDataMoodle> LDM = new List<LeaveDataMoodle>();
                // Enrol_H rows are passed to LeaveDataMoodle with columns 1, 0, 3, 2, 4 and 5 in
                // that order.
                DataTable Data = ldw.Enrol_H;
                for (var i = 0; i < Data.Rows.Count; i++)
                {
                    LDM.Add(new LeaveDataMoodle(Data.Rows[i][1].ToString(), Data.Rows[i][0].ToString(),
                        Data.Rows[i][3].ToString(), Data.Rows[i][2].ToString(), Data.Rows[i][4].ToString(),
                        Data.Rows[i][5].ToString()));
                }

                // Leaves are sent only in custom mode, one AddLeaves.php request per leave row,
                // each tagged with the student number and token.
                if (Globals.Configuration.IsStandardMoodleConnection == false)
                {
                    foreach (var data in LDM)
                    {
                        using (WebClient client = new WebClient())
                        {
                            var urlAddress = _apilink + "/devside/synchronizatoion_sapis/AddLeaves.php";
                            var pagesource = client.UploadValues(urlAddress,
                            new System.Collections.Specialized.NameValueCollection()
                            {
                                {"leaveid", data.LeaveID},
                                {"enrolno", data.EnrolNo},
                                {"fromdate", data.ST},
                                {"todate", data.TO},
                                {"name", data.Name},
                                {"optionid", data.Option},
                                {"studno", dataRow.STUD_NO_TEXT},
                                {"access_key", _token}
                            });
                            var json = System.Text.UTF8Encoding.UTF8.GetString(pagesource, 0, pagesource.Length);
                        }
                    }
                }
                #endregion
            }
            catch
            { }
            #endregion

            #region "Enrolments on Moodle"

            // Collects Moodle group ids for the classes in the history grid, to be added in one
            // request further down.
            var groupIDsNeeded = new List<int>();
            var his = ldw.dataClassH;
            foreach (DataGridViewRow A in his.Rows)
            {
                var name = A.Cells[3].Value.ToString();
                // Only history rows whose column 2 is empty are looked up, and column 3 is used as
                // the class code.
                if (A.Cells[2].Value.ToString().IsNullOrEmpty())
                {
                    int MoodleCourseID;
                    try
                    {
                        using (var queryDB = new StarsDB(true))
                        {
                            using (var checkCmd = queryDB.NewCommand(
                                "SELECT MOODLE_CLASSES_MAPPING.MOODLE_COURSE_ID " +
                                    "FROM dbo.MOODLE_CLASSES_MAPPING " +
                                        "INNER JOIN dbo.LANG_CLASS " +
                                            " ON MOODLE_CLASSES_MAPPING.LANG_CLASS_ID = LANG_CLASS.LANG_CLASS_NO " +
                                                "WHERE LANG_CLASS.LANG_CLASS_CODE = @ClassCode"
                                ))
                            {
                                checkCmd.Parameters.AddWithValue("@ClassCode", name);
                                // When no mapping row exists ExecuteScalar yields null, the int
                                // cast throws, and the catch sets the course id to -1.
                                MoodleCourseID = (int)checkCmd.ExecuteScalar();
                            }
                        }
                    }
                    catch
                    {
                        MoodleCourseID = -1;
                    }

                    try
                    {

                        var postData1 = "courseid=" + MoodleCourseID;
                        HttpStatusCode httpStatusCode1;
                        // Groups are requested even for course id -1; an "exception" reply leaves
                        // GroupsMoodle empty, so no group is added.
                        var contents1 = RestCall("core_group_get_course_groups", postData1, out httpStatusCode1);

                        var GroupsMoodle = new List<LanguageClassDetailsDialog.MoodleGroupInfo>();
                        JavaScriptSerializer serializer1 = new JavaScriptSerializer();

                        if (contents1.Contains("exception"))
                        {
                            StudentDetailsWindow.MoodleException moodleError = serializer1.Deserialize<StudentDetailsWindow.MoodleException>(contents1);
                        }
                        else
                        {
                            var newGroupsMoodle = serializer1.Deserialize<List<LanguageClassDetailsDialog.MoodleGroupInfo>>(contents1);
                            GroupsMoodle = newGroupsMoodle;
                        }

                        foreach (var B in GroupsMoodle)
                        {
                            // Takes the first group whose name equals the class code, then stops
                            // searching that course's groups.
                            if (B.name == name)
                            {
                                groupIDsNeeded.Add(B.id);
                                break;
                            }
                        }

                    }

                    catch
                    {
                    }
                }
            }

            try
            {
                // Finds the Moodle user by idnumber, which the create step filled with the student
                // number text.
                var postData3 = "field=idnumber&values[0]=" + FormValue(dataRow.STUD_NO_TEXT);
                HttpStatusCode httpStatusCode3;
                var contents3 = RestCall("core_user_get_users_by_field", postData3, out httpStatusCode3);
                var UserM = new List<StudentDetailsWindow.MoodleCreateUserResponse>();
                JavaScriptSerializer serializer3 = new JavaScriptSerializer();
                if (contents3.Contains("exception"))
                {
                    StudentDetailsWindow.MoodleException moodleError = serializer3.Deserialize<StudentDetailsWindow.MoodleException>(contents3);
                }
                else
                {
                    List<StudentDetailsWindow.MoodleCreateUserResponse> newUsers =
                        serializer.Deserialize<List<StudentDetailsWindow.MoodleCreateUserResponse>>(contents3);
                    UserM = newUsers;
                }


                // Example: groups 7 and 12 with user 40 give
                // "members[0][groupid]=7&members[0][userid]=40&members[1][groupid]=12&members[1][userid]=40";
                // an empty UserM makes UserM[0] throw and the catch skips the call.
                postData = string.Join("&", groupIDsNeeded.Select((g, i) => "members[" + i + "][groupid]=" + g + "&members[" + i + "][userid]=" + UserM[0].id));
                contents = RestCall("core_group_add_group_members", postData, out httpStatusCode);
            }

            catch
            {
            }

            #endregion

            #region special Classes for Custom Company Names


            try
            {
                // One specific _CompanyName value also sends the details window's customname as
                // alternatename; other companies get the same update without it.
                if (_CompanyName == "Bayside Tutoring Institute")
                {
                    var sdw = new StudentDetailsWindow(dataRow.STUD_NO);
                    sdw.RepopulateEnrolments();
                    sdw.MdiParent = MdiParent;
                    StarsDataGridView A = sdw.ENRDATA;
                    // Polls every 300 ms until the enrolments grid has rows, so customname is read
                    // only after the window has loaded.
                    while (A.Rows.Count == 0)
                    {
                        await Task.Delay(300);
                    }


                    string altname = sdw.customname;

                    // Updates email, mobile, first address line and the DOB-in-institution field
                    // for userIDMoodle, each value escaped.
                    postData = "users[0][id]=" + userIDMoodle + "&users[0][email]=" + FormValue(dataRow.EMAIL) + "&users[0][phone1]=" + FormValue(dataRow.MOBILE) + "&users[0][address]=" + FormValue(dataRow.OADDR1) +
               "&users[0][institution]=" + FormValue(dataRow.DOB.ToString("dd/MM/yyyy")) + "&users[0][alternatename]=" + FormValue(altname);


                    contents = RestCall("core_user_update_users", postData, out httpStatusCode);
                }
                else
                {
                    postData = "users[0][id]=" + userIDMoodle + "&users[0][email]=" + FormValue(dataRow.EMAIL) + "&users[0][phone1]=" + FormValue(dataRow.MOBILE) + "&users[0][address]=" + FormValue(dataRow.OADDR1) +
                    "&users[0][institution]=" + FormValue(dataRow.DOB.ToString("dd/MM/yyyy"));
                    contents = RestCall("core_user_update_users", postData, out httpStatusCode);
                }
            }
            catch { }

            #endregion


        }

        /// <summary>
        /// Percent-escapes a form value so "&amp;" and "=" inside it cannot split fields, e.g. "a
        /// b&amp;c" becomes "a%20b%26c"; null becomes an empty value.
        /// </summary>
        private static string FormValue(string value)
        {
            return value == null ? "" : Uri.EscapeDataString(value);
        }

        /// <summary>
        /// Opens a student details window, reloads its enrolments and returns its grid once it
        /// holds rows; with no rows the task never completes.
        /// </summary>
        private async Task<StarsDataGridView> LoadStudentEnrolmentsData(int studentno)
        {
            var sdw = new StudentDetailsWindow(studentno);
            sdw.RepopulateEnrolments();
            sdw.MdiParent = MdiParent;
            StarsDataGridView A = sdw.ENRDATA;
            while (A.Rows.Count == 0)
            {
                await Task.Delay(300);
            }

            return sdw.ENRDATA;
        }
    }
}
