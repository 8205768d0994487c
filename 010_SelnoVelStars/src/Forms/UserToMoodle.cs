using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Adds a STARS user (a teacher) to Moodle as a Moodle user. The nested classes are the
    /// Moodle REST shapes; their lower-case property names are the JSON field names.
    /// </summary>
    internal class UserToMoodle : Form
    {
        private static string _token = Globals.Configuration.__MoodleAccessToken;
        private static string _apilink = Globals.Configuration.__MoodleAPILink;

        private readonly UserDetail.USERSRow _user;
        private Label labelName;
        private TextBox textUsername;
        private TextBox textPassword;
        private Label labelResult;
        private Button buttonAdd;
        private Button buttonClose;

        public class MoodleUser
        {
            public String username { get; set; }
            public String password { get; set; }
            public String firstname { get; set; }
            public String lastname { get; set; }
            public String email { get; set; }
            public String userRole { get; set; }
        }

        public class MoodleException
        {
            public String exception { get; set; }
            public String errorcode { get; set; }
            public String message { get; set; }
            public String debuginfo { get; set; }
        }

        public class MoodleCreateUserResponse
        {
            public String id { get; set; }
            public String username { get; set; }
        }

        public UserToMoodle(int userNo)
        {
            InitializeComponent();
            using (var adapter = new DataSets.UserDetailTableAdapters.USERSTableAdapter().NoTimeout())
                _user = adapter.GetData(userNo)[0];
            labelName.Text = Util.FormatName(_user.FNAME, null, _user.LNAME);
            textUsername.Text = _user.IsNull("Email") ? "" : _user.Email.ToLower();
            textPassword.Text = "changeme";
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var user = new MoodleUser
            {
                username = textUsername.Text.ToLower(),
                password = textPassword.Text,
                firstname = _user.FNAME,
                lastname = _user.LNAME,
                email = textUsername.Text.ToLower(),
                userRole = "3"
            };
            var postData = "users[0][username]=" + HttpUtility.UrlEncode(user.username) + "&users[0][password]=" + HttpUtility.UrlEncode(user.password) +
                           "&users[0][firstname]=" + HttpUtility.UrlEncode(user.firstname) + "&users[0][lastname]=" + HttpUtility.UrlEncode(user.lastname) +
                           "&users[0][email]=" + HttpUtility.UrlEncode(user.email);
            var serializer = new JavaScriptSerializer();
            try
            {
                var contents = RestCall("core_user_create_users", postData);
                labelResult.Text = contents.Contains("exception")
                    ? serializer.Deserialize<MoodleException>(contents).message
                    : "Added to Moodle, user id " + serializer.Deserialize<List<MoodleCreateUserResponse>>(contents)[0].id;
            }
            catch (WebException ex)
            {
                labelResult.Text = ex.Message;
            }
        }

        private static string RestCall(string serviceType, string postData)
        {
            var url = string.Format(_apilink + "/webservice/rest/server.php?wstoken={0}&wsfunction={1}&moodlewsrestformat=json", _token, serviceType);
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            var bytes = Encoding.UTF8.GetBytes(postData);
            request.ContentLength = bytes.Length;
            using (var stream = request.GetRequestStream())
                stream.Write(bytes, 0, bytes.Length);
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
                return reader.ReadToEnd();
        }

        private void InitializeComponent()
        {
            labelName = new Label { Name = "labelName", Location = new System.Drawing.Point(12, 12), AutoSize = true };
            var labelUsername = new Label { Text = "Username:", Location = new System.Drawing.Point(12, 42), AutoSize = true };
            textUsername = new TextBox { Name = "textUsername", Location = new System.Drawing.Point(90, 39), Width = 220 };
            var labelPassword = new Label { Text = "Password:", Location = new System.Drawing.Point(12, 70), AutoSize = true };
            textPassword = new TextBox { Name = "textPassword", Location = new System.Drawing.Point(90, 67), Width = 220 };
            labelResult = new Label { Name = "labelResult", Location = new System.Drawing.Point(12, 100), Size = new System.Drawing.Size(300, 36) };
            buttonAdd = new Button { Name = "buttonAdd", Text = "Add to Moodle", Location = new System.Drawing.Point(128, 140), Width = 100 };
            buttonClose = new Button { Name = "buttonClose", Text = "Close", Location = new System.Drawing.Point(235, 140), DialogResult = DialogResult.Cancel };
            buttonAdd.Click += buttonAdd_Click;
            Controls.AddRange(new Control[] { labelName, labelUsername, textUsername, labelPassword, textPassword, labelResult, buttonAdd, buttonClose });
            CancelButton = buttonClose;
            ClientSize = new System.Drawing.Size(324, 175);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Add User to Moodle";
        }
    }
}
