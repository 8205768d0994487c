/*
 * Draws a two-pixel etched rule across the top of the control: a row in DarkColor at y=0 over a
 * row in LightColor at y=1. It repaints whenever either colour changes or the control is resized,
 * and it cannot take focus.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace SelnoVel.Stars
{
	public class EtchedLine : Control
	{
		Color _darkColor = SystemColors.ControlDark;
		Color _lightColor = SystemColors.ControlLightLight;

		public EtchedLine()
		{
			// Not selectable, so tabbing and clicks never give it focus.
			SetStyle(ControlStyles.Selectable, false);
		}

		[Category("Appearance")]
		[DefaultValue("ControlDark")]
		public Color DarkColor
		{
			get { return _darkColor; }
			set
			{
				_darkColor = value;
				Refresh();
			}
		}

		[Category("Appearance")]
		[DefaultValue("ControlLightLight")]
		public Color LightColor
		{
			get { return _lightColor; }
			set
			{
				_lightColor = value;
				Refresh();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Brush brushLight = new SolidBrush(_lightColor);
			Brush brushDark = new SolidBrush(_darkColor);

			Pen penLight = new Pen(brushLight, 1);
			Pen penDark = new Pen(brushDark, 1);

			e.Graphics.DrawLine(penDark, 0, 0, Width, 0);
			e.Graphics.DrawLine(penLight, 0, 1, Width, 1);
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// Refreshing on resize redraws the lines to span the new Width.
			Refresh();
		}
	}
}
