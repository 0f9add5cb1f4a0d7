/*
 * Builds a RAID5-style parity file by XOR-ing data chunk files together. The last name in chunks
 * is the parity output and every earlier name is a data chunk. All chunks are read side by side in
 * bufferSize slices, so memory use stays bounded. XOR-ing the parity with all data chunks but one
 * reproduces the missing chunk over their shared length.
 */
using Bravovik.Systems.Core.General;
using Bravovik.Systems.SystemFunctions;
using System;
using System.Collections;
using System.IO;
using System.Linq;

namespace Bravovik.Shared.Core.DataProcessing {
    public class Redundancy {

        /// <summary>
        /// Slice size of 16 MB. Each slice allocates arrays of up to this length for every chunk.
        /// </summary>
        public static long bufferSize = 16777216; //16MB

        //RAID5-Compatible
        public static void GetRaid5FromChunkFileStreams(string[] chunks) {
            using(FileStream redundancyFile = new FileStream(Path.Combine(FileSystem.GetAppDataPath(true), chunks[chunks.Length - 1]), FileMode.Create)) {
                FileStream[] fileStreams = new FileStream[chunks.Length - 1];

                for(int i = 0; i < chunks.Length - 1; i++) {
                    fileStreams[i] = new FileStream(Path.Combine(FileSystem.GetAppDataPath(true), chunks[i]), FileMode.Open);
                }

                // The parity file gets exactly the length of the first data chunk. Later chunks
                // are XOR-ed in only where they still have bytes at the current offset.
                long length = fileStreams[0].Length;
                long index = 0;

                while(index < length) {

                    long size = bufferSize;

                    if(length - index < bufferSize) {
                        size = length - index;
                    }

                    byte[] mainbuffer = new BinaryReader(fileStreams[0]).ReadBytes((int) size);

                    for(int i = 1; i < chunks.Length - 1; i++) {
                        // A chunk with a full slice left contributes size bytes, and one that ends
                        // inside this slice contributes its remaining bytes. One that is already
                        // exhausted contributes nothing, which XOR treats as zeros.
                        if(index + size < fileStreams[i].Length) {
                            byte[] buffer = new BinaryReader(fileStreams[i]).ReadBytes((int) size);
                            mainbuffer = GetXorFromByteArrays(mainbuffer, buffer);
                        } else if (index < fileStreams[i].Length) {
                            long newsize = fileStreams[i].Length - index;
                            byte[] buffer = new BinaryReader(fileStreams[i]).ReadBytes((int) newsize);
                            mainbuffer = GetXorFromByteArrays(mainbuffer, buffer);
                        }
                    }

                    redundancyFile.Write(mainbuffer, 0, mainbuffer.Length);

                    index += size;
                }

                foreach(FileStream str in fileStreams) {
                    str.Close();
                }
            }
        }

        /// <summary>
        /// XORs two arrays byte by byte. When the lengths differ, only the shared prefix is XOR-ed
        /// and the longer array's tail is kept unchanged. Example: {0x0F, 0xF0, 0xAA} with {0xFF,
        /// 0x00} gives {0xF0, 0xF0, 0xAA}. If bytes2 is the longer one, its prefix is overwritten
        /// in place and that same array is returned.
        /// </summary>
        private static byte[] GetXorFromByteArrays(byte[] bytes1, byte[] bytes2) {

            if(bytes1.Length == bytes2.Length) {
                var bitArray1 = new BitArray(bytes1);
                var bitArray2 = new BitArray(bytes2);

                return BitArrayToByteArray(bitArray1.Xor(bitArray2));
            } else {
                long minSize = Math.Min(bytes1.Length, bytes2.Length);

                byte[] newBytes1 = new byte[minSize];
                byte[] newBytes2 = new byte[minSize];
                Array.Copy(bytes1, 0, newBytes1, 0, minSize);
                Array.Copy(bytes2, 0, newBytes2, 0, minSize);

                var bitArray1 = new BitArray(newBytes1);
                var bitArray2 = new BitArray(newBytes2);

                byte[] sameArray = BitArrayToByteArray(bitArray1.Xor(bitArray2));

                if(bytes1.Length > minSize) {
                    byte[] final = new byte[bytes1.Length];
                    Array.Copy(bytes1, 0, final, 0, bytes1.Length);
                    Array.Copy(sameArray, 0, final, 0, minSize);
                    return final;
                } else {
                    Array.Copy(sameArray, 0, bytes2, 0, minSize);
                    return bytes2;
                }
            }
        }

        private static byte[] BitArrayToByteArray(BitArray bits) {
            // Rounds the bit count up to whole bytes: 16 bits need 2 bytes and 17 bits would need
            // 3. An empty BitArray still yields a single zero byte.
            byte[] ret = new byte[(bits.Length - 1) / 8 + 1];
            bits.CopyTo(ret, 0);
            return ret;
        }
    }
}
