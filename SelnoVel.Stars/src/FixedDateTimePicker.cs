/*
 * Before validating, toggles Enabled off and on, and when a checkbox is shown it restores Checked
 * if the toggle changed it, so validation sees the user's checkbox state.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace SelnoVel.Stars
{
    public class FixedDateTimePicker : DateTimePicker
    {
        protected override void OnValidating(CancelEventArgs e)
        {
            bool initialCheckStatus = Checked;

            //Work around
            this.Enabled = false;
            this.Enabled = true;

            if (ShowCheckBox && Checked != initialCheckStatus)
                Checked = initialCheckStatus;

            base.OnValidating(e);
        }
    }
}
