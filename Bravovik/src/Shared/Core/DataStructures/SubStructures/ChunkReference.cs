/*
 * Names one stored chunk by a cloud ID and a path; the cloudID-only constructor draws the path
 * from RandomFunctions. The static helpers spread new chunks across the cloud manager's clouds and
 * flatten a chunk list to its paths.
 */
using System.Collections.Generic;
using Bravovik.Shared.Core.Helpers;
using Bravovik.Shared.Core.Statics;

namespace Bravovik.Shared.Core.DataStructures.SubStructures
{
	public class ChunkReference
	{
		private string name;

		public int cloudID;

		public string Path
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public ChunkReference()
		{
		}

		public ChunkReference(int cloudID)
		{
			this.cloudID = cloudID;
			Path = RandomFunctions.GenerateRandom40BytesString();
		}

		public ChunkReference(int cloudID, string path)
		{
			this.cloudID = cloudID;
			Path = path;
		}

		public static List<ChunkReference> GetRandomChunkReferenceList(int numChunks)
		{
			List<ChunkReference> list = new List<ChunkReference>();
			int count = BravovikClassStatics.cloudmanager.cloudList.Count;
			for (int i = 0; i < count; i++)
			{
				// Each cloud gets numChunks / count chunks, grouped in cloudList order. For
				// example, 7 chunks over 3 clouds gives 2 each, 6 in all, and fewer chunks than
				// clouds gives an empty list.
				for (int j = 0; j < numChunks / count; j++)
				{
					list.Add(new ChunkReference(BravovikClassStatics.cloudmanager.cloudList[i].CloudId));
				}
			}
			return list;
		}

		public static List<string> GetChunkRefListAsStringList(List<ChunkReference> chunkRefList)
		{
			List<string> list = new List<string>();
			for (int i = 0; i < chunkRefList.Count; i++)
			{
				list.Add(chunkRefList[i].Path);
			}
			return list;
		}

		public object Clone()
		{
			return new ChunkReference
			{
				cloudID = cloudID,
				name = name
			};
		}
	}
}
