/*
 * Declares the shell32 call that gives a file's icon index, type name or the system image list.
 */
using System;
using System.Runtime.InteropServices;

namespace SelnoVel.Stars.Win32API
{
    /// <summary>
    /// shell32.dll: file information.
    /// </summary>
    public static class Shell32
    {
        [Flags]
        public enum SHGetFileInfoConstants
        {
            /// <summary>
            /// With this flag, the path need not exist: the shell uses dwFileAttributes and the
            /// name's extension alone.
            /// </summary>
            SHGFI_USEFILEATTRIBUTES = 0x000000010,
            SHGFI_TYPENAME = 0x000000400
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            /// <summary>
            /// 260 is MAX_PATH, and 80 is the fixed size of the type name buffer in SHFILEINFO.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        /// <summary>
        /// What the result means depends on uFlags. With SHGFI_SYSICONINDEX it is the image list
        /// handle that SystemImageList keeps.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        public static extern IntPtr SHGetFileInfo(string pszPath, int dwFileAttributes, out SHFILEINFO psfi, int cbFileInfo, uint uFlags);
    }
}
