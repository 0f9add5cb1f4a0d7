/*
 * Records a creation timestamp; the constructor sets lastStart to that same local time.
 */
using System;

namespace Bravovik.Systems.BravovikBackup.DataStructures
{
    public class DriveConfiguration
    {
        public DateTime timestamp;
        public DateTime lastStart;

        public DriveConfiguration()
        {
            this.timestamp = DateTime.Now;
            this.lastStart = this.timestamp;
        }
    }
}
