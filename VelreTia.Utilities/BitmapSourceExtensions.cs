/*
 * Converts a WPF image into a 16×16 System.Drawing icon. It does this by scaling the image,
 * encoding it as PNG into memory, reading that back as a GDI+ bitmap and taking an icon handle
 * from it.
 */
using System.Drawing;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace VelreTia.Utilities
{
    public static class BitmapSourceExtensions
    {
        /// <summary>
        /// The image scaled to 16 by 16 pixels, as a System.Drawing icon.
        /// </summary>
        public static Icon ToIcon16(this BitmapSource source)
        {
            // Each axis is scaled on its own. A 32×48 source gets factors 0.5 and 1/3, so a
            // non-square image is stretched to a square.
            var scaled = new TransformedBitmap(source, new ScaleTransform(16.0 / source.PixelWidth, 16.0 / source.PixelHeight));
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(scaled));
            using var stream = new MemoryStream();
            encoder.Save(stream);
            // The stream must be rewound, or the bitmap would start reading at the end of the PNG
            // data.
            stream.Position = 0;
            using var bitmap = new Bitmap(stream);
            return Icon.FromHandle(bitmap.GetHicon());
        }
    }
}
