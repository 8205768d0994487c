/*
 * Draws a collapsible group: a header with a rounded, gradient-filled background, a bold title and
 * a collapse picture, above a vertical flow panel that holds the item controls. Collapsing flips
 * _collapsed, shows or hides the panel, swaps the button image by collapsed and hover state, and
 * resizes the control. RecalculateHeight also runs when items are added or removed, when an item's
 * visibility changes and when the group becomes visible. Items are found by their Name, and clicks
 * on ActionButton items are raised again as ActionItemClick, carrying that name.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

#endregion

namespace SelnoVel.Stars
{
    public partial class ActionItemsGroup : UserControl
    {
        /// <summary>
        /// Width and height of the ellipse box for each rounded header corner, so each corner arc
        /// has a radius of 2.5 pixels.
        /// </summary>
        private const int CornerSize = 5;

        private Panel _header;
        private Label _headerLabel;
        private PictureBox _collapseButton;
        private VerticalFlowLayoutPanel _itemLayoutPanel;
        private bool _collapsed = false;
        /// <summary>
        /// True while the pointer is over the header, its label or the collapse picture, so
        /// HideOrShow can pick the mouseover image.
        /// </summary>
        private bool HeaderMouseOver = false;

        public ActionItemsGroup()
        {
            InitializeComponent();
        }

        public ActionItemsGroup(string title) : this()
        {
            Text = title;
            this.Name = title;
        }

        /// <summary>
        /// Stored in the header label instead of the base Text, which is why the setter raises
        /// TextChanged itself.
        /// </summary>
        public override string Text
        {
            get
            {
                return _headerLabel.Text;
            }
            set
            {
                _headerLabel.Text = value;
                this.OnTextChanged(EventArgs.Empty);
            }
        }

        public bool Collapsed
        {
            get
            {
                return _collapsed;
            }
            set
            {
                if (!Collapsible) throw new NotSupportedException("Cannot collapse a non-collapsible button group.");
                
                // HideOrShow always flips state, so it is called only when the requested value
                // differs.
                if (value != Collapsed) HideOrShow();
            }
        }

        public bool Collapsible
        {
            get
            {
                return _collapseButton.Visible;
            }
            set
            {
                // A collapsed group is expanded before collapsing is turned off; otherwise its
                // items would stay hidden, and no header click could show them.
                if (!value && Collapsed) HideOrShow();
                _collapseButton.Visible = value;
            }
        }

        private void _header_Paint(object sender, PaintEventArgs e)
        {
            // This draws a rounded rectangle for the background of the header
            if (_header.ClientRectangle.Width == 0) return;

            // The path has rounded top corners and square bottom corners, and the minus-one
            // offsets keep the right and bottom edges inside the client area. For a 191 by 22
            // header, the right edge sits at x 190 from y 4 to 16, and the bottom edge is at y 21.
            using (GraphicsPath path = new GraphicsPath())
            {
                Rectangle r = _header.ClientRectangle;

                // Draw rounded rectangle shape
                path.AddArc(0, 0, CornerSize, CornerSize, 180, 90);	// Top left corner
                path.AddLine(CornerSize - 1, 0, r.Width - CornerSize - 1, 0);		// Top
                path.AddArc(r.Width - CornerSize - 1, 0, CornerSize, CornerSize, 0, 90);	// Top right corner
                path.AddLine(r.Width - 1, CornerSize - 1, r.Width - 1, r.Height - CornerSize - 1);	// Right
                path.AddLine(r.Width - 1, r.Height - 1, 0, r.Height - 1);	// Bottom
                path.AddLine(0, r.Height - 1, 0, CornerSize - 1);		// Left

                // When gradients are not allowed, nothing is filled and the header keeps its
                // transparent background.
                if (SystemState.OkToDrawGradients)
                {
                    using (Brush b = new LinearGradientBrush(r, SystemColors.ControlLightLight, SystemColors.Control, LinearGradientMode.ForwardDiagonal)) {
                        e.Graphics.FillPath(b, path);
                    }
                }
            }
        }

        private void RecalculateHeight()
        {
            // 22 is the header height. Expanded adds the panel's preferred height and both
            // vertical margins; collapsed adds only the bottom margin. With margins of 3 and a
            // panel preferring 60, expanded is 88 and collapsed is 25.
            this.Height = Collapsed ? 22 + this.Margin.Bottom : 22 + _itemLayoutPanel.GetPreferredHeight() + this.Margin.Vertical;
        }

        private void _header_MouseEnter(object sender, EventArgs e)
        {
            SetHeaderMouseOver();
        }

        private void _collapseButton_MouseEnter(object sender, EventArgs e)
        {
            SetHeaderMouseOver();
        }

        private void _headerLabel_MouseEnter(object sender, EventArgs e)
        {
            SetHeaderMouseOver();
        }

        private void _headerLabel_MouseLeave(object sender, EventArgs e)
        {
            ClearHeaderMouseOver();
        }

        private void _collapseButton_MouseLeave(object sender, EventArgs e)
        {
            ClearHeaderMouseOver();
        }

        private void _header_MouseLeave(object sender, EventArgs e)
        {
            ClearHeaderMouseOver();
        }

        private void SetHeaderMouseOver()
        {
            _headerLabel.ForeColor = SystemColors.InactiveCaptionText;
            _collapseButton.Image = _collapsed ? Properties.Resources.expand_button_mouseover : Properties.Resources.collapse_button_mouseover; ;
            HeaderMouseOver = true;
        }

        private void ClearHeaderMouseOver()
        {
            _headerLabel.ForeColor = SystemColors.ControlText;
            _collapseButton.Image = _collapsed ? Properties.Resources.expand_button : Properties.Resources.collapse_button;
            HeaderMouseOver = false;
        }

        private void HideOrShow()
        {
            // Visibility is set from the old state before it flips, so a collapsed group (true)
            // shows its panel and an expanded one hides it.
            _itemLayoutPanel.Visible = _collapsed;
            _collapsed = !_collapsed;
            if (HeaderMouseOver) _collapseButton.Image = _collapsed ? Properties.Resources.expand_button_mouseover : Properties.Resources.collapse_button_mouseover;
            else _collapseButton.Image = _collapsed ? Properties.Resources.expand_button : Properties.Resources.collapse_button;
            RecalculateHeight();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (this.Visible) RecalculateHeight();
        }

        public void AddItem(Control control)
        {
            _itemLayoutPanel.Controls.Add(control);
            RecalculateHeight();
            // Hiding or showing the item later resizes the group through this handler.
            control.VisibleChanged += control_VisibleChanged;
        }

        /// <summary>
        /// Chosen only when the argument's static type is ActionButton; when the button is passed
        /// as a Control, its clicks are not forwarded to ActionItemClick.
        /// </summary>
        public void AddItem(ActionButton button)
        {
            AddItem((Control)button);
            button.Click += OnActionItemClick;
        }

        void control_VisibleChanged(object sender, EventArgs e)
        {
            RecalculateHeight();
        }

        public Control GetItem(string name)
        {
            // Looks up by Name, which the control collection matches case-insensitively, and
            // returns null when no item has that name.
            if (_itemLayoutPanel.Controls.ContainsKey(name)) return _itemLayoutPanel.Controls[name];
            else return null;
        }

        public void RemoveItem(string name)
        {
            Control control = GetItem(name);
            if (control == null) return;
            _itemLayoutPanel.Controls.Remove(control);
            RecalculateHeight();
            control.VisibleChanged -= control_VisibleChanged;
            if (control.GetType() == typeof(ActionButton)) control.Click -= OnActionItemClick;
        }

        /// <summary>
        /// Coordinates are relative to the item panel; an unknown name gives Point.Empty, the same
        /// as an item at 0,0.
        /// </summary>
        public Point GetItemTopRight(string name)
        {
            Control control = GetItem(name);
            if (control == null) return Point.Empty;
            else return new Point(control.Right, control.Top);
        }

        public void EnableItem(string name)
        {
            Control control = GetItem(name);
            if (control != null) control.Enabled = true;
        }

        public void DisableItem(string name)
        {
            Control control = GetItem(name);
            if (control != null) control.Enabled = false;
        }

        public bool ItemIsEnabled(string name)
        {
            Control control = GetItem(name);
            if (control != null) return GetItem(name).Enabled;
            else return false;
        }

        public void HideItem(string name)
        {
            Control control = GetItem(name);
            if (control != null) control.Hide();
        }

        public void ShowItem(string name)
        {
            Control control = GetItem(name);
            if (control != null) control.Show();
        }

        public bool ItemIsVisible(string name)
        {
            Control control = GetItem(name);
            // Visible also reads false while the group is collapsed, since the panel holding the
            // item is hidden.
            if (control != null) return GetItem(name).Visible;
            else return false;
        }

        public void EnableAll()
        {
            foreach (Control control in _itemLayoutPanel.Controls) control.Enabled = true;
        }

        public void DisableAll()
        {
            foreach (Control control in _itemLayoutPanel.Controls) control.Enabled = false;
        }

        [global::System.ComponentModel.Description("This event is raised when an ActionButton in the group is clicked.")]
        [global::System.ComponentModel.Category("Mouse")]
        public event ActionItemClickEventHandler ActionItemClick;

        private void OnActionItemClick(object sender, EventArgs e)
        {
            // The group, not the button, is the sender; handlers tell buttons apart by ItemName,
            // which is the clicked control's Name.
            if (ActionItemClick != null) ActionItemClick(this, new ActionItemClickArgs(((Control)sender).Name));
        }

        private void _collapseButton_Click(object sender, EventArgs e)
        {
            // No Collapsible check is needed here, since this button can only be clicked while it
            // is visible, which is what Collapsible reports.
            HideOrShow();
        }

        private void _headerLabel_Click(object sender, EventArgs e)
        {
            if (Collapsible) HideOrShow();
        }

        private void _header_Click(object sender, EventArgs e)
        {
            if (Collapsible) HideOrShow();
        }
    }
}
