/*
 * Holds global cloud state: the root key package, the cloud root, a tree cache and a shared
 * Random. Root keys are stored as Newtonsoft JSON either in local app data or at a path the caller
 * chooses. Both places use the same format, so an exported file can be read back with
 * ReadExternalRootKeys. WaitForCloudRoot lets async code pause until cloudRoot is assigned
 * elsewhere.
 */
using Bravovik.Shared.Core.DataStructures.CloudStructures;
using Bravovik.Shared.Core.DataStructures.SubStructures;
using Bravovik.Shared.Core.UnifiedCloud;
using Bravovik.Systems.Core.General;
using Bravovik.Systems.SystemFunctions;
using System;
using System.Threading.Tasks;

namespace Bravovik.Shared.Core.Statics {
    public class BravovikDataStatics {

        /// <summary>
        /// cloud root key.
        /// </summary>
        public static RootKeyPackage rootKeys;

        /// <summary>
        /// cloud root.
        /// </summary>
        public static CloudRoot cloudRoot;

        /// <summary>
        /// cache for temporary cloud root.
        /// </summary>
        public static BravovikTreeCache bravovikTreeCache;

        public static Random rand;

        public static void Initialize(){
            // The seed is the time within the current minute in milliseconds, from 0 to 59,999. At
            // second 7 and millisecond 250 it is 7250.
            rand = new Random(DateTime.Now.Millisecond + DateTime.Now.Second * 1000);
        }

        #region Root Keys

        /// <summary>
        /// Read, write and RootKeysAvailable all use the path data/bravovikCloudFile.sgk, so all
        /// three must change together. Parse errors propagate to the caller.
        /// </summary>
        public static void ReadRootKeys() {
            string jsonRootKeys = FileSystem.ReadTextFromLocalAppData("data/bravovikCloudFile.sgk");
            try {
                rootKeys = Newtonsoft.Json.JsonConvert.DeserializeObject<RootKeyPackage>(jsonRootKeys);
            } catch(Exception ex) {
                throw ex;
            }
        }

        public static void ReadExternalRootKeys(string path) {
            string jsonRootKeys = FileSystem.ReadTextFromFile(path);
            try {
                rootKeys = Newtonsoft.Json.JsonConvert.DeserializeObject<RootKeyPackage>(jsonRootKeys);
            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Serializes whatever rootKeys holds at that moment, so call it after rootKeys is set, as
        /// CreateNewKeys does.
        /// </summary>
        public static void WriteRootKeys() {
            string path = "data/bravovikCloudFile.sgk";
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(rootKeys);
            FileSystem.WriteTextToLocalAppData(path, json, false);
        }

        public static void WriteExternalRootKeys(string path) {
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(rootKeys);
            FileSystem.WriteTextToFile(path, json);
        }

        public static bool RootKeysAvailable() {
            return (FileSystem.ExistsInLocalAppData("data/bravovikCloudFile.sgk"));
        }
        #endregion

        public static async Task WaitForCloudRoot() {
            // Polls every 200 ms with no timeout or cancellation, so the task completes only once
            // cloudRoot is non-null.
            while(cloudRoot == null) {
                await Task.Delay(200);
            }
        }
    }
}
