using Bravovik.Shared.Core.DataStructures.Enums;

namespace Bravovik.Shared.Core.DataStructures.SubStructures
{
	public class BravovikTreeNodeChange
	{
		public BravovikTreeChangeType type;

		public BravovikTreeNodeFile node;

		public string newName;

		/// <summary>
		/// Same shape as BravovikTreeChange but holds the node instead of a path.
		/// </summary>
		public BravovikTreeNodeChange(BravovikTreeChangeType type, BravovikTreeNodeFile node, string newName = "")
		{
			this.type = type;
			this.node = node;
			this.newName = newName;
		}
	}
}
