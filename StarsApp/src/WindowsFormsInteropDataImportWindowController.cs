/*
 * Lets a Windows Forms window own the WPF data-import windows. The controller keeps the owner
 * given to its constructor. SetWindowOwner sets that owner's Win32 handle as the WPF window's
 * owner through WindowInteropHelper.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Forms;
using SelnoVel.Stars.CometUI.DataImport;

namespace SelnoVel.Stars
{
    public class WindowsFormsInteropDataImportWindowController : DataImportWindowController
    {
        private readonly System.Windows.Forms.IWin32Window _ownerWindow;

        public WindowsFormsInteropDataImportWindowController(System.Windows.Forms.IWin32Window ownerWindow)
        {
            _ownerWindow = ownerWindow;
        }

        public override void SetWindowOwner(Window window)
        {
            var windowInterop = new WindowInteropHelper(window);
            // An owned window stays above its owner and is minimised along with it.
            windowInterop.Owner = _ownerWindow.Handle;
        }
    }
}
