using System;


using Bravovik.Systems.BravovikBackup.Enums;

using Newtonsoft.Json;

namespace Bravovik.Systems.BravovikBackup.DataStructures
{
    /// <summary>
    /// All fields are static, so there is one schedule per process. An instance exists only to
    /// carry them through Json.NET.
    /// </summary>
    public class IntervallData
    {
        [JsonProperty]
        public static int backupIntervallValue;
        [JsonProperty]
        public static IntervallDistanceType backupIntervalDistance;
        [JsonProperty]
        public static DateTime backupStartDateTime;

        /// <summary>
        /// With no start set, returns MinValue; with a future start, returns the start. Otherwise
        /// it returns the last step not followed by one before now. Example: started 10:00 two days
        /// ago, daily, now 09:00 gives yesterday 10:00. backupIntervallValue must be positive and
        /// the distance known, or the loop never ends.
        /// </summary>
        public static DateTime GetLastScheduledBackupDate()
        {
            DateTime datetimeNow = DateTime.Now;
            DateTime newBackupDate = backupStartDateTime;
            if (backupStartDateTime == DateTime.MinValue)
            {
                return DateTime.MinValue;
            }
            else if (backupStartDateTime > datetimeNow)
            {
                newBackupDate = backupStartDateTime; // If the starting date is in the future, return this date as last scheduled date
            }
            else while (AddBackupInterval(newBackupDate) < datetimeNow)
            {
                newBackupDate = AddBackupInterval(newBackupDate); // if the starting date is in the past, increment this date until its not past nor in the future -> is last scheduled date
            }

            return newBackupDate;
        }

        /// <summary>
        /// A week is 7 days. AddMonths clamps to the month's end, and because each step builds on
        /// the previous result, a start on the 31st drifts to an earlier day after a short month.
        /// </summary>
        private static DateTime AddBackupInterval(DateTime backupDate)
        {
            switch (backupIntervalDistance)
            {
                case IntervallDistanceType.Hours:
                    backupDate = backupDate.AddHours(backupIntervallValue);
                    break;

                case IntervallDistanceType.Days:
                    backupDate = backupDate.AddDays(backupIntervallValue);
                    break;

                case IntervallDistanceType.Weeks:
                    backupDate = backupDate.AddDays(7 * backupIntervallValue);
                    break;

                case IntervallDistanceType.Month:
                    backupDate = backupDate.AddMonths(backupIntervallValue);
                    break;
            }
            return backupDate;
        }
    }
}
