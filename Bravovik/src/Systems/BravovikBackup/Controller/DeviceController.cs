/*
 * Finds attached drives, treats the first one that holds this user's BravovikUp.conf as the backup
 * drive, and starts a background device backup when the last scheduled backup date is later than
 * the lastStart stored on that drive, or when a backup is forced. The backup reads the drive's
 * stored tree, builds a new tree from the active backup folder, diffs the two and walks the
 * difference tree. Created and changed files are copied into a mirror folder, and replaced or
 * deleted files are saved into a numbered version folder. Progress and failure for each drive sit
 * in runningDeviceBackups; the static pause flag is polled by the walk, and deviceUpdateCanceled
 * is checked before the diff and before the final writes. lastStart is written to the drive before
 * any copying, while the config timestamp and tree map are rewritten only when the run was neither
 * failed nor canceled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Bravovik.Shared.Core.DataStructures.CloudStructures;
using Bravovik.Shared.Core.DataStructures.Enums;
using Bravovik.Shared.Core.DataStructures.SubStructures;
using Bravovik.Shared.Core.Statics;
using Bravovik.Systems.Core.General;
using Bravovik.Systems.BravovikBackup.Configuration;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.SystemFunctions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Bravovik.Shared.Core.ErrorManagement;


namespace Bravovik.Systems.BravovikBackup.Controller
{
    /// <summary>
    /// Instances keep their own drive lists and version map, but pause, deviceUpdateCanceled,
    /// emptyDiffTree and currentDriveConfig are static and shared by all instances.
    /// </summary>
    public class DeviceController
    {
        /// <summary>
        /// Recreated as empty lists on every CheckDrives call, so a reference kept from an earlier
        /// call still shows that call's results; UpdateRemovedDrives adds to removedDriveList and
        /// needs it non-null.
        /// </summary>
        public List<DriveInfo> removedDriveList;
        /// <summary>
        /// Holds at most one drive, because CheckDrives adds a known drive only while this list is
        /// still empty, so the first known drive in GetDrives order wins.
        /// </summary>
        public List<DriveInfo> backupDrivesList;
        public List<DriveInfo> updateableDrivesList;

        /// <summary>
        /// Ready removable or fixed drives other than the system drive from the previous
        /// CheckDrives; it starts empty, so the first UpdateRemovedDrives probes nothing, and it is
        /// replaced at the end of each scan.
        /// </summary>
        public List<DriveInfo> usbDriveList = new List<DriveInfo>();

        //only the backupTree for the currently active backup device
        private Dictionary<DeviceBackupKey, CloudFileTree> deviceBackupVersions;
        /// <summary>
        /// One entry per drive with a backup started; CheckForBackupRequired adds it before the
        /// task starts, BackupOnExternalDevice indexes it without checking, and it is removed when
        /// the run ends or the task throws.
        /// </summary>
        public Dictionary<DriveInfo, RunningDeviceBackupInfo> runningDeviceBackups;
        /// <summary>
        /// Static, so every instance and every running backup share one config;
        /// CheckForBackupRequired and BackupOnExternalDevice both overwrite it from the drive's
        /// file.
        /// </summary>
        private static DriveConfiguration currentDriveConfig;
        private static Task rollbackFailedDeviceBackup;
        /// <summary>
        /// Polled by RecursiveProcessTreeNode before each child node; while true, the backup thread
        /// sleeps in 500 ms steps instead of ending.
        /// </summary>
        private static bool pause;
        /// <summary>
        /// When true at the check before the diff, no files are copied; when true at the check
        /// before the final writes, the config timestamp and tree map are not rewritten, though
        /// lastStart was already stored.
        /// </summary>
        public static bool deviceUpdateCanceled;
        /// <summary>
        /// Set when GetDifferenceTree returns null and reset at the start of each
        /// BackupOnExternalDevice.
        /// </summary>
        public static bool emptyDiffTree;
        /// <summary>
        /// Taken at the start of each ProcessFile, so the elapsed time passed to
        /// UpdateRemainingBackupTime covers that file's free-space check and copy.
        /// </summary>
        private DateTime lastFileTime;
        /// <summary>
        /// Set when an operation on a created or changed file throws; it does not stop the walk,
        /// and it is reset at the start of each BackupOnExternalDevice.
        /// </summary>
        private bool fileCopyFailed;

        /// <summary>
        /// Creating a controller resets the static flags, so a second instance clears pause and
        /// cancel for any backup already running.
        /// </summary>
        public DeviceController()
        {
            runningDeviceBackups = new Dictionary<DriveInfo, RunningDeviceBackupInfo>();
            deviceBackupVersions = new Dictionary<DeviceBackupKey, CloudFileTree>();
            pause = false;
            emptyDiffTree = false;
            deviceUpdateCanceled = false;
        }

        /// <summary>
        /// A drive counts as known when it holds this path under its root; for drive E:\ and user
        /// folder u that is E:\BravovikUp/u/.BravovikUpConfig/BravovikUp.conf, the same file both
        /// WriteConfigFileOnDevice overloads write and DeleteConfigFileOnDevice removes.
        /// </summary>
        public static bool CheckForKnownDrive(DriveInfo driveinfo)
        {
            const string filePath = ".BravovikUpConfig/BravovikUp.conf";
            string userFolder = FileSystem.userFolder;
            string foundFile = Path.Combine(driveinfo.Name, "BravovikUp/" + userFolder + "/" + filePath);

            if (File.Exists(foundFile))
            {
                BravovikLogger.log.Info("BackupPage > CheckForKnownDrive: known drive found: " + driveinfo.Name);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Probes each drive from the previous scan by reading TotalSize; the first one that throws
        /// goes into removedDriveList and the loop stops, so one call reports at most one removed
        /// drive.
        /// </summary>
        public void UpdateRemovedDrives()
        {
            for (var i = 0; i < usbDriveList.Count; i++)
            {
                var driveInfo = usbDriveList[i];
                try
                {
                    // try catch to find removed drives between watcher events
                    // checking for known drive not possible because BravovikUP Folder will not exists 
                    _ = driveInfo.TotalSize;
                }
                catch (DriveNotFoundException)
                {
                    removedDriveList.Add(driveInfo);
                    break;
                }
                catch (Exception e)
                {
                    // if drive exists but cannot be measured
                    removedDriveList.Add(driveInfo);
                    // Any other failure to read the size also counts the drive as removed, and the
                    // exception is logged.
                    BravovikClassStatics.errorController.AddErrorLog(e, true);
                    break;
                }
            }
        }

        /// <summary>
        /// Sums the length of every file under sPath and all its subfolders; if enumeration or a
        /// length read throws, the error is logged and the partial sum is returned, so an
        /// unreadable subtree gives an undercount rather than an exception.
        /// </summary>
        public static long ComputeTotalSizeOfBackupFolder(string sPath, bool bRecursive)
        {
            DirectoryInfo dInfo = new DirectoryInfo(sPath);
            long totalSize = 0;
            if (dInfo == null) throw new ArgumentNullException();

            try
            {
                foreach (FileInfo fInfo in dInfo.EnumerateFiles("*", SearchOption.AllDirectories))
                {
                    totalSize += fInfo.Length;
                }
            }
            catch (Exception e)
            {
                BravovikClassStatics.errorController.AddErrorLog(e, true);
            }
            return totalSize;
        }

        /// <summary>
        /// Waits until the active backup folder path is available and returns the size of that
        /// single folder tree, which BackupOnExternalDevice checks against both drive and cloud
        /// space.
        /// </summary>
        public static async Task<long> ComputeTotalSizeOfAllBackupFolders()
        {
            long size = 0;
            string backupFolderPath = await Config.WaitForActiveBackupFolderPath();
            size += ComputeTotalSizeOfBackupFolder(backupFolderPath, true);
            return size;
        }

        /// <summary>
        /// Rescans all drives. It resets the result lists, reports at most one removed drive from
        /// the previous scan, and collects ready removable and fixed drives other than the system
        /// drive. For the first known drive it checks whether a backup is due, which may start a
        /// background task. bAutoUpdate and bForceBackup are passed straight to that check, and
        /// bLog writes out all four lists.
        /// </summary>
        public void CheckDrives(bool bLog = false, bool bAutoUpdate = false, bool bForceBackup = false)
        {
            // GetDrives lists every mounted drive, including ones that are not ready; the filters
            // below narrow the list.
            List<DriveInfo> readyDrives = new List<DriveInfo>(DriveInfo.GetDrives());
            List<DriveInfo> driveInfoList = new List<DriveInfo>();
            removedDriveList = new List<DriveInfo>();
            backupDrivesList = new List<DriveInfo>();
            updateableDrivesList = new List<DriveInfo>();

            // Runs after removedDriveList is recreated and before usbDriveList is replaced below,
            // because it probes the drives of the previous scan.
            UpdateRemovedDrives();

            for (int i = 0; i < readyDrives.Count; i++)
            {
                var device = readyDrives[i];
                // The system drive is never listed or used as a backup target.
                if (CheckDeviceOperatingSystem(device))
                    continue;

                // Drives that are not ready are skipped before DriveType is checked and never join
                // usbDriveList.
                if (!device.IsReady)
                    continue;


                // do not copy other filesystem types
                if (device.DriveType != DriveType.Removable &&
                    device.DriveType != DriveType.Fixed)
                    continue;

                driveInfoList.Add(device); //list of all external drives

                // Only the first known drive in GetDrives order is watched and checked for a due
                // backup; later known drives are still listed but otherwise ignored.
                if (CheckForKnownDrive(device) && backupDrivesList.Count == 0) //list of external drives to be watched
                {
                    backupDrivesList.Add(device);
                    CheckForBackupRequired(device, bAutoUpdate, bForceBackup);
                }
            }
            // Replaced only after the loop, so UpdateRemovedDrives above saw the previous scan's
            // list.
            usbDriveList = driveInfoList;

            if (bLog)
            {
                BravovikLogger.log.Info("ready devices");
                LogDriveInfos(readyDrives);
                BravovikLogger.log.Info("backup devices");
                LogDriveInfos(backupDrivesList);
                BravovikLogger.log.Info("update devices");
                LogDriveInfos(updateableDrivesList);
                BravovikLogger.log.Info("removed devices");
                LogRemovedDriveInfos(removedDriveList);
            }
        }

        /// <summary>
        /// Free and total space are read only for ready drives, since those properties throw on a
        /// drive that is not ready.
        /// </summary>
        private void LogDriveInfos(List<DriveInfo> driveInfoList)
        {
            foreach (DriveInfo di in driveInfoList)
            {
                BravovikLogger.log.Info("  [" + di.RootDirectory + "] " + di.Name + " - " + di.IsReady +
                                     "  (" + (di.IsReady ? di.TotalFreeSpace + "/" + di.TotalSize : "-") + ")");
            }
        }

        /// <summary>
        /// Sizes are not read here, because these drives already failed that probe.
        /// </summary>
        private void LogRemovedDriveInfos(List<DriveInfo> driveInfoList)
        {
            foreach (DriveInfo di in driveInfoList)
            {
                BravovikLogger.log.Info("  [" + di.RootDirectory + "] " + di.Name + " - removed");
            }
        }

        /// <summary>
        /// Copies the raw bytes of the app-data tree file to the drive's backuptree for the active
        /// folder. It does nothing when the last CheckDrives found no backup drive, or when the
        /// file is missing or empty. CheckDrives must have run first, since backupDrivesList is
        /// null until then.
        /// </summary>
        public void BackupTreeOnExternalDevice(DriveInfo driveInfo)
        {
            if (backupDrivesList.Count > 0 && FileSystem.ExistsInLocalAppData(Config.treepath))
            {
                byte[] contents = FileSystem.ReadBytesFromLocalAppData(Config.treepath);
                if (contents.Length > 0)
                {
                    File.WriteAllBytes(Path.Combine(driveInfo.RootDirectory.ToString(),
                        "BravovikUp/" + FileSystem.userFolder + "/.BravovikUpConfig/"
                        + Config.GetActiveBackupFolderName() + "/backuptree"), contents);
                }
            }
        }

        /// <summary>
        /// Serializes newTree over the drive's backuptree for the active folder, the file
        /// ReadTreeFromExternalDevice reads; the folder must already exist, which
        /// CreateDeviceDirectories ensures.
        /// </summary>
        public void BackupTreeOnExternalDevice(DriveInfo driveInfo, CloudFileTree newTree)
        {
            File.WriteAllText(Path.Combine(driveInfo.RootDirectory.ToString(),
                "BravovikUp/" + FileSystem.userFolder + "/.BravovikUpConfig/"
                + Config.GetActiveBackupFolderName() + "/backuptree"), newTree.GetTreeAsJSON());
        }

        public void UpdateTreeInAppData(CloudFileTree newTree)
        {
            FileSystem.WriteTextToLocalAppData(Config.treepath, newTree.GetTreeAsJSON(), false);
        }

        /// <summary>
        /// Loads the tree stored on the drive for the active backup folder. When the file is
        /// missing, or reading or parsing throws, it returns a fresh tree created with an empty
        /// path and given the active tree ID, so the next backup numbers its version from that
        /// fresh tree.
        /// </summary>
        public static CloudFileTree ReadTreeFromExternalDevice(DriveInfo driveInfo)
        {
            string path = Path.Combine(driveInfo.RootDirectory.ToString(),
                "BravovikUp/" + FileSystem.userFolder + "/.BravovikUpConfig/"
                + Config.GetActiveBackupFolderName() + "/backuptree");

            CloudFileTree newtree;
            try
            {
                if (File.Exists(path))
                {
                    var json = File.ReadAllText(path);
                    newtree = CloudFileTree.GetTreeFromJson(json);
                }
                else
                {
                    // there may be something wrong with the last backup folder or it does not exist yet
                    // create a new backuptree
                    newtree = new CloudFileTree();
                    newtree.Create("");
                    newtree.ID = BravovikDataStatics.cloudRoot.GetActiveTreeId();
                }
            }
            catch (Exception e)
            {
                BravovikClassStatics.errorController.AddErrorLog("ReadTreeFromExternalDevice > ", e, true);
                newtree = new CloudFileTree();
                newtree.Create("");
                newtree.ID = BravovikDataStatics.cloudRoot.GetActiveTreeId();
            }
            return newtree;
        }

        /// <summary>
        /// Same target file and content as the two-argument BackupTreeOnExternalDevice.
        /// </summary>
        public void WriteTreeToExternalDevice(DriveInfo driveInfo, CloudFileTree tree)
        {
            File.WriteAllText(Path.Combine(driveInfo.RootDirectory.ToString(),
                "BravovikUp/" + FileSystem.userFolder + "/.BravovikUpConfig/"
                + Config.GetActiveBackupFolderName() + "/backuptree"), tree.GetTreeAsJSON());
        }

        /// <summary>
        /// Overwrites the drive's BravovikUp.conf with the given timestamp and lastStart; the
        /// config folder must already exist, since File.WriteAllText does not create folders.
        /// </summary>
        public void WriteConfigFileOnDevice(DriveInfo driveInfo, DateTime aTimeStamp, DateTime aStartStamp)
        {
            File.WriteAllText(Path.Combine(driveInfo.RootDirectory.ToString(),
                "BravovikUp/" + FileSystem.userFolder + "/.BravovikUpConfig/BravovikUp.conf"),
                JsonConvert.SerializeObject(new DriveConfiguration
                {
                    timestamp = aTimeStamp,
                    lastStart = aStartStamp
                }));
        }

        /// <summary>
        /// Creates the folder structure and writes a config with both fields at the same fixed
        /// early date, which makes the drive known and due for a backup at the next CheckDrives
        /// once any scheduled date is later.
        /// </summary>
        public void WriteConfigFileOnDevice(DriveInfo driveInfo)
        {
            CreateDeviceDirectories(driveInfo);

            File.WriteAllText(Path.Combine(driveInfo.RootDirectory.ToString(),
                "BravovikUp/" + FileSystem.userFolder + "/.BravovikUpConfig/BravovikUp.conf"),
                JsonConvert.SerializeObject(new DriveConfiguration
                {
                    timestamp = new DateTime(2000, 1, 1),
                    lastStart = new DateTime(2000, 1, 1)
                }));
        }

        /// <summary>
        /// Serializes every entry of deviceBackupVersions, which holds each version this instance
        /// added and kept since construction, to treeMap.conf in the active folder's config
        /// directory.
        /// </summary>
        public void WriteTreeHashMap(DriveInfo driveInfo)
        {
            File.WriteAllText(Path.Combine(driveInfo.RootDirectory.ToString(),
                "BravovikUp/" + FileSystem.userFolder + "/.BravovikUpConfig/"
                + Config.GetActiveBackupFolderName() + "/treeMap.conf"),
                JsonConvert.SerializeObject(deviceBackupVersions));
        }

        /// <summary>
        /// Builds BravovikUp\&lt;user&gt;, then .BravovikUpConfig\&lt;active folder&gt; and
        /// .BravovikUpVersions\&lt;active folder&gt; beneath it, parents before children.
        /// </summary>
        private void CreateDeviceDirectories(DriveInfo driveInfo)
        {
            // create BravovikUp folder
            FileSystem.CreateDirectory(Path.Combine(driveInfo.RootDirectory.ToString(), "BravovikUp"), false);

            // create user folder
            FileSystem.CreateDirectory(Path.Combine(driveInfo.RootDirectory.ToString(), "BravovikUp/" + FileSystem.userFolder), false);

            //create config folder
            FileSystem.CreateDirectory(Path.Combine(driveInfo.RootDirectory.ToString(), "BravovikUp/" +
            FileSystem.userFolder + "/.BravovikUpConfig"), true);

            //create current backup config folder
            FileSystem.CreateDirectory(Path.Combine(driveInfo.RootDirectory.ToString(), "BravovikUp/" +
            FileSystem.userFolder + "/.BravovikUpConfig/" +
            Config.GetActiveBackupFolderName() + "/"), true);


            // create versions directory
            FileSystem.CreateDirectory(Path.Combine(driveInfo.RootDirectory.ToString(), "BravovikUp/" +
            FileSystem.userFolder + "/.BravovikUpVersions"), true);

            // create current backup version directory
            FileSystem.CreateDirectory(Path.Combine(driveInfo.RootDirectory.ToString(), "BravovikUp/" +
            FileSystem.userFolder + "/.BravovikUpVersions/" +
            Config.GetActiveBackupFolderName() + "/"), true);
        }

        /// <summary>
        /// Removing this file makes CheckForKnownDrive return false, so CheckDrives stops treating
        /// the drive as a backup drive.
        /// </summary>
        public void DeleteConfigFileOnDevice(DriveInfo driveInfo)
        {
            FileSystem.DeleteFile(Path.Combine(driveInfo.RootDirectory.ToString(),
            "BravovikUp/" + FileSystem.userFolder + "/" +
            ".BravovikUpConfig/BravovikUp.conf"));
        }

        /// <summary>
        /// Reads and parses the drive's BravovikUp.conf; a missing file or an unreadable drive
        /// surfaces as an exception to the caller.
        /// </summary>
        public static DriveConfiguration GetExternalDeviceConfiguration(DriveInfo info)
        {
            return JsonConvert.DeserializeObject<DriveConfiguration>(
            File.ReadAllText(Path.Combine(info.RootDirectory.ToString(), "BravovikUp/" + FileSystem.userFolder + 
            "/.BravovikUpConfig/BravovikUp.conf")));
        }

        /// <summary>
        /// Starts a background backup when it is forced, or when the last scheduled backup date is
        /// later than the lastStart stored on the drive. BackupOnExternalDevice writes lastStart
        /// before copying, so even a failed run suppresses retries until the next scheduled date
        /// unless forced. Failures to read the config are logged, and no backup starts.
        /// </summary>
        private void CheckForBackupRequired(DriveInfo driveInfo, bool autoUpdate, bool forceBackup = false)
        {
            try
            {
                currentDriveConfig = GetExternalDeviceConfiguration(driveInfo);


                // Example: a last scheduled date of 10:00 and a stored lastStart of 09:00 the same
                // day gives true and a backup; a lastStart of 10:30 gives false and only a log
                // line.
                if (forceBackup ||
                    IntervallData.GetLastScheduledBackupDate() > currentDriveConfig.lastStart)
                {
                    BravovikLogger.log.Info("DeviceController > CheckForBackupRequired: Time for Backup!");

                        //backup is needed
                        Task backupdevice_task = new Task
                            (() => {
                                // Exceptions from the backup are logged and the drive's entry is
                                // removed, so a crashed run is not left in runningDeviceBackups.
                                try
                                {
                                    // Blocking on the async backup inside the task body means
                                    // backupTask completes only when the whole backup is done.
                                    BackupOnExternalDevice(driveInfo).GetAwaiter().GetResult();
                                }
                                catch (Exception ex)
                                {
                                    BravovikClassStatics.errorController.AddErrorLog("BackupOnExternalDevice > ", ex, true);
                                    runningDeviceBackups.Remove(driveInfo);
                                }
                            }
                        );

                    // An existing entry is reused, so its counters and backupFailed flag carry
                    // over into the new run; the entry must exist before Start because
                    // BackupOnExternalDevice indexes it directly.
                    if(runningDeviceBackups.ContainsKey(driveInfo) == false)
                    {
                        runningDeviceBackups[driveInfo] = new RunningDeviceBackupInfo();
                    }
                        runningDeviceBackups[driveInfo].backupTask = backupdevice_task;
                        backupdevice_task.Start();
                        
                }
                else
                {
                    BravovikLogger.log.Info("DeviceController > CheckForBackupRequired: " +
                                         "Time not passed!");
                }

            }
            catch (Exception e)
            {
                BravovikClassStatics.errorController.AddErrorLog("CheckForBackupRequired > ", e, true);
            }
        }

        /// <summary>
        /// Deletes the versions folder, then the stored tree's version, then the last segment of
        /// the active folder path; for active folder C:\data\Docs and stored version 3 that ends in
        /// .BravovikUpVersions/active name/3/Docs. A message box shows the path first and blocks
        /// until it is dismissed, and a missing folder is only logged.
        /// </summary>
        private static void DeleteLastBackupFolder(DriveInfo driveInfo)
        {
            CloudFileTree oldTree = ReadTreeFromExternalDevice(driveInfo);
            Uri uri = new Uri(Config.GetActiveBackupFolderPath());
            string externalDeviceBackupPath = GetBackupFolder(driveInfo, true);
            string versionFolderToDelete
                = externalDeviceBackupPath
                    + "/" + oldTree.version + "/" + uri.Segments[uri.Segments.Length - 1];
            MessageBox.Show("delete backup folder " + versionFolderToDelete);
            if (Directory.Exists(versionFolderToDelete))
                Directory.Delete(versionFolderToDelete, true);
            else
                BravovikLogger.log.Info("DeviceController > DeleteLastBackupFolder: "
                + "cant delete last device backup");

        }

        /// <summary>
        /// For drive E:\ and user folder u, this returns E:\BravovikUp/u/ with a trailing slash, or
        /// with versionsFolder set E:\BravovikUp/u/.BravovikUpVersions/active name without one.
        /// BackupOnExternalDevice relies on the trailing slash when it appends a folder name, and
        /// on its absence when it adds a slash and the version.
        /// </summary>
        private static string GetBackupFolder(DriveInfo driveInfo, bool versionsFolder = false)
        {
            string userFolder = FileSystem.userFolder;
            ReadTreeFromExternalDevice(driveInfo);
            string externalDeviceBackupPath = Path.Combine(driveInfo.RootDirectory.ToString(), "BravovikUp/" + userFolder + "/" +
            (versionsFolder ? ".BravovikUpVersions" + "/" + Config.GetActiveBackupFolderName() + "": ""));

            return externalDeviceBackupPath;
        }

        /// <summary>
        /// Runs one device backup for a drive whose entry already exists in runningDeviceBackups.
        /// It records the start on the drive and fails early when space is short. It then diffs the
        /// drive's stored tree against the active folder and applies the diff to the mirror and to
        /// a new version folder.
        /// </summary>
        public async Task BackupOnExternalDevice(DriveInfo driveInfo)
        {
            currentDriveConfig = GetExternalDeviceConfiguration(driveInfo);
            emptyDiffTree = false;
            fileCopyFailed = false;

            // lastStart is stored before any work, while timestamp keeps its old value until the
            // run succeeds.
            currentDriveConfig.lastStart = DateTime.Now;
            // Folders are created first, so the config write below has its directory.
            CreateDeviceDirectories(driveInfo);
            WriteConfigFileOnDevice(driveInfo, currentDriveConfig.timestamp, currentDriveConfig.lastStart);

            // The size of the whole active folder is used rather than the size of the changes, so
            // even a small diff can fail on space.
            long totalBackupSize = await ComputeTotalSizeOfAllBackupFolders();
            runningDeviceBackups[driveInfo].totalBackupSize = totalBackupSize;

            // The drive's free space must cover the whole folder size.
            if (runningDeviceBackups[driveInfo].totalBackupSize > driveInfo.TotalFreeSpace)
            {
                BravovikLogger.log.Info("DeviceController.BackupOnExternalDevice > " +
                                     "not enough free space on external device");
                // backupFailed skips the diff and the final config write, but the folders below
                // are still created.
                runningDeviceBackups[driveInfo].backupFailed = true;
            }
            else if (runningDeviceBackups[driveInfo].totalBackupSize / 1000000000.0
                     > ((CompanyData.compData.StorageSize - (CompanyData.occupiedSpace /
                                                             Program.backupController.StorageRedundancyDivisor))))
            {
                // This branch is taken when the size divided by 1,000,000,000 exceeds StorageSize
                // minus occupiedSpace over StorageRedundancyDivisor. Example: 5,000,000,000 bytes
                // gives 5.0, and StorageSize 100, occupiedSpace 180 and divisor 2 give 100 minus
                // 90, which is 10; since 5.0 > 10 is false, this branch is skipped.
                BravovikLogger.log.Info("DeviceController.BackupOnExternalDevice > " +
                                     "not enough free space on cloud");
                runningDeviceBackups[driveInfo].backupFailed = true;
            }

            // Makes sure BravovikUp exists even when the run has already failed, before the backup
            // and version folders are made.
            Directory.CreateDirectory(Path.Combine(driveInfo.RootDirectory.ToString(), "BravovikUp"));

            // backupFolder ends with a slash and versionsFolder does not, as GetBackupFolder
            // builds them.
            string backupFolder = GetBackupFolder(driveInfo);
            string versionsFolder = GetBackupFolder(driveInfo, true);

            FileSystem.CreateDirectory(backupFolder, false);
            FileSystem.CreateDirectory(versionsFolder, false);


            string sourcePath = Config.GetActiveBackupFolderPath();


            // A failed space check, or a cancel flag already set, skips the whole diff and copy
            // step.
            if (runningDeviceBackups[driveInfo].backupFailed == false && deviceUpdateCanceled == false )
            {
                // every time we run a device backup, we need to create a new version
                CloudFileTree oldBackupTree = ReadTreeFromExternalDevice(driveInfo);
                // A snapshot of the active folder as it is now; it becomes the drive's stored tree
                // only if the walk succeeds.
                CloudFileTree newBackupTree = CloudFileTree.CreateTreeFromPath(sourcePath);
                // A null difference sets emptyDiffTree and skips the walk, yet the new tree is
                // still written with the next version number.
                CloudFileTree treeDif = oldBackupTree.GetDifferenceTree(newBackupTree);
                newBackupTree.ID = oldBackupTree.ID;
                // Each run numbers its tree one above the stored tree, so stored version 4 gives
                // 5, which is also the folder name under the versions directory.
                newBackupTree.version = (oldBackupTree.version + 1 );
                var thisVersion = newBackupTree.version;
                newBackupTree.lastChange = DateTime.Now;
                DeviceBackupKey bkey
                    = new DeviceBackupKey(FileSystem.userFolder, sourcePath, thisVersion);
                // If this user, source path and version is already recorded by this instance, the
                // method returns here, before the final config write and before the drive's entry
                // is removed from runningDeviceBackups.
                if (!deviceBackupVersions.ContainsKey(bkey))
                {
                    deviceBackupVersions[bkey] = newBackupTree;
                }
                else
                {
                    BravovikLogger.log.Info("DeviceController.BackupOnExternalDevice > "
                    +"backupversion already exists");
                    return;
                }

                Uri uri = new Uri(sourcePath);

                // Uri.Segments gives the last folder name still percent-escaped, for example
                // My%20Docs for C:\My Docs, and ProcessFile and ProcessFolder unescape the
                // combined paths. With backupFolder E:\BravovikUp/u/ and segment Docs, this gives
                // E:\BravovikUp/u/Docs/.
                string destinationFolder
                    = backupFolder + uri.Segments[uri.Segments.Length - 1] + "/";

                // this is the first versions folder
                string versionsBackupFolder
                    = versionsFolder + "/" + thisVersion + "/" + uri.Segments[uri.Segments.Length - 1];

                // create the new version folder
                FileSystem.CreateDirectory(versionsFolder + "/" + thisVersion, false);

                // The mirror and this version's folder are created even when the diff turns out to
                // be empty.
                FileSystem.CreateDirectory(destinationFolder, false);
                FileSystem.CreateDirectory(versionsBackupFolder, false);

                if (treeDif != null)
                {
                    // Counts one extra file and records a zero-byte step before the walk, so later
                    // average rates divide by the processed files plus one.
                    runningDeviceBackups[driveInfo].fileCount++;
                    runningDeviceBackups[driveInfo] = UpdateRemainingBackupTime(0,
                                                                                runningDeviceBackups[driveInfo].totalBackupSize,
                                                                                lastFileTime,
                                                                                runningDeviceBackups[driveInfo]
                                                                                );

                    // Starts at the diff root with an empty relative path; each level appends the
                    // child's name.
                    RecursiveProcessTreeNode(driveInfo, treeDif.root, "", sourcePath, destinationFolder, versionsBackupFolder);
                }
                else
                    emptyDiffTree = true;

                // The new tree is written only when the walk was not aborted and no copy failed;
                // else the next run takes this version number again.
                if (runningDeviceBackups[driveInfo].backupFailed == false && fileCopyFailed == false)
                    BackupTreeOnExternalDevice(driveInfo, newBackupTree);
                else
                    deviceBackupVersions.Remove(bkey);
            }

            // fileCopyFailed does not block this step, so a run with failed copies still sets
            // timestamp to its start time, while the stored tree stays at the old version.
            if (runningDeviceBackups[driveInfo].backupFailed == false && deviceUpdateCanceled == false)
            {
                // Both fields take this run's start time.
                WriteConfigFileOnDevice(driveInfo, currentDriveConfig.lastStart,
                    currentDriveConfig.lastStart);

                WriteTreeHashMap(driveInfo);
            }
            else
            {
                BravovikLogger.log.Info("DeviceController.BackupOnExternalDevice > " +
                                     "device backup not completed => keep the old bravovikBackup.conf on device");
            }

            // The entry is dropped on every path that reaches here, including failed and canceled
            // runs.
            runningDeviceBackups.Remove(driveInfo);
        }

        /// <summary>
        /// Walks the difference tree depth-first, handling each folder before its children, so its
        /// mirror and version folders exist before files are copied into them. Only File and Folder
        /// children are processed; other node types are neither handled nor descended into.
        /// </summary>
        public void RecursiveProcessTreeNode(DriveInfo driveInfo, BravovikTreeNode node,
            string path,
            string sourceFolder, string destinationFolder, string versionsFolder)
        {
            foreach (BravovikTreeNode child in node.children)
            {
                // Pausing blocks this backup thread in 500 ms sleeps, and because the flag is
                // static, every running walk pauses at once.
                while (pause)
                    System.Threading.Thread.Sleep(500);

                // The return leaves only this level, but every enclosing level checks the same
                // flag at its next child, so a failure unwinds the whole walk.
                if(runningDeviceBackups[driveInfo].backupFailed)
                    return;

                // handle file or directory here..
                if (child.type == BravovikTreeNodeType.File)
                {
                    string newPath = Path.Combine(path, child.name);
                    ProcessFile(driveInfo, child, newPath, sourceFolder, destinationFolder, versionsFolder);

                }
                else if (child.type == BravovikTreeNodeType.Folder)
                {
                    string newPath = Path.Combine(path, child.name);
                    ProcessFolder(driveInfo, child, newPath, sourceFolder, destinationFolder, versionsFolder);

                    RecursiveProcessTreeNode(driveInfo, child, newPath, sourceFolder,
                        destinationFolder, versionsFolder);
                }
            }
        }

        /// <summary>
        /// Creates folders according to the node's diff mark: changed creates both the mirror and
        /// the version folder, deleted only the version folder and leaves the mirror folder in
        /// place, and created only the mirror folder. A node marked nochange creates nothing,
        /// though the walk still descends into it. Errors are logged and do not set fileCopyFailed.
        /// </summary>
        public void ProcessFolder(DriveInfo driveInfo, BravovikTreeNode node, string path, string sourceFolder,
            string destinationFolder, string versionsFolder)
        {
            try
            {
                // Unescaping undoes the percent-escaping carried in from Uri.Segments, so
                // My%20Docs becomes My Docs.
                string destination = Uri.UnescapeDataString(Path.Combine(destinationFolder, path));
                string versions = Uri.UnescapeDataString(Path.Combine(versionsFolder, path));

                switch (node.lastDifference)
                {
                    case BravovikTreeNodeChangeType.changed:
                        FileSystem.CreateDirectory(destination, false);
                        FileSystem.CreateDirectory(versions, false);
                        break;
                    case BravovikTreeNodeChangeType.deleted:
                        FileSystem.CreateDirectory(versions, false);
                        break;
                    case BravovikTreeNodeChangeType.created:
                        FileSystem.CreateDirectory(destination, false);
                        break;
                }
            }
            catch (Exception e)
            {
                BravovikClassStatics.errorController.AddErrorLog("DeviceController.ProcessFolder > ", e, true);
            }
        }

        /// <summary>
        /// Applies one file's diff mark to the mirror and version folders, then updates progress. A
        /// created or changed file larger than the drive's free space marks the whole backup failed
        /// and returns without copying.
        /// </summary>
        public void ProcessFile(DriveInfo driveInfo, BravovikTreeNode node,
            string path, string sourceFolder, string destinationFolder, string versionsFolder)
        {
            try
            {
                string source = Uri.UnescapeDataString(Path.Combine(sourceFolder, path));
                string destination = Uri.UnescapeDataString(Path.Combine(destinationFolder, path));
                string versions = Uri.UnescapeDataString(Path.Combine(versionsFolder, path));

                long fileLength = 0;

                lastFileTime = DateTime.Now;

                if (node.lastDifference !=
                    BravovikTreeNodeChangeType.deleted)
                {
                    FileInfo sourceFileInfo = new FileInfo(source);
                    fileLength = sourceFileInfo.Length;
                    if (fileLength > driveInfo.TotalFreeSpace)
                    {
                        BravovikLogger.log.Info("DeviceController.ProcessFile > " +
                                             "not enough free space on external device for the current file");
                        runningDeviceBackups[driveInfo].backupFailed = true;
                        return;
                    }
                }

                // For changed, the old mirror copy must be saved to the version folder before the
                // new source overwrites it; swapping these two copies would store the new content
                // as the old version.
                switch (node.lastDifference)
                {
                    case BravovikTreeNodeChangeType.changed:
                        // copy the old file to the device version folder
                        FileSystem.CopyFile(destination, versions);
                        // take the new file to the device folder
                        FileSystem.CopyFile(source, destination);
                        break;
                    // A deleted file is kept in the version folder and then removed from the
                    // mirror.
                    case BravovikTreeNodeChangeType.deleted:
                        FileSystem.CopyFile(destination, versions);
                        FileSystem.DeleteFile(destination);
                        break;
                    case BravovikTreeNodeChangeType.created:
                        FileSystem.CopyFile(source, destination);
                        break;
                }

                // Deleted files add no progress, which matches totalBackupSize, since it only
                // counts files still present in the source folder.
                if (node.lastDifference != BravovikTreeNodeChangeType.deleted)
                {
                    runningDeviceBackups[driveInfo].fileCount++;
                    runningDeviceBackups[driveInfo] = UpdateRemainingBackupTime(fileLength,
                                                                                runningDeviceBackups[driveInfo].totalBackupSize,
                                                                                lastFileTime,
                                                                                runningDeviceBackups[driveInfo]
                                                                                );
                }
            }
            catch (Exception e)
            {
                BravovikClassStatics.errorController.AddErrorLog("DeviceController.ProcessFile > ", e, true);
                // A failed step on a deleted file is only logged; any other failure sets
                // fileCopyFailed, and the walk continues with the next node.
                if (node.lastDifference != BravovikTreeNodeChangeType.deleted)
                    fileCopyFailed = true;
            }
        }

        /// <summary>
        /// Sets the static flag, so it affects every instance and every running walk.
        /// </summary>
        public void TogglePauseBackup(bool isPaused)
        {
            pause = isPaused;
        }
        /// <summary>
        /// Updates progress after one file. The rate is bytes per tick since lastFileTime, the
        /// average rate is the running sum divided by fileCount, and the remaining time is
        /// remaining bytes over that average, converted from ticks to seconds. Example: 10,000,000
        /// bytes in one second (10,000,000 ticks) is 1 byte per tick. With fileCount 2 and an
        /// earlier zero rate, the average is 0.5. With a 100,000,000 total and 10,000,000 done,
        /// percentage is 0.1 and remaining is 90,000,000 / 0.5 / 10,000,000 = 18 seconds.
        /// </summary>
        private static RunningDeviceBackupInfo UpdateRemainingBackupTime(long currentFileSize,
            long totalBackupSize, DateTime lastFileTime,
            RunningDeviceBackupInfo currentDeviceBackupInfo)
        {
            TimeSpan elapsedTime = DateTime.Now - lastFileTime;
            int elapsedTicks = (int)elapsedTime.Ticks;
            // A file finished within the same tick returns early and adds nothing to
            // proceededBackupSize.
            if (elapsedTicks == 0) 
                return currentDeviceBackupInfo; //avoid divide by 0
            double currentRate = (double)currentFileSize / (double)elapsedTicks;


            currentDeviceBackupInfo.proceededBackupSize += currentFileSize;

            // percentage is a fraction from 0 to 1; with a zero total, the double division gives
            // NaN or infinity rather than throwing.
            currentDeviceBackupInfo.percentage =
                currentDeviceBackupInfo.proceededBackupSize / (double)totalBackupSize;

            currentDeviceBackupInfo.backupRateSum += currentRate;
            currentDeviceBackupInfo.backupRate =
                currentDeviceBackupInfo.backupRateSum / (double)currentDeviceBackupInfo.fileCount;
            
            // Zero-byte steps, such as the one before the walk, leave remainingTime unchanged.
            if (currentFileSize != 0)
            {

                currentDeviceBackupInfo.remainingTime =
                    (double)totalBackupSize - (double)currentDeviceBackupInfo.proceededBackupSize;

                // When no bytes remain, remainingTime stays 0 and the division is skipped.
                if (currentDeviceBackupInfo.remainingTime != 0
                    && currentFileSize != 0) // from ticks to seconds
                    currentDeviceBackupInfo.remainingTime =
                        currentDeviceBackupInfo.remainingTime / currentDeviceBackupInfo.backupRate / 10000000.0;
            }
            return currentDeviceBackupInfo;
        }

        /// <summary>
        /// The drive that holds the framework is the system drive: "C:\" when Windows runs from C, "/" under
        /// Mono (where Environment.SystemDirectory is empty).
        /// </summary>
        private static bool CheckDeviceOperatingSystem(DriveInfo driveInfo)
        {
            // The check is an exact string match between the framework assembly's path root and
            // the drive root.
            return Path.GetPathRoot(typeof(object).Assembly.Location) == driveInfo.RootDirectory.ToString();
        }
    }
}
