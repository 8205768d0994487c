/*
 * Measures the bounds of a whole string, trailing spaces included, then pads the result on both
 * axes.
 */
using System.Drawing;

namespace SelnoVel.Stars
{
    public static class GraphicsExtensionMethods
    {
        public static SizeF RealMeasureString(this Graphics g, string s, Font f, StringFormat format)
        {
            if (string.IsNullOrEmpty(s))
                return SizeF.Empty;

            // Copying the format keeps the caller's StringFormat free of the measuring range and
            // the added flag.
            StringFormat measureFormat = new StringFormat(format);
            measureFormat.SetMeasurableCharacterRanges(new[] { new CharacterRange(0, s.Length) });
            measureFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;

            RectangleF layoutRect = new RectangleF(0, 0, 1000, 1000);
            SizeF size = g.MeasureCharacterRanges(s, f, layoutRect, measureFormat)[0].GetBounds(g).Size;

            // Adds 1 plus 5 percent on each axis, so a 100 by 20 measurement becomes 106 by 22.
            size.Width += 1f + size.Width * 0.05f;
            size.Height += 1f + size.Height * 0.05f;
            return size;
        }
    }
}
