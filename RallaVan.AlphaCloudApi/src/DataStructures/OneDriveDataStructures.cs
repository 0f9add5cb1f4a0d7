namespace RallaVan.AlphaCloudApi.Cloud.Api.OneDriveDataStructures
{
    // JSON shapes of the OneDrive API.

    public class OneDriveGetTokenResponse
    {
        public string access_token;
    }

    public class OneDriveFolderFile
    {
        public string id;
        public string name;
    }

    public class OneDriveParentReference
    {
        public string id;
    }

    public class OneDriveGetMetadataResponse : OneDriveFolderFile
    {
        public OneDriveParentReference parentReference;
    }

    public class OneDriveGetFolderResponse
    {
        public OneDriveFolderFile[] value;
    }

    public class OneDriveCreateFolderRequest
    {
        public string name;
        /// <summary>The empty folder facet that marks the new item as a folder.</summary>
        public object folder = new object();

        public OneDriveCreateFolderRequest(string name)
        {
            this.name = name;
        }
    }
}
