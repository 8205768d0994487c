/*
 * Wraps comdlg32's open file dialog. The caller fills OPENFILENAME, including lStructSize, and
 * calls GetOpenFileName. When it returns false, CommDlgExtendedError tells a cancel (0) from an
 * error code.
 */
using System;
using System.Runtime.InteropServices;

namespace SelnoVel.Stars.Win32API
{
    /// <summary>
    /// comdlg32.dll: the open file dialog.
    /// </summary>
    public static class ComDlg32
    {
        /// <summary>
        /// A delegate stored in lpfnHook has to stay referenced by the caller while the dialog is
        /// open, because the marshalled function pointer does not keep it alive.
        /// </summary>
        public delegate int OFNHookProcDelegate(int hdlg, int msg, int wParam, int lParam);

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct OPENFILENAME
        {
            public int lStructSize;
            public IntPtr hwndOwner;
            public IntPtr hInstance;
            public string lpstrFilter;
            public string lpstrCustomFilter;
            public int nMaxCustFilter;
            public int nFilterIndex;
            public string lpstrFile;
            public int nMaxFile;
            public string lpstrFileTitle;
            public int nMaxFileTitle;
            public string lpstrInitialDir;
            public string lpstrTitle;
            public int Flags;
            public short nFileOffset;
            public short nFileExtension;
            public string lpstrDefExt;
            public IntPtr lCustData;
            public OFNHookProcDelegate lpfnHook;
            public string lpTemplateName;
            /// <summary>
            /// These three trailing fields are counted by lStructSize and make the structure the
            /// newer, larger form.
            /// </summary>
            public IntPtr pvReserved;
            public int dwReserved;
            public int FlagsEx;
        }

        [DllImport("comdlg32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool GetOpenFileName(ref OPENFILENAME ofn);

        [DllImport("comdlg32.dll")]
        public static extern int CommDlgExtendedError();
    }
}
