/*
 * Loads one user row by number and shows the name and email in a fixed-size dialog. On Add it
 * posts a core_user_create_users request to the Moodle REST endpoint. If the reply contains
 * "exception", its message is shown and nothing more happens. Otherwise, on a non-standard
 * connection, the same user name and generated password go to a mail script. The dialog then
 * closes with OK.
 */
using System;
using System.Net;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.UserDetailTableAdapters;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Adds a STARS user to Moodle as a teacher: shows the user's name and email and, on Add,
    /// creates the Moodle account the way the enrolment search does for students (the email as
    /// user name, a random starting password); a non-standard connection also has the
    /// site mail the login to the teacher.
    /// </summary>
    internal class UserToMoodle : Form
    {
        /// <summary>
        /// Both values are read once when the class is first used. The token serves as wstoken for
        /// account creation and as the secret for the mail post.
        /// </summary>
        private static readonly string _token = Globals.Configuration.__MoodleAccessToken;
        private static readonly string _apilink = Globals.Configuration.__MoodleAPILink;

        private readonly UserDetail.USERSRow _user;
        private readonly string _email;

        public UserToMoodle(int userNo)
        {
            // The number must match an existing user, because row 0 of the result is read
            // directly.
            using (var adapter = new USERSTableAdapter().NoTimeout())
                _user = adapter.GetData(userNo)[0];
            // A null Email becomes null, so the label shows only the name and Add refuses below.
            _email = _user.IsNull("Email") ? null : _user.Email;

            Text = "Add to Moodle";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(360, 110);
            var labelUser = new Label { Left = 12, Top = 12, Width = 336, Height = 40, Text = Util.FormatName(_user.FNAME, null, _user.LNAME) + "\n" + _email };
            var buttonAdd = new Button { Text = "Add", Left = 192, Top = 72, Width = 75 };
            var buttonCancel = new Button { Text = "Cancel", Left = 273, Top = 72, Width = 75, DialogResult = DialogResult.Cancel };
            buttonAdd.Click += buttonAdd_Click;
            Controls.AddRange(new Control[] { labelUser, buttonAdd, buttonCancel });
            AcceptButton = buttonAdd;
            CancelButton = buttonCancel;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Null or empty email stops here with a message and leaves the dialog open.
            if (string.IsNullOrEmpty(_email))
            {
                MessageBox.Show(this, "User cannot be added to Moodle, Email address is missing", "Moodle Synchronization");
                return;
            }

            string userName = _email.ToLower();
            string password = LanguageEnrolmentSearchWindow.GeneratePassword();
            string contents;
            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                // The body is form-encoded with indexed users[0][field] keys for a single user,
                // and the reply is requested as JSON.
                contents = client.UploadString(string.Format(_apilink + "/webservice/rest/server.php?wstoken={0}&wsfunction={1}&moodlewsrestformat=json", _token, "core_user_create_users"),
                    "users[0][username]=" + Uri.EscapeDataString(userName) + "&users[0][password]=" + password +
                    "&users[0][firstname]=" + Uri.EscapeDataString(_user.FNAME) + "&users[0][lastname]=" + Uri.EscapeDataString(_user.LNAME) +
                    "&users[0][email]=" + Uri.EscapeDataString(userName));
            }
            // Failure is detected by a substring check on the raw reply. On failure no mail is
            // sent and the dialog stays open.
            if (contents.Contains("exception"))
            {
                var error = new JavaScriptSerializer().Deserialize<StudentDetailsWindow.MoodleException>(contents);
                MessageBox.Show(this, error.message, "Moodle Synchronization", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The mail post runs only after account creation succeeded, so it carries the password
            // Moodle just accepted.
            if (Globals.Configuration.IsStandardMoodleConnection == false)
            {
                using (var client = new WebClient())
                {
                    var values = new System.Collections.Specialized.NameValueCollection();
                    values["id"] = _user.USER_NO.ToString();
                    values["user"] = userName;
                    values["pass"] = password;
                    values["teacher"] = 1.ToString();
                    values["secret"] = _token;
                    client.UploadValues(_apilink + "/devside/sendmail.php", values);
                }
            }
            MessageBox.Show(this, Util.FormatName(_user.FNAME, null, _user.LNAME) + " was added to Moodle.", "Moodle Synchronization");
            // Setting DialogResult closes the modal dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
