using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;
using Autodesk.Revit.DB;

namespace VelreTia.ElementUtils.ElementTypeUtils
{
    public static class ElementTypeUtils
    {
        /// <summary>
        /// The type's preview at the first size, else at the second, as a WPF image; null when the
        /// type has none.
        /// </summary>
        public static BitmapSource GetPreviewImage(ElementType type, Size size, Size secondSize)
        {
            using Bitmap bitmap = type.GetPreviewImage(size) ?? type.GetPreviewImage(secondSize);
            if (bitmap == null)
                return null;
            var stream = new MemoryStream();
            bitmap.Save(stream, ImageFormat.Png);
            stream.Position = 0;
            return BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
        }
    }
}
