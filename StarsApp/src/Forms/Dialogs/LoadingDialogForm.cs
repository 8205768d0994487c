using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    /// <summary>
    /// A "please wait" window for work done on the UI thread: ShowSplashScreen opens it on a
    /// thread of its own, so it keeps moving while the caller works, and CloseForm closes it.
    /// One shows at a time.
    /// </summary>
    public class LoadingDialogForm : Form
    {
        private static readonly object Gate = new object();
        private static LoadingDialogForm _current;

        private LoadingDialogForm(string message)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Stars";
            ClientSize = new Size(320, 80);
            Controls.Add(new Label { Text = message, Location = new Point(12, 12), Size = new Size(296, 30) });
            Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Location = new Point(12, 48), Size = new Size(296, 18) });
        }

        public static void ShowSplashScreen(string message)
        {
            lock (Gate)
            {
                if (_current != null)
                    return;
                var form = new LoadingDialogForm(message);
                _current = form;
                using (var shown = new ManualResetEventSlim())
                {
                    form.Shown += (s, e) => shown.Set();
                    var thread = new Thread(() => Application.Run(form)) { IsBackground = true };
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    shown.Wait(5000);
                }
            }
        }

        public static void CloseForm()
        {
            LoadingDialogForm form;
            lock (Gate)
            {
                form = _current;
                _current = null;
            }
            if (form != null && form.IsHandleCreated)
                form.BeginInvoke((MethodInvoker)form.Close);
        }
    }
}
