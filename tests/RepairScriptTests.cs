/*
 * Runs the repair program's Main against a temporary LocalApplicationData and checks its effect on
 * disk. The versions and serverversions files in Bravovik/config are deleted, and Temp/Bravovik is
 * emptied, subfolder included, but kept. Redirecting XDG_DATA_HOME and restoring it in the finally
 * keeps the real user folder untouched.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Bravovik.Tests
{
    [Collection("LocalApplicationData")]
    public class RepairScriptTests
    {
        [Fact]
        public void MainRemovesVersionFilesAndEmptiesTempFolder()
        {
            string home = Path.Combine(Path.GetTempPath(), "repair-" + Guid.NewGuid().ToString("N"));
            string old = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            try
            {
                string lad = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                // Confirms the redirect took effect before anything is created or deleted.
                Assert.StartsWith(home, lad);
                string config = Path.Combine(lad, "Bravovik", "config");
                string temp = Path.Combine(lad, "Temp", "Bravovik");
                Directory.CreateDirectory(config);
                Directory.CreateDirectory(Path.Combine(temp, "sub"));
                File.WriteAllText(Path.Combine(config, "versions"), "v");
                File.WriteAllText(Path.Combine(config, "serverversions"), "s");
                File.WriteAllText(Path.Combine(temp, "chunk"), "c");
                File.WriteAllText(Path.Combine(temp, "sub", "chunk"), "c");

                // Loads the repair program by assembly name and invokes its private static Main
                // with an empty argument array.
                Type program = Assembly.Load("BravovikUpRepairScript").GetType("BravovikUpRepairScript.Program");
                program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });

                Assert.False(File.Exists(Path.Combine(config, "versions")));
                Assert.False(File.Exists(Path.Combine(config, "serverversions")));
                Assert.True(Directory.Exists(temp));
                // GetFileSystemEntries lists both files and directories, so the subfolder must be
                // gone too.
                Assert.Empty(Directory.GetFileSystemEntries(temp));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", old);
                Directory.Delete(home, true);
            }
        }
    }
}
