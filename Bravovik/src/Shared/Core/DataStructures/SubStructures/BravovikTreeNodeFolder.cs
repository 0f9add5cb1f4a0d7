/*
 * A folder node of a backup tree with its own chunk list and a sharing flag. Clone copies the
 * children and the chunk list and attaches the copy to the given parent.
 */
using System.Collections.Generic;
using Bravovik.Shared.Core.DataStructures.Enums;

namespace Bravovik.Shared.Core.DataStructures.SubStructures
{
	public class BravovikTreeNodeFolder : BravovikTreeNode
	{
		public List<ChunkReference> folderInfo;

		public bool isShared;

		public BravovikTreeNodeFolder()
		{
			children = new ControlledList<BravovikTreeNode>();
			type = BravovikTreeNodeType.Folder;
		}

		public BravovikTreeNodeFolder Clone(BravovikTreeNode parent)
		{
			BravovikTreeNodeFolder bravovikTreeNodeFolder = (BravovikTreeNodeFolder)MemberwiseClone();
			bravovikTreeNodeFolder.children = CloneChildren(bravovikTreeNodeFolder);
			bravovikTreeNodeFolder.folderInfo = CloneChunkReferenceList(folderInfo);
			bravovikTreeNodeFolder.parent = parent;
			return bravovikTreeNodeFolder;
		}
	}
}
