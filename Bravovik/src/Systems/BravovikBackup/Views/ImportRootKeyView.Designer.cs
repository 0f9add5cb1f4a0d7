namespace Bravovik.Systems.BravovikBackup.Views
{
    partial class ImportRootKeyView
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportRootKeyView));
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.labelInfoText = new System.Windows.Forms.Label();
            this.btnImportRootkey = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.btnCreateKeys = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.btnCancel = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.labelErrorMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxLogo.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Error_Bravovik_140x140;
            this.pictureBoxLogo.Location = new System.Drawing.Point(130, 47);
            this.pictureBoxLogo.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(140, 140);
            this.pictureBoxLogo.TabIndex = 72;
            this.pictureBoxLogo.TabStop = false;
            // 
            // labelInfoText
            // 
            this.labelInfoText.BackColor = System.Drawing.Color.Transparent;
            this.labelInfoText.Font = new System.Drawing.Font("Open Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInfoText.ForeColor = System.Drawing.Color.White;
            this.labelInfoText.Location = new System.Drawing.Point(50, 211);
            this.labelInfoText.MinimumSize = new System.Drawing.Size(300, 30);
            this.labelInfoText.Name = "labelInfoText";
            this.labelInfoText.Size = new System.Drawing.Size(300, 148);
            this.labelInfoText.TabIndex = 74;
            this.labelInfoText.Text = resources.GetString("labelInfoText.Text");
            this.labelInfoText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnImportRootkey
            // 
            this.btnImportRootkey.AutoSize = true;
            this.btnImportRootkey.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImportRootkey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnImportRootkey.Location = new System.Drawing.Point(50, 398);
            this.btnImportRootkey.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.btnImportRootkey.MinimumSize = new System.Drawing.Size(301, 33);
            this.btnImportRootkey.Name = "btnImportRootkey";
            this.btnImportRootkey.Size = new System.Drawing.Size(301, 33);
            this.btnImportRootkey.TabIndex = 116;
            this.btnImportRootkey.Text = "DATEI AUSWÄHLEN";
            this.btnImportRootkey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnImportRootkey.Click += new System.EventHandler(this.BtnImportRootkey_Click);
            // 
            // btnCreateKeys
            // 
            this.btnCreateKeys.AutoSize = true;
            this.btnCreateKeys.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreateKeys.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnCreateKeys.Location = new System.Drawing.Point(50, 440);
            this.btnCreateKeys.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.btnCreateKeys.MinimumSize = new System.Drawing.Size(301, 33);
            this.btnCreateKeys.Name = "btnCreateKeys";
            this.btnCreateKeys.Size = new System.Drawing.Size(301, 33);
            this.btnCreateKeys.TabIndex = 117;
            this.btnCreateKeys.Text = "NEUEN SCHLÜSSEL ERSTELLEN";
            this.btnCreateKeys.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCreateKeys.Click += new System.EventHandler(this.BtnCreateKeys_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnCancel.Location = new System.Drawing.Point(50, 482);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.btnCancel.MinimumSize = new System.Drawing.Size(301, 33);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(301, 33);
            this.btnCancel.TabIndex = 118;
            this.btnCancel.Text = "ABBRECHEN";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // labelErrorMessage
            // 
            this.labelErrorMessage.BackColor = System.Drawing.Color.Transparent;
            this.labelErrorMessage.Font = new System.Drawing.Font("Open Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelErrorMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(202)))), ((int)(((byte)(42)))));
            this.labelErrorMessage.Location = new System.Drawing.Point(50, 361);
            this.labelErrorMessage.MinimumSize = new System.Drawing.Size(300, 30);
            this.labelErrorMessage.Name = "labelErrorMessage";
            this.labelErrorMessage.Size = new System.Drawing.Size(300, 38);
            this.labelErrorMessage.TabIndex = 119;
            this.labelErrorMessage.Text = "UNGÜLTIGE DATEI AUSGEWÄHLT";
            this.labelErrorMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelErrorMessage.Visible = false;
            // 
            // ImportRootKeyView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelErrorMessage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCreateKeys);
            this.Controls.Add(this.btnImportRootkey);
            this.Controls.Add(this.labelInfoText);
            this.Controls.Add(this.pictureBoxLogo);
            this.Name = "ImportRootKeyView";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Label labelInfoText;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn btnImportRootkey;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn btnCreateKeys;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn btnCancel;
        private System.Windows.Forms.Label labelErrorMessage;
    }
}
