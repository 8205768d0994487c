/*
 * Declares the user32 calls for icons, window position and messages.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace SelnoVel.Stars.Win32API
{
    /// <summary>
    /// user32.dll calls. A Rectangle stands for RECT where only its first point or a client
    /// rectangle at 0,0 is read.
    /// </summary>
    public static class User32
    {
        /// <summary>
        /// Passed as hWndInsertAfter to SetWindowPos, it puts the window above all windows that are
        /// not topmost.
        /// </summary>
        public static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);

        [StructLayout(LayoutKind.Sequential)]
        public struct ICONINFO
        {
            public bool fIcon;
            public int xHotspot;
            public int yHotspot;
            public IntPtr hbmMask;
            public IntPtr hbmColor;
        }

        /// <summary>
        /// GetIconInfo creates hbmMask and hbmColor, and the caller deletes both with
        /// Gdi32.DeleteObject. CreateIconIndirect copies the bitmaps it is given, so they stay the
        /// caller's to delete.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool GetIconInfo(IntPtr hIcon, ref ICONINFO piconinfo);

        [DllImport("user32.dll")]
        public static extern IntPtr CreateIconIndirect(ref ICONINFO piconinfo);

        /// <summary>
        /// The client rectangle starts at 0,0, so right and bottom equal width and height and the
        /// Rectangle reads correctly.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool GetClientRect(IntPtr hWnd, ref Rectangle lpRect);

        /// <summary>
        /// Windows reads only the first two ints as a POINT, so only X and Y of the Rectangle
        /// change.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ClientToScreen(IntPtr hWnd, ref Rectangle lpPoint);

        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        /// <summary>
        /// All these overloads call the same SendMessage. The string overload passes a Unicode
        /// pointer, for example for TTM_SETTITLE. The ref overloads pass the struct's address,
        /// which is valid only during the call.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, string lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, ref ComCtl32.TOOLINFO lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, ref ComCtl32.HDITEM lParam);
    }
}
