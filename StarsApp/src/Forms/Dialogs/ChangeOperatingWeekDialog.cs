using System.Windows.Forms;
using static SelnoVel.Stars.StarsDB.Enums;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Shown once the user has confirmed a new operating week: says what happens next. The new
    /// week is already in the configuration and takes effect when the configuration is saved.
    /// </summary>
    internal partial class ChangeOperatingWeekDialog : Form
    {
        public ChangeOperatingWeekDialog(OperatingWeekType newValue)
        {
            InitializeComponent();
            labelMessage.Text = $"The operating week will change to {newValue.GetDescription()} when the system configuration is saved.\n\n" +
                "Course end dates after today will then follow the new operating week. Check the accommodation, insurance and airport transfer dates of current students afterwards.";
        }
    }
}
