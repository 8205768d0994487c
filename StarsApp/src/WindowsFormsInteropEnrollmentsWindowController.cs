/*
 * Makes a Windows Forms window the owner of WPF enrollment windows. The constructor stores the
 * owner, and SetWindowOwner gives its Win32 handle to each window through WindowInteropHelper.
 */
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using SelnoVel.Stars.CometUI.Enrollments;

namespace SelnoVel.Stars
{
    public class WindowsFormsInteropEnrollmentsWindowController : EnrollmentsWindowController
    {
        private readonly System.Windows.Forms.IWin32Window _ownerWindow;

        public WindowsFormsInteropEnrollmentsWindowController(System.Windows.Forms.IWin32Window ownerWindow)
        {
            _ownerWindow = ownerWindow;
        }

        public override void SetWindowOwner(Window window)
        {
            var windowInterop = new WindowInteropHelper(window);
            // Ownership keeps the WPF window above the Forms window.
            windowInterop.Owner = _ownerWindow.Handle;
        }
    }
}
