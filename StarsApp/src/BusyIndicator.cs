using System.Windows.Forms;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Shows a report window's progress panel, with its label and moving bar, while a long run
    /// works in the background; Set(false) hides it again.
    /// </summary>
    public class BusyIndicator
    {
        private readonly Control _panel;
        private readonly Label _label;
        private readonly ProgressBar _bar;
        private readonly string _text;

        public BusyIndicator(Control panel, Label label, ProgressBar bar, string text)
        {
            _panel = panel;
            _label = label;
            _bar = bar;
            _text = text;
        }

        public void Set(bool busy)
        {
            if (_panel.InvokeRequired)
            {
                _panel.BeginInvoke((MethodInvoker)(() => Set(busy)));
                return;
            }
            _label.Text = _text;
            _bar.Style = busy ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
            _panel.Visible = busy;
        }
    }
}
