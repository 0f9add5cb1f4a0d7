/*
 * Reads a size and a free text, checks the size, and sends both with the user's email through
 * Authentication.RequestStorageOffer while the loading indicator is shown. Only the exact reply
 * "request received" counts as sent. Any other reply, or an unexpected exception, keeps the user
 * here with a message in labelResponse. A missing connection or a server error is first stored in
 * BravovikClassStatics.errorController, then the error view opens. Only the connection case keeps
 * the request.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bravovik.Shared.Core.ErrorManagement;
using Bravovik.Shared.Core.Statics;
using Bravovik.Shared.ServerApi;
using Bravovik.Shared.ServerApi.Exceptions;
using Bravovik.Shared.ServerApi.Structures;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls;

namespace Bravovik.Systems.BravovikBackup.Views
{
    /// <summary>
    /// Request for an offer of more than 1 TB (ViewEnum.requestOffer, opened by StoragePackageView).
    /// Sends the wished size in GB and a message; the answer goes to the user's email. Success
    /// opens OfferCompleteView; without internet the error view retries the request.
    /// </summary>
    public class RequestOfferView : TemplateView
    {
        private Label label6;
        private Label labelSize;
        private TextBox textBoxSize;
        private Label labelMessage;
        private TextBox textBoxMessage;
        private Label labelResponse;
        private BravovikCombiBtn labelSend;

        public RequestOfferView()
        {
            InitializeComponent();
            backTarget = ViewEnum.none;
            showConfiguration = false;
            showHome = false;
            showHelp = false;
            backToLastView = true;

            labelSend.SetBigDefaultBtn(Properties.Resources.ResourceManager);
            GeneralPage.LayoutResumer();
        }

        private void LabelSend_Click(object sender, EventArgs e)
        {
            int size;
            // TryParse rejects empty text, decimals such as "1.5", letters and values above
            // int.MaxValue. "0" and "-5" parse but fail the size check, while "2048" passes as
            // 2048.
            if (!int.TryParse(textBoxSize.Text, out size) || size <= 0)
            {
                labelResponse.Text = "BITTE GIB DIE GEWÜNSCHTE SPEICHERGRÖSSE IN GB AN";
                return;
            }
            // replyEmail is null when no user data is loaded, because of the ?. access.
            StorageOfferRequest request = new StorageOfferRequest
            {
                message = textBoxMessage.Text,
                newStorageSize = size,
                replyEmail = CompanyData.userData?.Email
            };

            GeneralPage.ShowLoadingIndicator();
            // Any reply but that exact text, even with other case or spacing, is shown as a
            // failure and the user can send again.
            try
            {
                // The same reply ErrorView's retry counts as success.
                if (Authentication.RequestStorageOffer(request) == "request received")
                    GeneralPage.OpenNewView(ViewEnum.offerComplete);
                else
                    labelResponse.Text = "ANFRAGE KONNTE NICHT GESENDET WERDEN";
            }
            catch (NoInternetConnectionException ex)
            {
                // The request object itself is kept as functionData, together with the
                // NoInternetRequestOffer callback and the NoInternet flag, so it can be sent again
                // unchanged.
                BravovikClassStatics.errorController.Add(new ErrorData
                {
                    code = ex.HResult,
                    function = CallbackFunctionsEnum.NoInternetRequestOffer,
                    level = ErrorLevel.Error,
                    displayMessage = ex.DisplayMessage,
                    reportMessage = ex.Message,
                    functionData = request,
                    flags = ErrorFlags.NoInternet,
                    stackTrace = ex.StackTrace,
                    innerException = ex.InnerException
                });
                GeneralPage.OpenNewView(ViewEnum.error);
            }
            catch (UnexpectedServerErrorException ex)
            {
                // No callback and no functionData, so this error is only reported. The report text
                // starts with the name of the called function.
                BravovikClassStatics.errorController.Add(new ErrorData
                {
                    code = ex.HResult,
                    function = CallbackFunctionsEnum.None,
                    level = ErrorLevel.Error,
                    displayMessage = ex.DisplayMessage,
                    reportMessage = "Aufgerufene Funktion: RequestStorageOffer\n\n" + ex.Message,
                    stackTrace = ex.StackTrace,
                    innerException = ex.InnerException
                });
                GeneralPage.OpenNewView(ViewEnum.error);
            }
            catch (Exception ex)
            {
                // Any other exception is logged and shown on this view, and the user stays here.
                BravovikClassStatics.errorController.AddErrorLog(ex, true);
                labelResponse.Text = "ANFRAGE KONNTE NICHT GESENDET WERDEN";
            }
            finally
            {
                // Runs on every path, also after OpenNewView has switched views, so the indicator
                // never stays on.
                GeneralPage.HideLoadingIndicator();
            }
        }

        private void InitializeComponent()
        {
            this.label6 = new Label();
            this.labelSize = new Label();
            this.textBoxSize = new TextBox();
            this.labelMessage = new Label();
            this.textBoxMessage = new TextBox();
            this.labelResponse = new Label();
            this.labelSend = new BravovikCombiBtn();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font("Open Sans", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = Color.White;
            this.label6.Location = new Point(43, 38);
            this.label6.Name = "label6";
            this.label6.Text = "ANGEBOT ANFRAGEN";
            // 
            // labelSize
            // 
            this.labelSize.AutoSize = true;
            this.labelSize.BackColor = Color.Transparent;
            this.labelSize.Font = new Font("Open Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelSize.ForeColor = Color.White;
            this.labelSize.Location = new Point(50, 100);
            this.labelSize.Name = "labelSize";
            this.labelSize.Text = "SPEICHERGRÖSSE IN GB";
            // 
            // textBoxSize
            // 
            this.textBoxSize.Font = new Font("Open Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSize.Location = new Point(50, 125);
            this.textBoxSize.Name = "textBoxSize";
            this.textBoxSize.Size = new Size(300, 24);
            this.textBoxSize.TabIndex = 1;
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.BackColor = Color.Transparent;
            this.labelMessage.Font = new Font("Open Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelMessage.ForeColor = Color.White;
            this.labelMessage.Location = new Point(50, 165);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Text = "NACHRICHT";
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.Font = new Font("Open Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxMessage.Location = new Point(50, 190);
            this.textBoxMessage.Multiline = true;
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.Size = new Size(300, 220);
            this.textBoxMessage.TabIndex = 2;
            // 
            // labelResponse
            // 
            this.labelResponse.BackColor = Color.Transparent;
            this.labelResponse.Font = new Font("Open Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelResponse.ForeColor = Color.White;
            this.labelResponse.Location = new Point(50, 425);
            this.labelResponse.Name = "labelResponse";
            this.labelResponse.Size = new Size(300, 45);
            this.labelResponse.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // labelSend
            // 
            this.labelSend.AutoSize = true;
            this.labelSend.Font = new Font("Open Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelSend.ForeColor = Color.FromArgb(255, 255, 255);
            this.labelSend.Location = new Point(50, 482);
            this.labelSend.MinimumSize = new Size(301, 33);
            this.labelSend.Name = "labelSend";
            this.labelSend.Size = new Size(301, 33);
            this.labelSend.TabIndex = 3;
            this.labelSend.Text = "ANFRAGE SENDEN";
            this.labelSend.TextAlign = ContentAlignment.MiddleCenter;
            this.labelSend.Click += new EventHandler(this.LabelSend_Click);
            // 
            // RequestOfferView
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.labelSize);
            this.Controls.Add(this.textBoxSize);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.textBoxMessage);
            this.Controls.Add(this.labelResponse);
            this.Controls.Add(this.labelSend);
            this.Name = "RequestOfferView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
