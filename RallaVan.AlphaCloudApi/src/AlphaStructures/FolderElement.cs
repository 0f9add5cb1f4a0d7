namespace RallaVan.AlphaCloudApi.AlphaStructures
{
	/// <summary>
	/// A folder (or a listed entry) of a cloud: rootPath and name form its path; id and parentId
	/// are the provider's own ids, empty until known.
	/// </summary>
	public class FolderElement
	{
		public string rootPath;
		public string name;
		public string id = "";
		public string parentId = "";

		public FolderElement(string rootPath, string name)
		{
			this.rootPath = rootPath ?? "";
			this.name = name ?? "";
		}

		public FolderElement(string rootPath, string name, string id, string parentId) : this(rootPath, name)
		{
			this.id = id ?? "";
			this.parentId = parentId ?? "";
		}

		public override string ToString()
		{
			return rootPath == "" ? name : rootPath + "/" + name;
		}
	}
}
