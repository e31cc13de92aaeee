using System.Linq;

namespace CyriZa.Utilities
{
    public static class StringUtils
    {
        /// <summary>
        /// Replaces each character that a Windows file name may not hold with an underscore; the backslash stays,
        /// as it separates the folders of a relative path.
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            return new string(fileName.Select(c => c < ' ' || "<>:\"/|?*".IndexOf(c) >= 0 ? '_' : c).ToArray());
        }
    }
}
