/*
 * Runs a queue of upload, download and delete jobs for files split into chunks, where each chunk
 * is stored on the cloud named by its cloudID. A timer fires one second after construction and
 * then every 500 ms; each tick drains the queue one job at a time through ExecuteTask, which
 * dispatches on the task type. Uploads wait until the job is prepared and then send each chunk
 * file, while downloads fetch each chunk into temp and then call FinishDownload. Static counters
 * hold the expected chunks, the finished chunks and the queued bytes for progress, and are reset
 * once the queue drains without an exception. A WebException marks the manager offline and slows
 * the timer tenfold until a chunk transfer succeeds, while the Awaitable methods run one transfer
 * directly, outside the queue, and rethrow to their caller.
 */
using Ionic.Zip;
using Newtonsoft.Json;
using Bravovik.Shared.Core.DataProcessing;
using Bravovik.Shared.Core.DataStructures.CloudStructures;
using Bravovik.Shared.Core.DataStructures.SubStructures;
using Bravovik.Shared.Core.ErrorManagement;
using Bravovik.Shared.Core.Helpers;
using Bravovik.Shared.Core.Statics;
using Bravovik.Systems.Core.General;
using Bravovik.Systems.BravovikBackup.Configuration;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup;
using Bravovik.Systems.SystemFunctions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace Bravovik.Shared.Core.TaskManagement
{
    /// <summary>
    /// Each instance owns its own queue and timer, but the isWorking guard and the three progress
    /// counters are static, so every instance shares them.
    /// </summary>
    public class TaskManager
    {
        public delegate void BackupCallback();

        /// <summary>
        /// Set while a tick is draining the queue, so a timer tick that fires meanwhile returns at
        /// once and no second drain starts.
        /// </summary>
        private static bool isWorking = false;

        public Queue<TaskData> workingQueue;
        public Timer workingTimer;

        /// <summary>
        /// Sum of expected chunk units for the queued jobs, with one extra unit per job; Execute
        /// reads it after draining to decide whether a finished callback is due.
        /// </summary>
        public static ThreadSafeInt numberOfChunksInProgress = new ThreadSafeInt();
        /// <summary>
        /// Increased once per chunk transferred by UploadChunk or by the queued download loop.
        /// </summary>
        public static ThreadSafeInt numberChunksDone = new ThreadSafeInt();
        /// <summary>
        /// Bytes of the local files queued for upload, added only on the first enqueue of each job.
        /// </summary>
        public static ThreadSafeLong queueFileSizeInB = new ThreadSafeLong();

        private const int uploadSteps = 1;
        private const int downloadSteps = 1;
        /// <summary>
        /// Timer interval in milliseconds; while offline the timer runs at period * 10, that is
        /// 5000 ms.
        /// </summary>
        private int period = 500;

        public bool connected = true;

        /// <summary>
        /// Holds the type of the most recently added task and picks which callback Execute raises
        /// after a drain.
        /// </summary>
        private bool isUpload = true;

        /// <summary>
        /// Both callbacks start as empty delegates, so Execute can invoke them without a null
        /// check.
        /// </summary>
        public BackupCallback backupFinished = delegate () { };

        public BackupCallback recoveryFinished = delegate () { };

        public TaskManager()
        {
            workingQueue = new Queue<TaskData>();
            // The timer is created stopped; Change sets a first tick after 1000 ms and then one
            // every period.
            workingTimer = new Timer(Execute);
            workingTimer.Change(1000, period);
        }

        /// <summary>
        /// Records progress totals and enqueues the job; isRetry skips the totals, so a job
        /// requeued by the upload web handler is not counted twice.
        /// </summary>
        public void AddTask(TaskData data, bool isRetry = false)
        {
            if (data.taskType == TaskType.Upload)
            {
                isUpload = true;

                if (!isRetry)
                {
                    numberOfChunksInProgress.Add(data.fileInfo.Chunks.Count + 1);
                    // The stored path is URI-escaped, so it is unescaped before the local file is
                    // opened to read its length.
                    queueFileSizeInB.Add(new FileInfo(Uri.UnescapeDataString(data.path)).Length);
                }
            }
            else
            {
                isUpload = false;

                if (!isRetry)
                {
                    int countedChunks = 0;
                    if (BravovikClassStatics.cloudmanager.cloudList.Count > 1)
                    {
                        // Integer estimate of the chunks a download needs: with 3 clouds and 6
                        // chunks it counts 6 * 2 / 3 = 4, and with 5 chunks it counts 10 / 3 = 3
                        // after truncation.
                        countedChunks = (data.fileInfo.Chunks.Count * (BravovikClassStatics.cloudmanager.cloudList.Count - 1)) / BravovikClassStatics.cloudmanager.cloudList.Count;
                    }
                    else
                    {
                        // With one cloud, or none, every chunk of the file is counted.
                        countedChunks = data.fileInfo.Chunks.Count;
                    }
                    numberOfChunksInProgress.Add(countedChunks + 1);
                }
            }
            workingQueue.Enqueue(data);
        }

        public void CancelTasks()
        {
            // A fresh counter replaces the old one instead of being zeroed; a job Execute has
            // already dequeued keeps running.
            numberOfChunksInProgress = new ThreadSafeInt();
            workingQueue.Clear();
        }

        /// <summary>
        /// Nothing awaits this async void timer callback, so all failures are caught here and do
        /// not escape.
        /// </summary>
        private async void Execute(object state)
        {
            if (isWorking) return;
            isWorking = true;
            try
            {
                while (workingQueue.Count > 0)
                {
                    // Jobs run strictly one after another: each is awaited before the next is
                    // dequeued.
                    await ExecuteTask(workingQueue.Dequeue());
                }
                // A nonzero counter means tasks were added since the last reset, so an idle tick
                // with an empty queue raises no callback.
                if (numberOfChunksInProgress != 0)
                {
                    if (isUpload)
                    {
                        backupFinished();
                    }
                    else
                    {
                        recoveryFinished();
                    }
                }
                // All three counters are replaced after a full drain, so the next batch starts its
                // progress from zero.
                numberOfChunksInProgress = new ThreadSafeInt();
                numberChunksDone = new ThreadSafeInt();
                queueFileSizeInB = new ThreadSafeLong();
            }
            catch (WebException)
            {
                // Only the first failure while connected switches to slow polling; later failures
                // while offline change nothing.
                if (connected)
                {
                    connected = false;
                    workingTimer.Change(1000, period * 10);
                    BravovikClassStatics.Invalidater.Invoke();
                }
            }
            catch (Exception ex)
            {
                // Any other exception ends this drain after logging; the jobs still queued run on
                // the next tick.
                BravovikClassStatics.errorController.AddErrorLog("Taskmanager execution exception", ex, true);
            }
            finally
            {
                // Releasing the guard here lets the next tick drain again, whichever way this one
                // ended.
                isWorking = false;
            }
        }

        private async Task ExecuteTask(TaskData data)
        {
            switch (data.taskType)
            {
                case TaskType.Upload:
                    // Set before the upload starts and cleared again by the finally block in
                    // UploadPreparedFile; task types outside these three cases are skipped without
                    // action.
                    Program.backupController.taskIsRunning = true;
                    await UploadPreparedFile(data);
                    break;
                case TaskType.Download:
                    await DownloadFileWithParallizedFinish(data);
                    break;
                case TaskType.Delete:
                    await DeleteFile(data);
                    break;
            }
        }

        private async Task UploadPreparedFile(TaskData data)
        {
            // Counts the chunks sent in this attempt, so the web handler can subtract them from
            // numberChunksDone before the job restarts from chunk zero.
            int numberChunksDoneThisTask = 0;
            bool requeued = false;
            try
            {
                await WaitUntilFilePrepared(data);

                for (int i = 0; i < data.chunkFileNames.Length; i++)
                {
                    await WaitWhileCloudBackupPaused();

                    // On cancellation the loop stops, the remaining chunks are not sent, and the
                    // finally block still releases the temporary data.
                    if (IsCloudBackupCancelled(data, i))
                    {
                        break;
                    }

                    await UploadChunk(data, i);
                    numberChunksDoneThisTask++;
                    BravovikLogger.log.Debug($"Upload Step 6... {i + 1} / {data.chunkFileNames.Length} File: {data.unescapedPath} CloudId: {data.fileInfo.Chunks[i].cloudID}");
                }

                BravovikLogger.log.Debug($"Upload Step 6... File: {data.unescapedPath}");
                BravovikLogger.log.Debug($"Upload completed! File: {data.unescapedPath}");
            }
            catch (WebException we)
            {
                // HandleWebExceptionForUpload requeues the job and then rethrows. The rethrow runs
                // the finally block and ends Execute's drain loop through its WebException catch,
                // which switches to offline polling. The job is already back in the queue for the
                // next tick, and keeps its prepared chunks for it.
                requeued = true;
                HandleWebExceptionForUpload(we, data, numberChunksDoneThisTask);
            }
            catch (Exception ex)
            {
                // This handler cancels the whole backup and reports without rethrowing, so Execute
                // goes on with the next queued job.
                HandleGeneralExceptionForUpload(ex, data);
            }
            finally
            {
                // This runs after success, cancellation and both handlers, including the rethrow
                // from the web handler. The flag is cleared in every case, and the temporary data
                // released unless the job waits in the queue for its retry.
                Program.backupController.taskIsRunning = false;
                if (!requeued) data.CleanTemporaryData();
            }
        }

        private async Task DownloadFileWithParallizedFinish(TaskData data)
        {
            int numberChunksDoneThisTask = 0;
            try
            {

                for (int i = 0; i < data.neededChunks; i++)
                {
                    await WaitWhileCloudBackupPaused();

                    if (IsCloudRestoreCancelled(data, i))
                    {
                        // Returning here skips FinishDownload; IsCloudRestoreCancelled has already
                        // removed the chunk files from temp.
                        return;
                    }

                    await DownloadChunk(data, i);

                    // A successful chunk after a network failure restores the normal polling
                    // interval.
                    if (!connected)
                    {
                        Reconnected();
                    }
                    numberChunksDone.Increment();
                    numberChunksDoneThisTask++;
                    BravovikLogger.log.Debug($"Download Step 1... {i + 1} / {data.neededChunks} File: {data.unescapedPath}");
                }

                BravovikLogger.log.Debug($"Download Step 1... File: {data.unescapedPath}");

                // Runs only after all neededChunks chunks have been written to temp.
                await data.FinishDownload();
            }
            catch (WebException we)
            {
                // The handler requeues the job and rethrows, so Execute's WebException catch ends
                // the drain and switches to slow polling.
                HandleWebExceptionForDownload(we, data);
            }
            catch (Exception ex)
            {
                HandleGeneralExceptionForDownload(ex, data);
            }
        }

        private async Task DeleteFile(TaskData data)
        {
            try
            {
                BravovikLogger.log.Debug($"DeleteFile > deleting {data.path} > {data.fileInfo.Chunks.Count} Chunks");
                // Each chunk is deleted on the cloud that holds it; a NoFileException from any
                // chunk ends the loop, and the job counts as finished.
                for (int i = 0; i < data.fileInfo.Chunks.Count; i++)
                {
                    await BravovikClassStatics.cloudmanager.GetCloudById(data.fileInfo.Chunks[i].cloudID).DeleteFile(new RallaVan.AlphaCloudApi.AlphaStructures.FolderElement(CompanyData.compData.adminList[0], ""), new RallaVan.AlphaCloudApi.AlphaStructures.FileElement(data.fileInfo.Chunks[i].Path));
                }
            }
            catch (RallaVan.AlphaCloudApi.Exceptions.NoFileException)
            {
                BravovikLogger.log.Debug("DeleteFile > File not found/already deleted");
            }
            catch (WebException we)
            {
                // The delete job is put back in the queue with its counts, and the rethrow ends
                // the current drain.
                HandleWebExceptionForDelete(we, data);
            }
            catch (Exception ex)
            {
                HandleGeneralExceptionForDelete(ex, data);
            }
        }

        /// <summary>
        /// Downloads every needed chunk and finishes the file with no pause or cancel checks, no
        /// offline handling and no progress counting, then passes any failure to the caller.
        /// </summary>
        public async Task AwaitableDownloadFile(TaskData data)
        {
            try
            {
                int i = 0;

                while (i < data.neededChunks)
                {
                    await DownloadChunk(data, i);

                    i++;
                }

                await data.FinishDownload();

                BravovikLogger.log.Debug($"AwaitableDownloadFile > Download completed! File: {data.unescapedPath}");
            }
            catch (RallaVan.AlphaCloudApi.Exceptions.NoFileException ex)
            {
                BravovikLogger.log.Debug($"AwaitableDownloadFile > Datei existiert nicht");
                throw ex;
            }
            catch (ZipException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uploads every chunk once the job is prepared, then removes this file's chunks from the
        /// persisted finishedChunks list; on failure it logs and rethrows, leaving the temporary
        /// data and the chunks already recorded in place.
        /// </summary>
        public async Task AwaitableUploadFile(TaskData data)
        {
            try
            {
                await WaitUntilFilePrepared(data);

                for (int i = 0; i < data.chunkFileNames.Length; i++)
                {
                    await UploadChunk(data, i);
                }

                // Temporary chunk files are released before the chunk references are taken off the
                // finished list.
                data.CleanTemporaryData();

                CleanFinishedChunks(data.fileInfo.Chunks);

                BravovikLogger.log.Debug($"AwaitableUploadFile > Upload completed! File: {data.unescapedPath}");
            }
            catch (Exception ex)
            {
                BravovikClassStatics.errorController.AddErrorLog("AwaitableUploadFile > Upload crashed > ", ex, true);
                throw ex;
            }
        }

        public async Task<CloudFileTree> GetTreeFromCloud(DataKeyPackage treeInfo)
        {
            try
            {
                // A random file name keeps concurrent tree downloads from writing to the same temp
                // file.
                string tempFileName = RandomFunctions.GenerateRandom40BytesString();
                string temppath = Path.Combine(FileSystem.GetAppDataPath(true, false), tempFileName);
                // The tree file is fetched through the direct download path, so a failure reaches
                // the catch below instead of the queue.
                await AwaitableDownloadFile(new TaskData(TaskType.Download, treeInfo, temppath, false));
                CloudFileTree tree = CloudFileTree.GetTreeFromJson(FileSystem.ReadTextFromTemp(tempFileName));
                // The temp copy is removed once the JSON has been parsed into the tree.
                FileSystem.DeleteFileFromTemp("", temppath);
                return tree;
            }
            catch (Exception ex)
            {
                BravovikClassStatics.errorController.AddErrorLog("Treedownload > failed > ", ex, true);
                // Every failure is logged and turns into null, so callers must check the result
                // before using the tree.
                return null;
            }
        }

        /// <summary>
        /// Lädt die File mit angegebenen ChunkReferences und dem angegebenen temppfad herunter
        /// </summary>
        /// <param name="fileInfo">Die ChunkReferences der gesuchten File</param>
        /// <param name="temppath">Der Temppfad zu welchem gespeichert werden soll (Nur Dateiname z.b. asd.sbtf)</param>
        /// <returns>Task auf "await" um das Ergebnis der möglichen Exception anzukommen.</returns>
        public async Task DownloadCloudRootFile(DataKeyPackage fileInfo, string temppath)
        {
            // The given name is combined with GetAppDataPath(false, false), while GetTreeFromCloud
            // uses GetAppDataPath(true, false).
            await AwaitableDownloadFile(new TaskData(TaskType.Download, fileInfo, Path.Combine(FileSystem.GetAppDataPath(false, false), temppath), false));
        }

        /// <summary>
        /// Lädt die File mit angegebenen ChunkReferences vom angegebenen pfad hoch
        /// </summary>
        /// <param name="fileInfo">Die ChunkReferences der hochzuladenden File</param>
        /// <param name="localpath">Der lokale Pfad der hochzuladenden File (Nur Dateiname z.b. asd.sbtf)</param>
        /// <returns>Task auf "await" um das Ergebnis der möglichen Exception anzukommen.</returns>
        public async Task UploadCloudRootFile(DataKeyPackage fileInfo, string localpath)
        {
            // Runs through AwaitableUploadFile, so an exception is logged there and then rethrown
            // to the awaiting caller.
            await AwaitableUploadFile(new TaskData(TaskType.Upload, fileInfo, Path.Combine(FileSystem.GetAppDataPath(false, false), localpath), false));
        }

        public async Task WaitUntilFilePrepared(TaskData data)
        {
            // Polls every 500 ms with no timeout, so a job that is never marked prepared holds up
            // the drain behind it.
            while (!data.prepared)
            {
                await Task.Delay(500);
            }
        }

        public async Task WaitWhileCloudBackupPaused()
        {
            // Polls every 500 ms for as long as the status stays CloudPaused; any other status
            // lets the transfer continue.
            while (Program.backupController.BackupStatus == BackupStatusEnum.CloudPaused)
            {
                await Task.Delay(500);
            }
        }

        public bool IsCloudBackupCancelled(TaskData data, int position)
        {
            // Only the CloudCancelled status stops an upload; taskIsRunning is cleared here as
            // well as in the upload's finally block.
            if (Program.backupController.BackupStatus == BackupStatusEnum.CloudCancelled)
            {
                Program.backupController.taskIsRunning = false;
                BravovikLogger.log.Debug($"Upload abgebrochen...{position + 1} / {data.chunkFileNames.Length} File: {data.unescapedPath}");
                return true;
            }
            return false;
        }

        public bool IsCloudRestoreCancelled(TaskData data, int position)
        {
            if (Program.backupController.BackupStatus == BackupStatusEnum.CloudCancelled)
            {
                BravovikLogger.log.Debug($"Download abgebrochen...{position + 1} / {data.neededChunks} File: {data.unescapedPath}");
                // Deletes the temp file of every chunk name in the job, including chunks that were
                // never downloaded.
                foreach (string file in data.chunkFileNames)
                {
                    FileSystem.DeleteFileFromTemp("", file);
                }
                Program.backupController.taskIsRunning = false;
                return true;
            }
            return false;
        }

        public async Task UploadChunk(TaskData data, int position)
        {
            // Sets the error controller's current path before the transfer, so errors are logged
            // against this file.
            BravovikClassStatics.errorController.CurrentPath = data.path;

            try
            {
                byte[] chunkBytes = FileSystem.ReadBytesFromTemp(data.chunkFileNames[position]);
                using (MemoryStream content = new MemoryStream(chunkBytes))
                {
                    // The chunk is read from temp and uploaded under its own chunk file name to
                    // the cloud that its chunk reference names.
                    await BravovikClassStatics.cloudmanager.GetCloudById(data.fileInfo.Chunks[position].cloudID).UploadFile(new RallaVan.AlphaCloudApi.AlphaStructures.FolderElement(CompanyData.compData.adminList[0], ""), new RallaVan.AlphaCloudApi.AlphaStructures.FileElement(data.chunkFileNames[position]), content);

                    Program.backupController.finishedChunks.Add(data.fileInfo.Chunks[position]);
                    // The whole finishedChunks list is serialized again after each chunk, so the
                    // file at Config.failedChunksFilePath lists every chunk uploaded so far.
                    FileSystem.WriteTextToLocalAppData(Config.failedChunksFilePath, JsonConvert.SerializeObject(Program.backupController.finishedChunks), false);

                    if (!connected)
                    {
                        Reconnected();
                    }
                }
                // Counted only after the upload and the write to disk have both succeeded.
                numberChunksDone.Increment();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public async Task DownloadChunk(TaskData data, int position)
        {
            BravovikClassStatics.errorController.CurrentPath = data.path;

            try
            {
                // Fetches the chunk by its chunk file name from the cloud named in its reference
                // and writes the bytes to temp under that same name.
                byte[] dlBytes = await BravovikClassStatics.cloudmanager.GetCloudById(data.fileInfo.Chunks[position].cloudID).DownloadFile(new RallaVan.AlphaCloudApi.AlphaStructures.FolderElement(CompanyData.compData.adminList[0], ""), new RallaVan.AlphaCloudApi.AlphaStructures.FileElement(data.chunkFileNames[position]));
                FileSystem.WriteBytesToTemp(data.chunkFileNames[position], dlBytes);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Reconnected()
        {
            // Restores the 500 ms interval with the next tick after one second.
            connected = true;
            workingTimer.Change(1000, period);
        }

        private void CleanFinishedChunks(List<ChunkReference> chunks)
        {
            foreach (ChunkReference chunk in chunks)
            {
                // Removal relies on the equality of ChunkReference, and a chunk not in the list is
                // skipped.
                Program.backupController.finishedChunks.Remove(chunk);
            }

            // When no finished chunks remain the file is deleted instead of being rewritten with
            // an empty list.
            if (Program.backupController.finishedChunks.Count > 0)
            {
                FileSystem.WriteTextToLocalAppData(Config.failedChunksFilePath, JsonConvert.SerializeObject(Program.backupController.finishedChunks), false);
            }
            else
            {
                FileSystem.DeleteFileFromLocalAppData(Config.failedChunksFilePath);
            }
        }

        public void HandleWebExceptionForUpload(WebException ex, TaskData data, int chunksDoneThisTask)
        {
            // Takes back the chunks counted in the failed attempt, since the retry uploads from
            // chunk zero; after 3 of 5 chunks the counter drops by 3.
            numberChunksDone.Add(-chunksDoneThisTask);
            // Requeued with isRetry true, so the expected chunks and bytes are not added a second
            // time.
            AddTask(data, true);
            // The user error is raised only while still marked connected; Execute's catch then
            // sets connected to false after the rethrow.
            if (connected)
            {
                BravovikLogger.log.Info($"CloudBackup > Internetverbindung verloren > {ex.Message}");
                ErrorData error = new ErrorData()
                {
                    code = 10103001,
                    flags = ErrorFlags.NoInternet,
                    function = CallbackFunctionsEnum.NoInternetCloudBackup,
                    level = ErrorLevel.Error,
                    displayMessage = "Leider kann keine Verbindung mit dem Internet aufgebaut werden. Das tut uns Leid.\n\nDer Backupvorgang wird fortgesetzt, sobald eine Verbindung aufgebaut werden konnte.",
                    reportMessage = $"{ex.Message}",
                    stackTrace = $"{ex.StackTrace}",
                    innerException = ex.InnerException
                };
                BravovikClassStatics.errorController.Add(error);
            }
            throw ex;
        }

        public void HandleWebExceptionForDownload(WebException ex, TaskData data)
        {
            // Chunk files already fetched are released, and the job is requeued with isRetry
            // false, so its chunk estimate is added to the counter again.
            data.CleanTemporaryData();
            AddTask(data, false);
            if (connected)
            {                
                BravovikLogger.log.Info($"Recovery > Internetverbindung verloren");
                ErrorData error = new ErrorData()
                {
                    code = 10103001,
                    flags = ErrorFlags.NoInternet,
                    function = CallbackFunctionsEnum.NoInternetRecovery,
                    level = ErrorLevel.Error,
                    displayMessage = "Leider kann keine Verbindung mit dem Internet aufgebaut werden.\n\nDie Wiederherstellung wird fortgesetzt, sobald eine Verbindung aufgebaut werden konnte.",
                    reportMessage = $"{ex.Message}",
                    stackTrace = $"{ex.StackTrace}",
                    innerException = ex.InnerException
                };
                BravovikClassStatics.errorController.Add(error);
            }
            throw ex;
        }

        public void HandleWebExceptionForDelete(WebException ex, TaskData data)
        {
            // Requeued with isRetry false, so the file's chunk count goes into the progress
            // counter again.
            AddTask(data, false);
            if (connected)
            {
                BravovikLogger.log.Info($"Recovery > Internetverbindung verloren");
                ErrorData error = new ErrorData()
                {
                    code = 10103001,
                    flags = ErrorFlags.NoInternet,
                    function = CallbackFunctionsEnum.NoInternetRecovery,
                    level = ErrorLevel.Error,
                    displayMessage = "Leider kann keine Verbindung mit dem Internet aufgebaut werden.\n\nDas Löschen des Backups wird fortgesetzt, sobald eine Verbindung aufgebaut werden konnte.",
                    reportMessage = $"{ex.Message}"
                };
                BravovikClassStatics.errorController.Add(error);
            }
            throw ex;
        }

        public void HandleGeneralExceptionForUpload(Exception ex, TaskData data)
        {
            // A general failure stops the whole backup rather than retrying the job, then logs and
            // reports the error.
            Program.backupController.CancelBackup();
            string report = $"Upload crashed! File: {data.unescapedPath}\nException: {ex.Message}\nStackTrace: {ex.StackTrace}";
            BravovikLogger.log.Debug(report);

            ErrorData error = new ErrorData()
            {
                level = ErrorLevel.Error,
                displayMessage = "Beim Upload ist ein Problem aufgetreten! Bitte probiere es erneut oder melde diesen Fehler.",
                reportMessage = ex.Message,
                code = 10101001,
                stackTrace = ex.StackTrace,
                innerException = ex.InnerException
            };
            BravovikClassStatics.errorController.Add(error);
            BravovikClassStatics.Invalidater.Invoke();
        }

        public void HandleGeneralExceptionForDownload(Exception ex, TaskData data)
        {
            // Like the upload case, but the downloaded chunk files are released as well.
            Program.backupController.CancelBackup();
            data.CleanTemporaryData();
            string report = $"Download crashed! File: {data.unescapedPath}\nException: {ex.Message}\nStackTrace: {ex.StackTrace}";
            BravovikLogger.log.Debug(report);

            ErrorData error = new ErrorData()
            {
                level = ErrorLevel.Error,
                displayMessage = "Beim Download ist ein Problem aufgetreten! Bitte probiere es erneut oder melde diesen Fehler.",
                reportMessage = ex.Message,
                code = 10101002,
                stackTrace = ex.StackTrace,
                innerException = ex.InnerException
            };
            BravovikClassStatics.errorController.Add(error);
            BravovikClassStatics.Invalidater.Invoke();
        }

        public void HandleGeneralExceptionForDelete(Exception ex, TaskData data)
        {
            // Same sequence as the other general handlers, with the escaped path in the report.
            Program.backupController.CancelBackup();
            string report = $"Deletion crashed! File: {data.path}\nException: {ex.Message}\nStackTrace: {ex.StackTrace}";
            BravovikLogger.log.Debug(report);

            ErrorData error = new ErrorData()
            {
                level = ErrorLevel.Error,
                displayMessage = "Beim Löschen des Backups ist ein Problem aufgetreten! Bitte probiere es erneut oder melde diesen Fehler.",
                reportMessage = ex.Message,
                code = 10101005,
                innerException = ex.InnerException,
                stackTrace = ex.StackTrace
            };
            BravovikClassStatics.errorController.Add(error);
            BravovikClassStatics.Invalidater.Invoke();
        }
    }
}
