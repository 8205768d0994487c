/*
 * Shows a Win32 balloon tooltip next to a window or a tool strip item. ShowBalloonCore runs
 * CreateHandle, which replaces any earlier native tooltip window. It then registers one tool
 * described by ti. When Alignment is not None, the tool is tracked: SetBalloonPosition points the
 * stem at a spot on the rectangle and TTM_TRACKACTIVATE shows it. For a Control target, its Move
 * and Resize events keep the balloon in place. HideBalloon undoes these steps, and ti, wasTrack,
 * trackingControl and handleCreated carry state from show to hide.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Windows.Forms;

namespace SelnoVel.Stars.Win32API
{
    public class BalloonToolTip : IDisposable
    {
        /// <summary>
        /// Sent as TTM_SETMAXTIPWIDTH on every show, so longer text wraps at this width (default
        /// 250).
        /// </summary>
        public int MaximumTextWidth { get; set; }
        /// <summary>
        /// None leaves the tool untracked; any other value adds TTF_TRACK and chooses which point
        /// of the rectangle SetBalloonPosition uses.
        /// </summary>
        public BalloonAlignment Alignment { get; set; }
        public bool CenterStem { get; set; }
        public bool CloseOnClick { get; set; }
        /// <summary>
        /// Cast to int and sent as the wParam of TTM_SETTITLE, so it only has an effect when a
        /// non-empty title is given.
        /// </summary>
        public ToolTipIcon ToolTipIcon { get; set; }

        public event EventHandler Click;

        private ClickableWindow _toolTip;
        /// <summary>
        /// Kept after a show because HideBalloon and the Move/Resize handlers reuse it; its rect
        /// holds the last computed target rectangle.
        /// </summary>
        private ComCtl32.TOOLINFO ti;
        /// <summary>
        /// Records whether the last show used tracking; HideBalloon reads it, and
        /// SetBalloonPosition throws when it is false.
        /// </summary>
        private bool wasTrack;
        /// <summary>
        /// Set only by the window overload when tracking is on and the window is a Control.
        /// </summary>
        private Control trackingControl = null;
        private bool _disposed = false;
        /// <summary>
        /// Lets HideBalloon and Dispose skip work when no native window exists, so hiding twice is
        /// harmless.
        /// </summary>
        private bool handleCreated = false;

        public BalloonToolTip() 
        {
            MaximumTextWidth = 250;
            CenterStem = false;
            Alignment = BalloonAlignment.None;
            CloseOnClick = true;
            ToolTipIcon = ToolTipIcon.None;
      
            _toolTip = new ClickableWindow();
            _toolTip.Click += new EventHandler(_toolTip_Click);
        }

        /// <summary>
        /// Hides first, so Click handlers already see the balloon closed.
        /// </summary>
        void _toolTip_Click(object sender, EventArgs e)
        {
            if (CloseOnClick)
                HideBalloon();
            OnClick(EventArgs.Empty);
        }

        protected virtual void OnClick(EventArgs e)
        {
            if (Click != null)
            {
                Click(this, e);
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs from both Dispose and the finalizer; the _disposed check means the balloon is
        /// hidden and Disposed is raised at most once.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed) {
                if(disposing) {
                    //dispose managed resources
                }
                //dispose unmanaged resources
                if (handleCreated)
                    HideBalloon();

                OnDisposed();
            }
            _disposed = true;
        }

        ~BalloonToolTip()
        {
            Dispose(false);
        }

        public event EventHandler Disposed;

        protected virtual void OnDisposed()
        {
            EventHandler handler = Disposed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion

        /// <summary>
        /// Because an existing window is destroyed first, each show starts from a fresh tooltip
        /// window. The SetWindowPos flags only make it topmost without moving, sizing or activating
        /// it.
        /// </summary>
        private void CreateHandle(IWin32Window window)
        {
            // Destroy it if it already exists
            if (handleCreated)
                _toolTip.DestroyHandle();
            
            CreateParams cp = new CreateParams()
            {
                ClassName = ComCtl32.ToolTips.WC_TOOLTIPS, // "tooltips_class32"
                Style = (int)ComCtl32.ToolTipStyles.WS_POPUP | (int)ComCtl32.ToolTipStyles.TTS_NOPREFIX | (int)ComCtl32.ToolTipStyles.TTS_BALLOON | (int)ComCtl32.ToolTipStyles.TTS_ALWAYSTIP,
                Parent = window.Handle
            };

            _toolTip.CreateHandle(cp);
            handleCreated = true;

            User32.SetWindowPos(_toolTip.Handle, User32.HWND_TOPMOST, 0, 0, 0, 0, 0x0010 | 0x0002 | 0x0001);   
        }

        private void ShowBalloonCore(IWin32Window window, string title, string text)
        {
            CreateHandle(window);

            // TOOLINFO - Refer to tooltips api doc/bug for details.
            ti = new ComCtl32.TOOLINFO()
            {
                uFlags = ComCtl32.ToolTips.TTF_IDISHWND | ComCtl32.ToolTips.TTF_SUBCLASS | ComCtl32.ToolTips.TTF_TRANSPARENT,
                hwnd = window.Handle,
                uId = _toolTip.Handle,
                lpszText = text
            };

            // Set after the initializer so the size is the marshaled size of the filled-in struct.
            ti.cbSize = Marshal.SizeOf(ti);

            // No alignment, position exactly relative to request
            if (Alignment != BalloonAlignment.None)
            {
                ti.uFlags |= ComCtl32.ToolTips.TTF_TRACK;
                wasTrack = true;
            }
            else
            {
                wasTrack = false;
            }

            // Presets for the alignment of the stem
            if (CenterStem)
                ti.uFlags |= ComCtl32.ToolTips.TTF_CENTERTIP;

            // The window's client rectangle, passed through ClientToScreen, becomes both the tool
            // area and the base for positioning.
            User32.GetClientRect(window.Handle, ref ti.rect);

            User32.ClientToScreen(window.Handle, ref ti.rect);

            User32.SendMessage(_toolTip.Handle, ComCtl32.ToolTips.TTM_ADDTOOL, 0, ref ti);

            // Text Wrapping..
            User32.SendMessage(_toolTip.Handle, ComCtl32.ToolTips.TTM_SETMAXTIPWIDTH, 0, new IntPtr(MaximumTextWidth));

            // With no title the icon is never set either.
            if (!string.IsNullOrEmpty(title))
                User32.SendMessage(_toolTip.Handle, ComCtl32.ToolTips.TTM_SETTITLE, (int)ToolTipIcon, title);
        }

        /// <summary>
        /// Order matters: the tool must be added before it is positioned, and positioned before
        /// tracking is activated.
        /// </summary>
        public void ShowBalloon(IWin32Window window, string title, string text)
        {
            ShowBalloonCore(window, title, text);
            if (wasTrack)
            {
                SetBalloonPosition(ti.rect);
                User32.SendMessage(_toolTip.Handle, ComCtl32.ToolTips.TTM_TRACKACTIVATE, -1, ref ti);
                trackingControl = window as Control;
                if (trackingControl != null)
                {
                    trackingControl.Resize += new EventHandler(trackingControl_Resize);
                    trackingControl.Move += new EventHandler(trackingControl_Move);
                }
            }
        }

        /// <summary>
        /// Recomputes the rectangle in the same way as ShowBalloonCore and moves the stem. The
        /// Resize handler below does the same.
        /// </summary>
        void trackingControl_Move(object sender, EventArgs e)
        {
            User32.GetClientRect(trackingControl.Handle, ref ti.rect);

            User32.ClientToScreen(trackingControl.Handle, ref ti.rect);

            SetBalloonPosition(ti.rect);
        }

        void trackingControl_Resize(object sender, EventArgs e)
        {
            User32.GetClientRect(trackingControl.Handle, ref ti.rect);

            User32.ClientToScreen(trackingControl.Handle, ref ti.rect);

            SetBalloonPosition(ti.rect);
        }

        public void ShowBalloon(ToolStripItem tsItem, string title, string text)
        {
            ShowBalloonCore(tsItem.GetCurrentParent(), title, text);

            // The item's bounds are offset by the parent's rectangle origin. For example, an
            // origin of (100,50) and item bounds (20,3,60,22) give (120,53,60,22), and
            // BottomMiddle then points at (150,75). This overload hooks no Move/Resize events.
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(ti.rect.Left + tsItem.Bounds.Left, ti.rect.Top + tsItem.Bounds.Top, tsItem.Bounds.Width, tsItem.Bounds.Height);

            if (wasTrack)
            {
                SetBalloonPosition(rect);

                User32.SendMessage(_toolTip.Handle, ComCtl32.ToolTips.TTM_TRACKACTIVATE, -1, ref ti);
            }
        }

        /// <summary>
        /// Tracking is turned off before the handle is destroyed. The same delegates are removed,
        /// so a later show does not subscribe twice.
        /// </summary>
        public void HideBalloon()
        {
            if (!handleCreated)
                return;

            if (wasTrack)
                User32.SendMessage(_toolTip.Handle, ComCtl32.ToolTips.TTM_TRACKACTIVATE, 0, ref ti);

            if (trackingControl != null)
            {
                trackingControl.Resize -= new EventHandler(trackingControl_Resize);
                trackingControl.Move -= new EventHandler(trackingControl_Move);
            }

            _toolTip.DestroyHandle();
            handleCreated = false;
        }

        private static IntPtr PointToIntPtr(System.Drawing.Point p)
        {
            // Packs the point as a Win32 LPARAM, with Y in the high word and X in the low word:
            // (150,75) becomes 75·65536+150 = 4915350.
            return new IntPtr(p.Y << 16 | p.X & 0xFFFF);
        }

        private void SetBalloonPosition(System.Drawing.Rectangle clientRect)
        {
            if (!wasTrack)
                throw new InvalidOperationException("Tooltip is not tracking, unable to set alignment");

            System.Drawing.Point alignment = new System.Drawing.Point();
            
            // Middle positions use integer division, so a width of 61 puts the stem 30 pixels from
            // the left edge.
            switch (Alignment)
            {
                case BalloonAlignment.TopLeft:
                    alignment.X = clientRect.Left;
                    alignment.Y = clientRect.Top;
                    break;
                case BalloonAlignment.TopMiddle:
                    alignment.X = clientRect.Left + clientRect.Width / 2;
                    alignment.Y = clientRect.Top;
                    break;
                case BalloonAlignment.TopRight:
                    alignment.X = clientRect.Right;
                    alignment.Y = clientRect.Top;
                    break;
                case BalloonAlignment.LeftMiddle:
                    alignment.X = clientRect.Left;
                    alignment.Y = clientRect.Top + clientRect.Height / 2;
                    break;
                case BalloonAlignment.RightMiddle:
                    alignment.X = clientRect.Right;
                    alignment.Y = clientRect.Top + clientRect.Height / 2;
                    break;
                case BalloonAlignment.BottomLeft:
                    alignment.X = clientRect.Left;
                    alignment.Y = clientRect.Bottom;
                    break;
                case BalloonAlignment.BottomMiddle:
                    alignment.X = clientRect.Left + clientRect.Width / 2;
                    alignment.Y = clientRect.Bottom;
                    break;
                case BalloonAlignment.BottomRight:
                    alignment.X = clientRect.Right;
                    alignment.Y = clientRect.Bottom;
                    break;
                default:
                    // Reached for None, though a show with None never tracks, so the wasTrack
                    // check throws first.
                    throw new ArgumentException("Cannot calculate position from Alignment");
            }

            User32.SendMessage(_toolTip.Handle, ComCtl32.ToolTips.TTM_TRACKPOSITION, 0, PointToIntPtr(alignment));

        }
    }
}
