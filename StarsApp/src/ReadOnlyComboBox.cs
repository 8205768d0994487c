/*
 * Builds a combo box with a read-only mode and per-item text colours. ReadOnly and Enabled are
 * stored apart and pushed to base.Enabled as !readOnly && enabled, and OnEnabledChanged restores
 * that value if the native state drifts. After the base paints, WndProc either repaints a
 * read-only box as a flat grey field, or, for a standard-style owner-drawn DropDownList, draws a
 * push-button face and a themed arrow. It then calls OnDrawItem to draw the selected item.
 * SetConditionalFormatting switches to owner draw and stores the colour callbacks that OnDrawItem
 * applies.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;


namespace SelnoVel.Stars
{
	public class ReadOnlyComboBox : System.Windows.Forms.ComboBox
	{
		private bool _readOnly = false;
		private bool _enabled = true;
		/// <summary>
		/// This flag is true only inside SetBaseEnabled, so OnEnabledChanged can tell its own
		/// change from one made elsewhere.
		/// </summary>
		private bool _settingBaseEnabled = false;
		
		#region Events
		public event EventHandler ReadOnlyChanged;
		#endregion
	
		#region Properties

		[System.ComponentModel.Category("Behavior")]
		[System.ComponentModel.DefaultValue(false)]
		public bool ReadOnly
		{
			get {return _readOnly;}
			set
			{
				if(value != _readOnly)
				{
					_readOnly = value;
					SetBaseEnabled();
					OnReadOnlyChanged(EventArgs.Empty);
				}
			}
		}
		[System.ComponentModel.Category("Behavior")]
		[System.ComponentModel.DefaultValue(true)]
		public bool Enabled
		{
			get {return _enabled;}
			set
			{
				if(value != _enabled)
				{
					_enabled = value;
					SetBaseEnabled();
				}
			}
		}
	
		private void SetBaseEnabled()
		{
			_settingBaseEnabled = true;
			
			base.Enabled = GetExpectedBaseEnabled();
			
			_settingBaseEnabled = false;
		}
		private bool GetExpectedBaseEnabled()
		{
			return !_readOnly && _enabled;
		}

		/// <summary>
		/// If base.Enabled changes by any other route and no longer matches !readOnly &amp;&amp;
		/// enabled, it is set back. For example, with ReadOnly true, a change that enables the base
		/// is reverted to disabled.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			if(!_settingBaseEnabled)
			{
				if(base.Enabled != GetExpectedBaseEnabled())
				{
					SetBaseEnabled();
				}
			}
			Invalidate();
			
			base.OnEnabledChanged(e);
		}
		
		protected virtual void OnReadOnlyChanged(EventArgs e)
		{
			if(ReadOnlyChanged != null)
				ReadOnlyChanged(this, e);
		}

		/// <summary>
		/// The state is checked in this order: Disabled if not enabled or read-only, then Pressed
		/// while the list is open, then Pressed while the cursor is inside with the left button
		/// held, then Hot for the cursor inside, and otherwise Normal.
		/// </summary>
		protected virtual System.Windows.Forms.VisualStyles.ComboBoxState RenderState
		{
			get
			{
				if(!Enabled || _readOnly)
				{
					return System.Windows.Forms.VisualStyles.ComboBoxState.Disabled;
				}
				else if(DroppedDown)
				{
					return System.Windows.Forms.VisualStyles.ComboBoxState.Pressed;
				}
				else if(this.ClientRectangle.Contains(PointToClient(System.Windows.Forms.Cursor.Position)))
				{
					if(((MouseButtons & MouseButtons.Left) == MouseButtons.Left))
					{
						return System.Windows.Forms.VisualStyles.ComboBoxState.Pressed;
					}
					return System.Windows.Forms.VisualStyles.ComboBoxState.Hot;
				}
				return System.Windows.Forms.VisualStyles.ComboBoxState.Normal;
			}
		}

		#endregion Properties

		/// <summary>
		/// The callbacks run in order and each non-null colour replaces the previous one, so the
		/// last non-null result wins. For example, Red then null gives Red, and Red then Blue gives
		/// Blue.
		/// </summary>
		private ConditionalFormatCallback[] conditionalFormatCallbacks= null;
		public virtual void SetConditionalFormatting(params ConditionalFormatCallback[] conditionalFormatCallbacks)
		{
			// The callbacks only take effect in owner-draw mode, since that is what makes
			// OnDrawItem run.
			DrawMode = DrawMode.OwnerDrawFixed;
			this.conditionalFormatCallbacks = conditionalFormatCallbacks;
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			// Draw the appropriate markers and borders.
			if((e.State & DrawItemState.ComboBoxEdit) != DrawItemState.ComboBoxEdit)
				e.DrawBackground();

			// An index of -1, as when nothing is selected, draws no text. The background and focus
			// rectangle are skipped for the edit area because WndProc passes the ComboBoxEdit
			// flag.
			if(e.Index >= 0)
			{
				object item = Items[e.Index];
				Color color = e.ForeColor;
				if(conditionalFormatCallbacks != null)
				{
					foreach(ConditionalFormatCallback callback in conditionalFormatCallbacks)
					{
						Color? newColor = callback(item);
						color = newColor.HasValue ? newColor.Value : color;
					}
				}

				// Now draw the text for the items in the combo box.
				using(SolidBrush brush = new SolidBrush(color))
				{
					e.Graphics.DrawString(GetItemText(item), e.Font, brush, e.Bounds);
				}
			}

			// If the ComboBox has focus, draw the focus rectangle around the selected item.
			if((e.State & DrawItemState.ComboBoxEdit) != DrawItemState.ComboBoxEdit)
				e.DrawFocusRectangle();
		}

		//add on the 16 April 2007so the ComboBox appear standard when user disable it.
		protected override void WndProc(ref Message m)
		{
			// The base paints first, and everything below draws over its result on the same
			// window.
			base.WndProc (ref m);

			if(m.Msg == (int)Win32API.WM_.PAINT)
			{
				// The read-only look repeats the flat fill, text, border and disabled arrow used
				// by PopupComboBox.
				if (_readOnly)
				{
					using (Graphics g = Graphics.FromHwnd(this.Handle))
					{
						g.FillRectangle(new SolidBrush(Color.FromKnownColor(KnownColor.Control)), ClientRectangle);
						g.DrawString(this.Text, this.Font, Brushes.Black, this.ClientRectangle.Left + this.Margin.Left, this.ClientRectangle.Top + this.Margin.Top);
						g.DrawRectangle(new Pen(Color.FromKnownColor(KnownColor.ControlDark)), this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);

						int top = this.ClientRectangle.Top + 1;
						int left;
						if(this.RightToLeft == RightToLeft.No)
							left = this.ClientRectangle.Right - 16 - 2;
						else
							left = this.ClientRectangle.Left + 2;
						Rectangle buttonrect = new Rectangle(
							left,
							top,
							16,
							this.ClientRectangle.Height - 2);
						if(Application.RenderWithVisualStyles)
						{
							System.Windows.Forms.VisualStyles.ComboBoxState state;
							state = System.Windows.Forms.VisualStyles.ComboBoxState.Disabled;
							ComboBoxRenderer.DrawDropDownButton(g, buttonrect, state);
						}
						else
						{
							int buttonOffset = 0;
							System.Windows.Forms.VisualStyles.PushButtonState state
								= System.Windows.Forms.VisualStyles.PushButtonState.Disabled;
							ButtonRenderer.DrawButton(g, buttonrect, state);
							g.FillPolygon(SystemBrushes.ControlText, new Point[] {
								new Point(buttonrect.Width / 2 + buttonrect.Left - 1 + buttonOffset, buttonrect.Height * 3 / 4 + buttonrect.Top - 1 + buttonOffset),
								new Point(buttonrect.Width / 4 + buttonrect.Left + buttonOffset, buttonrect.Height / 2 + buttonrect.Top - 1 + buttonOffset),
								new Point(buttonrect.Width * 3 / 4 + buttonrect.Left - 1 + buttonOffset, buttonrect.Height / 2 + buttonrect.Top - 1 + buttonOffset) });
						}
					}
				}
				else if(FlatStyle == FlatStyle.Standard
					&& DrawMode == DrawMode.OwnerDrawFixed
					&& DropDownStyle == ComboBoxStyle.DropDownList)
				{
					// In this path the whole control is painted as a push button in RenderState's
					// matching state, and the arrow and text are drawn on top.
					using (Graphics g = Graphics.FromHwnd(this.Handle))
					{
						// Paint the button.
						if(Application.RenderWithVisualStyles)
						{
							// This rectangle extends one pixel past each edge of the client area.
							Rectangle rect = new Rectangle(ClientRectangle.X - 1,
								ClientRectangle.Y - 1,
								ClientRectangle.Width + 2,
								ClientRectangle.Height + 2);
							System.Windows.Forms.VisualStyles.PushButtonState state;
							switch(RenderState)
							{
								case System.Windows.Forms.VisualStyles.ComboBoxState.Disabled:
									state = System.Windows.Forms.VisualStyles.PushButtonState.Disabled;
									break;
								case System.Windows.Forms.VisualStyles.ComboBoxState.Hot:
									state = System.Windows.Forms.VisualStyles.PushButtonState.Hot;
									break;
								case System.Windows.Forms.VisualStyles.ComboBoxState.Normal:
									state = System.Windows.Forms.VisualStyles.PushButtonState.Normal;
									break;
								case System.Windows.Forms.VisualStyles.ComboBoxState.Pressed:
									state = System.Windows.Forms.VisualStyles.PushButtonState.Pressed;
									break;
								default:
									state = System.Windows.Forms.VisualStyles.PushButtonState.Normal;
									break;
							}
							
							ButtonRenderer.DrawButton(g, rect, state);

							int top = this.ClientRectangle.Top + 1;
							int left;
							if(this.RightToLeft == RightToLeft.No)
								left = this.ClientRectangle.Right - 16 - 2;
							else
								left = this.ClientRectangle.Left + 2;
							Rectangle buttonrect = new Rectangle(
								left,
								top,
								16,
								this.ClientRectangle.Height - 2);
							// The clip is shrunk by 2 pixels on each side, so (102, 1, 16, 19)
							// becomes (104, 3, 12, 15), and only the inner part of the themed
							// arrow is drawn.
							Rectangle clip = buttonrect;
							clip.Inflate(-2, -2);

							g.SetClip(clip);

							System.Windows.Forms.VisualStyles.VisualStyleElement element;
							switch(RenderState)
							{
								case System.Windows.Forms.VisualStyles.ComboBoxState.Disabled:
									element = System.Windows.Forms.VisualStyles.VisualStyleElement.ComboBox.DropDownButton.Disabled;
									break;
								case System.Windows.Forms.VisualStyles.ComboBoxState.Hot:
									element = System.Windows.Forms.VisualStyles.VisualStyleElement.ComboBox.DropDownButton.Hot;
									break;
								case System.Windows.Forms.VisualStyles.ComboBoxState.Normal:
									element = System.Windows.Forms.VisualStyles.VisualStyleElement.ComboBox.DropDownButton.Normal;
									break;
								case System.Windows.Forms.VisualStyles.ComboBoxState.Pressed:
									element = System.Windows.Forms.VisualStyles.VisualStyleElement.ComboBox.DropDownButton.Pressed;
									break;
								default:
									element = System.Windows.Forms.VisualStyles.VisualStyleElement.ComboBox.DropDownButton.Normal;
									break;
							}
							System.Windows.Forms.VisualStyles.VisualStyleRenderer renderer= new System.Windows.Forms.VisualStyles.VisualStyleRenderer(element);
							renderer.DrawBackground(g, buttonrect);
							// The clip is restored to the client area so the item text below is
							// not cut off.
							g.SetClip(this.ClientRectangle);
						}
					
						// And do the rendering.
						Rectangle rectangle = new Rectangle(0, 0, this.Width - 21, this.Height);
						// The text area leaves 21 pixels for the button. For a 120x21 control, (0,
						// 0, 99, 21) becomes (1, 3, 97, 15) after Inflate and (3, 3, 97, 15) after
						// Offset.
						rectangle.Inflate(-1, -3);
						rectangle.Offset(2, 0);

						// ComboBoxEdit makes OnDrawItem skip its background and focus rectangle.
						// Focus is added only when focused, focus cues are shown and the list is
						// closed.
						DrawItemState flags = DrawItemState.ComboBoxEdit;
						if(this.Focused && this.ShowFocusCues && !DroppedDown)
							flags |= DrawItemState.Focus;
						if(!Enabled && _readOnly)
							flags |= DrawItemState.Disabled;
					
						// The selected index is passed so the chosen item's text is drawn with the
						// conditional colour, and -1 draws nothing.
						OnDrawItem(new DrawItemEventArgs(
							g,
							Font,
							rectangle,
							SelectedIndex,
							flags));
					}
				}
			}
		}
	}
}
