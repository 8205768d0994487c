using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    /// <summary>
    /// Panel that stacks children top to bottom in one column, stretches each to its width and can
    /// grow or shrink its height to fit them.
    /// </summary>
    public class VerticalFlowLayoutPanel : System.Windows.Forms.FlowLayoutPanel
    {
        [System.ComponentModel.Category("Appearance"), System.ComponentModel.DefaultValue(true)]
		public bool AutoResizeHeight { get; set; }

		/// <summary>
		/// Set by ResizeHeight before it changes Height, so the Resize that follows skips
		/// re-widening children and recomputing height once.
		/// </summary>
		bool justResized = false;

		public VerticalFlowLayoutPanel()
        {
            this.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.WrapContents = false;
			this.AutoResizeHeight = true;
		}

        protected override void OnResize(EventArgs eventargs)
        {
			if (this.justResized)
            {
                this.justResized = false;
            }
            else
            {
                // Each child gets the panel width less the panel's own horizontal margin, not the
                // child's margin.
                foreach (Control c in Controls)
                    c.Width = Width - Margin.Horizontal;

				if (this.AutoResizeHeight)
					this.ResizeHeight();
			}

            base.OnResize(eventargs);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
			e.Control.Width = Width - Margin.Horizontal;

			if (this.AutoResizeHeight)
				this.ResizeHeight();

			// Child size and visibility changes recompute the height; these handlers are detached
			// again in OnControlRemoved.
			e.Control.Resize += Control_Resize;
			e.Control.VisibleChanged += Control_VisibleChanged;

			base.OnControlAdded(e);
        }

        private void Control_VisibleChanged(object sender, EventArgs e)
        {
            if (this.AutoResizeHeight)
                this.ResizeHeight();
        }

        private void Control_Resize(object sender, EventArgs e)
        {                      
            if (this.AutoResizeHeight)
                this.ResizeHeight();
		}

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            e.Control.Resize -= Control_Resize;
            e.Control.VisibleChanged -= Control_VisibleChanged;
			if (this.AutoResizeHeight)
				this.ResizeHeight();
			base.OnControlRemoved(e);
        }

		private void ResizeHeight()
		{
			var height = this.GetPreferredHeight();
			
			if (height != this.Height)
			{
				this.justResized = true;
				this.Height = height;
			}
		}

		public int GetPreferredHeight()
		{
			var actualHeight = 0;
			foreach (Control c in this.Controls)
			{
				// Padding.Vertical is added between visible children, not before the first: two
				// visible 20-high children with margin vertical 6 and padding vertical 4 give 26 +
				// 30 = 56.
				if (c.Visible) actualHeight += actualHeight == 0 ? c.Height + c.Margin.Vertical : c.Height + c.Margin.Vertical + this.Padding.Vertical;
			}
			// With no visible child the result is just Margin.Bottom.
			return actualHeight + this.Margin.Bottom;
		}

	}
}
