/*
 * Serves remote control of the backup program over TCP: a background task accepts one connection
 * at a time, reads a length-prefixed UTF-8 JSON GeneralAction, and hands it to
 * BravovikRemoteRequest.ReceivedRequest. The dispatcher sorts each request by its type into
 * general, backup and recovery groups. Where the request names an action, it calls
 * Program.backupController, and it builds the reply with a BravovikRemoteResponse factory. Every
 * reply is a GeneralAction with a response type, an optional JSON body of current state, and an
 * error that every call in the dispatcher leaves null. The reply goes back with the same two-byte
 * length prefix, and then the connection closes. StartListener must run before any request is
 * served, and StopListener or a repeat StartListener ends the loop through the shared static flag.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net;
using System.Net.Sockets;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.RemoteControlApi.DataStructures;
using Bravovik.Systems.BravovikBackup.RemoteControlApi.Enums;
using Bravovik.Shared.ServerApi.Structures;
using Bravovik.Shared.ServerApi;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Shared.Core.TaskManagement;
using Bravovik.Systems.BravovikBackup.Controller;
using Bravovik.Systems.SystemFunctions;
using Bravovik.Systems.BravovikBackup.Configuration;
using Bravovik.Shared.Core.Statics;
using Bravovik.Shared.Core.DataStructures.SubStructures;
using Bravovik.Systems.BravovikBackup.Helpers;

namespace Bravovik.Systems.BravovikBackup.RemoteControlApi
{
    public class SendResponse
    {
    }



    public class RemoteControlListener
    {

        /// <summary>
        /// Shared between the thread that calls StartListener or StopListener and the task that
        /// runs InitListener.
        /// </summary>
        static TcpListener listener;
        static bool stopListener;

        public static void StartListener()
        {

            // A new login restarts it: the old listener must free the port before the new one binds.
            if (listener != null)
            {
                stopListener = true;
                listener.Stop();
            }

            // The accept loop blocks, so it runs on a thread-pool task and StartListener returns
            // at once; the task is neither awaited nor kept.
            Task t = new Task(() => InitListener());

            t.Start();
        }


        static void InitListener()
        {
            // Binds to the session's address and port; remoteAddress must be an IP literal,
            // because IPAddress.Parse takes no host names.
            listener = new TcpListener(IPAddress.Parse(SessionData.remoteAddress), SessionData.port);
            listener.Start();
            // Reset here so that a flag left set by an earlier stop does not end this loop at
            // once.
            stopListener = false;

            // The flag is read only before waiting for the next connection, so a loop that is
            // already waiting serves one more client before it ends.
            while (!stopListener)
            {
                // One request a connection; it is closed after the reply. A request that fails is
                // logged and its connection closed, and the listener takes the next.
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    try
                    {
                        NetworkStream nwStream = client.GetStream();

                        // Request framing is two bytes of length, low byte first, then that many
                        // bytes of UTF-8 JSON: bytes 0x2C, 0x01 give 44 + (1 << 8) = 300. A stream
                        // that closes before these bytes makes each ReadByte return -1, giving
                        // -257, which ReadBytes rejects with an exception that the catch logs.
                        int numberOfBytesToRead = nwStream.ReadByte() + (nwStream.ReadByte() << 8);
                        // Reads until all of them are there, however the request is split in transit.
                        byte[] data = new BinaryReader(nwStream).ReadBytes(numberOfBytesToRead);

                        // Decodes the request, dispatches it and encodes the reply in one
                        // expression. A request type that no case handles yields a null reply,
                        // which Newtonsoft writes as the text null.
                        var responseData = Newtonsoft.Json.JsonConvert.SerializeObject(
                            BravovikRemoteRequest.ReceivedRequest(
                                JsonConvert.DeserializeObject<GeneralAction>(
                                    Encoding.UTF8.GetString(data, 0, data.Length))));

                        byte[] encdata = Encoding.UTF8.GetBytes(responseData);
                        // The reply must fit the same two-byte prefix, so at most 65535 bytes. A
                        // longer reply is never written: the exception is logged and the client
                        // sees the connection close without an answer.
                        if (encdata.Length > 0xFFFF)
                            throw new Exception("Länge passt nicht in 2 Byte");

                        // Little-endian prefix, mirroring the read above: a 300-byte reply gives
                        // lowByte 0x2C and highByte 0x01.
                        byte lowByte = (byte)(encdata.Length & 0xFF);
                        byte highByte = (byte)(encdata.Length >> 8);
                        byte[] lenbytes = new byte[] { lowByte, highByte };
                        // Prefix and body are copied into one buffer and sent in a single Write
                        // call.
                        byte[] msg = new byte[encdata.Length + 2];
                        System.Array.Copy(lenbytes, msg, 2);
                        System.Array.Copy(encdata, 0, msg, 2, encdata.Length);
                        nwStream.Write(msg, 0, msg.Length);
                    }
                    catch (Exception ex)
                    {
                        BravovikClassStatics.errorController.AddErrorLog("RemoteControlListener > ", ex, false);
                    }
                }
            }
        }


        /// <summary>
        /// Only sets the flag; it neither stops the socket nor wakes a loop that is waiting in
        /// AcceptTcpClient, so the port stays bound until that loop ends.
        /// </summary>
        public static void StopListener()
        {
            stopListener = true;
        }
    }


    /// <summary>
    /// Factories for the replies. Each returns a GeneralAction whose type answers one request type,
    /// and where a reply carries data, it reads shared state at call time and serializes it into
    /// body.
    /// </summary>
    public class BravovikRemoteResponse
    {

        public static GeneralAction StartBackupResponse(string errorMessage = null)
        {
            return new GeneralAction()
            {
                type = ActionType.startbackupresponse,
                error = errorMessage
            };
        }

        /// <summary>
        /// Answers a greeting with a snapshot of backup status, active folder name and size, cloud
        /// count and storage use, sent as a JSON MainData.
        /// </summary>
        public static GeneralAction GetMainDataResponse(string errorMessage = null)
        {
            MainData data = new MainData()
            {

                backupStatus = Program.backupController.BackupStatus,
                foldername = Configuration.Config.GetActiveBackupFolderName(),
                foldersize = Program.backupController.actualBackupFolderSize,
                numClouds = BravovikClassStatics.cloudmanager.NumClouds,
                occupiedSpace = CompanyData.occupiedSpace,
                storageSize = CompanyData.compData.StorageSize
            };
            // The type is greetingresponse, the counterpart of greetingrequest in ReceivedRequest.
            return new GeneralAction()
            {
                type = ActionType.greetingresponse,
                body = JsonConvert.SerializeObject(data),
                error = errorMessage
            };
        }


        public static GeneralAction StartRecoveryResponse(string errorMessage = null)
        {
            return new GeneralAction()
            {
                type = ActionType.startrecoveryresponse,
                error = errorMessage
            };
        }

        public static GeneralAction CancelBackupResponse(string errorMessage = null)
        {
            return new GeneralAction()
            {
                type = ActionType.cancelbackupresponse,
                error = errorMessage
            };
        }

        public static GeneralAction CancelRecoveryResponse(string errorMessage = null)
        {
            return new GeneralAction()
            {
                type = ActionType.cancelrecoveryresponse,
                error = errorMessage
            };
        }

        /// <summary>
        /// Built after the toggle has run, so body holds the status as it stands once the pause
        /// state has changed.
        /// </summary>
        public static GeneralAction TogglePauseBackupResponse(string errorMessage = null)
        {
            return new GeneralAction()
            {
                type = ActionType.togglepausebackupresponse,
                body = JsonConvert.SerializeObject(Program.backupController.BackupStatus),
                error = errorMessage
            };
        }

        public static GeneralAction TogglePauseRecoveryResponse(string errorMessage = null)
        {
            return new GeneralAction()
            {
                type = ActionType.togglepauserecoveryresponse,
                error = errorMessage
            };
        }

        public static GeneralAction SendBackupProgress(string errorMessage = null)
        {
            // The share of chunks done is 0 while no chunks are counted. Remaining time is elapsed
            // / progress - elapsed: 25 of 100 chunks done after 60 s gives 0.25, and 60 / 0.25 -
            // 60 = 180 s left.
            double cloudProgress = TaskManager.numberOfChunksInProgress != 0 ? (double)TaskManager.numberChunksDone / (double)TaskManager.numberOfChunksInProgress : 0;
            long cloudTime = (long)((Program.backupController.ElapsedTimeInSeconds / cloudProgress) - Program.backupController.ElapsedTimeInSeconds);
            // Device figures are always sent as zero; only the cloud side is computed.
            double deviceProgress = 0;
            long deviceTime = 0;
            BackupProgressData responseData = new BackupProgressData()
            {
                cloudProgress = cloudProgress,
                cloudTime = cloudTime,
                deviceProgress = deviceProgress,
                deviceTime = deviceTime,
                status = Program.backupController.BackupStatus
            };
            return new GeneralAction()
            {
                type = ActionType.getbackupprogressresponse,
                body = JsonConvert.SerializeObject(responseData),
                error = errorMessage
            };
        }

        public static GeneralAction SendRecoveryProgress(string errorMessage = null)
        {
            // Uses the same TaskManager counters, the backup controller's elapsed time and the
            // same estimate as SendBackupProgress.
            double progress = TaskManager.numberOfChunksInProgress != 0 ? (double)TaskManager.numberChunksDone / (double)TaskManager.numberOfChunksInProgress : 0;
            long time = (long)((Program.backupController.ElapsedTimeInSeconds / progress) - Program.backupController.ElapsedTimeInSeconds);
            RecoveryProgressData responseData = new RecoveryProgressData()
            {
                progress = progress,
                time = time,
                status = Program.backupController.BackupStatus
            };
            return new GeneralAction()
            {
                type = ActionType.getrecoveryprogressresponse,
                body = JsonConvert.SerializeObject(responseData),
                error = errorMessage
            };
        }

        /// <summary>
        /// Same body as GetBackupListResponse, the whole cached backup list, but under the
        /// backupfinishedresponse type.
        /// </summary>
        public static GeneralAction BackupFinishedResponse(string errorMessage = null)
        {
            return new GeneralAction()
            {
                type = ActionType.backupfinishedresponse,
                body = JsonConvert.SerializeObject(BravovikDataStatics.bravovikTreeCache.BackupList),
                error = errorMessage
            };
        }

        public static GeneralAction RecoveryFinishedResponse(string errorMessage = null)
        {
            return new GeneralAction()
            {
                type = ActionType.recoveryfinishedresponse,
                error = errorMessage
            };
        }

        public static GeneralAction DeleteBackupResponse(string errorMessage = null)
        {
            return new GeneralAction()
            {
                type = ActionType.deletebackupresponse,
                error = errorMessage
            };
        }


        public static GeneralAction GetBackupListResponse(string errorMessage = null)
        {
            return new GeneralAction()
            {
                type = ActionType.getbackuplistresponse,
                body = JsonConvert.SerializeObject(BravovikDataStatics.bravovikTreeCache.BackupList),
                error = errorMessage
            };
        }



        /// <summary>
        /// The body is a newly created IntervallData, serialized as it is.
        /// </summary>
        public static GeneralAction GetIntervalDataResponse(string errorMessage = null)
        {
            return new GeneralAction()
            {
                type = ActionType.getintervalresponse,
                body = JsonConvert.SerializeObject(new IntervallData()),
                error = errorMessage
            };
        }

        public static GeneralAction SetIntervalDataResponse(string errorMessage = null)
        {
            return new GeneralAction()
            {
                type = ActionType.setintervalresponse,
                error = errorMessage
            };
        }

    }


    /// <summary>
    /// Routes a decoded request to the work it names and returns the reply that the listener sends.
    /// </summary>
    public class BravovikRemoteRequest
    {

        public static GeneralAction ReceivedRequest(GeneralAction request)
        {

            GeneralAction response = null;

            // Greeting and interval requests are answered here, while backup and recovery requests
            // go to the two helpers below, which switch on the type a second time. A type that no
            // case lists leaves response null.
            switch (request.type)
            {
                //app
                case ActionType.greetingrequest:
                    // Only reads state; a greeting changes nothing.
                    response = BravovikRemoteResponse.GetMainDataResponse();
                    break;
                case ActionType.startbackuprequest:
                case ActionType.getbackuplistrequest:
                case ActionType.getbackupprogressrequest:
                case ActionType.togglepausebackuprequest:
                case ActionType.cancelbackuprequest:
                case ActionType.deletebackuprequest:
                case ActionType.backupfinishedrequest:
                    response = ProcessBackupRequests(request);
                    break;
                case ActionType.startrecoveryrequest:
                case ActionType.getrecoveryprogressrequest:
                case ActionType.togglepauserecoveryrequest:
                case ActionType.cancelrecoveryrequest:
                case ActionType.recoveryfinishedrequest:
                    response = ProcessRecoveryRequests(request);
                    break;
                case ActionType.getintervalrequest:
                    response = BravovikRemoteResponse.GetIntervalDataResponse();
                    break;
                case ActionType.setintervalrequest:
                    IntervallData newIntervallData = JsonConvert.DeserializeObject<IntervallData>(request.body);
                    // Deserializing sets IntervallData's static fields; they are saved as IntervalView saves them.
                    Config.SaveBackupIntervallDataFile();

                    //if app was able to change intervall backup date: set it immediately
                    // (on the UI thread: the backup timer is a Windows Forms timer and ticks only there)
                    GeneralPage.generalPage.Invoke((Action)Program.backupController.CheckBackupDate);

                    // Sent only after the save and the date check have returned.
                    response = BravovikRemoteResponse.SetIntervalDataResponse();
                    break;

            }

            return response;
        }

        private static GeneralAction ProcessBackupRequests(GeneralAction request)
        {
            GeneralAction response = null;
            switch (request.type)
            {
                // Starts the backup, then runs OpenProcessView with true on the page's thread.
                // Invoke waits for it, so the reply is built only after the view has opened.
                case ActionType.startbackuprequest:
                    Program.backupController.StartFullBackup();
                    GeneralPage.generalPage.Invoke(GeneralPage.generalPage.OpenProcessView, true);
                    response = BravovikRemoteResponse.StartBackupResponse();
                    break;
                case ActionType.cancelbackuprequest:
                    Program.backupController.CancelBackup();
                    response = BravovikRemoteResponse.CancelBackupResponse();
                    break;
                case ActionType.togglepausebackuprequest:
                    Program.backupController.TogglePauseBackup();
                    response = BravovikRemoteResponse.TogglePauseBackupResponse();
                    break;
                case ActionType.deletebackuprequest:
                    // The body is a JSON BackupData, which is matched to its tree in the cache;
                    // that tree is passed to DeleteBackup.
                    BackupData backup = JsonConvert.DeserializeObject<BackupData>(request.body);
                    Program.backupController.DeleteBackup(BravovikDataStatics.bravovikTreeCache.GetTreeFromBackupData(backup));

                    response = BravovikRemoteResponse.DeleteBackupResponse();
                    break;
                //backup callbacks
                case ActionType.getbackuplistrequest:
                    // The progress, list and finished requests below only read state and serialize
                    // it into their replies.
                    response = BravovikRemoteResponse.GetBackupListResponse();
                    break;
                case ActionType.getbackupprogressrequest:
                    response = BravovikRemoteResponse.SendBackupProgress();
                    break;
                case ActionType.backupfinishedrequest:
                    response = BravovikRemoteResponse.BackupFinishedResponse();
                    break;

            }

            return response;
        }
        private static GeneralAction ProcessRecoveryRequests(GeneralAction request)
        {
            GeneralAction response = null;

            switch (request.type)
            {
                case ActionType.startrecoveryrequest:
                    BackupData backup = JsonConvert.DeserializeObject<BackupData>(request.body);
                    response = BravovikRemoteResponse.StartRecoveryResponse();
                    break;
                case ActionType.cancelrecoveryrequest:
                    // Recovery cancel and pause call the backup controller's CancelBackup and
                    // TogglePauseBackup, the same calls the backup group makes.
                    Program.backupController.CancelBackup();
                    response = BravovikRemoteResponse.CancelRecoveryResponse();
                    break;
                case ActionType.togglepauserecoveryrequest:
                    Program.backupController.TogglePauseBackup();
                    response = BravovikRemoteResponse.TogglePauseRecoveryResponse();
                    break;
                //recovery callbacks
                case ActionType.getrecoveryprogressrequest:
                    // Progress and finished requests only read state; they start or stop nothing.
                    response = BravovikRemoteResponse.SendRecoveryProgress();
                    break;
                case ActionType.recoveryfinishedrequest:
                    response = BravovikRemoteResponse.RecoveryFinishedResponse();
                    break;
            }

            return response;
        }
    }
}
