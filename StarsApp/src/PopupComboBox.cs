/*
 * Makes a combo box that shows a Popup holding any control in place of its own list. The
 * constructor shrinks the native list to one pixel. WndProc catches the request for the native
 * list and shows the Popup instead, and the Popup's Closed handler clears the showing flag.
 * ReadOnly and Enabled are stored apart and combined into base.Enabled, and a read-only box is
 * repainted after each PAINT as a flat grey field with a disabled arrow. While the native list is
 * open, ToolStripManager's ModalMenuFilter is suspended through reflection, and the lookups are
 * cached in static fields.
 */
using System;
using System.Collections.Generic;
using Microsoft.CSharp;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

namespace SelnoVel.Stars
{
	public class PopupComboBox : ComboBox
	{
		/// <summary>
		/// A null or empty value clears the selection. Any other value is appended if the list does
		/// not already contain it, then selected by exact text match. For example, "Red" missing
		/// from the items is added at the end, and FindStringExact then returns its new index.
		/// </summary>
		public void SetDropDownListText(string value)
		{
			if(StringExtensionMethods.IsNullOrEmpty(value))
			{
				SelectedIndex = -1;
			}
			else
			{
				if(!Items.Contains(value))
					Items.Add(value);
				SelectedIndex = FindStringExact(value);
			}
		}

		#region ReadOnly and Enabled
		/// <summary>
		/// These fields hold the requested states, and the native control is enabled only when
		/// !ReadOnly &amp;&amp; Enabled. For example, with Enabled true, setting ReadOnly true
		/// disables the base, and setting it back to false re-enables the base because _Enabled
		/// stayed true.
		/// </summary>
		private bool _ReadOnly = false;
		private bool _Enabled = true;

		public event EventHandler ReadOnlyChanged;
		
		[System.ComponentModel.Category("Behavior")]
		[System.ComponentModel.DefaultValue(false)]
		public bool ReadOnly
		{
			get {return _ReadOnly;}
			set
			{
				if(value != _ReadOnly)
				{
					_ReadOnly = value;
					base.Enabled = 
						!ReadOnly
						&& Enabled;
					// The event is raised only when the value actually changes, never for a
					// repeated assignment.
					OnReadOnlyChanged(EventArgs.Empty);
				}
			}
		}
		[System.ComponentModel.Category("Behavior")]
		[System.ComponentModel.DefaultValue(false)]
		public bool Enabled
		{
			get {return _Enabled;}
			set
			{
				if(value != _Enabled)
				{
					_Enabled = value;
					base.Enabled = 
						!ReadOnly
						&& Enabled;
				}
			}
		}

		/// <summary>
		/// Invalidating on each native enabled change makes the read-only overpaint in WndProc run
		/// again.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			Invalidate();
			
			base.OnEnabledChanged(e);
		}
		
		protected virtual void OnReadOnlyChanged(EventArgs e)
		{
			if(ReadOnlyChanged != null)
				ReadOnlyChanged(this, e);
		}

		#endregion
		
		public PopupComboBox() : base()
		{
			// A one-pixel native list keeps the real drop-down effectively invisible, so only the
			// Popup is seen. IntegralHeight is turned off so that height is not resized to fit
			// whole items.
			base.DropDownHeight= base.DropDownWidth= 1;
			base.IntegralHeight= false;
		}

		#region ModalMenuFilter reflection logic to suspend/resume
		/// <summary>
		/// The type is resolved by name first, then by scanning every type in the ToolStripManager
		/// assembly. If both fail the field stays null, so the lookup runs again on the next
		/// access.
		/// </summary>
		private static Type _modalMenuFilter= null;
		private static Type modalMenuFilter
		{
			get
			{
				if(_modalMenuFilter == null)
				{
					_modalMenuFilter = Type.GetType("System.Windows.Forms.ToolStripManager+ModalMenuFilter");
				}
				if(_modalMenuFilter == null)
				{
					_modalMenuFilter = new System.Collections.Generic.List<Type>(typeof(ToolStripManager).Assembly.GetTypes()).Find(delegate(System.Type type)
						{
							return type.FullName == "System.Windows.Forms.ToolStripManager+ModalMenuFilter";
						}
					);
				}
				return _modalMenuFilter;
			}
		}
		/// <summary>
		/// The value stays null when the filter type or the method is not found, and
		/// SuspendMenuMode then does nothing. The same pattern applies to the resume method.
		/// </summary>
		private static MethodInfo _suspendMenuMode= null;
		private static MethodInfo suspendMenuMode
		{
			get
			{
				if(_suspendMenuMode == null)
				{
					Type modalMenuFilter= PopupComboBox.modalMenuFilter;
					if(modalMenuFilter != null)
					{
						_suspendMenuMode = modalMenuFilter.GetMethod("SuspendMenuMode", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static);
					}
				}
				return _suspendMenuMode;
			}
		}
		private static void SuspendMenuMode()
		{
			MethodInfo method= suspendMenuMode;
			if(method != null)
			{
				method.Invoke(null, null);
			}
		}
		private static MethodInfo _resumeMenuMode= null;
		private static MethodInfo resumeMenuMode
		{
			get
			{
				if(_resumeMenuMode == null)
				{
					Type modalMenuFilter= PopupComboBox.modalMenuFilter;
					if(modalMenuFilter != null)
					{
						_resumeMenuMode = modalMenuFilter.GetMethod("ResumeMenuMode", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static);
					}
				}
				return _resumeMenuMode;
			}
		}
		private static void ResumeMenuMode()
		{
			MethodInfo method= resumeMenuMode;
			if(method != null)
			{
				method.Invoke(null, null);
			}
		}

		/// <summary>
		/// Suspending after the base handler, and resuming before the base close handler, brackets
		/// exactly the time the native list is open.
		/// </summary>
		protected override void OnDropDown(EventArgs e)
		{
			base.OnDropDown(e);
			SuspendMenuMode();
		}
		protected override void OnDropDownClosed(EventArgs e)
		{
			ResumeMenuMode();
			base.OnDropDownClosed(e);
		}
		#endregion

		#region Properties/events delegated to popup
		private Popup dropDownPopup= null;
		public Popup DropDownPopup
		{
			get
			{
				return dropDownPopup;
			}
			// The Closed subscription moves with the popup, so only the current popup's closing
			// clears dropDownShowing.
			private set
			{
				if(dropDownPopup != value)
				{
					if(dropDownPopup != null)
						dropDownPopup.Closed -= new ToolStripDropDownClosedEventHandler(dropDown_Closed);

					dropDownPopup = value;

					if(dropDownPopup != null)
						dropDownPopup.Closed += new ToolStripDropDownClosedEventHandler(dropDown_Closed);
				}
			}
		}

		private bool dropDownShowing= false;
		public bool DropDownShowing
		{
			get
			{
				return dropDownShowing;
			}
		}

		private void dropDown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			dropDownShowing = false;
		}

		private Control _dropDownControl= null;
		public Control DropDownControl
		{
			get
			{
				return _dropDownControl;
			}
			set
			{
				if(_dropDownControl == value)
					return;
				_dropDownControl = value;
				// Each new control gets a fresh Popup wrapping it. Reassigning the same instance
				// returns early and keeps the existing popup.
				DropDownPopup = new Popup(value);
			}
		}

		/// <summary>
		/// Both show and hide do nothing until DropDownControl has been assigned.
		/// </summary>
		public void ShowDropDown()
		{
			if(dropDownPopup != null)
			{
				dropDownPopup.Show(this);
				dropDownShowing = true;
			}
		}

		public void HideDropDown()
		{
			if(dropDownPopup != null)
			{
				dropDownPopup.Hide();
				dropDownShowing = false;
			}
		}
		#endregion

		protected override void WndProc(ref Message m)
		{
			// A left button press arriving less than 300 ms after the popup last closed is dropped
			// and never reaches the base combo box.
			if(m.Msg == (int)Win32API.WM_.LBUTTONDOWN)
			{
				if(dropDownPopup != null)
				{
					TimeSpan elapsed= DateTime.Now.Subtract(dropDownPopup.LastClosedTimeStamp);
					if(elapsed.TotalMilliseconds < 300)
						return;
				}
			}

			// While a popup exists, message 8465 with high word 7 is always consumed. The popup is
			// shown only if more time has passed since its last close than 300 ms plus its
			// animation duration; with an animation of 150 ms, that is more than 450 ms. Without a
			// popup, the message goes to the base.
			if(m.Msg == 8465
				&& Utilities.HIWORD(m.WParam.ToInt32()) == 7)
			{
				if(dropDownPopup != null)
				{
					if(DateTime.Now.Subtract(dropDownPopup.LastClosedTimeStamp).TotalMilliseconds > 300 + dropDownPopup.AnimationDuration)
						ShowDropDown();

					return;
				}
			}

			base.WndProc(ref m);

			// After the base paints, a read-only box is painted over with the Control colour, the
			// text at the margin offset, and a dark one-pixel border.
			if(m.Msg == (int)Win32API.WM_.PAINT && _ReadOnly)
			{
				Graphics g = Graphics.FromHwnd(Handle);
				
				g.FillRectangle(new SolidBrush(Color.FromKnownColor(KnownColor.Control)), ClientRectangle);
				g.DrawString(this.Text, this.Font, Brushes.Black, this.ClientRectangle.Left + this.Margin.Left, this.ClientRectangle.Top + this.Margin.Top);
				g.DrawRectangle(new Pen(Color.FromKnownColor(KnownColor.ControlDark)), this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);

				int top = this.ClientRectangle.Top + 1;
				int left;
				// The 16-pixel button sits 2 pixels in from the right edge, or from the left edge
				// when RightToLeft is set. For a 120x21 client area with RightToLeft off, left is
				// 120 - 16 - 2 = 102, giving the rectangle (102, 1, 16, 19).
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
					// The points form a downward arrow. With the rectangle (102, 1, 16, 19), they
					// are (109, 14), (106, 9) and (113, 9).
					g.FillPolygon(SystemBrushes.ControlText, new Point[] {
						new Point(buttonrect.Width / 2 + buttonrect.Left - 1 + buttonOffset, buttonrect.Height * 3 / 4 + buttonrect.Top - 1 + buttonOffset),
						new Point(buttonrect.Width / 4 + buttonrect.Left + buttonOffset, buttonrect.Height / 2 + buttonrect.Top - 1 + buttonOffset),
						new Point(buttonrect.Width * 3 / 4 + buttonrect.Left - 1 + buttonOffset, buttonrect.Height / 2 + buttonrect.Top - 1 + buttonOffset) });
				}
				g.Dispose();
				return;
			}
		}

		#region Suppress strange Visual Studio 2008 overloads
		/// <summary>
		/// These members pass straight through to the base and are hidden from the designer and
		/// from serialization.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public new int DropDownWidth
		{
			get
			{
				return base.DropDownWidth;
			}
			set
			{
				base.DropDownWidth = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public int DropDownHeight
		{
			get
			{
				return base.DropDownHeight;
			}
			set
			{
				// The height is also copied to the popup when one exists, so both stay in step.
				if(dropDownPopup != null)
					dropDownPopup.Height = value;
				base.DropDownHeight = value;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public new bool IntegralHeight
		{
			get
			{
				return base.IntegralHeight;
			}
			set
			{
				base.IntegralHeight = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public new ComboBox.ObjectCollection Items
		{
			get
			{
				return base.Items;
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public new int ItemHeight
		{
			get
			{
				return base.ItemHeight;
			}
			set
			{
				base.ItemHeight = value;
			}
		}
		#endregion
	}
}
