using System;
using System.Collections.Generic;
using System.Net;
using Newtonsoft.Json;

namespace Bravovik.WindowsInfrastructure.VersionModule {
    /// <summary>
    /// A version list: the file "versions" under basePath, which is a local folder, a file:// or an
    /// http:// address ending in a separator. The file is JSON:
    /// {"state":"alpha","listVersions":{"SolteRel":"1.0.0.2","BravovikUpdater":"1.0.0.1"}}.
    /// A part the list does not name, or a list that nothing answers for, reads "0.0.0.0".
    /// </summary>
    public class BravovikVersions
    {
        public string state = "";
        public Dictionary<VersionParts, string> listVersions = new Dictionary<VersionParts, string>();

        /// <summary>
        /// The updater's installed version, as the local version file records it.
        /// </summary>
        public static string bravovikUpUpdaterVersion => new BravovikVersions(UpdateController.LocalVersionsFolder).listVersions[VersionParts.BravovikUpdater];

        public BravovikVersions(string basePath)
        {
            foreach (VersionParts part in Enum.GetValues(typeof(VersionParts)))
            {
                listVersions[part] = "0.0.0.0";
            }
            if (basePath == null)
            {
                return;
            }
            try
            {
                using (WebClient client = new WebClient())
                {
                    JsonConvert.PopulateObject(client.DownloadString(basePath + "versions"), this);
                }
            }
            catch (Exception)
            {
                // Nothing answers there, or the list is unreadable: every part stays unknown.
            }
        }
    }
}
