/*
 * Reads and writes files as block blobs in one Azure blob container, mapping a folder and file
 * pair onto a blob name of the form rootPath/name/file. Either constructor only stores
 * credentials; Start must run before any other method, because it creates the Container that every
 * listing, download, upload and delete goes through. Folders exist only as blob-name prefixes.
 * GetFolder and DeleteFolder page through one level of a prefix, and DeleteFolder recurses into
 * sub-prefixes and removes each blob through DeleteFile. Storage errors caused by a lower network
 * failure are rethrown as WebException, tagged with the method name.
 */
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Blob;
using Microsoft.WindowsAzure.Storage.RetryPolicies;

using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

using RallaVan.AlphaCloudApi.AlphaStructures;
using RallaVan.AlphaCloudApi.Exceptions;

namespace RallaVan.AlphaCloudApi.Cloud.Api
{
    public class AzureStorageApi : IGeneralApi
    {
        private Uri uri;
        /// <summary>
        /// Download, upload and delete each overwrite this with the blob they last touched, so
        /// overlapping calls share it.
        /// </summary>
        private string Oauth2State { get; set; }
        public bool HasAccessToken { get { return true; } }
        private string AccessToken { get; set; }
        private string Uid { get; set; }
        public CloudStorageAccount StorageAcc { get; private set; }
        public CloudBlobClient BlobClient { get; private set; }
        public CloudBlobContainer Container { get; private set; }
        private string RedirectUri { get; set; } = "http://localhost:5000/Home/Auth";
        public CloudBlockBlob BlockBlob { get; private set; }
        public CloudPageBlob PageBlob { get; private set; }
        public int CloudId { get; private set; }

        private string accessKeyId = "<storage-account-name>";
        private string secretAccessKey = "<storage-account-key>";

        /// <summary>
        /// Leaves AccessToken empty, which makes Start build the container from an account
        /// connection string.
        /// </summary>
        public AzureStorageApi(string accessKeyId, string secretAccessKey)
        {
            AccessToken = "";
            this.accessKeyId = accessKeyId;
            this.secretAccessKey = secretAccessKey;
        }

        /// <summary>
        /// Index 0 is stored as the access token and index 3 must parse as the container URI, or
        /// the Uri constructor throws here.
        /// </summary>
        public AzureStorageApi(string[] accessCredentials, string region, int cloudId)
        {
            AccessToken = accessCredentials[0];
            uri = new Uri(accessCredentials[3]);
            CloudId = cloudId;
        }

        public Uri Start()
        {
            // The branch depends only on whether AccessToken is the empty string. A non-empty
            // token takes the URI branch, so no account key is used there.
            if (AccessToken == "")
            {
                // Parse the connection string and return a reference to the storage account.
                StorageAcc = CloudStorageAccount.Parse("DefaultEndpointsProtocol=https;AccountName=" + accessKeyId + ";AccountKey=" + secretAccessKey);

                // Create the blob client.
                BlobClient = StorageAcc.CreateCloudBlobClient();

                // Retrieve reference to a previously created container.
                Container = BlobClient.GetContainerReference("testcontainer");
            }
            else
            {
                // Built from the URI alone, with no storage account or blob client behind it.
                Container = new CloudBlobContainer(uri);
            }

            // Returns null, so there is no browser address for the caller to open.
            return null;
        }

        public async Task<bool> BrowserNavigating(Uri uri)
        {
            return true;
        }

        public async Task<FolderElement[]> GetFolder(FolderElement folder)
        {

            // List all blobs in the container
            List<FolderElement> blobItems = new List<FolderElement>();
            BlobContinuationToken continuationToken = null;
            List<IListBlobItem> results = new List<IListBlobItem>();
            // Lists below folder.name alone; rootPath is not used here, unlike the file methods.
            CloudBlobDirectory directory = Container.GetDirectoryReference(folder.name);
            // The service returns results in segments; the loop repeats until the continuation
            // token comes back null, so every entry at this level is gathered.
            do
            {
                var response = await directory.ListBlobsSegmentedAsync(continuationToken);
                continuationToken = response.ContinuationToken;
                results.AddRange(response.Results);

            }
            while (continuationToken != null);
            // The exact-type tests skip page blobs and any other item type. Files keep their full
            // blob name and folders their prefix with its trailing slash, both with an empty
            // rootPath.
            foreach (var blobItem in results)
            {
                if (blobItem.GetType() == typeof(CloudBlockBlob))
                {
                    var blob = (CloudBlockBlob)blobItem;
                    // List ONE level only
                    // Directories will arrive as CloudBlobDirectory
                    blobItems.Add(new FolderElement("", blob.Name));
                }
                else if (blobItem.GetType() == typeof(CloudBlobDirectory))
                {
                    var dir = (CloudBlobDirectory)blobItem;
                    // List ONE level only
                    blobItems.Add(new FolderElement("", dir.Prefix));
                }
            }

            return blobItems.ToArray();
        }

        public async Task CreateFolder(FolderElement folder)
        {
            // stays empty
        }

        public async Task DeleteFolder(FolderElement folder)
        {
            List<IListBlobItem> results = new List<IListBlobItem>();
            BlobContinuationToken continuationToken = null;
            // Listed below rootPath/name, where UploadFile puts the folder's files.
            CloudBlobDirectory directory = Container.GetDirectoryReference(Path.Combine(folder.rootPath, folder.name).Replace("\\", "/"));
            do
            {
                // Paged the same way as GetFolder, collecting the whole level before anything is
                // deleted.
                var response = await directory.ListBlobsSegmentedAsync(continuationToken);
                continuationToken = response.ContinuationToken;
                results.AddRange(response.Results);

            }
            while (continuationToken != null);
            foreach (var blobItem in results)
            {
                if (blobItem.GetType() == typeof(CloudBlockBlob))
                {
                    var blob = (CloudBlockBlob)blobItem;
                    FileElement fle = new FileElement(blob.Name.Remove(0, directory.Prefix.Length));
                    // The blob name is rebuilt as rootPath/name/file, the listed prefix.
                    await DeleteFile(folder, fle);
                }
                else if (blobItem.GetType() == typeof(CloudBlobDirectory))
                {
                    var dir = (CloudBlobDirectory)blobItem;
                    // A prefix such as "docs/2020/sub/" becomes "docs/2020/sub". Passed as name
                    // with an empty rootPath, it rebuilds to that same path, and that level is
                    // then emptied recursively.
                    await DeleteFolder(new FolderElement("", dir.Prefix.Substring(0, dir.Prefix.Length - 1)));
                }
            }
        }

        public async Task<byte[]> DownloadFile(FolderElement folder, FileElement file)
        {
            // On a Windows path separator Path.Combine yields "docs\2020\a.txt", which becomes
            // "docs/2020/a.txt". Blob names need forward slashes to match the listed prefixes.
            string filename = Path.Combine(folder.rootPath, folder.name, file.name).Replace("\\", "/");
            try
            {
                BlockBlob = Container.GetBlockBlobReference(filename);

                // No retries and a 10 second cap, so a failed or slow download surfaces at once
                // instead of being repeated.
                BlobRequestOptions BRO = new BlobRequestOptions()
                {
                    RetryPolicy = new NoRetry(),
                    MaximumExecutionTime = TimeSpan.FromSeconds(10)
                };

                // The whole blob is buffered in memory before the bytes are returned.
                using (var memoryStream = new MemoryStream())
                {
                    await BlockBlob.DownloadToStreamAsync(memoryStream, null, BRO, null);
                    return memoryStream.ToArray();
                }
            }
            catch (StorageException e)
            {
                // A 404 (missing blob) is recognised by its HTTP status, whatever the language of
                // the message; any other error falls through to the checks below.
                if (e.RequestInformation != null && e.RequestInformation.HttpStatusCode == 404)
                { throw new NoFileException(e.Message, e); }
                else if (e.InnerException != null &&
                (e.InnerException.GetType() == typeof(System.Net.WebException) || e.InnerException.GetType() == typeof(System.TimeoutException))
                )
                { throw new System.Net.WebException("AzureStorageApi.DownloadFile > " + e.Message, e.InnerException); }
                else
                { throw e; }
            }
            catch (Exception e) { throw e; }
        }

        public async Task UploadFile(FolderElement folder, FileElement file, MemoryStream content)
        {
            try
            {
                // Uploads get a 60 second cap, also with no retries.
                BlobRequestOptions BRO = new BlobRequestOptions()
                {
                    RetryPolicy = new NoRetry(),
                    MaximumExecutionTime = TimeSpan.FromSeconds(60)
                };

                string filename = Path.Combine(folder.rootPath, folder.name, file.name).Replace("\\", "/");

                BlockBlob = Container.GetBlockBlobReference(filename);
                // Reads the stream from its current position, so a stream just written by the
                // caller needs seeking back to 0 first. An existing blob of the same name is
                // replaced.
                await BlockBlob.UploadFromStreamAsync(content, null, BRO, null);
            }
            catch (StorageException e)
            {
                if (e.InnerException != null &&
                (e.InnerException.GetType() == typeof(System.Net.WebException) || e.InnerException.GetType() == typeof(System.TimeoutException))
                )
                { throw new System.Net.WebException("AzureStorageApi.UploadFile > " + e.Message, e.InnerException); }
                else
                { throw e; }
            }
            catch (Exception e) { throw e; }
        }

        public async Task DeleteFile(FolderElement folder, FileElement file)
        {
            try
            {
                string filename = Path.Combine(folder.rootPath, folder.name, file.name).Replace("\\", "/");
                BlockBlob = Container.GetBlockBlobReference(filename);
                // A blob that is already absent is not an error, which lets DeleteFolder delete
                // whatever its listing found.
                await BlockBlob.DeleteIfExistsAsync();
            }
            catch (StorageException e)
            {
                // Only an inner WebException is wrapped here; a TimeoutException is rethrown as
                // the original StorageException.
                if (e.InnerException != null &&
                (e.InnerException.GetType() == typeof(System.Net.WebException))
                )
                { throw new System.Net.WebException("AzureStorageApi.DeleteFile > " + e.Message, e.InnerException); }
                else
                { throw e; }
            }
            catch (Exception e) { throw e; }
        }
        
        /// <summary>
        /// Sharing links are not offered by this class: each of these three methods throws
        /// NotImplementedException.
        /// </summary>
        public Task<string> GetSharingLink(FolderElement folder, FileElement file)
        {
            throw new NotImplementedException();
        }
        public Task<string> CreateSharingLink(FolderElement folder, FileElement file)
        {
            throw new NotImplementedException();

        }
        public Task DeleteSharingLink(FolderElement folder, FileElement file)
        {
            throw new NotImplementedException();
        }
    }
}
