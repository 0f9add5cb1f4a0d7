/*
 * Defines the JSON messages of the remote control protocol. GeneralAction wraps every request and
 * reply, and its body string carries one of the other classes, serialized as JSON.
 */
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.RemoteControlApi.Enums;

namespace Bravovik.Systems.BravovikBackup.RemoteControlApi.DataStructures
{
    public class GeneralAction
    {
        public ActionType type;
        public string body;
        public string error;
    }

    public class MainData
    {
        public string foldername;
        public long foldersize;
        public float occupiedSpace;
        public int numClouds;
        public float storageSize;
        public BackupStatusEnum backupStatus;
    }
    public class BackupProgressData
    {
        /// <summary>
        /// Progress values are fractions from 0 to 1, and times are remaining seconds, as
        /// SendBackupProgress and SendRecoveryProgress compute them.
        /// </summary>
        public double cloudProgress;
        public long cloudTime;
        public double deviceProgress;
        public long deviceTime;
        public BackupStatusEnum status;
    }
    public class RecoveryProgressData
    {
        public double progress;
        public long time;
        public BackupStatusEnum status;
    }
}
