/*
 * Tests the pick and edit popups. It covers the agent search over an in-memory AGENT table, the
 * course search refusing an empty course list, and the student name editor's cancel. The agent
 * popup is placed on a shown form so that its bound grid gets a binding context and fills its
 * rows.
 */
using System.Data;
using System.Windows.Forms;
using SelnoVel.Stars;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Forms.Popups;
using Xunit;

namespace Dialogs.Tests
{
    public class PopupTests
    {
        private static DataTable Agents()
        {
            var agents = new DataTable("AGENT");
            agents.Columns.Add("AGENT_NO", typeof(int));
            agents.Columns.Add("CODE", typeof(string));
            agents.Columns.Add("AGENT_NAME", typeof(string));
            agents.Columns.Add("COUNTRY_NO", typeof(int));
            // Agent 1's name contains the wildcard characters '[' and '%', which the last checks
            // use to prove that the search matches them literally.
            agents.Rows.Add(1, "DIR", "Direct [50%]", 1);
            agents.Rows.Add(7, "GLB", "Global Study", 2);
            agents.Rows.Add(9, "GLX", "Galaxy Education", 3);
            return agents;
        }

        [Fact]
        public void AgentSearch_filters_by_code_and_country_and_leaves_out_agent_1_unless_showAll()
        {
            using (var form = new Form())
            {
                var popup = new AgentSearchPopup(Agents());
                form.Controls.Add(popup);
                form.Show();
                var grid = (DataGridView)popup.Controls.Find("dataGrid", true)[0];
                // Three agents are loaded but only two rows show, because agent 1 is left out
                // without showAll.
                Assert.Equal(2, grid.Rows.Count);

                // "gl" keeps both GLB and GLX, so the code match ignores case.
                popup.SearchCode = "gl";
                Assert.Equal(2, grid.Rows.Count);
                popup.SearchCountry = 3;
                // Adding the country filter for 3 leaves only GLX, and SelectedAgent is expected
                // to be its number, 9.
                Assert.Equal(9, popup.SelectedAgent);

                // Wildcard characters typed in the search match themselves.
                popup.SearchCountry = null;
                // With the country filter cleared, the search holds only the literal text. Agent 1
                // is hidden, so no row matches and SelectedAgent is null.
                popup.SearchCode = "[50%]";
                Assert.Null(popup.SelectedAgent);
            }
            using (var form = new Form())
            {
                // With showAll, the same text finds agent 1, whose code DIR does not contain it.
                // The search must therefore also match the name, taking the brackets and percent
                // sign literally.
                var popup = new AgentSearchPopup(Agents(), showAll: true) { SearchCode = "[50%]" };
                form.Controls.Add(popup);
                form.Show();
                Assert.Equal(1, popup.SelectedAgent);
            }
        }

        [Fact]
        public void CourseSearch_refuses_an_empty_course_list()
        {
            // An empty CourseSimple data set holds no courses, so the constructor throws
            // NoFeesException instead of opening an empty list.
            Assert.Throws<NoFeesException>(() => new CourseSearchPopup(new CourseSimple()));
        }
    
        [Fact]
        public void StudentNameEditor_cancel_puts_the_name_back()
        {
            var students = new StudentDetail().STUDENT;
            var student = students.NewSTUDENTRow();
            student.STUD_NO = 1;
            student.FNAME = "Ann";
            student.LNAME = "Lee";
            students.Rows.Add(student);
            using (var editor = new StudentNameEditor())
            {
                var source = new BindingSource(students, null);
                // The BindingSource's current item is the only student row, so the editor edits
                // that row.
                editor.Bind(source);
                editor.Show();
                // The name is changed on the row after the editor has shown. Cancel is expected to
                // restore the value the row had at that point.
                student.FNAME = "Anna";
                ((Button)editor.Controls.Find("buttonCancel", true)[0]).PerformClick();
                Assert.Equal("Ann", student.FNAME);
            }
        }
    }
}
