namespace Bravovik.Systems.BravovikBackup.Views
{
    partial class ErrorView
    {
        /// <summary> 
        /// Erforderliche Designervariable.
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBoxConfiguration = new System.Windows.Forms.PictureBox();
            this.errorLabel = new System.Windows.Forms.Label();
            this.errorPic = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelSend = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.labelClose = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.labelRepeat = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxConfiguration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorPic)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxConfiguration
            // 
            this.pictureBoxConfiguration.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxConfiguration.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Menu28x28_359x38;
            this.pictureBoxConfiguration.Location = new System.Drawing.Point(359, 12);
            this.pictureBoxConfiguration.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxConfiguration.Name = "pictureBoxConfiguration";
            this.pictureBoxConfiguration.Size = new System.Drawing.Size(28, 28);
            this.pictureBoxConfiguration.TabIndex = 116;
            this.pictureBoxConfiguration.TabStop = false;
            this.pictureBoxConfiguration.Visible = false;
            this.pictureBoxConfiguration.Click += new System.EventHandler(this.PictureBoxConfiguration_Click);
            // 
            // errorLabel
            // 
            this.errorLabel.BackColor = System.Drawing.Color.Transparent;
            this.errorLabel.Font = new System.Drawing.Font("Open Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorLabel.ForeColor = System.Drawing.Color.White;
            this.errorLabel.Location = new System.Drawing.Point(50, 225);
            this.errorLabel.MinimumSize = new System.Drawing.Size(300, 30);
            this.errorLabel.Name = "errorLabel";
            this.errorLabel.Size = new System.Drawing.Size(300, 181);
            this.errorLabel.TabIndex = 73;
            this.errorLabel.Text = "ERROR dx101";
            this.errorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // errorPic
            // 
            this.errorPic.BackColor = System.Drawing.Color.Transparent;
            this.errorPic.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Error_Bravovik_140x140;
            this.errorPic.Location = new System.Drawing.Point(130, 47);
            this.errorPic.Margin = new System.Windows.Forms.Padding(0);
            this.errorPic.Name = "errorPic";
            this.errorPic.Size = new System.Drawing.Size(141, 141);
            this.errorPic.TabIndex = 71;
            this.errorPic.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Open Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(50, 255);
            this.label3.MinimumSize = new System.Drawing.Size(300, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(300, 30);
            this.label3.TabIndex = 69;
            this.label3.Text = "AUFGETRETEN.";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Open Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(50, 225);
            this.label1.MinimumSize = new System.Drawing.Size(300, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(300, 30);
            this.label1.TabIndex = 68;
            this.label1.Text = "ES IST EIN FEHLER";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSend
            // 
            this.labelSend.AutoSize = true;
            this.labelSend.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSend.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelSend.Location = new System.Drawing.Point(50, 398);
            this.labelSend.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelSend.MinimumSize = new System.Drawing.Size(301, 33);
            this.labelSend.Name = "labelSend";
            this.labelSend.Size = new System.Drawing.Size(301, 33);
            this.labelSend.TabIndex = 118;
            this.labelSend.Text = "SENDEN";
            this.labelSend.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelSend.Visible = false;
            this.labelSend.Click += new System.EventHandler(this.LabelSend_Click);
            // 
            // labelClose
            // 
            this.labelClose.AutoSize = true;
            this.labelClose.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelClose.Location = new System.Drawing.Point(50, 482);
            this.labelClose.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelClose.MinimumSize = new System.Drawing.Size(301, 33);
            this.labelClose.Name = "labelClose";
            this.labelClose.Size = new System.Drawing.Size(301, 33);
            this.labelClose.TabIndex = 115;
            this.labelClose.Text = "OK";
            this.labelClose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelClose.Click += new System.EventHandler(this.LabelClose_Click);
            // 
            // labelRepeat
            // 
            this.labelRepeat.AutoSize = true;
            this.labelRepeat.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRepeat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelRepeat.Location = new System.Drawing.Point(50, 440);
            this.labelRepeat.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelRepeat.MinimumSize = new System.Drawing.Size(301, 33);
            this.labelRepeat.Name = "labelRepeat";
            this.labelRepeat.Size = new System.Drawing.Size(301, 33);
            this.labelRepeat.TabIndex = 114;
            this.labelRepeat.Text = "DETAILS";
            this.labelRepeat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelRepeat.Visible = false;
            this.labelRepeat.Click += new System.EventHandler(this.LabelRepeat_Click);
            // 
            // ErrorView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.labelSend);
            this.Controls.Add(this.pictureBoxConfiguration);
            this.Controls.Add(this.labelClose);
            this.Controls.Add(this.labelRepeat);
            this.Controls.Add(this.errorLabel);
            this.Controls.Add(this.errorPic);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Name = "ErrorView";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxConfiguration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label errorLabel;
        private System.Windows.Forms.PictureBox errorPic;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn labelClose;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn labelRepeat;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn labelSend;
        private System.Windows.Forms.PictureBox pictureBoxConfiguration;
    }
}
