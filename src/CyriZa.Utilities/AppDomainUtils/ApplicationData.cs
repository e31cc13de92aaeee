/*
 * Resolves and prepares file and folder paths under the user's roaming application data folder and
 * under a few other roots, then reads and writes XML through Serializer and maintains Revit
 * library path entries. Folder names come from resource strings that ConfigAppDomain values can
 * replace, and the ApplicationData_SubProductH78_HACK key is applied last wherever it is read. The
 * path helpers build missing folders one level at a time. They then apply a FileExistsAction to a
 * file already at the target: leave it, delete it, or pick a free name by adding a counter. The
 * XML helpers call these resolvers first, so saving under a short name removes the old file before
 * Serializer writes, and loading returns null when no file exists. Every member is static and
 * there are no fields, so paths are recomputed on each call from the environment and
 * configuration.
 */
using Ac.Products;
using CyriZa.ProgressBar;
using CyriZa.Utilities.SerializationUtils;
using CyriZa.Utilities.WebUtils;
using CyriZa.Utilities.FileUtils;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.IO;

namespace CyriZa.Utilities.AppDomainUtils
{
    /// <summary>
    /// Results depend only on the arguments, the Windows special folders and the ConfigAppDomain
    /// values at the time of the call.
    /// </summary>
    public class ApplicationData
    {
        /// <summary>
        /// Chooses what the file resolvers do when the computed path already names an existing
        /// file; when no file is there, nothing happens whatever the value.
        /// </summary>
        public enum FileExistsAction
        {
            /// <summary>
            /// Returns the existing path unchanged, so the caller reads or overwrites that file.
            /// </summary>
            None,
            /// <summary>
            /// Removes the file through InputOutputUtilities.DeleteFile and still returns the same
            /// path.
            /// </summary>
            Delete,
            /// <summary>
            /// Tries File.Delete first; only if that throws, for example because the file is open,
            /// does it fall back to the numbered name search used by AddIndex.
            /// </summary>
            DeleteOrAddIndex,
            /// <summary>
            /// Keeps the file and returns the first free name made by putting 1, 2, 3 and so on
            /// before the extension, so with data.xml and data1.xml present the result is
            /// data2.xml.
            /// </summary>
            AddIndex,
        }

        /// <summary>
        /// Maps true to Delete and false to None; the other two actions are reachable only through
        /// the enum overload.
        /// </summary>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Same true-to-Delete, false-to-None mapping, for files placed directly in the product
        /// folder with no sub product level.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            return GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Returns AppData\product\subproduct without creating anything; unlike GetFileName it does
        /// not read the StaticFolder key used for the wood framing case.
        /// </summary>
        public static string GetApplicationDataAndToolFolder()
        {
            var appdat = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productH78 = Properties.Resources.ApplicationData_ProductH78;
            string subProductH78 = Properties.Resources.ApplicationData_SubProductH78;

            // The resource names are passed to ConfigAppDomain.GetValue along with each key, so a
            // configured value can replace them.
            productH78 = ConfigAppDomain.GetValue("ApplicationData_ProductH78", productH78);
            subProductH78 = ConfigAppDomain.GetValue("ApplicationData_SubProductH78", subProductH78);
            // The _HACK key is read last and is given the result of the normal key, so when it is
            // set it wins over both the resource and ApplicationData_SubProductH78.
            subProductH78 = ConfigAppDomain.GetValue("ApplicationData_SubProductH78_HACK", subProductH78);
            var folder = Path.Combine(productH78, subProductH78);

            return Path.Combine(appdat, folder);
        }

        /// <summary>
        /// Unlike the parameterless overload it creates the final folder by default, through
        /// InputOutputUtilities rather than Directory.
        /// </summary>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            var path = GetApplicationDataAndToolFolder();

            path = Path.Combine(path, folderName);
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(path))
            {
                InputOutputUtilities.CreateDirectory(path);
            }

            return path;
        }
        /// <summary>
        /// Builds AppData\product\toolName, with the tool name taking the place of the configured
        /// sub product; creation is off by default, the opposite of
        /// GetFolderInApplicationDataAndToolFolder.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            var appdat = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            var productH78 = Properties.Resources.ApplicationData_ProductH78;
            productH78 = ConfigAppDomain.GetValue("ApplicationData_ProductH78", productH78);

            var subProduct = toolName;
            var folder = Path.Combine(productH78, subProduct);

            var path = Path.Combine(appdat, folder);
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(path))
            {
                InputOutputUtilities.CreateDirectory(path);
            }

            return path;
        }

        /// <summary>
        /// Uses both names as given, with no resource or ConfigAppDomain lookup and no folder
        /// creation.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            var appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            return Path.Combine(appData, t4rName, toolWithVersionName);
        }
        /// <summary>
        /// Returns the product folder alone, AppData\product, without creating it.
        /// </summary>
        public static string GetApplicationData()
        {
            var appdat = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productH78 = Properties.Resources.ApplicationData_ProductH78;

            productH78 = ConfigAppDomain.GetValue("ApplicationData_ProductH78", productH78);

            return Path.Combine(appdat, productH78);
        }
        /// <summary>
        /// Main resolver: joins AppData, product, sub product and FileName, creates missing folders
        /// and applies fileExistsAction. FileName may carry subfolders, and these become part of
        /// the folder that is created.
        /// </summary>
        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            // The name passes through StringUtils.PrepareFileName before any path is built, and
            // every later step, including the numbered names, uses only its result.
            FileName = StringUtils.PrepareFileName(FileName);
            var appdat = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string productH78 = Properties.Resources.ApplicationData_ProductH78;
            string defaultSubProductH78 = Properties.Resources.ApplicationData_SubProductH78;

            productH78 = ConfigAppDomain.GetValue("ApplicationData_ProductH78", productH78);
            string subProductH78 = ConfigAppDomain.GetValue("ApplicationData_SubProductH78", defaultSubProductH78);

            // For these products the sub product comes from the StaticFolder key instead, falling
            // back to the resource default rather than to the value read just above.
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                subProductH78 = ConfigAppDomain.GetValue("ApplicationData_SubProductH78StaticFolder", defaultSubProductH78);
            }

            // Applied after the product check, so the _HACK key overrides the static folder too.
            subProductH78 = ConfigAppDomain.GetValue("ApplicationData_SubProductH78_HACK", subProductH78);

            var folder = Path.Combine(productH78, subProductH78);
            // Joining and then splitting again moves any folders inside FileName into folder; for
            // sub\a.xml, folder becomes product\subproduct\sub and file becomes a.xml.
            var fullPath = Path.Combine(folder, FileName);
            var file = Path.GetFileName(fullPath);
            folder = Path.GetDirectoryName(fullPath);

            var path = Path.Combine(appdat, folder);
            // Creation runs only when the full folder is missing; each level is then built in turn
            // from the roaming root, splitting on backslash only.
            if (!Directory.Exists(path))
            {
                var arr = folder.Split('\\');
                var curPath = appdat;
                foreach (var item in arr)
                {
                    curPath = Path.Combine(curPath, item);
                    if (!Directory.Exists(curPath))
                        Directory.CreateDirectory(curPath);
                }
            }
            // Built with a literal backslash, which ties the result to Windows separators.
            var sPath = path + "\\" + file;
            if (File.Exists(sPath))
                switch (fileExistsAction)
                {
                    case FileExistsAction.None:
                        break;
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(sPath);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            // A failed delete is not reported; the index search below picks
                            // another name instead, and the original file stays where it is.
                            File.Delete(sPath);
                        }
                        catch (Exception ex)
                        {
                            var idx = 1;
                            do
                            {
                                // GetFileNameWithoutExtension drops any folders of FileName, which
                                // fits here because path already holds them; for sub\a.xml the
                                // candidates are path\a1.xml, path\a2.xml and so on.
                                var newFileName = Path.GetFileNameWithoutExtension(FileName) + idx.ToString() + Path.GetExtension(FileName);
                                sPath = Path.Combine(path, newFileName);
                                idx++;
                            }
                            while (File.Exists(sPath));
                        }

                        break;
                    case FileExistsAction.AddIndex:
                        {

                            // The existing file is never touched; the loop stops at the first
                            // numbered name that does not exist at the moment it is checked.
                            var idx = 1;
                            do
                            {
                                var newFileName = Path.GetFileNameWithoutExtension(FileName) + idx.ToString() + Path.GetExtension(FileName);
                                sPath = Path.Combine(path, newFileName);
                                idx++;
                            }
                            while (File.Exists(sPath));
                        }

                        break;
                    default:
                        break;
                }

            // Under None the returned path may point to an existing file; only the index actions
            // return a name that was free when checked.
            return sPath;
        }

        /// <summary>
        /// Same idea under the local, non-roaming application data folder, with Folder given by the
        /// caller and no product lookup. Only Delete is acted on; any other action returns the
        /// existing path unchanged.
        /// </summary>
        public static string GetFileNameInUserLocal(string Folder, string FileName,
            FileExistsAction fileExistsAction)
        {
            var localPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            var path = Path.Combine(localPath, Folder);
            if (!Directory.Exists(path))
            {
                // Folder is split on backslash and each level is created from the local root;
                // FileName is not split, so folders inside it are not created.
                var arr = Folder.Split('\\');
                var curPath = localPath;
                for (var i = 0; (i <= (arr.Length - 1)); i++)
                {
                    curPath = curPath + "\\" + arr[i];
                    if (!Directory.Exists(curPath))
                        Directory.CreateDirectory(curPath);
                }
            }

            var sPath = Path.Combine(path, FileName);
            if (File.Exists(sPath))
                if (fileExistsAction == FileExistsAction.Delete)
                    InputOutputUtilities.DeleteFile(sPath);

            return sPath;
        }

        /// <summary>
        /// Resolves FileName inside a caller-given folder, which is created first, and then applies
        /// the same existing-file handling as GetFileName.
        /// </summary>
        public static string GetFileNameInFolder(string FileName, string Folder,
           FileExistsAction fileExistsAction)
        {
            var path = Folder;
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            // The folders named inside FileName are added too; the last element, the file name,
            // is skipped.
            var arr = FileName.Split('\\');
            var curPath = Folder;
            for (var i = 0; (i < (arr.Length - 1)); i++)
            {
                curPath = curPath + "\\" + arr[i];
                if (!Directory.Exists(curPath))
                    Directory.CreateDirectory(curPath);
            }

            var sPath = path + "\\" + FileName;
            if (File.Exists(sPath))
                switch (fileExistsAction)
                {
                    case FileExistsAction.None:
                        break;
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(sPath);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(sPath);
                        }
                        catch (Exception ex)
                        {
                            var idx = 1;
                            do
                            {
                                // ChangeExtension with null keeps any folders in FileName, so for
                                // sub\a.xml the candidates are Folder\sub\a1.xml,
                                // Folder\sub\a2.xml and so on, staying in the same subfolder.
                                var newFileName = Path.ChangeExtension(FileName, null) +
                                                  idx + Path.GetExtension(FileName);
                                sPath = Path.Combine(path, newFileName);
                                idx++;
                            }
                            while (File.Exists(sPath));
                        }

                        break;
                    case FileExistsAction.AddIndex:
                        {
                            var idx = 1;
                            do
                            {
                                var newFileName = Path.ChangeExtension(FileName, null) +
                                                  idx + Path.GetExtension(FileName);
                                sPath = Path.Combine(path, newFileName);
                                idx++;
                            }
                            while (File.Exists(sPath));
                        }

                        break;
                    default:
                        break;
                }

            return sPath;
        }
        /// <summary>
        /// Returns only the configured product folder name, not a full path.
        /// </summary>
        public static string GetToolNameFolderName()
        {
            string productH78 = Properties.Resources.ApplicationData_ProductH78;
            return ConfigAppDomain.GetValue("ApplicationData_ProductH78", productH78);
        }
        /// <summary>
        /// When the combined folder is missing, creates each backslash-separated level of
        /// FolderName under Folder, then returns the combined path.
        /// </summary>
        public static string GetFolderNameInFolder(string FolderName, string Folder,
          FileExistsAction fileExistsAction)
        {
            var path = Path.Combine(Folder, FolderName);
            if (!Directory.Exists(path))
            {
                var arr = FolderName.Split('\\');
                var curPath = Folder;
                for (var i = 0; (i <= (arr.Length - 1)); i++)
                {
                    curPath = curPath + "\\" + arr[i];
                    if (!Directory.Exists(curPath))
                        Directory.CreateDirectory(curPath);
                }
            }
            return path;
        }
        /// <summary>
        /// Like GetFileName but places the file directly in AppData\product: no sub product, no
        /// PrepareFileName call and no static-folder rule.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {

            var appdat = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string productH78 = Properties.Resources.ApplicationData_ProductH78;

            productH78 = ConfigAppDomain.GetValue("ApplicationData_ProductH78", productH78);
            var folder = productH78;
            var path = Path.Combine(appdat, folder);
            if (!Directory.Exists(path))
            {
                // The product name may itself contain backslashes, and each part is created in
                // turn.
                var arr = folder.Split('\\');
                var curPath = appdat;
                for (var i = 0; (i <= (arr.Length - 1)); i++)
                {
                    curPath = curPath + "\\" + arr[i];
                    if (!Directory.Exists(curPath))
                        Directory.CreateDirectory(curPath);
                }
            }
            var sPath = path + "\\" + FileName;
            if (File.Exists(sPath))
                switch (fileExistsAction)
                {
                    case FileExistsAction.None:
                        break;
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(sPath);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(sPath);
                        }
                        catch (Exception ex)
                        {
                            var idx = 1;
                            do
                            {
                                // Same numbering scheme as GetFullPath: the counter starts at 1
                                // and the first free name is kept.
                                var newFileName = Path.ChangeExtension(FileName, null) + idx.ToString() + Path.GetExtension(FileName);
                                sPath = Path.Combine(path, newFileName);
                                idx++;
                            }
                            while (File.Exists(sPath));
                        }

                        break;
                    case FileExistsAction.AddIndex:
                        {
                            var idx = 1;
                            do
                            {
                                var newFileName = Path.ChangeExtension(FileName, null) + idx.ToString() + Path.GetExtension(FileName);
                                sPath = Path.Combine(path, newFileName);
                                idx++;
                            }
                            while (File.Exists(sPath));
                        }

                        break;
                    default:
                        break;
                }

            return sPath;
        }

        /// <summary>
        /// Resolving with true deletes any old file, so Serializer writes to a free path; the
        /// folder chain is created on the way.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            string fullName = GetFileName(sFileName, true);
            Serializer.SerializeXml(oSerializationObject, fullName);
        }

        /// <summary>
        /// Uses the folder names given by the caller instead of the configured ones, creates the
        /// folders level by level, then removes any old file through GetFullPath before writing.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            var subFolder = Path.Combine(productFolder, subProductFolder);
            var appdat = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            var path = Path.Combine(appdat, subFolder);

            if (!Directory.Exists(path))
            {
                var arr = subFolder.Split('\\');
                var curPath = appdat;
                for (var i = 0; (i <= (arr.Length - 1)); i++)
                {
                    curPath = curPath + "\\" + arr[i];
                    if (!Directory.Exists(curPath))
                        Directory.CreateDirectory(curPath);
                }
            }

            var fullName = GetFullPath(path, sFileName, FileExistsAction.Delete);
            Serializer.SerializeXml(oSerializationObject, fullName);
        }

        /// <summary>
        /// The name is resolved under the configured data folder, which also creates its folders;
        /// resolving with true already deletes an existing file there, and the next call runs on
        /// the same path.
        /// </summary>
        public static void DeleteFile(string sFileName)
        {
            var sDir = GetFileName(sFileName, true);
            InputOutputUtilities.DeleteFile(sDir);
        }

        /// <summary>
        /// Resolving with false creates the data folders if they are missing but leaves any file
        /// untouched; a missing file gives null rather than an exception.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            string FullName = GetFileName(sFileName, false);
            if (File.Exists(FullName))
                return Serializer.DeserializeXml(oSerializationClass, FullName, false, false);

            return null;
        }

        /// <summary>
        /// Unlike the overload above it creates no folders, and it returns null when the file is
        /// absent.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            var subFolder = Path.Combine(productFolder, subProductFolder);
            var appdat = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var path = Path.Combine(appdat, subFolder);
            var fullName = GetFullPath(path, sFileName, FileExistsAction.None);
            if (File.Exists(fullName))
                return Serializer.DeserializeXml(oSerializationClass, fullName, false, false);

            return null;
        }

        /// <summary>
        /// Returns the path whether or not the file exists; nothing is created or deleted.
        /// </summary>
        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            var subFolder = Path.Combine(productFolder, subProductFolder);

            var appdat = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var path = Path.Combine(appdat, subFolder);
            return GetFullPath(path, sFileName, FileExistsAction.None);
        }

        /// <summary>
        /// Shared by the overloads that take explicit folders: joins folder and FileName with a
        /// backslash and applies the action without creating any folder.
        /// </summary>
        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {
            string path = folder + "\\" + FileName;
            if (File.Exists(path))
                switch (fileExistsAction)
                {
                    case FileExistsAction.None:
                        break;
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(path);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            // If deletion throws, the file stays and a numbered name is returned
                            // instead, so the caller writes next to it.
                            File.Delete(path);
                        }
                        catch (Exception ex)
                        {
                            var idx = 1;
                            do
                            {
                                // For report.xml the attempts are report1.xml, report2.xml and so
                                // on inside folder, until one does not exist.
                                var newFileName = Path.ChangeExtension(FileName, null) + idx.ToString() + Path.GetExtension(FileName);
                                path = Path.Combine(folder, newFileName);
                                idx++;
                            }
                            while (File.Exists(path));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        {
                            var idx = 1;
                            do
                            {
                                var newFileName = Path.ChangeExtension(FileName, null) + idx.ToString() + Path.GetExtension(FileName);
                                path = Path.Combine(folder, newFileName);
                                idx++;
                            }
                            while (File.Exists(path));
                        }
                        break;
                    default:
                        break;
                }

            return path;
        }

        /// <summary>
        /// Checks that a file can be created and deleted in AppData\product\subproduct when that
        /// folder exists, otherwise in the AppData root. The resource names are used directly, so
        /// ConfigAppDomain overrides do not change which folder is tested.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            var appdat = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            var folder = Path.Combine(Properties.Resources.ApplicationData_ProductH78,
                Properties.Resources.ApplicationData_SubProductH78);

            var path = Path.Combine(appdat, folder);

            // FileMode.Create overwrites a test file already at this path rather than failing on
            // it.
            var path1 = path + "\\test_Permissions.txt";

            // test access to sub folder

            if (Directory.Exists(path))
            {
                try
                {
                    using (var fs = new FileStream(path1, FileMode.Create))
                    using (TextWriter tw = new StreamWriter(fs))
                        tw.WriteLine("some text");
                    // Deleting is part of the test, so a folder that allows writing but not
                    // deleting also returns false.
                    File.Delete(path1);
                }
                catch (UnauthorizedAccessException ex)
                {
                    return false;
                }
                catch (Exception ex)
                {
                    // Any other failure, such as a locked file, also counts as no permission.
                    return false;
                }
            }
            // test access to main folder

            else
            {
                // When the sub folder is missing, the check falls back to the roaming root in
                // which that folder would be created.
                path1 = appdat + "\\test_Permissions.txt";
                try
                {
                    using (var fs = new FileStream(path1, FileMode.Create))
                    using (TextWriter tw = new StreamWriter(fs))
                        tw.WriteLine("sometext");
                    File.Delete(path1);
                }
                catch (UnauthorizedAccessException ex)
                {
                    return false;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Tests the given folder only when it exists; a missing folder returns true without any
        /// test.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            var path1 = folder + "\\test_Permissions.txt";

            // test access to sub folder

            if (Directory.Exists(folder))
            {
                try
                {
                    using (var fs = new FileStream(path1, FileMode.Create))
                    using (TextWriter tw = new StreamWriter(fs))
                        tw.WriteLine("some text");
                    File.Delete(path1);
                }
                catch (UnauthorizedAccessException ex)
                {
                    return false;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }

            return true;
        }
        #region From Mini

        /// <summary>
        /// Every exception, including one raised while the data folders are created during
        /// resolution, becomes null, so a caller cannot tell a failure from a missing file.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            try
            {
                string FullName = GetFileName(sFileName, false);
                if (File.Exists(FullName))
                    return Serializer.DeserializeXml(oSerializationClass, FullName, false, false);

                return null;
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Takes a full path, so no data folder is created; the flag is handed to Serializer as its
        /// fourth argument.
        /// </summary>
        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            if (File.Exists(fullPath))
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);

            return null;
        }

        /// <summary>
        /// Resolves with None, so it creates the data folders as a side effect but leaves an
        /// existing file in place.
        /// </summary>
        public static string GetFilePath(string sFileName)
        {
            return ApplicationData.GetFileName(sFileName, false);
        }

        public static void RenameFile(string pathOld, string pathNew)
        {
            try
            {
                var oldFullName = ApplicationData.GetFileName(pathOld, false);
                // An existing file at the new name is overwritten only by a copy that succeeds;
                // every failure is ignored.
                var fullName = ApplicationData.GetFileName(pathNew, false);
                File.Copy(oldFullName, fullName, true);
                // The old file is removed only after the copy has returned; if the copy throws,
                // the delete is skipped and the original stays.
                File.Delete(oldFullName);
            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Writes to the exact path, with no resolution, folder creation or delete step.
        /// </summary>
        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        /// <summary>
        /// Rewrites an existing file while keeping its original creation and last write times; a
        /// new file is simply written.
        /// </summary>
        public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
        {


            if (File.Exists(fullPath))
            {
                try
                {

                    // A temporary name is derived from the target so the new content can be
                    // written and stamped before the target is replaced.
                    var tmp = FileNameUtils.GetFileTempName(fullPath);
                    var lTime = FileInfoUtils.GetLastWriteTime(fullPath);
                    var cTime = FileInfoUtils.GetCreationTime(fullPath);

                    // Serializing to the temp file first leaves the original untouched if
                    // serialization fails.
                    Serializer.SerializeXml(oSerializationObject, tmp);
                    // The times are set only after writing, because writing the temp file would
                    // change them again.
                    FileInfoUtils.SetCreationTime(tmp, cTime);
                    FileInfoUtils.SetLastWriteTime(tmp, lTime);

                    InputOutputUtilities.CopyFile(tmp, fullPath);

                    InputOutputUtilities.DeleteFile(tmp);
                }
                catch
                {
                    // On any failure the object is written straight to the target and the old
                    // times are not kept; a leftover temp file is not removed here.
                    Serializer.SerializeXml(oSerializationObject, fullPath);
                }
            }

            else
            {
                Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }

        /// <summary>
        /// Builds AppData\productFolder\subProductFolder without creating it.
        /// </summary>
        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            var subFolder = Path.Combine(productFolder, subProductFolder);

            var appdat = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            return Path.Combine(appdat, subFolder);
        }

        /// <summary>
        /// Failures such as a locked file or a missing folder are ignored.
        /// </summary>
        public static void DeleteFileByFullPath(string fullPath)
        {

            try
            {
                File.Delete(fullPath);
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Copies a file into the configured data folder under destinationFileName. The target is
        /// resolved with deletion first because File.Copy without overwrite throws on an existing
        /// file; any failure returns string.Empty instead of a path.
        /// </summary>
        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            string IsolatedStorageFileFullPath = ApplicationData.GetFileName(destinationFileName, true);
            try
            {
                System.IO.File.Copy(sourceFullFileName, IsolatedStorageFileFullPath);
                return (IsolatedStorageFileFullPath);
            }

            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// Registers libraryPath in Revit's library paths under "T4B " plus displayName. Entries
        /// under the bare name and both prefixed forms are removed first, so the list keeps one
        /// entry per display name.
        /// </summary>
        public static void SetLibraryPaths(Autodesk.Revit.UI.UIControlledApplication application, string displayName, string libraryPath)
        {
            RemoveFromLibraryPath(application, displayName);
            var list = application.ControlledApplication.GetLibraryPaths();

            // The prefix is added after the removal call, which takes the bare name and forms the
            // prefixed keys itself.
            displayName = "T4B " + displayName;

            foreach (var item in list)
            {
                // A matching key with the same path needs no write, and a different path is
                // replaced and written back; the return keeps the entry from being added a second
                // time below.
                if (item.Key.Equals(displayName))
                {
                    if (!item.Value.Equals(libraryPath))
                    {
                        list.Remove(item);
                        list.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(list);
                    }
                    return;
                }
            }
            // Reached when no key matched, which is the usual case because the removal above has
            // already cleared the T4B key.
            list.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(list);

        }
        public static void RemoveLibraryPath(Autodesk.Revit.UI.UIControlledApplication application, string displayName, string libraryPath)
        {
        }
        /// <summary>
        /// Removes entries keyed by displayName, by "T4B " plus it and by "T4R " plus it from
        /// Revit's library paths, and writes the list back only when something was removed. All
        /// exceptions are swallowed, so a failure is silent to the caller.
        /// </summary>
        public static void RemoveFromLibraryPath(Autodesk.Revit.UI.UIControlledApplication application, string displayName)
        {
            try
            {
                var list = application.ControlledApplication.GetLibraryPaths();

                var nameT4RWithoutT4B = "T4B " + displayName;
                var isModificationOrRemove = false;

                if (list.ContainsKey(displayName))
                {
                    list.Remove(displayName);
                    isModificationOrRemove = true;
                }

                if (list.ContainsKey(nameT4RWithoutT4B))
                {
                    list.Remove(nameT4RWithoutT4B);
                    isModificationOrRemove = true;
                }

                // The same variable is reused for the second prefix.
                nameT4RWithoutT4B = "T4R " + displayName;
                if (list.ContainsKey(nameT4RWithoutT4B))
                {
                    list.Remove(nameT4RWithoutT4B);
                    isModificationOrRemove = true;
                }

                if (isModificationOrRemove)
                    application.ControlledApplication.SetLibraryPaths(list);

            }
            catch
            {
            }
        }
        #endregion
    }
}
