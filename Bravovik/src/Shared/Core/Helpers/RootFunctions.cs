/*
 * Derives a fixed set of 31 root names from the hash key by repeated SHA3-384 hashing. The first
 * 40 key bytes seed the chain, bytes 40 to 43 set its length, and the final hashes become
 * 48-character names over the same alphabet RandomFunctions uses. The same key always yields the
 * same names.
 */
using Bravovik.Shared.Core.DataProcessing;
using Bravovik.Shared.Core.Statics;
using System;
using System.Collections.Generic;

namespace Bravovik.Shared.Core.Helpers {
    public class RootFunctions {

        public static string allowedChars = "0123456789abdeghiklmnopqrsuvwxyz"; // 32 chars = 5bits per char!

        public static List<string> GetRootNames(byte[] hashkey) {

            //at least 40 bytes for start root
            if(hashkey.Length < 40 + 4) {
                throw new Exception("Hashkey too short");
            }

            byte[] start = new byte[40];

            for(int i = 0; i < 40; i++) {
                start[i] = hashkey[i];
            }

            int depth = GetHashTreeDepth(hashkey);

            Queue<byte[]> queue = new Queue<byte[]>();
            queue.Enqueue(start);

            byte[] split1 = new byte[40];
            byte[] split2 = new byte[40];

            // The first depth - 4 rounds each hash the first 20 bytes of one value, which keeps a
            // single value in the queue. The last four rounds take 2, 4, 8 and 16 values and
            // enqueue the hashes of both halves of each. The queue grows from 1 to 3, 7, 15 and 31
            // values.
            for(int i = 0; i < depth; i++) {
                int number;

                if(i - depth + 5 > 0) {
                    number = (int) Math.Pow(2, i - depth + 5);
                } else {
                    number = 1;
                }

                for(int j = 0; j < number; j++) {
                    byte[] input = queue.Dequeue();

                    // Only bytes 0 to 39 are used, so the last 8 bytes of each 48-byte hash are
                    // ignored. The shared split buffers can be reused because each one is hashed
                    // before it is overwritten.
                    for(int k = 0; k < 40; k++) {
                        if(k < 20) {
                            split1[k] = input[k];
                        } else {
                            split2[k - 20] = input[k];
                        }
                    }

                    queue.Enqueue(BCHashing.GetSHA3_384(split1));

                    if(i - depth + 5 > 0) {
                        queue.Enqueue(BCHashing.GetSHA3_384(split2));
                    }
                }
            }

            List<string> output = new List<string>();

            while(queue.Count != 0) {
                byte[] data = queue.Dequeue();

                string name = "";

                for(int i = 0; i < data.Length; i++) {
                    // Keeping the low five bits maps every byte to one of the 32 allowed
                    // characters.
                    int val = data[i] & 0b_0001_1111;
                    name += allowedChars[val];
                }

                output.Add(name);
            }

            return output;
        }

        /// <summary>
        /// Adds bytes 40 to 43 to 512, so depth lies between 512 and 1532. The length check in
        /// GetRootNames guarantees these bytes exist.
        /// </summary>
        private static int GetHashTreeDepth(byte[] hashkey) {
            int sum = 0;

            const int baserows = 512;
            const int bytecount = 4;

            for(int i = 0; i < bytecount; i++) {
                sum += hashkey[40 + i];
            }

            return sum + baserows;
        }
    }
}
