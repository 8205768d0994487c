using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using SelnoVel.Stars;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.Forms;
using SelnoVel.Stars.NaturalLanguageParsing;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// The system configuration window shows each configuration table in the grid of the group that its tree node opens.
    /// Its constructor reads the database, so the test runs the designer code on configuration tables filled by hand and
    /// gives the binding sources the tables as BindDataSources does.
    /// </summary>
    public class SystemConfigurationGridTests
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>The grids whose names name no group, and the groups they stand in.</summary>
        private static readonly Dictionary<string, string> Groups = new Dictionary<string, string>
        {
            ["ResultTypeFieldsDataGridView"] = "LanguageResultTypesGroup",
            ["ResultGroupDataGridView"] = "LanguageResultGroupsGroup", ["ResultCodesDataGridView"] = "LanguageResultGroupsGroup",
            ["SurveyTypesDataGridView"] = "SurveyTypesGroup", ["SurveyFieldsDataGridView"] = "SurveyTypesGroup",
            ["SurveyGroupDataGridView"] = "SurveyGroupsGroup", ["SurveyCodesDataGridView"] = "SurveyGroupsGroup",
        };

        /// <summary>
        /// The columns the window's code looks up by name, in the grid it looks them up in; a number stands for the lookup
        /// type and creation date columns of that number, which DataGrid_DefaultValuesNeeded fills in the lookup grids.
        /// </summary>
        private static readonly Dictionary<string, string> NamedColumns = new Dictionary<string, string>
        {
            ["LevelsData"] = "sTATUSDataGridViewTextBoxColumn",
            ["BankAccountsData"] = "tRUSTDataGridViewTextBoxColumn cOMPANYNODataGridViewTextBoxColumn",
            ["HolidaysData"] = "oPTIONNoDataGridViewTextBoxColumn fROMDATEDataGridViewTextBoxColumn tODATEDataGridViewTextBoxColumn cRTNODataGridViewTextBoxColumn",
            ["TaxRatesData"] = "lOCATIONNODataGridViewTextBoxColumn2 TaxRateAmountColumn ValidDatesColumn",
            ["LocationsData"] = "LocationAvetmissButton LANVAVIA_DeliverySiteCodeColumn TimeZoneIdColumn",
            ["ResultTypeFieldsDataGridView"] = "fIELDTYPEDataGridViewTextBoxColumn",
            ["ResultCodesDataGridView"] = "rESULTDESCDataGridViewTextBoxColumn",
            ["SurveyFieldsDataGridView"] = "fIELDTYPEDataGridViewTextBoxColumn2",
            ["SurveyCodesDataGridView"] = "dESCRIPTIONDataGridViewTextBoxColumn2",
            ["AgentCategoriesData"] = "2", ["HomestayProviderCategoriesData"] = "4", ["BedCategoriesData"] = "5",
            ["StudentVisaTypesData"] = "6", ["DiaryAgentData"] = "7", ["DiaryProviderData"] = "8", ["DiaryStudentData"] = "9",
        };

        [Fact]
        public void EachGridShowsItsOwnTableInTheGroupItsNameNames()
        {
            Globals.Configuration = new StarsConfiguration();
            SystemConfiguration data = Globals.Configuration.DataTables;
            // Two rows a table, each column given a value of its type; numbers count 1 and 2 in keys and references alike.
            // No row is deleted: the tax rate and holiday grids show only rows without a DELETE_DATE.
            data.EnforceConstraints = false;
            foreach (DataTable table in data.Tables)
                for (int i = 1; i <= 2; i++)
                {
                    DataRow row = table.NewRow();
                    foreach (DataColumn column in table.Columns.Cast<DataColumn>().Where(c => c.ColumnName != "DELETE_DATE"))
                        row[column] = column.DataType == typeof(string) ? column.ColumnName + " " + i
                            : column.DataType == typeof(DateTime) ? new DateTime(2024, 1, i)
                            : column.DataType == typeof(bool) ? i == 1
                            : column.DataType == typeof(Guid) ? Guid.NewGuid()
                            : Convert.ChangeType(i, column.DataType);
                    table.Rows.Add(row);
                }
            data.EnforceConstraints = true;

            using (new StarsForm(false, true))
            using (SystemConfigurationWindow window = Open(data))
            {
                FieldInfo[] fields = typeof(SystemConfigurationWindow).GetFields(Members);
                var grids = fields.Where(f => f.FieldType == typeof(DataGridView)).Select(f => (DataGridView)f.GetValue(window)).ToList();

                foreach (DataGridView grid in grids)
                {
                    Control group = grid.Parent;
                    while (!group.Name.EndsWith("Group"))
                        group = group.Parent;
                    Assert.Equal(Groups.TryGetValue(grid.Name, out string name) ? name : grid.Name.Replace("Data", "Group"), group.Name);

                    DataTable table = ((DataView)((BindingSource)grid.DataSource).List).Table;
                    Assert.True(grid.Columns.Count > 0, grid.Name + " shows no columns");
                    foreach (DataGridViewColumn column in grid.Columns)
                    {
                        // A column bound to nothing shows only what the window's code puts in it by name.
                        if (column.DataPropertyName == "")
                        {
                            Assert.False(column.Visible && !(NamedColumns.TryGetValue(grid.Name, out string coded) && coded.Split(' ').Contains(column.Name)), grid.Name + "." + column.Name + " shows nothing of " + table.TableName);
                            continue;
                        }
                        Assert.True(table.Columns.Contains(column.DataPropertyName), grid.Name + "." + column.Name + " shows " + column.DataPropertyName + ", not a column of " + table.TableName);
                        Assert.False(column.Visible && column.DataPropertyName == "DELETE_DATE", grid.Name + " shows the deletion date");
                    }
                    // Every cell of every row the grid shows is formatted, as painting the grid formats it.
                    foreach (DataGridViewRow row in grid.Rows)
                        foreach (DataGridViewCell cell in row.Cells)
                            Assert.NotNull(cell.FormattedValue);
                }
                foreach (var named in NamedColumns)
                {
                    string columns = named.Value.Length > 1 ? named.Value : "lOOKUPTYPENODataGridViewTextBoxColumn" + named.Value + " cREATEDATEDataGridViewTextBoxColumn" + named.Value;
                    foreach (string column in columns.Split(' '))
                        Assert.True(grids.Single(g => g.Name == named.Key).Columns.Contains(column), named.Key + " lacks " + column);
                }

                bool Shows(DataGridView grid, string column, object value) => Enumerable.Range(0, grid.Rows.Count).Any(i => Equals(grid.Rows[i].Cells[column].Value, value));
                Assert.True(Shows(grids.Single(g => g.Name == "CountriesData"), "cOUNTRYNAMEDataGridViewTextBoxColumn", data.COUNTRY[1].COUNTRY_NAME), "country");
                Assert.True(Shows(grids.Single(g => g.Name == "LocationsData"), "lOCATIONNAMEDataGridViewTextBoxColumn", data.LOCATION[1].LOCATION_NAME), "location");
                Assert.True(Shows(grids.Single(g => g.Name == "HolidaysData"), "nAMEDataGridViewTextBoxColumn12", data.HOLIDAY[1]["NAME"]), "holiday");
                // Each location's AVETMISS button reads as the company's does.
                Assert.Equal("Details...", grids.Single(g => g.Name == "LocationsData").Rows[0].Cells["LocationAvetmissButton"].FormattedValue);
            }
        }

        [Fact]
        public void EachDrawdownRuleShowsItsAmountsWithItsPercentage()
        {
            Globals.Configuration = new StarsConfiguration();
            using (new StarsForm(false, true))
            using (SystemConfigurationWindow window = Open(Globals.Configuration.DataTables))
            {
                WindowMembers.Set(window, "drawdownsSetup", new DrawdownsSetup());
                WindowMembers.Run(window, "InitializeDrawdownsPage");
                ((Control)WindowMembers.Field(window, "DrawdownsGroup")).Visible = true;
                ((CheckBox)WindowMembers.Field(window, "checkDrawdownTuitionUse")).Checked = true;
                var rule = (ComboBox)WindowMembers.Field(window, "comboDrawdownTuitionRule1");
                var dollar = (Control)WindowMembers.Field(window, "textDrawdownTuitionDollar1");
                // A progressive rule takes a course day and no amounts; a greater-of rule a percentage or a dollar amount.
                rule.SelectedValue = StarsDB.Enums.DrawdownRuleTypes.ProratedCourse;
                Assert.True(((Control)WindowMembers.Field(window, "numericDrawdownTuitionDays1")).Visible);
                Assert.False(dollar.Visible, "dollar amount beside a progressive rule");
                rule.SelectedValue = StarsDB.Enums.DrawdownRuleTypes.GreaterOf;
                Assert.True(dollar.Visible && ((Control)WindowMembers.Field(window, "textDrawdownTuitionPercent1")).Visible);
            }
        }

        /// <summary>Runs the designer code and gives the binding sources the tables, as BindDataSources does.</summary>
        private static SystemConfigurationWindow Open(SystemConfiguration data)
        {
            var window = (SystemConfigurationWindow)FormatterServices.GetUninitializedObject(typeof(SystemConfigurationWindow));
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(window, null);
            typeof(SystemConfigurationWindow).GetMethod("InitializeComponent", Members).Invoke(window, null);
            foreach (var source in typeof(SystemConfigurationWindow).GetFields(Members).Select(f => f.GetValue(window)).OfType<BindingSource>().Where(s => s.DataSource == null))
                source.DataSource = data;
            // The holiday grid greys the rows of closed faculties, which the window reads from the database.
            typeof(SystemConfigurationWindow).GetField("faculties", Members).SetValue(window, new AgentDetail.CRSE_TYPEDataTable());
            window.Show();
            return window;
        }

        [Fact]
        public void ADurationInThousandsKeepsItsThousands()
        {
            // The booking limit box reads its text as ValidateDurationTextBox does.
            Assert.True(DateSpanParser.TryParse("two thousand minutes", out var span, DateSpanParser.MInterpretation.Minute, DateSpanParser.IntervalUnit.Minute));
            Assert.Equal(new DateSpan(0, 0, 2000), span);
        }
    }
}
