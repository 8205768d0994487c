using System;
using System.Runtime.InteropServices;

namespace SelnoVel.Stars.Win32API
{
    /// <summary>
    /// The shell's own image list of file and folder icons, at one size. A list view shows it
    /// through SystemImageListHelper, and IconIndex gives the icon of a file or folder in it.
    /// Where there is no shell (no shell32), there is no list: Handle is zero and IconIndex -1.
    /// </summary>
    public class SystemImageList
    {
        private const uint SHGFI_SYSICONINDEX = 0x4000, SHGFI_SMALLICON = 0x1, SHGFI_USEFILEATTRIBUTES = 0x10;
        private const int FILE_ATTRIBUTE_DIRECTORY = 0x10, FILE_ATTRIBUTE_NORMAL = 0x80;

        private IntPtr _handle;

        public SystemImageList(SystemImageListSize size)
        {
            ImageListSize = size;
        }

        public SystemImageListSize ImageListSize { get; }

        public IntPtr Handle
        {
            get
            {
                if (_handle == IntPtr.Zero)
                    _handle = Query("C:\\", FILE_ATTRIBUTE_DIRECTORY, out _);
                return _handle;
            }
        }

        /// <summary>The index of the icon for <paramref name="path"/>, found by its name and kind alone.</summary>
        public int IconIndex(string path, bool isFolder)
        {
            int index;
            return Query(path, isFolder ? FILE_ATTRIBUTE_DIRECTORY : FILE_ATTRIBUTE_NORMAL, out index) == IntPtr.Zero ? -1 : index;
        }

        private IntPtr Query(string path, int attributes, out int index)
        {
            uint flags = SHGFI_SYSICONINDEX | SHGFI_USEFILEATTRIBUTES;
            if (ImageListSize == SystemImageListSize.SmallIcons)
                flags |= SHGFI_SMALLICON;
            index = -1;
            try
            {
                Shell32.SHFILEINFO info;
                IntPtr list = Shell32.SHGetFileInfo(path, attributes, out info, Marshal.SizeOf(typeof(Shell32.SHFILEINFO)), flags);
                index = info.iIcon;
                return list;
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                return IntPtr.Zero;
            }
        }
    }
}
