/*
 * Drives the main backup screen, which shows the chosen backup folder with its size, a bar of used
 * cloud storage and a start button that either starts a full cloud backup or opens the storage
 * package view when space is low. The constructor builds the controls, reloads the drive list and
 * ends in cloud mode. A ten second timer recomputes the folder size on a background task and
 * writes it into Program.backupController.actualBackupFolderSize. UpdateBackupFolderDisplay and
 * UpdateCloudSpaceBar read that shared value, with -1 meaning not yet known. UpdateLogic refreshes
 * the texts, the bar and the button, and CleanupView stops the timer.
 */
using Bravovik.Shared.Core.ErrorManagement;
using Bravovik.Shared.Core.Statics;
using Bravovik.Shared.Core.TaskManagement;
using Bravovik.Shared.Core.Helpers;
using Bravovik.Shared.ServerApi;
using Bravovik.Shared.ServerApi.Structures;
using Bravovik.Systems.BravovikBackup.Configuration;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Helpers;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.Systems.SystemFunctions;
using Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Bravovik.Systems.BravovikBackup.Views
{
    public class MainView : TemplateView
    {
        #region MainView

        private IContainer components;

        private BravovikCombiBtn expandStorageSizeBtn;
        private PictureBox backupLocationPic;
        private PictureBox backupTargetWrapperPic;
        private PictureBox pictureBoxProgress;
        private PictureBox pictureBoxOccupiedLeft;
        private BravovikOpaqueLabel pictureBoxOccupiedRight;
        private PictureBox pictureBoxPredictedRight;
        private BravovikOpaqueLabel deviceNameLabel;
        private BravovikOpaqueLabel deviceTotalSizeLabel;
        private BravovikCombiBtn pictureBoxBackupStatus;
        private Panel panelOccupiedBar;
        private Panel panelPredictedBar;
        private Label labelOccupiedSpace;
        private PictureBox navMenuBackgroundPic;
        private BravovikPictureBtn navMenuCalendarBtn;
        private BravovikPictureBtn navMenuRecoverBtn;
        private BravovikPictureBtn navMenuDeviceBtn;
        private PictureBox pictureBoxPredictedLeft;

        /// <summary>
        /// True after SwitchToCloudView. It decides whether cancelling stops the cloud backup or
        /// flags the selected disk backup as failed, and whether the expand button opens the
        /// storage package view.
        /// </summary>
        private bool cloudTargetVisible = true;

        /// <summary>
        /// Full width in pixels of the occupied bar, onto which UpdateCloudSpaceBar scales the used
        /// fraction. InitializeComponent also uses it as the backup button's y coordinate, so
        /// changing it moves that button too.
        /// </summary>
        private const int occSpaceBarLength = 230;

        private Color regular = Color.FromArgb(255, 255, 255, 255);
        /// <summary>
        /// Warning colour for the occupied bar, used once occupancy passes 80 %. The regular colour
        /// above is opaque white.
        /// </summary>
        private Color almostFull = Color.FromArgb(255, 208, 70, 47);

        /// <summary>
        /// Fires every 10 s once UpdateBackupFolderDisplay starts it. CleanupView stops it, and so
        /// does CalculateBackupFolderSize when there is no backup controller.
        /// </summary>
        private readonly Timer backupFolderSizeTimer = new Timer() { Interval = 10000 };

        private List<DriveInfo> actualDiskBackupDeviceList;

        /// <summary>
        /// Static, so it is shared by every MainView instance. Null means the cloud is the backup
        /// target, and the cancel handler uses it as the key into runningDeviceBackups.
        /// </summary>
        private static DriveInfo selectedDiskBackupDevice;
        /// <summary>
        /// Path of the active backup folder, which stays null until the configuration has one or
        /// the user picks one.
        /// </summary>
        private string chosenBackupFolder;

        /*
         *
         * Public Functions
         *
         *
         */
        public MainView()
        {
            // Must run first, because every following line works on controls that it creates.
            this.InitializeComponent();

            this.backTarget = ViewEnum.none;

            this.showConfiguration = true;
            this.showHome = false;
            this.showHelp = true;
            this.backToLastView = false;

            //Nav Menu Buttons
            navMenuCalendarBtn.SetPictures(
                Properties.Resources.Cal_passiv,
                Properties.Resources.Cal_hover,
                Properties.Resources.Cal_activa,
                Properties.Resources.Cal_hover_new);

            navMenuRecoverBtn.SetPictures(
                Properties.Resources.Backup_passiv,
                Properties.Resources.Backup_hover,
                Properties.Resources.Backup_activa,
                Properties.Resources.Backup_hover_new);

            navMenuDeviceBtn.SetPictures(
                Properties.Resources.Festplatte_passiv,
                Properties.Resources.Festplatte_hover,
                Properties.Resources.Festplatte_activa,
                Properties.Resources.Festplatte_hover_new);

            //Set Backup Size Buttons
            expandStorageSizeBtn.SetPictures(
                Properties.Resources.BUY_small1_23x23,
                Properties.Resources.BUY_small2_23x23,
                Properties.Resources.BUY_small3_23x23);

            //Reset the occupied space bar
            this.RenderOccupiedBar(0, false);

            //Reload Drives
            Program.deviceController.CheckDrives(false, false, false);
            // Read right after CheckDrives so that the list reflects the reload. UpdateControls
            // reads it again later.
            this.actualDiskBackupDeviceList = Program.deviceController.backupDrivesList;
            selectedDiskBackupDevice = null;

            //Set backup drive to first device, if there is one
            if (Program.deviceController.backupDrivesList.Count > 0)
            {
                // The first drive is only a placeholder, because SwitchToCloudView below sets the
                // selection back to null.
                selectedDiskBackupDevice = Program.deviceController.backupDrivesList[0];
            }

            this.chosenBackupFolder = Config.GetActiveBackupFolderPath();

            // The loading animation covers the labels while a configured folder still awaits its
            // size, or while the cloud root is not known. UpdateBackupFolderDisplay shows the
            // labels again.
            if (this.chosenBackupFolder != null || BravovikDataStatics.cloudRoot == null)
            {
                GeneralPage.ShowLoadingAnimation();
                this.deviceTotalSizeLabel.Visible = false;
                this.deviceNameLabel.Visible = false;
            }

            // Set to Cloud is at the end to overwrite backup values
            this.SwitchToCloudView();

            // Only the handler is hooked here, and the timer itself is started later by
            // UpdateBackupFolderDisplay.
            this.backupFolderSizeTimer.Tick += this.CalculateBackupFolderSize;

            if (CompanyData.compData == null || CompanyData.userData == null)
            {
                GeneralPage.ShowLoadingIndicator();
            }
            else
            {
                GeneralPage.LayoutResumer();
            }
        }

        public override void UpdateControls()
        {
            this.actualDiskBackupDeviceList = Program.deviceController.backupDrivesList;
        }

        /// <summary>
        /// Order matters: CheckIfLowOnSpace updates isLowOnSpace, which InitPictureBoxBackupButton
        /// reads to choose the start or upgrade pictures.
        /// </summary>
        public override void UpdateLogic()
        {
            this.UpdateCloudSpaceDisplay();
            this.UpdateBackupFolderDisplay();

            GeneralPage.generalPage.CheckIfLowOnSpace();
            this.InitPictureBoxBackupButton();
        }

        /*
         *
         * Private Functions
         *
         *
         */

        private void SwitchBackupTargetTheme(bool cloudTarget)
        {
            GeneralPage.SetBackgroundImage(cloudTarget ? BackgroundImageEnum.cloud : BackgroundImageEnum.harddrive);

            this.backupLocationPic.Image = cloudTarget ? Properties.Resources.Main_Folder_64x44 : Properties.Resources.DiskView62x41_169x75;
        }

        /// <summary>
        /// Clearing the selected disk makes the cancel and expand handlers act on the cloud backup.
        /// </summary>
        private void SwitchToCloudView()
        {
            this.cloudTargetVisible = true;
            selectedDiskBackupDevice = null;

            this.SwitchBackupTargetTheme(true);
            this.UpdateCloudSpaceDisplay();
            this.InitPictureBoxBackupButton();
        }

        private void UpdateBackupFolderDisplay()
        {
            if (this.chosenBackupFolder == null)
            {
                // Retries the configuration on every refresh, because the constructor may have run
                // before a folder was saved.
                this.chosenBackupFolder = Config.GetActiveBackupFolderPath();
            }

            if (BravovikDataStatics.cloudRoot != null)
            {
                // The cloud is ready but no folder is chosen, so the placeholder labels replace
                // the animation.
                if (this.chosenBackupFolder == null)
                {
                    GeneralPage.HideLoadingAnimation();
                    this.deviceTotalSizeLabel.Visible = true;
                    this.deviceNameLabel.Visible = true;
                }

                // The first pass computes the size at once and the timer repeats it. The Enabled
                // check keeps later refreshes from starting the timer again.
                if (!this.backupFolderSizeTimer.Enabled && this.chosenBackupFolder != null)
                {
                    this.CalculateBackupFolderSize(null, null);
                    this.backupFolderSizeTimer.Start();
                }
            }

            // A size of -1 means not computed yet, for example just after a new folder was picked,
            // so the labels stay hidden until the background task writes a value.
            if (Program.backupController != null && this.chosenBackupFolder != null && Program.backupController.actualBackupFolderSize != -1)
            {
                GeneralPage.HideLoadingAnimation();
                this.deviceTotalSizeLabel.Visible = true;
                this.deviceNameLabel.Visible = true;
                this.deviceTotalSizeLabel.Text = FormatHelper.FormatBackupFolderSpace(Program.backupController.actualBackupFolderSize);

                // For a drive root GetFileName is empty, so the root is shown instead. For example
                // "C:\Data\Docs" shows "Docs" and "D:\" shows "D:\".
                string folderName = String.IsNullOrEmpty(Path.GetFileName(this.chosenBackupFolder)) ? Path.GetPathRoot(this.chosenBackupFolder) : Path.GetFileName(this.chosenBackupFolder);

                this.deviceNameLabel.Text = folderName;
            }
        }

        private void UpdateCloudSpaceDisplay()
        {
            double storageSize = CompanyData.compData != null ? CompanyData.compData.StorageSize : 0;
            // An unknown occupied space (-1) is passed on unchanged, and any other value is
            // divided by StorageRedundancyDivisor. Without company data the storage size falls
            // back to 0.
            this.labelOccupiedSpace.Text = FormatHelper.FormatOccupiedSpace(CompanyData.occupiedSpace == -1 ? -1 : CompanyData.occupiedSpace / Program.backupController.StorageRedundancyDivisor, storageSize);

            this.UpdateCloudSpaceBar();
        }

        /// <summary>
        /// Serves both as the timer handler and as a direct call, which passes null arguments. It
        /// stops the timer for good when no backup controller exists.
        /// </summary>
        private void CalculateBackupFolderSize(object sender, EventArgs e)
        {
            if (Program.backupController == null)
            {
                this.backupFolderSizeTimer.Stop();
                return;
            }

            if (this.chosenBackupFolder != null)
            {
                // The folder scan runs off the UI thread. Its result reaches the screen only
                // through the shared field on the next display refresh.
                Task task = new Task(() =>
                {
                    Program.backupController.actualBackupFolderSize = FileSystem.GetFolderSize(this.chosenBackupFolder);
                });

                task.Start();
            }
        }

        /// <summary>
        /// The bar is 12 px high and endPosition wide. The right cap sits at 19 + endPosition
        /// inside the wrapper, so 207 px puts it at x 226. The wrapper's offset (45, 46) plus (19,
        /// 297) gives the bar's own position (64, 343).
        /// </summary>
        private void RenderOccupiedBar(int endPosition, bool warning)
        {
            if (warning)
            {
                this.panelOccupiedBar.BackColor = this.almostFull;

                this.pictureBoxOccupiedLeft.Image = Properties.Resources.UsedStorage_almost_full_6x12__r208g70b47;
                this.pictureBoxOccupiedRight.Image = Properties.Resources.UsedStorage_almost_full_6x12__r208g70b47_right;
            }
            else
            {
                this.panelOccupiedBar.BackColor = this.regular;

                this.pictureBoxOccupiedLeft.Image = Properties.Resources.PredictedStorage_6x12_white_left;
                this.pictureBoxOccupiedRight.Image = Properties.Resources.PredictedStorage_6x12_white_right;
            }

            this.panelOccupiedBar.Size = new Size(endPosition, 12);
            this.pictureBoxOccupiedRight.Location = new Point(19 + endPosition, 297);
        }

        /// <summary>
        /// Uses the same geometry as RenderOccupiedBar, but for the hidden predicted bar and its
        /// right cap.
        /// </summary>
        private void RenderPredictedBar(int endPosition)
        {
            this.panelPredictedBar.Size = new Size(endPosition, 12);
            this.pictureBoxPredictedRight.Location = new Point(19 + endPosition, 297);
        }

        private void UpdateCloudSpaceBar()
        {
            // Without company data, or while occupied space is unknown (-1), the bar is drawn
            // empty.
            if (CompanyData.compData != null && CompanyData.occupiedSpace != -1)
            {
                double extra = 0;

                // The running upload is only counted while a cloud backup is active and the folder
                // size is known.
                if (Program.backupController != null && Program.backupController.BackupStatus == BackupStatusEnum.CloudActive && Program.backupController.actualBackupFolderSize >= 0)
                {
                    int taskMax = TaskManager.numberOfChunksInProgress;

                    // With no chunks in progress there is no fraction to take, and this guard also
                    // avoids dividing by zero.
                    if (taskMax != 0)
                    {
                        int done = TaskManager.numberChunksDone;

                        double percent = (float)done / taskMax;

                        // Converts bytes to GB and scales by the share of chunks done. For example
                        // a factor of 1, 10e9 bytes and 50 of 100 chunks gives 5.
                        extra = Program.backupController.FolderRedundancyFactor * Program.backupController.actualBackupFolderSize / 1e+9 * percent;
                    }
                }

                // Occupied space plus the share of the running upload, over the storage size. For
                // example (40 / 1 + 5) / 50 = 0.9, which gives 207 px and the warning colour,
                // since it is above 0.80. The value is capped at 1 so the bar never grows past
                // occSpaceBarLength. A company without storage yet (0 of 0 GB) gives NaN, which
                // counts as full.
                double occPercent = (CompanyData.occupiedSpace / Program.backupController.StorageRedundancyDivisor + extra) / CompanyData.compData.StorageSize;

                // Written as a negated <= so that NaN also fails the test and is capped to 1.
                if (!(occPercent <= 1))
                {
                    occPercent = 1;
                }

                int displayOccSpace = Convert.ToInt32(occPercent * occSpaceBarLength);

                this.RenderOccupiedBar(displayOccSpace, occPercent > 0.80);
            }
            else
            {
                this.RenderOccupiedBar(0, false);
            }
        }

        /// <summary>
        /// isLowOnSpace must be current before this is called. UpdateLogic and the backup click run
        /// CheckIfLowOnSpace first.
        /// </summary>
        public void InitPictureBoxBackupButton()
        {

            if (GeneralPage.generalPage.isLowOnSpace)
            {
                this.pictureBoxBackupStatus.SetPictures(
                    Properties.Resources.start_upgrade_68x68_start166x249,
                    Properties.Resources.start_upgrade2_68x68_start166x249,
                    Properties.Resources.start_upgrade3_68x68_start166x249);
            }
            else
            {
                this.pictureBoxBackupStatus.SetPictures(
                    Properties.Resources.start_backup_68x68_start166x249,
                    Properties.Resources.start_backup2_68x68_start166x249,
                    Properties.Resources.start_backup3_68x68_start166x249);
            }
        }

        private void CheckCompanyData()
        {
            Config.LoadCompanyDataFile();
        }

        /// <summary>
        /// Stops further timer ticks after the view is left, but a folder scan that is already
        /// running still finishes.
        /// </summary>
        public override void CleanupView()
        {
            this.backupFolderSizeTimer.Stop();
        }

        /*
         *
         * Click Functions
         *
         *
         */

        private void LabelAttachDevice_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.chooseDevice);
        }

        private void LabelBackupInterval_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.interval);
        }

        private void LabelRecovery_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.recovery);
        }

        private void ExpandStorageSizeBtn_Click(object sender, EventArgs e)
        {
            // Missing company data queues an error whose callback logs the user out, then opens
            // the error view.
            if (CompanyData.compData == null)
            {
                ErrorData error = new ErrorData
                {
                    function = CallbackFunctionsEnum.SwitchToLogout,
                    level = ErrorLevel.Error,
                    displayMessage = "Es gab ein Problem beim Abrufen Deiner Daten. Um weiteren Speicher bestellen zu können, musst du dich erneut einloggen.",
                    reportMessage = "Beim Versuch den Speicher zu erweitern war CompanyData.compData null.",
                    code = 10103006
                };

                BravovikClassStatics.errorController.Add(error);

                GeneralPage.OpenNewView(ViewEnum.error);
            }
            else if (this.cloudTargetVisible)
            {
                GeneralPage.OpenNewView(ViewEnum.storagePackage);
            }
        }

        private void PictureBoxCancelProgress_Click(object sender, EventArgs e)
        {
            // In cloud mode the cloud backup is cancelled. Otherwise the running backup of the
            // selected disk, if one exists, is only flagged as failed.
            if (this.cloudTargetVisible)
            {
                Program.backupController.CancelBackup();
            }
            else
            {
                if (Program.deviceController.runningDeviceBackups.ContainsKey(MainView.selectedDiskBackupDevice))
                {
                    Program.deviceController.runningDeviceBackups[MainView.selectedDiskBackupDevice].backupFailed = true;
                }
            }

            this.InitPictureBoxBackupButton();
        }

        private void PictureBoxBackupButton_Click(object sender, EventArgs e)
        {
            if (GeneralPage.generalPage.isLowOnSpace)
            {
                GeneralPage.OpenNewView(ViewEnum.storagePackage);
            }
            else if (Program.backupController.BackupStatus == BackupStatusEnum.CloudInactive && Config.GetActiveBackupFolderPath() != null && Program.backupController.actualBackupFolderSize >= 0)
            {
                // Fetches the occupied space again and divides it by 10^9 before the low-space
                // check, so that the decision uses fresh numbers.
                CompanyData.occupiedSpace = Authentication.GetOccupiedSpace() / 1_000_000_000;

                GeneralPage.generalPage.CheckIfLowOnSpace();
                this.InitPictureBoxBackupButton();
                // If the fresh value shows low space, the button has just switched to the upgrade
                // pictures and no backup starts.
                if (GeneralPage.generalPage.isLowOnSpace)
                {
                    return;
                }

                if (BravovikClassStatics.cloudmanager != null)
                {
                    // The status is set before the view opens and before the task starts, so the
                    // bar's upload share and the process view already see an active backup.
                    Program.backupController.BackupStatus = BackupStatusEnum.CloudActive;

                    GeneralPage.OpenNewView(ViewEnum.backupProcess);

                    Task task = new Task(() =>
                    {
                        Program.backupController.StartFullBackup();
                    });

                    task.Start();
                }
            }
        }

        private void BackupLocationPic_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            DialogResult result = fbd.ShowDialog();

            if (result != DialogResult.Cancel)
            {
                string folderPath = fbd.SelectedPath;

                // Assigned before the empty check, so an empty selection leaves chosenBackupFolder
                // as an empty string.
                this.chosenBackupFolder = folderPath;

                if (string.IsNullOrEmpty(folderPath))
                {
                    return;
                }

                Uri uri = new Uri(folderPath);

                Config.AddBackupFolder(folderPath);
                // Resetting the size to -1 keeps the labels hidden behind the animation until the
                // new folder has been measured, and the scan starts right away.
                Program.backupController.actualBackupFolderSize = -1;
                GeneralPage.ShowLoadingAnimation();
                this.deviceTotalSizeLabel.Visible = false;
                this.deviceNameLabel.Visible = false;
                this.CalculateBackupFolderSize(null, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The occupied bar's end caps and the predicted bar sit inside
        /// backupTargetWrapperPic, while panelOccupiedBar sits on the view. Every BeginInit and
        /// SuspendLayout call is matched by EndInit or ResumeLayout at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBoxBackupStatus = new BravovikCombiBtn();
            this.deviceNameLabel = new BravovikOpaqueLabel();
            this.deviceTotalSizeLabel = new BravovikOpaqueLabel();
            this.labelOccupiedSpace = new System.Windows.Forms.Label();
            this.navMenuCalendarBtn = new BravovikPictureBtn();
            this.navMenuRecoverBtn = new BravovikPictureBtn();
            this.navMenuDeviceBtn = new BravovikPictureBtn();
            this.navMenuBackgroundPic = new System.Windows.Forms.PictureBox();
            this.backupLocationPic = new System.Windows.Forms.PictureBox();
            this.backupTargetWrapperPic = new System.Windows.Forms.PictureBox();
            this.pictureBoxProgress = new System.Windows.Forms.PictureBox();
            this.expandStorageSizeBtn = new BravovikCombiBtn();
            this.pictureBoxOccupiedLeft = new System.Windows.Forms.PictureBox();
            this.pictureBoxOccupiedRight = new BravovikOpaqueLabel();
            this.pictureBoxPredictedRight = new System.Windows.Forms.PictureBox();
            this.panelPredictedBar = new System.Windows.Forms.Panel();
            this.panelOccupiedBar = new System.Windows.Forms.Panel();
            this.pictureBoxPredictedLeft = new System.Windows.Forms.PictureBox();
            ((ISupportInitialize)(this.navMenuCalendarBtn)).BeginInit();
            ((ISupportInitialize)(this.navMenuRecoverBtn)).BeginInit();
            ((ISupportInitialize)(this.navMenuDeviceBtn)).BeginInit();
            ((ISupportInitialize)(this.navMenuBackgroundPic)).BeginInit();
            ((ISupportInitialize)(this.backupLocationPic)).BeginInit();
            ((ISupportInitialize)(this.backupTargetWrapperPic)).BeginInit();
            this.backupTargetWrapperPic.SuspendLayout();
            ((ISupportInitialize)(this.pictureBoxProgress)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxOccupiedLeft)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxPredictedRight)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxPredictedLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxBackupStatus
            // 
            this.pictureBoxBackupStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.pictureBoxBackupStatus.Location = new System.Drawing.Point(169, occSpaceBarLength);
            this.pictureBoxBackupStatus.Name = "pictureBoxBackupStatus";
            this.pictureBoxBackupStatus.Size = new System.Drawing.Size(68, 68);
            this.pictureBoxBackupStatus.TabIndex = 33;
            this.pictureBoxBackupStatus.Click += new System.EventHandler(this.PictureBoxBackupButton_Click);
            // 
            // deviceNameLabel
            // 
            this.deviceNameLabel.AutoEllipsis = true;
            this.deviceNameLabel.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceNameLabel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.deviceNameLabel.Location = new System.Drawing.Point(135, 136);
            this.deviceNameLabel.Name = "deviceNameLabel";
            this.deviceNameLabel.Size = new System.Drawing.Size(135, 23);
            this.deviceNameLabel.TabIndex = 35;
            this.deviceNameLabel.Text = "ORDNER";
            this.deviceNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // deviceTotalSizeLabel
            // 
            this.deviceTotalSizeLabel.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceTotalSizeLabel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.deviceTotalSizeLabel.Location = new System.Drawing.Point(163, 151);
            this.deviceTotalSizeLabel.Name = "deviceTotalSizeLabel";
            this.deviceTotalSizeLabel.Size = new System.Drawing.Size(80, 23);
            this.deviceTotalSizeLabel.TabIndex = 36;
            this.deviceTotalSizeLabel.Text = "AUSWAHL";
            this.deviceTotalSizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelOccupiedSpace
            // 
            this.labelOccupiedSpace.Font = new Font("Open Sans", 9.75F);
            this.labelOccupiedSpace.ForeColor = Color.White;
            this.labelOccupiedSpace.Location = new System.Drawing.Point(55, 363);
            this.labelOccupiedSpace.Name = "labelOccupiedSpace";
            this.labelOccupiedSpace.Size = new System.Drawing.Size(239, 15);
            this.labelOccupiedSpace.TabIndex = 32;
            // 
            // navMenuCalendarBtn
            // 
            this.navMenuCalendarBtn.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Cal_activa;
            this.navMenuCalendarBtn.Location = new System.Drawing.Point(53, 437);
            this.navMenuCalendarBtn.Name = "navMenuCalendarBtn";
            this.navMenuCalendarBtn.Size = new System.Drawing.Size(67, 67);
            this.navMenuCalendarBtn.TabIndex = 42;
            this.navMenuCalendarBtn.TabStop = false;
            this.navMenuCalendarBtn.Click += new System.EventHandler(this.LabelBackupInterval_Click);
            // 
            // navMenuRecoverBtn
            // 
            this.navMenuRecoverBtn.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Cal_activa;
            this.navMenuRecoverBtn.Location = new System.Drawing.Point(166, 437);
            this.navMenuRecoverBtn.Name = "navMenuRecoverBtn";
            this.navMenuRecoverBtn.Size = new System.Drawing.Size(67, 67);
            this.navMenuRecoverBtn.TabIndex = 43;
            this.navMenuRecoverBtn.TabStop = false;
            this.navMenuRecoverBtn.Click += new System.EventHandler(this.LabelRecovery_Click);
            // 
            // navMenuDeviceBtn
            // 
            this.navMenuDeviceBtn.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Cal_activa;
            this.navMenuDeviceBtn.Location = new System.Drawing.Point(279, 437);
            this.navMenuDeviceBtn.Name = "navMenuDeviceBtn";
            this.navMenuDeviceBtn.Size = new System.Drawing.Size(67, 67);
            this.navMenuDeviceBtn.TabIndex = 44;
            this.navMenuDeviceBtn.TabStop = false;
            this.navMenuDeviceBtn.Click += new System.EventHandler(this.LabelAttachDevice_Click);
            // 
            // navMenuBackgroundPic
            // 
            this.navMenuBackgroundPic.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Buttons_passiv;
            this.navMenuBackgroundPic.Location = new System.Drawing.Point(53, 437);
            this.navMenuBackgroundPic.Name = "navMenuBackgroundPic";
            this.navMenuBackgroundPic.Size = new System.Drawing.Size(293, 67);
            this.navMenuBackgroundPic.TabIndex = 41;
            this.navMenuBackgroundPic.TabStop = false;
            // 
            // backupLocationPic
            // 
            this.backupLocationPic.BackColor = System.Drawing.Color.Transparent;
            this.backupLocationPic.Location = new System.Drawing.Point(170, 82);
            this.backupLocationPic.Margin = new System.Windows.Forms.Padding(0);
            this.backupLocationPic.Name = "backupLocationPic";
            this.backupLocationPic.Size = new System.Drawing.Size(64, 43);
            this.backupLocationPic.TabIndex = 23;
            this.backupLocationPic.TabStop = false;
            this.backupLocationPic.Click += new System.EventHandler(this.BackupLocationPic_Click);
            // 
            // backupTargetWrapperPic
            // 
            this.backupTargetWrapperPic.BackColor = System.Drawing.Color.Transparent;
            this.backupTargetWrapperPic.Controls.Add(this.pictureBoxProgress);
            this.backupTargetWrapperPic.Controls.Add(this.expandStorageSizeBtn);
            this.backupTargetWrapperPic.Controls.Add(this.pictureBoxOccupiedLeft);
            this.backupTargetWrapperPic.Controls.Add(this.pictureBoxOccupiedRight);
            this.backupTargetWrapperPic.Controls.Add(this.pictureBoxPredictedRight);
            this.backupTargetWrapperPic.Controls.Add(this.panelPredictedBar);
            this.backupTargetWrapperPic.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Main_316x320;
            this.backupTargetWrapperPic.Location = new System.Drawing.Point(45, 46);
            this.backupTargetWrapperPic.Margin = new System.Windows.Forms.Padding(0);
            this.backupTargetWrapperPic.Name = "backupTargetWrapperPic";
            this.backupTargetWrapperPic.Size = new System.Drawing.Size(316, 320);
            this.backupTargetWrapperPic.TabIndex = 22;
            this.backupTargetWrapperPic.TabStop = false;
            // 
            // pictureBoxProgress
            // 
            this.pictureBoxProgress.BackgroundImage = Bravovik.Systems.BravovikBackup.Properties.Resources._00_Process;
            this.pictureBoxProgress.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxProgress.Location = new System.Drawing.Point(118, 178);
            this.pictureBoxProgress.Name = "pictureBoxProgress";
            this.pictureBoxProgress.Size = new System.Drawing.Size(80, 80);
            this.pictureBoxProgress.TabIndex = 32;
            this.pictureBoxProgress.TabStop = false;
            // 
            // expandStorageSizeBtn
            // 
            this.expandStorageSizeBtn.BackColor = System.Drawing.Color.Transparent;
            this.expandStorageSizeBtn.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.expandStorageSizeBtn.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.BUY_small_23x23;
            this.expandStorageSizeBtn.Location = new System.Drawing.Point(286, 292);
            this.expandStorageSizeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.expandStorageSizeBtn.Name = "expandStorageSizeBtn";
            this.expandStorageSizeBtn.Size = new System.Drawing.Size(23, 23);
            this.expandStorageSizeBtn.TabIndex = 24;
            this.expandStorageSizeBtn.Click += new System.EventHandler(this.ExpandStorageSizeBtn_Click);
            // 
            // pictureBoxOccupiedLeft
            // 
            this.pictureBoxOccupiedLeft.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.PredictedStorage_6x12_white_left;
            this.pictureBoxOccupiedLeft.Location = new System.Drawing.Point(13, 297);
            this.pictureBoxOccupiedLeft.Name = "pictureBoxOccupiedLeft";
            this.pictureBoxOccupiedLeft.Size = new System.Drawing.Size(6, 12);
            this.pictureBoxOccupiedLeft.TabIndex = 33;
            this.pictureBoxOccupiedLeft.TabStop = false;
            // 
            // pictureBoxOccupiedRight
            // 
            this.pictureBoxOccupiedRight.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.PredictedStorage_6x12_white_right;
            this.pictureBoxOccupiedRight.Location = new System.Drawing.Point(19, 297);
            this.pictureBoxOccupiedRight.Name = "pictureBoxOccupiedRight";
            this.pictureBoxOccupiedRight.Size = new System.Drawing.Size(6, 12);
            this.pictureBoxOccupiedRight.TabIndex = 33;
            // 
            // pictureBoxPredictedRight
            // 
            this.pictureBoxPredictedRight.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.PredictedStorage_6x12__r59g131b165_right;
            this.pictureBoxPredictedRight.Location = new System.Drawing.Point(19, 297);
            this.pictureBoxPredictedRight.Name = "pictureBoxPredictedRight";
            this.pictureBoxPredictedRight.Size = new System.Drawing.Size(6, 12);
            this.pictureBoxPredictedRight.TabIndex = 33;
            this.pictureBoxPredictedRight.TabStop = false;
            this.pictureBoxPredictedRight.Visible = false;
            // 
            // panelPredictedBar
            // 
            this.panelPredictedBar.BackColor = System.Drawing.Color.FromArgb(59, 131, 165);
            this.panelPredictedBar.Location = new System.Drawing.Point(19, 297);
            this.panelPredictedBar.Name = "panelPredictedBar";
            this.panelPredictedBar.Size = new System.Drawing.Size(occSpaceBarLength, 12);
            this.panelPredictedBar.TabIndex = 38;
            this.panelPredictedBar.Visible = false;
            // 
            // panelOccupiedBar
            // 
            this.panelOccupiedBar.Location = new System.Drawing.Point(64, 343);
            this.panelOccupiedBar.Name = "panelOccupiedBar";
            this.panelOccupiedBar.Size = new System.Drawing.Size(occSpaceBarLength, 12);
            this.panelOccupiedBar.TabIndex = 38;
            // 
            // pictureBoxPredictedLeft
            // 
            this.pictureBoxPredictedLeft.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.PredictedStorage_6x12__r105g137b162_left;
            this.pictureBoxPredictedLeft.Location = new System.Drawing.Point(13, 297);
            this.pictureBoxPredictedLeft.Name = "pictureBoxPredictedLeft";
            this.pictureBoxPredictedLeft.Size = new System.Drawing.Size(6, 12);
            this.pictureBoxPredictedLeft.TabIndex = 33;
            this.pictureBoxPredictedLeft.TabStop = false;
            // 
            // MainView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.navMenuCalendarBtn);
            this.Controls.Add(this.navMenuRecoverBtn);
            this.Controls.Add(this.navMenuDeviceBtn);
            this.Controls.Add(this.navMenuBackgroundPic);
            this.Controls.Add(this.panelOccupiedBar);
            this.Controls.Add(this.deviceTotalSizeLabel);
            this.Controls.Add(this.deviceNameLabel);
            this.Controls.Add(this.labelOccupiedSpace);
            this.Controls.Add(this.backupLocationPic);
            this.Controls.Add(this.pictureBoxBackupStatus);
            this.Controls.Add(this.backupTargetWrapperPic);
            this.Name = "MainView";
            ((ISupportInitialize)(this.navMenuCalendarBtn)).EndInit();
            ((ISupportInitialize)(this.navMenuRecoverBtn)).EndInit();
            ((ISupportInitialize)(this.navMenuDeviceBtn)).EndInit();
            ((ISupportInitialize)(this.navMenuBackgroundPic)).EndInit();
            ((ISupportInitialize)(this.backupLocationPic)).EndInit();
            ((ISupportInitialize)(this.backupTargetWrapperPic)).EndInit();
            this.backupTargetWrapperPic.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBoxProgress)).EndInit();
            ((ISupportInitialize)(this.pictureBoxOccupiedLeft)).EndInit();
            ((ISupportInitialize)(this.pictureBoxPredictedRight)).EndInit();
            ((ISupportInitialize)(this.pictureBoxPredictedLeft)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
