using System.Windows.Forms;

namespace SelnoVel.Stars
{
    internal sealed partial class WaitCursorWrapper
    {
        /// <summary>
        /// Makes the window under the mouse set its cursor again, so the change of UseWaitCursor
        /// shows at once instead of on the next mouse move.
        /// </summary>
        private static void SendSetCursorMessage()
        {
            Cursor.Position = Cursor.Position;
        }
    }
}
