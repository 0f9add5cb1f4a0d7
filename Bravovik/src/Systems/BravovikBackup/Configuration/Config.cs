/*
 * Keeps a JSON dictionary from cloud tree IDs to local backup folder paths in a local app data
 * file, cached in static fields after the first load. When a folder is added or chosen again, it
 * switches the cloud root's active tree to match. GetBackupFolderList fills the cache, the
 * active-path getters look up the root's active tree ID in it, and AddBackupFolder changes it and
 * then rewrites the tree, folder list and root files. Some members read or change the cache
 * without loading it first, so they depend on an earlier load. The remaining regions save and load
 * the backup interval, the last backup date, and company and session data, and copy the root file
 * into a hidden folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using System.IO;
using Bravovik.Systems.SystemFunctions;
using Newtonsoft.Json;
using System.Windows.Forms;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Shared.Core.Statics;
using Bravovik.Shared.Core.DataStructures.SubStructures;

namespace Bravovik.Systems.BravovikBackup.Configuration
{
    public class Config
    {
        /// <summary>
        /// Public, so setting it back to false makes the next GetBackupFolderList call read the
        /// file again; it also stays true after a failed parse.
        /// </summary>
        public static bool isBackupFolderLoaded = false;
        /// <summary>
        /// Keys are cloud tree IDs and values are folder paths; every lookup keys on the root's
        /// active tree ID.
        /// </summary>
        private static Dictionary<string, string> backupFolders = new Dictionary<string, string>();
        private static string backupFolderLocation = "backupfolders";

        /// <summary>
        /// Loads the file once. A missing file is first written as an empty JSON object so the read
        /// that follows has something to parse, and a file that fails to parse is reset to empty
        /// and logged. It returns the shared cache itself, so callers that change the result change
        /// the cache.
        /// </summary>
        private static Dictionary<string, string> GetBackupFolderList()
        {
            if (!isBackupFolderLoaded)
            {
                if (!FileSystem.ExistsInLocalAppData(backupFolderLocation))
                {
                    backupFolders = new Dictionary<string, string>();
                    FileSystem.WriteTextToLocalAppData(backupFolderLocation, JsonConvert.SerializeObject(backupFolders), false);
                }
                try
                {
                    backupFolders = JsonConvert.DeserializeObject<Dictionary<string, string>>(FileSystem.ReadTextFromLocalAppData(backupFolderLocation));
                }
                catch (Exception ex)
                {
                    // Setup new Dict
                    backupFolders = new Dictionary<string, string>();
                    FileSystem.WriteTextToLocalAppData(backupFolderLocation, JsonConvert.SerializeObject(backupFolders), false);

                    // Log
                    BravovikClassStatics.errorController.AddErrorLog("GetBackupFolderList > " + backupFolderLocation + " konnte nicht Deserialisiert werden > ", ex, true);
                }

                // Set on both the success path and the reset path, so a broken file is replaced
                // once and not retried.
                isBackupFolderLoaded = true;
            }

            return backupFolders;
        }

        // Check if removed backup folders exist
        private static Dictionary<string, string> CheckRemovedBackupFolders()
        {
            bool changed = false;
            // ToList takes a snapshot, because removing from the dictionary while enumerating it
            // directly would throw InvalidOperationException; entries whose folder no longer
            // exists on disk are dropped.
            foreach (KeyValuePair<string, string> backupFolderPair in backupFolders.ToList())
            {
                if (!Directory.Exists(backupFolderPair.Value))
                {
                    backupFolders.Remove(backupFolderPair.Key);
                    changed = true;
                }
            }
            if (changed)
            {
                FileSystem.WriteTextToLocalAppData(backupFolderLocation, JsonConvert.SerializeObject(backupFolders), false);
            }

            return backupFolders;
        }

        /// <summary>
        /// Loads the cache, then looks up the active tree ID; on a hit it also points the error
        /// controller's active folder at that path. Returns null when there is no cloud root yet or
        /// the active tree has no folder.
        /// </summary>
        public static string GetActiveBackupFolderPath()
        {
            GetBackupFolderList();
            string foldername;

            if ((BravovikDataStatics.cloudRoot != null) && (backupFolders.TryGetValue(BravovikDataStatics.cloudRoot.GetActiveTreeId(), out foldername)))
            {
                BravovikClassStatics.errorController.ActiveFolder = foldername;
                return foldername;
            }

            return null;
        }

        public static string GetActiveBackupFolderName()
        {
            string activePath = GetActiveBackupFolderPath();
            if (activePath != null)
            {
                // Last path segment, e.g. C:\Backups\Photos gives Photos; a path ending in a
                // separator gives an empty string.
                return Path.GetFileName(activePath);
            }
            else return null;
        }

        /// <summary>
        /// Polls every 500 ms, without a time limit, until a cloud root exists and the cache holds
        /// an entry for its active tree. It does not load the cache itself, so an entry only
        /// appears after another call has loaded or added it.
        /// </summary>
        public static async System.Threading.Tasks.Task<string> WaitForActiveBackupFolderPath()
        {
            string foldername = "";
            while (BravovikDataStatics.cloudRoot == null || !backupFolders.TryGetValue(BravovikDataStatics.cloudRoot.GetActiveTreeId(), out foldername))
            {
                await System.Threading.Tasks.Task.Delay(500);
            }

            return foldername;
        }

        // Add/update a backup folder path
        public static async void AddBackupFolder(string path)
        {
            // The cache must be loaded before ContainsValue, or a path already stored on disk
            // would be treated as new.
            GetBackupFolderList();
            List<string> invalidKeyList = new List<string>(); // Save all backup folders, that are found to be invalid while checking all existing ones for duplicates

            // either the new folder is not known yet, then a new cloudtree/key is generated
            Shared.Core.DataStructures.CloudStructures.CloudFileTree newTree = new Shared.Core.DataStructures.CloudStructures.CloudFileTree();
            // Both branches below dereference cloudRoot, so this waits until it has been set.
            await BravovikDataStatics.WaitForCloudRoot();
            // Unknown path: a fresh tree supplies a new ID, which becomes the key for the path and
            // is registered with the root.
            if (!backupFolders.ContainsValue(path))
            {
                newTree.Create("");
                backupFolders.Add(newTree.ID, path);
                BravovikDataStatics.cloudRoot.AddNewTreeToDictionary(newTree.ID);
            }
            else // or the new folder has already been known -> the assigned cloudtree/key should be activated as last registered backup folder ---(and if the tree is not yet loaded, it will be downloaded)
            {
                string previousPath;
                backupFolders.TryGetValue(BravovikDataStatics.cloudRoot.GetActiveTreeId(), out previousPath);
                // If the active tree has no entry, previousPath is null and the code goes on.
                if (previousPath == path)
                {
                    return; // Stay on the same backup folder path and do nothing
                }
                
                // A matching entry gets its tree activated, or registered if the root lacks it,
                // and the tree from the cache becomes the one saved below. Other entries whose
                // tree reference in the root is null are only collected, because removing them
                // during this foreach would throw.
                foreach (KeyValuePair<string, string> folder in backupFolders)
                {
                    if (folder.Value == path)
                    {
                        if (BravovikDataStatics.cloudRoot.TreeIdExists(folder.Key))
                        {
                            BravovikDataStatics.cloudRoot.SetTreeActive(folder.Key);
                        }
                        else BravovikDataStatics.cloudRoot.AddNewTreeToDictionary(folder.Key);
                        newTree = await BravovikDataStatics.bravovikTreeCache.GetNewTree();
                        // When the cache yields no tree, an empty one is built and given the
                        // existing key, so the saved tree file still carries this folder's ID.
                        if (newTree == null)
                        {
                            // Generate an new and empty tree
                            newTree = new Shared.Core.DataStructures.CloudStructures.CloudFileTree();
                            newTree.Create("");
                            newTree.ID = folder.Key;
                        }
                    }
                    else if (BravovikDataStatics.cloudRoot.TreeReferenceIsNull(folder.Key))
                    {
                        invalidKeyList.Add(folder.Key);
                    }
                }

                // Remove invalid backup sub-folders from existing folder paths dictionary
                foreach (string key in invalidKeyList)
                { // at the same time, remove invalid cloudtree references from cloudroot
                    backupFolders.Remove(key);
                    BravovikDataStatics.cloudRoot.RemoveTreeFromDictionary(key);
                }
            }

            // Set Error Log Folder Path
            BravovikClassStatics.errorController.ActiveFolder = path;

            // Save to File (tree, folders, root)
            FileSystem.WriteTextToLocalAppData(Config.treepath, newTree.GetTreeAsJSON(), false); // Overwrite the treepath file with new tree
            // The folder list is saved after all in-memory changes, so the file also loses the
            // invalid keys removed above.
            FileSystem.WriteTextToLocalAppData(Config.backupFolderLocation, JsonConvert.SerializeObject(backupFolders), false);
            FileSystem.DeleteFileFromLocalAppData(Config.cloudroot);
            FileSystem.WriteTextToLocalAppData(Config.cloudroot, BravovikDataStatics.cloudRoot.GetRootAsJSON(), false);
        }

        // Remove backup folder path
        public static void RemoveBackupFolder(string key)
        {
            // Removes by tree ID, not by path; a missing key leaves the dictionary unchanged, but
            // the file is still rewritten.
            backupFolders.Remove(key);
            FileSystem.WriteTextToLocalAppData(backupFolderLocation, JsonConvert.SerializeObject(backupFolders), false);
        }

        // Remove backup folder history
        public static void DebugClearBackupFolder()
        {
            // The loaded flag is left as is, so after this the empty cache is what later reads
            // see.
            backupFolders = new Dictionary<string, string>();
            FileSystem.WriteTextToLocalAppData(backupFolderLocation, JsonConvert.SerializeObject(backupFolders), false);
        }

        #region BACKUP_INTERVALL

        /// <summary>
        /// Set only by a successful LoadBackupIntervallDataFile; later calls then return true
        /// without touching the file.
        /// </summary>
        private static bool intervalDataLoaded = false;

        private static string intervallDataFolder = "IntervallData";
        private static string intervallDataFilePath = intervallDataFolder + @"/IntervallData.txt";
        private static string lastBackupDateFilePath = intervallDataFolder + @"/LastBackupDate.txt";

        public static void SaveBackupIntervallDataFile()
        {
            FileSystem.WriteTextToLocalAppData(intervallDataFilePath, JsonConvert.SerializeObject(new IntervallData()), false);
        }
        /// <summary>
        /// Sets the three static interval fields first, then writes the file the same way as the
        /// overload above.
        /// </summary>
        public static void SaveBackupIntervallDataFile(DateTime start, int intervalValue, Enums.IntervallDistanceType intervalDistance)
        {
            IntervallData.backupIntervallValue = intervalValue;
            IntervallData.backupIntervalDistance = intervalDistance;
            IntervallData.backupStartDateTime = start;

            FileSystem.WriteTextToLocalAppData(intervallDataFilePath, JsonConvert.SerializeObject(new IntervallData()), false);
        }
        /// <summary>
        /// Returns true when already loaded or when the file parses without an exception. Returns
        /// false when the file is missing or the parse throws, leaving the flag unset so a later
        /// call tries again.
        /// </summary>
        public static bool LoadBackupIntervallDataFile()
        {
            if (intervalDataLoaded)
            {
                return true;
            }

            if (FileSystem.ExistsInLocalAppData(intervallDataFilePath))
            {
                try
                {
                    IntervallData data = JsonConvert.DeserializeObject<IntervallData>(FileSystem.ReadTextFromLocalAppData(intervallDataFilePath));
                }
                catch (Exception ex)
                {
                    BravovikClassStatics.errorController.AddErrorLog("LoadBackupIntervalData > ", ex, true);
                    return false;
                }

                intervalDataLoaded = true;
                return true;
            }
            return false;
        }

        public static void SaveLastBackupDateFile(DateTime updateTimestamp)
        {
            // Stored with DateTime.ToString in the current culture, which drops fractions of a
            // second; LoadLastBackupDateFile parses it back with the same culture rules and yields
            // DateTime.MinValue if that fails.
            FileSystem.WriteTextToLocalAppData(lastBackupDateFilePath, updateTimestamp.ToString(), false);
        }
        public static DateTime LoadLastBackupDateFile()
        {
            DateTime updateTimestamp;

            if (FileSystem.ExistsInLocalAppData(lastBackupDateFilePath) && DateTime.TryParse(FileSystem.ReadTextFromLocalAppData(lastBackupDateFilePath), out updateTimestamp))
            {
                return updateTimestamp;
            }
            return DateTime.MinValue;
        }

        #endregion BACKUP_INTERVALL

        #region PACKAGE_DATA

        public static string companyDataFilePath = "companyData";

        public static void SaveCompanyDataFile()
        {
            FileSystem.WriteTextToLocalAppData(companyDataFilePath, JsonConvert.SerializeObject(new CompanyData()), false);
        }
        /// <summary>
        /// A missing file is skipped silently and a parse error is only logged; nothing is returned
        /// either way.
        /// </summary>
        public static void LoadCompanyDataFile()
        {
            if (FileSystem.ExistsInLocalAppData(companyDataFilePath))
            {
                try
                {
                    CompanyData data = JsonConvert.DeserializeObject<CompanyData>(FileSystem.ReadTextFromLocalAppData(companyDataFilePath));
                }
                catch (Exception ex)
                {
                    BravovikClassStatics.errorController.AddErrorLog("LoadCompanyDataFile > ", ex, true);
                }
            }
        }

        #endregion PACKAGE_DATA

        #region SESSION_DATA

        public static string sessionDataFilePath = "sessionData";

        public static void SaveSessionDataFile()
        {
            FileSystem.WriteTextToLocalAppData(sessionDataFilePath, JsonConvert.SerializeObject(new Shared.ServerApi.Structures.SessionData()), false);
        }

        /// <summary>
        /// Picks the user subfolder whose sessionData file was written most recently. If the
        /// app-data path does not end in "Bravovik", it goes up exactly one level.
        /// </summary>
        public static void LoadSessionDataFile()
        {
            DateTime newestSessionWrite = DateTime.MinValue;
            DirectoryInfo rootDir = new DirectoryInfo(FileSystem.GetAppDataPath(false, false));
            if (rootDir.Name != "Bravovik")
            {
                rootDir = rootDir.Parent;
            }
            // Each subfolder is a candidate; GetFiles uses the file name as its search pattern,
            // and only a folder with exactly one match counts.
            foreach(DirectoryInfo dir in rootDir.GetDirectories())
            {
                FileInfo[] sessionDataFile = dir.GetFiles(sessionDataFilePath);
                if (sessionDataFile.Length == 1)
                {
                    // Only a strictly newer write wins, so on equal write times the folder seen
                    // first stays chosen; if no folder matches, userFolder keeps whatever value it
                    // had.
                    if (sessionDataFile[0].LastWriteTime > newestSessionWrite)
                    {
                        newestSessionWrite = sessionDataFile[0].LastWriteTime;
                        FileSystem.userFolder = dir.Name;
                    }
                }
            }

            // Reads the file only when a user folder is set, either by this scan or earlier; a
            // parse error is logged and not rethrown.
            if (FileSystem.userFolder != null)
            {
                if (FileSystem.ExistsInLocalAppData(sessionDataFilePath))
                {
                    try
                    {
                        Shared.ServerApi.Structures.SessionData data = JsonConvert.DeserializeObject<Shared.ServerApi.Structures.SessionData>(FileSystem.ReadTextFromLocalAppData(sessionDataFilePath));
                    }
                    catch (Exception ex)
                    {
                        BravovikClassStatics.errorController.AddErrorLog("LoadSessionDataFile > ", ex, true);
                    }
                }
            }
        }

        #endregion SESSION_DATA

        #region CLOUDROOT_REFERENCE
        
        public static string treepath = "backuptree";
        public static string cloudroot = "cloudroot";
        public static string temproot = "temproot";
        public static BravovikTreeReference tempReference = null;

        /// <summary>
        /// Creates a .SaveOldCloudroot folder under the app data path if needed, marking it hidden
        /// only when it is created, then copies the current cloudroot file into it.
        /// </summary>
        public static void SaveOldCloudroot()
        {
            string saveCloudrootPath = Path.Combine(FileSystem.GetAppDataPath(false, false), ".SaveOldCloudroot");
            if (!Directory.Exists(saveCloudrootPath))
            {
                DirectoryInfo hiddenFolder = Directory.CreateDirectory(saveCloudrootPath);
                hiddenFolder.Attributes = FileAttributes.Hidden | FileAttributes.Directory;
            }
            FileSystem.CopyFile(Path.Combine(FileSystem.GetAppDataPath(false, false), cloudroot), Path.Combine(saveCloudrootPath, cloudroot));
        }

        #endregion CLOUDROOT_REFERENCE

        public static string failedChunksFilePath = "failedchunks";
    }
}
