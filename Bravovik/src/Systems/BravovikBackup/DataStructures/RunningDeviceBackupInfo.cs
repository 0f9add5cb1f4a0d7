/*
 * Mutable progress figures for one device's backup, together with the task running it.
 */
using System.Threading.Tasks;

namespace Bravovik.Systems.BravovikBackup.DataStructures
{
    public class RunningDeviceBackupInfo
    {
        public double remainingTime;
        public double backupRate;
        public double backupRateSum;            // This is an improved way to calculate upload speed rate -> backupRateSum/dividor
        public double percentage;
        public long proceededBackupSize;
        public bool backupFailed;
        public long fileCount;
        public long totalBackupSize;

        public Task backupTask; // The backuptask for this device

        /// <summary>
        /// Rate and remaining time start at -1, while sizes, counts and the rate sum start at 0;
        /// percentage keeps its default of 0 and no task is attached yet.
        /// </summary>
        public RunningDeviceBackupInfo()
        {
            this.backupRate = -1;
            this.backupRateSum = 0;
            this.backupFailed = false;
            this.proceededBackupSize = 0;
            this.remainingTime = -1;
            this.totalBackupSize = 0;
            this.fileCount = 0;
            this.backupTask = null;
        }
    }
}
