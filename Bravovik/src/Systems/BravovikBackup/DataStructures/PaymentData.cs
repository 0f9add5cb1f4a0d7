using Bravovik.Systems.BravovikBackup.Enums;
using Newtonsoft.Json;
using Bravovik.Systems.SystemFunctions;
using Bravovik.Shared.ServerApi.Structures;
using Bravovik.Shared.Core.Statics;

namespace Bravovik.Systems.BravovikBackup.DataStructures
{
    /// <summary>
    /// Static fields: a single package selection per process.
    /// </summary>
    public class PaymentData
    {
        public static StoragePackageEnum package;
        public static PaymentMethodType paymentType;
        public static float invoiceAmountNet;
        public static float storageSize;
        public static int durationOfContract;
        public static GeneralAddress billingAddress; // Billing is address of clientside user, so the receiver of bravovik service
    }

    public class CompanyData
    {
        [JsonProperty]
        public static GeneralCompany compData;
        [JsonProperty]
        public static GeneralAdmin userData; // there should always be an admin similar to the license contract of a company, its user is now stored in company data
        /// <summary>
        /// -1 means unknown, which FormatOccupiedSpace shows as still being determined.
        /// </summary>
        [JsonProperty]
        public static float occupiedSpace = -1;
        /// <summary>
        /// Restores the same state as a fresh start, including -1 for occupied space.
        /// </summary>
        public static void Clear()
        {
            compData = null;
            userData = null;
            occupiedSpace = -1;
        }
    }
}
