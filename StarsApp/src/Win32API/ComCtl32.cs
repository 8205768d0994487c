/*
 * Declares the comctl32 structures and message numbers for tooltips and list view headers.
 * User32.SendMessage has overloads that pass a TOOLINFO or HDITEM by reference.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace SelnoVel.Stars.Win32API
{
    /// <summary>
    /// Common controls structures and values: tooltips and list view headers.
    /// </summary>
    public static class ComCtl32
    {
        public enum ToolTipStyles
        {
            TTS_ALWAYSTIP = 0x01,
            TTS_NOPREFIX = 0x02,
            TTS_BALLOON = 0x40,
            /// <summary>
            /// 0x80000000 does not fit in an int, so unchecked keeps the bit pattern and the value
            /// is int.MinValue.
            /// </summary>
            WS_POPUP = unchecked((int)0x80000000)
        }

        public static class ToolTips
        {
            public const string WC_TOOLTIPS = "tooltips_class32";

            public const int TTF_IDISHWND = ToolInfoFlags.TTF_IDISHWND;
            public const int TTF_CENTERTIP = ToolInfoFlags.TTF_CENTERTIP;
            public const int TTF_SUBCLASS = ToolInfoFlags.TTF_SUBCLASS;
            public const int TTF_TRACK = ToolInfoFlags.TTF_TRACK;
            public const int TTF_TRANSPARENT = ToolInfoFlags.TTF_TRANSPARENT;

            /// <summary>
            /// WM_USER is 0x0400, so TTM_ADDTOOL is 0x0432. The offsets 50 and 33 are the Unicode
            /// (W) forms of TTM_ADDTOOL and TTM_SETTITLE, which match the CharSet.Unicode
            /// marshalling of TOOLINFO.lpszText.
            /// </summary>
            private const int WM_USER = 0x0400;
            public const int TTM_TRACKACTIVATE = WM_USER + 17;
            public const int TTM_TRACKPOSITION = WM_USER + 18;
            public const int TTM_SETMAXTIPWIDTH = WM_USER + 24;
            public const int TTM_SETTITLE = WM_USER + 33;
            public const int TTM_ADDTOOL = WM_USER + 50;
        }

        /// <summary>
        /// The caller sets cbSize to Marshal.SizeOf(typeof(TOOLINFO)) before sending it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct TOOLINFO
        {
            public int cbSize;
            public int uFlags;
            public IntPtr hwnd;
            public IntPtr uId;
            /// <summary>
            /// Rectangle has the same four-int layout as RECT, but Windows reads the third and
            /// fourth ints as right and bottom. Width and Height must therefore hold those
            /// coordinates.
            /// </summary>
            public Rectangle rect;
            public IntPtr hinst;
            public string lpszText;
            public IntPtr lParam;
        }

        /// <summary>
        /// HDITEM has no size field; the header control reads and writes only the members that mask
        /// names. With Mask.Format, only fmt is used, which is how the SortDown and SortUp arrows
        /// are set.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct HDITEM
        {
            [Flags]
            public enum Mask
            {
                Format = 0x0004
            }

            [Flags]
            public enum Format
            {
                SortDown = 0x0200,
                SortUp = 0x0400
            }

            public Mask mask;
            public int cxy;
            public IntPtr pszText;
            public IntPtr hbm;
            public int cchTextMax;
            public Format fmt;
            public IntPtr lParam;
            public int iImage;
            public int iOrder;
            public uint type;
            public IntPtr pvFilter;
            public uint state;
        }
    }
}
