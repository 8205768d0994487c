using System;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Asks whether the delete applies to this occurrence of a recurring class or to this and all future
    /// ones. Closing it without OK reports Cancel.
    /// </summary>
    public partial class DeleteRecurringCalendarItemActionDialog : Form
    {
        public DeleteRecurringCalendarItemActionDialogResult DeleteRecurringCalendarItemActionDialogResult { get; private set; } = DeleteRecurringCalendarItemActionDialogResult.Cancel;

        public DeleteRecurringCalendarItemActionDialog()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DeleteRecurringCalendarItemActionDialogResult = radioChangeThis.Checked ? DeleteRecurringCalendarItemActionDialogResult.ChangeThis : DeleteRecurringCalendarItemActionDialogResult.ChangeFuture;
            DialogResult = DialogResult.OK;
        }
    }
}
