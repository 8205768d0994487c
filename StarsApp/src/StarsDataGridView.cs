/*
 * Extends DataGridView with a right-click header menu for toggling a column chooser and grouping
 * by a column. It also keeps column order, width and visibility under an Identifier. Grouping
 * lives in a lazily created DataGridViewGrouper plus the groupingOn column, and rebinding data
 * either resets or drops it. Settings are restored when the handle is created and saved when it is
 * destroyed. Any restore or save requested while Initializing is true is deferred to EndInit,
 * which also creates the ColumnChooser that the column events and menu handlers use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public class StarsDataGridView : DataGridView, ISupportInitialize
    {
        #region Data

        /// <summary>
        /// Key for stored column settings; null turns off automatic save and restore and makes
        /// explicit RestoreSettings or SaveSettings throw.
        /// </summary>
        private StarsDataGridViewIdentifiers? _identifier;
        private bool _autoSaveSettings = true;
        private bool _allowColumnChooser = true;
        private bool _allowGrouping = true;

        /// <summary>
        /// Created on first grouping and disposed by RemoveGrouping, so null means no grouper
        /// exists.
        /// </summary>
        private DataGridViewGrouper defaultGrouper;

        private ContextMenuStrip _headerContextMenu;

        private System.ComponentModel.IContainer components;
        private ToolStripMenuItem _selectColumnsMenuItem;
        private ToolStripSeparator _toolStripSeparator1;
        private ToolStripMenuItem _groupHereMenuItem;
        private ToolStripMenuItem _removeGroupingMenuItem;
        /// <summary>
        /// Column currently grouped on; used to label the header menu and to drop grouping when
        /// that column is removed.
        /// </summary>
        private DataGridViewColumn groupingOn;

        #endregion

        #region Constructor
        public StarsDataGridView()
        {
            // InitializeComponent wraps itself in BeginInit/EndInit on this control, so when it
            // returns CoreInitializationComplete has already run and columnChooser exists.
            InitializeComponent();

            _selectColumnsMenuItem.Click += SelectColumnsMenuItem_Click;
            _selectColumnsMenuItem.Visible = _allowColumnChooser;

            _groupHereMenuItem.Click += GroupHereMenuItem_Click;
            _removeGroupingMenuItem.Click += RemoveGroupingMenuItem_Click;

            _groupHereMenuItem.Visible = _allowGrouping;
            _removeGroupingMenuItem.Visible = _allowGrouping;
            _toolStripSeparator1.Visible = _allowGrouping; 

            this.AlternatingRowsDefaultCellStyle.BackColor = Color.LightBlue;
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            // Only values of Kind Utc are converted, so 12:00 UTC is shown in local time; Local
            // and Unspecified values pass through unchanged to the base formatting.
            if (e.Value is DateTime)
            {
                DateTime dt = (DateTime)e.Value;
                if (dt.Kind == DateTimeKind.Utc)
                    e.Value = dt.ToLocalTime();
            }
            base.OnCellFormatting(e);
        }

        private void RemoveGroupingMenuItem_Click(object sender, EventArgs e)
        {
            RemoveGrouping();
        }

        private void GroupHereMenuItem_Click(object sender, EventArgs e)
        {
            // Tag is set to the right-clicked column by OnColumnHeaderMouseClick just before the
            // menu opens.
            DataGridViewColumn col = _groupHereMenuItem.Tag as DataGridViewColumn;
            if (col == null)
                throw new NotSupportedException("Couldn't determine which column to group on.");
            SetGroupingOn(col);
        }

        private void SelectColumnsMenuItem_Click(object sender, EventArgs e)
        {
            // Ignored while initializing, when the column chooser may not exist yet.
            if (Initializing)
                return;

            columnChooser.Visible = !columnChooser.Visible;
        }
 
        #endregion

        #region Properties

        [System.ComponentModel.Category("Persistence")]
        [DefaultValue((string)null)]
        public StarsDataGridViewIdentifiers? Identifier
        {
            get { return _identifier; }
            set { _identifier = value; }
        }

        [System.ComponentModel.Category("Persistence")]
        [DefaultValue(true)]
        public bool AutoSaveSettings
        {
            get { return _autoSaveSettings; }
            set { _autoSaveSettings = value; }
        }

        [System.ComponentModel.Category("Behavior")]
        [DefaultValue(true)]
        public bool AllowColumnChooser
        {
            get { return _allowColumnChooser; }
            set
            {
                _allowColumnChooser = value;

                _selectColumnsMenuItem.Visible = value;

                // Disabling the chooser also hides it if it is open.
                if (!_allowColumnChooser && columnChooser.Visible)
                    columnChooser.Visible = false;
            }
        }

        [System.ComponentModel.Category("Behavior")]
        [DefaultValue(true)]
        public bool AllowGrouping
        {
            get { return _allowGrouping; }
            set
            {
                _allowGrouping = value;

                _groupHereMenuItem.Visible = value;
                _removeGroupingMenuItem.Visible = value;
                _toolStripSeparator1.Visible = value;

                // Turning grouping off also disposes any active grouper.
                if (!_allowGrouping)
                {
                    RemoveGrouping();
                }
            }
        }

     

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);

            // With data present, an existing grouper reapplies its grouping to the new rows; with
            // no data, the grouper is disposed. The same rule runs after binding completes and
            // when DataSource or DataMember changes.
            if (this.DataSource != null)
            {
                if (defaultGrouper != null)
                    defaultGrouper.ResetGrouping();
            }
            else
            {
                RemoveGrouping();
            }
        }


        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);

            if (this.DataSource != null)
            {

                if (defaultGrouper != null)
                    defaultGrouper.ResetGrouping();
            }
            else
            {
                RemoveGrouping();
            }
        }


        protected override void OnDataMemberChanged(EventArgs e)
        {
            base.OnDataMemberChanged(e);

            if (this.DataSource != null)
            {

                if (defaultGrouper != null)
                    defaultGrouper.ResetGrouping();
            }
            else
            {
                RemoveGrouping();
            }
        }

     
        #endregion
        

        #region GroupOn

        private void SetGroupingOn(DataGridViewColumn col)
        {
            // The grouper is created on first use, with group counts hidden, and is reused for
            // later columns.
            if (defaultGrouper == null)
                defaultGrouper = new DataGridViewGrouper(this)
                {
                    ShowCount = false
                };

            defaultGrouper.SetGroupOn(col);
            defaultGrouper.GroupName = col.HeaderText;

            // Recorded so the header menu can mark the column as already grouped and
            // OnColumnRemoved can clear it; Invalidate repaints the grouped rows.
            groupingOn = col;

            Invalidate(); 
        }

        public void SetGroupingOn(int index)
        {
            // With 4 columns, valid indexes are 0 to 3, so index 4 or -1 throws before the lookup.
            if (index < 0 || index >= Columns.Count)
                throw new IndexOutOfRangeException("ColumnIndex is invalid.");
            SetGroupingOn(Columns[index]);
        }
        public void SetGroupingOn(string columnName)
        {
            SetGroupingOn(Columns[columnName]);
        }


        public void RemoveGrouping()
        {
            if (defaultGrouper != null)
            {
                // The grouping is removed and the grid reference cleared before disposal. When no
                // grouper exists this step is skipped, so repeated calls are harmless, and
                // groupingOn is reset either way.
                defaultGrouper.RemoveGrouping();
                defaultGrouper.DataGridView = null;
                defaultGrouper.Dispose();
                defaultGrouper = null;
            }

            groupingOn = null; 
            Invalidate(); 
        }
        #endregion

        #region Restore/Save Settings

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // Restoring after the handle exists means Width is the real width, which the Fill-mode
            // scaling in RestoreSettings uses.
            if (_autoSaveSettings && _identifier.HasValue)
                RestoreSettings();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Saved before the base teardown while the columns still report their layout;
            // recreating the handle therefore saves and then restores.
            if (_autoSaveSettings && _identifier.HasValue)
                SaveSettings();

            base.OnHandleDestroyed(e);
        }

        protected virtual void CoreInitializationComplete()
        {
            // A restore flagged during initialization runs before a flagged save, so the save
            // captures the restored layout.
            if (RestoreOnInitialized)
            {
                RestoreSettings();
                RestoreOnInitialized = false;
            }

            if (SaveOnInitialized)
            {
                SaveSettings();
                SaveOnInitialized = false;
            }

            // Each completed initialization creates a new ColumnChooser for this grid and mirrors
            // its visibility onto the menu item's check mark.
            columnChooser = new ColumnChooser(this);
            columnChooser.VisibleChanged += columnChooser_VisibleChanged;
        }

        void columnChooser_VisibleChanged(object sender, EventArgs e)
        {
            _selectColumnsMenuItem.Checked = columnChooser.Visible;
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            // The chooser's column list is not refreshed while Initializing is true.
            if (!Initializing)
                columnChooser.ResetColumnList();
            
            base.OnColumnAdded(e);
        }

        protected override void OnColumnRemoved(DataGridViewColumnEventArgs e)
        {
            if (!Initializing)
                columnChooser.ResetColumnList();

            // Removing the grouped column clears its grouping but keeps the grouper object for
            // reuse, whereas RemoveGrouping disposes it.
            if (object.ReferenceEquals(groupingOn, e.Column))
            {
                defaultGrouper.RemoveGrouping();
                groupingOn = null; 
            }

            base.OnColumnRemoved(e);
        }

        protected override void OnColumnDisplayIndexChanged(DataGridViewColumnEventArgs e)
        {
            if (!Initializing)
                columnChooser.ResetColumnList();

            base.OnColumnDisplayIndexChanged(e);
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Only right-clicks open the menu, and its text, Tag and enabled state are rebuilt
                // from the clicked column on every click.
                DataGridViewColumn col = Columns[e.ColumnIndex];

                if (Object.ReferenceEquals(groupingOn, col))
                {
                    _groupHereMenuItem.Text = "(Already Grouping By " + col.HeaderText + ")";
                    _groupHereMenuItem.Enabled = false;
                }
                else
                {
                    _groupHereMenuItem.Text = "Group By " + col.HeaderText;
                    _groupHereMenuItem.Tag = col;
                    _groupHereMenuItem.Enabled = true;
                }

                _removeGroupingMenuItem.Enabled = (groupingOn != null);

                // e.X and e.Y are relative to the header cell, so adding the cell's display offset
                // gives grid coordinates for Show.
                Rectangle cellBounds = GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                _headerContextMenu.Show(this, e.X + cellBounds.Left, e.Y + cellBounds.Top);
            }

            base.OnColumnHeaderMouseClick(e);
        }

        /// <summary>
        /// Set when RestoreSettings or SaveSettings is called during initialization;
        /// CoreInitializationComplete runs the pending work and clears the flag.
        /// </summary>
        private bool RestoreOnInitialized;
        private bool SaveOnInitialized;

        
        public void RestoreSettings()
        {
            // Does nothing in the designer, and during initialization it only records the request
            // for replay after EndInit.
            if (DesignMode)
                return;

            if (Initializing)
            {
                RestoreOnInitialized = true;
                return;
            }

            if (!_identifier.HasValue)
                throw new NotSupportedException("Identifier must be specified before saving or restoring settings.");

            // With no stored column data, the current layout is kept.
            var columnInfo = StarsDataGridViewSettings.Default.GetColumnData(this.Identifier.Value);
            if (columnInfo == null)
                return;

            int totalStoredColumnWidth = columnInfo.Sum(data => data.Visible ? data.Width : 0);
            // In Fill mode, stored widths are later scaled to the width beside the row headers;
            // otherwise availableWidth equals the stored total, so widths come back as saved.
            int availableWidth = Width - (RowHeadersVisible ? RowHeadersWidth : 0);
            if (AutoSizeColumnsMode != DataGridViewAutoSizeColumnsMode.Fill)
                availableWidth = totalStoredColumnWidth;

            foreach (var storedColumnData in columnInfo)
            {
                var col = Columns[storedColumnData.ColumnName];
                if (col == null)
                {
                    continue;
                }

                try
                {
                    // Visibility is restored only when users may choose columns; a failure on one
                    // column is logged and the loop moves on.
                    if (AllowColumnChooser)
                        col.Visible = storedColumnData.Visible;
                }
                catch (Exception ex)
                {
                    ErrorLog.DumpException(ex, Name + ".RestoreSettings()" + "\r\n" +
                       "Stored user settings data appears to be corrupted restoring column \"" + storedColumnData.ColumnName + "\"."
                       );
                }
            }


            // attempt to resize and order all the visible columns that aren't already in the column data list. (so that the columns appear in the Column Chooser in their default order.

            var storedColumnNames = new HashSet<string>(columnInfo.Select(d => d.ColumnName));

            // Stored entries for columns that still exist, ordered by saved DisplayIndex; list
            // position becomes each column's new DisplayIndex below.
            var indexedColumnInfo = columnInfo
                .Where(d => Columns[d.ColumnName] != null) // Ignore deprecated columns
                .OrderBy(d => d.DisplayIndex).ToList();

            // Visible columns with no stored entry are merged into that order at their current
            // DisplayIndex.
            var nonStoredDataGridViewColumns = Columns.Cast<DataGridViewColumn>()
                .Where(c => !storedColumnNames.Contains(c.Name) && c.Visible)
                .OrderBy(c => c.DisplayIndex)
                .ToList();

            var visibleStoredColumnCount = indexedColumnInfo.Count(d => d.Visible);
            // New columns are sized from the average stored visible width, floored at 30, or from
            // 100 when none is visible.
            var averageVisibleColumnWidth = visibleStoredColumnCount > 0 ?
                Math.Max(30, indexedColumnInfo.Where(d => d.Visible).Sum(d => d.Width) / visibleStoredColumnCount)
                : 100;

            foreach (var newColumn in nonStoredDataGridViewColumns)
            {
                // FillWeight is scaled against its default of 100, so an average of 150 gives 150
                // at FillWeight 100 and 75 at FillWeight 50, never below 30. The insert index is
                // clamped to the list end.
                var newWidth = Math.Max(30, (int)((float)averageVisibleColumnWidth * (float)newColumn.FillWeight / 100f));
                indexedColumnInfo.Insert(Math.Min(newColumn.DisplayIndex, indexedColumnInfo.Count),
                    new ColumnData(newColumn.Name, newColumn.DisplayIndex, newWidth, true) { } );
            }




            // Recomputed to include the merged columns; the floor of 1 keeps the width division
            // from hitting zero when nothing is visible.
            totalStoredColumnWidth = Math.Max(1, indexedColumnInfo.Sum(data => data.Visible ? data.Width : 0));
            if (AutoSizeColumnsMode != DataGridViewAutoSizeColumnsMode.Fill)
                availableWidth = totalStoredColumnWidth;


            for (int i = 0; i < indexedColumnInfo.Count; i++)
            {
                var storedColumnData = indexedColumnInfo[i];
                var col = Columns[storedColumnData.ColumnName];
                if (col == null)
                {
                    continue;
                }

                try
                {
                    if (AllowUserToOrderColumns)
                        col.DisplayIndex = Math.Min(i, Columns.Count - 1); // In case those iced backers have removed the column since it was last saved.

                    if (AllowUserToResizeColumns)
                        col.Width = Math.Max(col.MinimumWidth, storedColumnData.Width * availableWidth / totalStoredColumnWidth);
                }
                catch (Exception ex)
                {
                    ErrorLog.DumpException(ex, Name + ".RestoreSettings()" + "\r\n" +
                       "Stored user settings data appears to be corrupted restoring column \"" + storedColumnData.ColumnName + "\"."
                       );
                }
            }
        }

        public void SaveSettings()
        {
            if (DesignMode)
                return;

            if (Initializing)
            {
                SaveOnInitialized = true;
                return;
            }

            if (!_identifier.HasValue)
                throw new NotSupportedException("Identifier must be specified before saving or restoring settings.");

            // Every column is recorded, hidden ones included, then written through
            // StarsDataGridViewSettings and saved.
            var columnInfo = new List<ColumnData>(Columns.Count);
            for (int i = 0; i < Columns.Count; i++)
            {
                var col = Columns[i];
                columnInfo.Add(new ColumnData(col.Name, col.DisplayIndex, col.Width, col.Visible));
            }

            StarsDataGridViewSettings.Default.SetColumnData(this.Identifier.Value, columnInfo);
            StarsDataGridViewSettings.Default.Save();
        }

        #endregion
        #region ISupportInitialize implementation

        void ISupportInitialize.BeginInit()
        {
            // The flag is raised first so events fired during the base BeginInit see it.
            // DataGridView implements this interface method privately, so it cannot be reached
            // through base and is invoked by reflection.
            this.Initializing = true;

            typeof(DataGridView).InvokeMember("System.ComponentModel.ISupportInitialize.BeginInit",
                System.Reflection.BindingFlags.InvokeMethod |
                System.Reflection.BindingFlags.NonPublic |
                System.Reflection.BindingFlags.Instance,
                null, this, null);
        }

        void ISupportInitialize.EndInit()
        {
            typeof(DataGridView).InvokeMember("System.ComponentModel.ISupportInitialize.EndInit",
                System.Reflection.BindingFlags.InvokeMethod |
                System.Reflection.BindingFlags.NonPublic |
                System.Reflection.BindingFlags.Instance,
                null, this, null);

            // Cleared only after the base EndInit, so column events raised inside it still skip
            // the chooser; the deferred work then runs.
            Initializing = false;

            CoreInitializationComplete();
        }
        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._headerContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this._selectColumnsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this._groupHereMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._removeGroupingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._headerContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // _headerContextMenu
            // 
            this._headerContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._selectColumnsMenuItem,
            this._toolStripSeparator1,
            this._groupHereMenuItem,
            this._removeGroupingMenuItem});
            this._headerContextMenu.Name = "_headerContextMenu";
            this._headerContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this._headerContextMenu.Size = new System.Drawing.Size(181, 76);
            // 
            // _selectColumnsMenuItem
            // 
            this._selectColumnsMenuItem.Name = "_selectColumnsMenuItem";
            this._selectColumnsMenuItem.Size = new System.Drawing.Size(180, 22);
            this._selectColumnsMenuItem.Text = "Select Columns";
            // 
            // _toolStripSeparator1
            // 
            this._toolStripSeparator1.Name = "_toolStripSeparator1";
            this._toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // _groupHereMenuItem
            // 
            this._groupHereMenuItem.Name = "_groupHereMenuItem";
            this._groupHereMenuItem.Size = new System.Drawing.Size(180, 22);
            this._groupHereMenuItem.Text = "Group On This Column";
            // 
            // _removeGroupingMenuItem
            // 
            this._removeGroupingMenuItem.Name = "_removeGroupingMenuItem";
            this._removeGroupingMenuItem.Size = new System.Drawing.Size(180, 22);
            this._removeGroupingMenuItem.Text = "Remove Grouping";
            this._headerContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ColumnChooser columnChooser;
        private bool Initializing;
        
        public void UpdateColumnChooser()
        {
            // Rebuilds the chooser's column list on demand; ignored when no chooser exists or
            // while initializing.
            if (columnChooser != null && Initializing == false)
                this.columnChooser.ResetColumnList();
        }
        

    }

}
