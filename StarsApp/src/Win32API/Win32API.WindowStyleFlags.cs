/*
 * Holds Win32 window and extended window style bits, plus a few tooltip control styles, as
 * compile-time constants for building style values by OR-ing bits together.
 */
namespace SelnoVel.Stars.Win32API
{
    public static class WindowStyleFlags
    {
        // Window styles
        public const long WS_OVERLAPPED = 0x00000000L;
        /// <summary>
        /// The constants are long so WS_POPUP, the top bit of the 32-bit style, stays positive;
        /// passing it where an int is expected needs an unchecked cast and becomes negative.
        /// </summary>
        public const long WS_POPUP = 0x80000000L;
        public const long WS_CHILD = 0x40000000L;
        public const long WS_MINIMIZE = 0x20000000L;
        public const long WS_VISIBLE = 0x10000000L;
        public const long WS_DISABLED = 0x08000000L;
        public const long WS_CLIPSIBLINGS = 0x04000000L;
        public const long WS_CLIPCHILDREN = 0x02000000L;
        public const long WS_MAXIMIZE = 0x01000000L;
        /// <summary>
        /// WS_CAPTION is WS_BORDER | WS_DLGFRAME (0x00800000 | 0x00400000), so testing for a
        /// caption must check both bits.
        /// </summary>
        public const long WS_CAPTION = 0x00C00000L;
        public const long WS_BORDER = 0x00800000L;
        public const long WS_DLGFRAME = 0x00400000L;
        public const long WS_VSCROLL = 0x00200000L;
        public const long WS_HSCROLL = 0x00100000L;
        public const long WS_SYSMENU = 0x00080000L;
        public const long WS_THICKFRAME = 0x00040000L;
        public const long WS_GROUP = 0x00020000L;
        public const long WS_TABSTOP = 0x00010000L;
        /// <summary>
        /// These reuse the WS_GROUP and WS_TABSTOP bits; which meaning applies depends on the kind
        /// of window.
        /// </summary>
        public const long WS_MINIMIZEBOX = 0x00020000L;
        public const long WS_MAXIMIZEBOX = 0x00010000L;
        public const long WS_TILED = WS_OVERLAPPED;
        public const long WS_ICONIC = WS_MINIMIZE;
        public const long WS_SIZEBOX = WS_THICKFRAME;
        /// <summary>
        /// WS_OVERLAPPEDWINDOW may be named before its declaration because C# constants resolve
        /// independently of order; its value is 0x00C00000 | 0x00080000 | 0x00040000 | 0x00020000 |
        /// 0x00010000 = 0x00CF0000.
        /// </summary>
        public const long WS_TILEDWINDOW = WS_OVERLAPPEDWINDOW;
        public const long WS_OVERLAPPEDWINDOW = WS_OVERLAPPED | WS_CAPTION | WS_SYSMENU | WS_THICKFRAME | WS_MINIMIZEBOX | WS_MAXIMIZEBOX;
        public const long WS_POPUPWINDOW = WS_POPUP | WS_BORDER | WS_SYSMENU;
        public const long WS_CHILDWINDOW = WS_CHILD;

        // Extended window styles
        public const long WS_EX_DLGMODALFRAME = 0x00000001L;
        public const long WS_EX_NOPARENTNOTIFY = 0x00000004L;
        public const long WS_EX_TOPMOST = 0x00000008L;
        public const long WS_EX_ACCEPTFILES = 0x00000010L;
        public const long WS_EX_TRANSPARENT = 0x00000020L;
        public const long WS_EX_MDICHILD = 0x00000040L;
        public const long WS_EX_TOOLWINDOW = 0x00000080L;
        public const long WS_EX_WINDOWEDGE = 0x00000100L;
        public const long WS_EX_CLIENTEDGE = 0x00000200L;
        public const long WS_EX_CONTEXTHELP = 0x00000400L;
        public const long WS_EX_RIGHT = 0x00001000L;
        /// <summary>
        /// WS_EX_LEFT, WS_EX_LTRREADING and WS_EX_RIGHTSCROLLBAR are 0: they are the defaults, add
        /// nothing when OR-ed, and can only be detected by the absence of their counterpart bit.
        /// </summary>
        public const long WS_EX_LEFT = 0x00000000L;
        public const long WS_EX_RTLREADING = 0x00002000L;
        public const long WS_EX_LTRREADING = 0x00000000L;
        public const long WS_EX_LEFTSCROLLBAR = 0x00004000L;
        public const long WS_EX_RIGHTSCROLLBAR = 0x00000000L;
        public const long WS_EX_CONTROLPARENT = 0x00010000L;
        public const long WS_EX_STATICEDGE = 0x00020000L;
        public const long WS_EX_APPWINDOW = 0x00040000L;
        public const long WS_EX_OVERLAPPEDWINDOW = WS_EX_WINDOWEDGE | WS_EX_CLIENTEDGE;
        /// <summary>
        /// Worked value: 0x100 | 0x080 | 0x008 = 0x188.
        /// </summary>
        public const long WS_EX_PALETTEWINDOW = WS_EX_WINDOWEDGE | WS_EX_TOOLWINDOW | WS_EX_TOPMOST;
        public const long WS_EX_NOACTIVATE = 0x08000000L;

        // Tooltip styles
        public const int TTS_ALWAYSTIP = 0x01;
        public const int TTS_NOPREFIX = 0x02;
        public const int TTS_BALLOON = 0x40;
        public const int TTS_CLOSE = 0x80;
    }
}
