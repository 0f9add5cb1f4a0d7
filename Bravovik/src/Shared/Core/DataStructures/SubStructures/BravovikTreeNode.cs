/*
 * The base node of a backup tree holds name, type, revision, hash, state and size, plus its
 * children and a link back to its parent. Clone gives a shallow copy that still shares the
 * children list. CloneChildren and CloneChunkReferenceList are the helpers the subclasses use for
 * deep copies.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Bravovik.Shared.Core.DataStructures.Enums;

namespace Bravovik.Shared.Core.DataStructures.SubStructures
{
	public class BravovikTreeNode : ICloneable
	{
		public string name;

		public BravovikTreeNodeType type;

		public int revision;

		public ControlledList<BravovikTreeNode> children;

		public string hash;

		public BravovikTreeNodeState state;

		public BravovikTreeNodeChangeType lastDifference;

		/// <summary>
		/// Left out of JSON, so a serialised tree holds only the downward children links and no
		/// cycle.
		/// </summary>
		[JsonIgnore]
		public BravovikTreeNode parent;

		public long size;

		public BravovikTreeNode()
		{
			children = new ControlledList<BravovikTreeNode>();
			revision = 0;
			size = 0L;
		}

		public object Clone()
		{
			return MemberwiseClone();
		}

		public ControlledList<BravovikTreeNode> CloneChildren(BravovikTreeNode parent)
		{
			ControlledList<BravovikTreeNode> controlledList = new ControlledList<BravovikTreeNode>();
			// Each child is cloned by its concrete type and attached to the given parent, which
			// recurses through that child's own children. A Root child is cloned without a parent
			// argument.
			foreach (BravovikTreeNode child in children)
			{
				switch (child.type)
				{
				case BravovikTreeNodeType.File:
					controlledList.Add(((BravovikTreeNodeFile)child).Clone(parent));
					break;
				case BravovikTreeNodeType.Folder:
					controlledList.Add(((BravovikTreeNodeFolder)child).Clone(parent));
					break;
				case BravovikTreeNodeType.Root:
					controlledList.Add(((BravovikTreeNodeRoot)child).Clone());
					break;
				case BravovikTreeNodeType.Subtree:
					controlledList.Add(((BravovikTreeNodeSubtree)child).Clone(parent));
					break;
				}
			}
			return controlledList;
		}

		public List<ChunkReference> CloneChunkReferenceList(List<ChunkReference> list)
		{
			// A null list stays null rather than becoming empty, and each element is copied
			// through ChunkReference.Clone.
			if (list == null)
			{
				return null;
			}
			List<ChunkReference> list2 = new List<ChunkReference>();
			foreach (ChunkReference item in list)
			{
				list2.Add((ChunkReference)item.Clone());
			}
			return list2;
		}
	}
}
