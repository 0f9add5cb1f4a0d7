/*
 * Builds one AlphaCloudApi client for each server token whose cloud type is not 0 and keeps them
 * in cloudList. The constructor passes that same list to the caller's callback before it returns.
 * GetCloudById then finds clients by their cloud ID.
 */
using System;
using System.Collections.Generic;
using RallaVan.AlphaCloudApi;
using Newtonsoft.Json;
using Bravovik.Systems.Core.General;
using Bravovik.Systems.SystemFunctions;

namespace Bravovik.Shared.Core.Cloud
{
	public class CloudManager
	{
		public delegate void InitializeClouds(List<AlphaCloudApi> cloudList);

		public List<AlphaCloudApi> cloudList;

		public int NumClouds => cloudList.Count;

		public CloudManager(InitializeClouds initclouds, List<ServerApi.Structures.GeneralToken> tokenList)
		{
			cloudList = new List<AlphaCloudApi>();
			string text = "Cloudliste:";
			foreach (ServerApi.Structures.GeneralToken token in tokenList)
			{
				if (token.GetCloudType() != 0)
				{
					// The credentials go to AlphaCloudApi in this order: session token, access
					// key, secret key, URI.
					string[] credentials = new string[4] { token.sessionToken, token.AccessKey, token.SecretKey, token.uri };
					cloudList.Add(new AlphaCloudApi(token.GetCloudType(), credentials, token.bucketName, token.region, token.cloudId));
					text = text + " " + token.cloudId;
				}
			}
			BravovikLogger.log.Debug((object)text);
			initclouds(cloudList);
		}

		public AlphaCloudApi GetCloudById(int id)
		{
			for (int i = 0; i < cloudList.Count; i++)
			{
				if (cloudList[i].CloudId == id)
				{
					return cloudList[i];
				}
			}
			// The search takes the first client with a matching ID, and an unknown ID throws
			// rather than returning null.
			throw new Exception("CloudManager > GetCloudById > Cloud nicht gefunden > ID : " + id);
		}
	}
}
