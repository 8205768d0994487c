using System;
using System.Runtime.InteropServices;

namespace SelnoVel.Stars.Win32API.Message
{
    /// <summary>
    /// The header that every WM_NOTIFY message carries in its lParam.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct NMHDR
    {
        public IntPtr HwndFrom;
        public IntPtr IdFrom;
        public int Code;
    }
}
