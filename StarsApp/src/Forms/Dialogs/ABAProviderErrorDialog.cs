using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Shows the bank detail errors of one payee and asks whether to leave the payee out, pay
    /// anyway or go back to fix the details. Closing the window leaves the result None.
    /// </summary>
    public partial class ABAProviderErrorDialog : Form
    {
        public ABAProviderErrorDialogResult Result { get; private set; }

        public ABAProviderErrorDialog(string payeeName, IEnumerable<string> errors)
        {
            InitializeComponent();
            labelMessage.Text = $"The bank details of {payeeName} have errors:";
            textErrors.Lines = new List<string>(errors).ToArray();
        }

        private void buttonExclude_Click(object sender, EventArgs e) => Choose(ABAProviderErrorDialogResult.Exclude);
        private void buttonPayAnyway_Click(object sender, EventArgs e) => Choose(ABAProviderErrorDialogResult.PayAnyway);
        private void buttonGoBack_Click(object sender, EventArgs e) => Choose(ABAProviderErrorDialogResult.GoBack);

        private void Choose(ABAProviderErrorDialogResult result)
        {
            Result = result;
            DialogResult = DialogResult.OK;
        }
    }
}
