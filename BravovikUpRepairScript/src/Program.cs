/*
 * Clears the Bravovik application's cached version data. Main runs RepairAppDataFolder, which
 * deletes the versions and serverversions files under LocalAppData\Bravovik\config and then
 * empties LocalAppData\Temp\Bravovik. RepairAppDataFolderViaCmdPrompt makes comparable deletions
 * through hidden cmd.exe runs.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace BravovikUpRepairScript {
    class Program {
        static void Main(string[] args) {
            RepairAppDataFolder();
        }

        /// <summary>
        /// Steps run in a fixed order and nothing catches exceptions, so a file that cannot be
        /// deleted stops every step after it.
        /// </summary>
        static void RepairAppDataFolder() {
            string filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Bravovik", "config", "versions");
            // The existence check lets a missing Bravovik\config folder pass quietly instead of
            // throwing.
            if (File.Exists(filePath)) {
                File.Delete(filePath);
            }

            filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Bravovik", "config", "serverversions");
            if (File.Exists(filePath)) {
                File.Delete(filePath);
            }

            // Only the contents are removed; the Temp\Bravovik folder itself stays in place.
            filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Temp", "Bravovik");
            if (Directory.Exists(filePath)) {
                var di = new DirectoryInfo(filePath);
                foreach (FileInfo file in di.GetFiles()) {
                    file.Delete();
                }
                foreach (DirectoryInfo dir in di.GetDirectories()) {
                    // Passing true removes each subfolder together with everything inside it.
                    dir.Delete(true);
                }
            }
        }

        /// <summary>
        /// Runs three hidden cmd.exe commands one after another and waits for each to exit. The
        /// same startInfo object is reused, and only Arguments changes before each Start.
        /// </summary>
        static void RepairAppDataFolderViaCmdPrompt() {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.FileName = "cmd.exe";
            // cmd expands %TEMP% itself. The /s switch also deletes matching files in subfolders
            // but leaves those folders, and /q suppresses confirmation prompts.
            startInfo.Arguments = "/C del /s /q %TEMP%\\Bravovik\\*.*";
            var controlPs = new Process();
            controlPs.StartInfo = startInfo;
            controlPs.Start();
            controlPs.WaitForExit();

            var controlPs2 = new Process();
            startInfo.Arguments = "/C del /q %LOCALAPPDATA%\\Bravovik\\config\\serverversions";
            controlPs2.StartInfo = startInfo;
            controlPs2.Start();
            controlPs2.WaitForExit();

            var controlPs3 = new Process();
            startInfo.Arguments = "/C del /q %LOCALAPPDATA%\\Bravovik\\config\\versions";
            controlPs3.StartInfo = startInfo;
            controlPs3.Start();
            controlPs3.WaitForExit();
        }
    }
}
