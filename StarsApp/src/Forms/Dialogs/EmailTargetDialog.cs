/*
 * Shows two or three labelled buttons and reports which one the user pressed; the static Show
 * overloads build the dialog, run it modally, read Result and dispose it. Pressing Enter triggers
 * the target given as the default.
 */
using System;
using System.Windows.Forms;

namespace SelnoVel.Stars.Forms.Dialogs
{
    /// <summary>
    /// Asks who an email goes to, offering two or three targets. Closing it any other way than by
    /// a target button returns Cancel.
    /// </summary>
    public partial class EmailTargetDialog : Form
    {
        public EmailTargetResult Result { get; private set; } = EmailTargetResult.Cancel;

        public EmailTargetDialog(string target1, string target2, string target3, EmailTargetResult defaultResult)
        {
            InitializeComponent();
            buttonTarget1.Text = target1;
            buttonTarget2.Text = target2;
            buttonTarget3.Text = target3;
            // With two targets the third button is not shown.
            buttonTarget3.Visible = target3 != null;
            // A defaultResult of Cancel matches no case, so no accept button is set and Enter
            // picks no target.
            switch (defaultResult)
            {
                case EmailTargetResult.Target1: AcceptButton = buttonTarget1; break;
                case EmailTargetResult.Target2: AcceptButton = buttonTarget2; break;
                case EmailTargetResult.Target3: AcceptButton = buttonTarget3; break;
            }
            ActiveControl = (Control)AcceptButton;
        }

        private void buttonTarget_Click(object sender, EventArgs e)
        {
            // Only the three target buttons are wired to this handler, so any sender that is not
            // button 1 or 2 is button 3. Cancel never runs it, so Result keeps its initial Cancel.
            Result = sender == buttonTarget1 ? EmailTargetResult.Target1
                : sender == buttonTarget2 ? EmailTargetResult.Target2
                : EmailTargetResult.Target3;
            DialogResult = DialogResult.OK;
        }

        public static EmailTargetResult Show(IWin32Window owner, string target1, string target2, EmailTargetResult defaultResult)
        {
            // A null third target hides the third button.
            return Show(owner, target1, target2, null, defaultResult);
        }

        public static EmailTargetResult Show(IWin32Window owner, string target1, string target2, string target3, EmailTargetResult defaultResult)
        {
            using (var dialog = new EmailTargetDialog(target1, target2, target3, defaultResult))
            {
                // The DialogResult is not used; Result alone tells a chosen target from Cancel.
                dialog.ShowDialog(owner);
                return dialog.Result;
            }
        }
    }
}
