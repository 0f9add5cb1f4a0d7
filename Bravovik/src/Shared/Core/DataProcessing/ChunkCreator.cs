/*
 * Splits a file under FileSystem.GetAppDataPath(true) into sequential chunk files and joins them
 * back together. Both methods go through chunkNames in array order, so merging with the same names
 * in the same order restores the original bytes. Each output file is created or truncated before
 * it is written.
 */
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;
using Bravovik.Systems.Core.General;
using Bravovik.Systems.SystemFunctions;
using System.IO;

namespace Bravovik.Shared.Core.DataProcessing {
    public class ChunkCreator {

        public static void CreateChunksFromFileStream(string path, string[] chunkNames, int numChunks, long chunkLength) {
            using(FileStream fread = new FileStream(Path.Combine(FileSystem.GetAppDataPath(true), path), FileMode.Open)) {
                long fileLength = fread.Length;
                long index = 0;
                long length = chunkLength;

                // Each chunk takes chunkLength bytes and the last non-empty one takes the
                // remainder: a 10-byte file with chunkLength 4 and numChunks 4 gives chunks of 4,
                // 4, 2 and 0 bytes. Bytes past numChunks * chunkLength are not written, so callers
                // must size both values to cover the file.
                for(int i = 0; i < numChunks; i++) {
                    using(FileStream fwrite = new FileStream(Path.Combine(FileSystem.GetAppDataPath(true), chunkNames[i]), FileMode.Create)) {
                        long size = length;

                        if(fileLength - index < length) {
                            size = fileLength - index;
                        }

                        // The reader is left undisposed because disposing it would close fread,
                        // and each new reader continues from the shared stream position.
                        // chunkLength must fit in an int because of the casts.
                        byte[] chunk = new BinaryReader(fread).ReadBytes((int) size);
                        fwrite.Write(chunk, 0, (int) size);
                        index += size;
                    }
                }
            }
        }

        public static void MergeChunksToFileStream(string path, string[] chunkNames, int numChunks) {
            using(FileStream fwrite = new FileStream(Path.Combine(FileSystem.GetAppDataPath(true), path), FileMode.Create)) {
                for(int i = 0; i < numChunks; i++) {
                    using(FileStream fread = new FileStream(Path.Combine(FileSystem.GetAppDataPath(true), chunkNames[i]), FileMode.Open)) {
                        long length = fread.Length;
                        byte[] chunk = new BinaryReader(fread).ReadBytes((int) length);
                        fwrite.Write(chunk, 0, (int) length);
                    }
                }
            }
        }


    }
}
