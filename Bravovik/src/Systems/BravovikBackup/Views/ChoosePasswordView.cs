/*
 * Handles the registration's password step: it stores the typed password in CompanyData.userData
 * and sends the registration synchronously on the UI thread behind the loading indicator. Success
 * opens SaveRootKeyView, and a refused registration shows a message in place. A lost connection
 * opens the error view with a retrying callback, and an unexpected server error opens it with no
 * callback.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bravovik.Shared.Core.ErrorManagement;
using Bravovik.Shared.Core.Statics;
using Bravovik.Shared.ServerApi.Exceptions;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.Systems.BravovikBackup.Properties;
using Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls;

namespace Bravovik.Systems.BravovikBackup.Views
{
    /// <summary>
    /// ViewEnum.choosePassword: the last step of RegisterView. Takes the password and registers
    /// with the data RegisterView left in CompanyData, the same way ErrorView's retry does; then
    /// the new root keys can be saved (SaveRootKeyView, which leads to the welcome view).
    /// </summary>
    public class ChoosePasswordView : TemplateView
    {
        /// <summary>
        /// Initial text of the password box.
        /// </summary>
        const string passwordPlaceholder = "PASSWORT";

        private IContainer components;
        private PictureBox pictureBoxLogo;
        private PictureBox pictureBoxPassword;
        private BravovikPasswordBox passwordTextBox;
        private Label labelErrorMessage;
        private BravovikCombiBtn labelRegister;

        /// <summary>
        /// Back always returns to the registration form, and configuration, home and help stay
        /// hidden.
        /// </summary>
        public ChoosePasswordView()
        {
            InitializeComponent();
            backTarget = ViewEnum.register;
            showConfiguration = false;
            showHome = false;
            showHelp = false;
            backToLastView = false;

            labelRegister.SetBigDefaultBtn(Resources.ResourceManager);

            // Last step, as GeneralPage requires: it shows this view and resumes the window's
            // layout.
            GeneralPage.LayoutResumer();
        }

        private void LabelRegister_Click(object sender, EventArgs e)
        {
            // The click does nothing while the box is not in password mode or is empty.
            if (!passwordTextBox.showAsPassword || passwordTextBox.Text == "")
                return;
            labelErrorMessage.Text = "";
            // Stored before the call because ResendRegistration reads the registration data from
            // CompanyData.
            CompanyData.userData.password = passwordTextBox.Text;
            GeneralPage.ShowLoadingIndicator();
            try
            {
                // True opens the root-key step; false keeps this view open with the message so the
                // user can try again.
                if (ErrorView.ResendRegistration())
                    GeneralPage.OpenNewView(ViewEnum.saveRootKey);
                else
                    labelErrorMessage.Text = "DIE REGISTRIERUNG IST FEHLGESCHLAGEN. IST DIESE EMAIL SCHON REGISTRIERT?";
            }
            catch (NoInternetConnectionException exc)
            {
                // The error view retries the registration every 15 seconds.
                BravovikClassStatics.errorController.Add(new ErrorData()
                {
                    code = exc.HResult,
                    function = CallbackFunctionsEnum.NoInternetRegister,
                    flags = ErrorFlags.NoInternet,
                    level = ErrorLevel.Error,
                    displayMessage = exc.DisplayMessage,
                    reportMessage = exc.Message,
                    stackTrace = exc.StackTrace,
                    innerException = exc.InnerException
                });
                GeneralPage.OpenNewView(ViewEnum.error);
            }
            catch (UnexpectedServerErrorException exc)
            {
                // CallbackFunctionsEnum.None gives the error view no retry; the report text names
                // the failed call.
                BravovikClassStatics.errorController.Add(new ErrorData()
                {
                    code = exc.HResult,
                    function = CallbackFunctionsEnum.None,
                    level = ErrorLevel.Error,
                    displayMessage = exc.DisplayMessage,
                    reportMessage = "Aufgerufene Funktion: Register\n\n" + exc.Message,
                    stackTrace = exc.StackTrace,
                    innerException = exc.InnerException
                });
                GeneralPage.OpenNewView(ViewEnum.error);
            }
            finally
            {
                // Runs on every path, including after OpenNewView has already replaced and
                // disposed this view.
                GeneralPage.HideLoadingIndicator();
            }
        }

        /// <summary>
        /// Disposes the designer container, if there is one, before the base disposal.
        /// </summary>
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
            this.pictureBoxPassword = new PictureBox();
            this.passwordTextBox = new BravovikPasswordBox();
            this.labelErrorMessage = new Label();
            this.labelRegister = new BravovikCombiBtn();
            ((ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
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
            // passwordTextBox
            // 
            this.passwordTextBox.BorderStyle = BorderStyle.None;
            this.passwordTextBox.Font = new Font("Open Sans", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.passwordTextBox.ForeColor = Color.Transparent;
            this.passwordTextBox.Location = new Point(50, 274);
            this.passwordTextBox.Margin = new Padding(0);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.Size = new Size(301, 33);
            this.passwordTextBox.TabIndex = 1;
            this.passwordTextBox.Text = passwordPlaceholder;
            // 
            // pictureBoxPassword
            // 
            this.pictureBoxPassword.BackColor = Color.Transparent;
            this.pictureBoxPassword.Image = Resources.Text_Input300x40start50x251;
            this.pictureBoxPassword.Location = new Point(50, 266);
            this.pictureBoxPassword.Name = "pictureBoxPassword";
            this.pictureBoxPassword.Size = new Size(300, 40);
            this.pictureBoxPassword.TabStop = false;
            // 
            // labelErrorMessage
            // 
            this.labelErrorMessage.BackColor = Color.Transparent;
            this.labelErrorMessage.Font = new Font("Open Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelErrorMessage.ForeColor = Color.White;
            this.labelErrorMessage.Location = new Point(50, 317);
            this.labelErrorMessage.Name = "labelErrorMessage";
            this.labelErrorMessage.Size = new Size(301, 70);
            this.labelErrorMessage.Text = "";
            this.labelErrorMessage.TextAlign = ContentAlignment.TopCenter;
            // 
            // labelRegister
            // 
            this.labelRegister.AutoSize = true;
            this.labelRegister.Font = new Font("Open Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelRegister.ForeColor = Color.FromArgb(255, 255, 255);
            this.labelRegister.Location = new Point(50, 482);
            this.labelRegister.MinimumSize = new Size(301, 33);
            this.labelRegister.Name = "labelRegister";
            this.labelRegister.Size = new Size(301, 33);
            this.labelRegister.TabIndex = 2;
            this.labelRegister.Text = "REGISTRIEREN";
            this.labelRegister.TextAlign = ContentAlignment.MiddleCenter;
            this.labelRegister.Click += new EventHandler(this.LabelRegister_Click);
            // 
            // ChoosePasswordView
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.pictureBoxPassword);
            this.Controls.Add(this.labelErrorMessage);
            this.Controls.Add(this.labelRegister);
            this.Controls.Add(this.pictureBoxLogo);
            this.Name = "ChoosePasswordView";
            ((ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            ((ISupportInitialize)(this.pictureBoxPassword)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
