/*
 * Data record for one cloud file: its ID, references to its chunks and to compressed chunks with a
 * flag for the latter, and the contacts it is shared with. The constructor leaves all lists null.
 */
using Bravovik.Shared.Core.DataStructures.SubStructures;
using System.Collections.Generic;

namespace Bravovik.Shared.Core.DataStructures.CloudStructures {
    public class CloudFileInfo {
        public int fileID;
        public List<ChunkReference> chunkList;
        public bool hasCompressedData;
        public List<ChunkReference> compressed;
        public List<string> sharedWithContacts;

        public CloudFileInfo() {

        }
    }
}
