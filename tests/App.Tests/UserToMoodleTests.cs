using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using SelnoVel.Stars;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Forms;
using SelnoVel.Stars.Forms.Dialogs;
using Stars.Stubs.Moodle;
using Stars.Tests;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// Users search > Add to Moodle against the Moodle stand-in. The window's constructor reads the user from the
    /// database, so the user row is given to it; the lookup is the class details dialog's, by the teacher's email.
    /// </summary>
    public class UserToMoodleTests
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic;

        [Fact]
        public void UserToMoodleAddsTwoUsersWhomALookupByEmailThenFinds()
        {
            string dataFile = Path.GetTempFileName();
            File.WriteAllText(dataFile, "{}");
            int port = Ports.Free();
            Globals.Configuration = new StarsConfiguration { __MoodleAPILink = "http://127.0.0.1:" + port, __MoodleAccessToken = "secret", MoodleType = "Standard" };
            // The class details dialog reads the Moodle address once, maybe while another test's configuration was set.
            typeof(LanguageClassDetailsDialog).GetField("_apilink", Members).SetValue(null, Globals.Configuration.__MoodleAPILink);
            typeof(LanguageClassDetailsDialog).GetField("_token", Members).SetValue(null, "secret");
            var emails = new[] { "Ann.Lee@example.com", "bo@example.com" };
            using (var server = new MoodleServer(port, "secret", dataFile))
            using (var closer = new Timer { Interval = 200, Enabled = true })
            {
                closer.Tick += (s, e) => Application.OpenForms.OfType<Form>().Where(f => !(f is UserToMoodle)).ToList().ForEach(f => f.Close());
                foreach (string email in emails)
                {
                    var user = (UserDetail.USERSRow)new UserDetail().USERS.NewRow();
                    user.FNAME = email.Substring(0, 2);
                    user.LNAME = "Teacher";
                    using (var window = (UserToMoodle)FormatterServices.GetUninitializedObject(typeof(UserToMoodle)))
                    {
                        typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(window, null);
                        typeof(UserToMoodle).GetField("_user", Members).SetValue(window, user);
                        typeof(UserToMoodle).GetField("_email", Members).SetValue(window, email);
                        typeof(UserToMoodle).GetMethod("buttonAdd_Click", Members).Invoke(window, new object[] { null, EventArgs.Empty });
                        Assert.Equal(DialogResult.OK, window.DialogResult);
                    }
                }
                var ids = emails.Select(email =>
                {
                    var args = new object[] { "core_user_get_users_by_field", "field=email&values[0]=" + Uri.EscapeDataString(email), null };
                    var answer = (string)typeof(LanguageClassDetailsDialog).GetMethod("RestCall", Members).Invoke(null, args);
                    return Assert.Single(new JavaScriptSerializer().Deserialize<List<StudentDetailsWindow.MoodleCreateUserResponse>>(answer)).id;
                });
                Assert.Equal(2, ids.Distinct().Count());
                // Each new account has a password of its own.
                var data = (Newtonsoft.Json.Linq.JObject)typeof(MoodleServer).GetField("data", Members).GetValue(server);
                Assert.Equal(2, data["users"].Select(u => (string)u["password"]).Distinct().Count());
            }
            File.Delete(dataFile);
        }

        /// <summary>
        /// The language enrolment search's Moodle sync (ProcessMoodle) first opens the enrolment details window, which
        /// reads the database, so it cannot run here; the user that its compiled code enrols in the course of the
        /// enrolment's name is read instead: the Moodle id that CheckForExistance1 has just set, for a new student and
        /// for one already in Moodle alike.
        /// </summary>
        [Fact]
        public void LanguageEnrolmentSyncEnrolsTheUserThatTheLookupFound()
        {
            MethodInfo moveNext = typeof(LanguageEnrolmentSearchWindow).GetMethod("ProcessMoodle").GetCustomAttribute<AsyncStateMachineAttribute>().StateMachineType.GetMethod("MoveNext", Members);
            byte[] il = moveNext.GetMethodBody().GetILAsByteArray();
            int Token(int at) => BitConverter.ToInt32(il, at);
            int enrol = Enumerable.Range(0, il.Length - 4).First(i => il[i] == 0x72 && il[i + 4] == 0x70 && moveNext.Module.ResolveString(Token(i + 1)) == "enrolments[0][userid]=");
            // The fields that the instructions after the text read (ldfld): the window, then its field holding the user id.
            var read = Enumerable.Range(enrol + 5, 16).Where(i => il[i] == 0x7B && il[i + 4] == 0x04).Select(i => moveNext.Module.ResolveField(Token(i + 1)).Name);
            Assert.Contains("userIDMoodle", read);
        }
    }
}
