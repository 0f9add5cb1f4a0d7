/*
 * Lists the calls a provider implements. AlphaCloudApi forwards only Start, CloudId and the file
 * listing, upload, download and delete, so the other members are not reached through it.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace RallaVan.AlphaCloudApi.AlphaStructures
{
	/// <summary>
	/// What every cloud provider offers.
	/// </summary>
	public interface IGeneralApi
	{
		bool HasAccessToken { get; }
		int CloudId { get; }
		Uri Start();
		Task<bool> BrowserNavigating(Uri uri);
		Task<FolderElement[]> GetFolder(FolderElement folder);
		Task CreateFolder(FolderElement folder);
		Task DeleteFolder(FolderElement folder);
		Task<byte[]> DownloadFile(FolderElement folder, FileElement file);
		Task UploadFile(FolderElement folder, FileElement file, MemoryStream content);
		Task DeleteFile(FolderElement folder, FileElement file);
	}
}
