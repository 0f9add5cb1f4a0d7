/*
 * Builds a Windows Forms view that shows backup versions as a scrolling column of clickable
 * panels, one per CloudFileTree, and starts a restore from the chosen one. Each panel keeps its
 * tree in Tag. A click on a panel or its label resolves to that panel, which becomes the single
 * selection held in the static selectedPanel. The constructor fills the list from the tree cache,
 * then subscribes to the cache's loaded callback, which passes each later tree to the UI thread
 * and appends a panel for it. The restore button asks for a target folder, passes the selected
 * tree and path to the backup controller, and switches to the progress view.
 */
using Bravovik.Shared.Core.DataStructures.CloudStructures;
using Bravovik.Shared.Core.Statics;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Bravovik.Systems.BravovikBackup.Views
{
    /// <summary>
    /// Lists the cloud backup versions from the tree cache and lets one be selected. A restore
    /// starts from the selected item's tree.
    /// </summary>
    public class RecoveryView : TemplateView
    {
        #region Fields (9) 

        private IContainer components;
        /// <summary>
        /// The signature matches AddEntryToBackupVersionList, so that method can be handed to
        /// Control.Invoke with the tree as its only argument.
        /// </summary>
        public delegate void AddEntryCallBack(CloudFileTree tree);

        /// <summary>
        /// Static, so it is shared by all RecoveryView instances. CreateBackupVersionList resets it.
        /// </summary>
        private static Panel selectedPanel;
        private BravovikCombiBtn labelStartRecovery;
        private FlowLayoutPanel backupListFlowLayout;
        private PictureBox pictureBox1;
        private PictureBox navMenuBackgroundPic;
        private BravovikPictureBtn navMenuCalendarBtn;
        private BravovikPictureBtn navMenuRecoverBtn;
        private BravovikPictureBtn navMenuDeviceBtn;

        #endregion Fields 

        #region Constructors (1) 

        public RecoveryView()
        {
            InitializeComponent();

            this.backTarget = ViewEnum.none;
            this.showConfiguration = true;
            this.showHome = true;
            this.showHelp = false;
            this.backToLastView = false;


            navMenuRecoverBtn.SetPreActive(true);

            navMenuCalendarBtn.SetPictures(Properties.Resources.Cal_passiv, Properties.Resources.Cal_hover, Properties.Resources.Cal_activa, Properties.Resources.Cal_hover_new);
            navMenuRecoverBtn.SetPictures(Properties.Resources.Backup_passiv, Properties.Resources.Backup_hover, Properties.Resources.Backup_activa, Properties.Resources.Backup_hover_new);
            navMenuDeviceBtn.SetPictures(Properties.Resources.Festplatte_passiv, Properties.Resources.Festplatte_hover, Properties.Resources.Festplatte_activa, Properties.Resources.Festplatte_hover_new);

            this.labelStartRecovery.SetMediumDefaultBtn(Properties.Resources.ResourceManager);

            // Cached trees are listed first. The subscription that follows then appends trees
            // loaded later.
            CreateBackupVersionList();

            BravovikDataStatics.bravovikTreeCache.backupTreeLoadedCallback += AddEntryInvoker;
            GeneralPage.LayoutResumer();
        }

        #endregion Constructors 

        #region Methods (13) 

        // Private Methods (11) 

        private void LabelStartRecovery_Click(object sender, EventArgs e)
        {
            // Without a selected version or a cloud manager, the click does nothing.
            if (selectedPanel != null)
            {
                // The cloud manager is only checked for null here. The restore itself goes through
                // Program.backupController.
                if (BravovikClassStatics.cloudmanager != null)
                {

                    FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                    folderDialog.Description = "Zielordner für Wiederherstellung wählen";

                    // Cancelling the folder dialog leaves the view unchanged and starts nothing.
                    if (folderDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Order: record the folder, start the restore, then switch to the progress
                        // view.
                        BravovikClassStatics.errorController.RecoveryFolder = folderDialog.SelectedPath;
                        // Tag holds the CloudFileTree set in CreateBackupListItem.
                        Program.backupController.RestoreFullBackup((CloudFileTree)selectedPanel.Tag, folderDialog.SelectedPath);
                        GeneralPage.OpenNewView(ViewEnum.recoveryProcess);
                    }
                }

            }

        }

        private void LabelBackupInterval_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.interval);
        }

        /// <summary>
        /// The recovery nav button opens the main view, not this view again. Like the other nav
        /// handlers, it only asks GeneralPage to switch.
        /// </summary>
        private void LabelRecovery_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.main);
        }

        private void LabelAttachDevice_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.chooseDevice);
        }

        private void BackupListEntryClick(object sender, EventArgs e)
        {
            // A click on the label resolves to its parent panel, so both click sources end in the
            // same selection path.
            Panel panel = GetPanelFromEventObject(sender);

            if (panel != null)
            {
                // This is always called with true, so a click never deselects. Clicking the
                // already selected item hits the early return and changes nothing.
                TogglePanelSelection(panel, true);
            }

        }

        /// <summary>
        /// Selecting deselects the previous panel first. Reselecting the current panel returns
        /// early. Deselecting changes only the background image, not the label colour.
        /// </summary>
        private void TogglePanelSelection(Panel panel, bool selected)
        {
            if (selected)
            {
                if (selectedPanel == panel)
                {
                    return;
                }
                if (selectedPanel != null)
                {
                    // The call passes false and so takes the else branch, which cannot recurse
                    // again.
                    TogglePanelSelection(selectedPanel, false);
                }

                // The field is set before styling, so the next selection finds this panel and
                // gives it the unselected image.
                selectedPanel = panel;
                // Controls[0] is the label added in CreateBackupListItem.
                panel.Controls[0].ForeColor = Color.White;

                panel.BackgroundImage = Systems.BravovikBackup.Properties.Resources.HOVER2_300x30;
            }

            else
            {
                panel.BackgroundImage = Systems.BravovikBackup.Properties.Resources.Select_300x30;
            }
        }

        private Panel CreateBackupListItem(bool selected, CloudFileTree tree)
        {
            // The name is URL-unescaped, then cut. Names of up to 15 characters stay whole. A
            // 20-character name becomes 13 characters plus "...", which is 16.
            string filename = Uri.UnescapeDataString(tree.root.name);
            if (filename != null)
            {
                filename = filename.Length <= 15 ? filename : filename.Substring(0, 13) + "...";
            }
            else
            {
                filename = "";
            }

            // The text is the name, " - ", the culture's short date, two spaces and the short
            // time. At x 54 with width 243, the label ends at x 297, inside the 300-pixel panel.
            Label lbl = new Label()
            {
                Name = this.backupListFlowLayout.Name + "Label",
                Text = filename + " - " + tree.lastChange.ToShortDateString() + "  " + tree.lastChange.ToShortTimeString(),
                ForeColor = Color.White,
                Size = new Size(243, 16),
                Font = new Font("Open Sans", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                Location = new Point(54, 6)
            };

            // The label covers part of the panel, so both handle clicks and resolve to the same
            // panel.
            lbl.Click += BackupListEntryClick;

            // With a zero margin, the 30-pixel items stack without gaps. The 290-pixel-high list
            // shows 9 whole items before AutoScroll is needed.
            Panel res = new Panel()
            {
                BackColor = Color.Transparent,
                BackgroundImageLayout = ImageLayout.None,
                Margin = new Padding(0, 0, 0, 0),
                Name = this.backupListFlowLayout.Name + "ItemPanel",
                Size = new Size(300, 30),
                Tag = tree
            };

            // Tag is what LabelStartRecovery_Click casts back to CloudFileTree.
            res.Click += BackupListEntryClick;

            // The label is the panel's only child, which makes it the Controls[0] that
            // TogglePanelSelection recolours.
            res.Controls.Add(lbl);

            // Items built with selected false get the unselected background.
            TogglePanelSelection(res, selected);

            return res;
        }

        public void CreateBackupVersionList()
        {
            // Layout is suspended while the list is cleared and refilled, so it is laid out once.
            this.backupListFlowLayout.SuspendLayout();

            this.backupListFlowLayout.Controls.Clear();
            // The cleared panels included any old selection. Nulling the field keeps the restore
            // button from using a panel that is no longer listed.
            selectedPanel = null;

            foreach (CloudFileTree tree in Bravovik.Shared.Core.Statics.BravovikDataStatics.bravovikTreeCache.BravovikTreeList)
            {
                // Every cached tree gets an unselected item, in the cache's list order.
                this.backupListFlowLayout.Controls.Add(CreateBackupListItem(false, tree));
            }

            this.backupListFlowLayout.ResumeLayout();
        }

        private void AddEntryInvoker(CloudFileTree tree)
        {
            // The callback may come from another thread. Invoke runs the add on the UI thread and
            // waits for it.
            AddEntryCallBack invoker = AddEntryToBackupVersionList;

            // Invoke needs a window handle. Trees loaded before the handle exists are not added.
            if (this.IsHandleCreated)
            {
                // Invoke blocks the calling thread until the panel has been added on the UI
                // thread.
                this.Invoke(invoker, tree);
            }

        }

        private void AddEntryToBackupVersionList(CloudFileTree tree)
        {
            // New versions are appended at the end, unselected, and the current selection is kept.
            this.backupListFlowLayout.Controls.Add(CreateBackupListItem(false, tree));
        }

        private Panel GetPanelFromEventObject(object sender)
        {
            Panel res = null;
            // Only exact types match. A subclass of Panel or Label yields null, and the click is
            // ignored.
            if (typeof(Panel) == sender.GetType())
            {
                res = (Panel)sender;
            }
            else if (typeof(Label) == sender.GetType())
            {
                Label lbl = (Label)sender;

                if (lbl.Parent != null)
                {
                    // A label's parent is expected to be its item panel.
                    res = (Panel)lbl.Parent;
                }
            }

            return res;
        }


        /// <summary>
        /// The components container is disposed only when disposing is true and it is set. The rest
        /// is left to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls sit at fixed pixel positions, and AutoScaleMode None turns off automatic
        /// scaling. The background strip at x 53 with width 293 ends at x 346, which spans the
        /// three 67-pixel nav buttons at x 53, 166 and 279 (279 + 67 = 346). The constructor later
        /// gives each nav button its own picture set through SetPictures.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelStartRecovery = new BravovikCombiBtn();
            this.backupListFlowLayout = new FlowLayoutPanel();
            this.pictureBox1 = new PictureBox();
            this.navMenuBackgroundPic = new PictureBox();
            this.navMenuCalendarBtn = new BravovikPictureBtn();
            this.navMenuRecoverBtn = new BravovikPictureBtn();
            this.navMenuDeviceBtn = new BravovikPictureBtn();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((ISupportInitialize)(this.navMenuBackgroundPic)).BeginInit();
            ((ISupportInitialize)(this.navMenuCalendarBtn)).BeginInit();
            ((ISupportInitialize)(this.navMenuRecoverBtn)).BeginInit();
            ((ISupportInitialize)(this.navMenuDeviceBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // labelStartRecovery
            // 
            this.labelStartRecovery.Font = new Font("Open Sans", 9.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelStartRecovery.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelStartRecovery.Location = new System.Drawing.Point(97, 392);
            this.labelStartRecovery.Margin = new Padding(2, 0, 2, 0);
            this.labelStartRecovery.MinimumSize = new System.Drawing.Size(208, 29);
            this.labelStartRecovery.Name = "labelStartRecovery";
            this.labelStartRecovery.Size = new System.Drawing.Size(208, 29);
            this.labelStartRecovery.TabIndex = 41;
            this.labelStartRecovery.Text = "WIEDERHERSTELLEN";
            this.labelStartRecovery.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelStartRecovery.Click += LabelStartRecovery_Click;
            // 
            // backupListFlowLayout
            // 
            this.backupListFlowLayout.AutoScroll = true;
            this.backupListFlowLayout.AutoScrollMargin = new Size(30, 0);
            this.backupListFlowLayout.Location = new System.Drawing.Point(50, 62);
            this.backupListFlowLayout.Name = "backupListFlowLayout";
            this.backupListFlowLayout.Size = new System.Drawing.Size(333, 290);
            this.backupListFlowLayout.TabIndex = 104;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.History_Symbol_28x28;
            this.pictureBox1.Location = new System.Drawing.Point(186, 13);
            this.pictureBox1.Margin = new Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(28, 28);
            this.pictureBox1.TabIndex = 104;
            this.pictureBox1.TabStop = false;
            // 
            // navMenuBackgroundPic
            // 
            this.navMenuBackgroundPic.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Buttons_passiv;
            this.navMenuBackgroundPic.Location = new System.Drawing.Point(53, 437);
            this.navMenuBackgroundPic.Name = "navMenuBackgroundPic";
            this.navMenuBackgroundPic.Size = new System.Drawing.Size(293, 67);
            this.navMenuBackgroundPic.TabIndex = 136;
            this.navMenuBackgroundPic.TabStop = false;
            // 
            // navMenuCalendarBtn
            // 
            this.navMenuCalendarBtn.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Cal_activa;
            this.navMenuCalendarBtn.Location = new System.Drawing.Point(53, 437);
            this.navMenuCalendarBtn.Name = "navMenuCalendarBtn";
            this.navMenuCalendarBtn.Size = new System.Drawing.Size(67, 67);
            this.navMenuCalendarBtn.TabIndex = 137;
            this.navMenuCalendarBtn.TabStop = false;
            this.navMenuCalendarBtn.Click += LabelBackupInterval_Click;
            // 
            // navMenuRecoverBtn
            // 
            this.navMenuRecoverBtn.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Cal_activa;
            this.navMenuRecoverBtn.Location = new System.Drawing.Point(166, 437);
            this.navMenuRecoverBtn.Name = "navMenuRecoverBtn";
            this.navMenuRecoverBtn.Size = new System.Drawing.Size(67, 67);
            this.navMenuRecoverBtn.TabIndex = 138;
            this.navMenuRecoverBtn.TabStop = false;
            this.navMenuRecoverBtn.Click += LabelRecovery_Click;
            // 
            // navMenuDeviceBtn
            // 
            this.navMenuDeviceBtn.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Cal_activa;
            this.navMenuDeviceBtn.Location = new System.Drawing.Point(279, 437);
            this.navMenuDeviceBtn.Name = "navMenuDeviceBtn";
            this.navMenuDeviceBtn.Size = new System.Drawing.Size(67, 67);
            this.navMenuDeviceBtn.TabIndex = 139;
            this.navMenuDeviceBtn.TabStop = false;
            this.navMenuDeviceBtn.Click += LabelAttachDevice_Click;
            // 
            // RecoveryView
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.navMenuDeviceBtn);
            this.Controls.Add(this.navMenuRecoverBtn);
            this.Controls.Add(this.navMenuCalendarBtn);
            this.Controls.Add(this.navMenuBackgroundPic);
            this.Controls.Add(this.backupListFlowLayout);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelStartRecovery);
            this.Name = "RecoveryView";
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            ((ISupportInitialize)(this.navMenuBackgroundPic)).EndInit();
            ((ISupportInitialize)(this.navMenuCalendarBtn)).EndInit();
            ((ISupportInitialize)(this.navMenuRecoverBtn)).EndInit();
            ((ISupportInitialize)(this.navMenuDeviceBtn)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Methods 
    }

}
