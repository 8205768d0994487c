using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SelnoVel.Stars.Win32API
{
    public abstract class OpenFileDialog
    {
        private ComDlg32.OFNHookProcDelegate HookProcRef;
        protected Screen m_ActiveScreen;

        public string DefaultExt { get; set; }

        public string Filter { get; set; }

        public string FileName { get; set; }

        public string Title { get; set; }

        public bool UseExplorerStyle { get; set; }

        public OpenFileDialog()
        {
            this.Filter = "";
            this.DefaultExt = "";
            this.FileName = "";
            this.Title = "Open File";
            this.UseExplorerStyle = true;
        }

        /// <summary>
        ///  Hook procedure for the dialog's messages.
        ///  Implement this in your derived class to handle your custom controls.
        /// </summary>
        protected abstract int HookProc(int hdlg, int msg, int wParam, int lParam);

        /// <summary>
        ///  Displays the dialog modally
        /// </summary>
        public DialogResult ShowDialog()
        {
            var ofn = new ComDlg32.OPENFILENAME();
            ofn.lStructSize = Marshal.SizeOf(ofn);
            // Pipes become nulls and an extra null closes the list, so "Text|*.txt" becomes
            // "Text\0*.txt\0".
            ofn.lpstrFilter = this.Filter.Replace('|', '\0') + "\0";
            // The 512 padding characters leave room for the chosen path. nMaxFile counts them, so
            // the capacity is the length of FileName plus 512.
            ofn.lpstrFile = this.FileName + new string('\0', 512);
            ofn.nMaxFile = ofn.lpstrFile.Length;
            ofn.lpstrFileTitle = Path.GetFileName(this.FileName) + new string('\0', 512);
            ofn.nMaxFileTitle = ofn.lpstrFileTitle.Length;
            ofn.lpstrTitle = this.Title;
            ofn.lpstrDefExt = this.DefaultExt;
            // Both the owner handle and the screen lookup read Form.ActiveForm. Without an
            // active form the dialog has no owner and the primary screen is used.
            Form activeForm = Form.ActiveForm;
            ofn.hwndOwner = activeForm != null ? activeForm.Handle : IntPtr.Zero;

            m_ActiveScreen = activeForm != null ? Screen.FromControl(activeForm) : Screen.PrimaryScreen;

            // OFN_EXPLORER, OFN_PATHMUSTEXIST, OFN_NOTESTFILECREATE, OFN_ENABLEHOOK,
            // OFN_HIDEREADONLY, OFN_FILEMUSTEXIST, OFN_SHAREAWARE
            ofn.Flags = (this.UseExplorerStyle ? 0x00080000 : 0) | 0x00000800 | 0x00010000 | 0x00000020 | 0x00000004 | 0x00001000 | 0x00004000;
            // The field keeps the delegate alive while native code calls back into it. It is
            // cleared only after GetOpenFileName returns.
            this.HookProcRef = new ComDlg32.OFNHookProcDelegate(HookProc);
            ofn.lpfnHook = HookProcRef;

            // Running on old Windows (Win9x): use the smaller structure
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                ofn.lStructSize = ofn.lStructSize - 12;
            }

            bool returnVal = ComDlg32.GetOpenFileName(ref ofn);
            this.HookProcRef = null;

            if (!returnVal)
            {
                int e = ComDlg32.CommDlgExtendedError();

                // 0 means user cancelled
                if (e != 0)
                {
                    throw (new Win32Exception(e));
                }
                return DialogResult.Cancel;
            }
            else
            {
                this.FileName = ofn.lpstrFile;
            }

            return DialogResult.OK;
        }
    }
}
