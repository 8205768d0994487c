using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Drop-down that shows any control (the popups' UserControls, a file list) under a button or a
    /// combo box and closes when the user clicks elsewhere. The hosted control's Parent is this
    /// popup, so the control closes it with ((Popup)Parent).Close(...). A Resizable popup lets the
    /// user drag its bottom-right corner; the hosted control passes its messages to
    /// ProcessResizing first for that.
    /// </summary>
    [ToolboxItem(false)]
    public class Popup : ToolStripDropDown
    {
        private const int WM_NCHITTEST = 0x0084, HTTRANSPARENT = -1, HTBOTTOMRIGHT = 17;
        private const int GripSize = 16;

        private readonly ToolStripControlHost _host;

        public Popup(Control content)
        {
            if (content == null)
                throw new ArgumentNullException("content");
            Content = content;
            AutoSize = false;
            DoubleBuffered = true;
            Padding = Margin = Padding.Empty;
            _host = new ToolStripControlHost(content) { AutoSize = false, Padding = Padding.Empty, Margin = Padding.Empty };
            Size = content.Size;
            content.Location = Point.Empty;
            Items.Add(_host);
            content.Disposed += (s, e) => Dispose();
        }

        /// <summary>The control shown in the popup.</summary>
        public Control Content { get; private set; }

        /// <summary>
        /// How long opening takes, in milliseconds. The popup opens at once; PopupComboBox waits
        /// this long plus its own margin before a click may reopen it.
        /// </summary>
        public int AnimationDuration { get; set; }

        /// <summary>When the popup last closed; DateTime.MinValue before it has.</summary>
        public DateTime LastClosedTimeStamp { get; private set; }

        /// <summary>Lets the user resize the popup by its bottom-right corner.</summary>
        public bool Resizable { get; set; }

        /// <summary>Shows the popup under <paramref name="control"/>, left edges aligned.</summary>
        public void Show(Control control)
        {
            if (control == null)
                throw new ArgumentNullException("control");
            Show(control, new Point(0, control.Height));
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (_host != null)
                _host.Size = Content.Size = new Size(Width - Padding.Horizontal, Height - Padding.Vertical);
        }

        protected override void OnOpening(CancelEventArgs e)
        {
            if (Content.IsDisposed)
            {
                e.Cancel = true;
                return;
            }
            base.OnOpening(e);
        }

        protected override void OnOpened(EventArgs e)
        {
            base.OnOpened(e);
            Content.Focus();
        }

        protected override void OnClosed(ToolStripDropDownClosedEventArgs e)
        {
            LastClosedTimeStamp = DateTime.Now;
            base.OnClosed(e);
        }

        /// <summary>
        /// Called by the hosted control with each of its messages. For a resizable popup a
        /// hit-test over the bottom-right grip is answered as the window's sizing corner, so the
        /// popup resizes; the caller then skips its own handling (true is returned).
        /// </summary>
        public bool ProcessResizing(ref Message m)
        {
            if (!Resizable || m.Msg != WM_NCHITTEST)
                return false;
            long lParam = m.LParam.ToInt64();
            var client = PointToClient(new Point(unchecked((short)lParam), unchecked((short)(lParam >> 16))));
            if (client.X < Width - GripSize || client.Y < Height - GripSize)
                return false;
            // The hosted control lets the hit-test through to the popup, which answers it as its
            // sizing corner.
            m.Result = (IntPtr)HTTRANSPARENT;
            return true;
        }

        protected override void WndProc(ref Message m)
        {
            if (Resizable && m.Msg == WM_NCHITTEST)
            {
                long lParam = m.LParam.ToInt64();
                var client = PointToClient(new Point(unchecked((short)lParam), unchecked((short)(lParam >> 16))));
                if (client.X >= Width - GripSize && client.Y >= Height - GripSize)
                {
                    m.Result = (IntPtr)HTBOTTOMRIGHT;
                    return;
                }
            }
            base.WndProc(ref m);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // A sizing frame lets the window take the corner drag.
                const int WS_THICKFRAME = 0x00040000;
                if (Resizable)
                    cp.Style |= WS_THICKFRAME;
                return cp;
            }
        }
    }
}
