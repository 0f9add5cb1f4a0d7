/*
 * Subtree-typed tree node carrying an ID; cloning shallow-copies it, rebuilds its children and
 * sets a caller-chosen parent.
 */
namespace Bravovik.Shared.Core.DataStructures.SubStructures
{
    public class BravovikTreeNodeSubtree : BravovikTreeNode
    {
        public int ID;

        public BravovikTreeNodeSubtree()
        {
            type = Enums.BravovikTreeNodeType.Subtree;
        }

        public BravovikTreeNodeSubtree Clone(BravovikTreeNode parent)
        {

            BravovikTreeNodeSubtree newNode = (BravovikTreeNodeSubtree)MemberwiseClone();
            // MemberwiseClone leaves the copy sharing the original's children reference, so it is
            // replaced before returning.
            newNode.children = CloneChildren(newNode);
            newNode.parent = parent;

            return newNode;
        }
    }
}
