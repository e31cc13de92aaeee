/*
 * Turns a WPF bitmap into a 16 by 16 Windows Forms icon by passing it through PNG bytes held in
 * memory.
 */
using System.Drawing;
using System.IO;
using System.Windows.Media.Imaging;

namespace CyriZa.Utilities
{
    public static class ImageUtils
    {
        /// <summary>
        /// A 16 by 16 pixel System.Drawing icon of the image.
        /// </summary>
        public static Icon ToIcon16(this BitmapImage image)
        {
            using (var stream = new MemoryStream())
            {
                var encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(image));
                encoder.Save(stream);
                // GDI+ reads the stream lazily, so both bitmaps are disposed before the stream;
                // the second Bitmap does the resize to 16 by 16.
                using (var source = new Bitmap(stream))
                using (var bitmap = new Bitmap(source, new Size(16, 16)))
                    return Icon.FromHandle(bitmap.GetHicon());
            }
        }
    }
}
