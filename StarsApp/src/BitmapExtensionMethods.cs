/*
 * Two helpers for 32-bit ARGB or premultiplied ARGB bitmaps. One overwrites every pixel's alpha in
 * place through locked pixel memory. The other copies the pixels into a new top-down DIB section
 * and returns its handle. Both reject other pixel formats with ArgumentException before locking,
 * and both unlock the bitmap in a finally block so it stays usable if writing or copying fails.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using SelnoVel.Stars.Win32API;
using BITMAPV5HEADER = SelnoVel.Stars.Win32API.Gdi32.BITMAPV5HEADER;

namespace SelnoVel.Stars
{
    public static class BitmapExtensionMethods
    {
        /// <summary>
        /// Sets the alpha value of each pixel in the bitmap to the specified value.
        /// </summary>
        /// <param name="bmp">the Bitmap on which to operate</param>
        /// <param name="alphaValue">a byte value from 0 to 255 to set the alpha channel to for each pixel</param>
        public static void SetAlphaValue(this Bitmap bmp, byte alphaValue)
        {
            if (bmp.PixelFormat != PixelFormat.Format32bppArgb && bmp.PixelFormat != PixelFormat.Format32bppPArgb)
                throw new ArgumentException("Unsupported bitmap format", nameof(bmp));

            var rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
            BitmapData bmpData = bmp.LockBits(rect, ImageLockMode.ReadWrite, bmp.PixelFormat);

            try
            {
                switch (bmp.PixelFormat)
                {
                    case PixelFormat.Format32bppArgb:
                        IntPtr argb32bppScan0 = bmpData.Scan0;
                        // GDI+ stores each 32bpp ARGB pixel as blue, green, red, alpha, so alpha
                        // is at offset 3 of every 4-byte group. Rows of 32-bit pixels have no
                        // padding, so stepping by 4 through the whole buffer visits every pixel.
                        int startingByte = 3;
                        // Math.Abs covers a bottom-up bitmap, whose Stride is negative.
                        int length = Math.Abs(bmpData.Stride) * bmpData.Height;

                        for (int i = startingByte; i < length; i += 4) Marshal.WriteByte(argb32bppScan0, i, alphaValue);
                        break;
                    case PixelFormat.Format32bppPArgb:
                        IntPtr pargb32bppScan0 = bmpData.Scan0;
                        int bytesInBuffer = Math.Abs(bmpData.Stride) * bmpData.Height;
                        // Colour bytes are scaled from their current values by the new alpha as a
                        // fraction of 255. A byte of 200 with alphaValue 128 becomes round(200 ×
                        // 0.502) = 100, and an alphaValue of 0 zeroes every colour byte.
                        float convertAlpha = alphaValue / 255.0f;

                        for (int i = 0; i < bytesInBuffer; i += 4)
                        {
                            Marshal.WriteByte(pargb32bppScan0, i,
                                (byte) Math.Round(Marshal.ReadByte(pargb32bppScan0, i) * convertAlpha));
                            Marshal.WriteByte(pargb32bppScan0, i + 1,
                                (byte) Math.Round(Marshal.ReadByte(pargb32bppScan0, i + 1) * convertAlpha));
                            Marshal.WriteByte(pargb32bppScan0, i + 2,
                                (byte) Math.Round(Marshal.ReadByte(pargb32bppScan0, i + 2) * convertAlpha));
                            Marshal.WriteByte(pargb32bppScan0, i + 3, alphaValue);
                        }
                        break;
                }
            }
            finally
            {
                bmp.UnlockBits(bmpData);
            }
        }

        /// <summary>
        /// Creates a handle to a bitmap presevering its alpha channel settings.
        /// </summary>
        /// <param name="bmp">the Bitmap on which to operate</param>
        /// <returns>the handle to the bitmap created</returns>
        public static IntPtr GetHbitmapWithAlpha(this Bitmap bmp)
        {
            if (bmp.PixelFormat != PixelFormat.Format32bppArgb && bmp.PixelFormat != PixelFormat.Format32bppPArgb)
                throw new ArgumentException("Unsupported bitmap format", nameof(bmp));

            const uint DIB_RGB_COLORS = 0;

            // The negative height makes a top-down DIB, matching the row order of the locked GDI+
            // data so the rows can be copied as one block.
            var v5 = new BITMAPV5HEADER
            {
                bV5BitCount = 32,
                bV5Planes = 1,
                bV5Width = bmp.Width,
                bV5Height = -bmp.Height,
                bV5RedMask = 0x0000FF00,
                bV5GreenMask = 0x00FF0000,
                bV5BlueMask = 0xFF000000,
                bV5AlphaMask = 0x000000FF
            };
            v5.SetSize();

            // ppvBits receives the DIB section's pixel memory, which is filled below. Nothing here
            // deletes the returned handle, so it stays with the caller.
            var hbitmap = Gdi32.CreateDIBSection(IntPtr.Zero, ref v5, DIB_RGB_COLORS, out IntPtr ppvBits, IntPtr.Zero, 0);

            var rectBits = new Rectangle(0, 0, bmp.Width, bmp.Height);
            BitmapData bmpData = bmp.LockBits(rectBits, ImageLockMode.ReadOnly, bmp.PixelFormat);

            try
            {
                // Copies Height times Stride bytes, the whole locked buffer, straight into the DIB
                // pixels with no per-pixel conversion.
                Kernel32.RtlMoveMemory(ppvBits, bmpData.Scan0, bmpData.Height * bmpData.Stride);
            }
            finally
            {
                bmp.UnlockBits(bmpData);
            }

            return hbitmap;
        }
    }
}
