/*
 * Base payload for requests that only need identification, used for logout, token refresh, space
 * queries and company info.
 */
using Newtonsoft.Json;

namespace Bravovik.Shared.ServerApi.Structures
{
    public class GeneralRequest
    {
        public string email
        {
            get { return SessionData.email; }
        }

        public string token
        {
            get {
                // When tokenList is null, this falls back to loginToken. If tokenList exists but
                // holds no matching AWS region, GetSessionToken returns null and there is no
                // fallback.
                if (SessionData.tokenList != null)
                {
                    return SessionData.GetSessionToken();
                }
                else
                {
                    return SessionData.loginToken;
                }
            }
        }
        
    }
}
