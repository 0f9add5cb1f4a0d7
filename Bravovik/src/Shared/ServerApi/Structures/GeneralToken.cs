/*
 * Cloud credentials for one provider and region, returned by the token refresh. SessionData
 * searches these by type and region to find the session token.
 */
using System;
using Newtonsoft.Json;

namespace Bravovik.Shared.ServerApi.Structures
{
    public class GeneralToken
    {
        public string type;
        public string region;
        public string sessionToken;

        // AccessKeyId
        public string AccessKey;
        // SecretKey
        public string SecretKey;
        // Bucket Name
        public string bucketName;
        // Bucket url
        public string uri;

        // RallaVan.AlphaCloudApi.CloudType
        public RallaVan.AlphaCloudApi.CloudType GetCloudType()
        {
            // The match is case-sensitive, and type must not be null or Equals throws. For
            // example, "AWS" maps to AmazonS3, "aws" maps to None, and "Azure" maps to Azure.
            if (type.Equals("AWS"))
                return RallaVan.AlphaCloudApi.CloudType.AmazonS3;
            else if (type.Equals("Azure"))
                return RallaVan.AlphaCloudApi.CloudType.Azure;

            return RallaVan.AlphaCloudApi.CloudType.None;
        }

        // AlphaCloud-specific id
        public int cloudId;
    }
}
