/*
 * Drives the client's main window on its own STA thread. It sets up the logger, error controller,
 * tree cache and core start, shows GeneralPage, and fills in the static session and company data
 * that a login leaves. It then opens each ViewEnum value and checks which view type ends up on the
 * page. Open and Click run on that thread and report handler exceptions through the shared
 * uiFailure field. After the views are opened, the back and home buttons are pressed to see where
 * they lead, and the log is searched for warnings from the UI thread. Any exception is carried
 * back to the test thread and rethrown once the temporary app data folder has been removed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Bravovik.Shared.Core;
using Bravovik.Shared.Core.DataStructures.SubStructures;
using Bravovik.Shared.Core.ErrorManagement;
using Bravovik.Shared.Core.Statics;
using Bravovik.Shared.ServerApi.Structures;
using Bravovik.Systems.BravovikBackup;
using Bravovik.Systems.BravovikBackup.Controller;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.Systems.BravovikBackup.Views;
using Bravovik.Systems.Core.General;
using Bravovik.Systems.SystemFunctions;
using Xunit;

namespace Bravovik.Tests
{
    /// <summary>
    /// xUnit does not run tests of the same collection in parallel. That matters here because
    /// XDG_DATA_HOME is a process-wide variable that each of these tests changes.
    /// </summary>
    [Collection("LocalApplicationData")]
    public class GeneralPageTests
    {
        /// <summary>
        /// Single throws unless exactly one TemplateView is on the page, so every use also checks
        /// that the previous view was removed.
        /// </summary>
        static TemplateView Current => GeneralPage.generalPage.Controls.OfType<TemplateView>().Single();

        /// <summary>
        /// Set by the Application.ThreadException handler when a UI event handler throws; Open
        /// asserts that it is still null.
        /// </summary>
        static Exception uiFailure;

        static void Open(ViewEnum view, Type expected)
        {
            GeneralPage.OpenNewView(view);
            // DoEvents runs the queued window messages, so an exception from the new view's
            // handlers reaches uiFailure before the assertions.
            Application.DoEvents();
            Assert.Null(uiFailure);
            Assert.IsType(expected, Current);
        }

        /// <summary>
        /// Presses a button by its control name. It must be visible, then the protected
        /// Control.OnClick is invoked through reflection, which raises Click as a real press would,
        /// and the view shown afterwards is checked.
        /// </summary>
        static void Click(Form page, string button, Type expected)
        {
            Control btn = page.Controls[button];
            Assert.True(btn.Visible);
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(btn, new object[] { EventArgs.Empty });
            Assert.IsType(expected, Current);
        }

        // Runs the client's start as Program.Main joins it (without the update check), logs in with
        // local data and opens every mapped view through GeneralPage.OpenNewView.
        [Fact]
        public void OpensEveryMappedViewAndHeaderBackFollowsTheFlags()
        {
            // A fresh folder for each run. Pointing XDG_DATA_HOME at it moves LocalApplicationData
            // there, so the client's files land where they are deleted at the end.
            string home = Path.Combine(Path.GetTempPath(), "views-" + Guid.NewGuid().ToString("N"));
            string old = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            Exception failure = null;
            // WinForms needs a single-threaded apartment. The catch stores any failure because an
            // exception on this thread would not fail the test by itself.
            var ui = new Thread(() =>
            {
                try
                {
                    Application.ThreadException += (s, e) => uiFailure = e.Exception;
                    var log = new log4net.Appender.MemoryAppender();
                    // The MemoryAppender keeps every logged event so that warnings can be searched
                    // for at the end.
                    log4net.Config.BasicConfigurator.Configure(log);
                    BravovikLogger.log = log4net.LogManager.GetLogger(typeof(GeneralPageTests));
                    BravovikClassStatics.errorController = new ErrorController();
                    BravovikDataStatics.bravovikTreeCache = new BravovikTreeCache();
                    CoreStarter.Initialize();
                    // A fresh start has no schedule (other tests leave one in the static IntervallData).
                    IntervallData.backupIntervallValue = 0;
                    using (var page = new GeneralPage())
                    {
                        page.Show();
                        Assert.IsType<LoginView>(Current);

                        // What the login leaves behind (ErrorView.DoLogin, GeneralPage.FetchDataAfterLogin).
                        SessionData.email = "views@example.com";
                        FileSystem.userFolder = "views";
                        Directory.CreateDirectory(FileSystem.GetAppDataPath(false, false));
                        // A company fresh from registration: no storage bought yet, nothing stored.
                        CompanyData.compData = new GeneralCompany { compName = "Views", StorageSize = 0, adminList = new[] { "views" },
                            billingAddress = new GeneralAddress() };
                        CompanyData.userData = new GeneralAdmin { firstName = "V", lastName = "W", Email = SessionData.email };
                        CompanyData.occupiedSpace = 0;
                        PaymentData.billingAddress = CompanyData.compData.billingAddress;
                        Program.backupController = new BackupController();
                        Program.deviceController = new DeviceController();
                        // A pending warning gives the error view something to show when it is
                        // opened near the end of the list.
                        BravovikClassStatics.errorController.Add(new ErrorData { level = ErrorLevel.Warning, displayMessage = "x", reportMessage = "x" });

                        Open(ViewEnum.main, typeof(MainView));
                        // The backup and recovery process views are opened while the status is
                        // CloudActive; every later view is opened with CloudInactive.
                        Program.backupController.BackupStatus = BackupStatusEnum.CloudActive;
                        Open(ViewEnum.backupProcess, typeof(BackupProcessView));
                        Open(ViewEnum.recoveryProcess, typeof(RecoveryProcessView));
                        Program.backupController.BackupStatus = BackupStatusEnum.CloudInactive;
                        Open(ViewEnum.buy, typeof(BuyView));
                        Open(ViewEnum.checkout, typeof(CheckoutView));
                        Open(ViewEnum.chooseDevice, typeof(ChooseDeviceView));
                        Open(ViewEnum.chooseFolder, typeof(ChooseFolderView));
                        Open(ViewEnum.creditCardSetup, typeof(CreditCardSetupView));
                        Open(ViewEnum.feedback, typeof(FeedbackView));
                        Open(ViewEnum.importRootKeys, typeof(ImportRootKeyView));
                        Open(ViewEnum.interval, typeof(IntervalView));
                        Open(ViewEnum.offerComplete, typeof(OfferCompleteView));
                        Open(ViewEnum.paymentMessage, typeof(PaymentMessage));
                        Open(ViewEnum.paymentMethod, typeof(PaymentMethodView));
                        Open(ViewEnum.recovery, typeof(RecoveryView));
                        Open(ViewEnum.recoveryKey, typeof(RecoveryKeyView));
                        Open(ViewEnum.recoveryKeyUpload, typeof(RecoveryKeyToServerView));
                        Open(ViewEnum.reduceStorage, typeof(ReduceStoragePackageView));
                        Open(ViewEnum.register, typeof(RegisterView));
                        Open(ViewEnum.saveRootKey, typeof(SaveRootKeyView));
                        Open(ViewEnum.storagePackage, typeof(StoragePackageView));
                        Open(ViewEnum.storagePackageAdvanced, typeof(AdvancedStoragePackageView));
                        Open(ViewEnum.update, typeof(UpdateView));
                        Open(ViewEnum.welcome, typeof(WelcomeView));
                        Open(ViewEnum.choosePassword, typeof(ChoosePasswordView));
                        Open(ViewEnum.configuration, typeof(ConfigurationView));
                        Open(ViewEnum.expandStorage, typeof(UpgradeView));
                        Open(ViewEnum.requestOffer, typeof(RequestOfferView));
                        Open(ViewEnum.error, typeof(ErrorView));
                        Open(ViewEnum.login, typeof(LoginView));

                        // Back: backTarget when backToLastView is false, else the last view.
                        Open(ViewEnum.paymentMethod, typeof(PaymentMethodView));
                        // PaymentMethodView goes back to StoragePackageView even though the login
                        // view was shown just before it, which shows it uses its fixed back
                        // target.
                        Click(page, "btnBack", typeof(StoragePackageView));
                        Open(ViewEnum.main, typeof(MainView));
                        Open(ViewEnum.buy, typeof(BuyView));
                        // BuyView follows the last view, so back returns to the MainView opened
                        // right before it.
                        Click(page, "btnBack", typeof(MainView));
                        Open(ViewEnum.chooseDevice, typeof(ChooseDeviceView));
                        Click(page, "btnHome", typeof(MainView));
                        // After home leads to MainView, the back button is hidden there.
                        Assert.False(page.Controls["btnBack"].Visible);
                        // Nothing was caught and logged on the way.
                        // Only this thread's: worker threads that earlier tests left behind log too.
                        string uiThread = Thread.CurrentThread.ManagedThreadId.ToString();
                        // ThreadName falls back to the managed thread id for unnamed threads, so
                        // only Warn-or-higher events from this UI thread are compared.
                        Assert.Empty(log.GetEvents().Where(e => e.Level >= log4net.Core.Level.Warn && e.ThreadName == uiThread).Select(e => e.RenderedMessage));
                        page.CloseMainWindow();
                        // The company data is static, so it is cleared to keep later tests in the
                        // process from starting with it.
                        CompanyData.Clear();
                    }
                }
                catch (Exception e)
                {
                    failure = e;
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // Join waits for the UI thread. The variable is restored and the folder deleted before
            // a stored failure is rethrown as the inner exception.
            ui.Join();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", old);
            if (Directory.Exists(home)) Directory.Delete(home, true);
            if (failure != null) throw new Exception("UI thread failed", failure);
        }
    }
}
