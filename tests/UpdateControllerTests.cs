/*
 * Tests the update flow against throwaway folders: numeric version comparison, and how a local
 * update source's "versions" JSON and per-part zips decide which parts are newer. It then covers
 * staging and copying those parts, Program's background update, and a full updater process run
 * under mono. Every scenario runs inside InHome. InHome points XDG_DATA_HOME and
 * UpdateController.installFolder at a fresh temp folder and restores them afterwards, because that
 * state and serverversions are process-wide and would otherwise leak between tests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Bravovik.Systems.BravovikBackup;
using Bravovik.Systems.Core.General;
using Bravovik.WindowsInfrastructure.VersionModule;
using log4net;
using Ionic.Zip;
using Xunit;
using Version = Bravovik.WindowsInfrastructure.VersionModule.Version;

namespace Bravovik.Tests
{
    /// <summary>
    /// xUnit never runs tests of one collection in parallel, which matters because the environment
    /// variable and static fields changed here are shared by the whole process.
    /// </summary>
    [Collection("LocalApplicationData")]
    public class UpdateControllerTests
    {
        [Fact]
        public void VersionsCompareNumberByNumber()
        {
            // Ten beats nine in the second component, so parts are compared as numbers; plain
            // string order would rank "1.10" below "1.9".
            Assert.True(Version.GetVersion("1.10.0.0").IsNewerThan(Version.GetVersion("1.9.9.9")));
            // The first component alone decides here, so versions with fewer components still
            // compare.
            Assert.True(Version.GetVersion("2").IsNewerThan(Version.GetVersion("1.9")));
            // Equal versions are not newer, and neither is an older one.
            Assert.False(Version.GetVersion("1.2.3.4").IsNewerThan(Version.GetVersion("1.2.3.4")));
            Assert.False(Version.GetVersion("1.2.3.4").IsNewerThan(Version.GetVersion("1.2.3.5")));
        }

        [Fact]
        public void LocalSourceUpdatesOnlyNewerParts()
        {
            InHome(home =>
            {
                string source = Path.Combine(home, "source");
                string temp = Path.Combine(home, "temp");
                Directory.CreateDirectory(source);
                Directory.CreateDirectory(temp);
                // A source folder that does not exist gives an empty list instead of an exception.
                Assert.Empty(UpdateController.GetNewVersionParts(Path.Combine(home, "nothing")));

                File.WriteAllText(Path.Combine(source, "versions"), "{\"state\":\"alpha\",\"listVersions\":{\"SolteRel\":\"1.0.0.2\"}}");
                using (ZipFile zip = new ZipFile())
                {
                    zip.AddEntry("SolteRel.exe", "new client");
                    zip.Save(Path.Combine(source, "SolteRel.zip"));
                }
                List<VersionParts> parts = UpdateController.GetNewVersionParts(source);
                Assert.Equal(VersionParts.SolteRel, Assert.Single(parts));
                Assert.Equal("alpha", UpdateController.serverversions.state);
                Assert.Equal("0.0.0.0", UpdateController.serverversions.listVersions[VersionParts.BravovikUpdater]);

                UpdateController.installFolder = home;
                // StartUpdate stages parts into temp and StartCopyFromTemp then places them in
                // installFolder, so the two calls must come in this order.
                UpdateController.StartUpdate(parts, temp);
                UpdateController.StartCopyFromTemp(parts, temp);
                Assert.Equal("new client", File.ReadAllText(Path.Combine(home, "SolteRel.exe")));
                Assert.Empty(UpdateController.GetNewVersionParts(source));
            });
        }

        /// <summary>UpdateView's button with only a new updater: installs it in the background while the window runs.</summary>
        [Fact]
        public void UpdateButtonInstallsNewUpdaterInBackground()
        {
            InHome(home =>
            {
                string source = Path.Combine(home, "source");
                Directory.CreateDirectory(source);
                File.WriteAllText(Path.Combine(source, "versions"), "{\"listVersions\":{\"BravovikUpdater\":\"1.0.0.1\"}}");
                using (ZipFile zip = new ZipFile())
                {
                    // The BravovikUpdater part's zip carries the launcher executable.
                    zip.AddEntry("BravovikUpLauncher.exe", "new updater");
                    zip.Save(Path.Combine(source, "BravovikUpdater.zip"));
                }
                BravovikLogger.log = LogManager.GetLogger(typeof(UpdateControllerTests));
                UpdateController.installFolder = home;
                Program.CheckForClientUpdate(UpdateController.GetNewVersionParts(source));
                ((Task)typeof(Program).GetField("updateTask", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Wait();
                Assert.Equal("new updater", File.ReadAllText(Path.Combine(home, "BravovikUpLauncher.exe")));
                Assert.Empty(UpdateController.GetNewVersionParts(source));
            });
        }

        /// <summary>
        /// The updater as its Program starts it, from a copy of this output with a local update source:
        /// a newer client is downloaded, extracted into the program folder and recorded.
        /// </summary>
        [Fact]
        public void UpdaterInstallsNewClientFromUpdateSource()
        {
            InHome(home =>
            {
                // output is the test's build folder, which holds the updater and its dependencies.
                string source = Path.Combine(home, "source"), program = Path.Combine(home, "program"), output = AppDomain.CurrentDomain.BaseDirectory;
                Directory.CreateDirectory(source);
                Directory.CreateDirectory(program);
                // The updater runs from its own copy so it writes into program rather than into
                // the build output.
                foreach (string file in Directory.GetFiles(output, "*.dll").Concat(Directory.GetFiles(output, "*.exe")))
                    File.Copy(file, Path.Combine(program, Path.GetFileName(file)));
                // If the config text differs from this pattern, Replace changes nothing and the
                // updater runs without the local source.
                File.WriteAllText(Path.Combine(program, "BravovikUpLauncher.exe.config"), File.ReadAllText(Path.Combine(output, "BravovikUpLauncher.exe.config"))
                    .Replace("key=\"UpdateSource\" value=\"\"", "key=\"UpdateSource\" value=\"" + source + "\""));
                File.WriteAllText(Path.Combine(source, "versions"), "{\"listVersions\":{\"SolteRel\":\"1.0.0.1\"}}");
                using (ZipFile zip = new ZipFile())
                {
                    zip.AddEntry("SolteRel.exe", "new client");
                    zip.Save(Path.Combine(source, "SolteRel.zip"));
                }

                // Runs under mono from the program folder; WaitForExit returns false after 60
                // seconds, which fails the test.
                using (Process updater = Process.Start(new ProcessStartInfo("mono", "BravovikUpLauncher.exe") { WorkingDirectory = program, UseShellExecute = false }))
                    Assert.True(updater.WaitForExit(60000));
                Assert.Equal("new client", File.ReadAllText(Path.Combine(program, "SolteRel.exe")));
                // The version read back from LocalVersionsFolder shows the install was recorded,
                // not just extracted.
                Assert.Equal("1.0.0.1", new BravovikVersions(UpdateController.LocalVersionsFolder).listVersions[VersionParts.SolteRel]);
            });
        }

        private static void InHome(Action<string> body)
        {
            // The "N" GUID format gives 32 hex digits without hyphens, so each run gets a unique
            // folder name.
            string home = Path.Combine(Path.GetTempPath(), "update-" + Guid.NewGuid().ToString("N"));
            // old may be null; setting it back to null removes the variable again.
            string old = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, "data"));
            try
            {
                body(home);
            }
            finally
            {
                // Resets the static install folder so later tests see the default.
                UpdateController.installFolder = AppDomain.CurrentDomain.BaseDirectory;
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", old);
                Directory.Delete(home, true);
            }
        }
    }
}
