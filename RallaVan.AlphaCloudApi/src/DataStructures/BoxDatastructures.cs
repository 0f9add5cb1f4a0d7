/*
 * Plain classes whose public field names are the Box JSON keys, so a JSON serializer maps them by
 * name. Request bodies get their values through constructors, while reply classes have only the
 * default constructor.
 */
namespace RallaVan.AlphaCloudApi.Cloud.Api.BoxDatastructures
{
    // JSON shapes of the Box API (also the token reply of HiDrive).

    public class BoxGetTokenResponse
    {
        public string access_token;
    }

    public class BoxGetFolderResponse
    {
        /// <summary>
        /// Folder entries sit inside item_collection, not at the top level of the reply.
        /// </summary>
        public BoxItemCollection item_collection;
    }

    public class BoxItemCollection
    {
        public BoxItem[] entries;
        public int total_count;
        public int limit;
    }

    public class BoxItem
    {
        public string name;
        public string id;
        public string sequence_id;
    }

    public class BoxRequestParent
    {
        public string id;

        public BoxRequestParent(string id)
        {
            this.id = id;
        }
    }

    public class BoxRequestCreateFolder
    {
        public string name;
        public BoxRequestParent parent;

        public BoxRequestCreateFolder(string name, BoxRequestParent parent)
        {
            this.name = name;
            this.parent = parent;
        }
    }

    /// <summary>
    /// Adds no members, so it serializes to the same name-and-parent shape as a create-folder body.
    /// </summary>
    public class BoxRequestAttributes : BoxRequestCreateFolder
    {
        public BoxRequestAttributes(string name, BoxRequestParent parent) : base(name, parent)
        {
        }
    }

    /// <summary>
    /// Adds nothing to BoxItem, so the reply to a folder creation is read as name, id and
    /// sequence_id.
    /// </summary>
    public class BoxResponseCreateFolder : BoxItem
    {
    }
}
