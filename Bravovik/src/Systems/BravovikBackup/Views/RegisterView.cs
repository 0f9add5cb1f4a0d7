/*
 * Runs a registration screen that collects company, first name, last name, email and an optional
 * phone number. Each box's TextChanged handler recomputes one validity flag and then refreshes the
 * next button. The constructor fills the boxes from the shared CompanyData.compData and
 * CompanyData.userData objects, creating them when they are null. Both click handlers write into
 * those objects without null checks, which relies on that step having run. Back stores the raw
 * text and opens the login view. Next stores the values only when all flags hold, then opens the
 * password view.
 */
using Bravovik.Shared.ServerApi.Structures;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.Systems.BravovikBackup.Properties;
using Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Bravovik.Systems.BravovikBackup.Views
{
    public class RegisterView : TemplateView
    {
        /// <summary>
        /// Each flag is set by its box's TextChanged handler and, for stored values, by
        /// PrefillTextBoxes; UpdateLabelNextStatus and LabelNext_Click both read all five.
        /// </summary>
        private bool companyIsValid;
        private bool firstNameIsValid;
        private bool lastNameIsValid;
        private bool emailIsValid;
        /// <summary>
        /// Starts true because the phone number is optional; the other flags start false until
        /// their box holds valid text.
        /// </summary>
        private bool phoneNumberIsValid = true;
        /// <summary>
        /// The boxes start out showing these texts, and validation treats a box still showing its
        /// placeholder as not filled in.
        /// </summary>
        const string companyPlaceholder = "FIRMA / PRIVAT";
        const string firstNamePlaceholder = "VORNAME";
        const string lastNamePlaceholder = "NACHNAME";
        const string emailPlaceholder = "EMAIL";
        const string phoneNumberPlaceholder = "TELEFONNUMMER (OPTIONAL)";

        private IContainer components;
        private BravovikTextBox phoneNumberTextBox;
        private BravovikTextBox emailTextBox;
        private BravovikTextBox lastNameTextBox;
        private BravovikTextBox firstNameTextBox;
        private BravovikTextBox companyTextBox;
        /// <summary>
        /// pictureBox8 down to pictureBox4 draw the input background behind each text box, 8 pixels
        /// above it; for example, the phone box sits at y 397 and its background at 389.
        /// </summary>
        private PictureBox pictureBox8;
        private PictureBox pictureBox7;
        private PictureBox pictureBox5;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private PictureBox pictureBox2;
        private PictureBox pictureBoxBack;
        private BravovikCombiBtn labelNext;

        /// <summary>
        /// only allow complete email addresses without „“-signs
        /// may contain: "_", "-", "."
        /// required: 1 "@" and 1 "." 
        /// may start with a number
        /// leaves space for additional top-level domains
        /// </summary>
        Regex email = new Regex(@"^[\w!#$%&'*+\-/=?\^_`{|}~]+(\.[\w!#$%&'*+\-/=?\^_`{|}~]+)*@((([\-\w]+\.)+[a-zA-Z]{2,})|(([0-9]{1,3}\.){3}[0-9]{1,3}))$");

        /// <summary>
        /// only allow a name without characters that cause sql-injections or annoying errors
        /// </summary>
        Regex name = new Regex(@"^[^""\\\+\~\*\#\!\§\$\%\&\/\(\)\=\?\,\;\:\{\}\[\]\^\°0-9_]+$");

        /// <summary>
        /// only allow a typical phone-number with + and / and () ..
        /// </summary>
        Regex phonenumber = new Regex(@"^((\+\d{1,2})|([\(]?0\d+)[\)]?)([ /-]*\d)+$");

        public RegisterView()
        {
            InitializeComponent();
            // These settings give the template no back target and set its configuration, home and
            // help flags to false; going back from this view is done by PictureBoxBack_Click.
            backTarget = ViewEnum.none;
            showConfiguration = false;
            showHome = false;
            showHelp = false;
            backToLastView = false;

            // Must follow InitializeComponent, which creates the text boxes. The button state is
            // set afterwards so it reflects the prefilled values.
            PrefillTextBoxes();
            UpdateLabelNextStatus();

            labelNext.SetBigDefaultBtn(Resources.ResourceManager);

            GeneralPage.LayoutResumer();
        }

        /// <summary>
        /// Copies stored values into the boxes and recomputes the matching flags with the same
        /// rules as the handlers. A null or empty stored value leaves the box on its placeholder
        /// and its flag at its initial value.
        /// </summary>
        private void PrefillTextBoxes()
        {
            // The else branch also runs when compData exists but its name is null or empty, and
            // then replaces that object with a new GeneralCompany.
            if (CompanyData.compData != null &&
                CompanyData.compData.compName != null &&
                CompanyData.compData.compName != "")
            {
                companyTextBox.PrefillValue(CompanyData.compData.compName, companyPlaceholder);
                companyIsValid = !companyTextBox.Text.Equals("") && !companyTextBox.Text.Equals(companyPlaceholder);
            }
            else
            { CompanyData.compData = new GeneralCompany(); }

            if (CompanyData.userData != null)
            {
                if (CompanyData.userData.firstName != null && CompanyData.userData.firstName != "")
                {
                    firstNameTextBox.PrefillValue(CompanyData.userData.firstName, firstNamePlaceholder);
                    // A stored name such as "Anna2" is still shown, but its flag stays false, so
                    // the next button stays inactive until the text is edited.
                    firstNameIsValid = name.IsMatch(firstNameTextBox.Text) && !firstNameTextBox.Text.Equals(firstNamePlaceholder);
                }

                if (CompanyData.userData.lastName != null && CompanyData.userData.lastName != "")
                {
                    lastNameTextBox.PrefillValue(CompanyData.userData.lastName, lastNamePlaceholder);
                    lastNameIsValid = name.IsMatch(lastNameTextBox.Text) && !lastNameTextBox.Text.Equals(lastNamePlaceholder);
                }

                if (CompanyData.userData.Email != null && CompanyData.userData.Email != "")
                {
                    emailTextBox.PrefillValue(CompanyData.userData.Email, emailPlaceholder);
                    emailIsValid = email.IsMatch(emailTextBox.Text);
                }

                if (CompanyData.userData.phoneNumber != null && CompanyData.userData.phoneNumber != "")
                {
                    phoneNumberTextBox.PrefillValue(CompanyData.userData.phoneNumber, phoneNumberPlaceholder);
                    // Only updated when a number was stored; otherwise it keeps its initial true.
                    phoneNumberIsValid =
                        phonenumber.IsMatch(phoneNumberTextBox.Text) ||
                        phoneNumberTextBox.Text == "" ||
                        phoneNumberTextBox.Text == phoneNumberPlaceholder;
                }
            }
            else
            { CompanyData.userData = new GeneralAdmin(); }
        }

        private void PictureBoxBack_Click(object sender, EventArgs e)
        {
            // Keeps whatever was typed, valid or not, so it is shown again when this screen
            // reopens.
            CompanyData.compData.compName = companyTextBox.Text;
            // Untouched boxes store their placeholder text. On return, PrefillTextBoxes shows
            // those texts again and sets company, names and email to false, while the phone
            // placeholder counts as valid.
            CompanyData.userData.firstName = firstNameTextBox.Text;
            CompanyData.userData.lastName = lastNameTextBox.Text;
            CompanyData.userData.Email = emailTextBox.Text;
            CompanyData.userData.phoneNumber = phoneNumberTextBox.Text;

            GeneralPage.OpenNewView(ViewEnum.login);
        }

        private void LabelNext_Click(object sender, EventArgs e)
        {
            string phoneNumber = phoneNumberTextBox.Text;

            // The placeholder or an empty box means no number was given, and it is passed on as
            // null rather than as text.
            if (phoneNumber == phoneNumberPlaceholder || phoneNumber == "")
                phoneNumber = null;

            // The handler checks the flags itself rather than relying on the button state, so
            // values are stored and the password step opens only when every field is valid.
            if (companyIsValid && firstNameIsValid && lastNameIsValid && emailIsValid && phoneNumberIsValid)
            {
                // Values are stored exactly as typed, without trimming, so a company of only
                // spaces passes its check and is saved.
                CompanyData.compData.compName = companyTextBox.Text;
                CompanyData.userData.firstName = firstNameTextBox.Text;
                CompanyData.userData.lastName = lastNameTextBox.Text;
                CompanyData.userData.Email = emailTextBox.Text;
                CompanyData.userData.phoneNumber = phoneNumber; //may be null
                CompanyData.userData.solutionFlag = "bravovikUp";

                // The password view opens only after the shared objects hold the new values.
                GeneralPage.OpenNewView(ViewEnum.choosePassword);
            }
        }

        private void CompanyTextBox_TextChanged(object sender, EventArgs e)
        {
            // The company only has to be non-empty and differ from the placeholder; no pattern
            // applies.
            companyIsValid = !companyTextBox.Text.Equals("") && !companyTextBox.Text.Equals(companyPlaceholder);
            UpdateLabelNextStatus();
        }

        private void FirstNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // The name pattern rejects digits and symbols such as ", #, / or _, so "Anna2" or
            // "Anna_B" fails.
            firstNameIsValid = name.IsMatch(firstNameTextBox.Text) && !firstNameTextBox.Text.Equals(firstNamePlaceholder);
            UpdateLabelNextStatus();
        }

        private void LastNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // Uses the same name pattern and placeholder rule as the first name.
            lastNameIsValid = name.IsMatch(lastNameTextBox.Text) && !lastNameTextBox.Text.Equals(lastNamePlaceholder);
            UpdateLabelNextStatus();
        }

        private void EmailTextBox_TextChanged(object sender, EventArgs e)
        {
            // Only the pattern decides validity here, so an empty box is invalid.
            emailIsValid = email.IsMatch(emailTextBox.Text);
            UpdateLabelNextStatus();
        }

        private void PhoneNumberTextBox_TextChanged(object sender, EventArgs e)
        {
            // Valid input starts with "+" and one or two digits, or with "0" that may be in
            // brackets. For example "+49 30/1234" and "(030) 1234" pass, but "301234" does not.
            // Empty or placeholder text also counts as valid because the field is optional.
            phoneNumberIsValid =
                phonenumber.IsMatch(phoneNumberTextBox.Text) ||
                phoneNumberTextBox.Text == "" ||
                phoneNumberTextBox.Text == phoneNumberPlaceholder;

            UpdateLabelNextStatus();
        }

        private void UpdateLabelNextStatus()
        {
            // The next button is active only while all five flags are true.
            labelNext.ToggleButtonModeActive(companyIsValid && firstNameIsValid && lastNameIsValid && emailIsValid && phoneNumberIsValid);
        }

        /// <summary>
        /// Disposes the components container only on an explicit dispose, not from a finalizer;
        /// base.Dispose then releases the child controls in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each box's Text is set to its placeholder before its TextChanged handler is attached, so
        /// no flag is computed here. The flags keep their initial values until prefill or typing
        /// changes them. Text boxes are added to Controls before the background pictures, which
        /// keeps the boxes above them in the z-order. Tab indexes run from company at 42 to phone
        /// at 46.
        /// </summary>
        private void InitializeComponent()
        {
            this.phoneNumberTextBox = new BravovikTextBox();
            this.emailTextBox = new BravovikTextBox();
            this.lastNameTextBox = new BravovikTextBox();
            this.firstNameTextBox = new BravovikTextBox();
            this.companyTextBox = new BravovikTextBox();
            this.labelNext = new BravovikCombiBtn();
            this.pictureBoxBack = new PictureBox();
            this.pictureBox8 = new PictureBox();
            this.pictureBox7 = new PictureBox();
            this.pictureBox5 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.pictureBox4 = new PictureBox();
            this.pictureBox2 = new PictureBox();
            ((ISupportInitialize)(this.pictureBoxBack)).BeginInit();
            ((ISupportInitialize)(this.pictureBox8)).BeginInit();
            ((ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // phoneNumberTextBox
            // 
            this.phoneNumberTextBox.BorderStyle = BorderStyle.None;
            this.phoneNumberTextBox.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.phoneNumberTextBox.ForeColor = Color.Transparent;
            this.phoneNumberTextBox.Location = new Point(50, 397);
            this.phoneNumberTextBox.Margin = new Padding(0);
            this.phoneNumberTextBox.Multiline = false;
            this.phoneNumberTextBox.Name = "phoneNumberTextBox";
            this.phoneNumberTextBox.Size = new Size(301, 33);
            this.phoneNumberTextBox.TabIndex = 46;
            this.phoneNumberTextBox.Text = phoneNumberPlaceholder;
            this.phoneNumberTextBox.TextChanged += new EventHandler(this.PhoneNumberTextBox_TextChanged);
            // 
            // emailTextBox
            // 
            this.emailTextBox.BorderStyle = BorderStyle.None;
            this.emailTextBox.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.emailTextBox.ForeColor = Color.Transparent;
            this.emailTextBox.Location = new Point(50, 356);
            this.emailTextBox.Margin = new Padding(0);
            this.emailTextBox.Multiline = false;
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Size = new Size(301, 33);
            this.emailTextBox.TabIndex = 45;
            this.emailTextBox.Text = emailPlaceholder;
            this.emailTextBox.TextChanged += new EventHandler(this.EmailTextBox_TextChanged);
            // 
            // lastNameTextBox
            // 
            this.lastNameTextBox.BorderStyle = BorderStyle.None;
            this.lastNameTextBox.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lastNameTextBox.ForeColor = Color.Transparent;
            this.lastNameTextBox.Location = new Point(50, 315);
            this.lastNameTextBox.Margin = new Padding(0);
            this.lastNameTextBox.Multiline = false;
            this.lastNameTextBox.Name = "lastNameTextBox";
            this.lastNameTextBox.Size = new Size(301, 33);
            this.lastNameTextBox.TabIndex = 44;
            this.lastNameTextBox.Text = lastNamePlaceholder;
            this.lastNameTextBox.TextChanged += new EventHandler(this.LastNameTextBox_TextChanged);
            // 
            // firstNameTextBox
            // 
            this.firstNameTextBox.BorderStyle = BorderStyle.None;
            this.firstNameTextBox.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.firstNameTextBox.ForeColor = Color.Transparent;
            this.firstNameTextBox.Location = new Point(50, 274);
            this.firstNameTextBox.Margin = new Padding(0);
            this.firstNameTextBox.Multiline = false;
            this.firstNameTextBox.Name = "firstNameTextBox";
            this.firstNameTextBox.Size = new Size(301, 33);
            this.firstNameTextBox.TabIndex = 43;
            this.firstNameTextBox.Text = firstNamePlaceholder;
            this.firstNameTextBox.TextChanged += new EventHandler(this.FirstNameTextBox_TextChanged);
            // 
            // companyTextBox
            // 
            this.companyTextBox.BorderStyle = BorderStyle.None;
            this.companyTextBox.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.companyTextBox.ForeColor = Color.Transparent;
            this.companyTextBox.Location = new Point(50, 233);
            this.companyTextBox.Margin = new Padding(0);
            this.companyTextBox.Multiline = false;
            this.companyTextBox.Name = "companyTextBox";
            this.companyTextBox.Size = new Size(301, 33);
            this.companyTextBox.TabIndex = 42;
            this.companyTextBox.Text = companyPlaceholder;
            this.companyTextBox.TextChanged += new EventHandler(this.CompanyTextBox_TextChanged);
            // 
            // labelNext
            // 
            this.labelNext.AutoSize = true;
            this.labelNext.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labelNext.ForeColor = Color.FromArgb(255, 255, 255);
            this.labelNext.Location = new Point(50, 482);
            this.labelNext.MinimumSize = new Size(301, 33);
            this.labelNext.Name = "labelNext";
            this.labelNext.Size = new Size(301, 33);
            this.labelNext.TabIndex = 36;
            this.labelNext.Text = "WEITER";
            this.labelNext.TextAlign = ContentAlignment.MiddleCenter;
            this.labelNext.Click += new EventHandler(this.LabelNext_Click);
            // 
            // pictureBoxBack
            // 
            this.pictureBoxBack.BackColor = Color.Transparent;
            this.pictureBoxBack.Image = Resources.Back28x28;
            this.pictureBoxBack.Location = new Point(15, 12);
            this.pictureBoxBack.Margin = new Padding(0);
            this.pictureBoxBack.Name = "pictureBoxBack";
            this.pictureBoxBack.Size = new Size(28, 28);
            this.pictureBoxBack.TabIndex = 47;
            this.pictureBoxBack.TabStop = false;
            this.pictureBoxBack.Click += new EventHandler(this.PictureBoxBack_Click);
            // 
            // pictureBox8
            // 
            this.pictureBox8.BackColor = Color.Transparent;
            this.pictureBox8.Image = Resources.Text_Input300x40start50x251;
            this.pictureBox8.Location = new Point(50, 389);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new Size(300, 40);
            this.pictureBox8.TabIndex = 41;
            this.pictureBox8.TabStop = false;
            // 
            // pictureBox7
            // 
            this.pictureBox7.BackColor = Color.Transparent;
            this.pictureBox7.Image = Resources.Text_Input300x40start50x251;
            this.pictureBox7.Location = new Point(50, 348);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new Size(300, 40);
            this.pictureBox7.TabIndex = 40;
            this.pictureBox7.TabStop = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = Color.Transparent;
            this.pictureBox5.Image = Resources.Text_Input300x40start50x251;
            this.pictureBox5.Location = new Point(50, 307);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new Size(300, 40);
            this.pictureBox5.TabIndex = 39;
            this.pictureBox5.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = Color.Transparent;
            this.pictureBox3.Image = Resources.Text_Input300x40start50x251;
            this.pictureBox3.Location = new Point(50, 266);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(300, 40);
            this.pictureBox3.TabIndex = 38;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = Color.Transparent;
            this.pictureBox4.Image = Resources.Text_Input300x40start50x251;
            this.pictureBox4.Location = new Point(50, 225);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(300, 40);
            this.pictureBox4.TabIndex = 37;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = Color.Transparent;
            this.pictureBox2.Image = Resources.SENGIUPLOGO_140x140;
            this.pictureBox2.Location = new Point(130, 46);
            this.pictureBox2.Margin = new Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(140, 140);
            this.pictureBox2.TabIndex = 34;
            this.pictureBox2.TabStop = false;
            // 
            // RegisterView
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.pictureBoxBack);
            this.Controls.Add(this.phoneNumberTextBox);
            this.Controls.Add(this.emailTextBox);
            this.Controls.Add(this.lastNameTextBox);
            this.Controls.Add(this.firstNameTextBox);
            this.Controls.Add(this.companyTextBox);
            this.Controls.Add(this.pictureBox8);
            this.Controls.Add(this.pictureBox7);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.labelNext);
            this.Controls.Add(this.pictureBox2);
            this.Name = "RegisterView";
            ((ISupportInitialize)(this.pictureBoxBack)).EndInit();
            ((ISupportInitialize)(this.pictureBox8)).EndInit();
            ((ISupportInitialize)(this.pictureBox7)).EndInit();
            ((ISupportInitialize)(this.pictureBox5)).EndInit();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            ((ISupportInitialize)(this.pictureBox4)).EndInit();
            ((ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
