using System.IO;

namespace CyriZa.Utilities.FileUtils
{
    public static class FileNameUtils
    {
        /// <summary>
        /// A name beside the file that no file holds yet, for writing a temporary copy of it.
        /// </summary>
        public static string GetFileTempName(string fullPath)
        {
            var idx = 0;
            string tmp;
            do
            {
                tmp = fullPath + "." + idx++ + ".tmp";
            }
            while (File.Exists(tmp));

            return tmp;
        }
    }
}
