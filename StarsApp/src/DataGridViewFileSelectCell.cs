/*
 * A DataGridView text cell that edits through DataGridViewFileSelectEditingControl. Each setting
 * comes from a value set on the cell if there is one, otherwise from the owning
 * DataGridViewFileSelectColumn, otherwise from a fixed default. When editing starts,
 * InitializeEditingControl pushes these values into the hosted control. Setting StartingPath also
 * updates a control that is already editing. Clone goes through the copy constructor, so each copy
 * gets its own filter list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace SelnoVel.Stars{
    public class DataGridViewFileSelectCell: DataGridViewTextBoxCell {
        /// <summary>
        /// Unlike the other settings, this has no column fallback: the getter returns only the
        /// cell's own value, and the column's OpenFileDialogFilterName is never read here.
        /// </summary>
        private string _OpenFileDialogFilterName;
        /// <summary>
        /// In these nullable fields, null means "not set on this cell", so the getters fall through
        /// to the column and then to a default.
        /// </summary>
        private Nullable<int> _MaxInputLength = null;
        private string _StartingPath= null;
        private Nullable<bool> _AllowUserToChangePath = null;
        private Nullable<bool> _UseOpenFileDialog = null;
        private List<string> _filterList = null;

        public DataGridViewFileSelectCell()
        {
        }

        /// <summary>
        /// Clone uses this copy constructor. The filter list is copied into a new List so edits to
        /// one cell's filters don't change the other cell's.
        /// </summary>
        public DataGridViewFileSelectCell(DataGridViewFileSelectCell oldCell) : this()
        {
            this._StartingPath = oldCell._StartingPath;
            this._AllowUserToChangePath = oldCell._AllowUserToChangePath;
            if (oldCell._filterList != null)
                this._filterList = new List<string>(oldCell._filterList);
            _UseOpenFileDialog = oldCell._UseOpenFileDialog;
            _OpenFileDialogFilterName = oldCell._OpenFileDialogFilterName;
        }


        public override Type EditType
        {
            get
            {
                return typeof(DataGridViewFileSelectEditingControl);
            }
        }

        public override Object DefaultNewRowValue
        {
            get
            {
                // New rows start with an empty string rather than null.
                return "";
            }
        }

        public override int MaxInputLength
        {
            get
            {
                DataGridViewFileSelectColumn thisColumn = this.OwningColumn as DataGridViewFileSelectColumn;
                // Example: with no cell value and a column MaxInputLength of 260, this returns
                // 260. With no file-select column, it returns 32767.
                return _MaxInputLength ?? (thisColumn == null ? 32767 : thisColumn.MaxInputLength);
            }
        }

        public string StartingPath
        {
            get
            {
                DataGridViewFileSelectColumn thisColumn = this.OwningColumn as DataGridViewFileSelectColumn;
                //      cell starting path       ?? column starting path ??  default
                return _StartingPath ?? (thisColumn == null ? "" : thisColumn.StartingPath);
            }
            set
            {
                this._StartingPath = value;
                // Pushes the new path into an editor that is already open, so the change takes
                // effect without restarting the edit.
                this.ResetStartingPath();
            }
        }

        public string OpenFileDialogFilterName
        {
            get
            {
                return _OpenFileDialogFilterName;
            }
            set
            {
                _OpenFileDialogFilterName = value;
            }
        }
        public void ResetStartingPath()
        {
            // A cell that is not yet in a grid has no editing control to update.
            if (this.DataGridView == null) return;

            // The cast gives null when no edit is active or when the grid is editing through
            // another control type, and in that case nothing is pushed.
            DataGridViewFileSelectEditingControl Widget = this.DataGridView.EditingControl as DataGridViewFileSelectEditingControl;

            if (Widget != null)
            {
                Widget.StartingPath = this.StartingPath;
            }
        }

        public bool AllowUserToChangePath
        {
            get
            {
                DataGridViewFileSelectColumn thisColumn = this.OwningColumn as DataGridViewFileSelectColumn;
                // With no cell value and no file-select column, this defaults to true.
                return _AllowUserToChangePath
                    ?? (thisColumn == null || thisColumn.AllowUserToChangePath);
            }
            set
            {
                _AllowUserToChangePath = value;
            }
        }

        public bool? UseOpenFileDialog
        {
            get
            {
                DataGridViewFileSelectColumn thisColumn = this.OwningColumn as DataGridViewFileSelectColumn;
                // This getter never returns null: if nothing is set on the cell and there is no
                // column, it yields true, so GetValueOrDefault below always gets a real value from
                // here.
                return _UseOpenFileDialog
                    ?? (thisColumn == null || thisColumn.UseOpenFileDialog);
            }
            set
            {
                _UseOpenFileDialog = value;
            }
        }

        public List<string> Filters
        {
            get
            {
                DataGridViewFileSelectColumn thisColumn = this.OwningColumn as DataGridViewFileSelectColumn;
                // This can be null when neither the cell nor a column supplies a list. The
                // column's own list instance is returned, not a copy.
                return _filterList
                    ?? (thisColumn == null ? null : thisColumn.Filters);
            }
            set
            {
                _filterList = value;
            }
        }

        public override bool KeyEntersEditMode(KeyEventArgs e)
        {
            return base.KeyEntersEditMode(e);
        }

        public override Object Clone()
        {
            return new DataGridViewFileSelectCell(this);
        }

        public override void InitializeEditingControl(
            int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The base setup runs first, and then the file-specific values below are applied on
            // top of it.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);


            DataGridViewFileSelectEditingControl Widget = this.DataGridView.EditingControl as DataGridViewFileSelectEditingControl;
            if (Widget != null)
            {
                // The formatted value is cast straight to string, so a null value leaves Text as
                // null.
                Widget.Text = (string)initialFormattedValue;
                
                Widget.StartingPath = this.StartingPath;
                Widget.AllowUserToChangePath = this.AllowUserToChangePath;
                Widget.Filters = this.Filters;
                Widget.MaxInputLength = this.MaxInputLength;

                Widget.UseOpenFileDialog = this.UseOpenFileDialog.GetValueOrDefault();

                // Only the cell-level filter name reaches the control.
                Widget.OpenFileDialogFilterName = OpenFileDialogFilterName;
            }
        }
    }
}
