using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bravovik.Systems.BravovikBackup.Properties;
using Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls;

namespace Bravovik.Systems.BravovikBackup.Views
{
    public partial class SaveRootKeyView
    {
        private IContainer components;
        private BravovikCombiBtn btnNext;
        private PictureBox pictureBoxLogo;
        private Label labelRootkeyMessage;
        private BravovikCombiBtn btnSaveRootkey;
        private Label labelErrorMessage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnSaveRootkey = new BravovikCombiBtn();
            this.labelRootkeyMessage = new Label();
            this.btnNext = new BravovikCombiBtn();
            this.pictureBoxLogo = new PictureBox();
            this.labelErrorMessage = new Label();
            ((ISupportInitialize)this.pictureBoxLogo).BeginInit();
            this.SuspendLayout();
            // 
            // btnSaveRootkey
            // 
            this.btnSaveRootkey.AutoSize = true;
            this.btnSaveRootkey.Font = new Font("Open Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveRootkey.ForeColor = Color.FromArgb(255, 255, 255);
            this.btnSaveRootkey.Location = new Point(50, 440);
            this.btnSaveRootkey.MinimumSize = new Size(301, 33);
            this.btnSaveRootkey.Name = "btnSaveRootkey";
            this.btnSaveRootkey.Size = new Size(301, 33);
            this.btnSaveRootkey.TabIndex = 66;
            this.btnSaveRootkey.Text = "SCHLÜSSEL SPEICHERN";
            this.btnSaveRootkey.TextAlign = ContentAlignment.MiddleCenter;
            this.btnSaveRootkey.Click += new EventHandler(this.BtnSaveRootkey_Click);
            // 
            // labelRootkeyMessage
            // 
            this.labelRootkeyMessage.BackColor = Color.Transparent;
            this.labelRootkeyMessage.Font = new Font("Open Sans", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelRootkeyMessage.ForeColor = Color.White;
            this.labelRootkeyMessage.Location = new Point(50, 225);
            this.labelRootkeyMessage.MinimumSize = new Size(300, 30);
            this.labelRootkeyMessage.Name = "labelRootkeyMessage";
            this.labelRootkeyMessage.Size = new Size(300, 161);
            this.labelRootkeyMessage.TabIndex = 62;
            this.labelRootkeyMessage.Text = "FÜR DEINEN ONLINE-SPEICHER WURDE EIN SCHLÜSSEL ERSTELLT. WENN DU IHN VERLIERST, KANNST DU NICHT MEHR AUF DEINE BACKUPS ZUGREIFEN, DU SOLLTEST IHN ALSO AN EINEM SICHEREN ORT SPEICHERN.";
            this.labelRootkeyMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnNext
            // 
            this.btnNext.AutoSize = true;
            this.btnNext.Font = new Font("Open Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.ForeColor = Color.FromArgb(255, 255, 255);
            this.btnNext.Location = new Point(50, 482);
            this.btnNext.MinimumSize = new Size(301, 33);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(301, 33);
            this.btnNext.TabIndex = 57;
            this.btnNext.Text = "WEITER";
            this.btnNext.TextAlign = ContentAlignment.MiddleCenter;
            this.btnNext.Click += new EventHandler(this.BtnNext_Click);
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BackColor = Color.Transparent;
            this.pictureBoxLogo.Image = Resources.Register_Bravovik_140x140;
            this.pictureBoxLogo.Location = new Point(130, 47);
            this.pictureBoxLogo.Margin = new Padding(0);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new Size(141, 141);
            this.pictureBoxLogo.TabIndex = 65;
            this.pictureBoxLogo.TabStop = false;
            // 
            // labelErrorMessage
            // 
            this.labelErrorMessage.BackColor = Color.Transparent;
            this.labelErrorMessage.Font = new Font("Open Sans", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelErrorMessage.ForeColor = Color.FromArgb(249, 202, 42);
            this.labelErrorMessage.Location = new Point(50, 386);
            this.labelErrorMessage.MinimumSize = new Size(300, 30);
            this.labelErrorMessage.Name = "labelErrorMessage";
            this.labelErrorMessage.Size = new Size(300, 38);
            this.labelErrorMessage.TabIndex = 67;
            this.labelErrorMessage.Text = "KONNTE SCHLÜSSEL NICHT SPEICHERN";
            this.labelErrorMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.labelErrorMessage.Visible = false;
            // 
            // SaveRootKeyView
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.labelErrorMessage);
            this.Controls.Add(this.btnSaveRootkey);
            this.Controls.Add(this.pictureBoxLogo);
            this.Controls.Add(this.labelRootkeyMessage);
            this.Controls.Add(this.btnNext);
            this.Name = "SaveRootKeyView";
            ((ISupportInitialize)this.pictureBoxLogo).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
