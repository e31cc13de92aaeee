using System.IO;
using CyriZa.Utilities.AppDomainUtils;

namespace CyriZa.Revit.FramingExtensions4D.Classes.Utils
{
    public static class LocalizedFileNameProvider
    {
        /// <summary>
        /// Puts the session's language in place of the "_X" that ends a picture's name, as
        /// "Tab1_2D_X.png" gives "Tab1_2D_EN.png"; other names stay as they are.
        /// </summary>
        public static string GetLocalizedFileName(string fileName)
        {
            var name = Path.GetFileNameWithoutExtension(fileName);
            if (!name.EndsWith("_X"))
                return fileName;

            return name.Substring(0, name.Length - 1) + ConfigAppDomain.GetDesiredLanguage().ToUpperInvariant() + Path.GetExtension(fileName);
        }
    }
}
