using System.Drawing;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Autodesk.Revit.DB;

namespace CyriZa.ElementUtils.ElementTypeUtils
{
    public static class ElementTypeUtils
    {
        /// <summary>
        /// The type's preview, asked of Revit at imageSize and scaled down to displaySize; null where Revit has
        /// no preview for the type.
        /// </summary>
        public static ImageSource? GetPreviewImage(ElementType elementType, System.Drawing.Size imageSize, System.Drawing.Size displaySize)
        {
            using (var preview = elementType.GetPreviewImage(imageSize))
            {
                if (preview == null)
                    return null;

                using (var scaled = new Bitmap(preview, displaySize))
                using (var stream = new MemoryStream())
                {
                    scaled.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                    stream.Position = 0;
                    return BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
                }
            }
        }
    }
}
