/*
 * Computes the SHA3-384 digest of a byte array with BouncyCastle and returns a new 48-byte array,
 * which RootFunctions uses to derive root names.
 */
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Parameters;

namespace Bravovik.Shared.Core.DataProcessing {
    public class BCHashing {

        public static byte[] GetSHA3_384(byte[] input) {
            byte[] received = new byte[48];

            Sha3Digest dig = new Sha3Digest(384);

            dig.BlockUpdate(input, 0, input.Length);
            dig.DoFinal(received, 0);

            return received;
        }
    }
}
