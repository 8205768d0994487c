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
            agents.Rows.Add(1, "DIR", "Direct [50%]", 1);
            agents.Rows.Add(7, "GLB", "Global Study", 2);
            agents.Rows.Add(9, "GLX", "Galaxy Education", 3);
            return agents;
        }

        [Fact]
        public void AgentSearch_lists_nothing_until_searched_and_gives_back_the_agent_chosen()
        {
            using (var form = new Form())
            {
                var popup = new AgentSearchPopup(Agents());
                form.Controls.Add(popup);
                form.Show();
                var grid = (DataGridView)popup.Controls.Find("dataGrid", true)[0];
                Assert.Equal(0, grid.Rows.Count);
                Assert.Null(popup.SelectedAgent);

                popup.SearchCode = "gl";
                Assert.Equal(2, grid.Rows.Count);
                popup.SearchCountry = 3;
                Assert.Equal(9, popup.SelectedAgent);

                // Wildcard characters typed in the search match themselves.
                popup.SearchCountry = null;
                popup.SearchCode = "[50%]";
                Assert.Equal(1, popup.SelectedAgent);
            }
        }

        [Fact]
        public void AgentSearch_with_showAll_lists_every_agent_at_once()
        {
            using (var form = new Form())
            {
                var popup = new AgentSearchPopup(Agents(), showAll: true);
                form.Controls.Add(popup);
                form.Show();
                Assert.Equal(3, ((DataGridView)popup.Controls.Find("dataGrid", true)[0]).Rows.Count);
            }
        }

        [Fact]
        public void CourseSearch_refuses_an_empty_course_list()
        {
            Assert.Throws<NoFeesException>(() => new CourseSearchPopup(new CourseSimple()));
        }
    }
}
