/*
 * Shows live progress of a cloud backup and a device backup, with a pause and a cancel button, and
 * returns to the previous view when both are finished. Each UpdateLogic call cycles the header
 * dots, recomputes cloud progress from the TaskManager chunk counters and the backup controller's
 * elapsed time, reads the device progress for the first backup drive, and shows the larger of the
 * two remaining times. Every progress bar is a panel whose width is set and a right-cap image
 * moved to x = 60 + width. The pause and cancel handlers act on both controllers together, so
 * cloud and device stay in the same paused or cancelled state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bravovik.Shared.Core.TaskManagement;
using Bravovik.Systems.BravovikBackup.Controller;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Helpers;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.Systems.BravovikBackup.Properties;
using Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls;

namespace Bravovik.Systems.BravovikBackup.Views
{
    public class BackupProcessView : TemplateView
    {
        /// <summary>
        /// Bar colour for normal fill; the warning path swaps in almostFull together with matching
        /// cap images.
        /// </summary>
        private readonly Color regular = Color.FromArgb(255, 255, 255, 255);
        private readonly Color almostFull = Color.FromArgb(255, 251, 202, 47);
        /// <summary>
        /// Kept equal to whether the projected cloud upload exceeds the remaining storage; only
        /// UpdateCloudSpaceBar changes it.
        /// </summary>
        private bool isLowOnSpace;
        /// <summary>
        /// Set only in the constructor, and only when at least one backup drive exists; otherwise
        /// it stays null.
        /// </summary>
        private DriveInfo selectedDiskBackupDevice;
        private const int occSpaceBarLength = 230;
        /// <summary>
        /// Remaining times in seconds. The header shows their maximum, so a finished side must drop
        /// to 0 or keep a stale value.
        /// </summary>
        private long remainingCloudTime;
        private long remainingDeviceTime;
        /// <summary>
        /// Becomes true once an entry for the first drive has been seen in runningDeviceBackups, so
        /// that its later absence can be read as "finished" rather than "never started".
        /// </summary>
        private bool deviceBackupProcessed;

        public BackupProcessView()
        {
            InitializeComponent();

            //General Properties
            backTarget = ViewEnum.none;
            // Hides the navigation buttons and disables back navigation while a backup runs.
            showConfiguration = false;
            showHome = false;
            showHelp = false;
            backToLastView = false;
            deviceBackupProcessed = false;
            remainingCloudTime = 0;
            remainingDeviceTime = 0;

            // Layout Specific Settings
            labelPause.SetSmallDefaultBtn(Resources.ResourceManager);
            labelCancel.SetSmallDefaultBtn(Resources.ResourceManager);
            // All four bars start at zero width until the first UpdateLogic call fills them.
            RenderCloudPredictedBar(0);
            RenderCloudOccupiedBar(0,false);
            RenderDevicePredictedBar(0);
            RenderDeviceOccupiedBar(0,false);
            // With no backup drive, the whole device section is hidden and only the cloud section
            // remains visible.
            if (Program.deviceController.backupDrivesList.Count <= 0)
            {
                deviceOccupiedSpaceLabel.Visible = false;
                deviceOccupiedBar.Visible = false;
                deviceOccupiedBarLeft.Visible = false;
                deviceOccupiedBarRight.Visible = false;
                deviceBackupBarFrame.Visible = false;
                deviceBackupHeader.Visible = false;
                devicePredictedBar.Visible = false;
                devicePredictedBarRight.Visible = false;
            }
            else
                selectedDiskBackupDevice = Program.deviceController.backupDrivesList[0];
            GeneralPage.SetBackgroundImage(BackgroundImageEnum.blur);
            GeneralPage.LayoutResumer();
        }

        public void UpdateProcessText()
        {
            // Cycles the suffix through none, ".", ".." and "..." by reading the current length;
            // "VERARBEITEN" is 11 characters. Any other text, such as the designer's initial
            // three-dot value of 14 characters, resets to the bare word.
            if (headerLabel.Text.Length == 11)
                headerLabel.Text = "VERARBEITEN.";
            else if (headerLabel.Text.Length == 12)
                headerLabel.Text = "VERARBEITEN..";
            else if (headerLabel.Text.Length == 13)
                headerLabel.Text = "VERARBEITEN...";
            else
                headerLabel.Text = "VERARBEITEN";

        }

        public override void UpdateLogic()
        {
            // An empty diff tree means nothing is left to copy, so the bar is drawn full at 279
            // pixels.
            if (DeviceController.emptyDiffTree && DeviceController.emptyDiffTree)
                RenderDeviceOccupiedBar(279, false);

            if (Program.backupController.emptyDiffTree)
                RenderCloudOccupiedBar(279, false);

            UpdateProcessText();
            UpdateCloudSpaceDisplay();
            UpdateDeviceSpaceDisplay();
            UpdateHeaderTime();

            // Check if All Backups are done
            if (Program.deviceController.runningDeviceBackups.Count == 0 && Program.backupController.BackupStatus != BackupStatusEnum.CloudActive && Program.backupController.BackupStatus != BackupStatusEnum.CloudPaused)
                GeneralPage.OpenNewView(GeneralPage.lastView);

        }

        private void UpdateHeaderTime()
        {
            // For example, device 120 s and cloud 300 s show 300 s, the time until both are done.
            labelHeaderTime.Text = FormatHelper.FormatRemainingTimeBySeconds(Math.Max(remainingDeviceTime, remainingCloudTime));
        }

        private void UpdateCloudSpaceDisplay()
        {
            UpdateCloudRemainingTime();
        }

        /// <summary>
        /// Draws cloud storage usage rather than backup progress: the occupied bar shows stored
        /// data plus the share uploaded so far, and the predicted bar shows stored data plus the
        /// whole backup.
        /// </summary>
        private void UpdateCloudSpaceBar()
        {
            if (CompanyData.compData != null && CompanyData.occupiedSpace != -1f)
            {
                double ad = 0;
                if (Program.backupController != null)
                {
                    if (Program.backupController.BackupStatus == BackupStatusEnum.CloudActive || Program.backupController.BackupStatus == BackupStatusEnum.CloudPaused)
                    {
                        // ad is the uploaded share in units of 10^9 bytes: redundancy factor ×
                        // folder size / 1e9 × chunks done / chunks in progress. For example,
                        // factor 2, 5e9 bytes, 30 of 60 chunks gives 2 × 5 × 0.5 = 5.
                        if (Program.backupController.actualBackupFolderSize >= 0 && TaskManager.numberOfChunksInProgress != 0)
                            ad = Program.backupController.FolderRedundancyFactor * Program.backupController.actualBackupFolderSize / (1000*1000*1000.0) * ((float)TaskManager.numberChunksDone / (float)TaskManager.numberOfChunksInProgress);
                    }
                }
                // Fraction of StorageSize in use. For example, occupiedSpace 40, divisor 2, ad 5
                // and StorageSize 100 give (20 + 5) / 100 = 0.25.
                double occSpace = ((CompanyData.occupiedSpace/Program.backupController.StorageRedundancyDivisor + ad)/ CompanyData.compData.StorageSize);
                // Clamped so the bar never exceeds its 280-pixel track; 0.25 becomes 70 pixels,
                // and any fraction above 0.8 switches to the warning colour.
                if (occSpace > 1)
                {
                    occSpace = 1;
                }
                int endPosition = Convert.ToInt32(occSpace * 280);
                RenderCloudOccupiedBar(endPosition, occSpace > 0.8);
            }
            else
            {
                RenderCloudOccupiedBar(0,false);
            }

            if (Program.backupController != null)
            {
                if (Program.backupController.BackupStatus == BackupStatusEnum.CloudActive || Program.backupController.BackupStatus == BackupStatusEnum.CloudPaused)
                {
                    if (CompanyData.occupiedSpace != -1f && CompanyData.compData != null)
                    {
                        // A negative folder size means the size is not yet known, so the predicted
                        // bar keeps its previous width.
                        if (Program.backupController.actualBackupFolderSize < 0)
                            return;
                        double predictedOccSpace = ((CompanyData.occupiedSpace /Program.backupController.StorageRedundancyDivisor+ Program.backupController.FolderRedundancyFactor * Program.backupController.actualBackupFolderSize / (1000*1000*1000.0)) / CompanyData.compData.StorageSize);
                        if (predictedOccSpace > 1)
                        {
                            predictedOccSpace = 1;
                        }
                        // Flips the flag only when it differs from "projected upload > StorageSize
                        // − stored data", which is the same as assigning that comparison.
                        if (isLowOnSpace != ((Program.backupController.FolderRedundancyFactor * Program.backupController.actualBackupFolderSize / (1000 * 1000 * 1000.0) > (CompanyData.compData.StorageSize - CompanyData.occupiedSpace / Program.backupController.StorageRedundancyDivisor))))
                            isLowOnSpace = !isLowOnSpace;

                        int predictedEndPosition = Convert.ToInt32(predictedOccSpace * 280);
                        RenderCloudPredictedBar(predictedEndPosition);
                    }
                    else
                        RenderCloudPredictedBar(0);
                }
            }
        }

        private void UpdateCloudRemainingTime()
        {
            if (Program.backupController.BackupStatus == BackupStatusEnum.CloudActive || Program.backupController.BackupStatus == BackupStatusEnum.CloudPaused)
            {
                // Fraction of chunks done. It is 0 when no chunks are in progress, to avoid
                // dividing by zero, and capped at 1 in case done outruns in progress.
                float percentageDoneByChunks = TaskManager.numberOfChunksInProgress != 0 ? (float)TaskManager.numberChunksDone / (float)TaskManager.numberOfChunksInProgress : 0.0f;
                if (percentageDoneByChunks > 1.0f)
                    percentageDoneByChunks = 1.0f;

                cloudOccupiedSpaceLabel.Text = FormatHelper.FormatUploadedBytes(percentageDoneByChunks * Program.backupController.actualBackupFolderSize, Program.backupController.actualBackupFolderSize);
                // The cast truncates, so 0.999 shows 99%, and 100% appears only at a fraction of
                // exactly 1.
                cloudBackupHeader.Text = $"BRAVOVIK VAULT {(int) (percentageDoneByChunks * 100)}%";
                RenderCloudOccupiedBar((int) (percentageDoneByChunks * 279), false);
                // Skipped at zero progress, since the estimate would divide by zero;
                // remainingCloudTime then keeps its previous value.
                if (percentageDoneByChunks != 0)
                {
                    float timeSinceBackupStarted = Program.backupController.ElapsedTimeInSeconds;
                    // Linear extrapolation: total = elapsed / fraction. For example, 120 s at 0.25
                    // gives 480 − 120 = 360 s left.
                    float remainingTimeInSeconds = ((timeSinceBackupStarted / percentageDoneByChunks) -
                                                    timeSinceBackupStarted);
                    remainingCloudTime = (long) remainingTimeInSeconds;
                    cloudRemainingTimeLabel.Text = FormatHelper.FormatRemainingTimeBySeconds(remainingCloudTime);
                }
            }
            else
            {
                // Outside an active or paused backup only the texts reset; remainingCloudTime
                // keeps its last value for the header.
                cloudBackupHeader.Text = "BRAVOVIK VAULT";
                cloudRemainingTimeLabel.Text = "";
            }
        }

        /// <summary>
        /// Bar origin is x = 60 in the designer, so the right cap follows the fill's end on the
        /// cloud row at y = 283.
        /// </summary>
        private void RenderCloudOccupiedBar(int endPosition, bool warning)
        {
            if (warning)
            {
                cloudOccupiedBar.BackColor = almostFull;
                cloudOccupiedBarLeft.Image = Resources.UsedStorage6x12__r251g202b47;
                cloudOccupiedBarRight.Image = Resources.UsedStorage6x12__r251g202b47_right;
            }
            else
            {
                cloudOccupiedBar.BackColor = regular;
                cloudOccupiedBarLeft.Image = Resources.PredictedStorage_6x12_white_left;
                cloudOccupiedBarRight.Image = Resources.PredictedStorage_6x12_white_right;
            }
            cloudOccupiedBar.Size = new Size(endPosition, 12);
            cloudOccupiedBarRight.Location = new Point(60 + endPosition, 283);
        }

        /// <summary>
        /// Same geometry as the occupied bar but without colour switching; the predicted bar shares
        /// its row and origin.
        /// </summary>
        private void RenderCloudPredictedBar(int endPosition)
        {
            cloudPredictedBar.Size = new Size(endPosition, 12);
            cloudPredictedBarRight.Location = new Point(60 + endPosition, 283);
        }

        private void UpdateDeviceSpaceDisplay()
        {

            // With no drive, or with the first drive not ready, nothing device-related is updated
            // and the labels keep their last text.
            if (Program.deviceController.backupDrivesList.Count <= 0)
                return;

            if (!Program.deviceController.backupDrivesList[0].IsReady)
                return;

            UpdateDeviceRemainingTime();
        }

        /// <summary>
        /// Device twin of RenderCloudOccupiedBar, drawn on the device row at y = 390.
        /// </summary>
        private void RenderDeviceOccupiedBar(int endPosition, bool warning)
        {
            if (warning)
            {
                deviceOccupiedBar.BackColor = almostFull;
                deviceOccupiedBarLeft.Image = Resources.UsedStorage6x12__r251g202b47;
                deviceOccupiedBarRight.Image = Resources.UsedStorage6x12__r251g202b47_right;
            }
            else
            {
                deviceOccupiedBar.BackColor = regular;
                deviceOccupiedBarLeft.Image = Resources.PredictedStorage_6x12_white_left;
                deviceOccupiedBarRight.Image = Resources.PredictedStorage_6x12_white_right;
            }
            deviceOccupiedBar.Size = new Size(endPosition, 12);
            deviceOccupiedBarRight.Location = new Point(60 + endPosition, 390);
        }

        private void RenderDevicePredictedBar(int endPosition)
        {
            devicePredictedBar.Size = new Size(endPosition, 12);
            devicePredictedBarRight.Location = new Point(60 + endPosition, 390);
        }

        private void UpdateDeviceRemainingTime()
        {
            // Only the first entry of backupDrivesList is tracked; ContainsKey guards the indexer
            // against a missing key.
            if (Program.deviceController.runningDeviceBackups.ContainsKey(Program.deviceController.backupDrivesList[0]))
            {
                RunningDeviceBackupInfo backupEntry = Program.deviceController.runningDeviceBackups[Program.deviceController.backupDrivesList[0]];
                // A negative remainingTime is handled as "not yet started": the total size and 0%
                // are shown, and the bar and time label stay unchanged.
                if (backupEntry.remainingTime >= 0)
                {
                    deviceOccupiedSpaceLabel.Text = FormatHelper.FormatUploadedBytes(backupEntry.proceededBackupSize, backupEntry.totalBackupSize);
                    remainingDeviceTime = (long) backupEntry.remainingTime;
                    deviceBackupHeader.Text = $"DEVICE BACKUP {(int) (backupEntry.percentage * 100)}%";
                    RenderDeviceOccupiedBar((int) (backupEntry.percentage * 279), false);
                    deviceRemainingTimeLabel.Text = FormatHelper.FormatRemainingTimeBySeconds(remainingDeviceTime);
                    // Marks the device backup as seen, so its later removal from the dictionary
                    // shows the finished state below.
                    deviceBackupProcessed = true;
                }
                else
                {
                    deviceOccupiedSpaceLabel.Text = FormatHelper.FormatUploadedBytes(0, backupEntry.totalBackupSize);
                    deviceBackupHeader.Text = "DEVICE BACKUP 0%";
                    deviceBackupProcessed = true;
                }
            }
            else if (deviceBackupProcessed)
            {
                deviceOccupiedSpaceLabel.Text = "";
                deviceBackupHeader.Text = "DEVICE BACKUP FERTIG";
                deviceRemainingTimeLabel.Text = "";
                RenderDeviceOccupiedBar(279, false);
                // Zeroed so the header time falls back to the cloud estimate.
                remainingDeviceTime = 0;
            }
        }

        void CancelBackup_Click(object sender, EventArgs e)
        {
            // Cancels the cloud backup first, then unpauses the device side with false, so a
            // paused device backup is not left suspended.
            Program.backupController.CancelBackup();
            Program.deviceController.TogglePauseBackup(false);
            // FirstOrDefault on an empty dictionary yields a default pair whose Value is null,
            // hence the check. Only one running device backup is marked failed.
            RunningDeviceBackupInfo runningBackup = Program.deviceController.runningDeviceBackups.FirstOrDefault().Value;
            if (runningBackup != null)
                runningBackup.backupFailed = true;
            // Returns straight to the previous view instead of waiting for UpdateLogic to see the
            // backups end.
            GeneralPage.OpenNewView(GeneralPage.lastView);
        }

        private void PauseBackup_Click(object sender, EventArgs e)
        {
            // Labels are chosen from the status before the toggle: a paused backup is about to
            // resume, so the button offers pausing again. Any other status leaves the text
            // unchanged but still toggles.
            if (Program.backupController.BackupStatus == BackupStatusEnum.CloudPaused)
                labelPause.Text = "PAUSIEREN";

            else if (Program.backupController.BackupStatus == BackupStatusEnum.CloudActive)
                labelPause.Text = "FORTFAHREN";

            Program.backupController.TogglePauseBackup();
            // Reads the cloud status after the toggle, so the device backup follows the cloud into
            // the same paused or running state.
            Program.deviceController.TogglePauseBackup(Program.backupController.BackupStatus == BackupStatusEnum.CloudPaused);
            labelPause.ToggleButtonModeMarked(Program.backupController.BackupStatus == BackupStatusEnum.CloudPaused);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bravovikUpLogoPic = new System.Windows.Forms.PictureBox();
            this.headerLabel = new System.Windows.Forms.Label();
            this.labelPause = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.labelCancel = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.cloudBackupBarFrame = new System.Windows.Forms.PictureBox();
            this.deviceBackupBarFrame = new System.Windows.Forms.PictureBox();
            this.cloudBackupHeader = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.cloudRemainingTimeLabel = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.cloudOccupiedSpaceLabel = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.deviceOccupiedSpaceLabel = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.deviceRemainingTimeLabel = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.deviceBackupHeader = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.labelHeaderTime = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.deviceOccupiedBarLeft = new System.Windows.Forms.PictureBox();
            this.deviceOccupiedBarRight = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.cloudOccupiedBarRight = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.cloudOccupiedBarLeft = new System.Windows.Forms.PictureBox();
            this.cloudOccupiedBar = new System.Windows.Forms.Panel();
            this.deviceOccupiedBar = new System.Windows.Forms.Panel();
            this.devicePredictedBar = new System.Windows.Forms.Panel();
            this.devicePredictedBarRight = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.cloudPredictedBarRight = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.cloudPredictedBar = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.bravovikUpLogoPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cloudBackupBarFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceBackupBarFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceOccupiedBarLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cloudOccupiedBarLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // bravovikUpLogoPic
            // 
            this.bravovikUpLogoPic.BackColor = System.Drawing.Color.Transparent;
            this.bravovikUpLogoPic.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.SENGIUPLOGO_140x140;
            this.bravovikUpLogoPic.Location = new System.Drawing.Point(130, 46);
            this.bravovikUpLogoPic.Margin = new System.Windows.Forms.Padding(0);
            this.bravovikUpLogoPic.Name = "bravovikUpLogoPic";
            this.bravovikUpLogoPic.Size = new System.Drawing.Size(140, 140);
            this.bravovikUpLogoPic.TabIndex = 27;
            this.bravovikUpLogoPic.TabStop = false;
            // 
            // headerLabel
            // 
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.headerLabel.ForeColor = System.Drawing.Color.White;
            this.headerLabel.Location = new System.Drawing.Point(115, 194);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(199, 29);
            this.headerLabel.TabIndex = 28;
            this.headerLabel.Text = "VERARBEITEN...";
            // 
            // labelPause
            // 
            this.labelPause.AutoSize = true;
            this.labelPause.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelPause.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelPause.Location = new System.Drawing.Point(47, 484);
            this.labelPause.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelPause.MinimumSize = new System.Drawing.Size(149, 23);
            this.labelPause.Name = "labelPause";
            this.labelPause.Size = new System.Drawing.Size(149, 25);
            this.labelPause.TabIndex = 32;
            this.labelPause.Text = "PAUSIEREN";
            this.labelPause.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPause.Click += new System.EventHandler(this.PauseBackup_Click);
            // 
            // labelCancel
            // 
            this.labelCancel.AutoSize = true;
            this.labelCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.labelCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelCancel.Location = new System.Drawing.Point(204, 484);
            this.labelCancel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCancel.MinimumSize = new System.Drawing.Size(149, 23);
            this.labelCancel.Name = "labelCancel";
            this.labelCancel.Size = new System.Drawing.Size(149, 25);
            this.labelCancel.TabIndex = 33;
            this.labelCancel.Text = "ABBRECHEN";
            this.labelCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelCancel.Click += new System.EventHandler(this.CancelBackup_Click);
            // 
            // cloudBackupBarFrame
            // 
            this.cloudBackupBarFrame.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Choose_TB_Slider_300x22;
            this.cloudBackupBarFrame.Location = new System.Drawing.Point(50, 278);
            this.cloudBackupBarFrame.Name = "cloudBackupBarFrame";
            this.cloudBackupBarFrame.Size = new System.Drawing.Size(300, 22);
            this.cloudBackupBarFrame.TabIndex = 144;
            this.cloudBackupBarFrame.TabStop = false;
            // 
            // deviceBackupBarFrame
            // 
            this.deviceBackupBarFrame.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Choose_TB_Slider_300x22;
            this.deviceBackupBarFrame.Location = new System.Drawing.Point(50, 385);
            this.deviceBackupBarFrame.Name = "deviceBackupBarFrame";
            this.deviceBackupBarFrame.Size = new System.Drawing.Size(300, 22);
            this.deviceBackupBarFrame.TabIndex = 145;
            this.deviceBackupBarFrame.TabStop = false;
            // 
            // cloudBackupHeader
            // 
            this.cloudBackupHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.cloudBackupHeader.ForeColor = System.Drawing.Color.White;
            this.cloudBackupHeader.Location = new System.Drawing.Point(50, 253);
            this.cloudBackupHeader.Name = "cloudBackupHeader";
            this.cloudBackupHeader.Size = new System.Drawing.Size(300, 23);
            this.cloudBackupHeader.TabIndex = 146;
            this.cloudBackupHeader.Text = "BRAVOVIK VAULT";
            // 
            // cloudRemainingTimeLabel
            // 
            this.cloudRemainingTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.cloudRemainingTimeLabel.ForeColor = System.Drawing.Color.White;
            this.cloudRemainingTimeLabel.Location = new System.Drawing.Point(50, 321);
            this.cloudRemainingTimeLabel.Name = "cloudRemainingTimeLabel";
            this.cloudRemainingTimeLabel.Size = new System.Drawing.Size(300, 23);
            this.cloudRemainingTimeLabel.TabIndex = 147;
            // 
            // cloudOccupiedSpaceLabel
            // 
            this.cloudOccupiedSpaceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.cloudOccupiedSpaceLabel.ForeColor = System.Drawing.Color.White;
            this.cloudOccupiedSpaceLabel.Location = new System.Drawing.Point(50, 302);
            this.cloudOccupiedSpaceLabel.Name = "cloudOccupiedSpaceLabel";
            this.cloudOccupiedSpaceLabel.Size = new System.Drawing.Size(300, 23);
            this.cloudOccupiedSpaceLabel.TabIndex = 148;
            // 
            // deviceOccupiedSpaceLabel
            // 
            this.deviceOccupiedSpaceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.deviceOccupiedSpaceLabel.ForeColor = System.Drawing.Color.White;
            this.deviceOccupiedSpaceLabel.Location = new System.Drawing.Point(50, 409);
            this.deviceOccupiedSpaceLabel.Name = "deviceOccupiedSpaceLabel";
            this.deviceOccupiedSpaceLabel.Size = new System.Drawing.Size(300, 23);
            this.deviceOccupiedSpaceLabel.TabIndex = 149;
            // 
            // deviceRemainingTimeLabel
            // 
            this.deviceRemainingTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.deviceRemainingTimeLabel.ForeColor = System.Drawing.Color.White;
            this.deviceRemainingTimeLabel.Location = new System.Drawing.Point(50, 428);
            this.deviceRemainingTimeLabel.Name = "deviceRemainingTimeLabel";
            this.deviceRemainingTimeLabel.Size = new System.Drawing.Size(300, 23);
            this.deviceRemainingTimeLabel.TabIndex = 150;
            // 
            // deviceBackupHeader
            // 
            this.deviceBackupHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.deviceBackupHeader.ForeColor = System.Drawing.Color.White;
            this.deviceBackupHeader.Location = new System.Drawing.Point(50, 360);
            this.deviceBackupHeader.Name = "deviceBackupHeader";
            this.deviceBackupHeader.Size = new System.Drawing.Size(300, 23);
            this.deviceBackupHeader.TabIndex = 151;
            this.deviceBackupHeader.Text = "DEVICE BACKUP";
            // 
            // labelHeaderTime
            // 
            this.labelHeaderTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelHeaderTime.ForeColor = System.Drawing.Color.White;
            this.labelHeaderTime.Location = new System.Drawing.Point(50, 217);
            this.labelHeaderTime.Name = "labelHeaderTime";
            this.labelHeaderTime.Size = new System.Drawing.Size(300, 23);
            this.labelHeaderTime.TabIndex = 152;
            this.labelHeaderTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // deviceOccupiedBarLeft
            // 
            this.deviceOccupiedBarLeft.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.PredictedStorage_6x12_white_left;
            this.deviceOccupiedBarLeft.Location = new System.Drawing.Point(55, 390);
            this.deviceOccupiedBarLeft.Name = "deviceOccupiedBarLeft";
            this.deviceOccupiedBarLeft.Size = new System.Drawing.Size(6, 12);
            this.deviceOccupiedBarLeft.TabIndex = 153;
            this.deviceOccupiedBarLeft.TabStop = false;
            // 
            // deviceOccupiedBarRight
            // 
            this.deviceOccupiedBarRight.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.PredictedStorage_6x12_white_right;
            this.deviceOccupiedBarRight.Location = new System.Drawing.Point(338, 390);
            this.deviceOccupiedBarRight.Name = "deviceOccupiedBarRight";
            this.deviceOccupiedBarRight.Size = new System.Drawing.Size(6, 12);
            this.deviceOccupiedBarRight.TabIndex = 154;
            // 
            // cloudOccupiedBarRight
            // 
            this.cloudOccupiedBarRight.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.PredictedStorage_6x12_white_right;
            this.cloudOccupiedBarRight.Location = new System.Drawing.Point(339, 283);
            this.cloudOccupiedBarRight.Name = "cloudOccupiedBarRight";
            this.cloudOccupiedBarRight.Size = new System.Drawing.Size(6, 12);
            this.cloudOccupiedBarRight.TabIndex = 155;
            // 
            // cloudOccupiedBarLeft
            // 
            this.cloudOccupiedBarLeft.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.PredictedStorage_6x12_white_left;
            this.cloudOccupiedBarLeft.Location = new System.Drawing.Point(55, 283);
            this.cloudOccupiedBarLeft.Name = "cloudOccupiedBarLeft";
            this.cloudOccupiedBarLeft.Size = new System.Drawing.Size(6, 12);
            this.cloudOccupiedBarLeft.TabIndex = 156;
            this.cloudOccupiedBarLeft.TabStop = false;
            // 
            // cloudOccupiedBar
            // 
            this.cloudOccupiedBar.Location = new System.Drawing.Point(60, 283);
            this.cloudOccupiedBar.Name = "cloudOccupiedBar";
            this.cloudOccupiedBar.Size = new System.Drawing.Size(280, 12);
            this.cloudOccupiedBar.TabIndex = 157;
            // 
            // deviceOccupiedBar
            // 
            this.deviceOccupiedBar.Location = new System.Drawing.Point(60, 390);
            this.deviceOccupiedBar.Name = "deviceOccupiedBar";
            this.deviceOccupiedBar.Size = new System.Drawing.Size(280, 12);
            this.deviceOccupiedBar.TabIndex = 158;
            // 
            // devicePredictedBar
            // 
            this.devicePredictedBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(131)))), ((int)(((byte)(165)))));
            this.devicePredictedBar.Location = new System.Drawing.Point(60, 390);
            this.devicePredictedBar.Name = "devicePredictedBar";
            this.devicePredictedBar.Size = new System.Drawing.Size(280, 12);
            this.devicePredictedBar.TabIndex = 159;
            // 
            // devicePredictedBarRight
            // 
            this.devicePredictedBarRight.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.PredictedStorage_6x12__r59g131b165_right;
            this.devicePredictedBarRight.Location = new System.Drawing.Point(338, 390);
            this.devicePredictedBarRight.Name = "devicePredictedBarRight";
            this.devicePredictedBarRight.Size = new System.Drawing.Size(6, 12);
            this.devicePredictedBarRight.TabIndex = 160;
            // 
            // cloudPredictedBarRight
            // 
            this.cloudPredictedBarRight.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.PredictedStorage_6x12__r59g131b165_right;
            this.cloudPredictedBarRight.Location = new System.Drawing.Point(339, 283);
            this.cloudPredictedBarRight.Name = "cloudPredictedBarRight";
            this.cloudPredictedBarRight.Size = new System.Drawing.Size(6, 12);
            this.cloudPredictedBarRight.TabIndex = 161;
            // 
            // cloudPredictedBar
            // 
            this.cloudPredictedBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(131)))), ((int)(((byte)(165)))));
            this.cloudPredictedBar.Location = new System.Drawing.Point(60, 283);
            this.cloudPredictedBar.Name = "cloudPredictedBar";
            this.cloudPredictedBar.Size = new System.Drawing.Size(280, 12);
            this.cloudPredictedBar.TabIndex = 160;
            // 
            // BackupProcessView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.cloudOccupiedBar);
            this.Controls.Add(this.cloudOccupiedBarLeft);
            this.Controls.Add(this.cloudOccupiedBarRight);
            this.Controls.Add(this.cloudPredictedBarRight);
            this.Controls.Add(this.cloudPredictedBar);
            this.Controls.Add(this.deviceOccupiedBar);
            this.Controls.Add(this.deviceOccupiedBarRight);
            this.Controls.Add(this.deviceOccupiedBarLeft);
            this.Controls.Add(this.devicePredictedBarRight);
            this.Controls.Add(this.devicePredictedBar);
            this.Controls.Add(this.labelHeaderTime);
            this.Controls.Add(this.deviceBackupHeader);
            this.Controls.Add(this.deviceRemainingTimeLabel);
            this.Controls.Add(this.deviceOccupiedSpaceLabel);
            this.Controls.Add(this.cloudOccupiedSpaceLabel);
            this.Controls.Add(this.cloudRemainingTimeLabel);
            this.Controls.Add(this.cloudBackupHeader);
            this.Controls.Add(this.deviceBackupBarFrame);
            this.Controls.Add(this.cloudBackupBarFrame);
            this.Controls.Add(this.labelCancel);
            this.Controls.Add(this.labelPause);
            this.Controls.Add(this.headerLabel);
            this.Controls.Add(this.bravovikUpLogoPic);
            this.Name = "BackupProcessView";
            ((System.ComponentModel.ISupportInitialize)(this.bravovikUpLogoPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cloudBackupBarFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceBackupBarFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deviceOccupiedBarLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cloudOccupiedBarLeft)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Dispose implementation override
        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when called from Dispose(), and only if the
            // container was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private IContainer components;
        private PictureBox bravovikUpLogoPic;
        private Label headerLabel;
        private BravovikCombiBtn labelPause;
        private BravovikCombiBtn labelCancel;
        private PictureBox cloudBackupBarFrame;
        private PictureBox deviceBackupBarFrame;
        private BravovikOpaqueLabel cloudBackupHeader;
        private BravovikOpaqueLabel cloudRemainingTimeLabel;
        private BravovikOpaqueLabel cloudOccupiedSpaceLabel;
        private BravovikOpaqueLabel deviceOccupiedSpaceLabel;
        private BravovikOpaqueLabel deviceRemainingTimeLabel;
        private BravovikOpaqueLabel deviceBackupHeader;
        private BravovikOpaqueLabel labelHeaderTime;
        private PictureBox deviceOccupiedBarLeft;
        private BravovikOpaqueLabel deviceOccupiedBarRight;
        private BravovikOpaqueLabel cloudOccupiedBarRight;
        private PictureBox cloudOccupiedBarLeft;
        private Panel cloudOccupiedBar;
        private Panel deviceOccupiedBar;
        private Panel devicePredictedBar;
        private BravovikOpaqueLabel devicePredictedBarRight;
        private BravovikOpaqueLabel cloudPredictedBarRight;
        private Panel cloudPredictedBar;
    }
}
