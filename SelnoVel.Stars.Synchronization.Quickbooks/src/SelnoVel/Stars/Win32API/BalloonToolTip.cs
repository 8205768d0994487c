using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars.Win32API
{
    /// <summary>
    /// A balloon shown beside a status strip item, through the Windows Forms balloon tool tip.
    /// Click is raised when the item is next clicked.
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
            EventHandler itemClick = null;
            itemClick = (s, e) =>
            {
                tsItem.Click -= itemClick;
                Click?.Invoke(this, e);
            };
            tsItem.Click += itemClick;
            bool top = Alignment == BalloonAlignment.TopLeft || Alignment == BalloonAlignment.TopMiddle || Alignment == BalloonAlignment.TopRight;
            var bounds = tsItem.Bounds;
            new ToolTip { IsBalloon = true, ToolTipIcon = ToolTipIcon, ToolTipTitle = title }
                .Show(text, owner, new Point(bounds.Left + bounds.Width / 2, top ? bounds.Top : bounds.Bottom), 5000);
        }
    }
}
