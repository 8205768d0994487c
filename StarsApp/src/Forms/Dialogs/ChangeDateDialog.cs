using System;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Asks for one date, starting at the date given. SelectedDate has no time of day.
    /// </summary>
    public partial class ChangeDateDialog : Form
    {
        public DateTime SelectedDate => datePicker.Value.Date;

        public ChangeDateDialog(DateTime date)
        {
            InitializeComponent();
            datePicker.Value = date;
        }

        public ChangeDateDialog(string caption, DateTime date) : this(date)
        {
            Text = caption;
        }
    }
}
