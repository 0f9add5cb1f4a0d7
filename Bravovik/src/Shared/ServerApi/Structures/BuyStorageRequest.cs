/*
 * Payload for buying storage; email and token are read from SessionData when the object is
 * serialized.
 */
using Newtonsoft.Json;

namespace Bravovik.Shared.ServerApi.Structures
{
    public class BuyStorageRequest
    {
        // permission
        // aus sessionData holen
        public string email
        {
            get { return SessionData.email; }
        }

        /// <summary>
        /// This reads the AWS session token and returns null if SessionData holds no matching
        /// token.
        /// </summary>
        public string token
        {
            get { return SessionData.GetSessionToken(); }
        }

        // client
        public string paymentType;
        public float invoiceAmountGross;
        public float valueAddedTax;
        public float storageSize;
        public int durationOfContract;
    }
}
