/*
 * Builds the folder-management screen and turns its clicks into navigation or backup-folder
 * changes. Navigation handlers pass a ViewEnum value to GeneralPage.OpenNewView. Attach and detach
 * edit Config, then set Program.backupController.actualBackupFolderSize to -1. The constructor
 * builds every control before calling GeneralPage.LayoutResumer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.Systems.BravovikBackup.Configuration;
using Bravovik.Shared.Core.Statics;

namespace Bravovik.Systems.BravovikBackup.Views
{
	public class ChooseFolderView : TemplateView
	{
        #region custom component variables
        #endregion

        #region constructor
        public ChooseFolderView()
            : base()
		{
			InitializeComponent();

			// Runs after InitializeComponent, so every control already exists when this call is
			// made.
			GeneralPage.LayoutResumer();
		}
        #endregion

        #region events [button]
		private void PictureBoxBack_Click(object sender, EventArgs e)
		{
			GeneralPage.OpenNewView(ViewEnum.main);
		}

		private void PictureBoxConfiguration_Click(object sender, EventArgs e)
		{
			GeneralPage.OpenNewView(ViewEnum.configuration);
		}

		/// <summary>
		/// Both labelAttach and pictureBoxAttach raise this handler, so the text and its button
		/// image act as one click target.
		/// </summary>
		private void LabelAttach_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog fbd = new FolderBrowserDialog();
			// Cancelling the dialog, or an empty path, leaves both the configuration and the size
			// value unchanged.
			if (fbd.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(fbd.SelectedPath))
			{
				Config.AddBackupFolder(fbd.SelectedPath);
				// As in MainView: the old folder's size must not start a backup of the new one.
				Program.backupController.actualBackupFolderSize = -1;
			}
		}

		/// <summary>
		/// labelDetach and pictureBoxDetach share this handler in the same way.
		/// </summary>
		private void LabelDetach_Click(object sender, EventArgs e)
		{
			// With no active folder the click does nothing. Otherwise the folder is removed by the
			// active tree id from cloudRoot, not by its path.
			if (Config.GetActiveBackupFolderPath() != null)
			{
				Config.RemoveBackupFolder(BravovikDataStatics.cloudRoot.GetActiveTreeId());
				// Reset for the same reason as in LabelAttach_Click.
				Program.backupController.actualBackupFolderSize = -1;
			}
		}

		private void LabelBackupInterval_Click(object sender, EventArgs e)
		{
			GeneralPage.OpenNewView(ViewEnum.interval);
		}

		private void LabelRecovery_Click(object sender, EventArgs e)
		{
			GeneralPage.OpenNewView(ViewEnum.recovery);
		}

		private void LabelAttachFolder_Click(object sender, EventArgs e)
		{
			// Despite the label's name and text, this opens the main view, just as the back button
			// does.
			GeneralPage.OpenNewView(ViewEnum.main);
		}
        #endregion

        #region custom (override) functions

        #endregion

        #region initialize component

        protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit Dispose, and only while the field
			// is non-null; the base call runs in every case.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each label is added to Controls before the picture box that shares its position, which
		/// keeps the label in front. Reordering the Add calls would hide its text behind the image.
		/// </summary>
		private void InitializeComponent()
		{
            this.labelDetach = new System.Windows.Forms.Label();
            this.labelAttach = new System.Windows.Forms.Label();
            this.bravovikVerticalList_deviceFlowLayout = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikVerticalList();
            this.labelRecovery = new System.Windows.Forms.Label();
            this.labelBackupInterval = new System.Windows.Forms.Label();
            this.labelAttachFolder = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBoxBack = new System.Windows.Forms.PictureBox();
            this.pictureBoxConfiguration = new System.Windows.Forms.PictureBox();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBoxDetach = new System.Windows.Forms.PictureBox();
            this.pictureBoxAttach = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxConfiguration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDetach)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAttach)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelDetach
            // 
            this.labelDetach.AutoSize = true;
            this.labelDetach.BackColor = System.Drawing.Color.White;
            this.labelDetach.Font = new System.Drawing.Font("Open Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDetach.Location = new System.Drawing.Point(227, 369);
            this.labelDetach.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDetach.MinimumSize = new System.Drawing.Size(100, 22);
            this.labelDetach.Name = "labelDetach";
            this.labelDetach.Size = new System.Drawing.Size(100, 22);
            this.labelDetach.TabIndex = 113;
            this.labelDetach.Text = "ENTFERNEN";
            this.labelDetach.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDetach.Click += new System.EventHandler(this.LabelDetach_Click);
            // 
            // labelAttach
            // 
            this.labelAttach.AutoSize = true;
            this.labelAttach.BackColor = System.Drawing.Color.White;
            this.labelAttach.Font = new System.Drawing.Font("Open Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAttach.Location = new System.Drawing.Point(73, 369);
            this.labelAttach.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAttach.MinimumSize = new System.Drawing.Size(100, 22);
            this.labelAttach.Name = "labelAttach";
            this.labelAttach.Size = new System.Drawing.Size(100, 22);
            this.labelAttach.TabIndex = 112;
            this.labelAttach.Text = "KOPPELN";
            this.labelAttach.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelAttach.Click += new System.EventHandler(this.LabelAttach_Click);
            // 
            // bravovikVerticalList_deviceFlowLayout
            // 
            this.bravovikVerticalList_deviceFlowLayout.BackColor = System.Drawing.Color.Transparent;
            this.bravovikVerticalList_deviceFlowLayout.Location = new System.Drawing.Point(50, 51);
            this.bravovikVerticalList_deviceFlowLayout.Margin = new System.Windows.Forms.Padding(2);
            this.bravovikVerticalList_deviceFlowLayout.Name = "bravovikVerticalList_deviceFlowLayout";
            this.bravovikVerticalList_deviceFlowLayout.Size = new System.Drawing.Size(300, 270);
            this.bravovikVerticalList_deviceFlowLayout.TabIndex = 104;
            // 
            // labelRecovery
            // 
            this.labelRecovery.AutoSize = true;
            this.labelRecovery.BackColor = System.Drawing.Color.White;
            this.labelRecovery.Font = new System.Drawing.Font("Open Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRecovery.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(86)))), ((int)(((byte)(86)))));
            this.labelRecovery.Location = new System.Drawing.Point(50, 450);
            this.labelRecovery.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelRecovery.MinimumSize = new System.Drawing.Size(300, 30);
            this.labelRecovery.Name = "labelRecovery";
            this.labelRecovery.Size = new System.Drawing.Size(300, 30);
            this.labelRecovery.TabIndex = 111;
            this.labelRecovery.Text = "WIEDERHERSTELLEN";
            this.labelRecovery.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelRecovery.Click += new System.EventHandler(this.LabelRecovery_Click);
            // 
            // labelBackupInterval
            // 
            this.labelBackupInterval.AutoSize = true;
            this.labelBackupInterval.BackColor = System.Drawing.Color.White;
            this.labelBackupInterval.Font = new System.Drawing.Font("Open Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBackupInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(86)))), ((int)(((byte)(86)))));
            this.labelBackupInterval.Location = new System.Drawing.Point(50, 418);
            this.labelBackupInterval.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelBackupInterval.MinimumSize = new System.Drawing.Size(300, 30);
            this.labelBackupInterval.Name = "labelBackupInterval";
            this.labelBackupInterval.Size = new System.Drawing.Size(300, 30);
            this.labelBackupInterval.TabIndex = 110;
            this.labelBackupInterval.Text = "BACKUP INTERVALL";
            this.labelBackupInterval.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelBackupInterval.Click += new System.EventHandler(this.LabelBackupInterval_Click);
            // 
            // labelAttachFolder
            // 
            this.labelAttachFolder.AutoSize = true;
            this.labelAttachFolder.BackColor = System.Drawing.Color.White;
            this.labelAttachFolder.Font = new System.Drawing.Font("Open Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAttachFolder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(86)))), ((int)(((byte)(86)))));
            this.labelAttachFolder.Location = new System.Drawing.Point(50, 482);
            this.labelAttachFolder.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAttachFolder.MinimumSize = new System.Drawing.Size(300, 30);
            this.labelAttachFolder.Name = "labelAttachFolder";
            this.labelAttachFolder.Size = new System.Drawing.Size(300, 30);
            this.labelAttachFolder.TabIndex = 109;
            this.labelAttachFolder.Text = "ORDNER KOPPELN";
            this.labelAttachFolder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelAttachFolder.Click += new System.EventHandler(this.LabelAttachFolder_Click);
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox7.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.FolderView37x25_182x40;
            this.pictureBox7.Location = new System.Drawing.Point(182, 14);
            this.pictureBox7.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(37, 25);
            this.pictureBox7.TabIndex = 116;
            this.pictureBox7.TabStop = false;
            // 
            // pictureBoxBack
            // 
            this.pictureBoxBack.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxBack.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Back28x28;
            this.pictureBoxBack.Location = new System.Drawing.Point(15, 12);
            this.pictureBoxBack.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxBack.Name = "pictureBoxBack";
            this.pictureBoxBack.Size = new System.Drawing.Size(28, 28);
            this.pictureBoxBack.TabIndex = 115;
            this.pictureBoxBack.TabStop = false;
            this.pictureBoxBack.Click += new System.EventHandler(this.PictureBoxBack_Click);
            // 
            // pictureBoxConfiguration
            // 
            this.pictureBoxConfiguration.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxConfiguration.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Menu28x28_359x38;
            this.pictureBoxConfiguration.Location = new System.Drawing.Point(359, 12);
            this.pictureBoxConfiguration.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxConfiguration.Name = "pictureBoxConfiguration";
            this.pictureBoxConfiguration.Size = new System.Drawing.Size(28, 28);
            this.pictureBoxConfiguration.TabIndex = 114;
            this.pictureBoxConfiguration.TabStop = false;
            this.pictureBoxConfiguration.Click += new System.EventHandler(this.PictureBoxConfiguration_Click);
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox6.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.main_function_selected_300x30;
            this.pictureBox6.Location = new System.Drawing.Point(50, 482);
            this.pictureBox6.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(300, 30);
            this.pictureBox6.TabIndex = 108;
            this.pictureBox6.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox4.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.main_function_300x30;
            this.pictureBox4.Location = new System.Drawing.Point(50, 450);
            this.pictureBox4.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(300, 30);
            this.pictureBox4.TabIndex = 107;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBoxDetach
            // 
            this.pictureBoxDetach.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxDetach.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Function_Button_146x22;
            this.pictureBoxDetach.Location = new System.Drawing.Point(204, 369);
            this.pictureBoxDetach.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxDetach.Name = "pictureBoxDetach";
            this.pictureBoxDetach.Size = new System.Drawing.Size(146, 22);
            this.pictureBoxDetach.TabIndex = 106;
            this.pictureBoxDetach.TabStop = false;
            this.pictureBoxDetach.Click += new System.EventHandler(this.LabelDetach_Click);
            // 
            // pictureBoxAttach
            // 
            this.pictureBoxAttach.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxAttach.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Function_Button_146x22;
            this.pictureBoxAttach.Location = new System.Drawing.Point(50, 369);
            this.pictureBoxAttach.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxAttach.Name = "pictureBoxAttach";
            this.pictureBoxAttach.Size = new System.Drawing.Size(146, 22);
            this.pictureBoxAttach.TabIndex = 105;
            this.pictureBoxAttach.TabStop = false;
            this.pictureBoxAttach.Click += new System.EventHandler(this.LabelAttach_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.main_function_300x30;
            this.pictureBox1.Location = new System.Drawing.Point(50, 418);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(300, 30);
            this.pictureBox1.TabIndex = 103;
            this.pictureBox1.TabStop = false;
            // 
            // ChooseFolderView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pictureBox7);
            this.Controls.Add(this.pictureBoxBack);
            this.Controls.Add(this.pictureBoxConfiguration);
            this.Controls.Add(this.labelDetach);
            this.Controls.Add(this.labelAttach);
            this.Controls.Add(this.bravovikVerticalList_deviceFlowLayout);
            this.Controls.Add(this.labelRecovery);
            this.Controls.Add(this.labelBackupInterval);
            this.Controls.Add(this.labelAttachFolder);
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBoxDetach);
            this.Controls.Add(this.pictureBoxAttach);
            this.Controls.Add(this.pictureBox1);
            this.Name = "ChooseFolderView";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxConfiguration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDetach)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAttach)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pictureBox7;
		private System.Windows.Forms.PictureBox pictureBoxBack;
		private System.Windows.Forms.PictureBox pictureBoxConfiguration;
		private System.Windows.Forms.Label labelDetach;
		private System.Windows.Forms.Label labelAttach;
		/// <summary>
		/// Nothing in this view adds items to this list.
		/// </summary>
		private BravovikVerticalList bravovikVerticalList_deviceFlowLayout;
		private System.Windows.Forms.Label labelRecovery;
		private System.Windows.Forms.Label labelBackupInterval;
		private System.Windows.Forms.Label labelAttachFolder;
		/// <summary>
		/// Holds the selected-style background image, drawn behind labelAttachFolder at the same
		/// position.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox6;
		/// <summary>
		/// Background drawn behind labelRecovery at (50, 450).
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox4;
		/// <summary>
		/// The 146x22 images sit behind labelDetach and labelAttach, so they widen the area that
		/// can be clicked for each action.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBoxDetach;
		private System.Windows.Forms.PictureBox pictureBoxAttach;
		/// <summary>
		/// Background drawn behind labelBackupInterval at (50, 418).
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBox1;
        #endregion
    }
}
