namespace Bravovik.Systems.BravovikBackup.Views
{
    partial class UpgradeView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label20 = new System.Windows.Forms.Label();
            this.labelNewMonthlyCost = new System.Windows.Forms.Label();
            this.labelNewStorageSize = new System.Windows.Forms.Label();
            this.labelCurrentStorageSize = new System.Windows.Forms.Label();
            this.labelStorageSizeSlider = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label1TB = new System.Windows.Forms.Label();
            this.label500GB = new System.Windows.Forms.Label();
            this.label250GB = new System.Windows.Forms.Label();
            this.label100GB = new System.Windows.Forms.Label();
            this.label50GB = new System.Windows.Forms.Label();
            this.label10GB = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.labelAttachDevice = new System.Windows.Forms.Label();
            this.labelRecovery = new System.Windows.Forms.Label();
            this.pictureBox16 = new System.Windows.Forms.PictureBox();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.labelBackupInterval = new System.Windows.Forms.Label();
            this.pictureBox14 = new System.Windows.Forms.PictureBox();
            this.labelBuy = new System.Windows.Forms.Label();
            this.pictureBoxBuy = new System.Windows.Forms.PictureBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.pictureBox1TB = new System.Windows.Forms.PictureBox();
            this.pictureBox100GB = new System.Windows.Forms.PictureBox();
            this.pictureBox500GB = new System.Windows.Forms.PictureBox();
            this.pictureBox50GB = new System.Windows.Forms.PictureBox();
            this.pictureBox250GB = new System.Windows.Forms.PictureBox();
            this.pictureBox10GB = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBoxSliderButton = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBoxConfiguration = new System.Windows.Forms.PictureBox();
            this.pictureBoxBack = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1TB)).BeginInit();
            this.pictureBox1TB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox100GB)).BeginInit();
            this.pictureBox100GB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox500GB)).BeginInit();
            this.pictureBox500GB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox50GB)).BeginInit();
            this.pictureBox50GB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox250GB)).BeginInit();
            this.pictureBox250GB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10GB)).BeginInit();
            this.pictureBox10GB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pictureBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSliderButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxConfiguration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBack)).BeginInit();
            this.SuspendLayout();
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.White;
            this.label20.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label20.Location = new System.Drawing.Point(309, 312);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.MinimumSize = new System.Drawing.Size(50, 18);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(84, 18);
            this.label20.TabIndex = 97;
            this.label20.Text = "PRO MONAT";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelNewMonthlyCost
            // 
            this.labelNewMonthlyCost.AutoSize = true;
            this.labelNewMonthlyCost.BackColor = System.Drawing.Color.White;
            this.labelNewMonthlyCost.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNewMonthlyCost.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.labelNewMonthlyCost.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelNewMonthlyCost.Location = new System.Drawing.Point(247, 318);
            this.labelNewMonthlyCost.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelNewMonthlyCost.MinimumSize = new System.Drawing.Size(45, 18);
            this.labelNewMonthlyCost.Name = "labelNewMonthlyCost";
            this.labelNewMonthlyCost.Size = new System.Drawing.Size(46, 18);
            this.labelNewMonthlyCost.TabIndex = 96;
            this.labelNewMonthlyCost.Text = "999GB";
            this.labelNewMonthlyCost.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelNewStorageSize
            // 
            this.labelNewStorageSize.AutoSize = true;
            this.labelNewStorageSize.BackColor = System.Drawing.Color.White;
            this.labelNewStorageSize.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNewStorageSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.labelNewStorageSize.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelNewStorageSize.Location = new System.Drawing.Point(247, 287);
            this.labelNewStorageSize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelNewStorageSize.MinimumSize = new System.Drawing.Size(45, 18);
            this.labelNewStorageSize.Name = "labelNewStorageSize";
            this.labelNewStorageSize.Size = new System.Drawing.Size(46, 18);
            this.labelNewStorageSize.TabIndex = 95;
            this.labelNewStorageSize.Text = "999GB";
            this.labelNewStorageSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCurrentStorageSize
            // 
            this.labelCurrentStorageSize.AutoSize = true;
            this.labelCurrentStorageSize.BackColor = System.Drawing.Color.White;
            this.labelCurrentStorageSize.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrentStorageSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.labelCurrentStorageSize.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelCurrentStorageSize.Location = new System.Drawing.Point(295, 98);
            this.labelCurrentStorageSize.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCurrentStorageSize.MinimumSize = new System.Drawing.Size(45, 18);
            this.labelCurrentStorageSize.Name = "labelCurrentStorageSize";
            this.labelCurrentStorageSize.Size = new System.Drawing.Size(46, 18);
            this.labelCurrentStorageSize.TabIndex = 94;
            this.labelCurrentStorageSize.Text = "999GB";
            this.labelCurrentStorageSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelStorageSizeSlider
            // 
            this.labelStorageSizeSlider.AutoSize = true;
            this.labelStorageSizeSlider.BackColor = System.Drawing.Color.Transparent;
            this.labelStorageSizeSlider.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStorageSizeSlider.ForeColor = System.Drawing.Color.White;
            this.labelStorageSizeSlider.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelStorageSizeSlider.Location = new System.Drawing.Point(295, 128);
            this.labelStorageSizeSlider.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelStorageSizeSlider.MinimumSize = new System.Drawing.Size(45, 18);
            this.labelStorageSizeSlider.Name = "labelStorageSizeSlider";
            this.labelStorageSizeSlider.Size = new System.Drawing.Size(46, 18);
            this.labelStorageSizeSlider.TabIndex = 93;
            this.labelStorageSizeSlider.Text = "999GB";
            this.labelStorageSizeSlider.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label15.Location = new System.Drawing.Point(60, 318);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.MinimumSize = new System.Drawing.Size(100, 18);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(120, 18);
            this.label15.TabIndex = 92;
            this.label15.Text = "AKTUELLE KOSTEN";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label14.Location = new System.Drawing.Point(60, 287);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.MinimumSize = new System.Drawing.Size(100, 18);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(111, 18);
            this.label14.TabIndex = 91;
            this.label14.Text = "NEUER SPEICHER";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1TB
            // 
            this.label1TB.AutoSize = true;
            this.label1TB.BackColor = System.Drawing.Color.Transparent;
            this.label1TB.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1TB.ForeColor = System.Drawing.Color.White;
            this.label1TB.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1TB.Location = new System.Drawing.Point(71, 6);
            this.label1TB.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1TB.MinimumSize = new System.Drawing.Size(50, 18);
            this.label1TB.Name = "label1TB";
            this.label1TB.Size = new System.Drawing.Size(50, 18);
            this.label1TB.TabIndex = 90;
            this.label1TB.Text = "+1TB";
            this.label1TB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1TB.Click += new System.EventHandler(this.Select1TB_Click);
            // 
            // label500GB
            // 
            this.label500GB.AutoSize = true;
            this.label500GB.BackColor = System.Drawing.Color.Transparent;
            this.label500GB.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label500GB.ForeColor = System.Drawing.Color.White;
            this.label500GB.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label500GB.Location = new System.Drawing.Point(71, 6);
            this.label500GB.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label500GB.MinimumSize = new System.Drawing.Size(50, 18);
            this.label500GB.Name = "label500GB";
            this.label500GB.Size = new System.Drawing.Size(53, 18);
            this.label500GB.TabIndex = 89;
            this.label500GB.Text = "+500GB";
            this.label500GB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label500GB.Click += new System.EventHandler(this.Select500GB_Click);
            // 
            // label250GB
            // 
            this.label250GB.AutoSize = true;
            this.label250GB.BackColor = System.Drawing.Color.Transparent;
            this.label250GB.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label250GB.ForeColor = System.Drawing.Color.White;
            this.label250GB.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label250GB.Location = new System.Drawing.Point(71, 6);
            this.label250GB.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label250GB.MinimumSize = new System.Drawing.Size(50, 18);
            this.label250GB.Name = "label250GB";
            this.label250GB.Size = new System.Drawing.Size(53, 18);
            this.label250GB.TabIndex = 88;
            this.label250GB.Text = "+250GB";
            this.label250GB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label250GB.Click += new System.EventHandler(this.Select250GB_Click);
            // 
            // label100GB
            // 
            this.label100GB.AutoSize = true;
            this.label100GB.BackColor = System.Drawing.Color.Transparent;
            this.label100GB.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label100GB.ForeColor = System.Drawing.Color.White;
            this.label100GB.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label100GB.Location = new System.Drawing.Point(71, 6);
            this.label100GB.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label100GB.MinimumSize = new System.Drawing.Size(50, 18);
            this.label100GB.Name = "label100GB";
            this.label100GB.Size = new System.Drawing.Size(53, 18);
            this.label100GB.TabIndex = 87;
            this.label100GB.Text = "+100GB";
            this.label100GB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label100GB.Click += new System.EventHandler(this.Select100GB_Click);
            // 
            // label50GB
            // 
            this.label50GB.AutoSize = true;
            this.label50GB.BackColor = System.Drawing.Color.Transparent;
            this.label50GB.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50GB.ForeColor = System.Drawing.Color.White;
            this.label50GB.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label50GB.Location = new System.Drawing.Point(71, 6);
            this.label50GB.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label50GB.MinimumSize = new System.Drawing.Size(50, 18);
            this.label50GB.Name = "label50GB";
            this.label50GB.Size = new System.Drawing.Size(50, 18);
            this.label50GB.TabIndex = 86;
            this.label50GB.Text = "+50GB";
            this.label50GB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label50GB.Click += new System.EventHandler(this.Select50GB_Click);
            // 
            // label10GB
            // 
            this.label10GB.AutoSize = true;
            this.label10GB.BackColor = System.Drawing.Color.Transparent;
            this.label10GB.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10GB.ForeColor = System.Drawing.Color.White;
            this.label10GB.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label10GB.Location = new System.Drawing.Point(71, 6);
            this.label10GB.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10GB.MinimumSize = new System.Drawing.Size(50, 18);
            this.label10GB.Name = "label10GB";
            this.label10GB.Size = new System.Drawing.Size(50, 18);
            this.label10GB.TabIndex = 85;
            this.label10GB.Text = "+10GB";
            this.label10GB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label10GB.Click += new System.EventHandler(this.Select10GB_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(60, 98);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.MinimumSize = new System.Drawing.Size(100, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(138, 18);
            this.label7.TabIndex = 84;
            this.label7.Text = "AKUTELLER SPEICHER";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAttachDevice
            // 
            this.labelAttachDevice.AutoSize = true;
            this.labelAttachDevice.BackColor = System.Drawing.Color.White;
            this.labelAttachDevice.Font = new System.Drawing.Font("Open Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAttachDevice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(86)))), ((int)(((byte)(86)))));
            this.labelAttachDevice.Location = new System.Drawing.Point(50, 482);
            this.labelAttachDevice.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelAttachDevice.MinimumSize = new System.Drawing.Size(301, 33);
            this.labelAttachDevice.Name = "labelAttachDevice";
            this.labelAttachDevice.Size = new System.Drawing.Size(301, 33);
            this.labelAttachDevice.TabIndex = 83;
            this.labelAttachDevice.Text = "FESTPLATTE KOPPELN";
            this.labelAttachDevice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelAttachDevice.Click += new System.EventHandler(this.LabelAttachDevice_Click);
            // 
            // labelRecovery
            // 
            this.labelRecovery.AutoSize = true;
            this.labelRecovery.BackColor = System.Drawing.Color.White;
            this.labelRecovery.Font = new System.Drawing.Font("Open Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRecovery.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(86)))), ((int)(((byte)(86)))));
            this.labelRecovery.Location = new System.Drawing.Point(50, 450);
            this.labelRecovery.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelRecovery.MinimumSize = new System.Drawing.Size(301, 33);
            this.labelRecovery.Name = "labelRecovery";
            this.labelRecovery.Size = new System.Drawing.Size(301, 33);
            this.labelRecovery.TabIndex = 82;
            this.labelRecovery.Text = "WIEDERHERSTELLEN";
            this.labelRecovery.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelRecovery.Click += new System.EventHandler(this.LabelRecovery_Click);
            // 
            // pictureBox16
            // 
            this.pictureBox16.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox16.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.main_function_300x30;
            this.pictureBox16.Location = new System.Drawing.Point(50, 482);
            this.pictureBox16.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox16.Name = "pictureBox16";
            this.pictureBox16.Size = new System.Drawing.Size(301, 33);
            this.pictureBox16.TabIndex = 81;
            this.pictureBox16.TabStop = false;
            // 
            // pictureBox15
            // 
            this.pictureBox15.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox15.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.main_function_300x30;
            this.pictureBox15.Location = new System.Drawing.Point(50, 450);
            this.pictureBox15.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.Size = new System.Drawing.Size(301, 33);
            this.pictureBox15.TabIndex = 80;
            this.pictureBox15.TabStop = false;
            // 
            // labelBackupInterval
            // 
            this.labelBackupInterval.AutoSize = true;
            this.labelBackupInterval.BackColor = System.Drawing.Color.White;
            this.labelBackupInterval.Font = new System.Drawing.Font("Open Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBackupInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(86)))), ((int)(((byte)(86)))));
            this.labelBackupInterval.Location = new System.Drawing.Point(50, 418);
            this.labelBackupInterval.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelBackupInterval.MinimumSize = new System.Drawing.Size(301, 33);
            this.labelBackupInterval.Name = "labelBackupInterval";
            this.labelBackupInterval.Size = new System.Drawing.Size(301, 33);
            this.labelBackupInterval.TabIndex = 79;
            this.labelBackupInterval.Text = "BACKUP INTERVALL";
            this.labelBackupInterval.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelBackupInterval.Click += new System.EventHandler(this.LabelBackupInterval_Click);
            // 
            // pictureBox14
            // 
            this.pictureBox14.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox14.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.main_function_300x30;
            this.pictureBox14.Location = new System.Drawing.Point(50, 418);
            this.pictureBox14.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox14.Name = "pictureBox14";
            this.pictureBox14.Size = new System.Drawing.Size(301, 33);
            this.pictureBox14.TabIndex = 78;
            this.pictureBox14.TabStop = false;
            // 
            // labelBuy
            // 
            this.labelBuy.AutoSize = true;
            this.labelBuy.BackColor = System.Drawing.Color.White;
            this.labelBuy.Font = new System.Drawing.Font("Open Sans", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBuy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(86)))), ((int)(((byte)(86)))));
            this.labelBuy.Location = new System.Drawing.Point(150, 371);
            this.labelBuy.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelBuy.MinimumSize = new System.Drawing.Size(100, 22);
            this.labelBuy.Name = "labelBuy";
            this.labelBuy.Size = new System.Drawing.Size(100, 22);
            this.labelBuy.TabIndex = 76;
            this.labelBuy.Text = "KAUFEN";
            this.labelBuy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelBuy.Click += new System.EventHandler(this.LabelBuy_Click);
            // 
            // pictureBoxBuy
            // 
            this.pictureBoxBuy.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxBuy.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Function_Button_146x22;
            this.pictureBoxBuy.Location = new System.Drawing.Point(127, 371);
            this.pictureBoxBuy.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxBuy.Name = "pictureBoxBuy";
            this.pictureBoxBuy.Size = new System.Drawing.Size(146, 22);
            this.pictureBoxBuy.TabIndex = 74;
            this.pictureBoxBuy.TabStop = false;
            this.pictureBoxBuy.Click += new System.EventHandler(this.LabelBuy_Click);
            // 
            // pictureBox11
            // 
            this.pictureBox11.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox11.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.view258x30start49x307;
            this.pictureBox11.Location = new System.Drawing.Point(49, 312);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(258, 30);
            this.pictureBox11.TabIndex = 73;
            this.pictureBox11.TabStop = false;
            // 
            // pictureBox10
            // 
            this.pictureBox10.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox10.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.view258x30start49x307;
            this.pictureBox10.Location = new System.Drawing.Point(49, 281);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(258, 30);
            this.pictureBox10.TabIndex = 72;
            this.pictureBox10.TabStop = false;
            // 
            // pictureBox1TB
            // 
            this.pictureBox1TB.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1TB.Controls.Add(this.label1TB);
            this.pictureBox1TB.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Add135x30start49x197_start217x197;
            this.pictureBox1TB.Location = new System.Drawing.Point(217, 233);
            this.pictureBox1TB.Name = "pictureBox1TB";
            this.pictureBox1TB.Size = new System.Drawing.Size(135, 30);
            this.pictureBox1TB.TabIndex = 71;
            this.pictureBox1TB.TabStop = false;
            this.pictureBox1TB.Click += new System.EventHandler(this.Select1TB_Click);
            // 
            // pictureBox100GB
            // 
            this.pictureBox100GB.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox100GB.Controls.Add(this.label100GB);
            this.pictureBox100GB.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Add135x30start49x197_start217x197;
            this.pictureBox100GB.Location = new System.Drawing.Point(49, 233);
            this.pictureBox100GB.Name = "pictureBox100GB";
            this.pictureBox100GB.Size = new System.Drawing.Size(135, 30);
            this.pictureBox100GB.TabIndex = 70;
            this.pictureBox100GB.TabStop = false;
            this.pictureBox100GB.Click += new System.EventHandler(this.Select100GB_Click);
            // 
            // pictureBox500GB
            // 
            this.pictureBox500GB.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox500GB.Controls.Add(this.label500GB);
            this.pictureBox500GB.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Add135x30start49x197_start217x197;
            this.pictureBox500GB.Location = new System.Drawing.Point(217, 202);
            this.pictureBox500GB.Name = "pictureBox500GB";
            this.pictureBox500GB.Size = new System.Drawing.Size(135, 30);
            this.pictureBox500GB.TabIndex = 69;
            this.pictureBox500GB.TabStop = false;
            this.pictureBox500GB.Click += new System.EventHandler(this.Select500GB_Click);
            // 
            // pictureBox50GB
            // 
            this.pictureBox50GB.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox50GB.Controls.Add(this.label50GB);
            this.pictureBox50GB.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Add135x30start49x197_start217x197;
            this.pictureBox50GB.Location = new System.Drawing.Point(49, 202);
            this.pictureBox50GB.Name = "pictureBox50GB";
            this.pictureBox50GB.Size = new System.Drawing.Size(135, 30);
            this.pictureBox50GB.TabIndex = 68;
            this.pictureBox50GB.TabStop = false;
            this.pictureBox50GB.Click += new System.EventHandler(this.Select50GB_Click);
            // 
            // pictureBox250GB
            // 
            this.pictureBox250GB.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox250GB.Controls.Add(this.label250GB);
            this.pictureBox250GB.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Add135x30start49x197_start217x197;
            this.pictureBox250GB.Location = new System.Drawing.Point(217, 171);
            this.pictureBox250GB.Name = "pictureBox250GB";
            this.pictureBox250GB.Size = new System.Drawing.Size(135, 30);
            this.pictureBox250GB.TabIndex = 67;
            this.pictureBox250GB.TabStop = false;
            this.pictureBox250GB.Click += new System.EventHandler(this.Select250GB_Click);
            // 
            // pictureBox10GB
            // 
            this.pictureBox10GB.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox10GB.Controls.Add(this.label10GB);
            this.pictureBox10GB.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Add135x30start49x197_start217x197;
            this.pictureBox10GB.Location = new System.Drawing.Point(49, 171);
            this.pictureBox10GB.Name = "pictureBox10GB";
            this.pictureBox10GB.Size = new System.Drawing.Size(135, 30);
            this.pictureBox10GB.TabIndex = 66;
            this.pictureBox10GB.TabStop = false;
            this.pictureBox10GB.Click += new System.EventHandler(this.Select10GB_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Controls.Add(this.pictureBoxSliderButton);
            this.pictureBox3.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.slider_302x30start49x148;
            this.pictureBox3.Location = new System.Drawing.Point(49, 122);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(302, 30);
            this.pictureBox3.TabIndex = 65;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBoxSliderButton
            // 
            this.pictureBoxSliderButton.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.slider_knopf_12x12;
            this.pictureBoxSliderButton.Location = new System.Drawing.Point(6, 9);
            this.pictureBoxSliderButton.Name = "pictureBoxSliderButton";
            this.pictureBoxSliderButton.Size = new System.Drawing.Size(12, 12);
            this.pictureBoxSliderButton.TabIndex = 100;
            this.pictureBoxSliderButton.TabStop = false;
            this.pictureBoxSliderButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PictureBoxSliderButton_MouseMove);
            this.pictureBoxSliderButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PictureBoxSliderButton_MouseUp);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.aktuell_302x30start49x118;
            this.pictureBox2.Location = new System.Drawing.Point(49, 92);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(302, 30);
            this.pictureBox2.TabIndex = 63;
            this.pictureBox2.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Open Sans", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(48, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(258, 33);
            this.label6.TabIndex = 64;
            this.label6.Text = "SPEICHER ERWEITERN";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxConfiguration
            // 
            this.pictureBoxConfiguration.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxConfiguration.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Menu28x28_359x38;
            this.pictureBoxConfiguration.Location = new System.Drawing.Point(359, 12);
            this.pictureBoxConfiguration.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxConfiguration.Name = "pictureBoxConfiguration";
            this.pictureBoxConfiguration.Size = new System.Drawing.Size(28, 28);
            this.pictureBoxConfiguration.TabIndex = 98;
            this.pictureBoxConfiguration.TabStop = false;
            this.pictureBoxConfiguration.Click += new System.EventHandler(this.PictureBoxConfiguration_Click);
            // 
            // pictureBoxBack
            // 
            this.pictureBoxBack.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxBack.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Back28x28;
            this.pictureBoxBack.Location = new System.Drawing.Point(15, 12);
            this.pictureBoxBack.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxBack.Name = "pictureBoxBack";
            this.pictureBoxBack.Size = new System.Drawing.Size(28, 28);
            this.pictureBoxBack.TabIndex = 99;
            this.pictureBoxBack.TabStop = false;
            this.pictureBoxBack.Click += new System.EventHandler(this.PictureBoxBack_Click);
            // 
            // UpgradeView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pictureBoxBack);
            this.Controls.Add(this.pictureBoxConfiguration);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.labelNewMonthlyCost);
            this.Controls.Add(this.labelNewStorageSize);
            this.Controls.Add(this.labelCurrentStorageSize);
            this.Controls.Add(this.labelStorageSizeSlider);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.labelAttachDevice);
            this.Controls.Add(this.labelRecovery);
            this.Controls.Add(this.pictureBox16);
            this.Controls.Add(this.pictureBox15);
            this.Controls.Add(this.labelBackupInterval);
            this.Controls.Add(this.pictureBox14);
            this.Controls.Add(this.labelBuy);
            this.Controls.Add(this.pictureBoxBuy);
            this.Controls.Add(this.pictureBox11);
            this.Controls.Add(this.pictureBox10);
            this.Controls.Add(this.pictureBox1TB);
            this.Controls.Add(this.pictureBox100GB);
            this.Controls.Add(this.pictureBox500GB);
            this.Controls.Add(this.pictureBox50GB);
            this.Controls.Add(this.pictureBox250GB);
            this.Controls.Add(this.pictureBox10GB);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label6);
            this.Name = "UpgradeView";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1TB)).EndInit();
            this.pictureBox1TB.ResumeLayout(false);
            this.pictureBox1TB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox100GB)).EndInit();
            this.pictureBox100GB.ResumeLayout(false);
            this.pictureBox100GB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox500GB)).EndInit();
            this.pictureBox500GB.ResumeLayout(false);
            this.pictureBox500GB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox50GB)).EndInit();
            this.pictureBox50GB.ResumeLayout(false);
            this.pictureBox50GB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox250GB)).EndInit();
            this.pictureBox250GB.ResumeLayout(false);
            this.pictureBox250GB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10GB)).EndInit();
            this.pictureBox10GB.ResumeLayout(false);
            this.pictureBox10GB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pictureBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSliderButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxConfiguration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBack)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label labelNewMonthlyCost;
        private System.Windows.Forms.Label labelNewStorageSize;
        private System.Windows.Forms.Label labelCurrentStorageSize;
        private System.Windows.Forms.Label labelStorageSizeSlider;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label1TB;
        private System.Windows.Forms.Label label500GB;
        private System.Windows.Forms.Label label250GB;
        private System.Windows.Forms.Label label100GB;
        private System.Windows.Forms.Label label50GB;
        private System.Windows.Forms.Label label10GB;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label labelAttachDevice;
        private System.Windows.Forms.Label labelRecovery;
        private System.Windows.Forms.PictureBox pictureBox16;
        private System.Windows.Forms.PictureBox pictureBox15;
        private System.Windows.Forms.Label labelBackupInterval;
        private System.Windows.Forms.PictureBox pictureBox14;
        private System.Windows.Forms.Label labelBuy;
        private System.Windows.Forms.PictureBox pictureBoxBuy;
        private System.Windows.Forms.PictureBox pictureBox11;
        private System.Windows.Forms.PictureBox pictureBox10;
        private System.Windows.Forms.PictureBox pictureBox1TB;
        private System.Windows.Forms.PictureBox pictureBox100GB;
        private System.Windows.Forms.PictureBox pictureBox500GB;
        private System.Windows.Forms.PictureBox pictureBox50GB;
        private System.Windows.Forms.PictureBox pictureBox250GB;
        private System.Windows.Forms.PictureBox pictureBox10GB;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pictureBoxConfiguration;
        private System.Windows.Forms.PictureBox pictureBoxBack;
        private System.Windows.Forms.PictureBox pictureBoxSliderButton;
    }
}
