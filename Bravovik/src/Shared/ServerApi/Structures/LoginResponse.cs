/*
 * GeneralResponse is the envelope that SendRequest deserializes for every call. It returns body,
 * and it throws when the envelope's errorMessage is set.
 */
using System;

namespace Bravovik.Shared.ServerApi.Structures
{
    public class GeneralResponse<ResponseType>
    {
        /// <summary>
        /// SendRequest never checks statusCode.
        /// </summary>
        public int statusCode;
        public ResponseType body;
        public string errorMessage;
    }

	public class LoginResponse
    {
        public string SessionToken;
        public string LoginStatus;
        public string bucketName;
        public string AccessKey;
        public string SecretKey;
        public DateTime Expiration;
        public string errorMessage;
    }
}
