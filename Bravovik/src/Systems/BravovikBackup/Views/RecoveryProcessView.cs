/*
 * A Windows Forms screen that shows a running cloud restore and refreshes itself through
 * UpdateLogic. Each call derives a done fraction from TaskManager's chunk counters, shows it as a
 * percentage and a bar width, and extrapolates the remaining time. It then animates the header
 * dots and returns to the main view once the controller's status is neither active nor paused. The
 * remainingCloudTime field carries the time estimate from the progress step to the header label.
 * The pause and cancel buttons act on Program.backupController directly. UpdateCloudSpaceBar sizes
 * the same bar against company storage and switches it to the warning colours above 80 percent.
 */
using Bravovik.Shared.Core.TaskManagement;
using Bravovik.Systems.BravovikBackup;
using Bravovik.Systems.BravovikBackup.Configuration;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Helpers;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bravovik.Systems.BravovikBackup.Views
{
    public partial class RecoveryProcessView : TemplateView
    {
        /// <summary>
        /// Fill colours for the bar panel: opaque white normally, and the warning red when
        /// RenderCloudOccupiedBar gets warning = true.
        /// </summary>
        private Color regular = Color.FromArgb(255, 255, 255, 255);
        private Color almostFull = Color.FromArgb(255, 208, 70, 47);
        private bool isLowOnSpace = false;
        private const int occSpaceBarLength = 230;
        /// <summary>
        /// Estimated seconds left in the restore. It starts at 0 and is overwritten only when the
        /// done fraction is non-zero, so until then the header shows the last estimate or 0.
        /// </summary>
        private long remainingCloudTime;

        public RecoveryProcessView()
        {
            InitializeComponent();
            // Turns off the inherited back, configuration, home and help options. The screen is
            // left through cancel, or through UpdateLogic when the status changes.
            backTarget = ViewEnum.none;
            showConfiguration = false;
            showHome = false;
            showHelp = false;
            backToLastView = false;
            labelPause.SetSmallDefaultBtn(Properties.Resources.ResourceManager);
            labelCancel.SetSmallDefaultBtn(Properties.Resources.ResourceManager);
            // The designer lays the bar out at its full 280 px with the right cap at x = 339. This
            // call starts it empty and white, with the cap moved to x = 60.
            RenderCloudOccupiedBar(0, false);
            GeneralPage.SetBackgroundImage(BackgroundImageEnum.blur);
            GeneralPage.LayoutResumer();
        }

        public override void UpdateLogic()
        {
            // Order matters: UpdateCloudRemainingTime sets remainingCloudTime, which
            // UpdateHeaderTime reads next. Swapped, the header would show the previous tick's
            // value.
            UpdateCloudRemainingTime();
            UpdateHeaderTime();
            UpdateProcessText();

            // Runs after the labels are updated, so a finished or stopped restore leaves this
            // screen on the same tick.
            if (Program.backupController.BackupStatus != BackupStatusEnum.CloudActive
                && Program.backupController.BackupStatus != BackupStatusEnum.CloudPaused)
            {
                // Covers completion, cancellation from elsewhere, and any error status alike,
                // because only the two cloud states keep this view open.
                GeneralPage.OpenNewView(ViewEnum.main);
            }
        }

        /// <summary>
        /// Shows the same estimate as cloudRemainingTimeLabel. When the fraction is 0 it still runs
        /// and formats the kept value.
        /// </summary>
        private void UpdateHeaderTime()
        {
            labelHeaderTime.Text = FormatHelper.FormatRemainingTimeBySeconds(remainingCloudTime);
        }

        public void UpdateProcessText()
        {
            // Each tick adds one dot, cycling 11 → 12 → 13 → 14 → 11 characters. This only works
            // while the base word is exactly 11 characters long. Any other text resets to the bare
            // word.
            if (headerLabel.Text.Length == 11)
            {
                headerLabel.Text = "VERARBEITEN.";
            }
            else if (headerLabel.Text.Length == 12)
            {
                headerLabel.Text = "VERARBEITEN..";
            }
            else if (headerLabel.Text.Length == 13)
            {
                headerLabel.Text = "VERARBEITEN...";
            }
            else
            {
                // The designer text is "VERARBEITEN..." with 14 characters, so the first tick
                // lands here and starts the cycle from the bare word.
                headerLabel.Text = "VERARBEITEN";
            }
        }

        /// <summary>
        /// Estimates cloud storage use: what is already stored plus the projected share of the
        /// backup folder, as a fraction of the company's storage size. Missing company data, or an
        /// occupiedSpace of -1, draws an empty white bar.
        /// </summary>
        private void UpdateCloudSpaceBar()
        {
            if (CompanyData.compData != null && CompanyData.occupiedSpace != -1)
            {
                // Stays 0 unless a cloud run is active or paused with a known folder size and
                // chunks in progress. In that case only the stored space counts.
                double predictedBackupFolder = 0;
                if (Program.backupController != null)
                {
                    if (Program.backupController.BackupStatus == BackupStatusEnum.CloudActive
                        || Program.backupController.BackupStatus == BackupStatusEnum.CloudPaused)
                    {
                        if (Program.backupController.actualBackupFolderSize >= 0
                            && TaskManager.numberOfChunksInProgress != 0)
                        {
                            // Scales the folder size by 1e9 and the redundancy factor, then by the
                            // share of chunks done. For example, factor 2 and size 5e9 give 10,
                            // and 30 of 60 chunks done gives 5.
                            predictedBackupFolder = (Program.backupController.FolderRedundancyFactor
                                                      * Program.backupController.actualBackupFolderSize
                                                      / (1000000000.0))
                                                        * (TaskManager.numberChunksDone
                                                            / (float)TaskManager.numberOfChunksInProgress);
                        }
                    }
                }

                // Example: occupiedSpace 40 with divisor 2 gives 20, plus 5 predicted is 25, and
                // over a StorageSize of 50 that gives 0.5.
                double totalSpace = (
                        (CompanyData.occupiedSpace / Program.backupController.StorageRedundancyDivisor)
                        + predictedBackupFolder
                    ) / CompanyData.compData.StorageSize;

                // Clamping keeps the bar within its 280 px track, however far the estimate exceeds
                // the storage size.
                if (totalSpace > 1)
                {
                    totalSpace = 1;
                }
                // 0.5 becomes 140 px. The warning colours start above 0.8, which is past 224 px.
                int pos = Convert.ToInt32(totalSpace * 280);
                RenderCloudOccupiedBar(pos, totalSpace > 0.8);
            }
            else
            {
                RenderCloudOccupiedBar(0, false);
            }
        }

        /// <summary>
        /// Fills the percentage header, the remaining-time label and the bar from the done
        /// fraction, and stores the estimate in remainingCloudTime for UpdateHeaderTime.
        /// </summary>
        private void UpdateCloudRemainingTime()
        {
            if (Program.backupController.BackupStatus == BackupStatusEnum.CloudActive
                || Program.backupController.BackupStatus == BackupStatusEnum.CloudPaused)
            {
                // With no chunks in progress the fraction is 0, which avoids dividing by zero.
                float doneFraction = ((int)TaskManager.numberOfChunksInProgress != 0)
                                            ? TaskManager.numberChunksDone / (float)TaskManager.numberOfChunksInProgress
                                            : 0;
                // The int cast truncates, so 0.999 shows as 99% and 100% appears only when every
                // chunk is done.
                cloudBackupHeader.Text = "WIEDERHERSTELLUNG " + ((int)(doneFraction * 100)).ToString() + "%";
                // At a fraction of 0 there is no rate to extrapolate from. remainingCloudTime, the
                // time label and the bar then keep whatever they last showed.
                if (doneFraction != 0)
                {
                    float elapsedSeconds = Program.backupController.ElapsedTimeInSeconds;
                    // Assumes a steady rate: total time is elapsed divided by the done fraction,
                    // minus what has already passed. For example, 120 s elapsed at 0.25 gives 480
                    // − 120 = 360 s left.
                    remainingCloudTime = (long)((elapsedSeconds / doneFraction) - elapsedSeconds);
                    // The bar below is drawn only in this branch, so it keeps its last width while
                    // the fraction is 0.
                    cloudRemainingTimeLabel.Text = FormatHelper.FormatRemainingTimeBySeconds(remainingCloudTime);

                    // 280 is the full width of cloudOccupiedBar as laid out in the designer, so
                    // 0.5 done gives 140 px.
                    int pos = Convert.ToInt32(doneFraction * 280);
                    RenderCloudOccupiedBar(pos, false);
                }
            }
            else
            {
                // Clears the progress display for any status other than active or paused.
                cloudBackupHeader.Text = "WIEDERHERSTELLUNG";
                cloudRemainingTimeLabel.Text = "";
                RenderCloudOccupiedBar(0, false);
            }
        }

        /// <summary>
        /// endPosition is the bar width in pixels, from 0 to 280. warning switches both the fill
        /// colour and the end-cap images, so all three pieces always match.
        /// </summary>
        private void RenderCloudOccupiedBar(int endPosition, bool warning)
        {
            // Each branch sets the fill colour and both end-cap images together.
            if (warning)
            {
                cloudOccupiedBar.BackColor = almostFull;
                cloudOccupiedBarLeft.Image = Properties.Resources.UsedStorage_almost_full_6x12__r208g70b47;
                cloudOccupiedBarRight.Image = Properties.Resources.UsedStorage_almost_full_6x12__r208g70b47_right;
            }
            else
            {
                cloudOccupiedBar.BackColor = regular;
                cloudOccupiedBarLeft.Image = Properties.Resources.PredictedStorage_6x12_white_left;
                cloudOccupiedBarRight.Image = Properties.Resources.PredictedStorage_6x12_white_right;
            }
            // The height stays 12 to match the 6x12 end-cap images.
            cloudOccupiedBar.Size = new Size(endPosition, 12);
            // The bar starts at x = 60, so the right end cap is moved to sit on its current end.
            cloudOccupiedBarRight.Location = new Point(60 + endPosition, 283);
        }

        private void CancelBackup_Click(object sender, EventArgs e)
        {
            // Goes to the main screen right away instead of waiting for UpdateLogic to see the
            // changed status.
            Program.backupController.CancelBackup();
            GeneralPage.OpenNewView(ViewEnum.main);
        }

        private void PauseBackup_Click(object sender, EventArgs e)
        {
            // The caption is chosen from the status before the toggle and names the next action.
            // Other statuses leave it unchanged.
            if (Program.backupController.BackupStatus == BackupStatusEnum.CloudPaused)
            {
                labelPause.Text = "PAUSIEREN";
            }
            else if (Program.backupController.BackupStatus == BackupStatusEnum.CloudActive)
            {
                labelPause.Text = "FORTFAHREN";
            }

            Program.backupController.TogglePauseBackup();
            // Reads the status after the toggle, so the marked look follows the actual paused
            // state.
            labelPause.ToggleButtonModeMarked(Program.backupController.BackupStatus == BackupStatusEnum.CloudPaused);
        }

        #region Designer Only

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container only when disposing is true, then lets the
            // base class dispose the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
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
            this.cloudBackupHeader = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.cloudRemainingTimeLabel = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.labelHeaderTime = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.cloudOccupiedBarRight = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.cloudOccupiedBarLeft = new System.Windows.Forms.PictureBox();
            this.cloudOccupiedBar = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.cloudOccupiedBarLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cloudBackupBarFrame)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bravovikUpLogoPic)).BeginInit();
            this.SuspendLayout();
            // 
            // headerLabel
            // 
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerLabel.ForeColor = System.Drawing.Color.White;
            this.headerLabel.Location = new System.Drawing.Point(115, 193);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(199, 29);
            this.headerLabel.TabIndex = 28;
            this.headerLabel.Text = "VERARBEITEN...";
            this.headerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPause
            // 
            this.labelPause.AutoSize = true;
            this.labelPause.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.labelCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            // cloudBackupHeader
            // 
            this.cloudBackupHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cloudBackupHeader.ForeColor = System.Drawing.Color.White;
            this.cloudBackupHeader.Location = new System.Drawing.Point(50, 253);
            this.cloudBackupHeader.Name = "cloudBackupHeader";
            this.cloudBackupHeader.Size = new System.Drawing.Size(300, 23);
            this.cloudBackupHeader.TabIndex = 146;
            this.cloudBackupHeader.Text = "WIEDERHERSTELLUNG";
            // 
            // cloudRemainingTimeLabel
            // 
            this.cloudRemainingTimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cloudRemainingTimeLabel.ForeColor = System.Drawing.Color.White;
            this.cloudRemainingTimeLabel.Location = new System.Drawing.Point(50, 302);
            this.cloudRemainingTimeLabel.Name = "cloudRemainingTimeLabel";
            this.cloudRemainingTimeLabel.Size = new System.Drawing.Size(300, 23);
            this.cloudRemainingTimeLabel.TabIndex = 147;
            // 
            // labelHeaderTime
            // 
            this.labelHeaderTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHeaderTime.ForeColor = System.Drawing.Color.White;
            this.labelHeaderTime.Location = new System.Drawing.Point(50, 217);
            this.labelHeaderTime.Name = "labelHeaderTime";
            this.labelHeaderTime.Size = new System.Drawing.Size(300, 23);
            this.labelHeaderTime.TabIndex = 152;
            this.labelHeaderTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // RecoveryProcessView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cloudOccupiedBar);
            this.Controls.Add(this.cloudOccupiedBarLeft);
            this.Controls.Add(this.cloudOccupiedBarRight);
            this.Controls.Add(this.labelHeaderTime);
            this.Controls.Add(this.cloudRemainingTimeLabel);
            this.Controls.Add(this.cloudBackupHeader);
            this.Controls.Add(this.cloudBackupBarFrame);
            this.Controls.Add(this.labelCancel);
            this.Controls.Add(this.labelPause);
            this.Controls.Add(this.headerLabel);
            this.Controls.Add(this.bravovikUpLogoPic);
            this.Name = "RecoveryProcessView";
            ((System.ComponentModel.ISupportInitialize)(this.cloudOccupiedBarLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cloudBackupBarFrame)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bravovikUpLogoPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Designer-created controls. Only the ones the code changes at run time are described
        /// below.
        /// </summary>
        private System.Windows.Forms.PictureBox bravovikUpLogoPic;
        /// <summary>
        /// Its text is cycled by UpdateProcessText, which depends on the length of that text.
        /// </summary>
        private System.Windows.Forms.Label headerLabel;
        /// <summary>
        /// Its caption and marked look are switched in PauseBackup_Click according to the
        /// controller's status.
        /// </summary>
        private BravovikCombiBtn labelPause;
        private BravovikCombiBtn labelCancel;
        private System.Windows.Forms.PictureBox cloudBackupBarFrame;
        /// <summary>
        /// Gets the percentage suffix while a cloud run is active or paused, and its bare caption
        /// otherwise.
        /// </summary>
        private BravovikOpaqueLabel cloudBackupHeader;
        private BravovikOpaqueLabel cloudRemainingTimeLabel;
        private BravovikOpaqueLabel labelHeaderTime;
        /// <summary>
        /// A label that shows the right end-cap image. RenderCloudOccupiedBar moves it to the bar's
        /// current end.
        /// </summary>
        private BravovikOpaqueLabel cloudOccupiedBarRight;
        private System.Windows.Forms.PictureBox cloudOccupiedBarLeft;
        /// <summary>
        /// The panel's width is the bar's fill in pixels, from 0 to 280, and its BackColor is the
        /// fill colour.
        /// </summary>
        private System.Windows.Forms.Panel cloudOccupiedBar;

        #endregion
    }
}
