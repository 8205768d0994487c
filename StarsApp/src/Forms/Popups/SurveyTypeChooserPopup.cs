using System;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Popups
{
    /// <summary>
    /// Lists the configured survey types; clicking one raises SurveyTypeChosen, and a survey of that type is started.
    /// </summary>
    internal partial class SurveyTypeChooserPopup : UserControl
    {
        public SurveyTypeChooserPopup()
        {
            InitializeComponent();
            listTypes.DisplayMember = "DESCRIPTION";
            listTypes.ValueMember = "SURVEY_TYPE_ID";
            listTypes.DataSource = Globals.Configuration.DataTables.SURVEY_TYPE;
        }

        public int? SelectedSurveyType => listTypes.SelectedValue as int?;

        public event EventHandler SurveyTypeChosen;

        private void listTypes_Click(object sender, EventArgs e)
        {
            (Parent as Popup)?.Close(ToolStripDropDownCloseReason.ItemClicked);
            SurveyTypeChosen?.Invoke(this, EventArgs.Empty);
        }
    }
}
