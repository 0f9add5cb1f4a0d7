using System;
using System.Collections.Generic;
using System.Configuration;
using Newtonsoft.Json;

namespace Bravovik.Shared.ServerApi.Structures
{
    /// <summary>
    /// Speichert die aktuellen SessionDaten, welche vom Client benutzt werden.
    /// Deprecated: 
    /// Die Session Daten müssen nicht gespeichert werden, wenn sie bei bauchndem internet vom client / Server via Login-Request erneuert werden.
    /// </summary>
    class SessionData {
        /// <summary>
        /// Emailadresse of c omany
        /// </summary>
        [JsonProperty]
        public static string email = null;

        /// <summary>
        /// list of filled tokens of client
        /// </summary>
        [JsonProperty]
        public static List<GeneralToken> tokenList = null;

        /// <summary>
        /// encrypted user token
        /// </summary>
        [JsonIgnore]
        public static string loginToken = null;
        
        /// <summary> 
        /// Address of BravovikBackup client 
        /// No longer necessary because BravovikBackup Client no longer has to talk with the BravovikBackup Server
        /// </summary>
        [JsonProperty]
        public static string remoteAddress = ConfigurationManager.AppSettings["RemoteControlAddress"] ?? "192.168.4.108";

        /// <summary> 
        /// Port of BravovikBackup client 
        /// No longer necessary because BravovikBackup Client no longer has to talk with the BravovikBackup Server
        /// </summary>
        [JsonProperty]
        public static int port = int.Parse(ConfigurationManager.AppSettings["RemoteControlPort"] ?? "1234");

        /// <summary>
        /// Clear does not reset this. It keeps its value until RefreshToken or a reload overwrites
        /// it.
        /// </summary>
        [JsonProperty]
        public static DateTime Expiration = new DateTime();

        /// <summary> Returns the session token from the tokenlist </summary>
        public static string GetSessionToken()
        {
            // Returns the first AWS token whose region matches the current test or live setting. A
            // null list, an empty list or no match all give null.
            if (tokenList is null)
                return null;

            foreach (GeneralToken currentToken in tokenList)
            {
                string region;
                // The region follows ServerRequest.test. Toggling test after a refresh therefore
                // selects a different token from the same list, or none.
                if (ServerRequest.test)
                {
                    region = "eu-west-2";
                }
                else
                {
                    region = "eu-central-1";
                }
                // Both type and region are compared case-sensitively.
                if (currentToken.type == "AWS" && currentToken.region == region)
                    return currentToken.sessionToken;
            }

            return null;
        }

        /// <summary> Sets all fields to null </summary>
       public static void Clear()
       {
            // loginToken is never serialized but is still cleared here. Expiration and the address
            // and port fields are left as they are.
            email = null;
            tokenList = null;
            loginToken = null;
       }
    }
}
