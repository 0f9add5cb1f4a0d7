/*
 * Holds the state of one file's upload or download and runs its local processing. For an upload,
 * the constructor measures the source and starts PrepareUpload in the background. PrepareUpload
 * compresses and encrypts the file, splits it into one block per used cloud (with an extra Raid5
 * step when several clouds are used), cuts each block into that cloud's chunk files and sets
 * prepared. For a download, the constructor only computes neededChunks; FinishDownload is then
 * called to merge, decrypt and decompress the chunk files to the target path. Both paths report
 * progress through TaskManager's shared counters. On failure, both clean temporary files, cancel
 * the backup and queue an error.
 */
using Bravovik.Shared.Core.DataProcessing;
using Bravovik.Shared.Core.DataStructures.CloudStructures;
using Bravovik.Shared.Core.DataStructures.SubStructures;
using Bravovik.Shared.Core.ErrorManagement;
using Bravovik.Shared.Core.Helpers;
using Bravovik.Shared.Core.Statics;
using Bravovik.Systems;
using Bravovik.Systems.Core.General;
using Bravovik.Systems.BravovikBackup;
using Bravovik.Systems.SystemFunctions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Bravovik.Shared.Core.TaskManagement
{
    public class TaskData
    {
        #region Properties

        public TaskType taskType;

        /// <summary>
        /// Supplies the chunk references, their cloud IDs, and the AES key and IV used for
        /// encryption and decryption.
        /// </summary>
        public DataKeyPackage fileInfo;

        /// <summary>
        /// Percent-escaped form of the location; unescapedPath is derived from it and is the form
        /// used for all file access.
        /// </summary>
        public string path;

        public bool deleteAfterUpload;

        /// <summary>
        /// Set to true at the end of PrepareUpload and also by every error handler, so it marks
        /// that processing ended, not that it succeeded.
        /// </summary>
        public bool prepared;

        public string unescapedPath;

        public string compressFileName;
        public string encryptFileName;
        /// <summary>
        /// One name per entry in fileInfo.Chunks, in that order; PrepareUpload gives each cloud a
        /// contiguous slice of this array.
        /// </summary>
        public string[] chunkFileNames;

        /// <summary>
        /// Distinct cloud IDs of the chunks in first-seen order; the count sets how many blocks the
        /// encrypted file is split into.
        /// </summary>
        public List<int> cloudIdList;
        public int numUsedClouds;

        /// <summary>
        /// One random temporary name per used cloud, created in the constructor.
        /// </summary>
        public string[] blockFileNames;

        public string compressFilePath;
        public string encryptFilePath;

        public int numChunks;
        public long fileSize;
        /// <summary>
        /// Only set for downloads: the count passed to the merge in FinishDownload.
        /// </summary>
        public int neededChunks;

        #endregion

        #region Constructors

        public TaskData(TaskType type, DataKeyPackage fileInfo, string path, bool deleteAfterUpload = false)
        {
            this.taskType = type;
            this.fileInfo = fileInfo;
            this.path = path;
            this.deleteAfterUpload = deleteAfterUpload;

            // E.g. "My%20File.txt" becomes "My File.txt".
            this.unescapedPath = Uri.UnescapeDataString(path);

            // The random suffix gives each task its own temporary file names.
            this.compressFileName = "upload_compressed_" + RandomFunctions.GenerateRandom40BytesString();
            compressFilePath = Path.Combine(FileSystem.GetAppDataPath(true, false), compressFileName);

            this.encryptFileName = "upload_encrypted_" + RandomFunctions.GenerateRandom40BytesString();
            encryptFilePath = Path.Combine(FileSystem.GetAppDataPath(true, false), encryptFileName);

            this.chunkFileNames = ChunkReference.GetChunkRefListAsStringList(this.fileInfo.Chunks).ToArray();

            this.cloudIdList = new List<int>();
            // Collects each cloud ID once; a file whose chunks all sit on one cloud gives
            // numUsedClouds 1.
            foreach (ChunkReference chunkRef in this.fileInfo.Chunks)
            {
                if (!this.cloudIdList.Contains(chunkRef.cloudID))
                {
                    this.cloudIdList.Add(chunkRef.cloudID);
                }
            }
            this.numUsedClouds = this.cloudIdList.Count;

            this.blockFileNames = new string[this.numUsedClouds];
            for (int i = 0; i < this.numUsedClouds; i++)
            {
                this.blockFileNames[i] = RandomFunctions.GenerateRandom40BytesString();
            }

            this.numChunks = this.chunkFileNames.Length;

            if (taskType == TaskType.Upload)
            {
                // The source size is read before compression so PrepareUpload can correct the
                // queue total by the size change; this throws if the file does not exist.
                this.fileSize = new System.IO.FileInfo(this.unescapedPath).Length;
                // PrepareUpload runs on a thread-pool task and the constructor returns at once;
                // completion is signalled only through prepared.
                var task = new System.Threading.Tasks.Task(() => {
                    PrepareUpload();
                });
                task.Start();
            }
            else if (taskType == TaskType.Download)
            {
                if (this.numUsedClouds > 1)
                {
                    // Takes the chunks of all but one cloud: 12 chunks on 3 clouds gives 12 * 2 /
                    // 3 = 8, with integer division rounding down.
                    this.neededChunks = this.chunkFileNames.Length * (this.numUsedClouds - 1) / this.numUsedClouds;
                }
                else
                {
                    this.neededChunks = this.chunkFileNames.Length;
                }
            }

        }

        #endregion

        public async System.Threading.Tasks.Task PrepareUpload()
        {
            try
            {
                DataProcessing.Compression.DotNetZipCompressFile(this.unescapedPath, this.compressFilePath);

                BravovikLogger.log.Debug("Upload Step 1... File: " + this.unescapedPath);

                DataProcessing.BCAes256.EncryptFileStream(this.fileInfo.DataKey, this.fileInfo.DataIv, this.compressFilePath, this.encryptFilePath);

                // The compressed intermediate is removed as soon as the encrypted copy exists.
                FileSystem.DeleteFileFromTemp("", this.compressFileName);

                BravovikLogger.log.Debug("Upload Step 2... File: " + this.unescapedPath);

                long encryptedFileSize = new System.IO.FileInfo(this.encryptFilePath).Length;
                // Positive when encryption output is smaller than the source: a 1000 B source and
                // 600 B encrypted file give 400, so -400 is added to the queue total.
                long changedQueueSize = this.fileSize - encryptedFileSize;

                TaskManager.queueFileSizeInB.Add(-changedQueueSize);

                long blockSize = 0;

                // Ceiling division over numUsedClouds - 1: 1001 B across 3 clouds gives 1001 / 2 =
                // 500 with remainder 1, so blockSize is 501.
                if (this.numUsedClouds > 1)
                {
                    blockSize = encryptedFileSize / (this.numUsedClouds - 1);
                    if (encryptedFileSize % (this.numUsedClouds - 1) != 0)
                        blockSize++;
                }
                else
                {
                    blockSize = encryptedFileSize;
                }

                // With 12 chunks on 3 clouds, each cloud gets 4; blockSize 501 then gives
                // chunkSize 501 / 4 = 125, rounded up to 126.
                int numChunkPerCloud = this.numChunks / this.numUsedClouds;
                long chunkSize = blockSize / numChunkPerCloud;
                if (blockSize % numChunkPerCloud != 0)
                    chunkSize++;

                BravovikLogger.log.Debug("Upload Step 3... File: " + this.unescapedPath);

                // With several clouds, the encrypted file is split by count numUsedClouds - 1 at
                // blockSize; with one cloud, the count is 1 and blockSize is the whole file.
                if (this.numUsedClouds > 1)
                {
                    DataProcessing.ChunkCreator.CreateChunksFromFileStream(this.encryptFilePath, this.blockFileNames, this.numUsedClouds - 1, blockSize);
                }
                else
                {
                    DataProcessing.ChunkCreator.CreateChunksFromFileStream(this.encryptFilePath, this.blockFileNames, this.numUsedClouds, blockSize);
                }

                FileSystem.DeleteFileFromTemp("", this.encryptFileName);

                BravovikLogger.log.Debug("Upload Step 4... File: " + this.unescapedPath);

                if (this.numUsedClouds > 1)
                {
                    // Receives every block name after the split; skipped when only one cloud is
                    // used.
                    DataProcessing.Redundancy.GetRaid5FromChunkFileStreams(this.blockFileNames);
                }

                BravovikLogger.log.Debug("Upload Step 5... File: " + this.unescapedPath);

                // Cloud counter i takes chunk names from index i * numChunkPerCloud, so names are
                // matched to blocks by position in chunkFileNames, not by cloudID.
                for (int cloudCounter = 0; cloudCounter < this.numUsedClouds; cloudCounter++)
                {
                    string[] blockChunkList = new string[numChunkPerCloud];

                    Array.Copy(this.chunkFileNames, cloudCounter * numChunkPerCloud, blockChunkList, 0, numChunkPerCloud);

                    DataProcessing.ChunkCreator.CreateChunksFromFileStream(this.blockFileNames[cloudCounter], blockChunkList, numChunkPerCloud, chunkSize);
                }

                foreach (string fileName in this.blockFileNames)
                {
                    FileSystem.DeleteFileFromTemp("", fileName);
                }

                // Counted once per file, after every block has been cut into chunk files.
                TaskManager.numberChunksDone.Increment();

                this.prepared = true;
            }
            catch (OutOfMemoryException outOfMemoryException)
            {
                // Each handler deletes temporary files, cancels the whole backup, sets prepared
                // and queues an ErrorData entry.
                this.HandleOutOfMemoryException("Zu wenig Arbeitsspeicher, das Backup wird abgebrochen.", outOfMemoryException);
            }
            catch (IOException ioException)
            {
                this.HandleIOException("Bei der Verarbeitung ist ein Fehler aufgetreten. Das Backup wird abgebrochen.", ioException);
            }
            catch (Exception exception)
            {
                this.HandleGeneralException("Bei der Verarbeitung ist ein Fehler aufgetreten. Das Backup wird abgebrochen.", exception);
            }
        }

        public async System.Threading.Tasks.Task FinishDownload()
        {
            try
            {
                // Merges neededChunks of the files named in chunkFileNames into the encrypted temp
                // file, so those chunk files must already be on disk.
                DataProcessing.ChunkCreator.MergeChunksToFileStream(this.encryptFilePath, this.chunkFileNames, this.neededChunks);

                BravovikLogger.log.Debug("Download Step 2... File: " + this.unescapedPath);

                DataProcessing.BCAes256.DecryptFileStream(this.fileInfo.DataKey, this.fileInfo.DataIv, this.encryptFilePath, this.compressFilePath);

                BravovikLogger.log.Debug("Download Step 3... File: " + this.unescapedPath);

                // Writes the restored file at unescapedPath, the same path the task was created
                // with.
                DataProcessing.Compression.DotNetZipDecompressFile(this.compressFilePath, this.unescapedPath);

                TaskManager.numberChunksDone.Increment();

                BravovikLogger.log.Debug("Download Step 4... File: " + this.unescapedPath);
            }
            catch (OutOfMemoryException outOfMemoryException)
            {
                this.HandleOutOfMemoryException("Zu wenig Arbeitsspeicher, die Wiederherstellung wird abgebrochen.", outOfMemoryException);
            }
            catch (IOException ioException)
            {
                this.HandleIOException("Bei der Verarbeitung ist ein Fehler aufgetreten. Die Wiederherstellung wird abgebrochen", ioException);
            }
            catch (Exception exception)
            {
                this.HandleGeneralException("Bei der Verarbeitung ist ein Fehler aufgetreten. Die Wiederherstellung wird abgebrochen", exception);
            }
            finally
            {
                // Runs on success and on failure; after a failure the handler has already called
                // it once, so cleanup runs twice.
                this.CleanTemporaryData();
                BravovikLogger.log.Debug("Download completed! File: " + this.unescapedPath);
            }
        }

        public void CleanTemporaryData()
        {
            // Deletes by name only; each name's full path was built from GetAppDataPath in the
            // constructor.
            FileSystem.DeleteFileFromTemp("", this.compressFileName);
            FileSystem.DeleteFileFromTemp("", this.encryptFileName);
            foreach (string fileName in this.chunkFileNames)
            {
                FileSystem.DeleteFileFromTemp("", fileName);
            }
            foreach (string fileName in this.blockFileNames)
            {
                FileSystem.DeleteFileFromTemp("", fileName);
            }

            // Checked for either task type: when set, the file at unescapedPath is deleted after
            // the temporary files.
            if (this.deleteAfterUpload)
            {
                FileSystem.DeleteFile(this.unescapedPath);
            }
        }

        //Behandelt Fehler, welche dazu führen, dass der Prozess vollständig abgebrochen werden muss. 
        private void HandleOutOfMemoryException(string userErrorMessage, Exception ex)
        {
            // Order: remove this task's temporary files, cancel the backup, set prepared, then
            // record the error and call Invalidater.
            this.CleanTemporaryData();
            Program.backupController.CancelBackup();
            this.prepared = true;

            var errorToAdd = new ErrorData()
            {
                code = 123,
                displayMessage = userErrorMessage,
                function = CallbackFunctionsEnum.None,
                innerException = ex.InnerException,
                level = ErrorLevel.Error,
                reportMessage = ex.Message,
                stackTrace = ex.StackTrace,
                errorImage = ErrorImageEnum.Memory
            };
            BravovikClassStatics.errorController.Add(errorToAdd);
            BravovikClassStatics.Invalidater();
        }

        //Behandelt Fehler, welche dazu führen, dass der Prozess vollständig abgebrochen werden muss. 
        private void HandleGeneralException(string userErrorMessage, Exception ex)
        {
            this.CleanTemporaryData();
            Program.backupController.CancelBackup();
            this.prepared = true;

            // Same fields as the out-of-memory handler, but without an errorImage.
            var errorToAdd = new ErrorData()
            {
                code = 123,
                displayMessage = userErrorMessage,
                function = CallbackFunctionsEnum.None,
                innerException = ex.InnerException,
                level = ErrorLevel.Error,
                reportMessage = ex.Message,
                stackTrace = ex.StackTrace
            };
            BravovikClassStatics.errorController.Add(errorToAdd);
            BravovikClassStatics.Invalidater();
        }

        private void HandleIOException(string userErrorMessage, Exception ex)
        {
            // Only the disk-space case gets its own message and the Hdd image; any other
            // IOException goes to the general handler with the caller's message.
            if (IsDiskFull(ex))
            {
                this.CleanTemporaryData();
                Program.backupController.CancelBackup();
                this.prepared = true;

                var errorToAdd = new ErrorData()
                {
                    code = 123,
                    displayMessage = "Auf deiner Festplatte ist nicht genug Speicher vorhanden, um die Dateien zu verarbeiten.",
                    function = CallbackFunctionsEnum.None,
                    innerException = ex.InnerException,
                    level = ErrorLevel.Error,
                    reportMessage = ex.Message,
                    stackTrace = ex.StackTrace,
                    errorImage = ErrorImageEnum.Hdd
                };
                BravovikClassStatics.errorController.Add(errorToAdd);
                BravovikClassStatics.Invalidater();
            } else
            {
                this.HandleGeneralException(userErrorMessage, ex);
            }
        }

        private bool IsDiskFull(Exception ex)
        {
            // Compares HResult with two fixed codes; any other value counts as not disk full.
            return ex.HResult == -2147024857 || ex.HResult == -2147024784;
        }
    }

}
