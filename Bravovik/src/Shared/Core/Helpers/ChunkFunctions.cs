/*
 * Decides how many chunks a file is split into from the number of registered clouds, and pairs
 * chunk names with cloud IDs.
 */
using Bravovik.Shared.Core.DataStructures.SubStructures;
using Bravovik.Shared.Core.Statics;
using System.Collections.Generic;
using System.IO;

namespace Bravovik.Shared.Core.Helpers {
    public class ChunkFunctions {

        public static int GenerateChunkNumberForFile(string file) {
            FileInfo info = new FileInfo(file);
            long size = info.Length;

            return GenerateChunkNumberForFileSize(size);
        }

        public static int GenerateChunkNumberForFileSize(long size) {
            int numberOfChunks = 1;
            int clouds = BravovikClassStatics.cloudmanager.cloudList.Count;

            // With more than one cloud, the size is spread over the number of clouds minus one.
            // Sizes up to 5,000,000 bytes take one chunk per cloud, and larger ones take the
            // number of whole 5,000,000-byte steps plus one. The result is multiplied by the cloud
            // count. Example: 3 clouds and 23,000,000 bytes give 11,500,000, then 2 + 1 = 3 chunks
            // per cloud, 9 in all. With no clouds the result is 0.
            size /= (clouds > 1 ? clouds - 1 : 1);

            int sizePerChunk = 5000000; //5Mb

            if(size > sizePerChunk) {
                numberOfChunks = (int) (size / sizePerChunk) + 1;
            }

            numberOfChunks *= clouds;

            return numberOfChunks;
        }

        public static List<ChunkReference> GetChunkReferenceListFromStringArray(string[] chunkNames, int[] cloudIds) {

            List<ChunkReference> chunkList = new List<ChunkReference>();

            // cloudIds is read at the same index as chunkNames, so it must be at least as long.
            for(int i = 0; i < chunkNames.Length; i++) {
                ChunkReference reference = new ChunkReference() {
                    Path = chunkNames[i],
                    cloudID = cloudIds[i]
                };

                chunkList.Add(reference);
            }

            return chunkList;
        }
    }
}
