/*
 * Maps the four interval units to the German words shown to users and back, and steps through the
 * units in the cycle Hours, Days, Weeks, Month and back to Hours. Every method falls back to Hours
 * for input it does not recognise.
 */
using System;

using Bravovik.Systems.BravovikBackup.Enums;

namespace Bravovik.Systems.BravovikBackup.Helpers
{
    public class IntervallDistanceHelper
    {
        /// <summary>
        /// The words returned here are exactly the ones GetIntervallDistanceFromString accepts, so
        /// a unit survives the round trip.
        /// </summary>
        public static string GetIntervallDistanceString(IntervallDistanceType distance)
        {
            switch (distance)
            {
                case IntervallDistanceType.Hours:
                    return "Stunden";

                case IntervallDistanceType.Days:
                    return "Tage";

                case IntervallDistanceType.Weeks:
                    return "Wochen";

                case IntervallDistanceType.Month:
                    return "Monate";
            }
            return "Stunden";
        }

        /// <summary>
        /// Matching ignores case through ToLower, so Tage and TAGE both give Days; any other text
        /// gives Hours, and a null string throws NullReferenceException.
        /// </summary>
        public static IntervallDistanceType GetIntervallDistanceFromString(string distance)
        {
            if (distance.ToLower().Equals("stunden"))
            {
                return IntervallDistanceType.Hours;
            }
            else if (distance.ToLower().Equals("tage"))
            {
                return IntervallDistanceType.Days;
            }
            else if (distance.ToLower().Equals("wochen"))
            {
                return IntervallDistanceType.Weeks;
            }
            else if (distance.ToLower().Equals("monate"))
            {
                return IntervallDistanceType.Month;
            }
            return IntervallDistanceType.Hours;
        }

        /// <summary>
        /// Next and previous undo each other, e.g. Month steps forward to Hours and Hours steps
        /// back to Month.
        /// </summary>
        public static IntervallDistanceType GetNextIntervalDistance(IntervallDistanceType distance)
        {
            switch (distance)
            {
                case IntervallDistanceType.Hours:
                    return IntervallDistanceType.Days;

                case IntervallDistanceType.Days:
                    return IntervallDistanceType.Weeks;

                case IntervallDistanceType.Weeks:
                    return IntervallDistanceType.Month;

                case IntervallDistanceType.Month:
                    return IntervallDistanceType.Hours;
            }
            return IntervallDistanceType.Hours;
        }

        public static IntervallDistanceType GetPrevIntervalDistance(IntervallDistanceType distance)
        {
            switch (distance)
            {
                case IntervallDistanceType.Hours:
                    return IntervallDistanceType.Month;

                case IntervallDistanceType.Days:
                    return IntervallDistanceType.Hours;

                case IntervallDistanceType.Weeks:
                    return IntervallDistanceType.Days;

                case IntervallDistanceType.Month:
                    return IntervallDistanceType.Weeks;
            }
            return IntervallDistanceType.Hours;
        }
    }
}
