/*
 * A root node of a tree, which can record a reference to a parent tree and its path inside it.
 */
using Bravovik.Shared.Core.DataStructures.Enums;

namespace Bravovik.Shared.Core.DataStructures.SubStructures
{
	public class BravovikTreeNodeRoot : BravovikTreeNode
	{
		public BravovikTreeReference parentTree;

		public string pathInParent;

		public BravovikTreeNodeRoot()
		{
			children = new ControlledList<BravovikTreeNode>();
			type = BravovikTreeNodeType.Root;
		}

		public BravovikTreeNodeRoot Clone()
		{
			// Clone takes no parent argument. The parentTree reference is copied rather than
			// shared, and a null one stays null.
			BravovikTreeNodeRoot bravovikTreeNodeRoot = (BravovikTreeNodeRoot)MemberwiseClone();
			bravovikTreeNodeRoot.children = CloneChildren(bravovikTreeNodeRoot);
			bravovikTreeNodeRoot.parentTree = ((parentTree != null) ? ((BravovikTreeReference)parentTree.Clone()) : null);
			return bravovikTreeNodeRoot;
		}
	}
}
