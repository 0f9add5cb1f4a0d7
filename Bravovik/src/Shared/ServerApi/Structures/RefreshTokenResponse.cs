/*
 * Reply to the token refresh. A null tokenList makes RefreshToken treat the call as failed.
 */
using System;
using System.Collections.Generic;

namespace Bravovik.Shared.ServerApi.Structures
{
    public class RefreshTokenResponse
    {
        public List<GeneralToken> tokenList;
        public string tokenStatus;
        public string errorMessage;
        public DateTime Expiration;
    }
}
