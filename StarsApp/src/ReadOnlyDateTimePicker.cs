/*
 * Lets a date picker be read-only separately from being disabled. The ReadOnly and Enabled
 * properties each keep their own flag, and both feed one combined value into the base control's
 * Enabled. A read-only picker is therefore disabled underneath, but its window-message handler
 * paints over it with a control-coloured box, its text in black, a border and a disabled drop-down
 * button. Changing ReadOnly raises ReadOnlyChanged, while changing Enabled does not.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
	public class ReadOnlyDateTimePicker : AdvancedDateTimePicker
	{
		private bool _ReadOnly = false;
		private bool _Enabled = true;

		public event EventHandler ReadOnlyChanged;

		[System.ComponentModel.Category("Behavior")]
		[System.ComponentModel.DefaultValue(false)]
		public bool ReadOnly
		{
			get { return _ReadOnly; }
			set
			{
				if (value != _ReadOnly)
				{
					_ReadOnly = value;
					// The base control is enabled only when it is not read-only and is enabled;
					// for example, ReadOnly true with Enabled true leaves the base disabled while
					// the Enabled getter still reports true.
					base.Enabled = !_ReadOnly && _Enabled;
					OnReadOnlyChanged(EventArgs.Empty);
				}
			}
		}


		[System.ComponentModel.Category("Behavior")]
		[System.ComponentModel.DefaultValue(false)]
		public new bool Enabled
		{
			get { return _Enabled; }
			set
			{
				if (value != _Enabled)
				{
					_Enabled = value;
					// This uses the same combination as the ReadOnly setter, so either setter
					// keeps the base state in step with both flags.
					base.Enabled = !_ReadOnly && _Enabled;
				}
			}
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			// Forces a repaint so the read-only drawing in WndProc is applied or removed when the
			// base enablement changes.
			this.Invalidate();
			base.OnEnabledChanged(e);
		}

		protected virtual void OnReadOnlyChanged(EventArgs e)
		{
			if (ReadOnlyChanged != null)
				ReadOnlyChanged(this, e);
		}

		protected override void WndProc(ref Message m)
		{
			// The custom drawing runs after the base handling so that it paints over the standard
			// appearance.
			base.WndProc(ref m);

			if (m.Msg == 0x000F)
			{
				if (_ReadOnly)
				{
					using (Graphics g = Graphics.FromHwnd(this.Handle))
					{
						g.FillRectangle(new SolidBrush(Color.FromKnownColor(KnownColor.Control)), this.ClientRectangle);
						g.DrawString(this.Text, this.Font, Brushes.Black, this.ClientRectangle.Left + this.Margin.Left, this.ClientRectangle.Top + this.Margin.Top);
						g.DrawRectangle(new Pen(Color.FromKnownColor(KnownColor.ControlDark)), this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);

						// Draw the dropdown button

						// Find button bounding rectangle
						int x = this.ClientRectangle.Top + 1;
						int y;
						// y is the button's left edge: for a left-to-right client area 120 pixels
						// wide starting at 0 it is 120 - 16 - 2 = 102, while right-to-left places
						// it 2 pixels in from the left.
						if (this.RightToLeft == RightToLeft.No)
							y = this.ClientRectangle.Right - 16 - 2;
						else
							y = this.ClientRectangle.Left + 2;

						// The button is 16 pixels wide and inset by one pixel at top and bottom; x
						// here is its top.
						Rectangle buttonRect = new Rectangle(y, x, 16, this.ClientRectangle.Height - 2);

						// Check if visual style available
						if (Application.RenderWithVisualStyles)
						{
							System.Windows.Forms.VisualStyles.ComboBoxState state = System.Windows.Forms.VisualStyles.ComboBoxState.Disabled;
							ComboBoxRenderer.DrawDropDownButton(g, buttonRect, state);
						}
						else
						{
							// Otherwise draw a normal button
							int offset = 0; // Included for completeness - allows for pressed-in buttons 

							// Draw the button shape
							System.Windows.Forms.VisualStyles.PushButtonState state = System.Windows.Forms.VisualStyles.PushButtonState.Disabled;
							ButtonRenderer.DrawButton(g, buttonRect, state);

							// Draw the downward pointing triangle
							g.FillPolygon(SystemBrushes.ControlText, new[]{
							new Point(buttonRect.Width / 2 + buttonRect.Left - 1 + offset, buttonRect.Height * 3 / 4 + buttonRect.Top - 1 + offset),
							new Point(buttonRect.Width / 4 + buttonRect.Left + offset, buttonRect.Height / 2 + buttonRect.Top - 1 + offset),
							new Point(buttonRect.Width * 3 / 4 + buttonRect.Left - 1 + offset, buttonRect.Height / 2 + buttonRect.Top - 1 + offset) });
						}
					}
				}
			}
		}

		public ReadOnlyDateTimePicker()
		{
		}
	}
}
