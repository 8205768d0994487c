/*
 * A student search control hosted in a Popup: clicking Search or pressing Enter in any criteria
 * box sends the student number, name parts, ten custom fields and the optional location to the
 * table adapter, which fills the typed dataset's STUDENT table that the grid shows through the
 * binding source. The custom-field labels take their text from configuration, and each label
 * change is copied into the matching grid column header. The OK handler raises OKClicked and
 * closes the host Popup, and a grid double-click raises OKClicked alone; listeners then read
 * SelectedStudent.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SelnoVel.Stars.CometUI;

namespace SelnoVel.Stars.Forms.Popups {
    internal partial class StudentSearchPopup : UserControl {
        /// <summary>
        /// Null when no row is selected. MultiSelect is off, so at most one row is selected. Each
        /// grid row wraps a DataRowView from the binding source, whose Row is the typed STUDENT
        /// row.
        /// </summary>
        public DataSets.StudentSimple.STUDENTRow SelectedStudent {
            get {
                if (dataGrid.SelectedRows.Count == 0) return null;
                else return (DataSets.StudentSimple.STUDENTRow)((DataRowView)dataGrid.SelectedRows[0].DataBoundItem).Row;
            }
        }

        public StudentSearchPopup() {
            InitializeComponent();
            ExtendedTableAdapter.NoTimeoutAll(this);
            // Must run after InitializeComponent, because it binds the labels and combo that the
            // designer code creates.
            InitializeConfigBindings();
        }

        private void InitializeConfigBindings() {
            // Each label shows the configured name of its custom field, bound by property name on
            // the shared student custom-field configuration.
            LabelCustom1.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, nameof(Globals.Configuration.CustomFields.Student.Field1));
            LabelCustom2.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, nameof(Globals.Configuration.CustomFields.Student.Field2));
            LabelCustom3.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, nameof(Globals.Configuration.CustomFields.Student.Field3));
            LabelCustom4.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, nameof(Globals.Configuration.CustomFields.Student.Field4));
            LabelCustom5.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, nameof(Globals.Configuration.CustomFields.Student.Field5));
            LabelCustom6.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, nameof(Globals.Configuration.CustomFields.Student.Field6));
            LabelCustom7.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, nameof(Globals.Configuration.CustomFields.Student.Field7));
            LabelCustom8.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, nameof(Globals.Configuration.CustomFields.Student.Field8));
            LabelCustom9.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, nameof(Globals.Configuration.CustomFields.Student.Field9));
            LabelCustom10.DataBindings.Add("Text", Globals.Configuration.CustomFields.Student, nameof(Globals.Configuration.CustomFields.Student.Field10));
            // One handler serves all ten labels and picks the column from the label's name.
            LabelCustom1.TextChanged += LabelCustom_TextChanged;
            LabelCustom2.TextChanged += LabelCustom_TextChanged;
            LabelCustom3.TextChanged += LabelCustom_TextChanged;
            LabelCustom4.TextChanged += LabelCustom_TextChanged;
            LabelCustom5.TextChanged += LabelCustom_TextChanged;
            LabelCustom6.TextChanged += LabelCustom_TextChanged;
            LabelCustom7.TextChanged += LabelCustom_TextChanged;
            LabelCustom8.TextChanged += LabelCustom_TextChanged;
            LabelCustom9.TextChanged += LabelCustom_TextChanged;
            LabelCustom10.TextChanged += LabelCustom_TextChanged;

            // The location picker and its label are shown only while the configuration's
            // MultiLocation is true.
            comboLocation.DataBindings.Add("Visible", Globals.Configuration, nameof(Globals.Configuration.MultiLocation));
            labelLocation.DataBindings.Add("Visible", Globals.Configuration, nameof(Globals.Configuration.MultiLocation));
            Globals.Configuration.BindLocationComboBox(comboLocation, true, "(All)", true);

            var bindingHelper = new StarsConfiguration.BindingHelper(this);
            bindingHelper.AddControlRange(comboLocation);
            var reloadProtector = new StarsConfiguration.ReloadProtector(this);
            reloadProtector.AddControlRange(comboLocation);
        }

        /// <summary>
        /// Maps a label to its grid column by name, so labels and columns must keep the
        /// LabelCustomN and CUSTOM_N naming.
        /// </summary>
        private void LabelCustom_TextChanged(object sender, EventArgs e) {
            var label = (Label)sender;
            // "LabelCustom" is 11 characters, so "LabelCustom10".Substring(11) gives "10" and the
            // header of column "CUSTOM_10" changes. A name that doesn't fit makes the column
            // lookup fail.
            dataGrid.Columns["CUSTOM_" + label.Name.Substring(11)].HeaderText = label.Text;
        }

        protected override void WndProc(ref Message m) {
            // When the parent is a Popup that handles the message as a resize, normal processing
            // is skipped. With any other parent the null result isn't true, so the message goes to
            // the base control.
            if ((Parent as Popup)?.ProcessResizing(ref m) == true) return;
            base.WndProc(ref m);
        }

        public event EventHandler OKClicked;
        protected virtual void OnOKClicked(EventArgs e) {
            OKClicked?.Invoke(this, e);
        }

        private void button2_Click(object sender, EventArgs e) {
            OnOKClicked(EventArgs.Empty);
            ((Popup)Parent).Close(ToolStripDropDownCloseReason.ItemClicked);
        }

        private void button1_Click(object sender, EventArgs e) {
            ((Popup)Parent).Close(ToolStripDropDownCloseReason.CloseCalled);
        }

        private void SearchButton_Click(object sender, EventArgs e) {
            DoSearch();
        }

        private void dataGrid_SelectionChanged(object sender, EventArgs e) {
            // OK is only enabled with exactly one selected row, which keeps SelectedStudent
            // non-null when OK is used.
            button2.Enabled = dataGrid.SelectedRows.Count == 1;
        }

        protected void DoSearch() {
            using (new WaitCursorWrapper()) {
                Globals.SetStatus("Gathering Data...");

                // Empty boxes are passed as empty strings. The location is null when the selected
                // value isn't an int. The adapter has ClearBeforeFill set, so each search replaces
                // the earlier results.
                sTUDENTTableAdapter.StudentSearch(
                    studentSimple.STUDENT,
                    textSNo.Text,
                    textFName.Text,
                    textMName.Text,
                    textLName.Text,
                    textCustom1.Text,
                    textCustom2.Text,
                    textCustom3.Text,
                    textCustom4.Text,
                    textCustom5.Text,
                    textCustom6.Text,
                    textCustom7.Text,
                    textCustom8.Text,
                    textCustom9.Text,
                    textCustom10.Text,
                    (comboLocation.SelectedValue as int?),
                    "", ""
                );

                // Reached only if the search returns normally. The wait cursor is restored by the
                // using block in either case.
                Globals.SetStatus("Ready");
            }
        }

        private void ClearButton_Click(object sender, EventArgs e) {
            // Empties the results grid before blanking every text box. The location choice is
            // kept.
            studentSimple.Clear();
            textSNo.Text = "";
            textFName.Text = "";
            textMName.Text = "";
            textLName.Text = "";
            textCustom1.Text = "";
            textCustom2.Text = "";
            textCustom3.Text = "";
            textCustom4.Text = "";
            textCustom5.Text = "";
            textCustom6.Text = "";
            textCustom7.Text = "";
            textCustom8.Text = "";
            textCustom9.Text = "";
            textCustom10.Text = "";
        }

        private void anEnterSensitiveText_EnterPressed(object sender, EventArgs e) {
            DoSearch();
        }

        private void dataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            // A RowIndex of -1 is the header row, so sorting clicks on headers don't count as a
            // pick. Unlike the OK handler, this doesn't close the Popup.
            if (e.RowIndex >= 0) OnOKClicked(EventArgs.Empty);
        }
    }
}
