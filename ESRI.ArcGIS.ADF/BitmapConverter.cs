/*
 * Turns a System.Drawing bitmap into a native 32-bit GDI bitmap handle. GetHBitmap locks the
 * source pixels as 32bpp ARGB and fills a BITMAPINFOHEADER for a top-down, uncompressed 32-bit
 * image. It then asks gdi32 for a DIB section and writes the pixels into the memory that call
 * hands back. Sources whose format carries alpha are copied byte for byte. Other sources are
 * copied pixel by pixel, and every pixel whose colour matches the first pixel's becomes all zero.
 * The memory DC lives only around CreateDIBSection, and the returned handle belongs to the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace ESRI.ArcGIS.ADF
{
    /// <summary>
    /// Sequential layout with byte packing keeps the fields in declared order, so native code reads
    /// them at the Win32 BITMAPINFOHEADER offsets through the ref parameter.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct BITMAPINFOHEADER
    {
        public UInt32 biSize;
        public int biWidth;
        public int biHeight;
        public UInt16 biPlanes;
        public UInt16 biBitCount;
        public UInt32 biCompression;
        public UInt32 biSizeImage;
        public int biXPelsPerMeter;
        public int biYPelsPerMeter;
        public UInt32 biClrUsed;
        public UInt32 biClrImportant;

        /// <summary>
        /// Must run before the header reaches native code, because GDI reads biSize to know the
        /// header size; the eleven fields here sum to 40 bytes.
        /// </summary>
        public void Init()
        {
            biSize = (UInt32)Marshal.SizeOf(this);
        }
    }

    /// <summary>
    /// P/Invoke entry points used by GetHBitmap; the two zero constants select uncompressed RGB
    /// pixels and a colour table given as RGB values.
    /// </summary>
    internal class Native
    {
        public const int BI_RGB = 0;
        public const UInt32 DIB_RGB_COLORS = 0;

        /// <summary>
        /// ppvBits receives the pixel memory GDI allocates for the section when hSection is zero;
        /// that memory is freed with the bitmap, not by the caller.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateDIBSection(IntPtr hdc,
            [In] ref BITMAPINFOHEADER pbmi,
            uint pila, out IntPtr ppvBits,
            IntPtr hSection, uint dwOffset);

        [DllImport("GDI32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hdc);

        [DllImport("msvcrt.dll")]
        public static extern IntPtr memcpy(IntPtr dest, IntPtr src, int count);
    }

    /// <summary>
    /// This class converts .NET-Bitmaps into HBITMAP-handles using the Win32-Api
    /// </summary>
    internal class BitmapConverter
    {
        /// <summary>
        /// Converts a .NET bitmap with alpha transparency into a 32-bit win-native hBitmap-handle
        /// http://blogs.msdn.com/b/dotnetinterop/archive/2008/06/26/code-snippet-converting-an-image-object-to-hbitmap-without-losing-the-alphachannel.aspx
        /// </summary>
        /// <param name="bitmap"></param>
        public static unsafe IntPtr GetHBitmap(Bitmap bitmap)
        {
            // LockBits needed in order to retrieve the System.IntPtr that points the RGBQUAD struct
            System.Drawing.Imaging.BitmapData bitmapData = bitmap.LockBits(
                new Rectangle(new Point(0, 0), bitmap.Size),
                System.Drawing.Imaging.ImageLockMode.ReadOnly,
                System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            // A zero handle asks for a memory DC compatible with the screen; it serves only the
            // CreateDIBSection call and is deleted near the end.
            IntPtr hDestDC = Native.CreateCompatibleDC(new IntPtr(0));
            BITMAPINFOHEADER bmi = new BITMAPINFOHEADER();
            bmi.Init();
            bmi.biWidth = bitmap.Width;
            bmi.biHeight = -bitmap.Height; // negative cause extension table origin topleft    
            bmi.biPlanes = 1;
            // 32 bits with BI_RGB is 4 bytes per pixel in blue, green, red, fourth-byte order, the
            // same in-memory layout LockBits produces for Format32bppArgb, so pixels move without
            // conversion.
            bmi.biBitCount = 32;
            bmi.biCompression = Native.BI_RGB;
            // Zero is allowed for uncompressed bitmaps, where GDI derives the image size from
            // width, height and bit count.
            bmi.biSizeImage = 0;
            bmi.biXPelsPerMeter = 0;
            bmi.biYPelsPerMeter = 0;
            bmi.biClrUsed = 0;
            bmi.biClrImportant = 0;
            
            IntPtr hbmp;
            IntPtr psrc = bitmapData.Scan0;
            // Viewing the locked bytes as uint makes each element one whole pixel, read as
            // 0xAARRGGBB on little-endian Windows.
            uint* pal = (uint*)(void*)psrc;
            // Colour of the first pixel with its alpha byte cleared; later pixels matching it are
            // written as all zero.
            uint maskpal = *pal & 0x00FFFFFF;

            hbmp = Native.CreateDIBSection(hDestDC, ref bmi, Native.DIB_RGB_COLORS, out IntPtr raw, new IntPtr(0), 0);
            // Tests whether the Alpha flag bit is set in the source format, e.g. Format32bppArgb;
            // a 16x16 image then copies 16*16*4 = 1024 bytes in one call.
            if ((bitmap.PixelFormat & System.Drawing.Imaging.PixelFormat.Alpha) == System.Drawing.Imaging.PixelFormat.Alpha)
                Native.memcpy(raw, psrc, bitmap.Width * bitmap.Height * 4);
            else
            {
                // Example: if the first pixel is 0xFF00FF00, maskpal is 0x0000FF00; that pixel and
                // every later 0xFF00FF00 or 0x8000FF00 become 0, while 0xFF00FE00 is copied
                // unchanged.
                for (long i = 0; i < (long)(bitmap.Width * bitmap.Height); i++)
                {
                    uint* nbpal = pal + i;
                    uint nbmppal = *nbpal;
                    if ((nbmppal & 0x00FFFFFF) == maskpal)
                        nbmppal = 0;

                    // Writes element i of the DIB memory, the same offset the pixel was read from
                    // in the locked source.
                    uint* pRaw = (uint*)(raw.ToPointer()) + i;
                    *pRaw = nbmppal;
                }
            }
            // Unlocking comes only after the last read through psrc and pal, since Scan0 points at
            // valid pixels only while the bits are locked.
            bitmap.UnlockBits(bitmapData);

            // Deleting the DC leaves the DIB section intact; the handle stays valid and the caller
            // must release it with DeleteObject.
            Native.DeleteDC(hDestDC);
            return hbmp;
        }
    }
}
