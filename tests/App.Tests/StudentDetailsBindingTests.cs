/*
 * Builds the student details window on an object created without its constructor. It runs the
 * ActionsWindow base constructor, InitializeComponent and, by name through WindowMembers, the load
 * steps that need no database, with _studentNo and _nameEditor set by hand first. Lookup rows go
 * into the global configuration and student rows into the designer's StudentDetail DataSet, which
 * the window's bindings read. The test then checks, in turn, the grid, page and panel layout with
 * its column bindings, the shroud over each grid, the values each control and grid shows, and that
 * edits through the controls end up in the STUDENT row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using SelnoVel.Stars;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Forms;
using SelnoVel.Stars.Forms.Popups;
using Xunit;
using static App.Tests.WindowMembers;

namespace App.Tests
{
    /// <summary>
    /// The student details window puts each grid on its own tab inside that tab's shroudable panel, shows the student
    /// filled by hand through its designer's bindings and takes edits back into the row its save writes. Its constructor
    /// fills the DataSet from SQL Server, so the test runs the designer code and the load steps that read no database.
    /// </summary>
    public class StudentDetailsBindingTests
    {
        /// <summary>
        /// Only the named columns are set and the rest keep their defaults; Rows.Add enforces the
        /// table's constraints, so a missing non-null column or a repeated key fails the test at
        /// this call.
        /// </summary>
        private static void Add(DataTable table, params (string Column, object Value)[] values)
        {
            DataRow row = table.NewRow();
            foreach (var (column, value) in values)
                row[column] = value;
            table.Rows.Add(row);
        }

        /// <summary>A grid's cell values in one column, named by the table column it shows.</summary>
        private static object[] Shown(object window, string grid, string column)
        {
            // Columns are matched by DataPropertyName, not by column name, and Single throws when
            // no column or more than one column shows that table column.
            var view = (DataGridView)Field(window, grid);
            DataGridViewColumn shown = view.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == column);
            // Values are read from every row of the grid, in display order.
            return view.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[shown.Index].Value).ToArray();
        }

        private static IEnumerable<Control> Parents(Control control)
        {
            // Starts at the immediate parent, so the control itself is never yielded, and ends at
            // the top-level form.
            for (Control parent = control.Parent; parent != null; parent = parent.Parent)
                yield return parent;
        }

        [Fact]
        public void EachGridSitsOnItsPageAndTheStudentIsShownAndSaved()
        {
            // A new configuration holds the lookup rows that the window's combo boxes and grids
            // resolve against, such as country 392, language 5 and visa type 80 used by the
            // student rows below.
            Globals.Configuration = new StarsConfiguration();
            SystemConfiguration lists = Globals.Configuration.DataTables;
            Add(lists.COUNTRY, ("COUNTRY_NO", 36), ("COUNTRY_NAME", "Australia"));
            Add(lists.COUNTRY, ("COUNTRY_NO", 392), ("COUNTRY_NAME", "Japan"));
            Add(lists.LANGUAGE, ("LANGUAGE_NO", 5), ("LANGUAGE_DESC", "Japanese"));
            Add(lists.LOOKUP_CODE, ("LOOKUP_CODE_NO", 80), ("NAME", "Student Visa"));
            Add(lists.LOOKUP_CODE, ("LOOKUP_CODE_NO", 81), ("NAME", "Enquiry"));
            using (new StarsForm(false, true))
            using (var window = (StudentDetailsWindow)FormatterServices.GetUninitializedObject(typeof(StudentDetailsWindow)))
            {
                // GetUninitializedObject leaves every field unset, so the base constructor is run
                // on the same object to give it working form state before the designer code builds
                // the controls.
                typeof(ActionsWindow).GetConstructor(Type.EmptyTypes).Invoke(window, null);
                // Set by hand in place of the constructor; the nullable 7 is the STUD_NO that
                // every student row added below uses.
                Set(window, "_studentNo", (int?)7);
                Set(window, "_nameEditor", new StudentNameEditor());
                Run(window, "InitializeComponent");
                // The designer creates this typed DataSet, and every row the test adds goes into
                // it, so the bound controls and grids show those rows.
                var data = (StudentDetail)Field(window, "studentDetail");

                // Each grid on the page its name names, inside that page's shroudable panel, which fills the page; its
                // columns are its own table's (the provider column of the payments is filled by the window's code).
                var grids = new[]
                {
                    ("EnrolmentsData", "EnrolmentsPage", "EnrollmentsShroudablePanel"), ("OffersData", "OffersPage", "OffersShroudablePanel"),
                    ("DiaryData", "DiaryPage", "DiaryShroudablePanel"), ("AddressContactsData", "AddressPage", null),
                    ("HomestayPlacementsData", "HomestayPage", "AccomShroudablePanel"), ("HomestayPaymentsGrid", "HomestayPage", "AccomShroudablePanel"),
                    ("AirportData", "AirportPage", "AirportShroudablePanel"), ("VisaData", "VisaPage", "VisaShroudablePanel"),
                    ("COEData", "VisaPage", "VisaShroudablePanel"), ("InsuranceData", "InsurancePage", "InsuranceShroudablePanel"),
                    ("AttendanceWarningDataGridView", "AttendanceWarningTabPage", null),
                };
                foreach (var (name, page, panel) in grids)
                {
                    var grid = (DataGridView)Field(window, name);
                    // The first TabPage found going up is the grid's nearest page, so a grid
                    // nested in the wrong page fails even when that page sits inside the expected
                    // one.
                    Assert.Same(Field(window, page), Parents(grid).OfType<TabPage>().First());
                    // The address grid and the attendance warning grid have no shroudable panel,
                    // so only their page is checked.
                    if (panel != null)
                    {
                        var shroudable = (ShroudablePanel)Field(window, panel);
                        Assert.Contains(shroudable, Parents(grid));
                        // The panel must be a direct child of the page and fill it.
                        Assert.Same(Field(window, page), shroudable.Parent);
                        Assert.Equal(DockStyle.Fill, shroudable.Dock);
                    }
                    // The grid's DataSource is a BindingSource whose DataMember names a table of
                    // the DataSet; every column except PayProviderNameColumn must bind to a column
                    // of that table, and the failure message names the grid and column.
                    DataTable table = data.Tables[((BindingSource)grid.DataSource).DataMember];
                    foreach (DataGridViewColumn column in grid.Columns)
                        Assert.True(column.Name == "PayProviderNameColumn" || table.Columns.Contains(column.DataPropertyName), name + "." + column.Name);
                }
                // The surveys page has a shroudable panel and no grid; its flow layout is checked
                // as the panel's direct child instead.
                Assert.Same(Field(window, "SurveysPage"), ((Control)Field(window, "SurveysShroudablePanel")).Parent);
                Assert.Same(Field(window, "SurveysShroudablePanel"), ((Control)Field(window, "SurveysFlowLayout")).Parent);

                // The columns the window's code looks up by name, in the grid that looks them up.
                var named = new Dictionary<string, string[]>
                {
                    ["EnrolmentsData"] = new[] { "lOCATIONNODataGridViewTextBoxColumn", "sTATUSNODataGridViewTextBoxColumn3", "eNDDATEDataGridViewTextBoxColumn", "CRSE_LENDataGridViewTextBoxColumn", "BALANCEColumn" }
                        .Concat(Enumerable.Range(1, 8).Select(i => "cLASS" + i + "NAMEDataGridViewTextBoxColumn")).ToArray(),
                    ["HomestayPlacementsData"] = new[] { "LOCATION_NOTextBoxColumn" },
                    ["HomestayPaymentsGrid"] = new[] { "PayProviderNameColumn" },
                    ["DiaryData"] = new[] { "cATEGORYNODataGridViewTextBoxColumn" },
                    ["VisaData"] = new[] { "TYPE_NO" },
                };
                foreach (var grid in named)
                    foreach (string column in grid.Value)
                        Assert.NotNull(((DataGridView)Field(window, grid.Key)).Columns[column]);

                // The constructor's steps up to Populate that read no database, then what Populate's fills leave for student 7.
                Run(window, "InitializeActionItems", "InitializeConfigBindings", "InitializeOtherBindings", "InitializeGroupings");
                // STUD_NO 7 matches _studentNo, CUSTOMER_NO 70 is the key the diary rows use, and
                // COUNTRY_NO 392 and LANGUAGE_NO 5 match the lookup rows added earlier.
                Add(data.STUDENT, ("STUD_NO", 7), ("CUSTOMER_NO", 70), ("EXT_STN", "S1001"), ("FNAME", "Jo"), ("MNAME", ""), ("LNAME", "Park"),
                    ("NICKNAME", "Joey"), ("GENDER", "Female"), ("OS", (short)1), ("DOB", new DateTime(2001, 5, 4)), ("COUNTRY_NO", 392),
                    ("O_COUNTRY_NO", 392), ("LANGUAGE_NO", 5), ("POST_TO", (short)1), ("LADDR1", "12 Beach Rd"), ("LSUB", "Manly"),
                    ("OADDR1", "3-1 Chuo"), ("OSUB", "Osaka"), ("MOBILE", "0400 111 222"), ("EMAIL", "jo@example.com"), ("NOTES", ""),
                    ("CUSTOM_1", "Blue"), ("WHO_DATE", new DateTime(2024, 1, 2, 3, 4, 0, DateTimeKind.Utc)), ("AVETMISS_DISABILITIES", (short)0),
                    ("AVETMISS_PRIOR_EDUCATIONS", (short)0), ("AVETMISS_STATE", (short)1), ("AVETMISS_USI", "USI0007"),
                    ("NZQA_NSN", "NSN77"));
                // Two rows go into each child table so each grid has two values to compare; the
                // key bases keep the numbers apart, e.g. enrolments 101 and 102, and the
                // attendance letters point at those same enrolment numbers.
                for (int i = 1; i <= 2; i++)
                {
                    Add(data.ENROL_SIMPLE, ("ENROL_NO", 100 + i), ("STUD_NO", 7), ("COURSE_NAME", "English " + i), ("CRT_TYPE", 2), ("ST_DATE", new DateTime(2024, i, 1)),
                        ("CRSE_LEN", 4), ("MODULE_COUNT", 0), ("STATUS_NO", 2), ("COURSE_CODE", "GE" + i), ("AGENT_NAME", "Far Travel"));
                    Add(data.OFFER, ("OFFER_NO", 40 + i), ("STUD_NO", 7), ("OFFER_DATE", new DateTime(2023, 12, i)), ("STATUS_NO", 1), ("AGENT_NAME", "Agent " + i));
                    // Diary rows are keyed by CUSTOMER_NO 70 rather than STUD_NO; CATEGORY_NO 81
                    // is the Enquiry lookup code.
                    Add(data.DIARY, ("DIARY_NO", 50 + i), ("CUSTOMER_NO", 70), ("DIARY_DATE", new DateTime(2024, 2, i)), ("ATTENTION", false), ("CATEGORY_NO", 81),
                        ("SUMMARY", "Call " + i), ("USER_NO", 1), ("WHO_DATE", new DateTime(2024, 2, i)));
                    Add(data.CONTACTS, ("CONTACT_NO", 60 + i), ("STUD_NO", 7), ("NAME", "Parent " + i), ("PHONE1", "555-000" + i));
                    Add(data.HOMESTAY, ("HOMESTAY_NO", 70 + i), ("STUD_NO", 7), ("FAMILY_NAME", "Smith " + i), ("BED_DESC", "Room " + i), ("FROM_DATE", new DateTime(2024, i, 1)));
                    Add(data.HOMESTAY_PAYMENTS, ("HOMESTAY_PAY_NO", 80 + i), ("STUD_NO", 7), ("FAMILY_NO", 9), ("FAMILY_NAME", "Smith"), ("FIRST_NAMES", "Ann"),
                        ("PAY_DATE", new DateTime(2024, 3, i)), ("PAID", false), ("NET_AMOUNT", 100m * i));
                    Add(data.AIRPORT, ("APU_NO", 90 + i), ("STUD_NO", 7), ("APU_DATE", new DateTime(2024, 1, i)), ("FLIGHT", "QF" + i), ("STATUS_NO", (short)1));
                    // VISA_TYPE 80 is the Student Visa lookup code added at the start.
                    Add(data.VISA, ("CUSTOMER_VISA_NO", 110 + i), ("STUD_NO", 7), ("VISA_TYPE", 80), ("VISA_NO", "V-" + i), ("FROM_DATE", new DateTime(2024, 1, i)));
                    Add(data.ATTEND_TRACKING, ("ATTEND_TRACKING_NO", 120 + i), ("STUD_NO", 7), ("CODE", "CoE-" + i), ("STATUS_NO", 1), ("CURRENT_PERCENT", 90m + i));
                    Add(data.INSURANCE, ("CUSTOMER_INSURANCE_NO", 130 + i), ("STUD_NO", 7), ("DISPLAY_NAME", "OSHC " + i), ("FROM_DATE", new DateTime(2024, 1, i)));
                    Add(data.ListStudentSentAttendanceLetters, ("LetterLevel", i), ("EnrolNo", 100 + i), ("Description", "Warning " + i), ("DateSent", new DateTime(2024, 4, i)));
                }
                // AcceptChanges leaves every row Unchanged, so the Modified state checked at the
                // end can only come from the edits made through the controls.
                data.AcceptChanges();
                // Run after the rows exist because these steps read the filled tables;
                // SetSNameText and SetCaption set the name box and the window caption checked
                // below.
                Run(window, "LoadBitFlagComboBoxes", "SetSNameText", "SetCaption", "PopulateDetailsPageUnboundControls", "CheckVisaWarning", "ClearUnwantedSelections", "SetColumnHeaders");
                // Showing the window creates the control handles and lays the controls out, which
                // the shroud bounds and the bound values below depend on.
                window.Show();
                var tabs = (TabControl)Field(window, "tabControl1");

                // Each panel's shroud, shown as the window's loads show it, lies over its grid.
                foreach (var (name, page, panel) in grids.Where(g => g.Item3 != null))
                {
                    var shroudable = (ShroudablePanel)Field(window, panel);
                    var grid = (DataGridView)Field(window, name);
                    // The page is selected first so its controls are laid out and visible before
                    // the shroud is measured.
                    tabs.SelectedTab = (TabPage)Field(window, page);
                    shroudable.ShroudVisible = true;
                    // The shroud is taken as the panel's first child control.
                    Control shroud = shroudable.Controls[0];
                    // Adds each parent's Location to the grid's, up to but not including the
                    // panel, which gives the grid's position in the panel's coordinates; a grid at
                    // (4, 4) inside a group at (10, 20) yields (14, 24).
                    Point at = Parents(grid).TakeWhile(p => p != shroudable).Aggregate(grid.Location, (p, c) => p + (Size)c.Location);
                    // The shroud must be visible and cover the whole grid rectangle, and the grid
                    // must be disabled; the grid's name is the failure message.
                    Assert.True(shroud.Visible && shroud.Bounds.Contains(new Rectangle(at, grid.Size)) && !grid.Enabled, name);
                    // Hidden again so the next page, and the edits further down, run with the grid
                    // enabled.
                    shroudable.ShroudVisible = false;
                }

                // Two or more values of each part of the student.
                Assert.Equal("Student Details - S1001 (Park, Jo)", window.Text);
                Assert.Equal("S1001", ((TextBox)Field(window, "DetailsSNo")).Text);
                // The last and first names are joined as "Park, Jo", the same form the caption
                // uses.
                Assert.Equal("Park, Jo", ((TextBox)Field(window, "DetailsSName")).Text);
                Assert.Equal("Joey", ((TextBox)Field(window, "DetailsNickname")).Text);
                Assert.Equal("Female", ((ComboBox)Field(window, "DetailsGender")).SelectedItem);
                Assert.Equal(new DateTime(2001, 5, 4), ((DateTimePicker)Field(window, "DetailsDOB")).Value.Date);
                // SelectedValue is the COUNTRY_NO 392 taken from the bound student row, and it
                // compares equal as a boxed int.
                Assert.Equal(392, ((ComboBox)Field(window, "DetailsCitizenship")).SelectedValue);
                Assert.Equal("jo@example.com", ((TextBox)Field(window, "DetailsEmail")).Text);
                Assert.Equal(new[] { "12 Beach Rd", "Manly", "3-1 Chuo", "Osaka" },
                    new[] { "AddressLocalLine1", "AddressLocalCity", "AddressOtherLine1", "AddressOtherCity" }.Select(n => ((TextBox)Field(window, n)).Text));
                Assert.Equal(new object[] { "Parent 1", "Parent 2" }, Shown(window, "AddressContactsData", "NAME"));
                Assert.Equal(new object[] { "GE1", "GE2" }, Shown(window, "EnrolmentsData", "COURSE_CODE"));
                Assert.Equal(new object[] { "English 1", "English 2" }, Shown(window, "EnrolmentsData", "COURSE_NAME"));
                Assert.Equal(new object[] { 41, 42 }, Shown(window, "OffersData", "OFFER_NO"));
                Assert.Equal(new object[] { "Agent 1", "Agent 2" }, Shown(window, "OffersData", "AGENT_NAME"));
                Assert.Equal(new object[] { "Call 1", "Call 2" }, Shown(window, "DiaryData", "SUMMARY"));
                Assert.Equal(new object[] { "Smith 1", "Smith 2" }, Shown(window, "HomestayPlacementsData", "FAMILY_NAME"));
                Assert.Equal(new object[] { "Room 1", "Room 2" }, Shown(window, "HomestayPlacementsData", "BED_DESC"));
                // Skip(1) leaves out the grid's first row, so only the two NET_AMOUNT values, 100
                // and 200 from 100m * i, are compared.
                Assert.Equal(new object[] { 100m, 200m }, Shown(window, "HomestayPaymentsGrid", "NET_AMOUNT").Skip(1));
                Assert.Equal(new object[] { "QF1", "QF2" }, Shown(window, "AirportData", "FLIGHT"));
                Assert.Equal(new object[] { "V-1", "V-2" }, Shown(window, "VisaData", "VISA_NO"));
                Assert.Equal(new object[] { "CoE-1", "CoE-2" }, Shown(window, "COEData", "CODE"));
                Assert.Equal(new object[] { "OSHC 1", "OSHC 2" }, Shown(window, "InsuranceData", "DISPLAY_NAME"));
                Assert.Equal(new object[] { "Warning 1", "Warning 2" }, Shown(window, "AttendanceWarningDataGridView", "Description"));
                // The combo's value is a boxed short, so the expected value is cast to short for
                // Equal to match it.
                Assert.Equal((short)1, ((ComboBox)Field(window, "comboAvetmissState")).SelectedValue);
                Assert.Equal("USI0007", ((TextBox)Field(window, "AvetmissUniqueStudentIdentifier")).Text);
                Assert.Equal("NSN77", ((TextBox)Field(window, "textLanvaviaNsn")).Text);

                // An address and a custom field edited on their pages; clicking Save moves the focus off the edited boxes,
                // and the save then ends the edit of the current STUDENT row.
                tabs.SelectedTab = (TabPage)Field(window, "AddressPage");
                ((TextBox)Field(window, "AddressLocalLine1")).Text = "40 Bay St";
                tabs.SelectedTab = (TabPage)Field(window, "DetailsPage");
                ((TextBox)Field(window, "DetailsCustom1")).Text = "Green";
                // With the default binding mode the bound values are written on validation, so
                // validating the children pushes both edited boxes into the STUDENT row.
                window.ValidateChildren();
                var current = (DataRowView)((BindingSource)Field(window, "sTUDENTBindingSource")).CurrencyManager.CurrentOrDefault();
                // Ending the edit of the current row makes the proposed values the row's current
                // values, the way the save does.
                current.EndEdit();
                // The edit must land in the very row added above, which is now Modified after
                // AcceptChanges and holds both new texts.
                Assert.Same(data.STUDENT[0], current.Row);
                Assert.Equal(DataRowState.Modified, data.STUDENT[0].RowState);
                Assert.Equal(new[] { "40 Bay St", "Green" }, new[] { data.STUDENT[0].LADDR1, data.STUDENT[0].CUSTOM_1 });
            }
        }
    }
}
