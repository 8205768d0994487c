using System;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Asks from which date a student's transactions are synchronised again, and whether
    /// accommodation payments are included.
    /// </summary>
    public partial class QbResyncDateDialog : Form
    {
        public DateTime SelectedDate => datePicker.Value.Date;
        public bool ResyncAccommodation => checkAccommodation.Checked;

        public QbResyncDateDialog()
        {
            InitializeComponent();
            datePicker.Value = DateTime.Today;
        }
    }
}
