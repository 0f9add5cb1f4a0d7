/*
 * Generates random byte arrays of fixed sizes and lowercase strings drawn from a 32-character
 * alphabet.
 */
using Bravovik.Shared.Core.Statics;
using System.Linq;
using System.Security.Cryptography;

namespace Bravovik.Shared.Core.Helpers {
    /// <summary>
    /// Random bytes come from RandomNumberGenerator. GenerateRandomInt uses the shared
    /// System.Random instead and needs BravovikDataStatics.Initialize first.
    /// </summary>
    public class RandomFunctions {

        public static string allowedChars = "0123456789abdeghiklmnopqrsuvwxyz"; // 32 chars = 5bits per char!

        public static int GenerateRandomInt() {
            return BravovikDataStatics.rand.Next();
        }

        public static string GenerateRandom40BytesString() {
            return GenerateRandomString(40);
        }

        public static string GenerateRandom16BytesString() {
            return GenerateRandomString(16);
        }

        private static string GenerateRandomString(int length) {
            byte[] data = GenerateRandomBytes(length);
            // Since 256 is a multiple of 32, b % 32 keeps the low five bits and every character is
            // equally likely. A 40-character string therefore carries 200 random bits and a
            // 16-character one carries 80.
            return new string(data.Select(b => allowedChars[b % allowedChars.Length]).ToArray());
        }

        public static byte[] GenerateRandom64Bytes() {
            return GenerateRandomBytes(64);
        }

        public static byte[] GenerateRandom32Bytes() {
            return GenerateRandomBytes(32);
        }

        public static byte[] GenerateRandom16Bytes() {
            return GenerateRandomBytes(16);
        }

        private static byte[] GenerateRandomBytes(int length) {
            byte[] data = new byte[length];
            // A new generator is created and disposed on every call.
            using(RandomNumberGenerator rng = RandomNumberGenerator.Create()) {
                rng.GetBytes(data);
            }
            return data;
        }
    }
}
