/*
 * Builds a bulk result-entry dialog for a set of language enrolments and one result type, then
 * saves one result per row. The constructor fills the Class, Teacher and Level combos from the
 * enrolments' locations and shared class flags. It then reads the result type's fields into
 * `_fields` and builds a DataTable with seven fixed columns plus one "Field{id}" column per field.
 * The same columns are added to the grid, and the table is bound through `_bindingSource`. The
 * "Field" + id naming links the table, the grid columns, `ValidateUserEntry` and `SaveChanges`,
 * and `DoPrint` reuses the same table for a report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using static SelnoVel.Stars.StarsDB.Enums;
using SelnoVel.Stars.Properties;

namespace SelnoVel.Stars.Forms
{
    using SelnoVel.Stars.DataSets;

    public partial class LanguageEnrolmentBulkResult : Form
    {
        /// <summary>
        /// Passed unchanged to `P_INSERT_ENGLISH_RESULT` for every saved row.
        /// </summary>
        private readonly int _resultTypeId;
        /// <summary>
        /// Field definitions of the chosen result type. The table schema, the row filling and the
        /// grid columns all walk them ordered by `DISPLAY_POSITION`, so value positions and column
        /// positions line up.
        /// </summary>
        private readonly IEnumerable<SystemConfiguration.RESULT_TYPE_FIELDSRow> _fields;
        /// <summary>
        /// Wraps the DataTable built in the constructor; `DoPrint` hands its `DataSource` to the
        /// report.
        /// </summary>
        private readonly BindingSource _bindingSource;

        /// <summary>
        /// Turning off `AutoGenerateColumns` before any `DataSource` is set keeps the grid to the
        /// designer columns plus the Field columns added later. Without it, the grid would generate
        /// extra columns such as `ENROL_NO`.
        /// </summary>
        private LanguageEnrolmentBulkResult()
        {
            this.InitializeComponent();
            this.dataGrid.AutoGenerateColumns = false;
        }

        public LanguageEnrolmentBulkResult(IEnumerable<SelnoVel.Stars.DataSets.LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow> enrollments, int resultTypeId)
            : this()
        {
            // The enrolments are enumerated several times (locations, class flags, row filling),
            // so they are materialised once here.
            IList<SelnoVel.Stars.DataSets.LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow> enrolsList =
                enrollments as IList<SelnoVel.Stars.DataSets.LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow> ?? enrollments.ToList();
            // Distinct location numbers; with no enrolments this list is empty and the teacher and
            // class lookups fall back to their location-free queries.
            List<int> locations =
                enrolsList.Select(x => x.LOCATION_NO).Distinct().ToList();
            // Starts with class types 1 to 8 and drops each type that any enrolment lacks, leaving
            // only the types shared by all enrolments. For example, {1,2,3} and {2,3,5} leave
            // {2,3}; with no enrolments all eight remain. The result is passed as the sessions to
            // `GetClasses`.
            List<int> availableClassTypes = new List<int>()
            {
                1,2,3,4,5,6,7,8
            };
            foreach (var enrolment in enrolsList)
            {
                if (!enrolment.CLASS_1_YN) availableClassTypes.Remove(1);
                if (!enrolment.CLASS_2_YN) availableClassTypes.Remove(2);
                if (!enrolment.CLASS_3_YN) availableClassTypes.Remove(3);
                if (!enrolment.CLASS_4_YN) availableClassTypes.Remove(4);
                if (!enrolment.CLASS_5_YN) availableClassTypes.Remove(5);
                if (!enrolment.CLASS_6_YN) availableClassTypes.Remove(6);
                if (!enrolment.CLASS_7_YN) availableClassTypes.Remove(7);
                if (!enrolment.CLASS_8_YN) availableClassTypes.Remove(8);
            }
            // Does not use `_fields`, so it can run before they are loaded.
            this.BindComboBoxes(locations, availableClassTypes);
            this._resultTypeId = resultTypeId;
            SystemConfiguration.RESULT_TYPERow resultType = Globals.Configuration.DataTables.RESULT_TYPE.FindByRESULT_TYPE_ID(resultTypeId);
            // The result type's field rows, read through the typed dataset relation.
            this._fields = resultType.GetRESULT_TYPE_FIELDSRows();

            // The order matters: the schema must exist before rows are added. The Field grid
            // columns must also be in place before `DataSource` is set, so they bind through
            // `DataPropertyName`.
            DataTable dataTable = this.CreateDataTableFromResultSchema();
            this.AddDataToDataTable(dataTable, enrolsList);
            this.AddDynamicColumnsToDataGridView();
            this.InitializeAssignLevelControls();
            this._bindingSource = new UIThreadSafeBindingSource(dataTable);
            this.dataGrid.DataSource = this._bindingSource;

        }

        private void InitializeAssignLevelControls()
        {
            // Level fields in display order; the first becomes the default column whose value is
            // written back as the enrolment level.
            List<SystemConfiguration.RESULT_TYPE_FIELDSRow> levelFields =
                _fields.Where(x => x.FIELD_TYPE == (int) ResultsFieldType.Level)
                    .OrderBy(x => x.DISPLAY_POSITION)
                    .ToList();
            // With no Level fields, both controls are hidden. The combo then has no items and
            // `SelectedIndex` stays -1, so `SaveChanges` never sets an enrolment level even though
            // the check box starts checked.
            if (!levelFields.Any())
            {
                this.checkAssignLevelAfter.Visible = false;
                this.comboAssignLevelColumn.Visible = false;
            }
            else
            {
                // `SelectedValue` becomes the field id, which `SaveChanges` compares with each
                // score's field id.
                this.comboAssignLevelColumn.ValueMember = "RESULT_TYPE_FIELDS_ID";
                this.comboAssignLevelColumn.DisplayMember = "NAME";
                this.comboAssignLevelColumn.DataSource = levelFields;
                this.comboAssignLevelColumn.SelectedIndex = 0;
            }
        }

        private void AddDataToDataTable(DataTable dt, IEnumerable<SelnoVel.Stars.DataSets.LanguageEnrolSimple.LANGUAGE_ENROL_SIMPLERow> enrollments)
        {
            foreach (var enrollment in enrollments)
            {
                // Seven fixed values followed by one value per field, in the same order as the
                // columns from `CreateDataTableFromResultSchema`.
                var row = new object[7 + this._fields.Count()];
                row[0] = enrollment.ENROL_NO;
                row[1] = enrollment.STUD_NO_TEXT;
                row[2] = Util.FormatName(enrollment.FNAME, enrollment.MNAME, enrollment.LNAME);
                row[3] = enrollment.COURSE_NAME;
                row[4] = enrollment.ST_DATE;
                row[5] = enrollment.END_DATE;
                row[6] = enrollment.CRSE_LEN;
                int index = 7;
                foreach (var field in _fields.OrderBy(x => x.DISPLAY_POSITION))
                {
                    ResultsFieldType fieldType = (ResultsFieldType) field.FIELD_TYPE;
                    switch (fieldType)
                    {
                        // A result group field defaults to the first code of its group, so the
                        // group needs at least one code or `First` throws.
                        case ResultsFieldType.ResultGroup:
                            row[index++] = Globals.Configuration.DataTables.RESULT_GROUP
                                .FindByRESULT_GROUP_NO(field.RESULT_GROUP_NO).GetRESULT_GRP_CODESRows()
                                .First().GRP_CODE_NO;
                            break;
                        case ResultsFieldType.TextField:
                            row[index++] = "";
                            break;
                        case ResultsFieldType.Level:
                            // Level starts unset; `ValidateUserEntry` refuses to save while any
                            // non-skipped row still has it empty.
                            row[index++] = (int?) null;
                            break;
                        default:
                            // Any other field type stops construction, so a new `ResultsFieldType`
                            // has to be handled here and in the column builders too.
                            throw new ArgumentOutOfRangeException();
                    }
                }
                dt.Rows.Add(row);
            }

        }

        private DataTable CreateDataTableFromResultSchema()
        {
            // These names match the designer columns' `DataPropertyName` values. `ENROL_NO` has no
            // grid column but is read back in `SaveChanges`.
            var fixedFields = new[]
            {
                new DataColumn("ENROL_NO", typeof(int)),
                new DataColumn("STUD_NO_TEXT", typeof(string)),
                new DataColumn("FullName", typeof(string)),
                new DataColumn("COURSE_NAME", typeof(string)),
                new DataColumn("ST_DATE", typeof(DateTime)),
                new DataColumn("END_DATE", typeof(DateTime)),
                new DataColumn("CRSE_LEN", typeof(short))
            };

            // One column per field, named "Field" plus its id (id 12 gives "Field12"), with the
            // field name as caption. Text fields hold strings and every other type holds ints.
            var dynamicFields = this._fields.OrderBy(field => field.DISPLAY_POSITION)
                .Select(field => new { field, fieldType = (ResultsFieldType) field.FIELD_TYPE })
                .Select(item => new { item.field.RESULT_TYPE_FIELDS_ID, Type = item.fieldType == ResultsFieldType.TextField ? typeof(string) : typeof(int), item.field.NAME })
                .Select(field => new DataColumn(string.Format("Field{0}", field.RESULT_TYPE_FIELDS_ID), field.Type)
                {
                    Caption = field.NAME
                }).ToArray();

            DataTable dt = new DataTable();
            dt.Columns.AddRange(fixedFields);
            dt.Columns.AddRange(dynamicFields);
            return dt;
        }

        private void AddDynamicColumnsToDataGridView()
        {
            // Per field in display order: text fields get a non-sortable text box column and
            // result groups get a combo of their codes. Every other type, in practice Level, gets
            // a combo of all class types sorted by description.
            var fields = this._fields.OrderBy(field => field.DISPLAY_POSITION)
                .Select(field => new { field, fieldType = (ResultsFieldType) field.FIELD_TYPE })
                .Select(item => new { 
                    item.field.RESULT_TYPE_FIELDS_ID, 
                    item.fieldType,
                    item.field.NAME,
                    ResultGroupNo = item.fieldType == ResultsFieldType.ResultGroup ? item.field.RESULT_GROUP_NO: (int?) null
                });
            var dynamicControls = fields.Select(field => new { 
                    field, 
                    columnName = string.Format("Field{0}", field.RESULT_TYPE_FIELDS_ID),

            }).Select(item =>
                {
                    // Assigned only in the switch below, because text columns return early.
                    DataGridViewColumn column;
                    if (item.field.fieldType == ResultsFieldType.TextField)
                        return new DataGridViewTextBoxColumn
                        {
                            Name = item.columnName,
                            HeaderText = item.field.NAME,
                            DataPropertyName = item.columnName,
                            SortMode = DataGridViewColumnSortMode.NotSortable,
                            ValueType = typeof (string)
                        };
                    switch (item.field.fieldType)
                    {
                        case ResultsFieldType.ResultGroup:
                            // The code list shows "CODE (DESC)" and stores `GRP_CODE_NO`, the same
                            // value `AddDataToDataTable` puts in as the default.
                            column = new FixedDataGridViewComboBoxColumn
                            {
                                Name = item.columnName,
                                HeaderText = item.field.NAME,
                                DataPropertyName = item.columnName,
                                ValueType = typeof (int),
                                ValueMember = "ID",
                                DisplayMember = "Name",
                                DataSource = Globals.Configuration.DataTables.RESULT_GROUP
                                    .FindByRESULT_GROUP_NO(item.field.ResultGroupNo.Value).GetRESULT_GRP_CODESRows()
                                    .Select(groupCode => new
                                    {
                                        ID = groupCode.GRP_CODE_NO,
                                        Name = groupCode.RESULT_CODE + " (" + groupCode.RESULT_DESC + ")"
                                    }).ToList(),
                                DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox,
                                AutoComplete = true,
                            };
                            break;
                        default:
                            // Stores `CLASS_TYPE_NO`, so a Level cell holds a class type number,
                            // which `SaveChanges` may also write as the enrolment level.
                            column = new FixedDataGridViewComboBoxColumn
                            {
                                Name = item.columnName,
                                HeaderText = item.field.NAME,
                                DataPropertyName = item.columnName,
                                ValueType = typeof (int),
                                ValueMember = "ID",
                                DisplayMember = "Name",
                                DataSource = Globals.Configuration.DataTables.CLASS_TYPE.OrderBy(classType => classType.CLASS_TYPE_DESC)
                                    .Select(classType => new {
                                        ID = classType.CLASS_TYPE_NO,
                                        Name = classType.CLASS_TYPE_DESC
                                    }).ToList(),
                                DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox,
                                AutoComplete = true,
                            };
                            break;
                    }
                    return column;
                }).ToArray();

            this.dataGrid.Columns.AddRange(dynamicControls);
        }

        private IList<string> GetTeachers(List<int> locations)
        {
            // Queries each location, merges the codes, removes duplicates and sorts them. With no
            // locations, the single all-teachers result is returned without that sorting.
            if (locations.Any())
            {
                List<string> toReturn = new List<string>();
                foreach (int location in locations)
                {
                    toReturn.AddRange(this.GetTeachers(location));
                }
                return toReturn.Distinct().OrderBy(x => x).ToList();
            }
            else
            {
                return this.GetTeachers((int?)null);
            }
        }

        private IList<string> GetTeachers(int? locationNo)
        {
            LangClasses.TEACHERDataTable teachers;
            using (var adapter = ExtendedTableAdapter.NoTimeout(new DataSets.LangClassesTableAdapters.TEACHERTableAdapter()))
            {
                // Filters by location only when one is given; either way only teachers with
                // `STATUS_NO` 1 are kept.
                if (locationNo.HasValue)
                    teachers = adapter.GetDataByLocation(locationNo.Value);
                else
                    teachers = adapter.GetData();
            }
            var toReturn =
                teachers.Where(teacher => teacher.STATUS_NO == 1)
                    .Select(teacher => teacher.TEACHER_CODE)
                    .ToList();
            return toReturn;
        }

        private IList<string> GetClasses(List<int> locations, List<int> sessions)
        {
            List<string> toReturn = new List<string>();
            // Runs one query per location and session pair, for example 2 locations and 3 sessions
            // give 6 queries. With no locations each session is queried with a null location, and
            // with no sessions the list is empty.
            if (!locations.Any())
            {
                foreach (int session in sessions)
                    toReturn.AddRange(this.GetClasses(null, session));
            }
            else
            {
                foreach (int location in locations)
                {
                    foreach (int session in sessions)
                        toReturn.AddRange(this.GetClasses(location, session));
                }
            }
            return toReturn.Distinct().OrderBy(x => x).ToList();
        }

        private IList<string> GetClasses(int? location, int session)
        {
            using (var adapter = ExtendedTableAdapter.NoTimeout(new DataSets.LangClassesTableAdapters.P_LIST_LANG_CLASSES_NEWTableAdapter()))
            {
                // Classes are listed as of today's date, not the date chosen in `dateAsOf`.
                return adapter.GetData(DateTime.Today, session, location).Select(c => c.CLASS_CODE).ToList();
            }
        }

        private void BindComboBoxes(List<int> locations, List<int> sessions)
        {
            // The level list holds the descriptions of class types with `STATUS` 0, while the
            // grid's Level columns list every class type.
            var levels = new UIThreadSafeBindingSource(Globals.Configuration.DataTables.CLASS_TYPE.Where(level=>level.STATUS==0).Select(level => level.CLASS_TYPE_DESC).ToList());
            // Each combo is cleared once binding completes so that no list item is preselected.
            // Their `Text` is sent as typed to `P_INSERT_ENGLISH_RESULT`.
            levels.BindingComplete += (o, e) =>
            {
                this.comboLevel.Text = "";
            };
            this.comboLevel.DataSource = levels;

            var teachers = new UIThreadSafeBindingSource(GetTeachers(locations));
            teachers.BindingComplete += (o, e) =>
            {
                this.comboTeacher.Text = "";
            };
            this.comboTeacher.DataSource = teachers;

            var classes= new UIThreadSafeBindingSource(GetClasses(locations, sessions));
            classes.BindingComplete += (o, e) =>
            {
                this.comboClass.Text = "";
            };

            this.comboClass.DataSource = classes;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Clears all three again once the form is visible, so the dialog opens with every
            // filter blank.
            this.comboLevel.Text = this.comboTeacher.Text = this.comboClass.Text = "";
        }

        protected override void OnLoad(EventArgs e)
        {
            this.Icon = Resources.mainicon;

            base.OnLoad(e);
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Setting `DialogResult` to None keeps the dialog open; as the `AcceptButton`, this
            // also runs on Enter.
            if (!ValidateUserEntry())
            {
                this.DialogResult = DialogResult.None;
                return;
            }

            SaveChanges();
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // The default button is No, and as the `CancelButton` this also runs on Escape.
            // Answering No sets None below so the form stays open.
            if (MessageBox.Show(this, "You will lose any data you have entered. Cancel result entry?", "Result Entry",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.DialogResult = DialogResult.Cancel;
                Close();
                return;
            }

            this.DialogResult = DialogResult.None;
        }

        private bool ValidateUserEntry()
        {
            // A Skip cell never touched holds null, which counts as not skipped.
            var rowsToSave = this.dataGrid.Rows.Cast<DataGridViewRow>()
                .Where(row => (bool?) row.Cells["columnIgnore"].Value != true);

            // Builds each kept row's field values, but the only check made is whether any Level
            // value is null. Text and result group values are not checked.
            bool requiredLevelsMissing =
                rowsToSave.Select(row => ((DataRowView) row.DataBoundItem).Row)
                    .Select(dataRow => this._fields.Select(field => new
                    {
                        field.RESULT_TYPE_FIELDS_ID,
                        fieldType = (ResultsFieldType) field.FIELD_TYPE,
                        ResultGroupNo = (ResultsFieldType) field.FIELD_TYPE == ResultsFieldType.ResultGroup ? field.RESULT_GROUP_NO : (int?) null
                    })
                        .Select(fieldInfo => new { fieldInfo, columnName = "Field" + fieldInfo.RESULT_TYPE_FIELDS_ID.ToString() })
                        .Select(item => new
                        {
                            fieldID = item.fieldInfo.RESULT_TYPE_FIELDS_ID,
                            fieldType = item.fieldInfo.fieldType,
                            textValue =
                                item.fieldInfo.fieldType == ResultsFieldType.TextField ? dataRow.Field<string>(item.columnName) : null,
                            groupValue = item.fieldInfo.fieldType != ResultsFieldType.ResultGroup ? (int?) null : dataRow.Field<int>(item.columnName),
                            levelValue = item.fieldInfo.fieldType != ResultsFieldType.Level ? (int?) null : dataRow.Field<int?>(item.columnName)
                        }).ToList())
                    .Any(resultScores =>
                        resultScores.Any(x => x.fieldType == ResultsFieldType.Level && x.levelValue == null));

            if (requiredLevelsMissing)
            {

                MessageBox.Show(this, "Something's missing! Double-check all the fields are filled in and give it another go.", "Not Quite There! 📝", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        private void SaveChanges()
        {
            // Same skip rule as `ValidateUserEntry`, which must have passed first.
            var rowsToSave = this.dataGrid.Rows.Cast<DataGridViewRow>()
                .Where(row => (bool?) row.Cells["columnIgnore"].Value != true);

            // Stays null when the box is unchecked or no Level field exists, so the
            // `SetEnrolLevel` comparison below never matches.
            int? newLevelColumn = null;
            if (checkAssignLevelAfter.Checked && comboAssignLevelColumn.SelectedIndex!=-1)
                newLevelColumn = (int)comboAssignLevelColumn.SelectedValue;

            using (var adapter = ExtendedTableAdapter.NoTimeout(new DataSets.LanguageEnrolDetailTableAdapters.QueriesTableAdapter()))
            {
                foreach (var row in rowsToSave)
                {
                    DataRow dataRow = ((DataRowView) row.DataBoundItem).Row;
                    int enrolNo = dataRow.Field<int>("ENROL_NO");
                    // Reads each field's value from its "Field" + id column. Only the slot
                    // matching the field type is filled and the other two stay null.
                    var resultScores = this._fields.Select(field => new
                    {
                        field.RESULT_TYPE_FIELDS_ID,
                        fieldType = (ResultsFieldType) field.FIELD_TYPE,
                        ResultGroupNo = (ResultsFieldType) field.FIELD_TYPE == ResultsFieldType.ResultGroup ? field.RESULT_GROUP_NO : (int?) null
                    })
                        .Select(fieldInfo => new { fieldInfo, columnName = "Field" + fieldInfo.RESULT_TYPE_FIELDS_ID.ToString() })
                        .Select(item => new
                        {
                            fieldID = item.fieldInfo.RESULT_TYPE_FIELDS_ID,
                            textValue =
                                item.fieldInfo.fieldType == ResultsFieldType.TextField ? dataRow.Field<string>(item.columnName) : null,
                            groupValue = item.fieldInfo.fieldType != ResultsFieldType.ResultGroup ? (int?) null : dataRow.Field<int>(item.columnName),
                            levelValue = item.fieldInfo.fieldType != ResultsFieldType.Level ? (int?) null : dataRow.Field<int?>(item.columnName)
                        });
                    // Inserts one result header per row, using the same date (time part dropped),
                    // teacher, comment, level and class text for every row. It returns the new
                    // result number that the scores attach to.
                    int newResultNumber = adapter.P_INSERT_ENGLISH_RESULT(enrolNo, this._resultTypeId, this.dateAsOf.Value.Date, this.comboTeacher.Text, this.textComment.Text, Globals.CurrentUser.UserNo, this.comboLevel.Text, this.comboClass.Text);
                    foreach (var resultScore in resultScores)
                    {
                        adapter.P_INSERT_RESULT_SCORE(resultScore.fieldID, newResultNumber, resultScore.groupValue,
                            resultScore.textValue, resultScore.levelValue);
                        // For example, with field 7 chosen, the row's Field7 value also becomes
                        // that enrolment's level.
                        if (resultScore.fieldID == newLevelColumn)
                            adapter.SetEnrolLevel(enrolNo, resultScore.levelValue);
                    }
                }
            }

        }

        private void dataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells have row index -1 and are left as they are.
            if (e.RowIndex == -1)
                return;
            if ((bool?)this.dataGrid["columnIgnore", e.RowIndex].Value == true)
            {
                e.CellStyle.ForeColor = Color.Gray;
                e.CellStyle.SelectionForeColor = e.ColumnIndex == this.dataGrid.CurrentCellAddress.X ? Color.LightGray : Color.Gray;
                // Hides Field values of a skipped row except in the cell being edited; the stored
                // value is untouched and is simply not saved.
                if ((!this.dataGrid.IsCurrentCellInEditMode || e.ColumnIndex != this.dataGrid.CurrentCellAddress.X || e.RowIndex != this.dataGrid.CurrentCellAddress.Y) &&
                    this.dataGrid.Columns[e.ColumnIndex].Name.StartsWith("Field"))
                {
                    e.Value = "";
                    e.FormattingApplied = true;
                }
            }
            // Marks the current column in the selected row with a grey selection background.
            if (e.ColumnIndex == this.dataGrid.CurrentCellAddress.X)
            {
                e.CellStyle.SelectionBackColor = Color.Gray;
            }
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            this.DoPrint();
        }

        private void DoPrint()
        {
            // `DoEvents` lets the cursor and the disabled button repaint before the report starts
            // rendering.
            this.Cursor = Cursors.AppStarting;
            this.buttonPrint.Text = "Rendering...";
            this.buttonPrint.Enabled = false;
            Application.DoEvents();

            ReportViewer viewer = new ReportViewer();
            // The report gets the whole entry table under the data source name "ResultsEntryData".
            viewer.LocalReport.DataSources.Add(new ReportDataSource("ResultsEntryData", this._bindingSource.DataSource));

            viewer.LocalReport.ReportEmbeddedResource = "SelnoVel.Stars.Reports.Results Entry Sheet.rdlc";
            var header = this._fields.OrderBy(f => f.DISPLAY_POSITION).Select(f => f.NAME).ToArray();
            // Field names in display order become the report's `ResultColumns` parameter.
            viewer.LocalReport.SetParameters(new[] { new ReportParameter("ResultColumns", header) });

            // The viewer is never added to the form; printing and disposal happen only after
            // rendering completes.
            viewer.RenderingComplete += (s, e) =>
            {
                // Wait till rendering is complete then print
                this.buttonPrint.Enabled = true;
                this.buttonPrint.Text = "&Print Blank Form";
                this.Cursor = Cursors.Default;
                Application.DoEvents();

                viewer.PrintDialog();
                viewer.Dispose();
                viewer = null;
            };
            viewer.RefreshReport();
        }

        private void dataGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Redraws the whole row so `dataGrid_CellFormatting` re-greys or restores it when Skip
            // changes.
            if (this.dataGrid.Columns[e.ColumnIndex].Name == "columnIgnore")
            {
                this.dataGrid.InvalidateRow(e.RowIndex);
            }
        }

        private void dataGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // A check box edit would otherwise commit only when the cell loses focus. Committing
            // on the dirty state makes `dataGrid_CellValueChanged` fire at once.
            if (this.dataGrid.IsCurrentCellDirty && this.dataGrid.CurrentCell.OwningColumn.Name == "columnIgnore")
                this.dataGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
