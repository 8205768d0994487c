using System.Windows.Forms;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Provides for additions to the Windows main form for UI extensibility purposes.
    /// </summary>
    public interface IMainForm : System.Windows.Forms.IWin32Window
    {
        /// <summary>
        /// Subscribers can set Cancel in the event arguments to stop the main form closing.
        /// </summary>
        event FormClosingEventHandler FormClosing;

        void AddStatusStripItem( ToolStripItem item );
    }
}
