using System;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Popups
{
    /// <summary>
    /// Lists the configured result types; clicking one raises ResultTypeChosen, and a result of that type is added.
    /// </summary>
    internal partial class ResultTypeChooserPopup : UserControl
    {
        public ResultTypeChooserPopup()
        {
            InitializeComponent();
            listTypes.DisplayMember = "DESCRIPTION";
            listTypes.ValueMember = "RESULT_TYPE_ID";
            listTypes.DataSource = Globals.Configuration.DataTables.RESULT_TYPE;
        }

        public int? SelectedResultType => listTypes.SelectedValue as int?;

        public event EventHandler ResultTypeChosen;

        private void listTypes_Click(object sender, EventArgs e)
        {
            (Parent as Popup)?.Close(ToolStripDropDownCloseReason.ItemClicked);
            ResultTypeChosen?.Invoke(this, EventArgs.Empty);
        }
    }
}
