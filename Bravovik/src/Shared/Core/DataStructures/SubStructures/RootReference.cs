/*
 * Holds a root's chunk list together with the password bytes stored alongside it.
 */
using System.Collections.Generic;
using Bravovik.Shared.Core.DataProcessing;
using Bravovik.Shared.Core.Helpers;
using Bravovik.Shared.Core.Statics;

namespace Bravovik.Shared.Core.DataStructures.SubStructures
{
	public class RootReference
	{
		public List<ChunkReference> listChunks;

		public byte[] password;
	}
}
