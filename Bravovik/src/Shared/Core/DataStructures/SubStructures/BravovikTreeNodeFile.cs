/*
 * A file node of a backup tree, adding chunk lists for content and thumbnail, key data, a type and
 * sharing flags. It also computes the node hash from a file on disk and makes deep copies of
 * itself.
 */
using System.Collections.Generic;
using System.Text;
using Bravovik.Shared.Core.DataProcessing;
using Bravovik.Shared.Core.DataStructures.CloudStructures;
using Bravovik.Shared.Core.DataStructures.Enums;

namespace Bravovik.Shared.Core.DataStructures.SubStructures
{
	public class BravovikTreeNodeFile : BravovikTreeNode
	{
		public List<ChunkReference> fileInfo;

		public int fileID;

		public string fileType;

		public bool isShared;

		public bool hasThumbnail;

		public List<ChunkReference> thumbnail;

		public Encoding fileEncoding;

		public DataKeyPackage fileKeys;

		public BravovikTreeNodeFile()
		{
			children = new ControlledList<BravovikTreeNode>();
			type = BravovikTreeNodeType.File;
		}

		public static string GetFileNodeHash(string fileName, string filePath, BravovikTreeNodeState state)
		{
			// The hash covers the name, the MD5 of the whole file's content and the state's text,
			// so a change in any of them changes the result. The file at filePath is read in full.
			return Hashing.GetMD5HashFromString(fileName + Hashing.GetMD5HashFromFile(filePath) + state);
		}

		public BravovikTreeNodeFile Clone(BravovikTreeNode parent)
		{
			// Children, both chunk lists and fileKeys are replaced with copies on the clone, while
			// fileEncoding and the string fields stay shared references.
			BravovikTreeNodeFile bravovikTreeNodeFile = (BravovikTreeNodeFile)MemberwiseClone();
			bravovikTreeNodeFile.children = CloneChildren(bravovikTreeNodeFile);
			bravovikTreeNodeFile.fileInfo = CloneChunkReferenceList(fileInfo);
			bravovikTreeNodeFile.fileKeys = ((fileKeys != null) ? ((DataKeyPackage)fileKeys.Clone()) : null);
			bravovikTreeNodeFile.parent = parent;
			bravovikTreeNodeFile.thumbnail = CloneChunkReferenceList(thumbnail);
			return bravovikTreeNodeFile;
		}
	}
}
