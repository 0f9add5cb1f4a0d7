/*
 * Starts the backup client as a single instance, checks for updates before showing the main page,
 * and hands over to an elevated process when an update needs rights this process lacks. Main takes
 * the named mutex, sets up logging and shared statics, then calls CheckForUpdate. That method
 * either runs GeneralPage with a background update task, runs it plainly, or launches an elevated
 * process. CheckForClientUpdate repeats the check while the page runs and may close it. The launch
 * helpers release the mutex and set it to null so the started process can take it, and Main then
 * skips its own release.
 */
using log4net;
using Bravovik.Shared.Core.Statics;
using Bravovik.Shared.Core;
using Bravovik.Shared.Core.ErrorManagement;
using Bravovik.Shared.Core.TaskManagement;        
using Bravovik.Shared.ServerApi;
using Bravovik.Systems.Core.General;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.Systems.SystemFunctions;
using Bravovik.WindowsInfrastructure.VersionModule;
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Security.Principal;
using System.Diagnostics;
using Bravovik.Systems.BravovikBackup.Controller;
using System.IO;
using Bravovik.Systems.BravovikBackup.Configuration;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Shared.Core.DataStructures.SubStructures;

[assembly: log4net.Config.XmlConfigurator]

namespace Bravovik.Systems.BravovikBackup
{
    static class Program
    {
        public static DeviceController deviceController;
        public static BackupController backupController;

        /// <summary>
        /// Created no later than the first access to Program, so before Main's body runs.
        /// </summary>
        public static PaymillPrototype.PaymillController paymillController = new PaymillPrototype.PaymillController();

        /// <summary>
        /// Holds the last update task started. It is never awaited, so the UI keeps running while
        /// the task downloads and extracts.
        /// </summary>
        private static Task updateTask;
        /// <summary>
        /// Owned by this process only when it created "BravovikUp". Null once ownership has been
        /// handed to a launched process.
        /// </summary>
        private static Mutex mutex;

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Exceptions from UI event handlers go to this handler instead of leaving
            // Application.Run, so Main's catch does not see them.
            Application.ThreadException += (sender, args) => HandleUnhandledException(args.Exception);
            AppDomain.CurrentDomain.UnhandledException += (sender, args) => HandleUnhandledException((Exception)args.ExceptionObject);
            bool createdNew;
            // With createdNew false, another process already holds the name, and this thread does
            // not get ownership.
            mutex = new Mutex(true, "BravovikUp", out createdNew);
            // for the logger
            DateTime now = DateTime.Now;
            // One log per hour and one error log per day. The parts are not zero padded, so hour 9
            // gives "_9", not "_09".
            string LogName = now.Year + "_" + now.Month + "_" + now.Day + "_" + now.Hour;
            log4net.GlobalContext.Properties["LogNameLog"] = LogName;
            string LogNameError = now.Year + "_" + now.Month + "_" + now.Day;
            log4net.GlobalContext.Properties["LogNameError"] = LogNameError;

            // This comes after the context properties because log4net reads its XML configuration,
            // including file names, on this first logger request.
            BravovikLogger.log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            BravovikLogger.log.Info("BravovikUp is starting...");
            try
            {
                if (createdNew)
                {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    BravovikClassStatics.errorController = new ErrorController();
                    BravovikDataStatics.bravovikTreeCache = new BravovikTreeCache();
                    CoreStarter.Initialize();

                    // The state in the parent folder's version list decides test mode. With no
                    // readable list the state stays empty and test is false.
                    ServerRequest.test = new BravovikVersions("../").state == "alpha";

                    // Blocks until the main page closes, or returns at once after an elevated
                    // launch.
                    CheckForUpdate();
                    // A hand-over to a new client or the updater has released it already.
                    mutex?.ReleaseMutex();
                }
                else
                {
                    MessageBox.Show("Programm wurde bereits gestartet!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception e)
            {
                BravovikClassStatics.errorController.AddErrorLog("Bravovik Up crashed > ", e);
            }
        }

        private static void HandleUnhandledException(Exception ex)
        {
            GeneralPage.generalPage.closeOverTray = true;
            BravovikClassStatics.errorController.AddErrorLog("Unhandled Exception > ", ex);
        }

        private static void CheckForUpdate()
        {            BravovikLogger.log.Info("check for update");
            // Compares the installed versions with the update source named in App.config.
            var newparts = UpdateController.GetNewVersionParts("");
            // SolteRel is left out here, so only the other parts trigger an update at start.
            newparts.Remove(VersionParts.SolteRel);
            if (newparts.Count != 0)
            {
                
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                // Without administrator rights, SolteRel.exe is launched elevated instead and no
                // page is shown.
                bool isElevated = principal.IsInRole(WindowsBuiltInRole.Administrator); // need elevation
                if (isElevated)
                {
                    // StartUpdate must finish before StartCopyFromTemp, which skips any package
                    // that did not download.
                    updateTask = new Task(() =>
                    {
                        BravovikLogger.log.Info("download update");
                        UpdateController.StartUpdate(newparts, FileSystem.GetAppDataPath(true, false));
                        BravovikLogger.log.Info("copy update from temp");
                        UpdateController.StartCopyFromTemp(newparts, FileSystem.GetAppDataPath(true, false));
                        BravovikLogger.log.Info("finish update");
                    });
                    BravovikLogger.log.Info("start update task");
                    updateTask.Start();
                    // Runs the page on this thread while the task works in the background.
                    Application.Run( new GeneralPage());
                }
                else
                {
                    // Main then returns, and its release is skipped because the mutex is now null.
                    StartClientAsAdmin();
                }
            }
            else
            {
                Application.Run(new GeneralPage());
            }
        }

        /// <summary>
        /// Re-reads both version lists and passes the result to the overload.
        /// </summary>
        public static void CheckForClientUpdate()
        {
            CheckForClientUpdate(UpdateController.GetNewVersionParts(""));
        }        public static void CheckForClientUpdate(List<VersionParts> newparts)
        {

            // Example: new parts {BravovikUpdater} take this branch, while {BravovikUpdater,
            // SolteRel} take the SolteRel branch below.
            if (newparts.Contains(VersionParts.BravovikUpdater) && !newparts.Contains(VersionParts.SolteRel))
            {                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                WindowsPrincipal principal = new WindowsPrincipal(identity);
                bool isElevated = principal.IsInRole(WindowsBuiltInRole.Administrator); // need elevation
                if (isElevated)
                {
                    updateTask = new Task(() =>
                    {
                        BravovikLogger.log.Info("download update");
                        UpdateController.StartUpdate(newparts, FileSystem.GetAppDataPath(true, false));
                        BravovikLogger.log.Info("copy update from temp");
                        UpdateController.StartCopyFromTemp(newparts, FileSystem.GetAppDataPath(true, false));
                        BravovikLogger.log.Info("finish update");
                    });
                    BravovikLogger.log.Info("start update task");
                    updateTask.Start();
                }
                else {
                    StartClientAsAdmin();
                    // Closes the page after the launch attempt, even when no executable was found.
                    GeneralPage.generalPage.CloseMainWindow();
                    // startet den Bravovik Up als Admin && closing process
                }
            }
            else if (newparts.Contains(VersionParts.SolteRel))
            {
                // A new SolteRel part goes to the launcher, which is started elevated.
                StartUpdaterAsAdmin();
                GeneralPage.generalPage.CloseMainWindow();
            }
            else
            {
                BravovikLogger.log.Info("check for updates -> no update found");
            }
        }

        private static void StartClientAsAdmin()
        {
            string sengidesktop = "SolteRel.exe";
            // Released before the search so the started process can take the mutex. It stays
            // released even when nothing is found and nothing starts.
            mutex.ReleaseMutex();
            mutex = null;
            // Searched in the current directory, then one folder up, then in bin. The names are
            // relative, so they resolve against the current directory.
            if (!File.Exists(sengidesktop)){
                sengidesktop = "..\\SolteRel.exe"; // debug
                if (!File.Exists(sengidesktop))
                {
                    sengidesktop = "bin\\SolteRel.exe"; // Test release sengiup client yes or no
                    if (!File.Exists(sengidesktop)) {
                        return; }
                }
            }
            // The runas verb asks Windows for elevation, and declining the prompt makes Start
            // throw.
            ProcessStartInfo startInfo = new ProcessStartInfo
            {
                FileName = sengidesktop,
                Arguments = "",
                Verb = "runas"
            };
            Process newSolteRel = new Process() { StartInfo = startInfo };
            newSolteRel.Start();
        }
        public static void StartUpdaterAsAdmin()
        {
            string sengidesktop = "BravovikUpLauncher.exe";
            // Same hand-over as StartClientAsAdmin, with two places searched for the launcher.
            mutex.ReleaseMutex();
            mutex = null;
            if (!File.Exists(sengidesktop))
            {
                sengidesktop = "..\\BravovikUpLauncher.exe"; // debug
                if (!File.Exists(sengidesktop))
                {
                    return;
                }
            }
            ProcessStartInfo startInfo = new ProcessStartInfo
            {
                FileName = sengidesktop,
                Arguments = "",
                Verb = "runas"
            };
            Process newSolteRel = new Process() { StartInfo = startInfo };
            newSolteRel.Start();
        }
    }
}
