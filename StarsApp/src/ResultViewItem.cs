/*
 * A user control that shows one English result row: fixed labels for its type, date, teacher,
 * level and class, then one name/value row per matching score row, then an optional comment line.
 * Setting ResultsRow or ResultScoresTable subscribes to that table's row-changed event, so edits
 * to either table rebuild the display, and Dispose or finalization unsubscribes from both. The two
 * setters may be called in either order, because the score rows are only built once both a row and
 * a table are present. Clicks on any label or on the layout are re-raised as this control's own
 * Click.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static SelnoVel.Stars.DataSets.LanguageEnrolDetail;
using static SelnoVel.Stars.StarsDB.Enums;
using SelnoVel.Stars.Data;

namespace SelnoVel.Stars
{
    public partial class ResultViewItem : UserControl
    {
        private ENGLISH_RESULTSRow _boundRow;
        private RESULT_SCORESDataTable _resultScores;

        /// <summary>
        /// Private so that callers always supply a result row and a scores table through the public
        /// constructor.
        /// </summary>
        private ResultViewItem()
        {
            InitializeComponent();
            Disposed += (sender, e) => { UnbindRow(); UnbindScoresTable(); };
        }

        ~ResultViewItem()
        {
            UnbindRow();
            UnbindScoresTable();
        }

        public ResultViewItem(ENGLISH_RESULTSRow resultsRow, RESULT_SCORESDataTable resultScoresTable)
            : this()
        {
            ResultsRow = resultsRow;
            ResultScoresTable = resultScoresTable;
        }

        public ENGLISH_RESULTSRow ResultsRow
        {
            get { return _boundRow; }
            set
            {
                if (_boundRow != value)
                {
                    if (value == null)
                        UnbindRow();
                    else
                        BindRow(value);

                    // The score rows depend on the bound row's ENG_RESULT_NO, so they are rebuilt
                    // when the row changes; if the new value is null, the rebuild returns early.
                    if (_resultScores != null)
                        RepopulateFromBoundTable();
                }
            }
        }

        public RESULT_SCORESDataTable ResultScoresTable
        {
            get { return _resultScores; }
            set
            {
                if (_resultScores != value)
                {
                    if (value == null)
                        UnbindScoresTable();
                    else
                        BindScoresTable(value);
                }
            }
        }

        private void BindScoresTable(RESULT_SCORESDataTable table)
        {
            if (_resultScores != null)
                UnbindScoresTable();

            // Subscribed before PopulateFromBoundTable so that no later change to the table is
            // missed.
            table.RESULT_SCORESRowChanged += table_RESULT_SCORESRowChanged;

            _resultScores = table;

            PopulateFromBoundTable();
        }

        /// <summary>
        /// The event is raised for every score row in the table, not only those of this result, so
        /// the whole list is rebuilt on any add, change, delete or rollback.
        /// </summary>
        private void table_RESULT_SCORESRowChanged(object sender, RESULT_SCORESRowChangeEvent e)
        {
            switch (e.Action)
            {
                case DataRowAction.Add:
                case DataRowAction.Change:
                case DataRowAction.Delete:
                case DataRowAction.Rollback:
                case DataRowAction.ChangeCurrentAndOriginal:
                    RepopulateFromBoundTable();
                    break;
            }
        }

        private void UnbindScoresTable()
        {
            if (_resultScores == null)
                return;

            _resultScores.RESULT_SCORESRowChanged -= table_RESULT_SCORESRowChanged;
            _resultScores = null;
        }

        private void RepopulateFromBoundTable()
        {
            // Reading fields of a deleted row throws, and a detached row no longer belongs to the
            // table, so the score rows are left as they are in both cases.
            if (_boundRow == null || _boundRow.RowState == DataRowState.Detached ||
                _boundRow.RowState == DataRowState.Deleted)
                return;

            ClearFromBoundTable();
            PopulateFromBoundTable();
        }

        private void PopulateFromBoundTable()
        {
            if (_boundRow == null || _boundRow.RowState == DataRowState.Detached ||
                _boundRow.RowState == DataRowState.Deleted)
                return;

            // The query is lazy and runs during the foreach below. Deleted score rows are filtered
            // out before their fields are read, and the ordering by DISPLAY_POSITION comes before
            // the lookups it does not need.
            var rowAttributes =
                from row in _resultScores
                where row.RowState != DataRowState.Deleted && row.ENG_RESULT_NO == _boundRow.ENG_RESULT_NO
                let fieldInfo = Globals.Configuration.DataTables.RESULT_TYPE_FIELDS.FindByRESULT_TYPE_FIELDS_ID(row.RESULT_TYPE_FIELDS_ID)
                let fieldType = (ResultsFieldType)fieldInfo.FIELD_TYPE
                orderby fieldInfo.DISPLAY_POSITION
                let groupCodeRow = fieldType == ResultsFieldType.ResultGroup ?
                    Globals.Configuration.DataTables.RESULT_GRP_CODES.FindByGRP_CODE_NO(row.GRP_CODE_NO) : null
                let levelRow = fieldType == ResultsFieldType.Level ?
                    Globals.Configuration.DataTables.CLASS_TYPE.FindByCLASS_TYPE_NO(row.LEVEL_NO) : null
                select new
                {
                    // ResultGroup shows as "CODE (DESC)", Level shows the class type description,
                    // TextField shows the typed text, and any other field type shows an empty
                    // value.
                    FieldName = fieldInfo.NAME,
                    Value = fieldType == ResultsFieldType.ResultGroup ?
                        groupCodeRow.RESULT_CODE + " (" + groupCodeRow.RESULT_DESC + ")"
                        : fieldType == ResultsFieldType.Level ?
                            levelRow.CLASS_TYPE_DESC
                            : fieldType == ResultsFieldType.TextField ?
                                row.FILLIN_TEXT
                                : ""
                };

            // Layout is suspended so that adding many labels triggers a single layout pass at
            // ResumeLayout.
            ResultsTableLayout.SuspendLayout();

            foreach (var attributeDisplay in rowAttributes)
            {
                Label nameLabel = new Label
                {
                    Anchor = AnchorStyles.Left,
                    AutoSize = true,
                    Location = new Point(3, 0),
                    Padding = new Padding(3),
                    Size = new Size(36, 19),
                    TextAlign = ContentAlignment.MiddleLeft
                };

                Label valueLabel = new Label
                               {
                                   Anchor = AnchorStyles.Left,
                                   AutoSize = true,
                                   Location = new Point(62, 1),
                                   Padding = new Padding(2),
                                   Size = new Size(4, 17),
                                   TextAlign = ContentAlignment.MiddleLeft
                               };

                nameLabel.Text = attributeDisplay.FieldName;
                valueLabel.Text = attributeDisplay.Value;

                // The post-increment yields the old count as the new row index: with the four
                // designer rows, the first score goes into row 4 and RowCount becomes 5.
                int newRowIndex = ResultsTableLayout.RowCount++;

                ResultsTableLayout.Controls.Add(nameLabel, 0, newRowIndex);
                ResultsTableLayout.Controls.Add(valueLabel, 1, newRowIndex);

            }

            // The comment gets its own row after all the scores, spanning both columns so that
            // long text is not squeezed into the name column.
            if (ResultsRow.COMMENT.IsNullOrEmpty() == false)
            {
                Label commentLabel = new Label
                                     {
                                         Anchor = AnchorStyles.Left,
                                         AutoSize = true,
                                         Location = new Point(3, 0),
                                         Padding = new Padding(3),
                                         Size = new Size(36, 19),
                                         TextAlign = ContentAlignment.MiddleLeft,
                                         Text = string.Format("Comments: {0}", ResultsRow.COMMENT)
                                     };

                ResultsTableLayout.Controls.Add(commentLabel, 0, ResultsTableLayout.RowCount++);
                ResultsTableLayout.SetColumnSpan(commentLabel, 2);
            }

            ResultsTableLayout.ResumeLayout(true);
        }

        private void ClearFromBoundTable()
        {
            ResultsTableLayout.SuspendLayout();

            // Rows 0 to 3 hold the designer's Date, Teacher, Level and Class labels, so only
            // controls in rows above 3 are removed. For example, three scores plus a comment
            // occupy rows 4 to 7, and all of them are removed. Removing a label also fires
            // ControlRemoved, which unhooks its click handler.
            ResultsTableLayout.Controls.Cast<Control>().Where(control => ResultsTableLayout.GetRow(control) > 3).ToList().ForEach(control => ResultsTableLayout.Controls.Remove(control));
            // The designer added exactly four row styles, so any styles after the fourth are
            // dropped to bring the table back to its designed shape.
            ResultsTableLayout.RowStyles.Cast<RowStyle>().Select(rowStyle => rowStyle).Skip(4).ToList().ForEach(rowStyle => ResultsTableLayout.RowStyles.Remove(rowStyle));

            ResultsTableLayout.RowCount = 4;

            ResultsTableLayout.ResumeLayout(true);
        }


        private void BindRow(ENGLISH_RESULTSRow row)
        {
            if (_boundRow != null)
                UnbindRow();

            ((ENGLISH_RESULTSDataTable)row.Table).ENGLISH_RESULTSRowChanged += ResultViewItem_ENGLISH_RESULTSRowChanged;
            // The table event is wired before the row is stored; the handler filters on the row
            // itself because the event fires for every row in the table.
            _boundRow = row;

            PopulateFromBoundRow();
        }

        private void UnbindRow()
        {
            if (_boundRow == null)
                return;

            ((ENGLISH_RESULTSDataTable)_boundRow.Table).ENGLISH_RESULTSRowChanged -= ResultViewItem_ENGLISH_RESULTSRowChanged;
            _boundRow = null;
        }

        private void RefreshBoundRow()
        {
            if (_boundRow == null)
                return;

            // A Change event can leave the row deleted or detached, and its fields can no longer
            // be read. The row is then released instead of redrawn, and the labels keep their last
            // values.
            if (_boundRow.RowState == DataRowState.Deleted || _boundRow.RowState == DataRowState.Detached)
            {
                UnbindRow();
            }
            else
                PopulateFromBoundRow();
        }

        private void PopulateFromBoundRow()
        {
            if (_boundRow == null)
                return;
            
            // The heading text is looked up in the configured result types by the row's
            // RESULT_TYPE_ID.
            labelType.Text = Globals.Configuration.DataTables.RESULT_TYPE.FindByRESULT_TYPE_ID(_boundRow.RESULT_TYPE_ID).DESCRIPTION;

            labelDate.Text = _boundRow.RESULT_DATE.ToShortDateString();
            labelTeacher.Text = _boundRow.TEACHER;
            labelLevel.Text = _boundRow.CLASS_LEVEL;
            labelClass.Text = _boundRow.CLASS_NAME;
        }

        private void ResultViewItem_ENGLISH_RESULTSRowChanged(object sender, ENGLISH_RESULTSRowChangeEvent e)
        {
            // The handler ignores events for every other row of the shared table.
            if (e.Row == _boundRow)
            {
                switch (e.Action)
                {
                    // Deletion only releases the row; the labels and score rows stay on screen
                    // with their last values.
                    case DataRowAction.Delete:
                        UnbindRow();
                        break;

                    case DataRowAction.Change:
                    case DataRowAction.Rollback:
                    case DataRowAction.Commit:
                    case DataRowAction.ChangeCurrentAndOriginal:
                        RefreshBoundRow();
                        break;
                }
            }
        }

        private void ResultsTableLayout_ControlAdded(object sender, ControlEventArgs e)
        {
            // Designer labels are wired to the click handler in InitializeComponent before this
            // event is hooked, so only labels added later, such as the score rows, are wired here,
            // and none is wired twice.
            e.Control.Click += ChildControl_Click;
        }

        private void ChildControl_Click(object sender, EventArgs e)
        {
            // Forwarding through OnClick makes a click anywhere inside the item look like a click
            // on the item itself.
            OnClick(e);
        }


        private void ResultsTableLayout_ControlRemoved(object sender, ControlEventArgs e)
        {
            e.Control.Click -= ChildControl_Click;
        }

    }
}
