/*
 * Tests the auto-filter column and the row grouper on a DataGridView bound through a BindingSource
 * to a small fee table. The auto-filter column adds its own clause to whatever filter the
 * BindingSource already has, and later removes only that clause. The grouper replaces the grid's
 * data source with a list that puts a heading item before each group, and hands the original
 * source back when grouping is removed.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SelnoVel.Stars.Tests
{
    public class GridTests
    {
        /// <summary>A grid on a form, bound through a BindingSource to FEE (NAME, FEE_DEF_NO, GROUP_NO).</summary>
        private static (Form form, DataGridView grid, BindingSource source) Grid(DataGridViewColumn feeDefColumn)
        {
            var table = new DataTable("FEE");
            table.Columns.Add("NAME", typeof(string));
            table.Columns.Add("FEE_DEF_NO", typeof(int));
            table.Columns.Add("GROUP_NO", typeof(short));
            // Rows one and three share FEE_DEF_NO 2 and GROUP_NO 1. The last row has a null
            // GROUP_NO, which forms a group of its own.
            table.Rows.Add("Agent fee", 2, 1);
            table.Rows.Add("Tuition", 1, 2);
            table.Rows.Add("Another agent fee", 2, 1);
            table.Rows.Add("Airport", 3, null);
            var form = new Form();
            // With column generation off, only the two added columns appear. Without the new-row
            // placeholder, Rows.Count equals the number of data rows.
            var grid = new DataGridView { AutoGenerateColumns = false, AllowUserToAddRows = false };
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "NAME", Name = "NAME" });
            // Whatever column the test passes in is bound to FEE_DEF_NO.
            feeDefColumn.DataPropertyName = "FEE_DEF_NO";
            grid.Columns.Add(feeDefColumn);
            form.Controls.Add(grid);
            var source = new BindingSource { DataSource = table };
            grid.DataSource = source;
            // The form is shown so that the grid creates its rows.
            form.Show();
            return (form, grid, source);
        }

        [Fact]
        public void AutoFilterColumnFiltersBesideTheWindowsOwnFilterAndTakesOnlyItsPartAway()
        {
            var column = new DataGridViewAutoFilterTextBoxColumn();
            var (form, grid, source) = Grid(column);
            using (form)
            {
                source.Filter = "NAME LIKE '%fee'";
                column.SetFilter("2");
                // The existing filter is wrapped in parentheses and joined with AND. Value 2
                // matches both agent-fee rows, and both end in "fee", so two rows remain.
                Assert.Equal("(NAME LIKE '%fee') AND [FEE_DEF_NO] = '2'", source.Filter);
                Assert.Equal(2, source.Count);

                column.SetFilter("1");
                // Tuition is the only row with FEE_DEF_NO 1, and it does not match LIKE '%fee', so
                // no rows remain.
                Assert.Empty(source);

                // Passing null removes only the column's clause and restores the earlier filter
                // text.
                column.SetFilter(null);
                Assert.Equal("NAME LIKE '%fee'", source.Filter);
                Assert.Equal(2, source.Count);
            }
        }

        [Fact]
        public void AutoFilterColumnKeepsAFilterTheWindowReplacedItsOwnWith()
        {
            var column = new DataGridViewAutoFilterTextBoxColumn();
            var (form, grid, source) = Grid(column);
            using (form)
            {
                column.SetFilter("2");
                source.Filter = "NAME = 'Tuition'";
                // The window's filter has replaced the column's clause, so clearing finds nothing
                // of the column's own to remove and leaves the filter unchanged.
                column.SetFilter(null);
                Assert.Equal("NAME = 'Tuition'", source.Filter);
            }
        }

        [Fact]
        public void GrouperPutsAHeadingAboveEachKeysRowsInFirstSeenOrderAndRemovingGivesTheSourceBack()
        {
            var (form, grid, source) = Grid(new DataGridViewTextBoxColumn());
            using (form)
            using (var grouper = new DataGridViewGrouper(grid))
            {
                grouper.SetGroupOn("GROUP_NO");
                var items = grid.Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).ToList();
                // Four data rows plus three headings, for group 1, group 2 and the null group.
                Assert.Equal(7, items.Count);
                var headings = items.OfType<IGroupRow>().ToList();
                // Groups follow the order in which their keys first appear in the source: 1 in row
                // one, 2 in row two, and null last.
                Assert.Equal(new object[] { (short)1, (short)2, null }, headings.Select(h => h.Value));
                Assert.Equal(new[] { "Agent fee", "Another agent fee" },
                    headings[0].Rows.Cast<DataRowView>().Select(r => (string)r["NAME"]));
                // The order is heading 1, Agent fee, Another agent fee, then heading 2 at index 3,
                // Tuition, heading null and Airport.
                Assert.Same(headings[1], items[3]);
                // The heading text combines the column name, the group value and the row count in
                // parentheses.
                Assert.Equal("GROUP_NO: 1 (2)", grid.Rows[0].Cells[0].FormattedValue);

                grouper.RemoveGrouping();
                // The very same BindingSource comes back, with its four original rows.
                Assert.Same(source, grid.DataSource);
                Assert.Equal(4, grid.Rows.Count);
            }
        }

        [Fact]
        public void GrouperRegroupsWhenTheSourceChanges()
        {
            var (form, grid, source) = Grid(new DataGridViewTextBoxColumn());
            using (form)
            using (var grouper = new DataGridViewGrouper(grid) { ShowCount = false, ShowGroupName = false })
            {
                grouper.SetGroupOn("GROUP_NO");
                // The handler sets each heading's text, turning a null group value into "(None)".
                grouper.DisplayGroup += (s, e) => e.DisplayValue = e.Value == null ? "(None)" : "Group " + e.Value;
                ((DataTable)source.DataSource).Rows.Add("Homestay", 4, 2);
                var headings = grid.Rows.Cast<DataGridViewRow>().Where(r => r.DataBoundItem is IGroupRow).ToList();
                // The new Homestay row joins group 2, which now holds two rows.
                Assert.Equal(2, ((IGroupRow)headings[1].DataBoundItem).Rows.Count);
                Assert.Equal("(None)", headings[2].Cells[0].FormattedValue);
            }
        }
    }
}
