/*
 * Declares the gdi32 calls for making bitmaps. The caller fills a BITMAPV5HEADER, calls SetSize,
 * and creates a DIB section from it. Every bitmap handle from these calls is released with
 * DeleteObject.
 */
using System;
using System.Runtime.InteropServices;

namespace SelnoVel.Stars.Win32API
{
    /// <summary>
    /// gdi32.dll calls.
    /// </summary>
    public static class Gdi32
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct BITMAPV5HEADER
        {
            public uint bV5Size;
            public int bV5Width;
            /// <summary>
            /// A positive height gives a bottom-up bitmap; a negative one gives a top-down bitmap.
            /// </summary>
            public int bV5Height;
            public ushort bV5Planes;
            public ushort bV5BitCount;
            public uint bV5Compression;
            public uint bV5SizeImage;
            public int bV5XPelsPerMeter;
            public int bV5YPelsPerMeter;
            public uint bV5ClrUsed;
            public uint bV5ClrImportant;
            public uint bV5RedMask;
            public uint bV5GreenMask;
            public uint bV5BlueMask;
            public uint bV5AlphaMask;
            public uint bV5CSType;
            public int bV5EndpointsRedX, bV5EndpointsRedY, bV5EndpointsRedZ;
            public int bV5EndpointsGreenX, bV5EndpointsGreenY, bV5EndpointsGreenZ;
            public int bV5EndpointsBlueX, bV5EndpointsBlueY, bV5EndpointsBlueZ;
            public uint bV5GammaRed;
            public uint bV5GammaGreen;
            public uint bV5GammaBlue;
            public uint bV5Intent;
            public uint bV5ProfileData;
            public uint bV5ProfileSize;
            public uint bV5Reserved;

            /// <summary>
            /// bV5Size tells GDI which header version follows. Marshal.SizeOf gives 124: 40 bytes
            /// for the basic header, 16 for the masks, 4 for the colour space type, 36 for the
            /// endpoints, 12 for gamma and 16 for the last four fields.
            /// </summary>
            public void SetSize()
            {
                bV5Size = (uint)Marshal.SizeOf(typeof(BITMAPV5HEADER));
            }
        }

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int cx, int cy);

        /// <summary>
        /// ppvBits receives the bitmap's pixel memory. That memory belongs to the returned handle
        /// and is freed with it by DeleteObject. A zero handle means failure.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateDIBSection(IntPtr hdc, ref BITMAPV5HEADER pbmi, uint usage, out IntPtr ppvBits, IntPtr hSection, uint offset);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr ho);
    }
}
