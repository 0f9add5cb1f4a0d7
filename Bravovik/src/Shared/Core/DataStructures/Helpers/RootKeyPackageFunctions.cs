/*
 * Replaces the global root keys with a fresh random package (a 32-byte root key, a 16-byte IV and
 * a 64-byte hash key) and saves it, discarding the previous keys in memory. The 64-byte hash key
 * meets the 44-byte minimum of RootFunctions.GetRootNames.
 */
using Bravovik.Shared.Core.DataStructures.CloudStructures;
using Bravovik.Shared.Core.Helpers;
using Bravovik.Shared.Core.Statics;

namespace Bravovik.Shared.Core.DataStructures.Helpers {
    public class RootKeyPackageFunctions {

        public static void CreateNewKeys() {
            BravovikDataStatics.rootKeys = new RootKeyPackage() {
                RootKey = RandomFunctions.GenerateRandom32Bytes(),
                RootIv = RandomFunctions.GenerateRandom16Bytes(),
                HashKey = RandomFunctions.GenerateRandom64Bytes()
            };

            BravovikDataStatics.WriteRootKeys();
        }
    }
}
