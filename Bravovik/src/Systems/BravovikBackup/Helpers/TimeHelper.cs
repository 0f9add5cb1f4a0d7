using System;

namespace Bravovik.Systems.BravovikBackup.Helpers
{
    /// <summary>
    /// Class to handle problems with Date / Time convertions
    /// </summary>
    public static class TimeHelper
    {
        /// <summary>
        /// Returns a DateTime that represents the given milliseconds since JS 0 date (1970, ...)
        /// </summary>
        /// <param name="jsMillisecondsSinceStart">The milliseconds since 01.01.1970</param>
        /// <returns>Datetime representation</returns>
        public static DateTime ConvertJsDateToDateTime(long jsMillisecondsSinceStart)
        {
            // This epoch has Kind Unspecified, so the result is tagged neither UTC nor local. For
            // example, 86400000 gives one day after the epoch.
            DateTime StartOfTime = new DateTime(1970, 1, 1);
            return StartOfTime + new TimeSpan(jsMillisecondsSinceStart * TimeSpan.TicksPerMillisecond);
        }

        /// <summary>
        /// Converts a given .NET DateTime to JS time
        /// </summary>
        /// <param name="aDate">Date to convert</param>
        /// <returns>Given date as number of milliseconds since 01.01.1970</returns>
        public static double ConvertDateTimeToJsDate(DateTime aDate)
        {
            // DateTime.Subtract compares ticks only and ignores Kind, so a local aDate yields
            // milliseconds measured in local time.
            DateTime startOfTime = new DateTime(1970, 1, 1);
            return (aDate.Subtract(startOfTime)).TotalMilliseconds;
        }
        /// <summary>
        /// Converts a given .NET DateTime to JS time
        /// </summary>
        /// <param name="aDate">Date to convert</param>
        /// <returns>Given date as number of milliseconds since 01.01.1970</returns>
        public static double ConvertDateTimeToJsDateUtc(DateTime aDate)
        {
            // Kind Utc here does not convert aDate, so aDate must already hold UTC time for a UTC
            // result.
            DateTime startOfTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return (aDate.Subtract(startOfTime)).TotalMilliseconds;
        }

    }
}
