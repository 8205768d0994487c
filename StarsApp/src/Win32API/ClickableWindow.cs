#region using directives

using System;
using System.Windows.Forms;

#endregion

namespace SelnoVel.Stars.Win32API
{
    #region ClickableWindow

    /// <summary>
    /// A class that can be used to check for Cilck messages. 
    /// </summary>
    public class ClickableWindow : NativeWindow
    {
        #region Protected Methods

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Only a left button press raises Click; there is no press-and-release pairing, so any
            // press inside the window counts.
            if (m.Msg == (int)WindowsMessages.WM_LBUTTONDOWN)
                OnClick(EventArgs.Empty);

            // The message is still passed on, so the window keeps its default handling after Click
            // subscribers run.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Called when [click].
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected virtual void OnClick(EventArgs e)
        {
            // Copying to a local means an unsubscribe between the null check and the call cannot
            // leave a null delegate to invoke.
            EventHandler eh = Click;

            if (eh != null)
                eh(this, e);
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Occurs when [click].
        /// </summary>
        public event EventHandler Click;

        #endregion
    }

    #endregion
}
