/*
 * Public-field classes named after the Drive JSON keys. Creating a folder reuses the upload-file
 * request and the folder-file reply through inheritance.
 */
namespace RallaVan.AlphaCloudApi.Cloud.Api.GoogleDriveDataStructures
{
    // JSON shapes of the Google Drive v3 API.

    public class GoogleDriveGetTokenResponse
    {
        public string access_token;
    }

    public class GoogleDriveFolderFile
    {
        public string id;
        public string name;
        public string mimeType;
        public string webContentLink;
    }

    public class GoogleDriveGetFolderResponse
    {
        public GoogleDriveFolderFile[] files;
        /// <summary>
        /// Drive sets nextPageToken when more entries remain for another request; when the key is
        /// missing it stays null.
        /// </summary>
        public string nextPageToken;
    }

    public class GoogleDriveUploadFileRequest
    {
        public string name;
        public string mimeType;
        public string[] parents;
    }

    public class GoogleDriveCreateFolderRequest : GoogleDriveUploadFileRequest
    {
        public GoogleDriveCreateFolderRequest()
        {
            // This MIME type is what makes Drive create a folder rather than a file from this
            // body.
            mimeType = "application/vnd.google-apps.folder";
        }
    }

    public class GoogleDriveCreateFolderResponse : GoogleDriveFolderFile
    {
    }
}
