namespace RallaVan.AlphaCloudApi.Cloud.Api.HiDriveDatastructures
{
    // JSON shapes of the HiDrive 2.1 API.

    public class HiDriveResponseFolderFile
    {
        public string name;
        public string id;
        public HiDriveMember[] members;
    }

    public class HiDriveMember
    {
        /// <summary>"dir" or "file".</summary>
        public string type;
        public string name;
        public string id;
        public string parent_id;
    }
}
