/*
 * Shows the login form, prefilled with the email kept in SessionData and, once, with a message
 * left in errorMessage. The login button copies both inputs into SessionData.email and
 * TempData.password. It then hands only the error label to ErrorView.DoLogin, which reports there.
 * The register button opens the registration view.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bravovik.Shared.ServerApi.Structures;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.Systems.BravovikBackup.Properties;
using Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls;

namespace Bravovik.Systems.BravovikBackup.Views
{
    /// <summary>
    /// Email and password in, login through the same code as the error view's retry.
    /// </summary>
    public class LoginView : TemplateView
    {
        /// <summary>
        /// Set before opening this view to show a message once, e.g. after a failed login.
        /// </summary>
        public static string errorMessage = "";
        /// <summary>
        /// The constructor reads and clears this flag, so a message set with it shows on the next
        /// opening only and later openings start with an empty label.
        /// </summary>
        public static bool showErrorMessage = false;

        const string emailPlaceholder = "EMAIL";
        const string passwordPlaceholder = "PASSWORT";

        private IContainer components;
        private PictureBox pictureBoxLogo;
        private PictureBox pictureBoxEmail;
        private PictureBox pictureBoxPassword;
        private BravovikTextBox emailTextBox;
        private BravovikPasswordBox passwordTextBox;
        private Label labelErrorMessage;
        private BravovikCombiBtn labelLogin;
        private BravovikCombiBtn labelRegister;

        public LoginView()
        {
            InitializeComponent();
            backTarget = ViewEnum.none;
            showConfiguration = false;
            showHome = false;
            showHelp = false;
            backToLastView = false;

            labelLogin.SetBigDefaultBtn(Resources.ResourceManager);
            labelRegister.SetBigDefaultBtn(Resources.ResourceManager);

            // Null leaves the placeholder. Any address typed at a login attempt is stored in
            // SessionData and reappears here when the view is built again.
            if (SessionData.email != null)
            {
                emailTextBox.PrefillValue(SessionData.email, emailPlaceholder);
            }
            if (showErrorMessage)
            {
                labelErrorMessage.Text = errorMessage;
                showErrorMessage = false;
            }

            GeneralPage.LayoutResumer();
        }

        private void LabelLogin_Click(object sender, EventArgs e)
        {
            // Clears the previous message so only the outcome of this attempt is shown.
            labelErrorMessage.Text = "";
            // DoLogin gets nothing but the label, so the inputs must be stored before the call.
            SessionData.email = emailTextBox.Text;
            TempData.password = passwordTextBox.Text;
            ErrorView.DoLogin(labelErrorMessage);
        }

        private void LabelRegister_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.register);
        }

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
            this.pictureBoxLogo = new PictureBox();
            this.pictureBoxEmail = new PictureBox();
            this.pictureBoxPassword = new PictureBox();
            this.emailTextBox = new BravovikTextBox();
            this.passwordTextBox = new BravovikPasswordBox();
            this.labelErrorMessage = new Label();
            this.labelLogin = new BravovikCombiBtn();
            this.labelRegister = new BravovikCombiBtn();
            ((ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxEmail)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxPassword)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.BackColor = Color.Transparent;
            this.pictureBoxLogo.Image = Resources.SENGIUPLOGO_140x140;
            this.pictureBoxLogo.Location = new Point(130, 46);
            this.pictureBoxLogo.Margin = new Padding(0);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new Size(140, 140);
            this.pictureBoxLogo.TabStop = false;
            // 
            // emailTextBox
            // 
            this.emailTextBox.BorderStyle = BorderStyle.None;
            this.emailTextBox.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.emailTextBox.ForeColor = Color.Transparent;
            this.emailTextBox.Location = new Point(50, 274);
            this.emailTextBox.Margin = new Padding(0);
            this.emailTextBox.Multiline = false;
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Size = new Size(301, 33);
            this.emailTextBox.TabIndex = 1;
            this.emailTextBox.Text = emailPlaceholder;
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.BorderStyle = BorderStyle.None;
            this.passwordTextBox.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.passwordTextBox.ForeColor = Color.Transparent;
            this.passwordTextBox.Location = new Point(50, 315);
            this.passwordTextBox.Margin = new Padding(0);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new Size(301, 33);
            this.passwordTextBox.TabIndex = 2;
            this.passwordTextBox.Text = passwordPlaceholder;
            // 
            // pictureBoxEmail
            // 
            this.pictureBoxEmail.BackColor = Color.Transparent;
            this.pictureBoxEmail.Image = Resources.Text_Input300x40start50x251;
            this.pictureBoxEmail.Location = new Point(50, 266);
            this.pictureBoxEmail.Name = "pictureBoxEmail";
            this.pictureBoxEmail.Size = new Size(300, 40);
            this.pictureBoxEmail.TabStop = false;
            // 
            // pictureBoxPassword
            // 
            this.pictureBoxPassword.BackColor = Color.Transparent;
            this.pictureBoxPassword.Image = Resources.Text_Input300x40start50x251;
            this.pictureBoxPassword.Location = new Point(50, 307);
            this.pictureBoxPassword.Name = "pictureBoxPassword";
            this.pictureBoxPassword.Size = new Size(300, 40);
            this.pictureBoxPassword.TabStop = false;
            // 
            // labelErrorMessage
            // 
            this.labelErrorMessage.BackColor = Color.Transparent;
            this.labelErrorMessage.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelErrorMessage.ForeColor = Color.White;
            this.labelErrorMessage.Location = new Point(50, 358);
            this.labelErrorMessage.Name = "labelErrorMessage";
            this.labelErrorMessage.Size = new Size(301, 70);
            this.labelErrorMessage.Text = "";
            this.labelErrorMessage.TextAlign = ContentAlignment.TopCenter;
            // 
            // labelRegister
            // 
            this.labelRegister.AutoSize = true;
            this.labelRegister.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelRegister.ForeColor = Color.FromArgb(255, 255, 255);
            this.labelRegister.Location = new Point(50, 441);
            this.labelRegister.MinimumSize = new Size(301, 33);
            this.labelRegister.Name = "labelRegister";
            this.labelRegister.Size = new Size(301, 33);
            this.labelRegister.TabIndex = 4;
            this.labelRegister.Text = "REGISTRIEREN";
            this.labelRegister.TextAlign = ContentAlignment.MiddleCenter;
            this.labelRegister.Click += new EventHandler(this.LabelRegister_Click);
            // 
            // labelLogin
            // 
            this.labelLogin.AutoSize = true;
            this.labelLogin.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelLogin.ForeColor = Color.FromArgb(255, 255, 255);
            this.labelLogin.Location = new Point(50, 482);
            this.labelLogin.MinimumSize = new Size(301, 33);
            this.labelLogin.Name = "labelLogin";
            this.labelLogin.Size = new Size(301, 33);
            this.labelLogin.TabIndex = 3;
            this.labelLogin.Text = "LOGIN";
            this.labelLogin.TextAlign = ContentAlignment.MiddleCenter;
            this.labelLogin.Click += new EventHandler(this.LabelLogin_Click);
            // 
            // LoginView
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.emailTextBox);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.pictureBoxEmail);
            this.Controls.Add(this.pictureBoxPassword);
            this.Controls.Add(this.labelErrorMessage);
            this.Controls.Add(this.labelRegister);
            this.Controls.Add(this.labelLogin);
            this.Controls.Add(this.pictureBoxLogo);
            this.Name = "LoginView";
            ((ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            ((ISupportInitialize)(this.pictureBoxEmail)).EndInit();
            ((ISupportInitialize)(this.pictureBoxPassword)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
