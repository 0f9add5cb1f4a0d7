using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using Bravovik.Systems.SystemFunctions;
using Ionic.Zip;
using Newtonsoft.Json;

namespace Bravovik.WindowsInfrastructure.VersionModule {
    /// <summary>
    /// Updates from the update source: the folder address in the appSetting "UpdateSource" (a local
    /// folder, file:// or http://). It holds the server's version list "versions" (see
    /// BravovikVersions) and one package per part, "&lt;part&gt;.zip" (SolteRel.zip,
    /// BravovikUpdater.zip), whose entries are extracted into the install folder. The installed
    /// versions are kept in LocalApplicationData\Bravovik\config\versions, the last server list in
    /// ...\config\serverversions. With no source, or none answering, no update is found.
    /// </summary>
    public static class UpdateController
    {
        public static BravovikVersions versions, serverversions;
        /// <summary>
        /// Counted in packages; the download task writes them while the updater's UI timer reads them.
        /// </summary>
        public static int completeUpdateSize, remainingDownloadSize;
        public static string installFolder = AppDomain.CurrentDomain.BaseDirectory;
        private static string source;

        public static string LocalVersionsFolder => Path.Combine(FileSystem.GetAppDataPath(false, true), "config") + Path.DirectorySeparatorChar;

        /// <summary>
        /// path is the update source; "" takes the one from App.config. Returns the parts whose
        /// server version is newer than the installed one.
        /// </summary>
        public static List<VersionParts> GetNewVersionParts(string path = "")
        {
            string setting = path != "" ? path : ConfigurationManager.AppSettings["UpdateSource"];
            source = String.IsNullOrEmpty(setting) ? null : setting.TrimEnd('/', '\\') + "/";
            versions = new BravovikVersions(LocalVersionsFolder);
            serverversions = new BravovikVersions(source);
            FileSystem.WriteTextToLocalAppData("config", "serverversions", JsonConvert.SerializeObject(serverversions), true);

            List<VersionParts> newparts = new List<VersionParts>();
            foreach (VersionParts part in Enum.GetValues(typeof(VersionParts)))
            {
                if (Version.GetVersion(serverversions.listVersions[part]).IsNewerThan(Version.GetVersion(versions.listVersions[part])))
                {
                    newparts.Add(part);
                }
            }
            return newparts;
        }

        /// <summary>
        /// Downloads each part's package into tempDir.
        /// </summary>
        public static void StartUpdate(List<VersionParts> parts, string tempDir)
        {
            completeUpdateSize = parts.Count;
            remainingDownloadSize = parts.Count;
            foreach (VersionParts part in parts)
            {
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        client.DownloadFile(source + part + ".zip", Path.Combine(tempDir, part + ".zip"));
                    }
                }
                catch (WebException)
                {
                    // StartCopyFromTemp skips a part whose package did not arrive.
                }
                remainingDownloadSize--;
            }
        }

        /// <summary>
        /// Extracts each downloaded package into the install folder and records its new version.
        /// </summary>
        public static void StartCopyFromTemp(List<VersionParts> parts, string tempDir)
        {
            foreach (VersionParts part in parts)
            {
                string package = Path.Combine(tempDir, part + ".zip");
                if (!File.Exists(package))
                {
                    continue;
                }
                using (ZipFile zip = ZipFile.Read(package))
                {
                    zip.ExtractAll(installFolder, ExtractExistingFileAction.OverwriteSilently);
                }
                File.Delete(package);
                versions.listVersions[part] = serverversions.listVersions[part];
            }
            FileSystem.WriteTextToLocalAppData("config", "versions", JsonConvert.SerializeObject(versions), true);
        }
    }
}
