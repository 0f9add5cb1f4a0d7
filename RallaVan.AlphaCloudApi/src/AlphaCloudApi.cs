/*
 * Wraps one provider behind IGeneralApi, chosen once in the constructor, and starts it lazily.
 * Every file call goes through Api, which runs Start on first use unless Start has already run.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using RallaVan.AlphaCloudApi.AlphaStructures;
using RallaVan.AlphaCloudApi.Cloud.Api;

namespace RallaVan.AlphaCloudApi
{
	/// <summary>
	/// One cloud of a token list: picks the provider by CloudType and starts it before first use.
	/// WebException and NoFileException of the provider pass through unchanged.
	/// </summary>
	public class AlphaCloudApi
	{
		public CloudType cloud;
		/// <summary>
		/// Comes from the provider, which was given the constructor's cloudId.
		/// </summary>
		public int CloudId => api.CloudId;

		private readonly IGeneralApi api;
		private bool started;

		public AlphaCloudApi(CloudType type, string[] credentials, string bucketName, string region, int cloudId)
		{
			cloud = type;
			switch (type)
			{
				case CloudType.AmazonS3:
					api = new AwsApi(credentials, bucketName, region, cloudId);
					break;
				case CloudType.Azure:
					api = new AzureStorageApi(credentials, region, cloudId);
					break;
				// None, CUSTOM_DROPBOX and CUSTOM_FTP have no provider and fail here, at
				// construction.
				default:
					throw new NotSupportedException("AlphaCloudApi > no provider for " + type);
			}
		}

		public Uri Start()
		{
			Uri uri = api.Start();
			// Set only after Start returns, so if Start throws, the next call tries again.
			started = true;
			return uri;
		}

		private IGeneralApi Api
		{
			get
			{
				if (!started)
				{
					Start();
				}
				return api;
			}
		}

		public Task<FolderElement[]> GetFolder(FolderElement folder) => Api.GetFolder(folder);

		public Task UploadFile(FolderElement folder, FileElement file, MemoryStream content) => Api.UploadFile(folder, file, content);

		public Task<byte[]> DownloadFile(FolderElement folder, FileElement file) => Api.DownloadFile(folder, file);

		public Task DeleteFile(FolderElement folder, FileElement file) => Api.DeleteFile(folder, file);
	}
}
