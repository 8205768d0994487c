using System;
using System.Windows.Forms;
using SelnoVel.Stars.Win32API;

namespace SelnoVel.Stars
{
    internal sealed partial class WaitCursorWrapper
    {
        private const int WM_SETCURSOR = 0x0020, HTCLIENT = 1;

        /// <summary>
        /// Asks the active window to set its cursor again, so a change of UseWaitCursor shows at
        /// once rather than at the next mouse move. Without user32 (Mono) the cursor is set directly.
        /// </summary>
        private static void SendSetCursorMessage()
        {
            Form form = Form.ActiveForm;
            if (form == null || !form.IsHandleCreated)
                return;
            try
            {
                User32.SendMessage(form.Handle, WM_SETCURSOR, form.Handle, (IntPtr)HTCLIENT);
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                Cursor.Current = Application.UseWaitCursor ? Cursors.WaitCursor : Cursors.Default;
            }
        }
    }
}
