/*
 * Declares SHGetStockIconInfo, with the struct and enums it takes, for fetching the shield stock
 * icon.
 */
using System;
using System.Runtime.InteropServices;

namespace Stars.Install.UI;

/// <summary>
/// Shell calls used by the elevation shield on <see cref="ElevateButton"/>.
/// </summary>
internal static class NativeMethods
{
    [DllImport("shell32.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
    public static extern int SHGetStockIconInfo(Shstockiconid siid, Shgsi uFlags, ref Shstockiconinfo psii);

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct Shstockiconinfo
    {
        /// <summary>
        /// cbSize is set to Marshal.SizeOf of this struct before the call; szPath is an inline
        /// 260-character buffer, so the managed layout matches the native one.
        /// </summary>
        public uint cbSize;
        public IntPtr hIcon;
        public int iSysImageIndex;
        public int iIcon;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szPath;
    }

    public enum Shstockiconid : uint
    {
        SiidShield = 77
    }

    [Flags]
    public enum Shgsi : uint
    {
        ShgsiIcon = 0x000000100,
        ShgsiSmallicon = 0x000000001
    }
}
