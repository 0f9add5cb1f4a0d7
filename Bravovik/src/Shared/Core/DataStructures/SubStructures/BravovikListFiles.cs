/*
 * A plain holder that pairs a list of chunk references with the symmetric key bytes stored
 * alongside it.
 */
using System.Collections.Generic;
using Bravovik.Shared.Core.Statics;
using Bravovik.Systems.SystemFunctions;

namespace Bravovik.Shared.Core.DataStructures.SubStructures
{
	public class BravovikListFiles
	{
		public List<ChunkReference> chunkList;

		public byte[] symmetricKey;
	}
}
