/*
 * Builds one input control per field of the survey's type, in DISPLAY_POSITION order, and
 * pre-fills each from this survey's rows already in the shared answers table. The constructor keys
 * every control by field id in _fieldControls. buttonOK_Click later walks the same _fields list to
 * read the controls back. Saving deletes the survey's stored answers and inserts one row per field
 * inside one transaction. It rebuilds the in-memory rows to match and then calls AcceptChanges.
 * Only STUDENT_SURVEY_DATA is written to the database here; the date and comments go only into the
 * survey row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using static SelnoVel.Stars.StarsDB.Enums;

namespace SelnoVel.Stars.Forms
{
    /// <summary>
    /// Fills in a student's survey: its date, comments and one answer per field of its survey
    /// type (fill-in text, a checkbox, or a value of the field's survey group), as ResultEditor
    /// does for results. OK writes the date and comments into the survey row and saves the
    /// answers (STUDENT_SURVEY_DATA) for the survey, replacing those it had.
    /// </summary>
    public partial class SurveyEditor : Form
    {
        /// <summary>
        /// Answers table that can hold rows for other surveys too, so every query on it filters by
        /// this survey's STUDENT_SURVEY_ID.
        /// </summary>
        private readonly StudentDetail.STUDENT_SURVEY_DATADataTable _answers;
        private readonly StudentDetail.STUDENT_SURVEYRow _survey;
        /// <summary>
        /// Keyed by SURVEY_TYPE_FIELDS_ID; filled in the constructor and read on OK, so it holds an
        /// entry for every row of _fields.
        /// </summary>
        private readonly Dictionary<int, Control> _fieldControls = new Dictionary<int, Control>();
        /// <summary>
        /// Shared by layout and saving, so controls and inserted answers follow the same field
        /// order.
        /// </summary>
        private readonly List<SystemConfiguration.SURVEY_TYPE_FIELDSRow> _fields;

        public SurveyEditor(StudentDetail.STUDENT_SURVEY_DATADataTable answers, StudentDetail.STUDENT_SURVEYRow survey)
        {
            InitializeComponent();
            _answers = answers;
            _survey = survey;
            // The survey's type must exist in SURVEY_TYPE, or reading DESCRIPTION on the null
            // result throws.
            Text = Globals.Configuration.DataTables.SURVEY_TYPE.FindBySURVEY_TYPE_ID(survey.SURVEY_TYPE_ID).DESCRIPTION;
            dateSurvey.Value = survey.SURVEY_DATE;
            textComments.Text = survey.COMMENTS;

            _fields = Globals.Configuration.DataTables.SURVEY_TYPE_FIELDS
                .Where(f => f.SURVEY_TYPE_ID == survey.SURVEY_TYPE_ID).OrderBy(f => f.DISPLAY_POSITION).ToList();
            // Deleted rows are skipped because reading their values throws. ToDictionary throws if
            // this survey has two answers for the same field.
            var given = answers.Where(a => a.RowState != DataRowState.Deleted && a.STUDENT_SURVEY_ID == survey.STUDENT_SURVEY_ID)
                .ToDictionary(a => a.SURVEY_FIELDS_ID);
            foreach (var field in _fields)
            {
                // A field with no answer leaves answer null, so its control starts empty,
                // unchecked or unselected.
                given.TryGetValue(field.SURVEY_TYPE_FIELDS_ID, out var answer);
                Control control;
                // Any FIELD_TYPE other than SurveyGroup or CheckBox gets a text box.
                switch ((SurveyFieldType)field.FIELD_TYPE)
                {
                    case SurveyFieldType.SurveyGroup:
                        var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "DESCRIPTION", ValueMember = "SURVEY_GROUP_VALUE_ID" };
                        combo.DataSource = Globals.Configuration.DataTables.SURVEY_GROUP_VALUES.Where(v => v.SURVEY_GROUP_ID == field.SURVEY_GROUP_ID).ToList();
                        control = combo;
                        break;
                    case SurveyFieldType.CheckBox:
                        // A checkbox answer is stored as text and counts as checked only when it
                        // equals bool.TrueString, which is what check.Checked.ToString() writes on
                        // OK.
                        control = new CheckBox { Checked = answer != null && !answer.IsNull("FILLIN_TEXT") && answer.FILLIN_TEXT == bool.TrueString };
                        break;
                    default:
                        control = new TextBox { Text = answer == null || answer.IsNull("FILLIN_TEXT") ? "" : answer.FILLIN_TEXT };
                        break;
                }
                // Each field adds a label and then its control, so the pair fills consecutive
                // cells of tableFields.
                control.Width = 250;
                tableFields.Controls.Add(new Label { Text = field.NAME, AutoSize = true, Anchor = AnchorStyles.Left });
                tableFields.Controls.Add(control);
                _fieldControls[field.SURVEY_TYPE_FIELDS_ID] = control;
                var groupCombo = control as ComboBox;
                // The stored group value is selected once the form is shown, after the combo's
                // data binding is in place.
                if (groupCombo != null && answer != null && !answer.IsNull("SURVEY_GROUP_VALUE_ID"))
                    Shown += (s, e) => groupCombo.SelectedValue = answer.SURVEY_GROUP_VALUE_ID;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Date drops the time part the picker may hold.
            _survey.SURVEY_DATE = dateSurvey.Value.Date;
            _survey.COMMENTS = textComments.Text;

            // ToList takes a snapshot so rows can be removed without changing the collection being
            // enumerated. Rows.Remove drops them outright rather than marking them Deleted, so the
            // SQL DELETE below is what clears the database.
            foreach (var old in _answers.Where(a => a.RowState != DataRowState.Deleted && a.STUDENT_SURVEY_ID == _survey.STUDENT_SURVEY_ID).ToList())
                _answers.Rows.Remove(old);
            using (var db = new StarsDB())
            {
                SqlTransaction transaction = db.BeginTransaction();
                // Clears every stored answer of the survey first, so the inserts replace the old
                // answers instead of adding to them.
                using (SqlCommand delete = db.NewCommand("DELETE FROM STUDENT_SURVEY_DATA WHERE STUDENT_SURVEY_ID = @survey"))
                {
                    delete.Parameters.Add("@survey", SqlDbType.Int).Value = _survey.STUDENT_SURVEY_ID;
                    delete.ExecuteNonQuery();
                }
                foreach (var field in _fields)
                {
                    // The new row stays detached until Rows.Add below, so its values can be read
                    // for the insert first.
                    var answer = (StudentDetail.STUDENT_SURVEY_DATARow)_answers.NewRow();
                    answer.STUDENT_SURVEY_ID = _survey.STUDENT_SURVEY_ID;
                    answer.SURVEY_FIELDS_ID = field.SURVEY_TYPE_FIELDS_ID;
                    var control = _fieldControls[field.SURVEY_TYPE_FIELDS_ID];
                    // A combo with nothing selected fails the int pattern, so both answer columns
                    // stay null and the field is still inserted. A checkbox stores "True" or
                    // "False".
                    if (control is ComboBox combo && combo.SelectedValue is int groupValue) answer.SURVEY_GROUP_VALUE_ID = groupValue;
                    else if (control is CheckBox check) answer.FILLIN_TEXT = check.Checked.ToString();
                    else if (control is TextBox text) answer.FILLIN_TEXT = text.Text;
                    using (SqlCommand insert = db.NewCommand("INSERT INTO STUDENT_SURVEY_DATA (STUDENT_SURVEY_ID, SURVEY_FIELDS_ID, FILLIN_TEXT, SURVEY_GROUP_VALUE_ID) VALUES (@survey, @field, @text, @value)"))
                    {
                        insert.Parameters.Add("@survey", SqlDbType.Int).Value = answer.STUDENT_SURVEY_ID;
                        insert.Parameters.Add("@field", SqlDbType.Int).Value = answer.SURVEY_FIELDS_ID;
                        // Size -1 maps to nvarchar(max). A column left unset reads as
                        // DBNull.Value, which is sent as SQL NULL.
                        insert.Parameters.Add("@text", SqlDbType.NVarChar, -1).Value = answer["FILLIN_TEXT"];
                        insert.Parameters.Add("@value", SqlDbType.Int).Value = answer["SURVEY_GROUP_VALUE_ID"];
                        insert.ExecuteNonQuery();
                    }
                    // The row joins the table only after its insert has run.
                    _answers.Rows.Add(answer);
                }
                transaction.Commit();
            }
            // Marks the added rows Unchanged, so a later adapter update does not insert them
            // again.
            _answers.AcceptChanges();
            DialogResult = DialogResult.OK;
        }
    }
}
