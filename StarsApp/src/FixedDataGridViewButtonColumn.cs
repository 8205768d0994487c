/*
 * A button column that keeps rows tall enough to show a standard Button. It subscribes to
 * RowsAdded on whichever grid it currently belongs to and raises each new row's MinimumHeight to a
 * Button's preferred height. That height is measured once and shared by all instances.
 */
using System;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public class FixedDataGridViewButtonColumn : DataGridViewButtonColumn
    {
        static int? _buttonHeight;

        protected static int ButtonHeight
        {
            get
            {
                // The height is measured on first use by creating and disposing a throwaway
                // Button, then cached for the rest of the process.
                if (!_buttonHeight.HasValue)
                {
                    using (var button = new Button())
                    {
                        _buttonHeight = button.GetPreferredSize(System.Drawing.Size.Empty).Height;
                    }
                }

                return _buttonHeight.Value;
            }
        }

        public static int MinimumHeight
        {
            get { return ButtonHeight; }
        }
        
        private DataGridView oldDgv = null; 

        protected override void OnDataGridViewChanged() 
        { 
            base.OnDataGridViewChanged(); 
            // The handler is unhooked from the previous grid before it is hooked to the new one.
            // This stops a column that has been moved or removed from adjusting the old grid's
            // rows, and stops the handler from being attached twice.
            if (oldDgv != null) 
            { 
                oldDgv.RowsAdded -= this.DataGridView_RowsAdded; 
                oldDgv = null; 
            }

            if (this.DataGridView != null) 
            { 
                oldDgv = this.DataGridView; 
                this.DataGridView.RowsAdded += this.DataGridView_RowsAdded; 
            } 
        }
                     
        private void DataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) 
        { 
            DataGridView dgv = (DataGridView)sender; 
            // e.RowIndex is the first new row and the loop covers e.RowCount consecutive rows. A
            // larger existing minimum is left alone, and rows that existed before the column was
            // attached are not touched.
            for (Int32 i = 0; i < e.RowCount; i++) 
            { 
                var row = dgv.Rows[i + e.RowIndex];
                if (row.MinimumHeight < MinimumHeight)
                    row.MinimumHeight = MinimumHeight;
            } 
        }

        public FixedDataGridViewButtonColumn()
            : base()
        {                 
        }

        public override object Clone()
        {
            return (FixedDataGridViewButtonColumn)base.Clone();
        }
    }
}
