/*
 * Builds a fixed-layout recovery-key screen in InitializeComponent and connects three of its
 * controls to navigation. It shows a title, a placeholder key text, a QR-code placeholder, an
 * explanatory note and a column of white text buttons. Only the key-to-server label, the back icon
 * and the menu icon have click handlers. Each handler passes a ViewEnum value to
 * GeneralPage.OpenNewView, which picks the next view. The constructor builds the controls before
 * it calls GeneralPage.LayoutResumer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.Systems.BravovikBackup.Enums;

namespace Bravovik.Systems.BravovikBackup.Views
{
    /// <inheritdoc />
    /// <summary>
    /// This view shows the recovery key and lets the user store it encrypted on the server.
    /// </summary>
    /// <seealso cref="T:Bravovik.Systems.BravovikBackup.Views.TemplateView" />
    public class RecoveryKeyView : TemplateView
    {
        private IContainer components;
        private PictureBox pictureBoxBack;
        private PictureBox pictureBoxConfiguration;
        private Label labelNext;
        private Label labelKeyToServer;
        private PictureBox pictureBox4;
        private Label label4;
        private Label label2;
        private Label label5;
        private Label label7;
        private Label label6;
        private Label label1;
        private Label label3;

        /// <inheritdoc />
        /// <summary>
        /// Needs to be set so the Items can be loaded in and new languages show up.
        /// </summary>
        public RecoveryKeyView()
        {
            // The controls are created first, so they already exist when GeneralPage.LayoutResumer
            // runs.
            InitializeComponent();
            GeneralPage.LayoutResumer();
        }

        /// <summary>
        /// Calls the function <see cref="T:Bravovik.Systems.BravovikBackup.Pages.GeneralPage" />.OpenNewView() and 
        /// call ViewEnum.recoveryKeyUpload.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The <see cref="EventArgs"/> instance containing the event data.
        /// </param>
        private void LabelKeyToServer_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.recoveryKeyUpload);
        }

        /// <summary>
        /// Calls the function <see cref="T:Bravovik.Systems.BravovikBackup.Pages.GeneralPage" />.OpenNewView() and 
        /// call ViewEnum.main.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The <see cref="EventArgs"/> instance containing the event data.
        /// </param>
        private void PictureBoxBack_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.main);
        }

        /// <summary>
        /// Calls the function <see cref="T:Bravovik.Systems.BravovikBackup.Pages.GeneralPage" />.OpenNewView() and 
        /// call ViewEnum.configuration.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The <see cref="EventArgs"/> instance containing the event data.
        /// </param>
        private void PictureBoxConfiguration_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.configuration);
        }

        /// <summary>
        /// Releases the resources used by this view.
        /// </summary>
        /// <param name="disposing">
        /// true to release managed resources as well.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose (disposing true), not on
            // the finalizer path, and base.Dispose runs in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, styles and places every control while layout and the picture boxes'
        /// initialization are suspended, so the properties apply in one pass. labelNext and
        /// pictureBox4 share the 300x30 spot at (50,482). labelNext is added to Controls first, so
        /// it sits above the image in z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelNext = new Label();
            this.labelKeyToServer = new Label();
            this.label4 = new Label();
            this.label2 = new Label();
            this.label5 = new Label();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label1 = new Label();
            this.pictureBoxBack = new PictureBox();
            this.pictureBoxConfiguration = new PictureBox();
            this.pictureBox4 = new PictureBox();
            this.label3 = new Label();
            ((ISupportInitialize)this.pictureBoxBack).BeginInit();
            ((ISupportInitialize)this.pictureBoxConfiguration).BeginInit();
            ((ISupportInitialize)this.pictureBox4).BeginInit();
            this.SuspendLayout();
            // 
            // labelNext
            // 
            this.labelNext.AutoSize = true;
            this.labelNext.BackColor = Color.White;
            this.labelNext.Font = new Font("Open Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelNext.ForeColor = Color.FromArgb(45, 45, 45);
            this.labelNext.Location = new Point(50, 482);
            this.labelNext.Margin = new Padding(2, 0, 2, 0);
            this.labelNext.MinimumSize = new Size(300, 30);
            this.labelNext.Name = "labelNext";
            this.labelNext.Size = new Size(300, 30);
            this.labelNext.TabIndex = 135;
            this.labelNext.Text = "WEITER";
            this.labelNext.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelKeyToServer
            // 
            this.labelKeyToServer.AutoSize = true;
            this.labelKeyToServer.BackColor = Color.White;
            this.labelKeyToServer.Font = new Font("Open Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelKeyToServer.ForeColor = Color.FromArgb(45, 45, 45);
            this.labelKeyToServer.Location = new Point(50, 450);
            this.labelKeyToServer.Margin = new Padding(2, 0, 2, 0);
            this.labelKeyToServer.MinimumSize = new Size(300, 30);
            this.labelKeyToServer.Name = "labelKeyToServer";
            this.labelKeyToServer.Size = new Size(300, 30);
            this.labelKeyToServer.TabIndex = 134;
            this.labelKeyToServer.Text = "VERSCHLÜSSELT AUF SERVER SPEICHERN";
            this.labelKeyToServer.TextAlign = ContentAlignment.MiddleCenter;
            this.labelKeyToServer.Click += new EventHandler(this.LabelKeyToServer_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("Open Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(50, 252);
            this.label4.MaximumSize = new Size(300, 30);
            this.label4.MinimumSize = new Size(300, 30);
            this.label4.Name = "label4";
            this.label4.Size = new Size(300, 30);
            this.label4.TabIndex = 131;
            this.label4.Text = "XXXX-XXXX-XXXX-XXXX-XXXX-XXXX-XXXX-XXXX";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Open Sans", 18F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(43, 38);
            this.label2.Name = "label2";
            this.label2.Size = new Size(181, 33);
            this.label2.TabIndex = 138;
            this.label2.Text = "RECOVERY-KEY";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.White;
            this.label5.Font = new Font("Open Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label5.ForeColor = Color.FromArgb(45, 45, 45);
            this.label5.Location = new Point(50, 418);
            this.label5.Margin = new Padding(2, 0, 2, 0);
            this.label5.MinimumSize = new Size(300, 30);
            this.label5.Name = "label5";
            this.label5.Size = new Size(300, 30);
            this.label5.TabIndex = 140;
            this.label5.Text = "KOPIEREN";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = Color.White;
            this.label7.Font = new Font("Open Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label7.ForeColor = Color.FromArgb(45, 45, 45);
            this.label7.Location = new Point(50, 386);
            this.label7.Margin = new Padding(2, 0, 2, 0);
            this.label7.MinimumSize = new Size(300, 30);
            this.label7.Name = "label7";
            this.label7.Size = new Size(300, 30);
            this.label7.TabIndex = 139;
            this.label7.Text = "PDF ERSTELLEN";
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.White;
            this.label6.Font = new Font("Open Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label6.ForeColor = Color.FromArgb(45, 45, 45);
            this.label6.Location = new Point(50, 354);
            this.label6.Margin = new Padding(2, 0, 2, 0);
            this.label6.MinimumSize = new Size(300, 30);
            this.label6.Name = "label6";
            this.label6.Size = new Size(300, 30);
            this.label6.TabIndex = 141;
            this.label6.Text = "ORDNER ANZEIGEN";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.White;
            this.label1.Font = new Font("Open Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.FromArgb(45, 45, 45);
            this.label1.Location = new Point(130, 100);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.MinimumSize = new Size(140, 140);
            this.label1.Name = "label1";
            this.label1.Size = new Size(140, 140);
            this.label1.TabIndex = 142;
            this.label1.Text = "QR-CODE";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pictureBoxBack
            // 
            this.pictureBoxBack.BackColor = Color.Transparent;
            this.pictureBoxBack.Image = Properties.Resources.Back28x28;
            this.pictureBoxBack.Location = new Point(15, 12);
            this.pictureBoxBack.Margin = new Padding(0);
            this.pictureBoxBack.Name = "pictureBoxBack";
            this.pictureBoxBack.Size = new Size(28, 28);
            this.pictureBoxBack.TabIndex = 137;
            this.pictureBoxBack.TabStop = false;
            this.pictureBoxBack.Click += new EventHandler(this.PictureBoxBack_Click);
            // 
            // pictureBoxConfiguration
            // 
            this.pictureBoxConfiguration.BackColor = Color.Transparent;
            this.pictureBoxConfiguration.Image = Properties.Resources.Menu28x28_359x38;
            this.pictureBoxConfiguration.Location = new Point(359, 12);
            this.pictureBoxConfiguration.Margin = new Padding(0);
            this.pictureBoxConfiguration.Name = "pictureBoxConfiguration";
            this.pictureBoxConfiguration.Size = new Size(28, 28);
            this.pictureBoxConfiguration.TabIndex = 136;
            this.pictureBoxConfiguration.TabStop = false;
            this.pictureBoxConfiguration.Click += new EventHandler(this.PictureBoxConfiguration_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = Color.Transparent;
            this.pictureBox4.Image = Properties.Resources.main_function_300x30;
            this.pictureBox4.Location = new Point(50, 482);
            this.pictureBox4.Margin = new Padding(0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(300, 30);
            this.pictureBox4.TabIndex = 133;
            this.pictureBox4.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("Open Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(50, 290);
            this.label3.MaximumSize = new Size(300, 60);
            this.label3.MinimumSize = new Size(300, 30);
            this.label3.Name = "label3";
            this.label3.Size = new Size(300, 54);
            this.label3.TabIndex = 143;
            this.label3.Text = "FÜR DEN ZUGANG DEINER DATEN AUF ZURÜCKGESETZTEN ODER NEUEN GERÄTEN. VERWAHRE DIESEN AN EINEM SICHEREN ORT.";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // RecoveryKeyView
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pictureBoxBack);
            this.Controls.Add(this.pictureBoxConfiguration);
            this.Controls.Add(this.labelNext);
            this.Controls.Add(this.labelKeyToServer);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.label4);
            this.Name = "RecoveryKeyView";
            ((ISupportInitialize)this.pictureBoxBack).EndInit();
            ((ISupportInitialize)this.pictureBoxConfiguration).EndInit();
            ((ISupportInitialize)this.pictureBox4).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
