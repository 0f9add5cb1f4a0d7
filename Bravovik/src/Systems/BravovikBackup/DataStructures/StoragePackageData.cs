/*
 * Static price, discount and size values for four fixed tiers, plus a special tier whose three
 * fields start at zero and can be set at run time. The class has no methods, so callers read the
 * fields directly.
 */
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Shared.Core.Statics;

namespace Bravovik.Systems.BravovikBackup.DataStructures
{
    class StoragePackageData
    {
        #region FIELDS

        public static int basicPrice = 15;
        public static int plusPrice = 30;
        public static int proPrice = 55;
        public static int teraPrice = 99;

        public static int basicDiscount = 2;
        public static int plusDiscount = 3;
        public static int proDiscount = 5;
        public static int teraDiscount = 8;

        public static float basicSize = 100;
        public static float plusSize = 250;
        public static float proSize = 500;
        public static float teraSize = 1000;

        public static int specialPrice, specialDiscount;
        public static float specialSize;

        #endregion
    }
}
