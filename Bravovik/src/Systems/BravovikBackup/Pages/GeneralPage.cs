/*
 * Hosts the main window: a borderless 400 by 550 form with its own black header bar for dragging,
 * and the current view filling the area below it. OpenNewView swaps views, tracks the previous
 * view for the back button and suspends layout until the new view calls LayoutResumer; static
 * members reach the single instance through generalPage. Two 500 ms timers drive it: the token
 * timer refreshes the session token after login, and the UI timer starts the post-login fetch,
 * reveals a waiting view once company data arrives and calls UpdateLogic on the shown view. A user
 * close hides the window to the tray.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Bravovik.Shared.Core.ErrorManagement;
using Bravovik.Shared.Core.Statics;
using Bravovik.Shared.Core.UnifiedCloud;
using Bravovik.Shared.ServerApi;
using Bravovik.Shared.ServerApi.Exceptions;
using Bravovik.Shared.ServerApi.Structures;
using Bravovik.Systems.BravovikBackup.Configuration;
using Bravovik.Systems.BravovikBackup.Controller;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Properties;
using Bravovik.Systems.BravovikBackup.Views;
using Bravovik.Systems.Core.General;
using Bravovik.Systems.SystemFunctions;
using Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls;

namespace Bravovik.Systems.BravovikBackup.Pages
{
    /// <summary>
    /// The main window. It hosts one view at a time below its own title bar and header buttons,
    /// runs the UI and token timers, and owns the tray icon.
    /// </summary>
    public class GeneralPage : Form
    {
        /// <summary>
        /// The single instance, set first in the constructor; every static method below
        /// dereferences it.
        /// </summary>
        public static GeneralPage generalPage;

        /// <summary>
        /// The view that was shown before the current one. OpenNewView sets it before it builds the
        /// new view, so view constructors read it as "the previous view". The error view is passed
        /// over: the view it returns to gets back its own previous view.
        /// </summary>
        public static ViewEnum lastView = ViewEnum.none;
        /// <summary>
        /// Holds the lastView that was current when the error view opened, so leaving the error
        /// view back to that view can restore it.
        /// </summary>
        private static ViewEnum lastViewBeforeError = ViewEnum.none;
        private static ViewEnum currentViewEnum = ViewEnum.none;
        /// <summary>
        /// The view now in the form's Controls; OpenNewView removes and disposes it when the next
        /// one takes its place.
        /// </summary>
        private static TemplateView currentView;
        /// <summary>
        /// Set by LayoutResumer. A view that does not call it (MainView without company data)
        /// stays hidden behind the loading indicator until the data is there.
        /// </summary>
        private static bool viewShown;
        /// <summary>
        /// Pairs SuspendLayout with ResumeLayout: a view opened from inside another view's
        /// constructor does not suspend twice, and LayoutResumer resumes only once.
        /// </summary>
        private static bool layoutSuspended;
        /// <summary>
        /// Bumped on each OpenNewView call; comparing it before and after a view constructor
        /// detects that the constructor opened another view.
        /// </summary>
        private static int openedViews;

        /// <summary>
        /// Views by ViewEnum. ViewEnum values without a class are not listed; opening them does
        /// nothing.
        /// </summary>
        private static readonly Dictionary<ViewEnum, Func<TemplateView>> views = new Dictionary<ViewEnum, Func<TemplateView>>
        {
            { ViewEnum.backupProcess, () => new BackupProcessView() },
            { ViewEnum.buy, () => new BuyView() },
            { ViewEnum.checkout, () => new CheckoutView() },
            { ViewEnum.chooseDevice, () => new ChooseDeviceView() },
            { ViewEnum.choosePassword, () => new ChoosePasswordView() },
            { ViewEnum.chooseFolder, () => new ChooseFolderView() },
            { ViewEnum.configuration, () => new ConfigurationView() },
            { ViewEnum.creditCardSetup, () => new CreditCardSetupView() },
            { ViewEnum.error, () => new ErrorView() },
            { ViewEnum.expandStorage, () => new UpgradeView() },
            { ViewEnum.feedback, () => new FeedbackView() },
            { ViewEnum.importRootKeys, () => new ImportRootKeyView() },
            { ViewEnum.interval, () => new IntervalView() },
            { ViewEnum.login, () => new LoginView() },
            { ViewEnum.main, () => new MainView() },
            { ViewEnum.offerComplete, () => new OfferCompleteView() },
            { ViewEnum.paymentMessage, () => new PaymentMessage() },
            { ViewEnum.paymentMethod, () => new PaymentMethodView() },
            { ViewEnum.recovery, () => new RecoveryView() },
            { ViewEnum.recoveryKey, () => new RecoveryKeyView() },
            { ViewEnum.recoveryKeyUpload, () => new RecoveryKeyToServerView() },
            { ViewEnum.recoveryProcess, () => new RecoveryProcessView() },
            { ViewEnum.reduceStorage, () => new ReduceStoragePackageView() },
            { ViewEnum.register, () => new RegisterView() },
            { ViewEnum.requestOffer, () => new RequestOfferView() },
            { ViewEnum.saveRootKey, () => new SaveRootKeyView() },
            { ViewEnum.storagePackage, () => new StoragePackageView() },
            { ViewEnum.storagePackageAdvanced, () => new AdvancedStoragePackageView() },
            { ViewEnum.update, () => new UpdateView() },
            { ViewEnum.welcome, () => new WelcomeView() },
        };

        /// <summary>
        /// Static so the login and logout code can start and stop it through StartTimersAfterLogin
        /// and StopTimersAfterLogout.
        /// </summary>
        public static Timer tokenTimer;
        /// <summary>
        /// The token is refreshed this long before it expires.
        /// </summary>
        public static TimeSpan RefreshBeforeExpirationTimeSpan = TimeSpan.FromMinutes(5);
        /// <summary>
        /// Set by the login. The next UI tick fetches the company data and the occupied space.
        /// </summary>
        public static bool isJustLoggedIn;
        /// <summary>
        /// Set by CheckoutView within an upgrade; reset when the main view opens.
        /// </summary>
        public static bool checkoutReachedInUpgrageProcess;

        /// <summary>
        /// When true, closing the window ends the program instead of hiding it to the tray.
        /// </summary>
        public bool closeOverTray;
        /// <summary>
        /// Result of CheckIfLowOnSpace; false until that method runs.
        /// </summary>
        public bool isLowOnSpace;
        /// <summary>
        /// Opens the backup progress view; invoked on the UI thread by the remote control.
        /// </summary>
        public Action<bool> OpenProcessView;

        /// <summary>
        /// Height of panel_top; views start at this y offset and are this much shorter than the 550
        /// pixel client area.
        /// </summary>
        private const int headerHeight = 26;
        /// <summary>
        /// The Windows message sent when a device such as a drive is added or removed.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;

        private Timer uiTimer;
        /// <summary>
        /// Mouse position inside panel_top at the press, used by the drag to keep that point under
        /// the cursor.
        /// </summary>
        private Point lastLocation;
        private Point m_ClickPos;
        private Panel panel_top;
        private PictureBox pictureBox_bravovikLogo;
        private PictureBox pictureBox_minimize;
        private PictureBox pictureBox_close;
        private BravovikPictureBtn btnBack;
        private BravovikPictureBtn btnConfiguration;
        private BravovikPictureBtn btnHome;
        private BravovikPictureBtn btnHelp;
        private PictureBox pictureBoxHelpScreen;
        private BravovikLoadingIndicator loadingIndicator;
        private BravovikLoadingIndicator loadingAnimation;

        /// <summary>
        /// generalPage must be set and InitializeComponent done before OpenNewView runs below,
        /// because OpenNewView reaches the controls through generalPage.
        /// </summary>
        public GeneralPage()
        {
            generalPage = this;
            InitializeComponent();

            // 101 frames for the indicator and 21 for the animation, the latter at every fifth
            // index (0, 5, ..., 100).
            loadingIndicator.SetImages(Enumerable.Range(0, 101).Select(i => (Image)Resources.ResourceManager.GetObject("Circle_UP_" + i.ToString("00000"))).ToArray());
            loadingAnimation.SetImages(Enumerable.Range(0, 21).Select(i => (Image)Resources.ResourceManager.GetObject("_" + (i * 5).ToString("00") + "_Process")).ToArray());

            // The flag is not read; the process view opens whatever the caller passes.
            OpenProcessView = fromRemote => OpenNewView(ViewEnum.backupProcess);
            // Worker threads report a new error through this; the error view opens on the UI thread.
            BravovikClassStatics.Invalidater = () => BeginInvoke((Action)(() => OpenNewView(ViewEnum.error)));

            // The tray icon gets the close, reopen and logout callbacks of this window.
            SystemNotification.trayIcon = new BravovikTrayIcon(CloseMainWindow, OpenFromTray, Logout, Resources.Bravovik_Intro.ToBitmap());

            tokenTimer = new Timer { Interval = 500 };
            tokenTimer.Tick += TokenTimer_Tick;
            uiTimer = new Timer { Interval = 500 };
            uiTimer.Tick += UiTimer_Tick;

            // A saved session logs in at once; the token timer refreshes the token first thing.
            Config.LoadSessionDataFile();
            // Without root keys this branch opens no view here.
            if (SessionData.GetSessionToken() != null)
            {
                Program.backupController = new BackupController();
                Program.deviceController = new DeviceController();
                isJustLoggedIn = true;
                StartTimersAfterLogin();
                if (Program.backupController.HasRootKeys)
                    OpenNewView(ViewEnum.main);
            }
            else
            {
                OpenNewView(ViewEnum.login);
            }
            // Started last, after the first view exists, so its first tick already sees
            // currentView.
            uiTimer.Start();
        }

        #region Views

        /// <summary>
        /// Creates the view for the given ViewEnum, updates lastView, puts the view below the
        /// header and disposes the old one, then sets the header buttons from the new view's flags.
        /// Example: lastView login, main opens error, so lastViewBeforeError becomes login and
        /// lastView main; the error view then returns to main, so lastView becomes login again and
        /// main's back button does not lead to the error view.
        /// </summary>
        public static void OpenNewView(ViewEnum view)
        {
            Func<TemplateView> create;
            if (!views.TryGetValue(view, out create))
            {
                BravovikLogger.log.Warn("GeneralPage > no view for " + view);
                return;
            }
            int opened = ++openedViews;

            // The old view cleans up before the new one's constructor runs, since that constructor
            // may rely on the shared state being released.
            currentView?.CleanupView();
            // Opening the current view again keeps the view before it (an error view opened over an
            // error view would otherwise return to itself), and a view that the error view returns
            // to would otherwise go back to the error view when it is done.
            if (view != currentViewEnum)
            {
                if (currentViewEnum == ViewEnum.error && view == lastView)
                {
                    lastView = lastViewBeforeError;
                }
                else
                {
                    if (view == ViewEnum.error) lastViewBeforeError = lastView;
                    lastView = currentViewEnum;
                }
            }
            currentViewEnum = view;
            if (view == ViewEnum.main)
                checkoutReachedInUpgrageProcess = false;
            generalPage.pictureBoxHelpScreen.Visible = false;
            HideLoadingAnimation();
            // Each view starts on the cloud background; a view that wants another calls
            // SetBackgroundImage from its constructor.
            SetBackgroundImage(BackgroundImageEnum.cloud);

            // Cleared before the constructor runs: if the constructor calls LayoutResumer,
            // viewShown is true again below and the view is added visible; otherwise it stays
            // hidden.
            viewShown = false;
            if (!layoutSuspended)
            {
                layoutSuspended = true;
                generalPage.SuspendLayout();
            }
            // The constructor runs while layout is suspended and may itself call OpenNewView or
            // LayoutResumer.
            TemplateView newView = create();
            // The constructor opened another view itself (e.g. an error view whose retry succeeded).
            if (opened != openedViews)
            {
                newView.Dispose();
                return;
            }

            TemplateView oldView = currentView;
            currentView = newView;
            // Views fill the 400 by 524 area under the header bar.
            newView.Location = new Point(0, headerHeight);
            newView.Size = new Size(400, 550 - headerHeight);
            newView.Visible = viewShown;
            generalPage.Controls.Add(newView);
            // The old view is disposed below; under Mono, keys typed later are lost if it still holds the focus.
            newView.Focus();
            if (oldView != null)
            {
                generalPage.Controls.Remove(oldView);
                oldView.Dispose();
            }

            // The back button shows when the view either goes back to lastView or names a fixed
            // backTarget.
            generalPage.btnBack.Visible = newView.backToLastView || newView.backTarget != ViewEnum.none;
            generalPage.btnConfiguration.Visible = newView.showConfiguration;
            generalPage.btnHome.Visible = newView.showHome;
            generalPage.btnHelp.Visible = newView.showHelp;
            // Controls.Add put the view last, at the bottom of the z-order; these calls leave the
            // help screen topmost, then the loading indicator, the animation and the header
            // buttons, all above the view.
            generalPage.btnBack.BringToFront();
            generalPage.btnConfiguration.BringToFront();
            generalPage.btnHome.BringToFront();
            generalPage.btnHelp.BringToFront();
            generalPage.loadingAnimation.BringToFront();
            generalPage.loadingIndicator.BringToFront();
            generalPage.pictureBoxHelpScreen.BringToFront();
        }

        /// <summary>
        /// The last call of each view constructor: shows the view and resumes the layout.
        /// </summary>
        public static void LayoutResumer()
        {
            viewShown = true;
            if (currentView != null && !currentView.IsDisposed)
                currentView.Visible = true;
            if (layoutSuspended)
            {
                layoutSuspended = false;
                generalPage.ResumeLayout(true);
            }
        }

        public static void SetBackgroundImage(BackgroundImageEnum background)
        {
            // Any value other than harddrive and blur gives the cloud background.
            switch (background)
            {
                case BackgroundImageEnum.harddrive:
                    generalPage.BackgroundImage = Resources.BG_drive_400x550;
                    break;
                case BackgroundImageEnum.blur:
                    generalPage.BackgroundImage = Resources.BravovikUP_BG_Blur_549x400;
                    break;
                default:
                    generalPage.BackgroundImage = Resources.BG_cloud_400x550;
                    break;
            }
        }

        public static void ShowLoadingIndicator()
        {
            generalPage.loadingIndicator.Visible = true;
            generalPage.loadingIndicator.BringToFront();
            generalPage.loadingIndicator.Start();
            // Update paints the indicator at once, so it appears even if the UI thread stays busy
            // right after the call.
            generalPage.Update();
        }

        public static void HideLoadingIndicator()
        {
            generalPage.loadingIndicator.Stop();
            generalPage.loadingIndicator.Visible = false;
        }

        public static void ShowLoadingAnimation()
        {
            generalPage.loadingAnimation.Visible = true;
            generalPage.loadingAnimation.BringToFront();
            generalPage.loadingAnimation.Start();
        }

        public static void HideLoadingAnimation()
        {
            generalPage.loadingAnimation.Stop();
            generalPage.loadingAnimation.Visible = false;
        }

        /// <summary>
        /// Runs every 500 ms on the UI thread. The fetch starts at most once per login because
        /// isJustLoggedIn is cleared before Task.Run.
        /// </summary>
        private void UiTimer_Tick(object sender, EventArgs e)
        {
            // The cloud manager needs the token list of the token timer's first refresh.
            if (isJustLoggedIn && SessionData.tokenList != null)
            {
                isJustLoggedIn = false;
                Config.LoadCompanyDataFile();
                Task.Run(() => FetchDataAfterLogin());
            }

            // MainView waits behind the loading indicator for the company data.
            if (!viewShown && currentView != null && CompanyData.compData != null && CompanyData.userData != null)
            {
                HideLoadingIndicator();
                LayoutResumer();
            }

            // UpdateLogic runs only on a shown view, so a view waiting for data gets no updates
            // until then.
            if (viewShown)
                currentView?.UpdateLogic();
        }

        /// <summary>
        /// Runs on a worker thread after the login: cloud manager, company data and occupied space.
        /// </summary>
        private void FetchDataAfterLogin()
        {
            // Each step needs the one before: the cloud manager uses the token list, and the root
            // and trees need the root keys.
            try
            {
                Program.backupController?.InitCloudmanager();
                var response = Authentication.GetCompanyInfo();
                CompanyData.compData = response.compData;
                CompanyData.userData = response.userData;
                // The occupied space is stored divided by 1e9, e.g. 120000000000 becomes 120.
                CompanyData.occupiedSpace = Authentication.GetOccupiedSpace() / 1000000000.0f;
                Config.SaveCompanyDataFile();

                // Known root keys but no cloud root yet (a later start, imported keys): the root comes
                // from its local file, else from the clouds; then the backup versions are loaded.
                Program.backupController?.WaitForRootKeys().Wait();
                if (BravovikDataStatics.cloudRoot == null)
                {
                    if (FileSystem.ExistsInLocalAppData(Config.cloudroot))
                        BravovikDataStatics.cloudRoot = CloudRoot.GetRootFromJson(FileSystem.ReadTextFromLocalAppData(Config.cloudroot));
                    else
                        new CloudRoot().GetRootFromCloud(BravovikDataStatics.rootKeys, Config.cloudroot, Config.temproot).Wait();
                    // The trees are read only when the root had to be loaded here.
                    BravovikDataStatics.bravovikTreeCache.GetTrees();
                }
                RemoteControlApi.RemoteControlListener.StartListener();
            }
            catch (NoInternetConnectionException exc)
            {
                // No internet goes to the error view's list with its own retry; any other failure
                // is only logged, and the listener is then not started.
                ErrorView.AddNoInternetGetCompanyData(exc);
            }
            catch (Exception exc)
            {
                BravovikClassStatics.errorController.AddErrorLog("GeneralPage > FetchDataAfterLogin > ", exc, true);
            }
        }

        /// <summary>
        /// Low means the backup folder, scaled by the redundancy factor and converted to the same
        /// 1e9 unit, exceeds the package size minus occupied space over the redundancy divisor.
        /// Example: factor 2 and 100000000000 bytes give 200; StorageSize 250, occupiedSpace 120
        /// and divisor 2 give 250 − 60 = 190; 200 &gt; 190, so low. Missing controller or company
        /// data, or occupiedSpace −1, give false.
        /// </summary>
        public void CheckIfLowOnSpace()
        {
            isLowOnSpace = Program.backupController != null && CompanyData.compData != null && CompanyData.occupiedSpace != -1
                && Program.backupController.FolderRedundancyFactor * Program.backupController.actualBackupFolderSize / (1000 * 1000 * 1000.0)
                   > CompanyData.compData.StorageSize - CompanyData.occupiedSpace / Program.backupController.StorageRedundancyDivisor;
        }

        private void BtnBack_Click(object sender, EventArgs e)
        {
            // backToLastView takes precedence over backTarget.
            OpenNewView(currentView.backToLastView ? lastView : currentView.backTarget);
        }

        private void BtnConfiguration_Click(object sender, EventArgs e)
        {
            OpenNewView(ViewEnum.configuration);
        }

        private void BtnHome_Click(object sender, EventArgs e)
        {
            OpenNewView(ViewEnum.main);
        }

        private void BtnHelp_Click(object sender, EventArgs e)
        {
            // The help screen covers the whole window, header included, until it is clicked.
            pictureBoxHelpScreen.Visible = true;
            pictureBoxHelpScreen.BringToFront();
        }

        private void PictureBoxHelpScreen_Click(object sender, EventArgs e)
        {
            pictureBoxHelpScreen.Visible = false;
        }

        protected override void WndProc(ref Message m)
        {
            // The base handler runs first so the form still processes the message normally.
            base.WndProc(ref m);
            if (m.Msg == WM_DEVICECHANGE && Program.deviceController != null)
            {
                // The drives are checked again and the current view redraws its controls for the
                // changed set.
                Program.deviceController.CheckDrives(false, false, false);
                currentView?.UpdateControls();
            }
        }

        #endregion

        #region Login / Token

        public static void StartTimersAfterLogin()
        {
            // The first tick comes 500 ms later and refreshes the token.
            tokenTimer.Start();
        }

        public static void StopTimersAfterLogout()
        {
            tokenTimer.Stop();
        }

        /// <summary>
        /// The timer is stopped while the refresh runs, so a slow call cannot overlap the next
        /// tick. After a no-internet or wrong-token failure it stays stopped and the error view
        /// takes over; any other failure retries after 15 seconds.
        /// </summary>
        private void TokenTimer_Tick(object sender, EventArgs e)
        {
            tokenTimer.Stop();
            try
            {
                ErrorView.RetryRefreshToken();
                ErrorView.ScheduleTokenRefresh();
                tokenTimer.Start();
            }
            catch (NoInternetConnectionException exc)
            {
                // The backup waits for the token; the error view's retry resumes it.
                Program.backupController?.TogglePauseBackup(true);
                // The callback function tells the error view which action its retry runs.
                BravovikClassStatics.errorController.Add(new ErrorData()
                {
                    code = exc.HResult,
                    function = CallbackFunctionsEnum.NoInternetTokenRefresh,
                    flags = ErrorFlags.NoInternet,
                    level = ErrorLevel.Error,
                    displayMessage = exc.DisplayMessage,
                    reportMessage = exc.Message,
                    stackTrace = exc.StackTrace,
                    innerException = exc.InnerException
                });
                OpenNewView(ViewEnum.error);
            }
            catch (WrongTokenException exc)
            {
                // With SwitchToLogout the error view leads to the logout instead of a retry.
                BravovikClassStatics.errorController.Add(new ErrorData()
                {
                    code = exc.HResult,
                    function = CallbackFunctionsEnum.SwitchToLogout,
                    level = ErrorLevel.Error,
                    displayMessage = exc.DisplayMessage,
                    reportMessage = exc.Message,
                    stackTrace = exc.StackTrace,
                    innerException = exc.InnerException
                });
                OpenNewView(ViewEnum.error);
            }
            catch (Exception exc)
            {
                BravovikClassStatics.errorController.AddErrorLog("GeneralPage > RefreshToken > ", exc, true);
                // The interval stays at 15 seconds until the next successful refresh schedules it.
                tokenTimer.Interval = 15000;
                tokenTimer.Start();
            }
        }

        internal void Logout()
        {
            // The window is shown first so the logout's views are visible even when it was hidden
            // to the tray.
            OpenFromTray();
            ImportRootKeyView.Logout();
        }

        #endregion

        #region Window

        public void CloseMainWindow()
        {
            // Makes GeneralPage_FormClosing let the close through instead of hiding the window.
            closeOverTray = true;
            Close();
        }

        private void OpenFromTray()
        {
            // Under Mono the icon's click arrives after its menu, also after "Beenden" closed the window.
            if (IsDisposed)
                return;
            Show();
            WindowState = FormWindowState.Normal;
            Activate();
        }

        private void GeneralPage_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by the user is turned into hiding; closes for other reasons, such as a
            // shutdown, end the program.
            if (!closeOverTray && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                return;
            }
            // The timers are stopped and the tray icon removed so neither outlives the window.
            uiTimer.Stop();
            tokenTimer.Stop();
            SystemNotification.trayIcon?.CloseTrayIcon();
        }

        private void panel_top_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point mousePos = MousePosition;
                // Equals mouse position minus the press offset. Example: pressed at (50, 10) in
                // the panel, cursor at (650, 310) on screen, window goes to (600, 300).
                m_ClickPos.X += mousePos.X - m_ClickPos.X - lastLocation.X;
                m_ClickPos.Y += mousePos.Y - m_ClickPos.Y - lastLocation.Y;
                this.Location = m_ClickPos;
            }
        }

        private void panel_top_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Window-relative position, valid as a form offset because panel_top sits at (0,
                // 0) of a borderless form.
                lastLocation = e.Location;
                m_ClickPos = MousePosition;
            }
        }

        private void pictureBox_close_Click(object sender, EventArgs e)
        {
            // Goes through GeneralPage_FormClosing, so this hides the window to the tray.
            this.Close();
        }

        private void pictureBox_minimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Header buttons start hidden; OpenNewView shows each according to the current view.
        /// </summary>
        private BravovikPictureBtn CreateHeaderButton(string name, Point location, Image regular, Image hover, Image click, EventHandler onClick)
        {
            BravovikPictureBtn btn = new BravovikPictureBtn
            {
                Name = name,
                BackColor = Color.Transparent,
                Location = location,
                Size = new Size(28, 28),
                Visible = false
            };
            btn.SetPictures(regular, hover, click, hover);
            btn.Click += onClick;
            return btn;
        }

        /// <summary>
        /// Controls added first lie on top: the help screen, then the loading indicator, the
        /// animation and the header buttons cover the view and the header bar.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_top = new Panel();
            this.pictureBox_bravovikLogo = new PictureBox();
            this.pictureBox_minimize = new PictureBox();
            this.pictureBox_close = new PictureBox();
            this.btnBack = CreateHeaderButton("btnBack", new Point(15, 39), Resources.BackNEU_28x28_15x39, Resources.Back2_28x28, Resources.Back3_28x28, BtnBack_Click);
            this.btnConfiguration = CreateHeaderButton("btnConfiguration", new Point(359, 38), Resources.Menu28x28, Resources.Menu2_28x28, Resources.Menu3_28x28, BtnConfiguration_Click);
            this.btnHome = CreateHeaderButton("btnHome", new Point(322, 38), Resources.Home28x28, Resources.Home2_28x28, Resources.Home3_28x28, BtnHome_Click);
            this.btnHelp = CreateHeaderButton("btnHelp", new Point(322, 38), Resources.Help28x28, Resources.Help2_28x28, Resources.Help3_28x28, BtnHelp_Click);
            this.pictureBoxHelpScreen = new PictureBox();
            this.loadingIndicator = new BravovikLoadingIndicator();
            this.loadingAnimation = new BravovikLoadingIndicator();
            this.panel_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.BackColor = Color.Black;
            this.panel_top.Controls.Add(this.pictureBox_minimize);
            this.panel_top.Controls.Add(this.pictureBox_close);
            this.panel_top.Controls.Add(this.pictureBox_bravovikLogo);
            this.panel_top.Location = new Point(0, 0);
            this.panel_top.Margin = new Padding(0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new Size(400, headerHeight);
            this.panel_top.MouseDown += new MouseEventHandler(this.panel_top_MouseDown);
            this.panel_top.MouseMove += new MouseEventHandler(this.panel_top_MouseMove);
            // 
            // pictureBox_bravovikLogo
            // 
            this.pictureBox_bravovikLogo.Image = Resources.BravovikUp_Header_108x20;
            this.pictureBox_bravovikLogo.Location = new Point(6, 4);
            this.pictureBox_bravovikLogo.Name = "pictureBox_bravovikLogo";
            this.pictureBox_bravovikLogo.Size = new Size(108, 20);
            this.pictureBox_bravovikLogo.TabStop = false;
            // 
            // pictureBox_minimize
            // 
            this.pictureBox_minimize.Image = Resources.minimizeNEU_18x18;
            this.pictureBox_minimize.Location = new Point(349, 3);
            this.pictureBox_minimize.Name = "pictureBox_minimize";
            this.pictureBox_minimize.Size = new Size(18, 18);
            this.pictureBox_minimize.TabStop = false;
            this.pictureBox_minimize.Click += new EventHandler(this.pictureBox_minimize_Click);
            // 
            // pictureBox_close
            // 
            this.pictureBox_close.Image = Resources.closeNEU_18x18;
            this.pictureBox_close.Location = new Point(376, 4);
            this.pictureBox_close.Name = "pictureBox_close";
            this.pictureBox_close.Size = new Size(18, 18);
            this.pictureBox_close.TabStop = false;
            this.pictureBox_close.Click += new EventHandler(this.pictureBox_close_Click);
            // 
            // pictureBoxHelpScreen
            // 
            this.pictureBoxHelpScreen.Image = Resources.HELP_Screen_400x550;
            this.pictureBoxHelpScreen.Location = new Point(0, 0);
            this.pictureBoxHelpScreen.Name = "pictureBoxHelpScreen";
            this.pictureBoxHelpScreen.Size = new Size(400, 550);
            this.pictureBoxHelpScreen.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxHelpScreen.Visible = false;
            this.pictureBoxHelpScreen.Click += new EventHandler(this.PictureBoxHelpScreen_Click);
            // 
            // loadingIndicator
            // 
            this.loadingIndicator.BackColor = Color.Transparent;
            this.loadingIndicator.Location = new Point(130, 205);
            this.loadingIndicator.Name = "loadingIndicator";
            this.loadingIndicator.Size = new Size(140, 140);
            this.loadingIndicator.Visible = false;
            // 
            // loadingAnimation (over the backup folder of MainView)
            // 
            this.loadingAnimation.BackColor = Color.Transparent;
            this.loadingAnimation.Location = new Point(166, 195);
            this.loadingAnimation.Name = "loadingAnimation";
            this.loadingAnimation.Size = new Size(68, 68);
            this.loadingAnimation.Visible = false;
            // 
            // GeneralPage
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = Resources.BG_cloud_400x550;
            this.BackgroundImageLayout = ImageLayout.Tile;
            this.ClientSize = new Size(400, 550);
            this.Controls.Add(this.pictureBoxHelpScreen);
            this.Controls.Add(this.loadingIndicator);
            this.Controls.Add(this.loadingAnimation);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnConfiguration);
            this.Controls.Add(this.btnHome);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.panel_top);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = Resources.Bravovik_Intro;
            this.MaximizeBox = false;
            this.Name = "GeneralPage";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Bravovik Up";
            this.FormClosing += new FormClosingEventHandler(this.GeneralPage_FormClosing);
            this.panel_top.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
