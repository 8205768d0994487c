/*
 * While the pointer is over any item in HotTrackDisabledControls, the strip raises
 * HotTrackSuppressedMouseMove and shows HotTrackSuppressedCursor instead of running its normal
 * mouse-move handling. baseCursor remembers the cursor set from outside, so it can be restored
 * once the pointer leaves those items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
	internal class MenuStripEx : MenuStrip
	{

		private Cursor baseCursor;

		[Category("Appearance")]
		[DefaultValue(typeof(Cursors), "Hand")]
		public Cursor HotTrackSuppressedCursor { get; set; }

		public MenuStripEx()
		{
			HotTrackDisabledControls = new List<ToolStripItem>();
			HotTrackSuppressedCursor = Cursors.Hand;
			baseCursor = Cursor;
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<ToolStripItem> HotTrackDisabledControls { get; set; }

		protected override void OnMouseMove(MouseEventArgs mea)
		{
			if (HotTrackDisabledControls != null) foreach (ToolStripItem disabledControl in HotTrackDisabledControls)
					if (disabledControl.Bounds.Contains(mea.Location))
					{
						OnHotTrackSuppressedMouseMove(mea);
						ignoreChangingCursor = true;
						Cursor = HotTrackSuppressedCursor;
						ignoreChangingCursor = false;
						// Returning here skips base.OnMouseMove, so the strip does no hot-tracking
						// over these items.
						return;
					}
			Cursor = baseCursor;
			base.OnMouseMove(mea);
		}

		public event MouseEventHandler HotTrackSuppressedMouseMove;
		protected virtual void OnHotTrackSuppressedMouseMove(MouseEventArgs mea)
		{
			var handler = HotTrackSuppressedMouseMove;
			if (handler != null) handler(this, mea);
		}

		bool ignoreChangingCursor = false;
		protected override void OnCursorChanged(EventArgs e)
		{
			base.OnCursorChanged(e);
			// The flag is set around the strip's own cursor swap, so only outside cursor changes
			// become the cursor restored later.
			if (!ignoreChangingCursor) baseCursor = Cursor;
		}
	}
}
