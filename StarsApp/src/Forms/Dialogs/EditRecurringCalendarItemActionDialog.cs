using System;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Asks whether the change applies to this occurrence of a recurring class or to this and all future
    /// ones. Closing it without OK reports Cancel.
    /// </summary>
    public partial class EditRecurringCalendarItemActionDialog : Form
    {
        public EditRecurringCalendarItemActionDialogResult EditRecurringCalendarItemActionDialogResult { get; private set; } = EditRecurringCalendarItemActionDialogResult.Cancel;

        public EditRecurringCalendarItemActionDialog()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            EditRecurringCalendarItemActionDialogResult = radioChangeThis.Checked ? EditRecurringCalendarItemActionDialogResult.ChangeThis : EditRecurringCalendarItemActionDialogResult.ChangeFuture;
            DialogResult = DialogResult.OK;
        }
    }
}
