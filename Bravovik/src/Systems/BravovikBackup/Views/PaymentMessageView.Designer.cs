using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bravovik.Systems.BravovikBackup.Properties;
using Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls;

namespace Bravovik.Systems.BravovikBackup.Views
{
    public partial class PaymentMessage
    {
        private IContainer components;
        private BravovikCombiBtn labelNext;
        private PictureBox pictureBox3;
        private Label labelWelcomeMessage;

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
            this.labelNext = new BravovikCombiBtn();
            this.labelWelcomeMessage = new Label();
            this.pictureBox3 = new PictureBox();
            ((ISupportInitialize)this.pictureBox3).BeginInit();
            this.SuspendLayout();
            // 
            // labelNext
            // 
            this.labelNext.AutoSize = true;
            this.labelNext.Font = new Font("Open Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelNext.ForeColor = Color.FromArgb(255, 255, 255);
            this.labelNext.Location = new Point(50, 482);
            this.labelNext.MinimumSize = new Size(301, 33);
            this.labelNext.Name = "labelNext";
            this.labelNext.Size = new Size(301, 33);
            this.labelNext.TabIndex = 57;
            this.labelNext.Text = "WEITER";
            this.labelNext.TextAlign = ContentAlignment.MiddleCenter;
            this.labelNext.Click += new EventHandler(this.LabelNext_Click);
            // 
            // labelWelcomeMessage
            // 
            this.labelWelcomeMessage.BackColor = Color.Transparent;
            this.labelWelcomeMessage.Font = new Font("Open Sans", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelWelcomeMessage.ForeColor = Color.White;
            this.labelWelcomeMessage.Location = new Point(50, 225);
            this.labelWelcomeMessage.MinimumSize = new Size(300, 30);
            this.labelWelcomeMessage.Name = "labelWelcomeMessage";
            this.labelWelcomeMessage.Size = new Size(300, 236);
            this.labelWelcomeMessage.TabIndex = 62;
            this.labelWelcomeMessage.Text = "NACH EINGANG DEINER ZAHLUNG KANNST DU DAS BESTELLTE SPEICHERVOLUMEN FÜR DEIN SICHERES BACKUP NUTZEN.";
            this.labelWelcomeMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = Color.Transparent;
            this.pictureBox3.Image = Resources.Register_Bravovik_140x140;
            this.pictureBox3.Location = new Point(130, 47);
            this.pictureBox3.Margin = new Padding(0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(140, 140);
            this.pictureBox3.TabIndex = 65;
            this.pictureBox3.TabStop = false;
            // 
            // PaymentMessage
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.labelWelcomeMessage);
            this.Controls.Add(this.labelNext);
            this.Name = "PaymentMessage";
            ((ISupportInitialize)this.pictureBox3).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
