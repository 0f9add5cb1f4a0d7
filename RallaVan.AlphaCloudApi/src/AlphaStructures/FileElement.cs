namespace RallaVan.AlphaCloudApi.AlphaStructures
{
	/// <summary>
	/// A file inside a FolderElement; id is the provider's own id, empty until known.
	/// </summary>
	public class FileElement
	{
		public string name;
		public string id = "";

		public FileElement(string name)
		{
			this.name = name;
		}
	}
}
