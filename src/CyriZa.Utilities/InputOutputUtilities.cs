/*
 * Thin wrappers over System.IO for checking and creating folders, deleting files and copying files
 * over existing ones.
 */
using System.IO;

namespace CyriZa.Utilities
{
    public static class InputOutputUtilities
    {
        public static bool DirectoryExists(string path) => Directory.Exists(path);

        /// <summary>
        /// Directory.CreateDirectory also creates missing parent folders and does nothing when the
        /// folder already exists.
        /// </summary>
        public static void CreateDirectory(string path) => Directory.CreateDirectory(path);

        public static void DeleteFile(string path) => File.Delete(path);

        /// <summary>
        /// Copies over an existing target.
        /// </summary>
        public static void CopyFile(string source, string target) => File.Copy(source, target, true);
    }
}
