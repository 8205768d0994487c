/*
 * Checks that the student diary window, built on a fresh configuration, offers as categories only
 * the lookup codes of the student diary's lookup type.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using SelnoVel.Stars;
using SelnoVel.Stars.Forms;
using Xunit;
using static SelnoVel.Stars.StarsConfiguration.DataAbstraction;

namespace App.Tests
{
    /// <summary>The diary search windows, built as the menu opens them; they read no database until Search.</summary>
    public class DiaryWindowTests
    {
        private static void AddCategory(int lookupType, string name)
        {
            DataRow row = Globals.Configuration.DataTables.LOOKUP_CODE.NewRow();
            row["LOOKUP_TYPE_NO"] = lookupType;
            row["NAME"] = name;
            Globals.Configuration.DataTables.LOOKUP_CODE.Rows.Add(row);
        }

        [Fact]
        public void TheStudentDiaryOffersTheStudentDiaryCategories()
        {
            Globals.Configuration = new StarsConfiguration();
            // A row of another lookup type is added, so the check shows those rows are filtered
            // out rather than just absent.
            AddCategory(1, "Agent call");
            AddCategory(3, "Student call");
            using (new StarsForm(false, true))
            using (var window = new DiaryStudentWindow())
            {
                // The field is looked up on DiaryAgentWindow, the class that declares it; reading
                // it from a DiaryStudentWindow works only because that window is one.
                var categories = (CheckedComboBoxListSelectionWrapper<CategoryInfo>)((CheckedComboBox)typeof(DiaryAgentWindow).GetField("comboCategory", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window)).DataSource;
                Assert.Equal(new[] { "Student call" }, categories.Select(category => category.Item.NAME));
            }
        }
    }
}
