/*
 * Turns a cursor's colour image into a managed Bitmap that keeps its alpha channel, and can draw
 * it scaled into a rectangle. ToBitmap fetches the icon's GDI bitmaps, copies the colour one into
 * GDI+, frees both GDI handles, and then reads the pixel memory again as 32-bit ARGB.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace SelnoVel.Stars
{
    public static class CursorExtensionMethods
    {
        public static Bitmap ToBitmap(this Cursor c)
        {
            Win32API.User32.ICONINFO iconInfo = default(Win32API.User32.ICONINFO);
            Win32API.User32.GetIconInfo(c.Handle, ref iconInfo);

            Bitmap colorBitmap = Image.FromHbitmap(iconInfo.hbmColor);
            // GetIconInfo hands both bitmap handles to the caller, and FromHbitmap has already
            // copied the colour image, so both handles are freed here.
            Win32API.Gdi32.DeleteObject(iconInfo.hbmColor);
            Win32API.Gdi32.DeleteObject(iconInfo.hbmMask);

            // Reading the raw bytes as Format32bppArgb lets the alpha byte stored in each pixel
            // take effect, which the format returned by FromHbitmap does not apply.
            BitmapData data = colorBitmap.LockBits(new Rectangle(0, 0, colorBitmap.Width, colorBitmap.Height),
                ImageLockMode.ReadOnly, colorBitmap.PixelFormat);
            try
            {
                // The wrapping Bitmap reads the locked pixel memory through Scan0, so a copy that
                // owns its pixels is returned before the bits are unlocked.
                using (Bitmap wrapped = new Bitmap(data.Width, data.Height, data.Stride, PixelFormat.Format32bppArgb, data.Scan0))
                {
                    return new Bitmap(wrapped);
                }
            }
            finally
            {
                colorBitmap.UnlockBits(data);
            }
        }

        public static void DrawWithAlpha(this Cursor c, Graphics g, Rectangle targetRect)
        {
            // The temporary bitmap is disposed as soon as it has been drawn.
            using (Bitmap bitmap = ToBitmap(c))
            {
                g.DrawImage(bitmap, targetRect);
            }
        }
    }
}
