using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Win32API
{
    /// <summary>
    /// A balloon shown beside a status strip item, which raises Click when clicked. It shows
    /// through the Windows Forms balloon tool tip.
    /// </summary>
    internal class BalloonToolTip
    {
        public BalloonAlignment Alignment { get; set; }
        public ToolTipIcon ToolTipIcon { get; set; }

        public event EventHandler Click;

        /// <summary>
        /// Shown above the item when aligned at the top, below it otherwise. Nothing is shown
        /// while the item is not on a visible strip.
        /// </summary>
        public void ShowBalloon(ToolStripItem tsItem, string title, string text)
        {
            var owner = tsItem.Owner;
            if (owner == null || !owner.IsHandleCreated || !owner.Visible)
                return;
            var toolTip = new ToolTip { IsBalloon = true, ToolTipIcon = ToolTipIcon, ToolTipTitle = title };
            toolTip.Popup += (s, e) => owner.Click += OwnerClick;
            bool top = Alignment == BalloonAlignment.TopLeft || Alignment == BalloonAlignment.TopMiddle || Alignment == BalloonAlignment.TopRight;
            var bounds = tsItem.Bounds;
            toolTip.Show(text, owner, new Point(bounds.Left + bounds.Width / 2, top ? bounds.Top : bounds.Bottom), 5000);
        }

        private void OwnerClick(object sender, EventArgs e)
        {
            ((Control)sender).Click -= OwnerClick;
            Click?.Invoke(this, e);
        }
    }
}
