/*
 * Identifies a tree by ID and its DataKeyPackage. GetChunksAsStringArray lists the chunk paths in
 * order and needs treeInfo to be set, and Clone copies treeInfo.
 */
using Newtonsoft.Json;
using Bravovik.Shared.Core.DataStructures.CloudStructures;

namespace Bravovik.Shared.Core.DataStructures.SubStructures
{
	public class BravovikTreeReference
	{
		public string ID;

		public DataKeyPackage treeInfo;

		public string[] GetChunksAsStringArray()
		{
			return ChunkReference.GetChunkRefListAsStringList(treeInfo.Chunks).ToArray();
		}

		public object Clone()
		{
			return new BravovikTreeReference
			{
				ID = ID,
				treeInfo = ((treeInfo != null) ? ((DataKeyPackage)treeInfo.Clone()) : null)
			};
		}
	}
}
