/*
 * Storage offer request; token and email come from SessionData at serialization time.
 */
using Newtonsoft.Json;

namespace Bravovik.Shared.ServerApi.Structures
{
    public class StorageOfferRequest
    {
        public string token
        {
            get { return SessionData.GetSessionToken(); }
        }

        public string email
        {
            get { return SessionData.email; }
        }

        public string message;
        public int newStorageSize;
        public string replyEmail;
    }
}
