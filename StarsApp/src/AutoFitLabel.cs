/*
 * Shrinks a label's font until its text fits inside the padded client area, then draws the text
 * itself at a point worked out from TextAlign. Size, font and text changes each rerun
 * RecalculateFont and then RecalculateTextLocation, in that order, because the location is
 * measured with the fitted font. An alignment change reruns only the location. OnPaint reads the
 * two cached fields, scaledFont and textLocation, and draws nothing else.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    class AutoFitLabel : Label
    {
        /// <summary>
        /// Top-left point for drawing the text, kept in step with scaledFont by
        /// RecalculateTextLocation.
        /// </summary>
        private PointF textLocation;
        /// <summary>
        /// Null until the first recalculation; ScaledFont fills it on demand if it is read before
        /// any change event has run.
        /// </summary>
        private Font scaledFont = null;
        public AutoFitLabel()
        {
            // With AutoSize off the box size comes from layout, so the font is fitted to the box
            // rather than the box to the text.
            base.AutoSize = false;
        }

        public override Boolean AutoSize
        {
            get { return false; }
        }

        public Font ScaledFont
        {
            get
            {
                if (scaledFont == null)
                {
                    RecalculateFont();
                }
                return scaledFont;
            }
        }

        private void RecalculateFont()
        {
            // Steps down from the control's own font size by 0.05 and keeps the first size whose
            // measured text is strictly smaller than the padded area in both directions. For
            // example, a 12-point font that first fits at 10 takes 40 steps.
            float emSize = Font.Size;
            int realWidth = Width - Padding.Horizontal;
            int realHeight = Height - Padding.Vertical;

            using (Graphics g = CreateGraphics())
            {
                while (emSize > 2.0f)
                {
                    using (Font measureFont = new Font(Font.Name, emSize, Font.Style, Font.Unit, Font.GdiCharSet, Font.GdiVerticalFont))
                    {
                        SizeF sz = g.RealMeasureString(Text, measureFont, StringFormat.GenericDefault);
                        if (sz.Width >= realWidth || sz.Height >= realHeight)
                        {
                            emSize -= 0.05f;
                        }
                        else
                        {
                            // The measuring font is disposed at the end of its using block, so a
                            // copy is kept instead.
                            scaledFont = new Font(measureFont, measureFont.Style);
                            return;
                        }
                    }
                }

                // Reached only when no size above 2.0 fits; the text then uses the last size
                // tried, at or just under 2.0, even though it still does not fit.
                scaledFont = new Font(Font.Name, emSize, Font.Style, Font.Unit, Font.GdiCharSet, Font.GdiVerticalFont);
            }
        }

        private void RecalculateTextLocation()
        {
            using (Graphics g = CreateGraphics())
            {
                SizeF sz = g.RealMeasureString(Text, scaledFont, StringFormat.GenericDefault);
                // Padded area; each case places the measured text box inside it. For MiddleCenter
                // with Left 5, Width 100 and text 40 wide, x = 50 - 20 + 5 = 35.
                var r = new RectangleF(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
                float x = 0.0f, y = 0.0f;
                switch (TextAlign)
                {
                    case ContentAlignment.BottomCenter:
                        x = r.Width / 2 - sz.Width / 2 + r.Left;
                        y = r.Bottom - sz.Height;
                        break;
                    case ContentAlignment.BottomLeft:
                        x = r.Left;
                        y = r.Bottom - sz.Height;
                        break;
                    case ContentAlignment.BottomRight:
                        x = r.Right - sz.Width;
                        y = r.Bottom - sz.Height;
                        break;
                    case ContentAlignment.MiddleCenter:
                        x = r.Width / 2 - sz.Width / 2 + r.Left;
                        y = r.Height / 2 - sz.Height / 2 + r.Top;
                        break;
                    case ContentAlignment.MiddleLeft:
                        x = r.Left;
                        y = r.Height / 2 - sz.Height / 2 + r.Top;
                        break;
                    case ContentAlignment.MiddleRight:
                        x = r.Right - sz.Width;
                        y = r.Height / 2 - sz.Height / 2 + r.Top;
                        break;
                    case ContentAlignment.TopCenter:
                        x = r.Width / 2 - sz.Width / 2 + r.Left;
                        y = r.Top;
                        break;
                    case ContentAlignment.TopLeft:
                        x = r.Left;
                        y = r.Top;
                        break;
                    case ContentAlignment.TopRight:
                        x = r.Right - sz.Width;
                        y = r.Top;
                        break;
                }
                textLocation = new PointF(x, y);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            RecalculateFont();
            RecalculateTextLocation();
            base.OnSizeChanged(e);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            RecalculateFont();
            RecalculateTextLocation();
            base.OnFontChanged(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            RecalculateFont();
            RecalculateTextLocation();
            base.OnTextChanged(e);
        }

        protected override void OnTextAlignChanged(EventArgs e)
        {
            // Alignment does not change the fitted size, so only the position is redone.
            RecalculateTextLocation();
            base.OnTextAlignChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Brush brush = new SolidBrush(ForeColor))
            {
                // Draws with the cached fitted font and position rather than the Font property.
                e.Graphics.DrawString(Text, scaledFont, brush, textLocation);
            }
        }

    }
}
