/*
 * Shows a credit card entry screen, checks the entered holder, number and card type, and hands the
 * card to the payment controller on Program. The two TextChanged handlers strip unwanted
 * characters as the user types, so when the next button is clicked the number box holds only
 * digits and the holder box holds no forbidden characters. On click, CheckForm runs the field
 * checks in a fixed order and writes the first failure to a label. Only a passing form reaches the
 * customer lookup by email, which creates the customer when none is found, and then the card
 * payment call. The back icon leads to the login view.
 */
using System;

using System.ComponentModel;

using System.Drawing;
using System.Windows.Forms;

using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.Systems.BravovikBackup.Properties;
using Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls;

namespace Bravovik.Systems.BravovikBackup.Views
{
    /// <summary>
    /// Derives from TemplateView and sets the inherited navigation fields in its constructor.
    /// </summary>
    public class CreditCardSetupView : TemplateView
    {
        /// <summary>
        /// Each placeholder does three jobs. It is the box's starting text, the value that counts
        /// as empty in CheckField, and the field name in error messages.
        /// </summary>
        private const string cardNumberPlaceholder = "KARTENNUMMER";
        private const string cardHolderPlaceholder = "KARTENHALTER";

        private IContainer components;
        private BravovikTextBox expireDateTextBox;
        private BravovikTextBox cardHolderTextBox;
        private BravovikTextBox cardNumberTextBox;
        private BravovikTextBox cardTypeTextBox;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private PictureBox pictureBox2;
        private PictureBox pictureBoxBack;
        private BravovikCombiBtn labelNext;
        private BravovikComboBox cardTypeCombo;
        private BravovikDateBox validDateBox;
        private Label checkFailedLabel;

        private bool companyIsValid;
        private bool firstNameIsValid;
        private bool lastNameIsValid;
        private bool emailIsValid;
        private bool phoneNumberIsValid = true;

        private System.Text.RegularExpressions.Regex email = new System.Text.RegularExpressions.Regex(@"^[\w!#$%&'*+\-/=?\^_`{|}~]+(\.[\w!#$%&'*+\-/=?\^_`{|}~]+)*@((([\-\w]+\.)+[a-zA-Z]{2,})|(([0-9]{1,3}\.){3}[0-9]{1,3}))$");
        private System.Text.RegularExpressions.Regex name = new System.Text.RegularExpressions.Regex(@"^[^""\\\+\~\*\#\!\§\$\%\&\/\(\)\=\?\,\;\:\{\}\[\]\^\°0-9_]+$");
        /// <summary>
        /// Accepts 13 or 16 digits starting with 4, or 16 digits starting with 51 to 55. Sixteen
        /// digits starting 52 pass; sixteen starting 56 fail.
        /// </summary>
        private System.Text.RegularExpressions.Regex cardNumberRegex = new System.Text.RegularExpressions.Regex(@"^(?:4[0-9]{12}(?:[0-9]{3})?|5[1-5][0-9]{14})$");
        /// <summary>
        /// Matches any non-digit, so stripping it turns "12 34-56" into "123456".
        /// </summary>
        private System.Text.RegularExpressions.Regex nonDigitRegex = new System.Text.RegularExpressions.Regex(@"[^\d]");
        /// <summary>
        /// Matches each character the holder name may not contain, digits and underscore included;
        /// letters, spaces, hyphens, dots and apostrophes remain. "Max Muster2" becomes "Max
        /// Muster".
        /// </summary>
        private System.Text.RegularExpressions.Regex forbiddenNameCharRegex = new System.Text.RegularExpressions.Regex(@"[""\\\+\~\*\#\!\§\$\%\&\/\(\)\=\?\,\;\:\{\}\[\]\^\°0-9_]");

        /// <summary>
        /// Card-entry screen. Validation runs first, then the payment provider is called only when
        /// its controller exists and is authenticated.
        /// </summary>
        public CreditCardSetupView()
        {
            // Runs before the lines below, because they use labelNext, validDateBox and
            // cardTypeCombo, which are created here.
            this.InitializeComponent();
            // This screen turns off the shared back target, configuration, home, help and
            // back-to-last-view settings, so its own back icon is the way out.
            this.backTarget = ViewEnum.none;
            this.showConfiguration = false;
            this.showHome = false;
            this.showHelp = false;
            this.backToLastView = false;
            this.labelNext.SetBigDefaultBtn(Bravovik.Systems.BravovikBackup.Properties.Resources.ResourceManager);
            this.validDateBox.SetBackgroundImage(Bravovik.Systems.BravovikBackup.Properties.Resources.clicker195x24);

            this.PrefillTextBoxes();

            // Entry order fixes the indexes: 0 is MASTERCARD, 1 is VISA.
            string[] cardList = { "MASTERCARD", "VISA" };
            // The width of 220 equals the combo's designer width.
            this.cardTypeCombo.SetEntries(cardList, Bravovik.Systems.BravovikBackup.Properties.Resources.FeedbackTopic_223x22, 220);

            GeneralPage.LayoutResumer();
        }

        private void PrefillTextBoxes()
        {
        }

        private void PictureBoxBack_Click(object sender, EventArgs e)
        {
            // The back icon is the screen's own way out, and it always leads to the login view.
            GeneralPage.OpenNewView(ViewEnum.login);
        }

        private void LabelNext_Click(object sender, EventArgs e)
        {
            // The email is read before validation and is the key for the customer lookup.
            string UserMail = CompanyData.userData.Email;
            // On failure the message is already on checkFailedLabel, and nothing is sent.
            if (!this.CheckForm())
            {
                return;
            }

            // Without a controller, or while it is not authenticated, a valid form leads to no
            // payment call.
            if (Program.paymillController != null && Program.paymillController.isAuthenticated)
            {
                // The lookup is keyed by the email read before validation.
                var client = Program.paymillController.GetClientDataByEmail(UserMail);

                // When no customer matches the email, one is created with a fixed description.
                if (client == null)
                {
                    Program.paymillController.CreateClient(UserMail, "BRAVOVIK UP CLIENT");
                    // The customer is looked up a second time after creation. If it is still null,
                    // the method ends silently with no message.
                    client = Program.paymillController.GetClientDataByEmail(UserMail);
                }

                if (client != null)
                {
                    PaymillCreditCardData newCardData = new PaymillCreditCardData();

                    newCardData.cardholder = this.cardHolderTextBox.Text;
                    // The number is sent as typed text. The TextChanged handler has already
                    // reduced it to digits.
                    newCardData.number = this.cardNumberTextBox.Text;

                    // The expiry date comes straight from the date box, and CheckForm never checks
                    // it.
                    DateTime validDate = this.validDateBox.GetSelectedDate();
                    newCardData.exp_year = validDate.Year.ToString();
                    // The month is not zero-padded: March gives "3".
                    newCardData.exp_month = validDate.Month.ToString();

                    newCardData.LogToConsole();

                    // The card data and payment type are stored on the shared controller before
                    // the payment call.
                    Program.paymillController.actualCreditCardData = newCardData;
                    Program.paymillController.actualPaymentType = PaymillPaymentType.creditcard;

                    // The payment goes to the customer found or created above, identified by its
                    // Id.
                    Program.paymillController.CreateCreditCardPayment(client.Id, newCardData);

                }
            }
        }

        /// <summary>
        /// Used where only emptiness and an optional pattern matter. A null pattern skips the
        /// pattern check.
        /// </summary>
        private bool CheckField(BravovikTextBox aTextBox, string aFieldName, string aPlaceholder, System.Text.RegularExpressions.Regex aPattern, bool isOptional)
        {
            // The box starts out showing its placeholder, so placeholder text counts as empty.
            // Optional only skips this check, not the pattern.
            if (!isOptional && (aTextBox.Text.Equals("") || aTextBox.Text.Equals(aPlaceholder)))
            {
                this.ShowErrorMsg(aFieldName + " DARF NICHT LEER SEIN.");
                return false;
            }

            if (aPattern != null && !aPattern.IsMatch(aTextBox.Text))
            {
                this.ShowErrorMsg(aFieldName + " IST UNGÜLTIG.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same checks as the other overload, plus a minimum length. Emptiness is checked first, so
        /// the placeholder gets the empty-field message rather than a length message.
        /// </summary>
        private bool CheckField(BravovikTextBox aTextBox, string aFieldName, string aPlaceholder, System.Text.RegularExpressions.Regex aPattern, int aMinLength, bool isOptional)
        {
            if (!isOptional && (aTextBox.Text.Equals("") || aTextBox.Text.Equals(aPlaceholder)))
            {
                this.ShowErrorMsg(aFieldName + " DARF NICHT LEER SEIN.");
                return false;
            }

            if (aPattern != null && !aPattern.IsMatch(aTextBox.Text))
            {
                this.ShowErrorMsg(aFieldName + " IST UNGÜLTIG.");
                return false;
            }

            // The length check runs after the pattern. With a minimum of 4, "Anna" passes and "Li"
            // fails.
            if (aTextBox.Text.Length < aMinLength)
            {
                this.ShowErrorMsg(aFieldName + " MUSS MINDESTENS " + aMinLength + " ZEICHEN ENTHALTEN.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// The isOptional flag is the only way to let an empty selection pass.
        /// </summary>
        private bool CheckComboField(BravovikComboBox aComboBox, string aFieldName, bool isOptional)
        {
            // An index of -1 means nothing is selected.
            if (!isOptional && aComboBox.selectedIndex == -1)
            {
                this.ShowErrorMsg(aFieldName + " MUSS AUSGEWÄHLT WERDEN.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks stop at the first failure, so only one message shows. The order is holder, then
        /// number, then card type.
        /// </summary>
        private bool CheckForm()
        {

            // The holder check takes no pattern, because the TextChanged handler already removes
            // forbidden characters. An empty holder box gives "KARTENHALTER DARF NICHT LEER
            // SEIN.", and "Li" gives "KARTENHALTER MUSS MINDESTENS 4 ZEICHEN ENTHALTEN."
            if (!this.CheckField(this.cardHolderTextBox, cardHolderPlaceholder, cardHolderPlaceholder, null, 4, false))
            {
                return false;
            }

            // Digits pass the pattern only in the lengths and prefixes it allows. "4111" gives
            // "KARTENNUMMER IST UNGÜLTIG."
            if (!this.CheckField(this.cardNumberTextBox, cardNumberPlaceholder, cardNumberPlaceholder, this.cardNumberRegex, false))
            {
                return false;
            }

            // This overload takes the field name "KARTENTYP" as literal text, since the combo has
            // no placeholder.
            if (!this.CheckComboField(this.cardTypeCombo, "KARTENTYP", false))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Nothing in this class hides the label again after a failure, so a later valid submit
        /// leaves the last message on screen.
        /// </summary>
        private void ShowErrorMsg(string aMsg)
        {
            this.checkFailedLabel.Visible = true;
            this.checkFailedLabel.Text = aMsg;
        }

        private void cardNumberTextBox_TextChanged(object sender, EventArgs e)
        {
            // The placeholder is left alone; stripping non-digits from it would empty the box.
            if (cardNumberTextBox.Text != cardNumberPlaceholder)
            {
                int textLength = cardNumberTextBox.Text.Length;
                int selectionStart = cardNumberTextBox.SelectionStart;
                // Setting Text fires this handler again. That second pass finds nothing to strip,
                // so the length stays the same.
                cardNumberTextBox.Text = this.nonDigitRegex.Replace(cardNumberTextBox.Text, "");


                // When a character was stripped, the caret moves back one place so it stays behind
                // the last kept character. Typing "a" at position 4 of "1234" leaves "1234" with
                // the caret at 4.
                if (textLength != cardNumberTextBox.Text.Length)
                {
                    // The caret moves back by exactly one place, whatever number of characters the
                    // replace removed.
                    cardNumberTextBox.SelectionStart = selectionStart - 1;
                }
                else
                {
                    cardNumberTextBox.SelectionStart = selectionStart;
                }

            }
        }

        private void cardHolderTextBox_TextChanged(object sender, EventArgs e)
        {
            // The placeholder is left alone. Otherwise the same stripping and caret rule as for
            // the card number applies.
            if (cardHolderTextBox.Text != cardHolderPlaceholder)
            {
                int textLength = cardHolderTextBox.Text.Length;
                int selectionStart = cardHolderTextBox.SelectionStart;
                // Characters removed here include digits, so "Anna1" becomes "Anna" before
                // CheckForm sees it.
                cardHolderTextBox.Text = this.forbiddenNameCharRegex.Replace(cardHolderTextBox.Text, "");


                if (textLength != cardHolderTextBox.Text.Length)
                {
                    cardHolderTextBox.SelectionStart = selectionStart - 1;
                }
                else
                {
                    cardHolderTextBox.SelectionStart = selectionStart;
                }

            }
        }

        /// <summary>
        /// The base class is disposed as well, even when components is null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control. The picture boxes sit inside BeginInit/EndInit, and the
        /// whole setup sits inside SuspendLayout/ResumeLayout. The disabled boxes showing "GÜLTIG
        /// BIS" and "TYP" act as captions beside the date box and the combo. Both placeholder texts
        /// are assigned before their TextChanged handlers are attached, so the first assignment
        /// does not run the stripping. The error label starts hidden, and ShowErrorMsg replaces its
        /// starting text.
        /// </summary>
        private void InitializeComponent()
        {
            this.expireDateTextBox = new BravovikTextBox();
            this.cardHolderTextBox = new BravovikTextBox();
            this.cardNumberTextBox = new BravovikTextBox();
            this.cardTypeTextBox = new BravovikTextBox();
            this.labelNext = new BravovikCombiBtn();
            this.pictureBoxBack = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.pictureBox4 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            this.cardTypeCombo = new BravovikComboBox();
            this.validDateBox = new BravovikDateBox();
            this.checkFailedLabel = new Label();
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxBack).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox2).BeginInit();
            this.SuspendLayout();
            this.expireDateTextBox.BorderStyle = BorderStyle.None;
            this.expireDateTextBox.Enabled = false;
            this.expireDateTextBox.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.expireDateTextBox.ForeColor = Color.Transparent;
            this.expireDateTextBox.Location = new Point(50, 315);
            this.expireDateTextBox.Margin = new Padding(0);
            this.expireDateTextBox.Multiline = false;
            this.expireDateTextBox.Name = "expireDateTextBox";
            this.expireDateTextBox.Size = new Size(301, 33);
            this.expireDateTextBox.TabIndex = 45;
            this.expireDateTextBox.Text = "GÜLTIG BIS";
            this.cardHolderTextBox.BorderStyle = BorderStyle.None;
            this.cardHolderTextBox.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.cardHolderTextBox.ForeColor = Color.Transparent;
            this.cardHolderTextBox.Location = new Point(50, 233);
            this.cardHolderTextBox.Margin = new Padding(0);
            this.cardHolderTextBox.Multiline = false;
            this.cardHolderTextBox.Name = "cardHolderTextBox";
            this.cardHolderTextBox.Size = new Size(301, 33);
            this.cardHolderTextBox.TabIndex = 1;
            this.cardHolderTextBox.Text = cardHolderPlaceholder;
            this.cardHolderTextBox.TextChanged += new EventHandler(this.cardHolderTextBox_TextChanged);
            this.cardNumberTextBox.BorderStyle = BorderStyle.None;
            this.cardNumberTextBox.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.cardNumberTextBox.ForeColor = Color.Transparent;
            this.cardNumberTextBox.Location = new Point(50, 274);
            this.cardNumberTextBox.Margin = new Padding(0);
            this.cardNumberTextBox.Multiline = false;
            this.cardNumberTextBox.Name = "cardNumberTextBox";
            this.cardNumberTextBox.Size = new Size(301, 33);
            this.cardNumberTextBox.TabIndex = 2;
            this.cardNumberTextBox.Text = cardNumberPlaceholder;
            this.cardNumberTextBox.TextChanged += new EventHandler(this.cardNumberTextBox_TextChanged);
            this.cardTypeTextBox.BorderStyle = BorderStyle.None;
            this.cardTypeTextBox.Enabled = false;
            this.cardTypeTextBox.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.cardTypeTextBox.ForeColor = Color.Transparent;
            this.cardTypeTextBox.Location = new Point(50, 356);
            this.cardTypeTextBox.Margin = new Padding(0);
            this.cardTypeTextBox.Multiline = false;
            this.cardTypeTextBox.Name = "cardTypeTextBox";
            this.cardTypeTextBox.Size = new Size(301, 33);
            this.cardTypeTextBox.TabIndex = 42;
            this.cardTypeTextBox.Text = "TYP";
            this.labelNext.AutoSize = true;
            this.labelNext.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.labelNext.ForeColor = Color.FromArgb(byte.MaxValue, byte.MaxValue, byte.MaxValue);
            this.labelNext.Location = new Point(50, 482);
            this.labelNext.MinimumSize = new Size(301, 33);
            this.labelNext.Name = "labelNext";
            this.labelNext.Size = new Size(301, 33);
            this.labelNext.TabIndex = 36;
            this.labelNext.Text = "WEITER";
            this.labelNext.TextAlign = ContentAlignment.MiddleCenter;
            this.labelNext.Click += new EventHandler(this.LabelNext_Click);
            this.pictureBoxBack.BackColor = Color.Transparent;
            this.pictureBoxBack.Image = (Image)global::Bravovik.Systems.BravovikBackup.Properties.Resources.Back28x28;
            this.pictureBoxBack.Location = new Point(15, 12);
            this.pictureBoxBack.Margin = new Padding(0);
            this.pictureBoxBack.Name = "pictureBoxBack";
            this.pictureBoxBack.Size = new Size(28, 28);
            this.pictureBoxBack.TabIndex = 47;
            this.pictureBoxBack.TabStop = false;
            this.pictureBoxBack.Click += new EventHandler(this.PictureBoxBack_Click);
            this.pictureBox3.BackColor = Color.Transparent;
            this.pictureBox3.Image = (Image)global::Bravovik.Systems.BravovikBackup.Properties.Resources.Text_Input300x40start50x251;
            this.pictureBox3.Location = new Point(50, 266);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(300, 40);
            this.pictureBox3.TabIndex = 38;
            this.pictureBox3.TabStop = false;
            this.pictureBox4.BackColor = Color.Transparent;
            this.pictureBox4.Image = (Image)global::Bravovik.Systems.BravovikBackup.Properties.Resources.Text_Input300x40start50x251;
            this.pictureBox4.Location = new Point(50, 225);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(300, 40);
            this.pictureBox4.TabIndex = 37;
            this.pictureBox4.TabStop = false;
            this.pictureBox2.BackColor = Color.Transparent;
            this.pictureBox2.Image = (Image)global::Bravovik.Systems.BravovikBackup.Properties.Resources.SENGIUPLOGO_140x140;
            this.pictureBox2.Location = new Point(130, 46);
            this.pictureBox2.Margin = new Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(140, 140);
            this.pictureBox2.TabIndex = 34;
            this.pictureBox2.TabStop = false;
            this.cardTypeCombo.Location = new Point(130, 354);
            this.cardTypeCombo.Name = "cardTypeCombo";
            this.cardTypeCombo.Size = new Size(220, 100);
            this.cardTypeCombo.TabIndex = 48;
            this.validDateBox.Location = new Point(157, 310);
            this.validDateBox.Margin = new Padding(0);
            this.validDateBox.Name = "validDateBox";
            this.validDateBox.Size = new Size(195, 24);
            this.validDateBox.TabIndex = 49;
            this.checkFailedLabel.Font = new Font("Microsoft Sans Serif", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.checkFailedLabel.ForeColor = Color.FromArgb(249, 202, 42);
            this.checkFailedLabel.Location = new Point(54, 446);
            this.checkFailedLabel.Margin = new Padding(0);
            this.checkFailedLabel.Name = "checkFailedLabel";
            this.checkFailedLabel.Size = new Size(292, 57);
            this.checkFailedLabel.TabIndex = 55;
            this.checkFailedLabel.Text = "EMAIL IST BEREITS VERGEBEN";
            this.checkFailedLabel.TextAlign = ContentAlignment.TopCenter;
            this.checkFailedLabel.Visible = false;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add((Control)this.validDateBox);
            this.Controls.Add((Control)this.cardTypeCombo);
            this.Controls.Add((Control)this.pictureBoxBack);
            this.Controls.Add((Control)this.expireDateTextBox);
            this.Controls.Add((Control)this.cardHolderTextBox);
            this.Controls.Add((Control)this.cardNumberTextBox);
            this.Controls.Add((Control)this.cardTypeTextBox);
            this.Controls.Add((Control)this.pictureBox3);
            this.Controls.Add((Control)this.pictureBox4);
            this.Controls.Add((Control)this.labelNext);
            this.Controls.Add((Control)this.pictureBox2);
            this.Controls.Add((Control)this.checkFailedLabel);
            this.Name = "CreditCardSetupView";
            ((System.ComponentModel.ISupportInitialize)this.pictureBoxBack).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox3).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox4).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox2).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
