/*
 * A form view built on TemplateView that shows a title, explanatory text, two password boxes over
 * input-frame images, a loader image and two label buttons. Clicks go through
 * GeneralPage.OpenNewView: cancel and back both return to the recovery-key view, and the menu icon
 * opens configuration.
 */
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Bravovik.Systems.BravovikBackup.Views
{
    public class RecoveryKeyToServerView : TemplateView
    {
        #region Fields (12) 

        private IContainer components;
        private Label label1;
        private Label label2;
        private PictureBox pictureBox1;
        private PictureBox pictureBox3;
        private PictureBox pictureBox5;
        private BravovikTransparentBgRichTextBox passwordRepeatTextBox;
        private BravovikTransparentBgRichTextBox passwordTextBox;
        private PictureBox pictureBoxBack;
        private PictureBox pictureBoxConfiguration;
        private Label labelCancel;
        private Label labelSendKey;

        #endregion Fields 

        #region Constructors (1) 

        public RecoveryKeyToServerView()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, so the view's controls already exist when
            // GeneralPage is called.
            GeneralPage.LayoutResumer();
        }

        #endregion Constructors 

        #region Methods (6) 

        // Private Methods (5) 

        private void LabelCancel_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.recoveryKey);
        }

        private void LabelSendKey_Click(object sender, EventArgs e)
        {
        }

        private void PictureBoxBack_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.recoveryKey);
        }

        private void PictureBoxConfiguration_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.configuration);
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose; base.Dispose runs
            // either way.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while properties are set, then applied once at the end. Each text
        /// box sits inside its frame image, for example y 330 inside 322 to 362. Controls added
        /// earlier stay in front, so the text boxes are added before the frames to keep them on
        /// top.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RecoveryKeyToServerView));
            this.label2 = new Label();
            this.labelCancel = new Label();
            this.labelSendKey = new Label();
            this.label1 = new Label();
            this.passwordRepeatTextBox = new BravovikTransparentBgRichTextBox();
            this.passwordTextBox = new BravovikTransparentBgRichTextBox();
            this.pictureBox5 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.pictureBoxBack = new PictureBox();
            this.pictureBoxConfiguration = new PictureBox();
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxBack)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxConfiguration)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Open Sans", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(43, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(309, 33);
            this.label2.TabIndex = 143;
            this.label2.Text = "RECOVERY-KEY AN SERVER";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCancel
            // 
            this.labelCancel.AutoSize = true;
            this.labelCancel.BackColor = System.Drawing.Color.White;
            this.labelCancel.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.labelCancel.Location = new System.Drawing.Point(50, 482);
            this.labelCancel.Margin = new Padding(2, 0, 2, 0);
            this.labelCancel.MinimumSize = new System.Drawing.Size(300, 30);
            this.labelCancel.Name = "labelCancel";
            this.labelCancel.Size = new System.Drawing.Size(300, 30);
            this.labelCancel.TabIndex = 140;
            this.labelCancel.Text = "ABBRECHEN";
            this.labelCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelCancel.Click += LabelCancel_Click;
            // 
            // labelSendKey
            // 
            this.labelSendKey.AutoSize = true;
            this.labelSendKey.BackColor = System.Drawing.Color.White;
            this.labelSendKey.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSendKey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.labelSendKey.Location = new System.Drawing.Point(50, 450);
            this.labelSendKey.Margin = new Padding(2, 0, 2, 0);
            this.labelSendKey.MinimumSize = new System.Drawing.Size(300, 30);
            this.labelSendKey.Name = "labelSendKey";
            this.labelSendKey.Size = new System.Drawing.Size(300, 30);
            this.labelSendKey.TabIndex = 139;
            this.labelSendKey.Text = "VERSCHLÜSSELT AUF SERVER SPEICHERN";
            this.labelSendKey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelSendKey.Click += LabelSendKey_Click;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Open Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(50, 95);
            this.label1.MaximumSize = new System.Drawing.Size(300, 220);
            this.label1.MinimumSize = new System.Drawing.Size(250, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(298, 220);
            this.label1.TabIndex = 144;
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // passwordRepeatTextBox
            // 
            this.passwordRepeatTextBox.BorderStyle = BorderStyle.None;
            this.passwordRepeatTextBox.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.passwordRepeatTextBox.ForeColor = System.Drawing.Color.Transparent;
            this.passwordRepeatTextBox.Location = new System.Drawing.Point(50, 371);
            this.passwordRepeatTextBox.Margin = new Padding(0);
            this.passwordRepeatTextBox.Multiline = false;
            this.passwordRepeatTextBox.Name = "passwordRepeatTextBox";
            this.passwordRepeatTextBox.Size = new System.Drawing.Size(300, 30);
            this.passwordRepeatTextBox.TabIndex = 148;
            this.passwordRepeatTextBox.Text = "PASSWORT WIEDERHOLEN";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.BorderStyle = BorderStyle.None;
            this.passwordTextBox.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.passwordTextBox.ForeColor = System.Drawing.Color.Transparent;
            this.passwordTextBox.Location = new System.Drawing.Point(50, 330);
            this.passwordTextBox.Margin = new Padding(0);
            this.passwordTextBox.Multiline = false;
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new System.Drawing.Size(300, 30);
            this.passwordTextBox.TabIndex = 147;
            this.passwordTextBox.Text = "PASSWORT";
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox5.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Text_Input300x40start50x251;
            this.pictureBox5.Location = new System.Drawing.Point(50, 363);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(300, 40);
            this.pictureBox5.TabIndex = 146;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Text_Input300x40start50x251;
            this.pictureBox3.Location = new System.Drawing.Point(50, 322);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(300, 40);
            this.pictureBox3.TabIndex = 145;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBoxBack
            // 
            this.pictureBoxBack.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxBack.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Back28x28;
            this.pictureBoxBack.Location = new System.Drawing.Point(15, 12);
            this.pictureBoxBack.Margin = new Padding(0);
            this.pictureBoxBack.Name = "pictureBoxBack";
            this.pictureBoxBack.Size = new System.Drawing.Size(28, 28);
            this.pictureBoxBack.TabIndex = 142;
            this.pictureBoxBack.TabStop = false;
            this.pictureBoxBack.Click += PictureBoxBack_Click;
            // 
            // pictureBoxConfiguration
            // 
            this.pictureBoxConfiguration.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxConfiguration.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Menu28x28_359x38;
            this.pictureBoxConfiguration.Location = new System.Drawing.Point(359, 12);
            this.pictureBoxConfiguration.Margin = new Padding(0);
            this.pictureBoxConfiguration.Name = "pictureBoxConfiguration";
            this.pictureBoxConfiguration.Size = new System.Drawing.Size(28, 28);
            this.pictureBoxConfiguration.TabIndex = 141;
            this.pictureBoxConfiguration.TabStop = false;
            this.pictureBoxConfiguration.Click += PictureBoxConfiguration_Click;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Loader_300ppi;
            this.pictureBox1.Location = new System.Drawing.Point(183, 409);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(34, 34);
            this.pictureBox1.TabIndex = 149;
            this.pictureBox1.TabStop = false;
            // 
            // RecoveryKeyToServerView
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.passwordRepeatTextBox);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pictureBoxBack);
            this.Controls.Add(this.pictureBoxConfiguration);
            this.Controls.Add(this.labelCancel);
            this.Controls.Add(this.labelSendKey);
            this.Name = "RecoveryKeyToServerView";
            ((ISupportInitialize)(this.pictureBox5)).EndInit();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            ((ISupportInitialize)(this.pictureBoxBack)).EndInit();
            ((ISupportInitialize)(this.pictureBoxConfiguration)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Methods 
    }
}
