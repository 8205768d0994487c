/*
 * Loads module sessions and their weekly time rows into one typed dataset, lets the user edit both
 * tables, and writes them back when OK is pressed. The constructor sets up the day list and the
 * time columns, and the Load handler fills both tables. While the user edits, CellParsing turns
 * masked text into TimeSpan values, CellFormatting turns them back into hours:minutes text, and
 * CellValidated marks bad cells. On OK, every time row is checked again. Each added session is
 * then inserted on its own to get its database Id, its time rows are moved to that row, and
 * UpdateAll saves everything else.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelnoVel.Stars.DataSets;
using SelnoVel.Stars.DataSets.ModuleCourseSessionsTableAdapters;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Edits named sessions in the left grid and each session's weekly times in the right grid. The
    /// times grid is bound through the session relation, so it shows only the selected session's
    /// rows.
    /// </summary>
    public class ModuleCourseSessionEditor : Form
    {
        /// <summary>
        /// Created once for each dialog. The Load handler uses it for both table fills and for the
        /// warning shown afterwards.
        /// </summary>
        private readonly DataLoadHelper _dataLoadHelper;

        public ModuleCourseSessionEditor()
        {
            InitializeComponent();
            // Called after InitializeComponent so that the table adapters handed over through this
            // form already exist.
            ExtendedTableAdapter.NoTimeoutAll(this);

            _dataLoadHelper = new DataLoadHelper(this);

            // The day column stores DayOfWeek values as short keys. DefaultValuesNeeded writes a
            // short to match, and 0 is Sunday.
            var dayofWeekData = Util.EnumToList<short>(typeof(DayOfWeek));
            // The column keeps the Key of the chosen entry in the DayOfWeek field and shows the
            // Value of that entry as its text.
            dayOfWeekDataGridViewTextBoxColumn.DataSource = dayofWeekData;
            dayOfWeekDataGridViewTextBoxColumn.DisplayMember = "Value";
            dayOfWeekDataGridViewTextBoxColumn.ValueMember = "Key";
            // Both time columns are set to validate as TimeSpan. The text itself is converted into
            // a TimeSpan in SessionTimesDataGridView_CellParsing.
            fromTimeDataGridViewTextBoxColumn.ValidatingType = typeof(TimeSpan);
            toTimeDataGridViewTextBoxColumn.ValidatingType = typeof(TimeSpan);
        }

        private void ModuleCourseSessionEditor_Load(object sender, EventArgs e)
        {
            // Each load is attempted and reported under its own name. One warning is shown
            // afterwards if any load failed.
            _dataLoadHelper.TryLoad(
                () => moduleSession_TimesTableAdapter.Fill(moduleCourseSessions.ModuleSession_Times),
                "Session Times");
            _dataLoadHelper.TryLoad(
                () => moduleSessionTableAdapter.Fill(moduleCourseSessions.ModuleSession),
                "Sessions");
            _dataLoadHelper.ShowWarningIfNeeded();
        }

        /// <summary>
        /// Returns true when FromTime or ToTime is DBNull or longer than 24 hours. Deleted rows are
        /// skipped because reading their current field values throws.
        /// </summary>
        private static bool HasInvalidTime(DataRow row)
        {
            if (row.RowState == DataRowState.Deleted)
                return false;
            foreach (var column in new[] { "FromTime", "ToTime" })
            {
                var value = row[column];
                // 24:00 has TotalHours 24 and passes. 24:01 has TotalHours of about 24.02 and
                // fails. A value that is neither DBNull nor a TimeSpan counts as valid.
                if (value is DBNull || (value is TimeSpan && ((TimeSpan)value).TotalHours > 24))
                    return true;
            }
            return false;
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Empty times and times above 24 hours must be corrected before anything is saved.
            if (moduleCourseSessions.ModuleSession_Times.Rows.Cast<DataRow>().Any(HasInvalidTime))
            {
                MessageBox.Show(this, "Please correct the session times before saving.", Text);
                return;
            }

            // These inserts run through their own adapter before UpdateAll. A new session is
            // therefore already sent to the database before the manager saves any of its time
            // rows.
            using (var queriesTableAdapter =
                new QueriesTableAdapter().NoTimeout())
            {
                //Create new sessions first
                foreach (var newSessionRow in
                    moduleCourseSessions.ModuleSession.Where(x => x.RowState == DataRowState.Added))
                {
                    // The child rows are captured before the Id changes, while they are still
                    // reachable through the relation.
                    var newTimesRows = newSessionRow.GetModuleSession_TimesRows();
                    int? newId;
                    // Only the Name is sent. The database-assigned Id comes back through newId.
                    queriesTableAdapter.InsertModuleSession(
                        newSessionRow.Name,
                        out newId);
                    // The insert must report an Id. A null here throws before anything is saved
                    // through UpdateAll.
                    newSessionRow.Id = newId.Value;
                    // AcceptChanges marks the session Unchanged so UpdateAll does not insert it a
                    // second time.
                    newSessionRow.AcceptChanges();
                    // Associate the new times
                    foreach (var row in newTimesRows)
                        row.ModuleSessionRow = newSessionRow;
                }
            }

            // Saves all remaining changes in both tables, including the time rows just re-parented
            // to new Ids.
            var adapters = new TableAdapterManager
            {
                ModuleSession_TimesTableAdapter = this.moduleSession_TimesTableAdapter,
                ModuleSessionTableAdapter = this.moduleSessionTableAdapter
            };
            using (adapters)
            {
                // The manager gets both adapters so that the two related tables are saved in one
                // call, with the session rows and their time rows handled together.
                adapters.UpdateAll(this.moduleCourseSessions);
            }

            // OK is reached only if saving did not throw.
            DialogResult = DialogResult.OK;
            // Close is reached only after UpdateAll has succeeded. A failed save leaves the dialog
            // open with its edits in place.
            Close();
        }

        /// <summary>
        /// Writes nothing to the database. Unsaved edits exist only in this form's dataset.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// GetCellDisplayRectangle is called with cutOverflow true, so the placeholder is clipped
        /// to the visible part of the name cell.
        /// </summary>
        private void SessionDataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws placeholder text into the empty new-session row.
            if (SessionDataGridView.Rows[e.RowIndex].IsNewRow)
            {
                e.Graphics.DrawString(
                    "(New Session)",
                    e.InheritedRowStyle.Font,
                    Brushes.Gray,
                    SessionDataGridView.GetCellDisplayRectangle(nameDataGridViewTextBoxColumn.Index, e.RowIndex, true));
            }
        }

        /// <summary>
        /// The designer starts the times grid disabled, so it stays disabled until the selection
        /// first changes.
        /// </summary>
        private void SessionDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Times can be edited only when exactly one existing session is selected. The new row
            // has no session row for times to attach to.
            SessionTimesDataGridView.Enabled = SessionDataGridView.SelectedRows.Count == 1
                                               && !SessionDataGridView.SelectedRows[0].IsNewRow;
        }

        /// <summary>
        /// The cells are looked up by column Name, so these strings must match the names set in
        /// InitializeComponent.
        /// </summary>
        private void SessionTimesDataGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            // A new time row starts as Sunday, 00:00 to 00:00.
            e.Row.Cells["dayOfWeekDataGridViewTextBoxColumn"].Value = (short)0;
            e.Row.Cells["fromTimeDataGridViewTextBoxColumn"].Value = new TimeSpan(0, 0, 0);
            e.Row.Cells["toTimeDataGridViewTextBoxColumn"].Value = new TimeSpan(0, 0, 0);
        }

        /// <summary>
        /// For TimeSpan values, the text set here replaces the cell value. The column's designer
        /// formats ("HH:mm" and "t") are therefore not what the user sees.
        /// </summary>
        private void SessionTimesDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

            // Only the two time columns are handled. The day column falls through and keeps the
            // grid's default formatting.
            var columnName = SessionTimesDataGridView.Columns[e.ColumnIndex].Name;
            switch (columnName)
            {
                case "fromTimeDataGridViewTextBoxColumn":
                case "toTimeDataGridViewTextBoxColumn":
                    {
                        var val = e.Value;
                        if (val is TimeSpan)
                        {
                            var span = (TimeSpan)val;
                            // Days are folded into hours. Example: 1 day 2 h 30 min shows as
                            // "26:30".
                            e.Value = $@"{ span.Days*24 + span.Hours :00}:{span.Minutes :00}";
                        }
                        else if (val is DBNull)
                        {
                            // DBNull shows as an empty cell.
                            e.Value = null;
                            e.FormattingApplied = true;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Converts the masked text back into the TimeSpan stored in the row. CellValidated and
        /// HasInvalidTime then judge the result.
        /// </summary>
        private void SessionTimesDataGridView_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            var columnName = SessionTimesDataGridView.Columns[e.ColumnIndex].Name;
            switch (columnName)
            {
                case "fromTimeDataGridViewTextBoxColumn":
                case "toTimeDataGridViewTextBoxColumn":
                    {
                        if (e.Value == null)
                        {
                            // A cleared cell is stored as DBNull, which CellValidated then flags.
                            e.Value = DBNull.Value;
                            e.ParsingApplied = true;
                        }
                        else
                        {
                            // Masked text such as "09:30" parses to 9 h 30 min. An empty part
                            // counts as zero, so ":30" becomes 00:30.
                            var str = (string)e.Value;
                            var split = str.Split(':');
                            var hours = string.IsNullOrEmpty(split[0]) ? 0 : int.Parse(split[0]);
                            var minutes = string.IsNullOrEmpty(split[1]) ? 0 : int.Parse(split[1]);
                            // The TimeSpan constructor carries extra minutes into hours, so
                            // "10:75" becomes 11:15. The mask admits up to "99:99", which becomes
                            // 100 h 39 min and is later flagged as being over 24 hours.
                            e.Value = new TimeSpan(hours, minutes, 0);
                            e.ParsingApplied = true;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Only sets ErrorText and cannot stop the user from leaving the cell. Saving is blocked by
        /// the check in OkButton_Click instead.
        /// </summary>
        private void SessionTimesDataGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            var columnName = SessionTimesDataGridView.Columns[e.ColumnIndex].Name;
            switch (columnName)
            {
                case "fromTimeDataGridViewTextBoxColumn":
                case "toTimeDataGridViewTextBoxColumn":
                    {
                        var val = SessionTimesDataGridView[e.ColumnIndex, e.RowIndex].Value;
                        if (val is DBNull)
                        {
                            SessionTimesDataGridView[e.ColumnIndex, e.RowIndex].ErrorText = "Please enter a value";
                        }
                        else
                        {
                            // Any value that is neither DBNull nor a TimeSpan leaves the existing
                            // ErrorText unchanged.
                            if (val is TimeSpan)
                            {
                                // Only values above 24 hours are flagged, so 24:00 itself is
                                // accepted.
                                if (((TimeSpan)val).TotalHours > 24)
                                    SessionTimesDataGridView[e.ColumnIndex, e.RowIndex].ErrorText =
                                        "Please enter a valid time";
                                else
                                    SessionTimesDataGridView[e.ColumnIndex, e.RowIndex].ErrorText = null;
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds both binding sources, because they were constructed with this
            // container in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.moduleSessionBindingSource = new UIThreadSafeBindingSource(this.components);
            this.moduleCourseSessions = new SelnoVel.Stars.DataSets.ModuleCourseSessions();
            this.moduleSessionTableAdapter = new SelnoVel.Stars.DataSets.ModuleCourseSessionsTableAdapters.ModuleSessionTableAdapter();
            this.fKModuleSessionTimesModuleSessionBindingSource = new UIThreadSafeBindingSource(this.components);
            this.OkButton = new System.Windows.Forms.Button();
            this.ButtonCancel = new System.Windows.Forms.Button();
            this.moduleSession_TimesTableAdapter = new SelnoVel.Stars.DataSets.ModuleCourseSessionsTableAdapters.ModuleSession_TimesTableAdapter();
            this.SessionTimesDataGridView = new StarsDataGridView();
            this.SessionDataGridView = new StarsDataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dayOfWeekDataGridViewTextBoxColumn = new FixedDataGridViewComboBoxColumn();
            this.fromTimeDataGridViewTextBoxColumn = new DataGridViewMaskedTextBoxColumn();
            this.toTimeDataGridViewTextBoxColumn = new DataGridViewMaskedTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.moduleSessionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moduleCourseSessions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fKModuleSessionTimesModuleSessionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SessionTimesDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SessionDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // moduleSessionBindingSource
            // 
            this.moduleSessionBindingSource.DataMember = "ModuleSession";
            this.moduleSessionBindingSource.DataSource = this.moduleCourseSessions;
            // 
            // moduleCourseSessions
            // 
            this.moduleCourseSessions.DataSetName = "ModuleCourseSessions";
            this.moduleCourseSessions.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // moduleSessionTableAdapter
            // 
            this.moduleSessionTableAdapter.ClearBeforeFill = true;
            // 
            // fKModuleSessionTimesModuleSessionBindingSource
            // 
            this.fKModuleSessionTimesModuleSessionBindingSource.DataMember = "FK_ModuleSession_Times_ModuleSession";
            this.fKModuleSessionTimesModuleSessionBindingSource.DataSource = this.moduleSessionBindingSource;
            // 
            // OkButton
            // 
            this.OkButton.Location = new System.Drawing.Point(439, 395);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(103, 36);
            this.OkButton.TabIndex = 1;
            this.OkButton.Text = "&OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Location = new System.Drawing.Point(548, 395);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(103, 36);
            this.ButtonCancel.TabIndex = 1;
            this.ButtonCancel.Text = "&Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // moduleSession_TimesTableAdapter
            // 
            this.moduleSession_TimesTableAdapter.ClearBeforeFill = true;
            // 
            // SessionTimesDataGridView
            // 
            this.SessionTimesDataGridView.AllowColumnChooser = false;
            this.SessionTimesDataGridView.AllowGrouping = false;
            this.SessionTimesDataGridView.AllowUserToResizeColumns = false;
            this.SessionTimesDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightBlue;
            this.SessionTimesDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.SessionTimesDataGridView.AutoGenerateColumns = false;
            this.SessionTimesDataGridView.AutoSaveSettings = false;
            this.SessionTimesDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.SessionTimesDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.SessionTimesDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SessionTimesDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dayOfWeekDataGridViewTextBoxColumn,
            this.fromTimeDataGridViewTextBoxColumn,
            this.toTimeDataGridViewTextBoxColumn});
            this.SessionTimesDataGridView.DataSource = this.fKModuleSessionTimesModuleSessionBindingSource;
            this.SessionTimesDataGridView.Enabled = false;
            this.SessionTimesDataGridView.Location = new System.Drawing.Point(300, 12);
            this.SessionTimesDataGridView.Name = "SessionTimesDataGridView";
            this.SessionTimesDataGridView.RowTemplate.Height = 24;
            this.SessionTimesDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.SessionTimesDataGridView.Size = new System.Drawing.Size(351, 377);
            this.SessionTimesDataGridView.TabIndex = 0;
            this.SessionTimesDataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.SessionTimesDataGridView_CellFormatting);
            this.SessionTimesDataGridView.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.SessionTimesDataGridView_CellParsing);
            this.SessionTimesDataGridView.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.SessionTimesDataGridView_CellValidated);
            this.SessionTimesDataGridView.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.SessionTimesDataGridView_DefaultValuesNeeded);
            // 
            // SessionDataGridView
            // 
            this.SessionDataGridView.AllowColumnChooser = false;
            this.SessionDataGridView.AllowGrouping = false;
            this.SessionDataGridView.AllowUserToResizeColumns = false;
            this.SessionDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightBlue;
            this.SessionDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.SessionDataGridView.AutoGenerateColumns = false;
            this.SessionDataGridView.AutoSaveSettings = false;
            this.SessionDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.SessionDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.SessionDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SessionDataGridView.ColumnHeadersVisible = false;
            this.SessionDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn});
            this.SessionDataGridView.DataSource = this.moduleSessionBindingSource;
            this.SessionDataGridView.Location = new System.Drawing.Point(12, 12);
            this.SessionDataGridView.Name = "SessionDataGridView";
            this.SessionDataGridView.RowHeadersVisible = false;
            this.SessionDataGridView.RowTemplate.Height = 24;
            this.SessionDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.SessionDataGridView.Size = new System.Drawing.Size(240, 377);
            this.SessionDataGridView.TabIndex = 0;
            this.SessionDataGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.SessionDataGridView_RowPostPaint);
            this.SessionDataGridView.SelectionChanged += new System.EventHandler(this.SessionDataGridView_SelectionChanged);
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // dayOfWeekDataGridViewTextBoxColumn
            // 
            this.dayOfWeekDataGridViewTextBoxColumn.DataPropertyName = "DayOfWeek";
            this.dayOfWeekDataGridViewTextBoxColumn.FillWeight = 150F;
            this.dayOfWeekDataGridViewTextBoxColumn.HeaderText = "Day Of Week";
            this.dayOfWeekDataGridViewTextBoxColumn.Name = "dayOfWeekDataGridViewTextBoxColumn";
            this.dayOfWeekDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dayOfWeekDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // fromTimeDataGridViewTextBoxColumn
            // 
            this.fromTimeDataGridViewTextBoxColumn.DataPropertyName = "FromTime";
            dataGridViewCellStyle3.Format = "HH:mm";
            this.fromTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.fromTimeDataGridViewTextBoxColumn.HeaderText = "From";
            this.fromTimeDataGridViewTextBoxColumn.Mask = "00:00";
            this.fromTimeDataGridViewTextBoxColumn.Name = "fromTimeDataGridViewTextBoxColumn";
            this.fromTimeDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.fromTimeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // toTimeDataGridViewTextBoxColumn
            // 
            this.toTimeDataGridViewTextBoxColumn.DataPropertyName = "ToTime";
            dataGridViewCellStyle4.Format = "t";
            this.toTimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.toTimeDataGridViewTextBoxColumn.HeaderText = "To";
            this.toTimeDataGridViewTextBoxColumn.Mask = "00:00";
            this.toTimeDataGridViewTextBoxColumn.Name = "toTimeDataGridViewTextBoxColumn";
            this.toTimeDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.toTimeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ModuleCourseSessionEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(663, 440);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.OkButton);
            this.Controls.Add(this.SessionTimesDataGridView);
            this.Controls.Add(this.SessionDataGridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModuleCourseSessionEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Scheduled Lesson Sessions";
            this.Load += new System.EventHandler(this.ModuleCourseSessionEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.moduleSessionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moduleCourseSessions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fKModuleSessionTimesModuleSessionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SessionTimesDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SessionDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private StarsDataGridView SessionDataGridView;
        private ModuleCourseSessions moduleCourseSessions;
        /// <summary>
        /// Parent source for the sessions grid. Its current row decides which time rows the child
        /// source shows.
        /// </summary>
        private UIThreadSafeBindingSource moduleSessionBindingSource;
        private ModuleSessionTableAdapter moduleSessionTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private StarsDataGridView SessionTimesDataGridView;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button ButtonCancel;
        /// <summary>
        /// Bound through the relation named in InitializeComponent, so it follows the current row
        /// of moduleSessionBindingSource.
        /// </summary>
        private UIThreadSafeBindingSource fKModuleSessionTimesModuleSessionBindingSource;
        private ModuleSession_TimesTableAdapter moduleSession_TimesTableAdapter;
        /// <summary>
        /// A combo column whose item list, display member and value member are set in the
        /// constructor.
        /// </summary>
        private FixedDataGridViewComboBoxColumn dayOfWeekDataGridViewTextBoxColumn;
        /// <summary>
        /// Uses the "00:00" mask. Its value passes through the CellParsing and CellFormatting
        /// handlers of the times grid.
        /// </summary>
        private DataGridViewMaskedTextBoxColumn fromTimeDataGridViewTextBoxColumn;
        private DataGridViewMaskedTextBoxColumn toTimeDataGridViewTextBoxColumn;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
