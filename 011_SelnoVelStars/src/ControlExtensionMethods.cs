using System;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public static class ControlExtensionMethods
    {
        /// <summary>
        /// Runs the action on the control's UI thread, blocking the caller until it finishes.
        /// </summary>
        public static void InvokeIfRequired(this Control c, Action action)
        {
            if (c.InvokeRequired)
            {
                c.Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
