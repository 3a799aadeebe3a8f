/*
 * Resolves and prepares file and folder paths under the user's roaming application-data folder,
 * and in one case the local one. Paths are built from a product folder name and a sub-product
 * folder name, each with a resource value as its default and a ConfigAppDomain key that can
 * replace it. Most path helpers create missing folders one level at a time. They then apply a
 * FileExistsAction to an existing target: leave it, delete it, or pick the first free indexed
 * name. The XML serialize, deserialize, rename, copy and delete helpers resolve their paths this
 * way before handing off to SerializationUtils.Serializer or the file system, and the class also
 * probes write permissions and registers Revit library paths.
 */
using System;
using System.IO;
using System.Linq;

using VelreTia.Utilities.FileUtils;
using VelreTia.Utilities.Properties;
using VelreTia.Utilities.WebUtils;

using System.Windows.Forms;
using Autodesk.Revit.UI;

namespace VelreTia.Utilities.AppDomainUtils
{
    /// <summary>
    /// Holds no fields; each method computes its path at call time from the special folder, the
    /// resources and the configuration lookups.
    /// </summary>
    public class ApplicationData
    {
        /// <summary>
        /// Controls what a path helper does when a file already exists at the resolved path. None
        /// returns the path untouched and Delete removes the file. AddIndex picks the first free
        /// name with a counter before the extension. DeleteOrAddIndex tries to delete and falls
        /// back to an indexed name only when the deletion throws.
        /// </summary>
        public enum FileExistsAction { None = 0, Delete = 1, DeleteOrAddIndex = 2, AddIndex = 3 }

        /// <summary>
        /// Boolean shortcut: true maps to FileExistsAction.Delete and false to
        /// FileExistsAction.None, so a false call only resolves the path (creating missing folders)
        /// and never touches an existing file.
        /// </summary>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Same boolean mapping as GetFileName, but the file is placed directly in the product
        /// folder without the sub-product folder.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            return GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Builds Roaming\product\sub-product without creating anything. The sub-product name is
        /// looked up in a chain: the resource value is the fallback for the
        /// ApplicationData_SubProductH82 key, and that result is the fallback for the _HACK key, so
        /// a _HACK value takes precedence.
        /// </summary>
        public static string GetApplicationDataAndToolFolder()
        {
            // C:\Users\username\AppData\Roaming\
            string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productH82 = Resources.ApplicationData_ProductH82;
            string subProductH82 = Resources.ApplicationData_SubProductH82;
            string valueProductH82 = ConfigAppDomain.GetValue("ApplicationData_ProductH82", productH82);
            string valueSubProductH82 = ConfigAppDomain.GetValue("ApplicationData_SubProductH82", subProductH82);
            // Passing the previous result as the fallback is what chains the two lookups.
            valueSubProductH82 = ConfigAppDomain.GetValue("ApplicationData_SubProductH82_HACK", valueSubProductH82);
            // C:\\Users\\username\\AppData\\Roaming\\
            string toolSubProductFolderName = Path.Combine(valueProductH82, valueSubProductH82);
            return Path.Combine(applicationDataPath, toolSubProductFolderName);
        }

        /// <summary>
        /// Returns Roaming\product\sub-product\folderName and by default creates that folder when
        /// it is missing; pass false to get the path only. Example: folderName "Logs" with product
        /// "P" and sub-product "S" gives ...\Roaming\P\S\Logs.
        /// </summary>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            // C:\Users\username\AppData\Roaming\
            string applicationDataPath = GetApplicationDataAndToolFolder();
            applicationDataPath = Path.Combine(applicationDataPath, folderName);
            if (createIfNotExist)
            {
                if (!InputOutputUtilities.DirectoryExists(applicationDataPath))
                    InputOutputUtilities.CreateDirectory(applicationDataPath);
            }
            return applicationDataPath;
        }

        /// <summary>
        /// Like the parameterless overload, but toolName takes the place of the configured
        /// sub-product folder. Nothing is created unless createIfNotExist is true, the opposite
        /// default of GetFolderInApplicationDataAndToolFolder.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            // C:\Users\username\AppData\Roaming\
            string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productH82 = Resources.ApplicationData_ProductH82;
            string valueProductH82 = ConfigAppDomain.GetValue("ApplicationData_ProductH82", productH82);
            // C:\\Users\\username\\AppData\\Roaming\\PelreLiaH82
            string toolSubProductFolderName = Path.Combine(valueProductH82, toolName);
            string finalFolderPath = Path.Combine(applicationDataPath, toolSubProductFolderName);
            if (createIfNotExist)
            {
                if (!InputOutputUtilities.DirectoryExists(finalFolderPath))
                    InputOutputUtilities.CreateDirectory(finalFolderPath);
            }
            return finalFolderPath;
        }

        /// <summary>
        /// Plain path combination of Roaming\t4rName\toolWithVersionName; neither resources nor
        /// configuration are consulted and no folder is created.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            // C:\Users\username\AppData\Roaming\
            string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // C:\\Users\\username\\AppData\\Roaming\\PelreLiaH82
            string toolSubProductFolderName = Path.Combine(t4rName, toolWithVersionName);
            return Path.Combine(applicationDataPath, toolSubProductFolderName);
        }
        /// <summary>
        /// Returns only Roaming\product, the configured product folder without any sub-product
        /// folder; nothing is created.
        /// </summary>
        public static string GetApplicationData()
        {
            // C:\Users\username\AppData\Roaming\
            string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productH82 = Resources.ApplicationData_ProductH82;
            string valueProductH82 = ConfigAppDomain.GetValue("ApplicationData_ProductH82", productH82);
            return Path.Combine(applicationDataPath, valueProductH82);
        }

        /// <summary>
        /// Central resolver used by the serialize, deserialize, rename, copy and delete helpers.
        /// FileName may carry sub-folders, which are appended under Roaming\product\sub-product.
        /// Every missing level is created, then fileExistsAction is applied, so folders appear even
        /// when the caller only means to read.
        /// </summary>
        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            // The prepared name is what later supplies both the folder part and the base name for
            // indexed variants.
            FileName = StringUtils.PrepareFileName(FileName);
            // C:\Users\username\AppData\Roaming\
            string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productH82 = Resources.ApplicationData_ProductH82;
            string subProductH82 = Resources.ApplicationData_SubProductH82;
            string valueProductH82 = ConfigAppDomain.GetValue("ApplicationData_ProductH82", productH82);
            string valueSubProductH82 = ConfigAppDomain.GetValue("ApplicationData_SubProductH82", subProductH82);
            // For these configurations the sub-product lookup restarts from the resource value
            // with the static-folder key and discards the value read just above; the _HACK key
            // below still overrides either result.
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                // user values folder != version folder
	            valueSubProductH82 = ConfigAppDomain.GetValue("ApplicationData_SubProductH82StaticFolder", subProductH82);
            }
            //Load settings->Application Data Folder / Sub Folder
            valueSubProductH82 = ConfigAppDomain.GetValue("ApplicationData_SubProductH82_HACK", valueSubProductH82);
            // C:\\Users\\username\\AppData\\Roaming\\PelreLiaH82
            string toolSubProductFolderName = Path.Combine(valueProductH82, valueSubProductH82);
            // C:\\Users\\username\\AppData\\Roaming\\PelreLiaH82\\Tools4RevitBidToolSettings.xml
            string fullPath = System.IO.Path.Combine(toolSubProductFolderName, FileName);
            // Splits the combined relative path back into name and directory. Example: product
            // "P", sub-product "S" and FileName "Bid\Settings.xml" give fileName "Settings.xml",
            // folder "P\S\Bid" and Folder ...\Roaming\P\S\Bid.
            string fileName = System.IO.Path.GetFileName(fullPath);
            string folder = System.IO.Path.GetDirectoryName(fullPath);
            string Folder = System.IO.Path.Combine(applicationDataPath, folder);
            string sIsolatedStorageFileName;
            if (!System.IO.Directory.Exists(Folder))
            {
                // Walks the relative folder one backslash-separated level at a time from Roaming,
                // creating each missing level; for "P\S\Bid" it checks Roaming\P, then
                // Roaming\P\S, then Roaming\P\S\Bid.
                string[] foldersName = folder.Split('\\');
                string currentFolder = applicationDataPath;
                foreach (string sFoldersName in foldersName)
                {
                    currentFolder = System.IO.Path.Combine(currentFolder, sFoldersName);
                    if (!System.IO.Directory.Exists(currentFolder))
                    {
                        System.IO.Directory.CreateDirectory(currentFolder);
                    }
                }
            }
            // This is the returned path unless an indexed name replaces it below.
            sIsolatedStorageFileName = Folder + "\\" + fileName;
            // A missing file gets no action; fileExistsAction only matters when the target already
            // exists.
            if (File.Exists(sIsolatedStorageFileName))
            {
                int iCount;
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(sIsolatedStorageFileName);
                        break;
                    // Deletion is tried first. Only if it throws is an indexed name searched, and
                    // in that case the caller gets a different path from the one it asked for.
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(sIsolatedStorageFileName);
                        }
                        catch
                        {
                            // The counter starts at 1 and grows until no file has that name.
                            // Example: with Settings.xml and Settings1.xml present, the result is
                            // Settings2.xml. The base name is taken from FileName without its
                            // folders, so the result stays in Folder.
                            iCount = 1;
                            do
                            {
                                string name = Path.GetFileNameWithoutExtension(FileName) + iCount + Path.GetExtension(FileName);
                                sIsolatedStorageFileName = Path.Combine(Folder, name);
                                iCount++;
                            } while (File.Exists(sIsolatedStorageFileName));
                        }
                        break;
                    // Unlike DeleteOrAddIndex, the existing file is always kept and the same
                    // counter search runs straight away.
                    case FileExistsAction.AddIndex:
                        iCount = 1;
                        do
                        {
                            string name = Path.GetFileNameWithoutExtension(FileName) + iCount + Path.GetExtension(FileName);
                            sIsolatedStorageFileName = Path.Combine(Folder, name);
                            iCount++;
                        } while (File.Exists(sIsolatedStorageFileName));
                        break;
                    default:
                        break;
                }
            }
            return sIsolatedStorageFileName;
        }

        /// <summary>
        /// Variant under the local, non-roaming application-data folder with an explicit relative
        /// Folder; no product or configuration lookup is made. Missing levels of Folder are
        /// created. Delete is the only action acted on; every other action, including AddIndex,
        /// returns the existing path unchanged.
        /// </summary>
        public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
        {
            string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string Folder1 = System.IO.Path.Combine(applicationDataPath, Folder);
            string sIsolatedStorageFileName;
            if (!System.IO.Directory.Exists(Folder1))
            {
                string[] FoldersName = Folder.Split('\\');
                string currentFolder = applicationDataPath;
                for (int i = 0; i <= FoldersName.Length - 1; i++)
                {
                    // Each level is appended with a backslash, so Folder is treated as
                    // backslash-separated: "A\B" creates Local\A, then Local\A\B.
                    currentFolder = currentFolder + "\\" + FoldersName[i];
                    if (!System.IO.Directory.Exists(currentFolder))
                    {
                        System.IO.Directory.CreateDirectory(currentFolder);
                    }
                }
            }
            sIsolatedStorageFileName = System.IO.Path.Combine(Folder1, FileName);
            if (File.Exists(sIsolatedStorageFileName))
            {
                if (fileExistsAction == FileExistsAction.Delete)
                {
                    InputOutputUtilities.DeleteFile(sIsolatedStorageFileName);
                }
            }
            return sIsolatedStorageFileName;
        }

        /// <summary>
        /// Resolves FileName, which may contain sub-folders, under an absolute Folder. It creates
        /// Folder and the directory part of FileName before applying the action.
        /// </summary>
        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {
            // C:\\Users\\username\\AppData\\Roaming\\PelreLiaH82\\Tools4RevitBidToolSettings.xml
            string sIsolatedStorageFileName;
            // For a bare FileName, GetDirectoryName returns an empty string, so the check is on
            // Folder followed by a trailing backslash.
            if (!System.IO.Directory.Exists(Folder + "\\" + Path.GetDirectoryName(FileName)))
            {
                string[] FoldersName = FileName.Split('\\');
                string currentFolder = Folder;
                System.IO.Directory.CreateDirectory(currentFolder);
                // The loop stops before the last segment because that segment is the file name.
                // Example: FileName "A\B\s.xml" under C:\X creates C:\X, C:\X\A and C:\X\A\B, but
                // no folder named s.xml.
                for (int i = 0; i <= FoldersName.Length - 2; i++)
                {
                    currentFolder = currentFolder + "\\" + FoldersName[i];
                    if (!System.IO.Directory.Exists(currentFolder))
                    {
                        System.IO.Directory.CreateDirectory(currentFolder);
                    }
                }
            }
            // Joined with a plain backslash, so the returned path keeps FileName's sub-folders.
            sIsolatedStorageFileName = Folder + "\\" + FileName;
            if (File.Exists(sIsolatedStorageFileName))
            {
                int iCount;
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(sIsolatedStorageFileName);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(sIsolatedStorageFileName);
                        }
                        catch
                        {
                            iCount = 1;
                            do
                            {
                                string name = Path.GetFileNameWithoutExtension(FileName) + iCount + Path.GetExtension(FileName);
                                // The indexed name goes back into FileName's own sub-folder, so
                                // "A\s.xml" becomes Folder\A\s1.xml. For a bare name,
                                // GetDirectoryName yields an empty string and Path.Combine returns
                                // the name alone.
                                sIsolatedStorageFileName = Folder + "\\" + Path.Combine(Path.GetDirectoryName(FileName), name);
                                iCount++;
                            } while (File.Exists(sIsolatedStorageFileName));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        iCount = 1;
                        do
                        {
                            string name = Path.GetFileNameWithoutExtension(FileName) + iCount + Path.GetExtension(FileName);
                            sIsolatedStorageFileName = Folder + "\\" + Path.Combine(Path.GetDirectoryName(FileName), name);
                            iCount++;
                        } while (File.Exists(sIsolatedStorageFileName));
                        break;
                    default:
                        break;
                }
            }

            return sIsolatedStorageFileName;
        }

        /// <summary>
        /// Returns just the product folder name (the resource value or its configured replacement),
        /// not a path.
        /// </summary>
        public static string GetToolNameFolderName()
        {
            // C:\Users\username\AppData\Roaming\
            string productH82 = Resources.ApplicationData_ProductH82;
            return ConfigAppDomain.GetValue("ApplicationData_ProductH82", productH82);
        }

        /// <summary>
        /// Joins Folder and the backslash-separated FolderName, creating each missing level from
        /// Folder downward, and returns the joined path. Example: Folder C:\X with FolderName "A\B"
        /// creates C:\X\A and C:\X\A\B.
        /// </summary>
        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            string sIsolatedStorageFileName = Path.Combine(Folder, FolderName);
            if (!System.IO.Directory.Exists(sIsolatedStorageFileName))
            {
                string[] FoldersName = FolderName.Split('\\');
                string currentFolder = Folder;
                for (int i = 0; i <= FoldersName.Length - 1; i++)
                {
                    currentFolder = currentFolder + "\\" + FoldersName[i];
                    if (!System.IO.Directory.Exists(currentFolder))
                    {
                        System.IO.Directory.CreateDirectory(currentFolder);
                    }
                }
            }
            return sIsolatedStorageFileName;
        }

        /// <summary>
        /// Places FileName directly in Roaming\product, skipping the sub-product folder. The
        /// product name may itself hold several backslash-separated levels, and each missing level
        /// is created. Existing-file handling matches GetFileNameInFolder.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            // C:\Users\username\AppData\Roaming\
            string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string productH82 = Resources.ApplicationData_ProductH82;
            string valueProductH82 = ConfigAppDomain.GetValue("ApplicationData_ProductH82", productH82);
            string Folder = Path.Combine(applicationDataPath, valueProductH82);
            string sIsolatedStorageFileName;
            if (!System.IO.Directory.Exists(Folder))
            {
                // Only the product name is walked here, so sub-folders inside FileName are not
                // created by this method.
                string[] FoldersName = valueProductH82.Split('\\');
                string currentFolder = applicationDataPath;
                for (int i = 0; i <= FoldersName.Length - 1; i++)
                {
                    currentFolder = currentFolder + "\\" + FoldersName[i];
                    if (!System.IO.Directory.Exists(currentFolder))
                    {
                        System.IO.Directory.CreateDirectory(currentFolder);
                    }
                }
            }
            // C:\\Users\\username\\AppData\\Roaming\\PelreLiaH82\\Tools4RevitBidToolSettings.xml
            sIsolatedStorageFileName = Folder + "\\" + FileName;
            if (File.Exists(sIsolatedStorageFileName))
            {
                int iCount;
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(sIsolatedStorageFileName);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(sIsolatedStorageFileName);
                        }
                        catch
                        {
                            iCount = 1;
                            do
                            {
                                string name = Path.GetFileNameWithoutExtension(FileName) + iCount + Path.GetExtension(FileName);
                                sIsolatedStorageFileName = Folder + "\\" + Path.Combine(Path.GetDirectoryName(FileName), name);
                                iCount++;
                            } while (File.Exists(sIsolatedStorageFileName));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        iCount = 1;
                        do
                        {
                            string name = Path.GetFileNameWithoutExtension(FileName) + iCount + Path.GetExtension(FileName);
                            sIsolatedStorageFileName = Folder + "\\" + Path.Combine(Path.GetDirectoryName(FileName), name);
                            iCount++;
                        } while (File.Exists(sIsolatedStorageFileName));
                        break;
                    default:
                        break;
                }
            }
            return sIsolatedStorageFileName;
        }

        /// <summary>
        /// Seriaize OBJECT
        /// </summary>
        /// <param name="oSerializationObject">Object</param>
        /// <param name="sFileName"></param>
        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            // Passing true resolves with Delete, so an existing file is removed before the
            // serializer writes to the same path.
            string sIsolatedStorageFileName = GetFileName(sFileName, true);
            SerializationUtils.Serializer.SerializeXml(oSerializationObject, sIsolatedStorageFileName);
        }

        /// <summary>
        /// Writes to Roaming\productFolder\subProductFolder using the names given, bypassing
        /// resources and configuration. Missing levels are created first, then GetFullPath deletes
        /// any existing file before serialization.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            // C:\Users\username\AppData\Roaming\
            string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string toolSubProductFolderName = Path.Combine(productFolder, subProductFolder);
            string folderPath = Path.Combine(applicationDataPath, toolSubProductFolderName);
            if (!System.IO.Directory.Exists(folderPath))
            {
                string[] foldersName = toolSubProductFolderName.Split('\\');
                string currentFolder = applicationDataPath;
                for (int i = 0; i <= foldersName.Length - 1; i++)
                {
                    currentFolder = currentFolder + "\\" + foldersName[i];
                    if (!System.IO.Directory.Exists(currentFolder))
                    {
                        System.IO.Directory.CreateDirectory(currentFolder);
                    }
                }
            }
            // GetFullPath creates no folders, which is why the loop above has to run first.
            string fullPath = GetFullPath(folderPath, sFileName, FileExistsAction.Delete);
            SerializationUtils.Serializer.SerializeXml(oSerializationObject, fullPath);
        }
        /// <summary>
        /// Delete file from the product folder in the application data
        /// </summary>
        /// <param name="sFileName"></param>
        public static void DeleteFile(string sFileName)
        {
            // Resolving with true already applies FileExistsAction.Delete to an existing file; the
            // resolved path is then handed to InputOutputUtilities.DeleteFile.
            InputOutputUtilities.DeleteFile(ApplicationData.GetFileName(sFileName, true));
        }

        public static object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            // Resolving with false leaves an existing file in place but still creates missing
            // folders; a missing file yields null rather than an exception.
            string sIsolatedStorageFileName = GetFileName(sFileName, false);
            if (File.Exists(sIsolatedStorageFileName))
                return SerializationUtils.Serializer.DeserializeXml(oSerializationClass, sIsolatedStorageFileName, false, false);
            return null;
        }

        /// <summary>
        /// Reads from Roaming\productFolder\subProductFolder using the names given; unlike the
        /// two-argument overload it creates no folders. A missing file returns null.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            string toolSubProductFolderName = Path.Combine(productFolder, subProductFolder);
            string fullPath = GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), toolSubProductFolderName), sFileName, FileExistsAction.None);
            if (File.Exists(fullPath))
                return SerializationUtils.Serializer.DeserializeXml(oSerializationClass, fullPath, false, false);
            return null;
        }
        /// <summary>
        /// Path-only counterpart of the overload above: no folder is created and an existing file
        /// is left alone.
        /// </summary>
        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            string toolSubProductFolderName = Path.Combine(productFolder, subProductFolder);
            return GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), toolSubProductFolderName), sFileName, FileExistsAction.None);
        }

        /// <summary>
        /// Joins folder and FileName with a backslash and applies fileExistsAction; it never
        /// creates folders, and if the folder is missing the file cannot exist, so the path is
        /// returned as built.
        /// </summary>
        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {
            string sIsolatedStorageFileName = folder + "\\" + FileName;
            if (File.Exists(sIsolatedStorageFileName))
            {
                int iCount;
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(sIsolatedStorageFileName);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(sIsolatedStorageFileName);
                        }
                        catch
                        {
                            iCount = 1;
                            do
                            {
                                string name = Path.GetFileNameWithoutExtension(FileName) + iCount + Path.GetExtension(FileName);
                                sIsolatedStorageFileName = folder + "\\" + Path.Combine(Path.GetDirectoryName(FileName), name);
                                iCount++;
                            } while (File.Exists(sIsolatedStorageFileName));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        // Same counter search as in GetFileName. Example: FileName "Sub\a.xml"
                        // with a.xml and a1.xml present gives folder\Sub\a2.xml.
                        iCount = 1;
                        do
                        {
                            string name = Path.GetFileNameWithoutExtension(FileName) + iCount + Path.GetExtension(FileName);
                            sIsolatedStorageFileName = folder + "\\" + Path.Combine(Path.GetDirectoryName(FileName), name);
                            iCount++;
                        } while (File.Exists(sIsolatedStorageFileName));
                        break;
                    default:
                        break;
                }
            }
            return sIsolatedStorageFileName;
        }

        /// <summary>
        /// Check write Permissions in folder/subfolder of vendor.Ac.Products.User
        /// True  - OK
        /// False - Permissions Exeption
        /// </summary>
        /// <returns></returns>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            // C:\Users\username\AppData\Roaming\
            string applicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // Built from the resource values alone, so configured product or sub-product
            // replacements are not reflected in the folder that is tested.
            string Folder = System.IO.Path.Combine(Resources.ApplicationData_ProductH82, Resources.ApplicationData_SubProductH82);
            Folder = System.IO.Path.Combine(applicationDataPath, Folder);
            string sIsolatedStorageFileName = Folder + "\\test_Permissions.txt";
            // Tests the product\sub-product folder when it exists, otherwise the Roaming root
            // itself. The test creates a probe file, writes a line to it and deletes it.
            if (System.IO.Directory.Exists(Folder))
            {
                try
                {
                    // FileMode.Create truncates a probe file left from an earlier run instead of
                    // failing on it.
                    using (FileStream stream = new FileStream(sIsolatedStorageFileName, FileMode.Create))
                    {
                        using (TextWriter writer = new StreamWriter(stream))
                        {
                            writer.WriteLine("some text");
                        }
                    }
                    File.Delete(sIsolatedStorageFileName);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    // This handler also returns false, so any failure of the probe, not only
                    // access denial, reads as no write permission.
                    return false;
                }
            }
            else
            {
                // This fallback probes Roaming itself, so a true result here describes the Roaming
                // root, not the product folder, which does not exist yet.
                sIsolatedStorageFileName = applicationDataPath + "\\test_Permissions.txt";
                try
                {
                    using (FileStream stream = new FileStream(sIsolatedStorageFileName, FileMode.Create))
                    {
                        using (TextWriter writer = new StreamWriter(stream))
                        {
                            writer.WriteLine("sometext");
                        }
                    }
                    File.Delete(sIsolatedStorageFileName);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Check write Permissions in the given folder
        /// True  - OK
        /// False - Permissions Exeption
        /// </summary>
        /// <returns></returns>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            // Probes the given folder with the same create, write and delete sequence. A folder
            // that does not exist is not tested, and the method returns true for it.
            string sIsolatedStorageFileName = folder + "\\test_Permissions.txt";
            if (System.IO.Directory.Exists(folder))
            {
                try
                {
                    using (FileStream stream = new FileStream(sIsolatedStorageFileName, FileMode.Create))
                    {
                        using (TextWriter writer = new StreamWriter(stream))
                        {
                            writer.WriteLine("some text");
                        }
                    }
                    File.Delete(sIsolatedStorageFileName);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same lookup as the two-argument overload, but any exception from path resolution, folder
        /// creation or deserialization is swallowed and null is returned. Callers cannot tell a
        /// failure from a missing file.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            try
            {
                string sIsolatedStorageFileName = GetFileName(sFileName, false);
                if (File.Exists(sIsolatedStorageFileName))
                    return SerializationUtils.Serializer.DeserializeXml(oSerializationClass, sIsolatedStorageFileName, false, false);
                return null;
            }
            catch (Exception)
            {

                return null;
            }
        }

        /// <summary>
        /// Reads an absolute path directly, without the product folders, and returns null when the
        /// file is missing; useCanDeserializeToCheck is passed on as the serializer's last
        /// argument.
        /// </summary>
        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            if (File.Exists(fullPath))
                return SerializationUtils.Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
            return null;
        }

        /// <summary>
        /// Resolves through GetFileName with no existing-file action; missing folders are still
        /// created.
        /// </summary>
        public static string GetFilePath(string sFileName)
        {
            return GetFileName(sFileName, false);
        }

        /// <summary>
        /// Both names are relative to the product\sub-product folder and are resolved through
        /// GetFileName, which creates folders as needed. The move is done as a copy followed by
        /// deletion of the source.
        /// </summary>
        public static void RenameFile(string pathOld, string pathNew)
        {
            try
            {
                string current = GetFileName(pathOld, false);
                // File.Copy overwrites the target, so a failed copy leaves both files as they were.
                // Any failure is ignored, so the old file may remain.
                string New = GetFileName(pathNew, false);
                File.Copy(current, New, true);
                File.Delete(current);
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Thin pass-through that serializes to an absolute path, with no folder creation and no
        /// existing-file handling.
        /// </summary>
        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            SerializationUtils.Serializer.SerializeXml(oSerializationObject, fullPath);
        }
        /// <summary>
        /// Rewrites an existing file while carrying over its creation and last-write times. The
        /// object is serialized to a temporary file, the original times are stamped on it, and it
        /// is copied over the target and deleted. A file that does not exist yet is written
        /// directly.
        /// </summary>
        public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
        {
            if (File.Exists(fullPath))
            {
                try
                {
                    string tempFileName = FileNameUtils.GetFileTempName(fullPath);
                    DateTime lastWrite = FileInfoUtils.GetLastWriteTime(fullPath);
                    DateTime creation = FileInfoUtils.GetCreationTime(fullPath);
                    SerializationUtils.Serializer.SerializeXml(oSerializationObject, tempFileName);
                    FileInfoUtils.SetCreationTime(tempFileName, creation);
                    FileInfoUtils.SetLastWriteTime(tempFileName, lastWrite);
                    VelreTia.Utilities.InputOutputUtilities.CopyFile(tempFileName, fullPath);
                    VelreTia.Utilities.InputOutputUtilities.DeleteFile(tempFileName);
                }
                catch 
                {
                    // Any failure in the temp-file sequence falls back to a direct write, which
                    // does not reapply the original times.
                    SerializationUtils.Serializer.SerializeXml(oSerializationObject, fullPath);
                    
                }
            }
            else
            {
                SerializationUtils.Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }
        /// <summary>
        /// Path only: Roaming\productFolder\subProductFolder, with nothing created or checked.
        /// </summary>
        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            string toolSubProductFolderName = Path.Combine(productFolder, subProductFolder);
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), toolSubProductFolderName);
        }
        /// <summary>
        /// Every exception from File.Delete is swallowed, so the caller gets no sign of failure.
        /// </summary>
        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                File.Delete(fullPath);
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// The destination is resolved with Delete, so an existing file is removed first, and
        /// File.Copy then runs without overwrite. Returns the full destination path, or an empty
        /// string if the copy throws for any reason.
        /// </summary>
        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            string destinationFullFileName = ApplicationData.GetFileName(destinationFileName, true);

            try
            {
                File.Copy(sourceFullFileName, destinationFullFileName);
                return destinationFullFileName;
            }
            catch { }
            return string.Empty;
        }

        /// <summary>
        /// Registers libraryPath in the Revit library path list under "T4B " plus displayName; for
        /// example, displayName "Families" is stored under the key "T4B Families".
        /// RemoveFromLibraryPath runs first and removes any entry under the plain, "T4B " or "T4R "
        /// form of the name, then the list is read again.
        /// </summary>
        public static void SetLibraryPaths(UIControlledApplication application, string displayName, string libraryPath)
        {
            ApplicationData.RemoveFromLibraryPath(application, displayName);
            var libs = application.ControlledApplication.GetLibraryPaths();
            displayName = $"T4B {displayName}";
            // If the prefixed key is present with the same path, nothing is saved; a different
            // path is swapped in. Returning right after the change means the enumeration does not
            // continue over a modified dictionary.
            foreach (var item in libs)
            {
                if (item.Key.Equals(displayName))
                {
                    if (!item.Value.Equals(libraryPath))
                    {
                        libs.Remove(item);
                        libs.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(libs);
                    }
                    return;
                }
            }
            // Otherwise the entry is added and the whole dictionary is written back with
            // SetLibraryPaths.
            libs.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(libs);
        }

        public static void RemoveLibraryPath(UIControlledApplication application, string displayName, string libraryPath)
        { }
        /// <summary>
        /// Removes the plain, "T4B " and "T4R " forms of displayName and writes the list back only
        /// when something was removed. Exceptions from reading or writing the list are swallowed,
        /// so callers get no indication of failure.
        /// </summary>
        public static void RemoveFromLibraryPath(UIControlledApplication application, string displayName)
        {
            try
            {
                var libs = application.ControlledApplication.GetLibraryPaths();
                string displayName2 = $"T4B {displayName}";
                bool isChanged = false;
                if (libs.ContainsKey(displayName))
                {
                    libs.Remove(displayName);
                    isChanged = true;
                }
                if (libs.ContainsKey(displayName2))
                {
                    libs.Remove(displayName2);
                    isChanged = true;
                }
                displayName2 = $"T4R {displayName}";
                if (libs.ContainsKey(displayName2))
                {
                    libs.Remove(displayName2);
                    isChanged = true;
                }
                if (isChanged)
                    application.ControlledApplication.SetLibraryPaths(libs);
            }
            catch { }
        }
    }
}
