/*
 * Mouse event data copying button, clicks, position and wheel delta from an existing
 * MouseEventArgs, plus the OutlookBarButton that was clicked.
 */
using System;

namespace SelnoVel.Stars
{
	[Serializable]
	public class OutlookBarButtonClickEventArgs : System.Windows.Forms.MouseEventArgs
	{
		// Constructors
		public OutlookBarButtonClickEventArgs(OutlookBarButton button, System.Windows.Forms.MouseEventArgs evt) :
			base(evt.Button, evt.Clicks, evt.X, evt.Y, evt.Delta)
		{
			this.SelectedButton = button;
		}

		// Properties
		public OutlookBarButton SelectedButton { get; private set; }
	}
}
