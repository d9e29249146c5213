using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace BRIRAVAN.Misc
{
    /// <summary>
    /// Copies what has been drawn on a Graphics (a window's device context) into a Bitmap.
    /// </summary>
    public static class GraphicsBitmapConverter
    {
        [DllImport("gdi32.dll")]
        private static extern bool BitBlt(IntPtr hdcDest, int x, int y, int w, int h, IntPtr hdcSrc, int xSrc, int ySrc, int rop);
        private const int SRCCOPY = 0x00CC0020;

        /// <summary>
        /// The bitmap of rect, or null where the drawing surface cannot be read back (no GDI
        /// device contexts, as under Mono).
        /// </summary>
        public static Bitmap GraphicsToBitmap(Graphics g, Rectangle rect)
        {
            if (rect.Width <= 0 || rect.Height <= 0 || Environment.OSVersion.Platform != PlatformID.Win32NT) return null;
            Bitmap bmp = new Bitmap(rect.Width, rect.Height);
            using (Graphics gb = Graphics.FromImage(bmp))
            {
                IntPtr src = g.GetHdc();
                IntPtr dst = gb.GetHdc();
                try { BitBlt(dst, 0, 0, rect.Width, rect.Height, src, rect.X, rect.Y, SRCCOPY); }
                finally
                {
                    gb.ReleaseHdc(dst);
                    g.ReleaseHdc(src);
                }
            }
            return bmp;
        }
    }
}
