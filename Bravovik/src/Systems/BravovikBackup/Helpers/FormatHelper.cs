/*
 * Turns durations, storage amounts and byte counts into uppercase German display strings, scaling
 * by powers of 1000 and printing one decimal. Negative amounts, a zero total and the folder sizes
 * -1 and -2 get fixed texts or null before any scaling.
 */
using System;

namespace Bravovik.Systems.BravovikBackup.Helpers
{
    static class FormatHelper
    {
        #region UploadInfo

        /// <summary>
        /// Only the largest nonzero unit is shown, and it is truncated, not rounded. For 7199 the
        /// code gets 59 seconds, 59 minutes and (7199-59-59)/3600 = 1.97, cut to 1, so it prints 1
        /// STD VERBLEIBEND; 45 gives 45 SEK VERBLEIBEND.
        /// </summary>
        public static string FormatRemainingTimeBySeconds(long remainingSeconds)
        {
            long seconds = remainingSeconds % 60;
            long minutes = (long)((remainingSeconds - seconds) % 3600 / 60.0);
            long hours = (long)((remainingSeconds - seconds - minutes) / 3600.0);
            string timeString = "";

            if (hours > 0)
            {
                timeString += hours + " STD VERBLEIBEND";
            }
            else if (minutes > 0)
            {
                timeString += minutes + " MIN VERBLEIBEND";
            }
            else timeString += seconds + " SEK VERBLEIBEND";

            return timeString;
        }

        public static string FormatOccupiedSpace(double occupied, double total)
        {
            // occupied is in the same unit as total, taken as GB here; total moves to TB at 1000
            // or more and to MB below 1.
            if (occupied < 0 || total == 0)
            {
                return "bestimme belegten Speicher".ToUpper();
            }
            int counter = 0;

            string occupiedString = "GB";
            string totalString = "GB";

            if (total >= 1000)
            {
                total /= 1000;
                totalString = "TB";
            }
            else if (total < 1)
            {
                total *= 1000;
                totalString = "MB";
            }

            // A zero occupied value borrows the total's unit, and any value above zero up to
            // 0.000002 is printed as 0 KB.
            if (occupied == 0.0)
            {
                occupiedString = totalString;
            }
            else
            {
                if (occupied > 0.000002)
                {
                    // Belegter Speicher
                    if (occupied >= 1000)
                    {
                        occupied /= 1000;
                        counter = -1;
                    }
                    // A value of 1000 or more is divided once to reach TB; values below 1 are
                    // multiplied by 1000 per step, e.g. 0.25 becomes 250 with counter 1, printed
                    // as 250.0 MB.
                    while (occupied < 1)
                    {
                        occupied *= 1000;
                        counter++;
                    }

                    switch (counter)
                    {
                        case -1:
                            occupiedString = "TB";
                            break;

                        case 0:
                            occupiedString = "GB";
                            break;

                        case 1:
                            occupiedString = "MB";
                            break;

                        case 2:
                            occupiedString = "KB";
                            break;

                        case 3:
                            occupiedString = "B";
                            break;
                    }
                }
                else return String.Format("0 KB VON {2:0.0} {3} BELEGT", occupied, occupiedString, total, totalString);
            }

            return String.Format("{0:0.0} {1} VON {2:0.0} {3} BELEGT", occupied, occupiedString, total, totalString);
        }

        /// <summary>
        /// Both values are bytes and are scaled independently, at most four steps up to TB, so the
        /// two units can differ: 1,500,000 of 2,000,000,000 gives 1.5 with MB and 2.0 with GB.
        /// Values of 1000 TB or more stay in TB.
        /// </summary>
        public static string FormatUploadedBytes(double occupied, double total)
        {
            if (occupied < 0 || total == 0)
            {
                return "bestimme übertragenen Speicher".ToUpper();
            }
            int counter = 0;

            string occupiedString = "";
            while (occupied >= 1000 && counter < 4)
            {
                occupied /= 1000;
                counter++;
            }

            switch (counter)
            {
                case 0:
                    occupiedString = " B";
                    break;

                case 1:
                    occupiedString = " KB";
                    break;

                case 2:
                    occupiedString = " MB";
                    break;

                case 3:
                    occupiedString = " GB";
                    break;

                case 4:
                    occupiedString = " TB";
                    break;
            }
            counter = 0;

            string totalString = "";
            while (total >= 1000 && counter < 4)
            {
                total /= 1000;
                counter++;
            }

            switch (counter)
            {
                case 0:
                    totalString = " B";
                    break;

                case 1:
                    totalString = " KB";
                    break;

                case 2:
                    totalString = " MB";
                    break;

                case 3:
                    totalString = " GB";
                    break;

                case 4:
                    totalString = " TB";
                    break;
            }

            return String.Format("{0:0.0} {1} VON {2:0.0} {3} ÜBERTRAGEN", occupied, occupiedString, total, totalString);
        }

        #endregion UploadInfo

        /// <summary>
        /// -1 yields null and -2 yields GELÖSCHT; any other size is multiplied by the backup
        /// controller's FolderRedundancyFactor before scaling, so with a factor of 2 a 600,000 byte
        /// folder shows as 1.2 MB.
        /// </summary>
        public static string FormatBackupFolderSpace(long folderSize)
        {
            if (folderSize == -1)
            {
                return null;
            }
            if (folderSize == -2)
            {
                return "GELÖSCHT";
            }
            double redundantSize = Program.backupController.FolderRedundancyFactor * folderSize;

            int counter = 0;

            string redundantString = "";
            while (redundantSize >= 1000 && counter < 4)
            {
                redundantSize /= 1000;
                counter++;
            }

            switch (counter)
            {
                case 0:
                    redundantString = " B";
                    break;

                case 1:
                    redundantString = " KB";
                    break;

                case 2:
                    redundantString = " MB";
                    break;

                case 3:
                    redundantString = " GB";
                    break;

                case 4:
                    redundantString = " TB";
                    break;
            }

            return String.Format("{0:0.0}", redundantSize) + redundantString;
        }

        /// <summary>
        /// Joins the four version parts with dots, e.g. 2.1.0.57.
        /// </summary>
        public static string FormatVersionNumber(WindowsInfrastructure.VersionModule.Version version)
        {
            return version.version + "." + version.sideversion + "." + version.revision + "." + version.buildnumber;
        }
    }
}
