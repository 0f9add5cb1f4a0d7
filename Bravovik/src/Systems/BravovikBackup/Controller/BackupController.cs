/*
 * Runs folder backups to the cloud, restores, deletes and cancels them, and starts backups on a
 * schedule. StartFolderBackup compares the saved local tree with a fresh scan and uploads the
 * changed files. FinishBackup then runs, either directly or through the task manager's
 * backupFinished event, and commits the new tree version locally and in the cloud root. oldtree,
 * newtree and difftree carry state from StartFolderBackup to FinishBackup; CancelBackup clears
 * difftree so nothing is committed. A Windows Forms timer calls CheckBackupDate, which starts the
 * backup that is due and sets the timer for the next one.
 */
using RallaVan.AlphaCloudApi;
using RallaVan.AlphaCloudApi.AlphaStructures;
using Newtonsoft.Json;
using Bravovik.Shared.Core.Cloud;
using Bravovik.Shared.Core.DataStructures.CloudStructures;
using Bravovik.Shared.Core.DataStructures.SubStructures;
using Bravovik.Shared.Core.DataStructures.Enums;
using Bravovik.Shared.Core.ErrorManagement;
using Bravovik.Shared.Core.Statics;
using Bravovik.Shared.Core.TaskManagement;
using Bravovik.Shared.ServerApi.Exceptions;
using Bravovik.Shared.ServerApi.Structures;
using Bravovik.Systems.Core.General;
using Bravovik.Systems.BravovikBackup.Configuration;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.Systems.SystemFunctions;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using static Bravovik.Shared.ServerApi.Authentication;

namespace Bravovik.Systems.BravovikBackup.Controller
{
    public class BackupController
    {
        #region Variables

        /// <summary>
        /// CheckBackupDate starts an automatic backup only while this is CloudInactive.
        /// CancelBackup uses CloudCancelled to ignore repeated calls.
        /// </summary>
        public BackupStatusEnum BackupStatus { get; set; }
        /// <summary>
        /// CancelBackup polls this flag once a second and does not go on until it is false.
        /// </summary>
        public bool taskIsRunning = false;
        /// <summary>
        /// Reset at the start of each StartFolderBackup run. Set to true when the scan found no
        /// changes.
        /// </summary>
        public bool emptyDiffTree = false;

        /// <summary>
        /// Windows Forms timer, so CheckBackupDate runs on the UI thread. Its interval is set again
        /// on every tick by SetBackupTimer.
        /// </summary>
        private Timer backupTimer = new Timer();
        /// <summary>
        /// Start time of the current backup run. It becomes the new tree's lastChange and is saved
        /// as the last backup date, which CheckBackupDate compares with the scheduled time.
        /// </summary>
        private DateTime updateTimestamp;
        /// <summary>
        /// Chunks uploaded in the current run. CancelBackup deletes them from the clouds, and
        /// FinishBackup clears the list after a run.
        /// </summary>
        public List<ChunkReference> finishedChunks = new List<ChunkReference>();

        private CloudFileTree oldtree;
        private CloudFileTree difftree;
        private CloudFileTree newtree;

        /// <summary>
        /// -1 means the size is not known. CheckBackupDate starts no automatic backup until this is
        /// zero or more.
        /// </summary>
        public long actualBackupFolderSize = -1;
        /// <summary>
        /// Excludes time spent paused, because TogglePauseBackup stops and restarts the stopwatch.
        /// </summary>
        public float ElapsedTimeInSeconds
        {
            get
            {
                return stopwatch.ElapsedMilliseconds / 1000f;
            }
        }

        /// <summary>
        /// Always 1, so any size multiplied by it stays the same.
        /// </summary>
        public double FolderRedundancyFactor
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// With n clouds this gives n/(n-1). For example, 3 clouds give 1.5 and 4 give about 1.33.
        /// A missing manager or a single cloud gives 1, which also avoids dividing by zero. The
        /// 1.0f keeps the division in floating point.
        /// </summary>
        public float StorageRedundancyDivisor
        {
            get
            {
                if (BravovikClassStatics.cloudmanager == null || BravovikClassStatics.cloudmanager.NumClouds <= 1)
                {
                    return 1;
                }
                return BravovikClassStatics.cloudmanager.NumClouds / (BravovikClassStatics.cloudmanager.NumClouds - 1.0f);
            }
        }
        public bool HasRootKeys { get; private set; }
        private System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
        #endregion

        #region constructors
        /// <summary>
        /// If root keys are missing or cannot be read, the import view opens instead of failing.
        /// The constructor also subscribes to a fresh task manager's finish events and starts the
        /// timer at its default interval. The timer's first tick sets the real interval.
        /// </summary>
        public BackupController()
        {
            HasRootKeys = BravovikDataStatics.RootKeysAvailable();
            if (HasRootKeys)
            {
                try
                {
                    BravovikDataStatics.ReadRootKeys();

                }
                catch (Exception)
                {
                    GeneralPage.OpenNewView(ViewEnum.importRootKeys);
                }
            }
            else
            {
                GeneralPage.OpenNewView(ViewEnum.importRootKeys);
            }

            // The task manager of an earlier login stops, or its timer would take this one's finished events.
            BravovikClassStatics.taskmanager?.workingTimer.Dispose();
            BravovikClassStatics.taskmanager = new TaskManager();

            // These handlers are how FinishBackup and FinishRecovery run after asynchronous
            // uploads or downloads.
            BravovikClassStatics.taskmanager.backupFinished += FinishBackup;
            BravovikClassStatics.taskmanager.recoveryFinished += FinishRecovery;

            Config.LoadBackupIntervallDataFile();

            backupTimer.Tick += new System.EventHandler(CheckBackupDate);
            backupTimer.Start();
        }
        #endregion
        #region Cloudmanager
        /// <summary>
        /// LogIntoClouds is handed over as the callback that receives the cloud list.
        /// </summary>
        public void InitCloudmanager()
        {
            BravovikClassStatics.cloudmanager = new CloudManager(LogIntoClouds, SessionData.tokenList);
        }
        #endregion

        #region Root
        /// <summary>
        /// Polls every 500 ms with no timeout, so it returns only once rootKeys has been set.
        /// </summary>
        public async System.Threading.Tasks.Task WaitForRootKeys()
        {
            while (BravovikDataStatics.rootKeys == null)
            {
                await System.Threading.Tasks.Task.Delay(500);
            }
        }

        #endregion

        #region Backup Common

        /// <summary>
        /// Starts the space calculation on one task. A second task reads the figure twice, 150 and
        /// 300 seconds later, and stores it divided by 1,000,000,000. Neither task is awaited, so
        /// the method returns at once.
        /// </summary>
        public void UpdateOccupiedSpace()
        {
            Task t = new Task(() =>
            {
                CalculateOccupiedSpace();
            });
            t.Start();

            Task getSpace = new Task(() =>
            {
                System.Threading.Thread.Sleep(150000);
                CompanyData.occupiedSpace = GetOccupiedSpace() / 1000000000.0f;
                System.Threading.Thread.Sleep(150000);
                CompanyData.occupiedSpace = GetOccupiedSpace() / 1000000000.0f;
            });
            getSpace.Start();
        }

        #endregion

        #region Backup Full
        /// <summary>
        /// Sets CloudActive before StartFolderBackup returns. StartFolderBackup is async void and
        /// is not awaited, so the drive check runs while the backup may still be going.
        /// </summary>
        public async System.Threading.Tasks.Task StartFullBackup()
        {
            BackupStatus = BackupStatusEnum.CloudActive;
            StartFolderBackup(Config.GetActiveBackupFolderPath());
            Program.deviceController.CheckDrives(false);
        }
        #endregion
        #region Backup Folder
        /// <summary>
        /// An empty path returns before the stopwatch or the tree state is touched.
        /// </summary>
        public async void StartFolderBackup(string path)
        {
            emptyDiffTree = false;
            if (string.IsNullOrEmpty(path))
            {
                return;
            }

            BravovikLogger.log.Info("Starte Backup für " + path);
            stopwatch.Reset();
            stopwatch.Start();
            updateTimestamp = DateTime.Now;
            bool uploadStarted = false;

            try
            {
                // If the saved tree cannot be read, the run goes on against a fresh empty tree, so
                // the whole folder counts as new.
                oldtree = CloudFileTree.GetTreeFromJson(FileSystem.ReadTextFromLocalAppData(Config.treepath));
            }
            catch (Exception e)
            {
                BravovikClassStatics.errorController.AddErrorLog("Fehler beim Laden des alten Backuptrees > ", e);
                oldtree = new CloudFileTree();
                oldtree.Create("");
            }

            newtree = CloudFileTree.CreateTreeFromPath(path);
            // The new scan keeps the old tree's ID and takes the next version number. For example,
            // old version 4 gives version 5.
            newtree.ID = oldtree.ID;
            newtree.version = oldtree.version + 1;
            newtree.lastChange = updateTimestamp;

            // The tree ID must already be registered in the cloud root, otherwise the run stops
            // with an error and nothing is uploaded.
            if (!BravovikDataStatics.cloudRoot.TreeIdExists(newtree.ID))
            {
                BackupStatus = BackupStatusEnum.CloudInactive;
                ErrorData errorData = new ErrorData
                {
                    code = 123,
                    displayMessage = "Es gab ein Problem beim Starten des Backups.",
                    level = ErrorLevel.Error,
                    reportMessage = "NewtreeId existierte nicht im TreeDict der CloudRoot. Backup konnte nicht durchgeführt werden."
                };
                BravovikClassStatics.errorController.Add(errorData);
                BravovikClassStatics.Invalidater.Invoke();
                return;
            }
            difftree = oldtree.GetDifferenceTree(newtree);

            //dif tree is empty
            if (difftree == null || difftree.root == null || difftree.root.lastDifference == BravovikTreeNodeChangeType.nochange)
            {
                emptyDiffTree = true;
                BravovikLogger.log.Info("no changes found");
            }
            else
            {
                BravovikLogger.log.Info("changes found");
                string diffTreeString = difftree.DebugGetTextualTree();
                BravovikLogger.log.Debug(diffTreeString);
                // When this returns true, FinishBackup is left to the task manager's
                // backupFinished event. When it returns false, FinishBackup runs directly at the
                // end of this method.
                uploadStarted = difftree.UploadChangedFiles(path);
                newtree.prevRef = oldtree.thisRef;
                // The chunk count for the tree's own upload is derived from the JSON length,
                // measured before thisRef is assigned.
                long size = newtree.GetTreeAsJSON().Length;
                // Each version gets a random reference ID, a random 32-byte key and 16-byte IV,
                // and a random chunk list.
                newtree.thisRef = new BravovikTreeReference
                {
                    ID = Shared.Core.Helpers.RandomFunctions.GenerateRandom16BytesString(),
                    treeInfo = new Shared.Core.DataStructures.CloudStructures.DataKeyPackage
                    {
                        DataKey = Shared.Core.Helpers.RandomFunctions.GenerateRandom32Bytes(),
                        DataIv = Shared.Core.Helpers.RandomFunctions.GenerateRandom16Bytes(),
                        Chunks = ChunkReference.GetRandomChunkReferenceList(Shared.Core.Helpers.ChunkFunctions.GenerateChunkNumberForFileSize(size))
                    }
                };

                // Links the versions both ways: the new tree points back to the old one and the
                // old one forward. The old tree is uploaded again in FinishBackup so the cloud
                // copy holds this forward link.
                oldtree.nextRef = newtree.thisRef;
            }

            if (!uploadStarted)
            {
                // Covers both an empty diff and an upload that did not start.
                FinishBackup();
            }
        }

        private async void FinishBackup()
        {
            // Commits only if a non-empty diff is still set. CancelBackup clears difftree, so a
            // cancelled run skips this block.
            if (difftree != null && difftree.root != null && difftree.root.lastDifference != BravovikTreeNodeChangeType.nochange)
            {
                // The first version has no reference of its own, so there is no earlier cloud copy
                // to replace.
                if (oldtree.thisRef != null)
                {
                    string uploadName = "upload_oldtree";
                    FileSystem.WriteTextToTemp(uploadName, oldtree.GetTreeAsJSON());

                    BravovikClassStatics.taskmanager.AddTask(new TaskData(TaskType.Upload, oldtree.thisRef.treeInfo, Path.Combine(FileSystem.GetAppDataPath(true), uploadName), true));
                }
                // Written locally before the upload task is queued, because that task reads the
                // file from this local path.
                FileSystem.WriteTextToLocalAppData(Config.treepath, newtree.GetTreeAsJSON());

                BravovikClassStatics.taskmanager.AddTask(new TaskData(TaskType.Upload, newtree.thisRef.treeInfo, Path.Combine(FileSystem.GetAppDataPath(false), Config.treepath), false));

                UpdateOccupiedSpace();

                if (actualBackupFolderSize != -1)
                {
                    // Adds an estimate right away, before the delayed refresh. For example,
                    // 1,800,000,000 gives 1,800,000,000 / 900,000,000 = 2.0.
                    CompanyData.occupiedSpace += actualBackupFolderSize / (900.0f * 1000000);
                }

                try
                {

                    // Stores clones so that clearing newtree below does not affect the dictionary
                    // or the cache.
                    BravovikDataStatics.cloudRoot.UpdateTreeInDictionary(newtree.ID, (BravovikTreeReference)newtree.thisRef.Clone());

                    BravovikDataStatics.bravovikTreeCache.AddTree((CloudFileTree)newtree.Clone());
                    FileSystem.DeleteFileFromLocalAppData(Config.cloudroot);
                    FileSystem.WriteTextToLocalAppData(Config.cloudroot, BravovikDataStatics.cloudRoot.GetRootAsJSON());
                    BravovikDataStatics.cloudRoot.Version++;
                    newtree = null;
                    oldtree = null;
                    difftree = null;
                }
                catch (Exception e)
                {
                    // Not awaited. It deletes the chunks uploaded in this run while the error is
                    // reported.
                    CancelBackup();

                    ErrorData ed = new ErrorData
                    {
                        code = 123,
                        displayMessage = "Es ist ein Fehler beim Backup aufgetreten. Alle Dateien werden wieder aus der Cloud gelöscht.",
                        level = ErrorLevel.Error,
                        reportMessage = e.Message,
                        stackTrace = e.StackTrace,
                        innerException = e.InnerException
                    };
                    BravovikClassStatics.errorController.Add(ed);
                    BravovikClassStatics.Invalidater.Invoke();
                }
            }
            stopwatch.Stop();
            // Truncated to whole seconds. For example, 125,900 ms is logged as 00:02:05.
            TimeSpan ts = new TimeSpan(0, 0, 0, (int)(stopwatch.ElapsedMilliseconds / 1000));
            BravovikLogger.log.Info("Dauer: " + ts);
            // Saved even when nothing changed, so CheckBackupDate treats this scheduled slot as
            // done.
            Config.SaveLastBackupDateFile(updateTimestamp);

            BackupStatus = BackupStatusEnum.CloudInactive;

            try
            {
                await BravovikDataStatics.cloudRoot.StartCloudRootVerification(BravovikDataStatics.rootKeys, Config.cloudroot, Config.temproot);
            }
            catch (NoInternetConnectionException e)
            {
                // The NoInternet flag and the callback let the error page retry the cloud root
                // verification.
                var pageData = new ErrorData
                {
                    code = e.HResult,
                    flags = ErrorFlags.NoInternet,
                    function = CallbackFunctionsEnum.NoInternetCloudRootVerification,
                    level = ErrorLevel.Error,
                    displayMessage = e.DisplayMessage,
                    reportMessage = e.Message,
                    stackTrace = e.StackTrace,
                    innerException = e.InnerException
                };
                BravovikClassStatics.errorController.Add(pageData);
                BravovikClassStatics.Invalidater.Invoke();
            }
            catch (Exception e)
            {
                BravovikClassStatics.errorController.AddErrorLog(e);
            }

            // Clears the list on Program.backupController, and removes the file of leftover
            // chunks, after every run.
            Program.backupController.finishedChunks.Clear();
            if (FileSystem.ExistsInLocalAppData(Config.failedChunksFilePath))
            {
                FileSystem.DeleteFileFromLocalAppData(Config.failedChunksFilePath);
            }
        }
        #endregion
        #region Restore
        /// <summary>
        /// A tree with no children finishes at once. Otherwise FinishRecovery runs later through
        /// the recoveryFinished event.
        /// </summary>
        public async void RestoreFullBackup(CloudFileTree tree, string recoveryPath)
        {
            BackupStatus = BackupStatusEnum.CloudActive;

            stopwatch.Reset();
            stopwatch.Start();

            if (tree.root.children.Count == 0)
            {
                FinishRecovery();
            }
            else
            {
                tree.DownloadFullTreeToPath(recoveryPath);
            }
        }
        private void FinishRecovery()
        {
            stopwatch.Stop();
            BackupStatus = BackupStatusEnum.CloudInactive;
        }
        #endregion



        /// <summary>
        /// true and false only change a backup in the opposite state, while null toggles between
        /// active and paused. Any other status is left as it is.
        /// </summary>
        public void TogglePauseBackup(bool? pause = null)
        {
            if (pause == true && BackupStatus == BackupStatusEnum.CloudActive)
            {
                stopwatch.Stop();
                BackupStatus = BackupStatusEnum.CloudPaused;
            }
            else if (pause == false && BackupStatus == BackupStatusEnum.CloudPaused)
            {
                stopwatch.Start();
                BackupStatus = BackupStatusEnum.CloudActive;
            }
            else if (BackupStatus == BackupStatusEnum.CloudActive && pause == null)
            {
                stopwatch.Stop();
                BackupStatus = BackupStatusEnum.CloudPaused;
            }
            else if (BackupStatus == BackupStatusEnum.CloudPaused && pause == null)
            {
                stopwatch.Start();
                BackupStatus = BackupStatusEnum.CloudActive;
            }
        }

        /// <summary>
        /// The neighbouring versions are fetched before anything is deleted or removed from the
        /// cache, because DeletePermittedFiles and RemoveTree take them as arguments.
        /// </summary>
        public async void DeleteBackup(CloudFileTree delTree)
        {
            BravovikLogger.log.Debug("DeleteBackup > Start > ID: " + delTree.ID + " - Version: " + delTree.version);
            CloudFileTree nextTree = BravovikDataStatics.bravovikTreeCache.GetNextTree(delTree);
            CloudFileTree prevTree = await BravovikDataStatics.bravovikTreeCache.GetPrevTree(delTree);
            delTree.DeletePermittedFiles(nextTree, prevTree);
            BravovikDataStatics.bravovikTreeCache.RemoveTree(delTree, nextTree, prevTree);

            // Extra work is needed only when the deleted version is the one the cloud root points
            // to for this tree ID.
            if (delTree.thisRef.ID == BravovikDataStatics.cloudRoot.GetCurrentTreeReferenceId(delTree.ID))
            {
                CloudFileTree newRootTree;
                // With no versions left, the dictionary entry is cleared. An empty tree with the
                // same ID is saved locally, so the next backup starts from it under that ID.
                if (BravovikDataStatics.bravovikTreeCache.IsEmpty)
                {
                    BravovikDataStatics.cloudRoot.UpdateTreeInDictionary(delTree.ID, null);
                    newRootTree = new CloudFileTree();
                    newRootTree.Create("");
                    newRootTree.ID = delTree.ID;
                }
                else
                {
                    newRootTree = await BravovikDataStatics.bravovikTreeCache.GetNewTree();
                    BravovikDataStatics.cloudRoot.UpdateTreeInDictionary(delTree.ID, (BravovikTreeReference)newRootTree.thisRef.Clone());
                }


                FileSystem.WriteTextToLocalAppData(Config.treepath, newRootTree.GetTreeAsJSON());
                FileSystem.DeleteFileFromLocalAppData(Config.cloudroot);
                FileSystem.WriteTextToLocalAppData(Config.cloudroot, BravovikDataStatics.cloudRoot.GetRootAsJSON());
            }
            // After 60 seconds this calls UpdateOccupiedSpace, which waits again before it reads
            // the space. The method returns without waiting.
            Task getSpace = new Task(() =>
            {
                System.Threading.Thread.Sleep(60000);
                UpdateOccupiedSpace();
            });
            getSpace.Start();
        }

        #region Cancelling
        /// <summary>
        /// A second call while already cancelled returns at once. Otherwise the status stays
        /// CloudCancelled until the cleanup is done, then becomes CloudInactive.
        /// </summary>
        public async System.Threading.Tasks.Task CancelBackup()
        {
            if (BackupStatus == BackupStatusEnum.CloudCancelled)
            {
                return;
            }
            BackupStatus = BackupStatusEnum.CloudCancelled;
            // Without the difference tree, FinishBackup commits nothing when a later upload ends.
            difftree = null;
            // New tasks are stopped first; a task already running is awaited through taskIsRunning
            // before chunks are deleted.
            BravovikClassStatics.taskmanager.CancelTasks();
            if (taskIsRunning)
            {
                BravovikLogger.log.Debug("Warte auf Abbruch des laufenden Tasks.");
                while (taskIsRunning)
                {
                    await System.Threading.Tasks.Task.Delay(1000);
                }
            }
            BravovikLogger.log.Debug("Alle Tasks abgebrochen.");
            // Walks backwards so that RemoveAt(i) never shifts an index still to be visited.
            for (int i = finishedChunks.Count - 1; i >= 0; i--)
            {
                BravovikLogger.log.Debug("Lösche Chunk Nr. " + (i + 1) + ": " + finishedChunks[i].Path);
                try
                {
                    // Deletes from the folder named by the first entry of adminList. This throws
                    // if the list is empty, and the general catch below logs it.
                    FolderElement enterprisefolder = new FolderElement(CompanyData.compData.adminList[0], "");
                    BravovikClassStatics.cloudmanager.GetCloudById(finishedChunks[i].cloudID).
                        DeleteFile(
                        enterprisefolder,
                        new FileElement(finishedChunks[i].Path)
                        );
                    finishedChunks.RemoveAt(i);
                    // Saves the remaining list after each deletion, so an interrupted cleanup
                    // leaves a file with exactly the chunks still in the cloud.
                    FileSystem.WriteTextToLocalAppData(Config.failedChunksFilePath, JsonConvert.SerializeObject(finishedChunks));
                }
                catch (System.Net.WebException e)
                {
                    BravovikClassStatics.errorController.AddErrorLog("CancelBackup > Löschen fehlgeschlagen > ", e);
                    // A network failure ends the loop and keeps the rest of the chunks in the
                    // saved file. Other errors skip only this chunk, which stays in the list.
                    break;//speichern, dass man die chunks löschen muss
                }
                catch (Exception e)
                {
                    BravovikClassStatics.errorController.AddErrorLog("CancelBackup > Löschen fehlgeschlagen > ", e);
                }
            }
            if (finishedChunks.Count > 0)
            {
                BravovikLogger.log.Debug("Verbliebene Chunks: " + finishedChunks.Count);
            }
            else
            {
                // The file is deleted only when every chunk was removed; otherwise it stays for a
                // later cleanup.
                FileSystem.DeleteFileFromLocalAppData(Config.failedChunksFilePath);
            }
            BackupStatus = BackupStatusEnum.CloudInactive;
        }
        #endregion

        #region Helper

        /// <summary>
        /// Only FTP clouds are started. Dropbox is logged as fatal and every other type is left as
        /// it is.
        /// </summary>
        private void LogIntoClouds(List<AlphaCloudApi> cloudList)
        {
            foreach (var cloud in cloudList)
            {
                switch (cloud.cloud)
                {
                    case CloudType.CUSTOM_DROPBOX:
                        BravovikLogger.log.Fatal("BackupController: Dropbox is requested!?");
                        break;
                    case CloudType.CUSTOM_FTP:
                        cloud.Start();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// activate the automatic backup at a given timespan
        /// </summary>
        /// <param name="intervall"></param>
        public void SetBackupTimer(TimeSpan intervall)
        {
            // The timer stays stopped for a zero or negative interval, which is how automatic
            // backups are turned off.
            backupTimer.Stop();
            if (intervall.TotalMilliseconds > 0)
            {
                // The timer's interval is an int of milliseconds. For example, 30 days is
                // 2,592,000,000 ms, which halves to 1,296,000,000 ms. The timer then fires early,
                // and CheckBackupDate works out the remaining wait again.
                while (intervall.TotalMilliseconds > int.MaxValue)
                {
                    intervall = new TimeSpan(intervall.Ticks / 2);
                }
                backupTimer.Interval = Convert.ToInt32(intervall.TotalMilliseconds);
                backupTimer.Start();
            }
        }
        /// <summary>
        /// updates the backujptimer for automatic backups because its date is expired
        /// </summary>
        public void CheckBackupDate()
        {
            CheckBackupDate(null, null);
        }

        /// <summary>
        /// if the given date is expired then are all backups since the last backup is happened and after the given time
        /// are started and a new timespan for the next time is set
        /// </summary>
        private void CheckBackupDate(Object sender, EventArgs e)
        {
            // -1 tick means "no timer" when the interval setting is zero or less.
            TimeSpan calcTime = new TimeSpan(-1);
            //disable autobackup
            if (IntervallData.backupIntervallValue > 0)
            {
                //check time from lastBackupDateFile
                DateTime lastBackupDate = Config.LoadLastBackupDateFile();
                //calculate when was the last scheduled backup time
                DateTime scheduledBackup = IntervallData.GetLastScheduledBackupDate();
                //make a backup if oder BackupDate and calculated time does not equal
                DateTime now = DateTime.Now;
                // A saved date later than now is treated as "never backed up", so the current slot
                // counts as missed.
                if (lastBackupDate > DateTime.Now)
                {
                    //last backup was without utc => no backup
                    lastBackupDate = DateTime.MinValue;
                }
                // For example, daily at 02:00: at 01:00 the wait is 1 hour. At 09:00, with the
                // last backup from yesterday, a backup starts and the next wait runs to 02:00
                // tomorrow, about 17 hours.
                if (scheduledBackup > now)
                {
                    calcTime = scheduledBackup - DateTime.Now;
                }
                else
                {
                    if (scheduledBackup > lastBackupDate)
                    {
                        CompanyData.occupiedSpace = GetOccupiedSpace() / 1000000000.0f;
                        GeneralPage.generalPage.CheckIfLowOnSpace();
                        if (GeneralPage.generalPage.isLowOnSpace)
                        {
                            // Returns without calling SetBackupTimer, so the running timer keeps
                            // its current interval and checks again on its next tick.
                            return;
                        }
                        // All of these must hold: nothing running, clouds set up, a backup folder
                        // chosen and the folder size known. If any fails, the check repeats 15
                        // seconds later.
                        if (BackupStatus == BackupStatusEnum.CloudInactive && BravovikClassStatics.cloudmanager != null && Config.GetActiveBackupFolderPath() != null && actualBackupFolderSize >= 0)
                        {
                            Program.backupController.BackupStatus = BackupStatusEnum.CloudActive;
                            GeneralPage.OpenNewView(ViewEnum.backupProcess);
                            Task t = new Task(() =>
                            {
                                Program.backupController.StartFullBackup();
                            });
                            t.Start();
                        }
                        else
                        {
                            //start timer again in 15 seconds; person can now finish downloading rootkey and so on
                            calcTime = TimeSpan.FromSeconds(15);
                            SetBackupTimer(calcTime);
                            return;
                        }
                    }
                    // The next slot is counted from the scheduled time, not from now, so a late
                    // backup does not move the schedule.
                    scheduledBackup = AddBackupIntervall(scheduledBackup);
                    calcTime = scheduledBackup - DateTime.Now;
                }
            }
            SetBackupTimer(calcTime);
        }

        /// <summary>
        /// calculates the next timespan for a backup
        /// </summary>
        /// <param name="backupDate">from which the next timspan begins</param>
        /// <returns>calculated date for next time</returns>
        private DateTime AddBackupIntervall(DateTime backupDate)
        {
            // Weeks are counted as 7 days. AddMonths moves to the last valid day, so 31 January
            // plus one month is the end of February. An unknown type returns the date unchanged,
            // which gives a negative wait and stops the timer.
            switch (IntervallData.backupIntervalDistance)
            {
                case IntervallDistanceType.Hours:
                    backupDate = backupDate.AddHours(IntervallData.backupIntervallValue);
                    break;
                case IntervallDistanceType.Days:
                    backupDate = backupDate.AddDays(IntervallData.backupIntervallValue);
                    break;
                case IntervallDistanceType.Weeks:
                    backupDate = backupDate.AddDays(7 * IntervallData.backupIntervallValue);
                    break;
                case IntervallDistanceType.Month:
                    backupDate = backupDate.AddMonths(IntervallData.backupIntervallValue);
                    break;
            }
            return backupDate;
        }

        /// <summary>
        /// Replaces the saved tree with an empty one; the next StartFolderBackup loads it as the
        /// old tree.
        /// </summary>
        public void DebugRemoveBackuptreeFile()
        {
            FileSystem.DeleteFileFromLocalAppData(Config.treepath);
            CloudFileTree tempTree = new CloudFileTree();
            tempTree.Create("");
            FileSystem.WriteTextToLocalAppData(Config.treepath, tempTree.GetTreeAsJSON());
        }
        #endregion
    }
}
