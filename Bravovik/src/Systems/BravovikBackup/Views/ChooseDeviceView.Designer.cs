namespace Bravovik.Systems.BravovikBackup.Views
{
    partial class ChooseDeviceView
    {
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
            this.labelDetach = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.labelAttach = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.bravovikVerticalList_deviceFlowLayout = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikVerticalList();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.navMenuBackgroundPic = new System.Windows.Forms.PictureBox();
            this.navMenuCalendarBtn = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikPictureBtn();
            this.navMenuRecoverBtn = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikPictureBtn();
            this.navMenuDeviceBtn = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikPictureBtn();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navMenuBackgroundPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navMenuCalendarBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navMenuRecoverBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navMenuDeviceBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // labelDetach
            // 
            this.labelDetach.AutoSize = true;
            this.labelDetach.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDetach.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelDetach.Location = new System.Drawing.Point(203, 381);
            this.labelDetach.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDetach.MinimumSize = new System.Drawing.Size(149, 23);
            this.labelDetach.Name = "labelDetach";
            this.labelDetach.Size = new System.Drawing.Size(149, 23);
            this.labelDetach.TabIndex = 32;
            this.labelDetach.Text = "ENTFERNEN";
            this.labelDetach.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelDetach.Click += new System.EventHandler(this.LabelDetach_Click);
            // 
            // labelAttach
            // 
            this.labelAttach.AutoSize = true;
            this.labelAttach.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAttach.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelAttach.Location = new System.Drawing.Point(49, 381);
            this.labelAttach.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAttach.MinimumSize = new System.Drawing.Size(149, 23);
            this.labelAttach.Name = "labelAttach";
            this.labelAttach.Size = new System.Drawing.Size(149, 23);
            this.labelAttach.TabIndex = 31;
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
            this.bravovikVerticalList_deviceFlowLayout.TabIndex = 23;
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox7.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.DiskView39x26_181x39;
            this.pictureBox7.Location = new System.Drawing.Point(181, 13);
            this.pictureBox7.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(39, 26);
            this.pictureBox7.TabIndex = 102;
            this.pictureBox7.TabStop = false;
            // 
            // navMenuBackgroundPic
            // 
            this.navMenuBackgroundPic.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Buttons_passiv;
            this.navMenuBackgroundPic.Location = new System.Drawing.Point(53, 437);
            this.navMenuBackgroundPic.Name = "navMenuBackgroundPic";
            this.navMenuBackgroundPic.Size = new System.Drawing.Size(293, 67);
            this.navMenuBackgroundPic.TabIndex = 137;
            this.navMenuBackgroundPic.TabStop = false;
            // 
            // navMenuCalendarBtn
            // 
            this.navMenuCalendarBtn.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Cal_activa;
            this.navMenuCalendarBtn.Location = new System.Drawing.Point(53, 437);
            this.navMenuCalendarBtn.Name = "navMenuCalendarBtn";
            this.navMenuCalendarBtn.Size = new System.Drawing.Size(67, 67);
            this.navMenuCalendarBtn.TabIndex = 138;
            this.navMenuCalendarBtn.TabStop = false;
            this.navMenuCalendarBtn.Click += new System.EventHandler(this.LabelBackupInterval_Click);
            // 
            // navMenuRecoverBtn
            // 
            this.navMenuRecoverBtn.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Cal_activa;
            this.navMenuRecoverBtn.Location = new System.Drawing.Point(166, 437);
            this.navMenuRecoverBtn.Name = "navMenuRecoverBtn";
            this.navMenuRecoverBtn.Size = new System.Drawing.Size(67, 67);
            this.navMenuRecoverBtn.TabIndex = 139;
            this.navMenuRecoverBtn.TabStop = false;
            this.navMenuRecoverBtn.Click += new System.EventHandler(this.LabelRecovery_Click);
            // 
            // navMenuDeviceBtn
            // 
            this.navMenuDeviceBtn.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Cal_activa;
            this.navMenuDeviceBtn.Location = new System.Drawing.Point(279, 437);
            this.navMenuDeviceBtn.Name = "navMenuDeviceBtn";
            this.navMenuDeviceBtn.Size = new System.Drawing.Size(67, 67);
            this.navMenuDeviceBtn.TabIndex = 140;
            this.navMenuDeviceBtn.TabStop = false;
            this.navMenuDeviceBtn.Click += new System.EventHandler(this.LabelAttachDevice_Click);
            // 
            // ChooseDeviceView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.navMenuDeviceBtn);
            this.Controls.Add(this.navMenuRecoverBtn);
            this.Controls.Add(this.navMenuCalendarBtn);
            this.Controls.Add(this.navMenuBackgroundPic);
            this.Controls.Add(this.pictureBox7);
            this.Controls.Add(this.labelDetach);
            this.Controls.Add(this.labelAttach);
            this.Controls.Add(this.bravovikVerticalList_deviceFlowLayout);
            this.Name = "ChooseDeviceView";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navMenuBackgroundPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navMenuCalendarBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navMenuRecoverBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navMenuDeviceBtn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn labelDetach;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn labelAttach;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikVerticalList bravovikVerticalList_deviceFlowLayout;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox navMenuBackgroundPic;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikPictureBtn navMenuCalendarBtn;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikPictureBtn navMenuRecoverBtn;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikPictureBtn navMenuDeviceBtn;
    }
}
