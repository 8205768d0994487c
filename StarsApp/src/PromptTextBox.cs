using System;

namespace SelnoVel.Stars
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Represents a Windows text box control that displays a prompt in a user definable colour when it does not have focus and contains no text.
	/// </summary>
	public class PromptTextBox : TextBox
	{
		/// <summary>
		/// Occurs when the value of the PromptColor property changes.
		/// </summary>
		[Category("Property Changed")]
		public event EventHandler PromptColorChanged;

		private Color _promptColor = Color.Gray;


		public PromptTextBox()
		{ }

		/// <summary>
		/// Gets or sets the text that is displayed if the control has no text and does not have focus.
		/// </summary>
		[Category("Appearance")]
		public string PromptText { get; set; }

		/// <summary>
		/// Gets or sets the colour of the prompt.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Gray")]
		public Color PromptColor
		{
			get { return _promptColor; }
			set
			{
				if (value != _promptColor)
				{
					_promptColor = value;
					this.OnPromptColorChanged(EventArgs.Empty);
				}
			}
		}

		protected void OnPromptColorChanged(EventArgs e)
		{
			EventHandler handler = PromptColorChanged;
			if (handler != null) handler(this, e);
			this.Invalidate();
		}

		/// <summary>
		/// The base runs first so the native control paints before the prompt, which is then drawn
		/// over it.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			base.WndProc(ref m);

			switch (m.Msg)
			{
				case 0x7:		// WM_SETFOCUS
					this.Invalidate();
					break;

				case 0x8:		// WM_KILLFOCUS
				case 0xF:		// WM_PAINT
				case 0x100:		// WM_KEYDOWN
				case 0x101:		// WM_KEYUP
				case 0x102:		// WM_CHAR
				case 0x201:		// WM_LBUTTONDOWN
				case 0x202:		// WM_LBUTTONUP
				case 0x203:		// WM_LBUTTONDBLCLK
				case 0x204:		// WM_RBUTTONDOWN
				case 0x205:		// WM_RBUTTONUP
				case 0x206:		// WM_RBUTTONDBLCLK
				case 0x207:		// WM_MBUTTONDOWN
				case 0x208:		// WM_MBUTTONUP
				case 0x209:		// WM_MBUTTONDBLCLK
					this.Repaint();
					break;

				case 0x200:		// WM_MOUSEMOVE
					// WParam holds the button and modifier flags, so a plain hover with nothing
					// held does not redraw.
					if (!m.WParam.Equals(IntPtr.Zero)) this.Repaint();
					break;
			}
		}

		private void Repaint()
		{
			// The prompt is drawn only on an editable, enabled, unfocused, empty box that has prompt text.
			if (!this.ReadOnly && this.Enabled && !this.Focused && string.IsNullOrEmpty(this.Text) && !string.IsNullOrEmpty(this.PromptText))
			{
				using (Graphics g = Graphics.FromHwnd(this.Handle))
				{
					// The area is shrunk by 4 pixels in each direction so the text wraps inside
					// the client edge.
					SizeF txtSize = g.MeasureString(this.PromptText, this.Font, new SizeF(this.ClientRectangle.Width - 4, this.ClientRectangle.Height - 4));

					using (SolidBrush brush = new SolidBrush(this.PromptColor))
					{
						g.DrawString(this.PromptText, this.Font, brush, new RectangleF(new PointF(0, 0), txtSize));
					}
				}
			}
		}
	}
}
