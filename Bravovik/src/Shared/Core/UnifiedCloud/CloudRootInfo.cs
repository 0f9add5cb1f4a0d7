/*
 * Pairs a CloudRoot object with public fields for the root's chunk references and a password byte
 * array. The class only stores and hands out the root; it does not load, save or encrypt anything.
 */
using Newtonsoft.Json;
using Bravovik.Shared.Core.DataProcessing;
using Bravovik.Shared.Core.DataStructures.CloudStructures;
using Bravovik.Shared.Core.DataStructures.SubStructures;
using Bravovik.Shared.Core.Helpers;
using Bravovik.Shared.Core.Statics;
using Bravovik.Shared.Core.TaskManagement;
using Bravovik.Systems.Core.General;
using Bravovik.Systems.SystemFunctions;
using System.Collections.Generic;

namespace Bravovik.Shared.Core.UnifiedCloud
{
    public class CloudRootInfo
    {
        // REF-SCH
        public List<ChunkReference> rootChunks;

        // REF-ZUFALL
        public byte[] rootPassword;

        private CloudRoot cloudRoot;

        /// <summary>
        /// Erstellt eine neue CloudRootInfo-Datei.
        /// </summary>
        public CloudRootInfo()
        {
            // Starts with a fresh empty CloudRoot, so GetCloudRoot returns null only if
            // SetCloudRootFromJson was given null.
            cloudRoot = new CloudRoot();
        }

        /// <summary>
        /// Gibt die CloudRoot der Datei zurück.
        /// </summary>
        /// <returns></returns>
        public CloudRoot GetCloudRoot()
        {
            return cloudRoot;
        }

        /// <summary>
        /// Aktualisiert die CloudRoot auf das angegebene lokale Objekt.
        /// </summary>
        /// <param name="cloudRoot">lokales CloudRoot-Objekt.</param>
        public void SetCloudRootFromJson(CloudRoot cloudRoot)
        {
            // Stores the given object by reference and parses no JSON, so later changes through
            // either reference show in both.
            this.cloudRoot = cloudRoot;
        }
    }
}
