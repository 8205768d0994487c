using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Shows a message while an operation runs on a worker thread, and closes with OK when it ends.
    /// An exception from the operation is kept in Exception for the caller to rethrow. With
    /// CancelLinkVisible, the user can stop waiting; the dialog then closes with Cancel.
    /// </summary>
    internal class LongRunningOperationDialog : Form
    {
        private readonly Action _operation;
        private readonly LinkLabel _cancelLink;

        public LongRunningOperationDialog(string message, Action operation)
        {
            _operation = operation;
            Text = "Stars";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 110);
            _cancelLink = new LinkLabel { Text = "Cancel", AutoSize = true, Visible = false, Location = new Point(12, 84) };
            _cancelLink.LinkClicked += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
            Controls.Add(new Label { Text = message, Location = new Point(12, 12), Size = new Size(336, 40) });
            Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Location = new Point(12, 56), Size = new Size(336, 20), Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top });
            Controls.Add(_cancelLink);
        }

        /// <summary>The operation is given the dialog.</summary>
        public LongRunningOperationDialog(string message, Action<object> operation) : this(message, (Action)null)
        {
            _operation = () => operation(this);
        }

        public bool CancelLinkVisible
        {
            get => _cancelLink.Visible;
            set => _cancelLink.Visible = value;
        }

        /// <summary>What the operation threw, or null.</summary>
        public Exception Exception { get; private set; }

        protected override async void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                await Task.Run(_operation);
            }
            catch (Exception ex)
            {
                Exception = ex;
            }
            // Already closed by Cancel: the result stays Cancel.
            if (Visible)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
