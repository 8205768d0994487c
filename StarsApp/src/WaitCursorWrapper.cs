/*
 * Shows the application-wide wait cursor while any instance is alive. A static count turns the
 * cursor on for the first instance and off only at the last disposal, and SendSetCursorMessage
 * follows each change. The finalizer disposes instances that were never disposed.
 */
using System;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    internal sealed partial class WaitCursorWrapper : IDisposable
    {
        static int _refCount;
        bool _disposed;
        public WaitCursorWrapper()
        {
            if (_refCount++ == 0)
            {
                Application.UseWaitCursor = true;
                SendSetCursorMessage();
            }
        }

        public void Dispose()
        {
            // Dispose does not suppress finalization, so the finalizer calls it again later; this
            // flag keeps the count from dropping twice.
            if (_disposed) return;
            _disposed = true;
            if (--_refCount == 0)
            {
                Application.UseWaitCursor = false;
                SendSetCursorMessage();
            }
        }

        ~WaitCursorWrapper()
        {
            Dispose();
        }
    }
}
