using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using SelnoVel.Stars;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Forms;
using Xunit;

namespace App.Tests
{
    /// <summary>The language enrolment search's email to the selected enrolments, past the window's constructor, which reads the database.</summary>
    public class LanguageEnrolmentEmailTests
    {
        /// <summary>
        /// An agency student and a direct one are emailed to the agent, and the user has the direct student addressed
        /// instead. That student has no email of their own, only a counselor's on the enrolment, so the student is
        /// listed as having no address rather than the counselor being written to under the student's name.
        /// </summary>
        [Fact]
        public void ADirectStudentAddressedInsteadOfTheAgentIsWrittenToAtTheirOwnEmail()
        {
            // The window's static fields read the configuration.
            Globals.Configuration = new StarsConfiguration();
            var enrolments = new LanguageEnrolSimple().LANGUAGE_ENROL_SIMPLE;
            void Enrolment(int enrolNo, int agentNo, string fname, string email)
            {
                var row = (LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow)enrolments.NewRow();
                row["ENROL_NO"] = enrolNo;
                row.STUD_NO = enrolNo;
                row.FNAME = fname;
                row.LNAME = "Lee";
                row.EMAIL = email;
                row.AGENT_NO = agentNo;
                row.AGENT_NAME = "Go Study";
                row.AGENT_EMAIL = "office@gostudy.example";
                row.EMP_FullName = "Kim Park";
                row.EMP_EMAIL = "kim@gostudy.example";
                row.ST_DATE = new DateTime(2026, 1, 5);
                row.END_DATE = new DateTime(2026, 3, 27);
                enrolments.Rows.Add(row);
            }
            Enrolment(1, 7, "Ann", "ann@student.example");
            Enrolment(2, 1, "Bo", "");
            var missing = new List<string>();

            WindowMembers.OnItsOwnThread(() =>
            {
                using (var window = (LanguageEnrolmentSearchWindow)FormatterServices.GetUninitializedObject(typeof(LanguageEnrolmentSearchWindow)))
                using (var answer = new Timer { Interval = 200, Enabled = true })
                {
                    typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(window, null);
                    // As the window's designer sets its grid.
                    var grid = new StarsDataGridView { SelectionMode = DataGridViewSelectionMode.FullRowSelect, AllowUserToAddRows = false };
                    window.Controls.Add(grid);
                    grid.DataSource = enrolments;
                    grid.SelectAll();
                    WindowMembers.Set(window, "dataGrid", grid);
                    answer.Tick += (s, e) =>
                    {
                        foreach (Form form in Application.OpenForms.OfType<Form>().Where(f => f != window).ToList())
                            if (form.Controls.Find("buttonTarget1", true).FirstOrDefault() is Button agent)
                                agent.PerformClick();
                            else if (form.Text == "Send Email")
                                form.DialogResult = DialogResult.Yes;
                            else
                            {
                                if (form.Text == "Send Mail - Missing Email Addresses")
                                    missing.Add((string)WindowMembers.Field(form, "msgbox_text"));
                                // Then Outlook, which is not installed here, is reported.
                                form.DialogResult = DialogResult.No;
                            }
                    };

                    WindowMembers.Run(window, "NewEmail");
                }
            });

            Assert.Contains("• Lee, Bo", Assert.Single(missing));
        }
    }
}
