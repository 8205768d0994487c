using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace SelnoVel.Stars
{
    public class EnterSensitiveTextBox : TextBox
    {
        /// <summary>
        /// Occurs when the user presses the enter key while the control has focus.
        /// </summary>
        [Category("Key")]
        [Description("This event is raised when the user presses the enter key while the control has focus.")]
        public event System.EventHandler EnterPressed;

        protected override void WndProc(ref Message m)
        {
            // Enter is handled at WM_CHAR so the native single-line box never sees it, which
            // suppresses the beep.
            if (m.Msg == 0x0102/*WM_CHAR*/ && m.WParam.ToInt32() == (int)Keys.Enter)
            {
                EnterPressed?.Invoke(this, EventArgs.Empty);
                // Non-zero result marks the message as handled.
                m.Result = new IntPtr(1);
            }
            else
            {
                base.WndProc(ref m);
            }
        }
    }
}
