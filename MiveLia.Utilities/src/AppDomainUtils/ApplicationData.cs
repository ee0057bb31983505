/*
 * Resolves absolute paths under the user's roaming and local application-data folders, creates
 * missing folders on the way, and applies a FileExistsAction when the target file already exists.
 * Folder names start as resource defaults that ConfigAppDomain.GetValue can override per
 * AppDomain, so whatever InitAppDomain or SetValue stored earlier decides where every path here
 * lands. GetFileName is the hub: the XML serialize, deserialize, delete, rename and copy helpers
 * all resolve their paths through it, so even a read creates folders. The last members add and
 * remove named entries in Revit's library-path map.
 */
using MiveLia.Utilities.FileUtils;
using MiveLia.Utilities.SerializationUtils;
using Autodesk.Revit.UI;
using System;
using System.IO;

namespace MiveLia.Utilities.AppDomainUtils
{
    /// <summary>
    /// Three roots recur: roaming AppData\product\sub-product (GetFileName and the no-argument
    /// GetApplicationDataAndToolFolder), roaming AppData\product alone (GetApplicationData,
    /// GetFileNameInToolsFolder), and folders the caller names. Every member is static, so the only
    /// shared state is what ConfigAppDomain keeps in the AppDomain, plus the file system itself.
    /// </summary>
    public class ApplicationData
    {
        /// <summary>
        /// Default //C:\users\userName\AppData\Roaming\Product\Tools\FileName
        /// </summary>
        /// <param name="DeleteIfExist">if perform DeleteFile and create new</param>        
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            // Maps true to FileExistsAction.Delete and false to None, so the indexing actions
            // cannot be reached through this overload. With false, an existing file is left alone
            // and its path is returned unchanged.
            return GetFileName(FileName, DeleteIfExist
                 ? FileExistsAction.Delete
                 : FileExistsAction.None);
        }
        /// <summary>
        /// Default //C:\users\userName\AppData\Roaming\Product\FileName
        /// </summary>
        /// <param name="DeleteIfExist">if perform DeleteFile and create new</param>        
        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            // Uses the same true/false mapping as GetFileName(string, bool), but the file lands
            // directly in the product folder, with no sub-product level.
            return GetFileNameInToolsFolder(FileName, DeleteIfExist
                  ? FileExistsAction.Delete
                  : FileExistsAction.None);
        }
        /// <summary>
        /// Builds roaming AppData\product\sub-product without touching the disk. Each part starts
        /// as a resource default and is replaced by the AppDomain value when one is set; for the
        /// sub-product, a _HACK key wins over both when present. Unlike GetFileName, this method
        /// does not consult the StaticFolder key for CLT or documentation mode.
        /// </summary>
        public static string GetApplicationDataAndToolFolder()
        {
            string appDataFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

            string productFolder = Properties.Resources.ApplicationData_ProductG82;
            string subProductFolder = Properties.Resources.ApplicationData_SubProductG82;

            // ConfigAppDomain.GetValue returns the resource default when the key was never set or
            // the read fails, so an AppDomain that was never initialised still yields a usable
            // path.
            string productFolder2 = ConfigAppDomain.GetValue("ApplicationData_ProductG82", productFolder);
            string subProductFolder2 = ConfigAppDomain.GetValue("ApplicationData_SubProductG82", subProductFolder);
            // change if CLT/DOCUMENTATION
            subProductFolder2 = ConfigAppDomain.GetValue("ApplicationData_SubProductG82_HACK", subProductFolder2);

            string folder = Path.Combine(productFolder2, subProductFolder2);
            // Path.Combine drops earlier parts when a later part is rooted, so a rooted product
            // value stored in the AppDomain would move the whole result out of AppData.
            string folderName = Path.Combine(appDataFolder, folder);
            return folderName;
        }

        /// <summary>
        /// Appends folderName, which may itself hold several levels, to the product\sub-product
        /// folder. Unless createIfNotExist is false, it asks InputOutputUtilities to create the
        /// final folder when it is missing.
        /// </summary>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            string folderName2 = GetApplicationDataAndToolFolder();
            folderName2 = System.IO.Path.Combine(folderName2, folderName);

            if (createIfNotExist)
            {
                if (!InputOutputUtilities.DirectoryExists(folderName2))
                {
                    InputOutputUtilities.CreateDirectory(folderName2);
                }
            }
            return folderName2;
        }
        /// <summary>
        /// Call example  GetApplicationDataAndToolFolder(T4RCadLinePurgeGpgComponent.GetComponentName()); , GetApplicationDataAndToolFolder(T4RCadLinePurgeGpgComponent.GetComponentName(), t4rVersion)...
        /// or GetApplicationDataAndToolFolder(Assembly.GetExecutingAssembly().GetName().Name);
        /// </summary>                
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            // Uses toolName in place of the configured sub-product, so neither the sub-product key
            // nor its _HACK override applies; only the product part can be redirected by the
            // AppDomain. Example: with product "P" and toolName "Purge", the result is roaming
            // AppData\P\Purge. The default here is createIfNotExist false, the opposite of
            // GetFolderInApplicationDataAndToolFolder.
            string appDataFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

            string productFolder = Properties.Resources.ApplicationData_ProductG82;

            string productFolder2 = ConfigAppDomain.GetValue("ApplicationData_ProductG82", productFolder);
            string subProductFolder2 = toolName;

            string folder = Path.Combine(productFolder2, subProductFolder2);
            string folderName = Path.Combine(appDataFolder, folder);

            if (createIfNotExist)
            {
                if (!InputOutputUtilities.DirectoryExists(folderName))
                {
                    InputOutputUtilities.CreateDirectory(folderName);
                }
            }
            return folderName;
        }
        /// <summary>
        /// Call example GetApplicationDataAndToolFolder( "TOOLS 4 REVIT", T4RCadLinePurgeGpgComponent.GetComponentName()+ Assembly.GetExecutingAssembly().GetName().Version.ToString());
        /// </summary>                
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            // Takes both folder names literally: no resource default, no AppDomain lookup and no
            // folder creation.
            return Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), t4rName, toolWithVersionName);
        }
        /// <summary>
        /// Returns roaming AppData\product, with the product name resolved as in the other members;
        /// the folder is not created.
        /// </summary>
        public static string GetApplicationData()
        {
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string productFolder = Properties.Resources.ApplicationData_ProductG82;

            string productFolder2 = ConfigAppDomain.GetValue("ApplicationData_ProductG82", productFolder);

            return System.IO.Path.Combine(appDataFolder, productFolder2);
        }

        /// <summary>
        /// Default //C:\users\userName\AppData\Roaming\Product\Tools\FileName
        /// </summary>
        /// <param name="FileName">Can be only the file name or the file name inside folder n1\n2\n3.txt</param>
        /// <param name="fileExistsAction">Action when file exist</param>
        /// <returns></returns>
        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            // FileName may carry subfolders. Combining it with product\sub-product and then
            // splitting off the last part moves those subfolders into the folder to create. For
            // example, "n1\n2\3.txt" yields folder product\sub\n1\n2 and name 3.txt.
            FileName = StringUtils.PrepareFileName(FileName);
            string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            string productFolder = Properties.Resources.ApplicationData_ProductG82;
            string subProductFolder = Properties.Resources.ApplicationData_SubProductG82;

            string productFolder2 = ConfigAppDomain.GetValue("ApplicationData_ProductG82", productFolder);
            string subProductFolder2 = ConfigAppDomain.GetValue("ApplicationData_SubProductG82", subProductFolder);
            // In CLT, OAK or documentation mode, the sub-product comes from the StaticFolder key
            // instead. Its fallback is the resource value, not the value read on the line above,
            // and the _HACK key below still overrides the result.
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                subProductFolder2 = ConfigAppDomain.GetValue("ApplicationData_SubProductG82StaticFolder", subProductFolder);
            }
            subProductFolder2 = ConfigAppDomain.GetValue("ApplicationData_SubProductG82_HACK", subProductFolder2);

            string folder = Path.Combine(productFolder2, subProductFolder2);//  "Tools.v2021", "Tools"
            string folderName = Path.Combine(folder, FileName);
            string Name = Path.GetFileName(folderName);
            folder = Path.GetDirectoryName(folderName);
            string fullFolder = Path.Combine(appDataFolder, folder);

            // When the full folder is missing, each level is walked from the AppData root and
            // created in turn. Splitting on the backslash assumes Windows separators in the
            // configured names and in FileName.
            if (!System.IO.Directory.Exists(fullFolder))
            {
                string[] levels = folder.Split('\\');
                string newFolder = appDataFolder;
                foreach (var f in levels)
                {
                    newFolder = Path.Combine(newFolder, f);
                    if (!System.IO.Directory.Exists(newFolder))
                    {
                        System.IO.Directory.CreateDirectory(newFolder);
                    }
                }
            }

            // Built by concatenating with a backslash, so the result is a Windows path even though
            // the folder parts came from Path.Combine.
            string newName = fullFolder + "\\" + Name;

            // FileExistsAction.None, and any value without a case, falls through and returns the
            // existing file's path untouched.
            if (System.IO.File.Exists(newName))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(newName);
                        break;

                    // File.Delete is called directly so that a failure, such as a file held open
                    // elsewhere, reaches the catch. Only then is an indexed name chosen, and the
                    // existing file stays.
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            System.IO.File.Delete(newName);
                        }
                        catch (Exception)
                        {
                            // Indexes start at 1 and go before the extension with no separator.
                            // For "log.txt", with log.txt undeletable and log1.txt present, the
                            // loop tries log1.txt, finds it taken, and returns log2.txt. Only the
                            // bare name of FileName is used, placed inside fullFolder.
                            int i = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                                newName = Path.Combine(fullFolder, newFileName);
                                i++;
                            } while (File.Exists(newName));
                        }
                        break;

                    // AddIndex never deletes: it keeps the existing file and returns the first
                    // free indexed name, computed the same way as above.
                    case FileExistsAction.AddIndex:
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                                newName = Path.Combine(fullFolder, newFileName);
                                i++;
                            } while (File.Exists(newName));
                        }
                        break;
                }
            }

            return newName;
        }
        /// <summary>
        /// Default //C:\users\userName\AppData\Local\Folder\FileName
        /// </summary>
        /// <param name="FileName">Can be only the file name or the file name inside folder n1\n2\n3.txt</param>
        /// <param name="Folder">Like Autodesk\Revit\2017 Ro user local t4r</param>
        /// <param name="fileExistsAction">Action when file exist</param>
        /// <returns></returns>
        public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
        {
            // Works like GetFileName but is rooted at the local (non-roaming) AppData folder, with
            // the folder given by the caller instead of the configuration. Only
            // FileExistsAction.Delete has an effect here; every other value returns the existing
            // path unchanged.
            string appDataFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
            string folderName = System.IO.Path.Combine(appDataFolder, Folder);

            if (!System.IO.Directory.Exists(folderName))
            {
                // Example: Folder "A\B" creates local AppData\A, then local AppData\A\B.
                // Subfolders inside FileName are not created here, so the returned path's parent
                // may not exist.
                string[] levels = Folder.Split('\\');
                string newFolder = appDataFolder;
                for (int i = 0; i < levels.Length; i++)
                {
                    newFolder += "\\" + levels[i];
                    if (!System.IO.Directory.Exists(newFolder))
                    {
                        System.IO.Directory.CreateDirectory(newFolder);
                    }
                }
            }

            string newName = System.IO.Path.Combine(folderName, FileName);

            if (System.IO.File.Exists(newName))
            {
                if (fileExistsAction == FileExistsAction.Delete)
                {
                    InputOutputUtilities.DeleteFile(newName);
                }
            }

            return newName;
        }
        /// <summary>
        /// File name inside the given folder
        /// </summary>
        /// <param name="FileName">Can be only the file name or the file name inside folder n1\n2\n3.txt</param>
        /// <param name="Folder">Like c:\work\t4r\AddIns\Revit\version</param>
        /// <param name="fileExistsAction">Action when file exist</param>
        /// <returns></returns>
        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {
            // Works for any caller-given folder, with no AppDomain lookup. When Folder is missing,
            // it creates Folder itself and then every directory part of FileName, skipping the
            // last part because that is the file name. When Folder already exists, no subfolders
            // from FileName are created.
            string folderName = Folder;

            if (!System.IO.Directory.Exists(folderName))
            {
                string[] levels = FileName.Split('\\');
                string newFolder = Folder;
                if (!string.IsNullOrEmpty(newFolder))
                {
                    System.IO.Directory.CreateDirectory(newFolder);
                }
                for (int i = 0; i < levels.Length - 1; i++)
                {
                    newFolder += "\\" + levels[i];
                    if (!System.IO.Directory.Exists(newFolder))
                    {
                        System.IO.Directory.CreateDirectory(newFolder);
                    }
                }
            }

            // Indexed names in the cases below keep FileName's subfolders: for "logs\run.txt", the
            // candidates are Folder\logs\run1.txt, Folder\logs\run2.txt and so on. For a bare
            // name, Path.GetDirectoryName gives an empty string, which Path.Combine skips.
            string newName = folderName + "\\" + FileName;

            if (System.IO.File.Exists(newName))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(newName);
                        break;

                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            System.IO.File.Delete(newName);
                        }
                        catch (Exception)
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                                newName = Path.Combine(folderName, Path.GetDirectoryName(FileName), newFileName);
                                i++;
                            } while (File.Exists(newName));
                        }
                        break;

                    case FileExistsAction.AddIndex:
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                                newName = Path.Combine(folderName, Path.GetDirectoryName(FileName), newFileName);
                                i++;
                            } while (File.Exists(newName));
                        }
                        break;
                }
            }

            return newName;
        }

        /// <summary>
        /// Returns only the product folder name, taking the AppDomain value first and the resource
        /// default second. The result is relative and is not combined with AppData.
        /// </summary>
        public static string GetToolNameFolderName()
        {
            string productFolder = Properties.Resources.ApplicationData_ProductG82;
            return ConfigAppDomain.GetValue("ApplicationData_ProductG82", productFolder);
        }

        /// <summary>
        /// Creates FolderName level by level under Folder, so "x\y" gives Folder\x and then
        /// Folder\x\y. Returns Path.Combine(Folder, FolderName).
        /// </summary>
        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            string folderName = System.IO.Path.Combine(Folder, FolderName);

            if (!System.IO.Directory.Exists(folderName))
            {
                string[] levels = FolderName.Split('\\');
                string newFolder = Folder;
                for (int i = 0; i < levels.Length; i++)
                {
                    newFolder += "\\" + levels[i];
                    if (!System.IO.Directory.Exists(newFolder))
                    {
                        System.IO.Directory.CreateDirectory(newFolder);
                    }
                }
            }

            return folderName;
        }

        /// <summary>
        /// Default with path C:\Users\USER\AppData\Roaming\Product\XXX
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="fileExistsAction"></param>
        /// <returns></returns>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            // Roots at roaming AppData\product, with no sub-product, no CLT switch and no _HACK
            // key. The product value is split and created level by level, so a product value with
            // several levels works. FileName is appended with a backslash and its own subfolders
            // are not created; the indexing cases keep those subfolders in the candidate path, as
            // GetFullPath does.
            string appDataFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

            string productFolder = Properties.Resources.ApplicationData_ProductG82;

            string productFolder2 = ConfigAppDomain.GetValue("ApplicationData_ProductG82", productFolder);

            string folderName = System.IO.Path.Combine(appDataFolder, productFolder2);

            if (!System.IO.Directory.Exists(folderName))
            {
                string[] levels = productFolder2.Split('\\');
                string newFolder = appDataFolder;
                for (int i = 0; i < levels.Length; i++)
                {
                    newFolder += "\\" + levels[i];
                    if (!System.IO.Directory.Exists(newFolder))
                    {
                        System.IO.Directory.CreateDirectory(newFolder);
                    }
                }
            }

            string newName = folderName + "\\" + FileName;

            if (System.IO.File.Exists(newName))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(newName);
                        break;

                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            System.IO.File.Delete(newName);
                        }
                        catch (Exception)
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                                newName = Path.Combine(folderName, Path.GetDirectoryName(FileName), newFileName);
                                i++;
                            } while (File.Exists(newName));
                        }
                        break;

                    case FileExistsAction.AddIndex:
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                                newName = Path.Combine(folderName, Path.GetDirectoryName(FileName), newFileName);
                                i++;
                            } while (File.Exists(newName));
                        }
                        break;
                }
            }

            return newName;
        }


        /// <summary>
        /// //C:\users\userName\AppData\Roaming\Product\Tools\FileName set xml
        /// </summary>
        /// <param name="oSerializationObject">object to serialize</param>
        /// <param name="sFileName">file name (can be with folder 1\2\3.txt)</param>         
        public static void SerializeXml(Object oSerializationObject, string sFileName)
        {
            // Resolving with FileExistsAction.Delete removes any earlier file and creates missing
            // folders before Serializer.SerializeXml writes to the path.
            string fullPath = GetFileName(sFileName, FileExistsAction.Delete);
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        /// <summary>
        /// Takes product and sub-product from the caller, bypassing resources and the AppDomain. It
        /// creates that folder under roaming AppData level by level, then deletes any existing
        /// target through GetFullPath before writing. Subfolders inside sFileName are not created.
        /// </summary>
        public static void SerializeXml(Object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            string folder = System.IO.Path.Combine(productFolder, subProductFolder);//  "Tools.v2021", "Tools"
            string appDataFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);

            string fullPathFolder = System.IO.Path.Combine(appDataFolder, folder);

            if (!System.IO.Directory.Exists(fullPathFolder))
            {
                string[] levels = folder.Split('\\');
                string newFolder = appDataFolder;
                for (int i = 0; i < levels.Length; i++)
                {
                    newFolder += "\\" + levels[i];
                    if (!System.IO.Directory.Exists(newFolder))
                    {
                        System.IO.Directory.CreateDirectory(newFolder);
                    }
                }
            }

            string fullPath = GetFullPath(fullPathFolder, sFileName, FileExistsAction.Delete);
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }


        /// <summary>
        /// Delete file, call when have error with file is used now
        /// </summary>
        /// <param name="sFileName">file name (can be with folder 1\2\3.txt)</param>         
        public static void DeleteFile(string sFileName)
        {
            // Resolving the path through GetFileName also creates any missing folders under the
            // tool folder.
            InputOutputUtilities.DeleteFile(GetFileName(sFileName, true));
        }


        /// <summary>
        /// //C:\users\userName\AppData\Roaming\Product\Tools\FileName get xml deserialize
        /// </summary>
        /// <param name="oSerializationClass">object to deserialize</param>
        /// <param name="sFileName">file name (can be with folder 1\2\3.txt)</param>
        /// <returns></returns>        
        public static object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            // Returns null when the file is missing, so callers must treat null as nothing saved
            // yet. Resolving the path creates missing folders even for this read.
            string fullPath = GetFileName(sFileName, DeleteIfExist: false);
            if (File.Exists(fullPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, false);
            }

            return null;
        }

        /// <summary>
        /// Unlike the overload above, this one builds the folder from the arguments without
        /// creating anything on disk, and returns null when the file is absent.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            string folder = System.IO.Path.Combine(productFolder, subProductFolder);
            string fullPathFolder = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), folder);

            string fullPath = GetFullPath(fullPathFolder, sFileName, FileExistsAction.None);
            if (File.Exists(fullPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, false);
            }

            return null;
        }

        /// <summary>
        /// A pure path lookup with FileExistsAction.None: nothing is created or deleted, and the
        /// file need not exist.
        /// </summary>
        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            string folder = System.IO.Path.Combine(productFolder, subProductFolder);
            string fullPathFolder = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), folder);

            return GetFullPath(fullPathFolder, sFileName, FileExistsAction.None);
        }
        /// <summary>
        /// Joins folder and FileName with a backslash and applies fileExistsAction. Delete goes
        /// through InputOutputUtilities. DeleteOrAddIndex tries File.Delete and picks an indexed
        /// name only if that throws. AddIndex keeps the file and picks the first free index: with
        /// data.xml and data1.xml present, it returns data2.xml.
        /// </summary>
        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {
            string fullPath = folder + "\\" + FileName;

            if (File.Exists(fullPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(fullPath);
                        break;

                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            System.IO.File.Delete(fullPath);
                        }
                        catch (Exception)
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                                fullPath = Path.Combine(folder, Path.GetDirectoryName(FileName), newFileName);
                                i++;
                            } while (File.Exists(fullPath));
                        }
                        break;

                    case FileExistsAction.AddIndex:
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                                fullPath = Path.Combine(folder, Path.GetDirectoryName(FileName), newFileName);
                                i++;
                            } while (File.Exists(fullPath));
                        }
                        break;
                }
            }

            return fullPath;
        }

        /// <summary>
        /// Tests whether the folder is writable by creating, writing and deleting
        /// test_Permissions.txt. It uses the resource product and sub-product names directly and
        /// ignores AppDomain overrides. If that folder does not exist yet, the test runs in the
        /// roaming AppData root instead.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            string appDataFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            string productFolder = System.IO.Path.Combine(Properties.Resources.ApplicationData_ProductG82, Properties.Resources.ApplicationData_SubProductG82);
            string folderName = System.IO.Path.Combine(appDataFolder, productFolder);

            string newName = folderName + "\\" + "test_Permissions.txt";
            if (System.IO.Directory.Exists(folderName))
            {
                try
                {
                    // FileMode.Create overwrites any existing test_Permissions.txt, and the file
                    // is deleted straight after. Any exception, not just
                    // UnauthorizedAccessException, makes the result false.
                    using (FileStream fs = new FileStream(newName, FileMode.Create))
                    using (TextWriter tw = new StreamWriter(fs))
                        tw.WriteLine("some text");

                    System.IO.File.Delete(newName);
                }
                catch (UnauthorizedAccessException ex)
                {
                    // don't have write permissions in folder
                    return false;
                }
                catch (Exception ex)
                {
                    // don't have write permissions in folder                   
                    return false;
                }
            }
            else
            {
                newName = appDataFolder + "\\" + "test_Permissions.txt";
                try
                {
                    using (FileStream fs = new FileStream(newName, FileMode.Create))
                    using (TextWriter tw = new StreamWriter(fs))
                        tw.WriteLine("sometext");

                    System.IO.File.Delete(newName);
                }
                catch (UnauthorizedAccessException ex)
                {
                    // don't have write permissions in folder
                    return false;
                }
                catch (Exception ex)
                {
                    // don't have write permissions in folder                   
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Runs the same test in a caller-given folder, except that a missing folder returns true
        /// without testing.
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            string folderName = folder;

            string newName = folderName + "\\" + "test_Permissions.txt";
            if (System.IO.Directory.Exists(folderName))
            {
                try
                {
                    using (FileStream fs = new FileStream(newName, FileMode.Create))
                    using (TextWriter tw = new StreamWriter(fs))
                        tw.WriteLine("some text");

                    System.IO.File.Delete(newName);
                }
                catch (UnauthorizedAccessException ex)
                {
                    // don't have write permissions in folder
                    return false;
                }
                catch (Exception ex)
                {
                    // don't have write permissions in folder                   
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// //C:\users\userName\AppData\Roaming\Product\Tools\FileName get xml deserialize
        /// exceptions are caught and null is returned
        /// </summary>
        /// <param name="oSerializationClass">object to deserialize</param>
        /// <param name="sFileName">file name (can be with folder 1\2\3.txt)</param>
        /// <returns></returns>        
        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            // Any exception from resolving the path or from deserializing yields null, and so does
            // a missing file, so a null result cannot tell an absent file from an unreadable one.
            try
            {
                string fullPath = GetFileName(sFileName, DeleteIfExist: false);
                if (File.Exists(fullPath))
                {
                    return Serializer.DeserializeXml(oSerializationClass, fullPath, false, false);
                }
                return null;
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// Deserialize xml from full path
        /// </summary>
        /// <param name="oSerializationClass">object to deserialize</param>
        /// <param name="fullPath">full file path</param>
        /// <returns></returns>        
        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            // Takes a full path, so unlike the name-based overloads it creates no folders.
            // useCanDeserializeToCheck is passed to Serializer as its last argument, and a missing
            // file returns null.
            if (File.Exists(fullPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
            }
            return null;
        }
        /// <summary>
        /// Default //C:\users\userName\AppData\Roaming\Product\Tools\FileName
        /// </summary>
        /// <param name="sFileName">file name (can be with folder 1\2\3.txt)</param>         
        public static string GetFilePath(string sFileName)
        {
            // Gives the same path as GetFileName(sFileName, false), including creating missing
            // folders; an existing file is not touched.
            return GetFileName(sFileName, DeleteIfExist: false);
        }


        /// <summary>
        /// //C:\users\userName\AppData\Roaming\Product\Tools\FileName rename file
        /// </summary>
        /// <param name="pathOld"></param>
        /// <param name="pathNew"></param>        
        /// <returns>false when the file could not be moved; an existing target is then kept</returns>
        public static bool RenameFile(string pathOld, string pathNew)
        {
            // Both names are resolved under the tool folder, so each may carry subfolders, and
            // missing folders for both are created before the copy.
            try
            {
                // The copy overwrites the target, so a missing or locked source leaves it in
                // place. The source is deleted after the copy, which makes this a move.
                string oldPath = GetFileName(pathOld, false);
                string newPath = GetFileName(pathNew, false);

                System.IO.File.Copy(oldPath, newPath, true);
                System.IO.File.Delete(oldPath);
                return true;
            }
            catch (Exception EX)
            {
            }
            return false;
        }

        /// <summary>
        /// Writes straight to the given full path, with no folder resolution, creation or deletion.
        /// </summary>
        public static void SerializeXmlWithPath(Object oSerializationObject, string fullPath)
        {
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }

        /// <summary>
        /// Keeps the file's creation and last-write times across a rewrite. The object is
        /// serialized to a temporary name from FileNameUtils, and that file is stamped with the
        /// dates read from the original. It is then copied over fullPath and removed.
        /// </summary>
        public static void SerializeXmlWithPreservedDates(Object oSerializationObject, string fullPath)
        {
            if (File.Exists(fullPath))
            {
                try
                {
                    string pathOldTemp = FileNameUtils.GetFileTempName(fullPath);

                    var date = FileInfoUtils.GetLastWriteTime(fullPath);
                    var dateCreation = FileInfoUtils.GetCreationTime(fullPath);

                    Serializer.SerializeXml(oSerializationObject, pathOldTemp);
                    {
                        FileInfoUtils.SetCreationTime(pathOldTemp, dateCreation);
                        FileInfoUtils.SetLastWriteTime(pathOldTemp, date);
                    }
                    InputOutputUtilities.CopyFile(pathOldTemp, fullPath);
                    InputOutputUtilities.DeleteFile(pathOldTemp);
                }
                catch
                {
                    // If any step fails, the object is written directly to fullPath and the
                    // original dates are not applied.
                    Serializer.SerializeXml(oSerializationObject, fullPath);
                }
            }
            else
            {
                // A new file has no dates to keep, so the object is written directly.
                Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }

        /// <summary>
        /// Returns roaming AppData\productFolder\subProductFolder from the arguments alone,
        /// creating nothing.
        /// </summary>
        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            string folder = System.IO.Path.Combine(productFolder, subProductFolder);
            string fullPathFolder = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), folder);

            return fullPathFolder;
        }


        /// <summary>
        /// Delete file by full path
        /// </summary>
        /// <param name="fullPath">full file path</param>        
        public static void DeleteFileByFullPath(string fullPath)
        {
            // Errors such as a locked file or a bad path are swallowed, so the caller cannot tell
            // whether the file is gone.
            try
            {
                System.IO.File.Delete(fullPath);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The destination name goes through GetFileName, so the file lands in the tool folder and
        /// may include subfolders; missing folders are created before the copy.
        /// </summary>
        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            // Any existing destination is overwritten by the copy. On a failed copy, it is kept
            // and an empty string is returned instead of the path.
            string fullPath = GetFileName(destinationFileName, DeleteIfExist: false);
            try
            {
                File.Copy(sourceFullFileName, fullPath, true);
                return fullPath;
            }
            catch
            { }
            return string.Empty;
        }

        /// <summary>
        /// Registers libraryPath in Revit's library-path map under "T4B " + displayName.
        /// RemoveFromLibraryPath runs first and clears the bare, "T4B " and "T4R " entries for the
        /// name; the map is read again afterwards so the loop sees that result. If a matching key
        /// remains, it is replaced only when its path differs. Otherwise the new entry is added and
        /// the whole map is written back with SetLibraryPaths.
        /// </summary>
        public static void SetLibraryPaths(UIControlledApplication application, string displayName, string libraryPath)
        {
            RemoveFromLibraryPath(application, displayName);
            var libraryPaths = application.ControlledApplication.GetLibraryPaths();
            displayName = "T4B " + displayName;
            foreach (var kvp in libraryPaths)
            {
                if (kvp.Key.Equals(displayName))
                {
                    if (!kvp.Value.Equals(libraryPath))
                    {
                        // The entry is removed and re-added while the foreach is still running
                        // over the map. The return right after stops the enumeration, which would
                        // otherwise continue over a changed collection.
                        libraryPaths.Remove(kvp);

                        libraryPaths.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(libraryPaths);
                    }
                    return;
                }
            }
            libraryPaths.Add(displayName, libraryPath);
            application.ControlledApplication.SetLibraryPaths(libraryPaths);
        }

        public static void RemoveLibraryPath(UIControlledApplication application, string displayName, string libraryPath)
        {
        }

        /// <summary>
        /// Removes up to three keys for the name: the bare displayName, "T4B " + displayName and
        /// "T4R " + displayName. The map is written back only if a key was removed, which avoids
        /// needless SetLibraryPaths calls. Any exception is swallowed.
        /// </summary>
        public static void RemoveFromLibraryPath(UIControlledApplication application, string displayName)
        {
            //But Autodesk dislikes adding and removing paths and you should not do it too often.
            try
            {
                var libraryPaths = application.ControlledApplication.GetLibraryPaths();
                string displayName2 = "T4B " + displayName;
                bool addSet = false;
                if (libraryPaths.ContainsKey(displayName))
                {
                    libraryPaths.Remove(displayName);
                    addSet = true;
                }
                if (libraryPaths.ContainsKey(displayName2))
                {
                    libraryPaths.Remove(displayName2);
                    addSet = true;
                }
                displayName2 = "T4R " + displayName;
                if (libraryPaths.ContainsKey(displayName2))
                {
                    libraryPaths.Remove(displayName2);
                    addSet = true;
                }

                if (addSet)
                {
                    application.ControlledApplication.SetLibraryPaths(libraryPaths);
                }
            }
            catch { }
        }

        /// <summary>
        /// Controls how path resolvers treat an existing file. None returns its path untouched;
        /// Delete removes it. DeleteOrAddIndex removes it or, if deletion throws, picks the first
        /// free name with a number before the extension; AddIndex always picks such a name.
        /// GetFileNameInUserLocal honours only Delete.
        /// </summary>
        public enum FileExistsAction
        {
            None,
            Delete,
            DeleteOrAddIndex,
            AddIndex
        }
    }
}
