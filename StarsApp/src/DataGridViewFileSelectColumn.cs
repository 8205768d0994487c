/*
 * A grid column whose template cell is DataGridViewFileSelectCell. It holds column-wide defaults
 * that each cell reads when it has no value of its own. Designer attributes group the properties
 * and let Filters be edited as a string collection. Clone copies all these settings and gives the
 * copy its own filter list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;


namespace SelnoVel.Stars{
    public class DataGridViewFileSelectColumn: DataGridViewColumn {

        /// <summary>
        /// The template cell is passed to the base, so cells created for new rows are file-select
        /// cells.
        /// </summary>
        public DataGridViewFileSelectColumn () : base((DataGridViewCell) new DataGridViewFileSelectCell()){
            StartingPath = "";
            AllowUserToChangePath = true;
            Filters = new List<string>();
            
            // 32767 matches the fallback a cell uses when it has no file-select column.
            MaxInputLength = 32767;
        }

        [Category("Behavior")]
        [DefaultValue("")]
        public string StartingPath { get; set; }

        [Category("Behavior")]
        [DefaultValue(true)]
        public bool AllowUserToChangePath { get; set; }

        /// <summary>
        /// This is not set in the constructor, so it starts false. A cell with no column reports
        /// true instead.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(false)]
        public bool UseOpenFileDialog { get; set; }
        [Category("Appearance")]
        public string OpenFileDialogFilterName { get; set; }

        [Category("Behavior")]
        [EditorAttribute(
            "System.Windows.Forms.Design.StringCollectionEditor, System.Design, " +
            "Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",
            typeof(System.Drawing.Design.UITypeEditor))]
        public List<string> Filters { get; set; }

        [Category("Behavior")]
        [DefaultValue(32767)]
        public int MaxInputLength { get; set; }

        public override Object Clone()
        {
            // The base clone does not copy these custom properties, so each one is copied
            // explicitly.
            DataGridViewFileSelectColumn dgsc = (DataGridViewFileSelectColumn)(base.Clone());
            dgsc.StartingPath = this.StartingPath;
            dgsc.AllowUserToChangePath = this.AllowUserToChangePath;
            dgsc.MaxInputLength = this.MaxInputLength;
            dgsc.UseOpenFileDialog = this.UseOpenFileDialog;
            dgsc.OpenFileDialogFilterName = this.OpenFileDialogFilterName;
            // Copying into a new list stops two columns from sharing one mutable filter list.
            if (this.Filters != null)
                dgsc.Filters = new List<string>(this.Filters);

            return dgsc;
        }
    }
}
