/*
 * Payload for a key package, with email and token read from SessionData when serialized.
 */
using Newtonsoft.Json;

namespace Bravovik.Shared.ServerApi.Structures
{
    public class KeyPackageRequest
    {
        // aus sessionData holen
        public string email
        {
            get { return SessionData.email; }
        }

        public string token
        {
            get { return SessionData.GetSessionToken(); }
        }
        
        public string keyPackage;
    }
}
