using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using SelnoVel.Stars;
using SelnoVel.Stars.DataImport;
using SelnoVel.Stars.Forms;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// The Excel student import of the student search. Under Mono its options dialog (WPF) cannot load, and the
    /// workbook is read through OleDb and the ACE provider, which Mono lacks: the workbook's sheets are given here as
    /// the tables the reader makes of them.
    /// </summary>
    public class StudentImportTests
    {
        [Fact]
        public void TheStudentSearchsImportActionReachesTheImportWhichStopsAtItsWpfOptionsDialogUnderMono()
        {
            using (new StarsForm(false, true))
            {
                // The constructor then binds the signed-in user's locations: the window is set up as far as its actions.
                var window = (StudentSearchWindow)FormatterServices.GetUninitializedObject(typeof(StudentSearchWindow));
                typeof(ActionsWindow).GetConstructor(Type.EmptyTypes).Invoke(window, null);
                foreach (string step in new[] { "InitializeComponent", "InitializeActionItems" })
                    typeof(StudentSearchWindow).GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, null);
                var import = (ActionButton)window.Controls.Find("Import Student Data", true).Single();
                Assert.Contains("WindowsFormsInteropDataImportWindowController", Assert.Throws<TypeLoadException>(() => import.PerformClick()).Message);
            }
        }

        [Fact]
        public void TheImportOffersTheChosenSheetsColumnsAndAsksAboutARowWithAnInvalidValue()
        {
            var workbook = new DataSet();
            workbook.Tables.Add("[Notes$]").Columns.Add("Note");
            DataTable sheet = workbook.Tables.Add("[Students$]");
            sheet.Columns.Add("Student No#");
            sheet.Columns.Add("Visa");
            sheet.Rows.Add("S1", "Student");
            sheet.Rows.Add("S2", "Tourist");
            var import = (ExcelStudentImport)FormatterServices.GetUninitializedObject(typeof(ExcelStudentImport));
            typeof(ExcelStudentImport).GetField("_data", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(import, workbook);
            import.TableSelectNeeded += (s, e) => e.SelectedTable = e.Tables.Single(t => t.Item1 == "Students");
            var errors = new List<string>();
            import.DataImportError += (s, e) => errors.Add(e.StudentNo + ": " + string.Join(", ", e.Errors));
            Globals.Configuration = new StarsConfiguration();
            using (new StarsForm(false, true))
            {
                ExcelImportOptions options = import.CreateOptionsModel();
                Assert.Equal(new[] { "Student No.", "Visa" }, options.Columns.Select(c => c.Name));
                options.MatchStudentNumberColumn = options.Columns[0];
                options.Columns[1].ImportAction = new ExcelImportCreateStudentVisaAction { DisplayName = "Visa Type", ColumnName = "TYPE_NO",
                    ValueConverter = new ExcelImportStringLookupConverter(new Dictionary<string, object> { ["Student"] = 1 }) };
                Assert.False(import.DoImport(options));
            }
            Assert.Equal(new[] { "S2: Invalid value 'Tourist' for Visa Type" }, errors);
        }
    }
}
