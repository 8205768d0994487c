/*
 * Shows one student survey as a clickable card: a bold type heading, the survey date, and below
 * them one name/value line per answer plus an optional comments line. The survey row drives the
 * heading and date, while the answer lines come from a separate survey-data table filtered by the
 * row's STUDENT_SURVEY_ID. The control subscribes to change events on both tables so the display
 * follows edits. SurveyRow and SurveyDataTable can be set in either order, but answer lines are
 * built only once both are set. Clicks on any child label are re-raised as the control's own
 * Click.
 */
namespace SelnoVel.Stars
{
    using System.Linq;
    using System.Windows.Forms;

    using static SelnoVel.Stars.StarsDB.Enums;
    using static SelnoVel.Stars.DataSets.StudentDetail;

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;

    public partial class SurveyViewItem : UserControl
    {
        /// <summary>
        /// The survey whose heading, date and comments are shown; while non-null, this control is
        /// subscribed to the row-changed event of the table that owns it.
        /// </summary>
        private STUDENT_SURVEYRow boundRow;
        /// <summary>
        /// Holds answers for many surveys; only rows whose STUDENT_SURVEY_ID matches boundRow's are
        /// shown, and while set this control listens to its row-changed event.
        /// </summary>
        private STUDENT_SURVEY_DATADataTable surveyData;

        public SurveyViewItem()
        {
            InitializeComponent();
            // Detaching from both tables on dispose stops them from holding a reference to, and
            // calling into, a disposed control.
            this.Disposed += (sender, e) =>
                {
                    this.UnbindRow();
                    this.UnbindSurveyDataTable();
                };
        }

        /// <summary>
        /// Runs the same unbinding as the Disposed handler; each unbind does nothing once its field
        /// is already null.
        /// </summary>
        ~SurveyViewItem()
        {
            this.UnbindRow();
            this.UnbindSurveyDataTable();
        }

        /// <summary>
        /// The row is set before the table, so the answer lines are built once, when the table is
        /// bound.
        /// </summary>
        public SurveyViewItem(STUDENT_SURVEYRow surveyRow, STUDENT_SURVEY_DATADataTable surveyDataTable)
            : this()
        {
            SurveyRow = surveyRow;
            SurveyDataTable = surveyDataTable;
        }

        public STUDENT_SURVEYRow SurveyRow
        {
            get { return boundRow; }
            set
            {
                // Reassigning the same row does nothing. A null value only unbinds and leaves the
                // labels with their last text; any other value goes to BindRow, which swaps the
                // subscription and refreshes the heading and date.
                if (boundRow != value)
                {
                    (value == null ? (Action)UnbindRow : () => BindRow(value))();
                    // The answer lines depend on the row's ID and comments, so they are rebuilt
                    // here when a table is already bound; otherwise binding the table later builds
                    // them.
                    if (surveyData != null) RepopulateFromBoundTable();
                }
            }
        }

        public STUDENT_SURVEY_DATADataTable SurveyDataTable
        {
            get { return surveyData; }
            set
            {
                // Null unbinds without clearing answer lines already shown; a new table replaces
                // the old subscription and triggers a rebuild.
                if (surveyData != value)
                {
                    (value == null ? (Action)UnbindSurveyDataTable : () => BindSurveyDataTable(value))();
                }
            }
        }

        private void BindSurveyDataTable(STUDENT_SURVEY_DATADataTable table)
        {
            // The handler is dropped from the previous table first, so a replaced table no longer
            // triggers rebuilds here.
            if (surveyData != null) UnbindSurveyDataTable();

            table.STUDENT_SURVEY_DATARowChanged += this.table_STUDENT_SURVEY_DATARowChanged;
            surveyData = table;

            RepopulateFromBoundTable();
        }

        /// <summary>
        /// Rebuilds on add, change, delete or rollback.
        /// </summary>
        private void table_STUDENT_SURVEY_DATARowChanged(object sender, STUDENT_SURVEY_DATARowChangeEvent e)
        {
            // Filtering by survey happens only in PopulateFromBoundTable, so a change to any
            // survey's answer in the table rebuilds this item. Commit, ChangeOriginal and Nothing
            // actions cause no rebuild.
            switch (e.Action)
            {
                case DataRowAction.Change:
                case DataRowAction.Add:
                case DataRowAction.Delete:
                case DataRowAction.Rollback:
                case DataRowAction.ChangeCurrentAndOriginal:
                    RepopulateFromBoundTable();
                    break;
            }
        }

        private void UnbindSurveyDataTable()
        {
            if (surveyData == null) return;

            surveyData.STUDENT_SURVEY_DATARowChanged -= this.table_STUDENT_SURVEY_DATARowChanged;
            surveyData = null;
        }

        private void RepopulateFromBoundTable()
        {
            // With no row, or a Detached or Deleted one, the current lines are left in place
            // rather than cleared. Otherwise clearing before populating keeps lines from piling up
            // on each rebuild.
            if (
                (!(boundRow == null || boundRow.RowState == DataRowState.Detached) && boundRow.RowState != DataRowState.Deleted))
            {
                this.ClearFromBoundTable();
                this.PopulateFromBoundTable();
            }
        }

        private void PopulateFromBoundTable()
        {
            if ((!(boundRow == null || boundRow.RowState == DataRowState.Detached) && boundRow.RowState != DataRowState.Deleted))
            {
                // The query is lazy and runs in the foreach below. Deleted rows are filtered out
                // first, and the && short-circuits, because reading a column of a Deleted DataRow
                // throws. Each answer's field ID is expected to resolve in SURVEY_TYPE_FIELDS, and
                // lines follow the field's DISPLAY_POSITION. Group fields show "CODE -
                // DESCRIPTION", e.g. "A1 - Agree", or only the description when the code is empty;
                // text fields show FILLIN_TEXT; checkboxes show "Yes" only for "1"; other field
                // types show an empty string.
                var allbutComment =
                    surveyData
                        .Where(row => row.RowState != DataRowState.Deleted && row.STUDENT_SURVEY_ID == boundRow.STUDENT_SURVEY_ID)
                        .Select(row => new { row, fieldInfo = Globals.Configuration.DataTables.SURVEY_TYPE_FIELDS.FindBySURVEY_TYPE_FIELDS_ID(row.SURVEY_FIELDS_ID) })
                        .Select(a => new { a.row, a.fieldInfo, fieldType = (SurveyFieldType)a.fieldInfo.FIELD_TYPE })
                        .OrderBy(a => a.fieldInfo.DISPLAY_POSITION)
                        .Select(a => new { a.row, a.fieldInfo, a.fieldType, groupCodeRow = a.fieldType == SurveyFieldType.SurveyGroup ? Globals.Configuration.DataTables.SURVEY_GROUP_VALUES.FindBySURVEY_GROUP_VALUE_ID(a.row.SURVEY_GROUP_VALUE_ID) : null })
                        .Select(
                            a =>
                                new
                                    {
                                        FieldName = a.fieldInfo.NAME,
                                        Value =
                                            a.fieldType == SurveyFieldType.SurveyGroup
                                                ? (!a.groupCodeRow.CODE.IsNullOrEmpty() ? a.groupCodeRow.CODE + " - " : "") + a.groupCodeRow.DESCRIPTION
                                                : a.fieldType == SurveyFieldType.TextField
                                                      ? a.row.FILLIN_TEXT
                                                      : a.fieldType == SurveyFieldType.CheckBox
                                                            ? ((a.row.FILLIN_TEXT == "1" && !string.IsNullOrEmpty(a.row.FILLIN_TEXT)) ? "Yes" : "No")
                                                            : ""
                                    });
                // Layout is suspended while labels are added and resumed once, after the comments
                // line, so the panel lays out once per rebuild.
                SurveyTableLayout.SuspendLayout();
                foreach (var label in allbutComment)
                {
                    System.Windows.Forms.Label labelName = new System.Windows.Forms.Label();
                    labelName.Anchor = System.Windows.Forms.AnchorStyles.Left;
                    labelName.AutoSize = true;
                    labelName.Location = new System.Drawing.Point(3, 0);
                    labelName.Padding = new System.Windows.Forms.Padding(3);
                    labelName.Size = new System.Drawing.Size(36, 19);
                    labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    System.Windows.Forms.Label labelValue = new System.Windows.Forms.Label();
                    labelValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
                    labelValue.AutoSize = true;
                    labelValue.Location = new System.Drawing.Point(62, 1);
                    labelValue.Padding = new System.Windows.Forms.Padding(2);
                    labelValue.Size = new System.Drawing.Size(4, 17);
                    labelValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    labelName.Text = label.FieldName;
                    labelValue.Text = label.Value;
                    // Post-increment uses the current count as the new row's index: after a clear
                    // RowCount is 1, so the first answer lands in row 1 below the Date row and
                    // RowCount becomes 2.
                    var rowIndex = SurveyTableLayout.RowCount++;
                    SurveyTableLayout.Controls.Add(labelName, 0, rowIndex);
                    SurveyTableLayout.Controls.Add(labelValue, 1, rowIndex);
                }
                // The comments line, when present, goes after all answers and spans both columns.
                if (!SurveyRow.COMMENTS.IsNullOrEmpty())
                {
                    System.Windows.Forms.Label labelComment = new System.Windows.Forms.Label();
                    labelComment.Anchor = System.Windows.Forms.AnchorStyles.Left;
                    labelComment.AutoSize = true;
                    labelComment.Location = new System.Drawing.Point(3, 0);
                    labelComment.Padding = new System.Windows.Forms.Padding(3);
                    labelComment.Size = new System.Drawing.Size(36, 19);
                    labelComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    labelComment.Text = "Comments: "+SurveyRow.COMMENTS;
                    SurveyTableLayout.Controls.Add(labelComment, 0, SurveyTableLayout.RowCount++);
                    SurveyTableLayout.SetColumnSpan(labelComment, 2);
                }
                
                SurveyTableLayout.ResumeLayout(true);
            }
        }

        private void ClearFromBoundTable()
        {
            // Row 0 holds the designer's Date caption and date value, so only controls in later
            // rows are removed. ToList copies them first because removing from Controls while
            // enumerating it would fail. Each removal fires ControlRemoved, which unhooks that
            // label's click forwarding.
            SurveyTableLayout.SuspendLayout();
            SurveyTableLayout.Controls.Cast<Control>()
                .Where(control => SurveyTableLayout.GetRow(control) > 0)
                .ToList()
                .ForEach(control => SurveyTableLayout.Controls.Remove(control));

            // Skip(1) keeps the designer's single row style.
            SurveyTableLayout.RowStyles.Cast<RowStyle>()
                .Select(rowStyle => rowStyle)
                .Skip(1)
                .ToList()
                .ForEach(rowStyle => SurveyTableLayout.RowStyles.Remove(rowStyle));
            // Resetting RowCount to 1 makes the next populate start adding at row 1.
            SurveyTableLayout.RowCount = 1;
            SurveyTableLayout.ResumeLayout(true);
        }

        private void BindRow(STUDENT_SURVEYRow row)
        {
            if (boundRow != null) UnbindRow();
            ((STUDENT_SURVEYDataTable)row.Table).STUDENT_SURVEYRowChanged += SurveyViewItem_STUDENT_SURVEYRowChanged;
            boundRow = row;

            // Only the heading and date are filled here; answer lines come from the data-table
            // path.
            PopulateFromBoundRow();
        }

        private void UnbindRow()
        {
            if (boundRow == null) return;

            ((STUDENT_SURVEYDataTable)boundRow.Table).STUDENT_SURVEYRowChanged -= SurveyViewItem_STUDENT_SURVEYRowChanged;
            boundRow = null;
        }

        private void RefreshBoundRow()
        {
            if (boundRow == null) return;

            // A Deleted or Detached row can't be read, so the control stops listening instead of
            // refreshing, and the labels keep their last text.
            if (boundRow.RowState == DataRowState.Deleted || boundRow.RowState == DataRowState.Detached)
            {
                UnbindRow();
            }
            else
                PopulateFromBoundRow();
        }

        private void PopulateFromBoundRow()
        {
            if (boundRow == null) return;

            // The survey type for boundRow's SURVEY_TYPE_ID is expected to exist in the
            // configuration; the date uses the current culture's short date pattern.
            labelType.Text = Globals.Configuration.DataTables.SURVEY_TYPE.FindBySURVEY_TYPE_ID(boundRow.SURVEY_TYPE_ID).DESCRIPTION;
            labelDate.Text = boundRow.SURVEY_DATE.ToShortDateString();
        }

        private void SurveyViewItem_STUDENT_SURVEYRowChanged(object sender, STUDENT_SURVEYRowChangeEvent e)
        {
            if (e.Row == boundRow)
            {
                switch (e.Action)
                {
                    // Delete only unbinds; the heading, date and answer lines stay on screen.
                    case DataRowAction.Delete:
                        UnbindRow();
                        break;
                    // These actions refresh only the heading and date; answer lines and comments
                    // are rebuilt through the data table or a new SurveyRow assignment.
                    case DataRowAction.Change:
                    case DataRowAction.Rollback:
                    case DataRowAction.Commit:
                    case DataRowAction.ChangeCurrentAndOriginal:
                        RefreshBoundRow();
                        break;
                }


            }
        }

        private void SurveyTableLayout_ControlAdded(object sender, ControlEventArgs e)
        {
            // Every control put into the layout, including answer and comment labels built at run
            // time, forwards its clicks. The designer's Date caption and date label get Click
            // wired directly before this handler is attached, so they are not hooked twice.
            e.Control.Click += ChildControl_Click;
        }

        private void ChildControl_Click(object sender, EventArgs e)
        {
            // Re-raises the child's click as the UserControl's own Click, so subscribers see one
            // event whichever part of the item was clicked.
            OnClick(e);
        }

        private void SurveyTableLayout_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Unhooks labels removed by ClearFromBoundTable so they no longer forward clicks.
            e.Control.Click -= ChildControl_Click;
        }
    }
}
