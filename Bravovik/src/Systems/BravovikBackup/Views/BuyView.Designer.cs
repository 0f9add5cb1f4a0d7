namespace Bravovik.Systems.BravovikBackup.Views
{
    partial class BuyView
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
            this.label6 = new System.Windows.Forms.Label();
            this.labelBuy = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.countryTextBox = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.firstNameTextBox = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikTextBox();
            this.companyTextBox = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikTextBox();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.labelNetPrice = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.streetNumberTextBox = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikTextBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.streetTextBox = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikTextBox();
            this.pictureBox11 = new System.Windows.Forms.PictureBox();
            this.cityTextBox = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikTextBox();
            this.pictureBox12 = new System.Windows.Forms.PictureBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.postalCodeTextBox = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikTextBox();
            this.lastNameTextBox = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikTextBox();
            this.labelPaymentInterval = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.labelAbonnement = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.incompleteInputLabel = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.emailTextBox = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Open Sans", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(43, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(220, 41);
            this.label6.TabIndex = 42;
            this.label6.Text = "KONTODATEN";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelBuy
            // 
            this.labelBuy.AutoSize = true;
            this.labelBuy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelBuy.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBuy.ForeColor = System.Drawing.Color.White;
            this.labelBuy.Location = new System.Drawing.Point(50, 482);
            this.labelBuy.MinimumSize = new System.Drawing.Size(301, 33);
            this.labelBuy.Name = "labelBuy";
            this.labelBuy.Size = new System.Drawing.Size(301, 33);            
            this.labelBuy.TabIndex = 55;
            this.labelBuy.Text = "WEITER";
            this.labelBuy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelBuy.Click += new System.EventHandler(this.LabelBuy_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.aktuell_302x30start49x118;
            this.pictureBox1.Location = new System.Drawing.Point(49, 118);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(302, 30);
            this.pictureBox1.TabIndex = 56;
            this.pictureBox1.TabStop = false;
            // 
            // countryTextBox
            // 
            this.countryTextBox.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.countryTextBox.ForeColor = System.Drawing.Color.Transparent;
            this.countryTextBox.Location = new System.Drawing.Point(46, 394);
            this.countryTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.countryTextBox.Name = "countryTextBox";
            this.countryTextBox.Size = new System.Drawing.Size(300, 30);
            this.countryTextBox.TabIndex = 116;
            this.countryTextBox.Text = "Deutschland";
            this.countryTextBox.TextChanged += new System.EventHandler(this.CountryTextBox_TextChanged);
            // 
            // firstNameTextBox
            // 
            this.firstNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.firstNameTextBox.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.firstNameTextBox.ForeColor = System.Drawing.Color.Transparent;
            this.firstNameTextBox.Location = new System.Drawing.Point(50, 271);
            this.firstNameTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.firstNameTextBox.Multiline = false;
            this.firstNameTextBox.Name = "firstNameTextBox";
            this.firstNameTextBox.Size = new System.Drawing.Size(140, 30);
            this.firstNameTextBox.TabIndex = 63;
            this.firstNameTextBox.Text = "VORNAME";
            this.firstNameTextBox.TextChanged += new System.EventHandler(this.FirstNameTextBox_TextChanged);
            // 
            // companyTextBox
            // 
            this.companyTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.companyTextBox.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.companyTextBox.ForeColor = System.Drawing.Color.Transparent;
            this.companyTextBox.Location = new System.Drawing.Point(50, 230);
            this.companyTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.companyTextBox.Multiline = false;
            this.companyTextBox.Name = "companyTextBox";
            this.companyTextBox.Size = new System.Drawing.Size(300, 30);
            this.companyTextBox.TabIndex = 62;
            this.companyTextBox.Text = "FIRMA";
            this.companyTextBox.TextChanged += new System.EventHandler(this.CompanyTextBox_TextChanged);
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox8.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Text_Input300x40start50x251;
            this.pictureBox8.Location = new System.Drawing.Point(50, 386);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(300, 40);
            this.pictureBox8.TabIndex = 61;
            this.pictureBox8.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Text_Input300x40start50x251;
            this.pictureBox3.Location = new System.Drawing.Point(50, 263);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(140, 40);
            this.pictureBox3.TabIndex = 58;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox4.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Text_Input300x40start50x251;
            this.pictureBox4.Location = new System.Drawing.Point(50, 222);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(300, 40);
            this.pictureBox4.TabIndex = 57;
            this.pictureBox4.TabStop = false;
            // 
            // labelNetPrice
            // 
            this.labelNetPrice.BackColor = System.Drawing.Color.Transparent;
            this.labelNetPrice.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNetPrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.labelNetPrice.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelNetPrice.Location = new System.Drawing.Point(279, 124);
            this.labelNetPrice.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelNetPrice.MinimumSize = new System.Drawing.Size(45, 18);
            this.labelNetPrice.Name = "labelNetPrice";
            this.labelNetPrice.Size = new System.Drawing.Size(69, 18);
            this.labelNetPrice.TabIndex = 101;
            this.labelNetPrice.Text = "14,99 €";
            this.labelNetPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBox10
            // 
            this.pictureBox10.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox10.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Text_Input300x40start50x251;
            this.pictureBox10.Location = new System.Drawing.Point(210, 263);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(140, 40);
            this.pictureBox10.TabIndex = 106;
            this.pictureBox10.TabStop = false;
            // 
            // streetNumberTextBox
            // 
            this.streetNumberTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.streetNumberTextBox.Font = new System.Drawing.Font("Open Sans", 12F);
            this.streetNumberTextBox.ForeColor = System.Drawing.Color.Transparent;
            this.streetNumberTextBox.Location = new System.Drawing.Point(280, 312);
            this.streetNumberTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.streetNumberTextBox.Multiline = false;
            this.streetNumberTextBox.Name = "streetNumberTextBox";
            this.streetNumberTextBox.Size = new System.Drawing.Size(70, 30);
            this.streetNumberTextBox.TabIndex = 111;
            this.streetNumberTextBox.Text = "NR";
            this.streetNumberTextBox.TextChanged += new System.EventHandler(this.StreetNumberTextBox_TextChanged);
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox5.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Text_Input300x40start50x251;
            this.pictureBox5.Location = new System.Drawing.Point(280, 304);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(70, 40);
            this.pictureBox5.TabIndex = 110;
            this.pictureBox5.TabStop = false;
            // 
            // streetTextBox
            // 
            this.streetTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.streetTextBox.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.streetTextBox.ForeColor = System.Drawing.Color.Transparent;
            this.streetTextBox.Location = new System.Drawing.Point(50, 312);
            this.streetTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.streetTextBox.Multiline = false;
            this.streetTextBox.Name = "streetTextBox";
            this.streetTextBox.Size = new System.Drawing.Size(210, 30);
            this.streetTextBox.TabIndex = 109;
            this.streetTextBox.Text = "STRASSE";
            this.streetTextBox.TextChanged += new System.EventHandler(this.StreetTextBox_TextChanged);
            // 
            // pictureBox11
            // 
            this.pictureBox11.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox11.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Text_Input300x40start50x251;
            this.pictureBox11.Location = new System.Drawing.Point(50, 304);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(210, 40);
            this.pictureBox11.TabIndex = 108;
            this.pictureBox11.TabStop = false;
            // 
            // cityTextBox
            // 
            this.cityTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cityTextBox.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cityTextBox.ForeColor = System.Drawing.Color.Transparent;
            this.cityTextBox.Location = new System.Drawing.Point(50, 353);
            this.cityTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.cityTextBox.Multiline = false;
            this.cityTextBox.Name = "cityTextBox";
            this.cityTextBox.Size = new System.Drawing.Size(210, 30);
            this.cityTextBox.TabIndex = 113;
            this.cityTextBox.Text = "ORT";
            this.cityTextBox.TextChanged += new System.EventHandler(this.CityTextBox_TextChanged);
            // 
            // pictureBox12
            // 
            this.pictureBox12.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox12.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Text_Input300x40start50x251;
            this.pictureBox12.Location = new System.Drawing.Point(50, 345);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(210, 40);
            this.pictureBox12.TabIndex = 112;
            this.pictureBox12.TabStop = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox7.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Text_Input300x40start50x251;
            this.pictureBox7.Location = new System.Drawing.Point(280, 345);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(70, 40);
            this.pictureBox7.TabIndex = 114;
            this.pictureBox7.TabStop = false;
            // 
            // postalCodeTextBox
            // 
            this.postalCodeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.postalCodeTextBox.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.postalCodeTextBox.ForeColor = System.Drawing.Color.Transparent;
            this.postalCodeTextBox.Location = new System.Drawing.Point(280, 353);
            this.postalCodeTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.postalCodeTextBox.Multiline = false;
            this.postalCodeTextBox.Name = "postalCodeTextBox";
            this.postalCodeTextBox.Size = new System.Drawing.Size(70, 30);
            this.postalCodeTextBox.TabIndex = 115;
            this.postalCodeTextBox.Text = "PLZ";
            this.postalCodeTextBox.TextChanged += new System.EventHandler(this.PostalCodeTextBox_TextChanged);
            // 
            // lastNameTextBox
            // 
            this.lastNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lastNameTextBox.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lastNameTextBox.ForeColor = System.Drawing.Color.Transparent;
            this.lastNameTextBox.Location = new System.Drawing.Point(210, 271);
            this.lastNameTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.lastNameTextBox.Multiline = false;
            this.lastNameTextBox.Name = "lastNameTextBox";
            this.lastNameTextBox.Size = new System.Drawing.Size(140, 30);
            this.lastNameTextBox.TabIndex = 66;
            this.lastNameTextBox.Text = "NACHNAME";
            this.lastNameTextBox.TextChanged += new System.EventHandler(this.LastNameTextBox_TextChanged);
            // 
            // labelPaymentInterval
            // 
            this.labelPaymentInterval.Font = new System.Drawing.Font("Open Sans", 9.75F);
            this.labelPaymentInterval.ForeColor = System.Drawing.Color.White;
            this.labelPaymentInterval.Location = new System.Drawing.Point(55, 124);
            this.labelPaymentInterval.Name = "labelPaymentInterval";
            this.labelPaymentInterval.Size = new System.Drawing.Size(182, 23);
            this.labelPaymentInterval.TabIndex = 117;
            this.labelPaymentInterval.Text = "BETRAG MONATLICH";
            // 
            // labelAbonnement
            // 
            this.labelAbonnement.Font = new System.Drawing.Font("Open Sans", 9.75F);
            this.labelAbonnement.ForeColor = System.Drawing.Color.White;
            this.labelAbonnement.Location = new System.Drawing.Point(55, 95);
            this.labelAbonnement.Name = "labelAbonnement";
            this.labelAbonnement.Size = new System.Drawing.Size(255, 23);
            this.labelAbonnement.TabIndex = 117;
            this.labelAbonnement.Text = "MONATLICHES ABONNEMENT";
            // 
            // incompleteInputLabel
            // 
            this.incompleteInputLabel.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.incompleteInputLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(202)))), ((int)(((byte)(42)))));
            this.incompleteInputLabel.Location = new System.Drawing.Point(54, 443);
            this.incompleteInputLabel.Margin = new System.Windows.Forms.Padding(0);
            this.incompleteInputLabel.Name = "incompleteInputLabel";
            this.incompleteInputLabel.Size = new System.Drawing.Size(292, 22);
            this.incompleteInputLabel.TabIndex = 118;
            this.incompleteInputLabel.Text = "EINGABEN UNVOLLSTÄNDIG";
            this.incompleteInputLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.incompleteInputLabel.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Text_Input300x40start50x251;
            this.pictureBox2.Location = new System.Drawing.Point(50, 181);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(300, 40);
            this.pictureBox2.TabIndex = 57;
            this.pictureBox2.TabStop = false;
            // 
            // emailTextBox
            // 
            this.emailTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.emailTextBox.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emailTextBox.ForeColor = System.Drawing.Color.Transparent;
            this.emailTextBox.Location = new System.Drawing.Point(50, 189);
            this.emailTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.emailTextBox.Multiline = false;
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Size = new System.Drawing.Size(300, 30);
            this.emailTextBox.TabIndex = 119;
            this.emailTextBox.Text = "EMAIL";
            this.emailTextBox.TextChanged += new System.EventHandler(this.EmailTextBox_TextChanged);
            // 
            // BuyView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.emailTextBox);
            this.Controls.Add(this.incompleteInputLabel);
            this.Controls.Add(this.labelAbonnement);
            this.Controls.Add(this.labelPaymentInterval);
            this.Controls.Add(this.postalCodeTextBox);
            this.Controls.Add(this.pictureBox7);
            this.Controls.Add(this.cityTextBox);
            this.Controls.Add(this.pictureBox12);
            this.Controls.Add(this.streetNumberTextBox);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.streetTextBox);
            this.Controls.Add(this.pictureBox11);
            this.Controls.Add(this.lastNameTextBox);
            this.Controls.Add(this.pictureBox10);
            this.Controls.Add(this.labelNetPrice);
            this.Controls.Add(this.countryTextBox);
            this.Controls.Add(this.firstNameTextBox);
            this.Controls.Add(this.companyTextBox);
            this.Controls.Add(this.pictureBox8);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelBuy);
            this.Controls.Add(this.label6);
            this.Name = "BuyView";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label6;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn labelBuy;
        private System.Windows.Forms.PictureBox pictureBox1;        
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel countryTextBox;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikTextBox firstNameTextBox;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikTextBox companyTextBox;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel labelNetPrice;
        private System.Windows.Forms.PictureBox pictureBox10;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikTextBox streetNumberTextBox;
        private System.Windows.Forms.PictureBox pictureBox5;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikTextBox streetTextBox;
        private System.Windows.Forms.PictureBox pictureBox11;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikTextBox cityTextBox;
        private System.Windows.Forms.PictureBox pictureBox12;
        private System.Windows.Forms.PictureBox pictureBox7;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikTextBox postalCodeTextBox;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikTextBox lastNameTextBox;        
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel labelPaymentInterval;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel labelAbonnement;
        private System.Windows.Forms.Label incompleteInputLabel;
        private System.Windows.Forms.PictureBox pictureBox2;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikTextBox emailTextBox;
    }
}
