namespace Bravovik.Systems.BravovikBackup.Views
{
    partial class UpdateView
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
            this.labelCancel = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.labelUpdate = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.label6 = new System.Windows.Forms.Label();
            this.labelServerVersion = new System.Windows.Forms.Label();
            this.labelActualVersion = new System.Windows.Forms.Label();
            this.headerClient = new System.Windows.Forms.Label();
            this.labelActualVersionValue = new System.Windows.Forms.Label();
            this.labelServerVersionValue = new System.Windows.Forms.Label();
            this.headerUpdater = new System.Windows.Forms.Label();
            this.labelServerClientVersionValue = new System.Windows.Forms.Label();
            this.labelActualClientVersionValue = new System.Windows.Forms.Label();
            this.labelActualClientVersion = new System.Windows.Forms.Label();
            this.labelServerClientVersion = new System.Windows.Forms.Label();
            this.labelUpToDate = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelCancel
            // 
            this.labelCancel.AutoSize = true;
            this.labelCancel.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelCancel.Location = new System.Drawing.Point(50, 482);
            this.labelCancel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCancel.MinimumSize = new System.Drawing.Size(301, 33);
            this.labelCancel.Name = "labelCancel";
            this.labelCancel.Size = new System.Drawing.Size(301, 33);
            this.labelCancel.TabIndex = 119;
            this.labelCancel.Text = "ABBRECHEN";
            this.labelCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelCancel.Click += new System.EventHandler(this.labelCancel_Click);
            // 
            // labelUpdate
            // 
            this.labelUpdate.AutoSize = true;
            this.labelUpdate.BackColor = System.Drawing.Color.White;
            this.labelUpdate.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUpdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelUpdate.Location = new System.Drawing.Point(50, 440);
            this.labelUpdate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelUpdate.MinimumSize = new System.Drawing.Size(301, 33);
            this.labelUpdate.Name = "labelUpdate";
            this.labelUpdate.Size = new System.Drawing.Size(301, 33);
            this.labelUpdate.TabIndex = 120;
            this.labelUpdate.Text = "UPDATE STARTEN";
            this.labelUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelUpdate.Click += new System.EventHandler(this.labelUpdate_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Open Sans", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(44, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(179, 49);
            this.label6.TabIndex = 131;
            this.label6.Text = "UPDATES";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelServerVersion
            // 
            this.labelServerVersion.AutoSize = true;
            this.labelServerVersion.BackColor = System.Drawing.Color.Transparent;
            this.labelServerVersion.Font = new System.Drawing.Font("Open Sans", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelServerVersion.ForeColor = System.Drawing.Color.White;
            this.labelServerVersion.Location = new System.Drawing.Point(48, 186);
            this.labelServerVersion.Name = "labelServerVersion";
            this.labelServerVersion.Size = new System.Drawing.Size(185, 22);
            this.labelServerVersion.TabIndex = 139;
            this.labelServerVersion.Text = "VERFÜGBARES UPDATE";
            this.labelServerVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelActualVersion
            // 
            this.labelActualVersion.AutoSize = true;
            this.labelActualVersion.BackColor = System.Drawing.Color.Transparent;
            this.labelActualVersion.Font = new System.Drawing.Font("Open Sans", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelActualVersion.ForeColor = System.Drawing.Color.White;
            this.labelActualVersion.Location = new System.Drawing.Point(48, 166);
            this.labelActualVersion.Name = "labelActualVersion";
            this.labelActualVersion.Size = new System.Drawing.Size(155, 22);
            this.labelActualVersion.TabIndex = 140;
            this.labelActualVersion.Text = "AKTUELLE VERSION";
            this.labelActualVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // headerClient
            // 
            this.headerClient.AutoSize = true;
            this.headerClient.BackColor = System.Drawing.Color.Transparent;
            this.headerClient.Font = new System.Drawing.Font("Open Sans", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerClient.ForeColor = System.Drawing.Color.White;
            this.headerClient.Location = new System.Drawing.Point(43, 224);
            this.headerClient.Name = "headerClient";
            this.headerClient.Size = new System.Drawing.Size(172, 24);
            this.headerClient.TabIndex = 141;
            this.headerClient.Text = "BRAVOVIK UP - CLIENT";
            this.headerClient.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelActualVersionValue
            // 
            this.labelActualVersionValue.AutoSize = true;
            this.labelActualVersionValue.BackColor = System.Drawing.Color.Transparent;
            this.labelActualVersionValue.Font = new System.Drawing.Font("Open Sans", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelActualVersionValue.ForeColor = System.Drawing.Color.White;
            this.labelActualVersionValue.Location = new System.Drawing.Point(247, 166);
            this.labelActualVersionValue.Name = "labelActualVersionValue";
            this.labelActualVersionValue.Size = new System.Drawing.Size(78, 22);
            this.labelActualVersionValue.TabIndex = 149;
            this.labelActualVersionValue.Text = "Abopreis";
            this.labelActualVersionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelServerVersionValue
            // 
            this.labelServerVersionValue.AutoSize = true;
            this.labelServerVersionValue.BackColor = System.Drawing.Color.Transparent;
            this.labelServerVersionValue.Font = new System.Drawing.Font("Open Sans", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelServerVersionValue.ForeColor = System.Drawing.Color.White;
            this.labelServerVersionValue.Location = new System.Drawing.Point(247, 186);
            this.labelServerVersionValue.Name = "labelServerVersionValue";
            this.labelServerVersionValue.Size = new System.Drawing.Size(116, 22);
            this.labelServerVersionValue.TabIndex = 150;
            this.labelServerVersionValue.Text = "Umsatzsteuer";
            this.labelServerVersionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // headerUpdater
            // 
            this.headerUpdater.AutoSize = true;
            this.headerUpdater.BackColor = System.Drawing.Color.Transparent;
            this.headerUpdater.Font = new System.Drawing.Font("Open Sans", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerUpdater.ForeColor = System.Drawing.Color.White;
            this.headerUpdater.Location = new System.Drawing.Point(43, 142);
            this.headerUpdater.Name = "headerUpdater";
            this.headerUpdater.Size = new System.Drawing.Size(192, 24);
            this.headerUpdater.TabIndex = 151;
            this.headerUpdater.Text = "BRAVOVIK UP - UPDATER";
            this.headerUpdater.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelServerClientVersionValue
            // 
            this.labelServerClientVersionValue.AutoSize = true;
            this.labelServerClientVersionValue.BackColor = System.Drawing.Color.Transparent;
            this.labelServerClientVersionValue.Font = new System.Drawing.Font("Open Sans", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelServerClientVersionValue.ForeColor = System.Drawing.Color.White;
            this.labelServerClientVersionValue.Location = new System.Drawing.Point(247, 268);
            this.labelServerClientVersionValue.Name = "labelServerClientVersionValue";
            this.labelServerClientVersionValue.Size = new System.Drawing.Size(116, 22);
            this.labelServerClientVersionValue.TabIndex = 155;
            this.labelServerClientVersionValue.Text = "Umsatzsteuer";
            this.labelServerClientVersionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelActualClientVersionValue
            // 
            this.labelActualClientVersionValue.AutoSize = true;
            this.labelActualClientVersionValue.BackColor = System.Drawing.Color.Transparent;
            this.labelActualClientVersionValue.Font = new System.Drawing.Font("Open Sans", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelActualClientVersionValue.ForeColor = System.Drawing.Color.White;
            this.labelActualClientVersionValue.Location = new System.Drawing.Point(247, 248);
            this.labelActualClientVersionValue.Name = "labelActualClientVersionValue";
            this.labelActualClientVersionValue.Size = new System.Drawing.Size(78, 22);
            this.labelActualClientVersionValue.TabIndex = 154;
            this.labelActualClientVersionValue.Text = "Abopreis";
            this.labelActualClientVersionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelActualClientVersion
            // 
            this.labelActualClientVersion.AutoSize = true;
            this.labelActualClientVersion.BackColor = System.Drawing.Color.Transparent;
            this.labelActualClientVersion.Font = new System.Drawing.Font("Open Sans", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelActualClientVersion.ForeColor = System.Drawing.Color.White;
            this.labelActualClientVersion.Location = new System.Drawing.Point(48, 248);
            this.labelActualClientVersion.Name = "labelActualClientVersion";
            this.labelActualClientVersion.Size = new System.Drawing.Size(155, 22);
            this.labelActualClientVersion.TabIndex = 153;
            this.labelActualClientVersion.Text = "AKTUELLE VERSION";
            this.labelActualClientVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelServerClientVersion
            // 
            this.labelServerClientVersion.AutoSize = true;
            this.labelServerClientVersion.BackColor = System.Drawing.Color.Transparent;
            this.labelServerClientVersion.Font = new System.Drawing.Font("Open Sans", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelServerClientVersion.ForeColor = System.Drawing.Color.White;
            this.labelServerClientVersion.Location = new System.Drawing.Point(48, 268);
            this.labelServerClientVersion.Name = "labelServerClientVersion";
            this.labelServerClientVersion.Size = new System.Drawing.Size(185, 22);
            this.labelServerClientVersion.TabIndex = 152;
            this.labelServerClientVersion.Text = "VERFÜGBARES UPDATE";
            this.labelServerClientVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUpToDate
            // 
            this.labelUpToDate.AutoSize = true;
            this.labelUpToDate.BackColor = System.Drawing.Color.Transparent;
            this.labelUpToDate.Font = new System.Drawing.Font("Open Sans", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUpToDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(170)))), ((int)(((byte)(0)))));
            this.labelUpToDate.Location = new System.Drawing.Point(86, 326);
            this.labelUpToDate.Name = "labelUpToDate";
            this.labelUpToDate.Size = new System.Drawing.Size(324, 24);
            this.labelUpToDate.TabIndex = 156;
            this.labelUpToDate.Text = "DU BIST AUF DEM NEUESTEN STAND.";
            this.labelUpToDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelUpToDate.Visible = false;
            // 
            // UpdateView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelUpToDate);
            this.Controls.Add(this.labelServerClientVersionValue);
            this.Controls.Add(this.labelActualClientVersionValue);
            this.Controls.Add(this.labelActualClientVersion);
            this.Controls.Add(this.labelServerClientVersion);
            this.Controls.Add(this.headerUpdater);
            this.Controls.Add(this.labelServerVersionValue);
            this.Controls.Add(this.labelActualVersionValue);
            this.Controls.Add(this.headerClient);
            this.Controls.Add(this.labelActualVersion);
            this.Controls.Add(this.labelServerVersion);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.labelUpdate);
            this.Controls.Add(this.labelCancel);
            this.Name = "UpdateView";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn labelCancel;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn labelUpdate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label labelServerVersion;
        private System.Windows.Forms.Label labelActualVersion;
        private System.Windows.Forms.Label headerClient;
        private System.Windows.Forms.Label labelActualVersionValue;
        private System.Windows.Forms.Label labelServerVersionValue;
        private System.Windows.Forms.Label headerUpdater;
        private System.Windows.Forms.Label labelServerClientVersionValue;
        private System.Windows.Forms.Label labelActualClientVersionValue;
        private System.Windows.Forms.Label labelActualClientVersion;
        private System.Windows.Forms.Label labelServerClientVersion;
        private System.Windows.Forms.Label labelUpToDate;
    }
}
