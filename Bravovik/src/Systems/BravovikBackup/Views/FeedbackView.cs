/*
 * A feedback form: the user picks a topic from a dropdown made of generated labels, sets a thumbs
 * rating, types a comment and sends it. The constructor builds the controls, sets the navigation
 * flags, fills the dropdown and may reset the send button and response label. Sending packs
 * feedbackRating, the shown topic text and the comment into a FeedbackRequest and calls
 * Authentication.SendFeedback. Three known exception types are passed to errorController and open
 * the error view, while any other failure is logged and reported in the response label. Each
 * comment edit re-runs CanSendFeedback, which clears the response and sets the button's mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bravovik.Shared.ServerApi;
using Bravovik.Shared.ServerApi.Exceptions;
using Bravovik.Shared.ServerApi.Structures;
using Bravovik.Shared.Core.ErrorManagement;
using Bravovik.Shared.Core.Statics;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.Systems.BravovikBackup.Properties;
using Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls;
namespace Bravovik.Systems.BravovikBackup.Views
{
    /// <summary>
    /// The form's state lives in three places: feedbackRating, the text of
    /// labelSelectedFeedbackType and the text of textBoxFeedback. LabelSendFeedback_Click reads all
    /// three when it builds the request.
    /// </summary>
    public class FeedbackView : TemplateView
    {
        /// <summary>
        /// The order here sets the dropdown order. The first entry matches the designer default of
        /// labelSelectedFeedbackType.
        /// </summary>
        private string[] feedbackTypes = new string[] { "ALLGEMEINE FRAGEN", "IDEEN / WÜNSCHE", "FEHLER", "SONSTIGES" };
        /// <summary>
        /// Holds the generated dropdown labels in feedbackTypes order, so TypeLabel_Click can
        /// restack them.
        /// </summary>
        private List<Label> typeLabels = new List<Label>();
        /// <summary>
        /// Starts at 0, the int default, which means no rating. It is copied into the request as it
        /// stands.
        /// </summary>
        private int feedbackRating;

        private IContainer components;
        private Label label1;
        private Label label6;
        private Label label2;
        private BravovikCombiBtn labelSendFeedback;
        private Label label3;
        private PictureBox pictureBoxFeedbackType;
        private PictureBox pictureBoxFeedbackText;
        private PictureBox pictureBoxThumbsUp;
        private PictureBox pictureBoxThumbsDown;
        private BravovikOpaqueLabel labelSelectedFeedbackType;
        private TextBox textBoxFeedback;
        private Label labelFeedbackResponse;
        private PictureBox pictureBoxFeedbackDropdown;

        public FeedbackView()
        {
            // Must run first, because the steps below use labelSendFeedback,
            // pictureBoxFeedbackDropdown and textBoxFeedback.
            InitializeComponent();

            // These flags are inherited from TemplateView and are only assigned here.
            backTarget = ViewEnum.configuration;
            showConfiguration = true;
            showHelp = false;
            showHome = false;
            backToLastView = true;

            labelSendFeedback.SetBigDefaultBtn(Properties.Resources.ResourceManager);
            // Adds the topic labels into pictureBoxFeedbackDropdown, so it needs the dropdown
            // created by InitializeComponent.
            GenerateFeedbackTypeLabels();

            // The response label is cleared and the send button's mode set only when arriving from
            // configuration. Otherwise both keep their designer state.
            if(GeneralPage.lastView == ViewEnum.configuration)
                CanSendFeedback();

            GeneralPage.LayoutResumer();
        }

        private void LabelSendFeedback_Click(object sender, EventArgs e)
        {
            // Only an empty string is rejected here; whitespace-only text is still sent.
            if (textBoxFeedback.Text != "")
            {
                // feedbackType is the topic exactly as displayed: either the designer default or a
                // label text copied in by TypeLabel_Click.
                FeedbackRequest feedbackRequest = new FeedbackRequest()
                {
                    feedbackRating = feedbackRating,
                    feedbackType = labelSelectedFeedbackType.Text,
                    writtenFeedback = textBoxFeedback.Text
                };

                // Shown before the try so that the finally block can hide it on every outcome.
                GeneralPage.ShowLoadingIndicator();

                try
                {
                    // Success is recognised only by this exact reply text. Any other reply, even a
                    // differently worded thank-you, shows the failure message.
                    if(Authentication.SendFeedback(feedbackRequest) == "Thank you very much for you feedback!")
                        SetResponseLabel("Feedback erhalten");
                    else
                        SetResponseLabel("Anfrage konnte nicht gesendet werden");
                }
                catch (NoInternetConnectionException ex)
                {
                    // Only this case attaches the request as functionData, alongside the
                    // NoInternetFeedback callback.
                    ErrorData errorData = new ErrorData
                    {
                        code = ex.HResult,
                        function = CallbackFunctionsEnum.NoInternetFeedback,
                        level = ErrorLevel.Error,
                        displayMessage = ex.DisplayMessage,
                        reportMessage = ex.Message,
                        functionData = feedbackRequest,
                        flags = ErrorFlags.NoInternet,
                        stackTrace = ex.StackTrace,
                        innerException = ex.InnerException
                    };
                    BravovikClassStatics.errorController.Add(errorData);
                    GeneralPage.OpenNewView(ViewEnum.error);
                }
                catch (UnexpectedServerErrorException ex)
                {
                    // There is no callback here. The report text names the failed call, then a
                    // blank line, then the exception message.
                    ErrorData errorData = new ErrorData
                    {
                        code = ex.HResult,
                        function = CallbackFunctionsEnum.None,
                        level = ErrorLevel.Error,
                        displayMessage = ex.DisplayMessage,
                        reportMessage = "Aufgerufene Funktion: SendFeedback" + "\n\n" + ex.Message,
                        stackTrace = ex.StackTrace,
                        innerException = ex.InnerException
                    };
                    BravovikClassStatics.errorController.Add(errorData);
                    GeneralPage.OpenNewView(ViewEnum.error);
                }
                catch (WrongTokenException ex)
                {
                    // A rejected token leads to logout through the SwitchToLogout callback.
                    ErrorData errorData = new ErrorData
                    {
                        code = ex.HResult,
                        function = CallbackFunctionsEnum.SwitchToLogout,
                        level = ErrorLevel.Error,
                        displayMessage = ex.DisplayMessage,
                        reportMessage = ex.Message,
                        stackTrace = ex.StackTrace,
                        innerException = ex.InnerException
                    };
                    BravovikClassStatics.errorController.Add(errorData);
                    GeneralPage.OpenNewView(ViewEnum.error);
                }
                catch (Exception ex)
                {
                    // Any other failure is logged and shown inline, without opening the error
                    // view.
                    BravovikClassStatics.errorController.AddErrorLog(ex, true);
                    SetResponseLabel("Anfrage konnte nicht gesendet werden");
                }
                finally
                {
                    // Runs on every path, including after the error view has been opened.
                    GeneralPage.HideLoadingIndicator();
                }
                // Skips the incomplete-input message below once a send has been attempted.
                return;
            }
            // Reached only when the comment is exactly empty.
            SetResponseLabel("Feedback ist unvollständig");
        }

        private void SetResponseLabel(string response)
        {
            // All responses are shown upper-cased, which matches the designer text of this label.
            labelFeedbackResponse.Text = response.ToUpper();
            // Centres the label horizontally and relies on AutoSize having updated Width. For
            // example, with a view 400 wide and a label 356 wide, x = 22.
            labelFeedbackResponse.Location = new Point((Width - labelFeedbackResponse.Width) / 2, labelFeedbackResponse.Location.Y);
        }

        private void CanSendFeedback()
        {
            // Clearing on each edit removes an earlier success or failure message as soon as the
            // user types again.
            SetResponseLabel("");
            // The send button is active only while the comment is non-empty.
            labelSendFeedback.ToggleButtonModeActive(textBoxFeedback.Text != "");
        }

        /// <summary>
        /// feedbackRating stays in {-1, 0, 1}. Clicking the active thumb again resets it to 0, and
        /// choosing one thumb resets the other's icon.
        /// </summary>
        private void PictureBoxThumbsUp_Click(object sender, EventArgs e)
        {
            // Trace: from 0 or -1, a click gives 1 and shows the Liked and Disike icons. A second
            // click gives 0 and resets only the up icon, since the down icon is already
            // unselected.
            if (feedbackRating != 1)
            {
                pictureBoxThumbsUp.Image = Resources.Liked_40x40;
                pictureBoxThumbsDown.Image = Resources.Disike_40x40;
                feedbackRating = 1;
            }
            else
            {
                pictureBoxThumbsUp.Image = Resources.Like_40x40;
                feedbackRating = 0;
            }
        }

        private void PictureBoxThumbsDown_Click(object sender, EventArgs e)
        {
            // Mirrors the up handler. From 1, a click gives -1 and also resets the up icon. From
            // -1, a click gives 0.
            if (feedbackRating != -1)
            {
                pictureBoxThumbsUp.Image = Resources.Like_40x40;
                pictureBoxThumbsDown.Image = Resources.Disiked_40x40;
                feedbackRating = -1;
            }
            else
            {
                pictureBoxThumbsDown.Image = Resources.Disike_40x40;
                feedbackRating = 0;
            }
        }

        private void GenerateFeedbackTypeLabels()
        {
            // Used both as each label's height and as the Location step. Dock = Top then decides
            // the final placement.
            int labelHeight = 19;
            for (int i = 0; i < feedbackTypes.Length; i++)
            {
                // Right alignment with 12 px right padding lines the entries up with
                // labelSelectedFeedbackType, which is also MiddleRight.
                Label typeLabel = new Label
                {
                    Text = feedbackTypes[i],
                    TextAlign = ContentAlignment.MiddleRight,
                    Padding = new Padding(0, 2, 12, 0),
                    Font = new Font("Open Sans", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0),
                    ForeColor = Color.FromArgb(45, 45, 45),
                    BackColor = Color.Transparent,
                    Dock = DockStyle.Top,
                    Size = new Size(200, labelHeight),
                    Location = new Point(0, i * labelHeight),
                    Margin = new Padding(0)
                };
                // All labels share one handler, and the sender tells which entry was chosen.
                typeLabel.Click += TypeLabel_Click;
                pictureBoxFeedbackDropdown.Controls.Add(typeLabel);
                // The dropdown was added to Controls last, so it starts at the back. It must come
                // to the front to cover the topic box and label that share its location (127, 92).
                pictureBoxFeedbackDropdown.BringToFront();
                typeLabels.Add(typeLabel);
                // Docked controls are laid out from the back of the z-order forward, so bringing
                // each new label to the front stacks it below the earlier ones. The list then
                // reads top to bottom in feedbackTypes order: 4 × 19 = 76 px inside the 78 px
                // dropdown.
                typeLabel.BringToFront(); 
            }
        }

        /// <summary>
        /// Hides the list and copies the chosen text, which is what gets sent as feedbackType.
        /// </summary>
        private void TypeLabel_Click(object sender, EventArgs e)
        {
            // Hiding happens only here, so opening the dropdown and then not picking anything
            // leaves it open.
            pictureBoxFeedbackDropdown.Visible = false;
            labelSelectedFeedbackType.Text = ((Label)sender).Text;
            // Restacks the list so the chosen entry is laid out on top. Example: choosing FEHLER
            // leaves the order, front to back, as SONSTIGES, FEHLER, IDEEN, ALLGEMEINE. Sending
            // FEHLER to the back then makes the docked layout read FEHLER, ALLGEMEINE, IDEEN,
            // SONSTIGES from top to bottom.
            foreach (Label label in typeLabels)
            {
                label.BringToFront();
            }
            ((Label)sender).SendToBack();
        }

        private void PictureBoxFeedbackType_Click(object sender, EventArgs e)
        {
            // Shared by the topic image and the selected-topic label, so clicking either one opens
            // the list.
            pictureBoxFeedbackDropdown.Visible = true;
        }

        private void TextBoxFeedback_TextChanged(object sender, EventArgs e)
        {
            // Runs on every change to Text, including changes made by code.
            CanSendFeedback();
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it is non-null, and only during explicit disposal,
            // not finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls.Add order sets the z-order, with earlier adds in front. So the selected-topic
        /// label covers the topic image, and the text box covers its frame image with a 10 px inset
        /// (280×182 inside 300×202). The dropdown, added last, starts behind everything until
        /// GenerateFeedbackTypeLabels brings it forward. One Font instance is shared by several
        /// controls.
        /// </summary>
        private void InitializeComponent()
        {
            Font defaultFont = new Font("Open Sans", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            Color darkText = Color.FromArgb(45, 45, 45);

            this.label1 = new Label();
            this.label6 = new Label();
            this.label2 = new Label();
            this.labelSendFeedback = new BravovikCombiBtn();
            this.label3 = new Label();
            this.pictureBoxFeedbackType = new PictureBox();
            this.pictureBoxFeedbackText = new PictureBox();
            this.pictureBoxThumbsUp = new PictureBox();
            this.pictureBoxThumbsDown = new PictureBox();
            this.labelSelectedFeedbackType = new BravovikOpaqueLabel();
            this.textBoxFeedback = new TextBox();
            this.labelFeedbackResponse = new Label();
            this.pictureBoxFeedbackDropdown = new PictureBox();
            ((ISupportInitialize)this.pictureBoxFeedbackType).BeginInit();
            ((ISupportInitialize)this.pictureBoxFeedbackText).BeginInit();
            ((ISupportInitialize)this.pictureBoxThumbsUp).BeginInit();
            ((ISupportInitialize)this.pictureBoxThumbsDown).BeginInit();
            ((ISupportInitialize)this.pictureBoxFeedbackDropdown).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = defaultFont;
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(48, 92);
            this.label1.MinimumSize = new Size(59, 22);
            this.label1.Name = "label1";
            this.label1.Size = new Size(59, 22);
            this.label1.TabIndex = 141;
            this.label1.Text = "BETREFF";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font("Open Sans", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label6.ForeColor = Color.White;
            this.label6.Location = new Point(43, 49);
            this.label6.Name = "label6";
            this.label6.Size = new Size(131, 33);
            this.label6.TabIndex = 140;
            this.label6.Text = "FEEDBACK";
            this.label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = defaultFont;
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(48, 142);
            this.label2.Name = "label2";
            this.label2.Size = new Size(85, 18);
            this.label2.TabIndex = 142;
            this.label2.Text = "BEWERTUNG";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // labelSendFeedback
            // 
            this.labelSendFeedback.AutoSize = true;
            this.labelSendFeedback.BackColor = Color.FromArgb(255, 255, 255);
            this.labelSendFeedback.Font = defaultFont;
            this.labelSendFeedback.ForeColor = darkText;
            this.labelSendFeedback.Location = new Point(50, 482);
            this.labelSendFeedback.MinimumSize = new Size(301, 33);
            this.labelSendFeedback.Name = "labelSendFeedback";
            this.labelSendFeedback.Size = new Size(301, 33);
            this.labelSendFeedback.TabIndex = 143;
            this.labelSendFeedback.Text = "SENDEN";
            this.labelSendFeedback.TextAlign = ContentAlignment.MiddleCenter;
            this.labelSendFeedback.Click += LabelSendFeedback_Click;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = defaultFont;
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(48, 220);
            this.label3.Name = "label3";
            this.label3.Size = new Size(90, 18);
            this.label3.TabIndex = 144;
            this.label3.Text = "KOMMENTAR";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pictureBoxFeedbackType
            // 
            this.pictureBoxFeedbackType.Image = Resources.FeedbackTopic_223x22;
            this.pictureBoxFeedbackType.Location = new Point(127, 92);
            this.pictureBoxFeedbackType.Name = "pictureBoxFeedbackType";
            this.pictureBoxFeedbackType.Size = new Size(223, 22);
            this.pictureBoxFeedbackType.TabIndex = 145;
            this.pictureBoxFeedbackType.TabStop = false;
            this.pictureBoxFeedbackType.Click += PictureBoxFeedbackType_Click;
            // 
            // pictureBoxFeedbackText
            // 
            this.pictureBoxFeedbackText.Image = Resources.Feedback_Textbox;
            this.pictureBoxFeedbackText.Location = new Point(50, 241);
            this.pictureBoxFeedbackText.Name = "pictureBoxFeedbackText";
            this.pictureBoxFeedbackText.Size = new Size(300, 202);
            this.pictureBoxFeedbackText.TabIndex = 146;
            this.pictureBoxFeedbackText.TabStop = false;
            // 
            // pictureBoxThumbsUp
            // 
            this.pictureBoxThumbsUp.Image = Resources.Like_40x40;
            this.pictureBoxThumbsUp.Location = new Point(105, 170);
            this.pictureBoxThumbsUp.Name = "pictureBoxThumbsUp";
            this.pictureBoxThumbsUp.Size = new Size(40, 40);
            this.pictureBoxThumbsUp.TabIndex = 147;
            this.pictureBoxThumbsUp.TabStop = false;
            this.pictureBoxThumbsUp.Click += PictureBoxThumbsUp_Click;
            // 
            // pictureBoxThumbsDown
            // 
            this.pictureBoxThumbsDown.Image = Resources.Disike_40x40;
            this.pictureBoxThumbsDown.Location = new Point(255, 170);
            this.pictureBoxThumbsDown.Name = "pictureBoxThumbsDown";
            this.pictureBoxThumbsDown.Size = new Size(40, 40);
            this.pictureBoxThumbsDown.TabIndex = 148;
            this.pictureBoxThumbsDown.TabStop = false;
            this.pictureBoxThumbsDown.Click += PictureBoxThumbsDown_Click;
            // 
            // labelSelectedFeedbackType
            // 
            this.labelSelectedFeedbackType.Font = defaultFont;
            this.labelSelectedFeedbackType.ForeColor = darkText;
            this.labelSelectedFeedbackType.Location = new Point(127, 92);
            this.labelSelectedFeedbackType.Name = "labelSelectedFeedbackType";
            this.labelSelectedFeedbackType.Size = new Size(211, 22);
            this.labelSelectedFeedbackType.TabIndex = 149;
            this.labelSelectedFeedbackType.Text = "ALLGEMEINE FRAGEN";
            this.labelSelectedFeedbackType.TextAlign = ContentAlignment.MiddleRight;
            this.labelSelectedFeedbackType.Click += PictureBoxFeedbackType_Click;
            // 
            // textBoxFeedback
            // 
            this.textBoxFeedback.BorderStyle = BorderStyle.None;
            this.textBoxFeedback.Font = new Font("Open Sans", 9.75f);
            this.textBoxFeedback.ForeColor = darkText;
            this.textBoxFeedback.Location = new Point(60, 251);
            this.textBoxFeedback.Multiline = true;
            this.textBoxFeedback.Name = "textBoxFeedback";
            this.textBoxFeedback.Size = new Size(280, 182);
            this.textBoxFeedback.TabIndex = 150;
            this.textBoxFeedback.TextChanged += TextBoxFeedback_TextChanged;
            // 
            // labelFeedbackResponse
            // 
            this.labelFeedbackResponse.AutoSize = true;
            this.labelFeedbackResponse.Font = new Font("Open Sans", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelFeedbackResponse.ForeColor = Color.FromArgb(249, 202, 42);
            this.labelFeedbackResponse.Location = new Point(22, 452);
            this.labelFeedbackResponse.Margin = new Padding(0);
            this.labelFeedbackResponse.Name = "labelFeedbackResponse";
            this.labelFeedbackResponse.Size = new Size(356, 22);
            this.labelFeedbackResponse.TabIndex = 151;
            this.labelFeedbackResponse.Text = "ANFRAGE KONNTE NICHT GESENDET WERDEN";
            // 
            // pictureBoxFeedbackDropdown
            // 
            this.pictureBoxFeedbackDropdown.Image = Resources.Feedback_Dropdown_223x78;
            this.pictureBoxFeedbackDropdown.Location = new Point(127, 92);
            this.pictureBoxFeedbackDropdown.Name = "pictureBoxFeedbackDropdown";
            this.pictureBoxFeedbackDropdown.Size = new Size(223, 78);
            this.pictureBoxFeedbackDropdown.TabIndex = 152;
            this.pictureBoxFeedbackDropdown.TabStop = false;
            this.pictureBoxFeedbackDropdown.Visible = false;
            // 
            // FeedbackView
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.pictureBoxThumbsDown);
            this.Controls.Add(this.pictureBoxThumbsUp);
            this.Controls.Add(this.labelFeedbackResponse);
            this.Controls.Add(this.textBoxFeedback);
            this.Controls.Add(this.labelSelectedFeedbackType);
            this.Controls.Add(this.pictureBoxFeedbackText);
            this.Controls.Add(this.pictureBoxFeedbackType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelSendFeedback);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.pictureBoxFeedbackDropdown);
            this.Name = "FeedbackView";
            ((ISupportInitialize)this.pictureBoxFeedbackType).EndInit();
            ((ISupportInitialize)this.pictureBoxFeedbackText).EndInit();
            ((ISupportInitialize)this.pictureBoxThumbsUp).EndInit();
            ((ISupportInitialize)this.pictureBoxThumbsDown).EndInit();
            ((ISupportInitialize)this.pictureBoxFeedbackDropdown).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
