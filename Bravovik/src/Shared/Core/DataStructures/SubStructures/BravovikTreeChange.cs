/*
 * Records one change to a tree: its kind, the affected path, an optional new name (empty by
 * default) and an optional file node (null by default).
 */
using Bravovik.Shared.Core.DataStructures.Enums;

namespace Bravovik.Shared.Core.DataStructures.SubStructures
{
	public class BravovikTreeChange
	{
		public BravovikTreeChangeType type;

		public string path;

		public BravovikTreeNodeFile node;

		public string newName;

		public BravovikTreeChange(BravovikTreeChangeType type, string path, string newName = "", BravovikTreeNodeFile node = null)
		{
			this.type = type;
			this.path = path;
			this.newName = newName;
			this.node = node;
		}
	}
}
