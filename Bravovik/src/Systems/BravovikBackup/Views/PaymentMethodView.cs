/*
 * Lets the user choose a payment method: a click writes a payment type to PaymentData.paymentType,
 * and SelectMethod maps that type to one button, marks it and unmarks the one marked before. The
 * field selected holds the marked button between calls and decides whether Next opens the buy
 * view. The constructor sets images, marks any type already stored, then deactivates the Sepa,
 * Paypal and credit card buttons and detaches their click handlers. That leaves btnInvoice and
 * btnInvoice2 as the only buttons wired to a payment handler, and both use BtnInvoice_Click.
 */
namespace Bravovik.Systems.BravovikBackup.Views
{
    using System;
    using System.Windows.Forms;
    using Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls;
    using Bravovik.Systems.BravovikBackup.Enums;
    using Bravovik.Systems.BravovikBackup.DataStructures;
    using Bravovik.Systems.BravovikBackup.Pages;
    using Bravovik.Systems.BravovikBackup.Properties;

    /// <summary>
    /// Screen where the user picks a payment method; only the invoice button stays clickable here,
    /// and Next continues to checkout.
    /// </summary>
    public class PaymentMethodView : TemplateView
    {
        /// <summary>
        /// The button currently shown as marked. It is null until SelectMethod first matches a
        /// payment type, and LabelNext_Click reads it to decide whether Next may proceed.
        /// </summary>
        private BravovikCombiBtn selected;

        public PaymentMethodView()
        {
            InitializeComponent();
            backTarget = ViewEnum.storagePackage;
            showConfiguration = false;
            showHome = false;
            showHelp = false;
            backToLastView = false;

            labelNext.SetBigDefaultBtn(Resources.ResourceManager);
            // The visible invoice button gets three different images, one per state.
            btnInvoice2.SetPictures(Resources.RECHNUNG6_300x55, Resources.RECHNUNG5_300x55, Resources.RECHNUNG4_300x55);
            // The same image is used for all three states, so the coming-soon buttons look the
            // same whatever state they are in.
            btnCreditCard.SetPictures(Resources.CREDIT_coming_soon_300x55, Resources.CREDIT_coming_soon_300x55, Resources.CREDIT_coming_soon_300x55);
            btnPaypal.SetPictures(Resources.PAYPAL_coming_soon_300x55, Resources.PAYPAL_coming_soon_300x55, Resources.PAYPAL_coming_soon_300x55);
            btnSepa.SetPictures(Resources.SEPA_coming_soon_300x55, Resources.SEPA_coming_soon_300x55, Resources.SEPA_coming_soon_300x55);


            // btnInvoice is hidden by the designer and sits at the same spot as btnSepa, yet it
            // still gets images and shares BtnInvoice_Click with btnInvoice2.
            btnInvoice.SetPictures(Resources.RECHNUNG1_300x55, Resources.RECHNUNG2_300x55, Resources.RECHNUNG2_300x55);

            // Marks the button for the payment type already stored in PaymentData, so coming back
            // to this view shows the earlier choice. If no case matches, nothing is marked and
            // Next does nothing.
            SelectMethod();

            // SelectMethod has already run at this point. So a Sepa, Paypal or Kreditkarte value
            // already in PaymentData still marks its button and lets Next proceed, even though
            // that button is then deactivated.
            btnSepa.ToggleButtonModeActive(false);
            // These handlers are wired in InitializeComponent, so they must be removed after it
            // runs; otherwise clicking a coming-soon button would still change
            // PaymentData.paymentType.
            btnSepa.Click -= BtnSepa_Click;
            btnPaypal.ToggleButtonModeActive(false);
            btnPaypal.Click -= BtnPaypal_Click;
            btnCreditCard.ToggleButtonModeActive(false);
            btnCreditCard.Click -= BtnCreditCard_Click;

            GeneralPage.LayoutResumer();
        }

        /// <summary>
        /// Both invoice buttons store Rechnung, and SelectMethod maps Rechnung to btnInvoice2. So
        /// btnInvoice2 ends up marked whichever of the two was clicked.
        /// </summary>
        private void BtnInvoice_Click(object sender, EventArgs e)
        {
            PaymentData.paymentType = PaymentMethodType.Rechnung;
            SelectMethod();
        }

        private void BtnSepa_Click(object sender, EventArgs e)
        {
            PaymentData.paymentType = PaymentMethodType.Sepa;
            SelectMethod();
        }

        private void BtnPaypal_Click(object sender, EventArgs e)
        {
            PaymentData.paymentType = PaymentMethodType.Paypal;
            SelectMethod();
        }

        private void BtnCreditCard_Click(object sender, EventArgs e)
        {
            PaymentData.paymentType = PaymentMethodType.Kreditkarte;
            SelectMethod();
        }

        private void LabelNext_Click(object sender, EventArgs e)
        {
            // Selected stays null until some payment type maps to a button, so Next is ignored
            // until then.
            if (selected != null)
            {
                // Only the view switch happens here. The choice was already written to
                // PaymentData.paymentType by the click handler.
                GeneralPage.OpenNewView(ViewEnum.buy);
            }
        }

        /// <summary>
        /// Example: with Paypal stored and selected on btnInvoice2, btnInvoice2 is unmarked,
        /// selected becomes btnPaypal and btnPaypal is marked. A repeat call with the same type
        /// unmarks and then re-marks the same button.
        /// </summary>
        private void SelectMethod()
        {
            // Unmark the old button first so that only one button is ever shown as marked.
            if (selected != null)
            {
                selected.ToggleButtonModeMarked(false);
            }

            // An unmatched type leaves selected on the previous button, which is then marked
            // again.
            switch (PaymentData.paymentType)
            {
                case PaymentMethodType.Sepa:
                    selected = btnSepa;
                    break;
                case PaymentMethodType.Paypal:
                    selected = btnPaypal;
                    break;
                case PaymentMethodType.Kreditkarte:
                    selected = btnCreditCard;
                    break;
                case PaymentMethodType.Rechnung:
                    // Rechnung maps to the visible btnInvoice2, not to the hidden btnInvoice.
                    selected = btnInvoice2;
                    break;
            }

            // This is still null only if no call has ever matched a type, such as a first call
            // with an unmatched stored value.
            if (selected != null)
            {
                selected.ToggleButtonModeMarked(true);
            }
        }

        #region Designer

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
            // components is not assigned in InitializeComponent, so it stays null here and only
            // base.Dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.label6 = new System.Windows.Forms.Label();
            this.labelNext = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.btnSepa = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.btnPaypal = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.btnCreditCard = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.btnInvoice = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.btnInvoice2 = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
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
            this.label6.Size = new System.Drawing.Size(320, 41);
            this.label6.TabIndex = 41;
            this.label6.Text = "ZAHLUNGSMETHODE";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNext
            // 
            this.labelNext.AutoSize = true;
            this.labelNext.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.labelNext.Location = new System.Drawing.Point(50, 482);
            this.labelNext.MinimumSize = new System.Drawing.Size(301, 33);
            this.labelNext.Name = "labelNext";
            this.labelNext.Size = new System.Drawing.Size(301, 33);
            this.labelNext.TabIndex = 33;
            this.labelNext.Text = "WEITER";
            this.labelNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelNext.Click += new System.EventHandler(this.LabelNext_Click);
            // 
            // btnSepa
            // 
            this.btnSepa.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnSepa.Location = new System.Drawing.Point(50, 299);
            this.btnSepa.Name = "btnSepa";
            this.btnSepa.Size = new System.Drawing.Size(300, 55);
            this.btnSepa.TabIndex = 54;
            this.btnSepa.Click += new System.EventHandler(this.BtnSepa_Click);
            // 
            // btnPaypal
            // 
            this.btnPaypal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnPaypal.Location = new System.Drawing.Point(50, 179);
            this.btnPaypal.Name = "btnPaypal";
            this.btnPaypal.Size = new System.Drawing.Size(300, 55);
            this.btnPaypal.TabIndex = 55;
            this.btnPaypal.Click += new System.EventHandler(this.BtnPaypal_Click);
            // 
            // btnCreditCard
            // 
            this.btnCreditCard.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnCreditCard.Location = new System.Drawing.Point(50, 239);
            this.btnCreditCard.Name = "btnCreditCard";
            this.btnCreditCard.Size = new System.Drawing.Size(300, 55);
            this.btnCreditCard.TabIndex = 56;
            this.btnCreditCard.Click += new System.EventHandler(this.BtnCreditCard_Click);
            // 
            // btnInvoice
            // 
            this.btnInvoice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnInvoice.Location = new System.Drawing.Point(50, 299);
            this.btnInvoice.Name = "btnInvoice";
            this.btnInvoice.Size = new System.Drawing.Size(300, 55);
            this.btnInvoice.TabIndex = 57;
            this.btnInvoice.Visible = false;
            this.btnInvoice.Click += new System.EventHandler(this.BtnInvoice_Click);
            // 
            // btnInvoice2
            // 
            this.btnInvoice2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnInvoice2.Location = new System.Drawing.Point(50, 119);
            this.btnInvoice2.Name = "btnInvoice2";
            this.btnInvoice2.Size = new System.Drawing.Size(300, 55);
            this.btnInvoice2.TabIndex = 58;
            this.btnInvoice2.Click += new System.EventHandler(this.BtnInvoice_Click);
            // 
            // PaymentMethodView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnInvoice);
            this.Controls.Add(this.btnInvoice2);
            this.Controls.Add(this.btnCreditCard);
            this.Controls.Add(this.btnPaypal);
            this.Controls.Add(this.btnSepa);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.labelNext);
            this.Name = "PaymentMethodView";
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        /// <summary>
        /// The payment buttons form one column at x 50: btnInvoice2 at y 119, Paypal at 179, credit
        /// card at 239 and Sepa at 299, with the hidden btnInvoice on top of Sepa.
        /// </summary>
        private System.Windows.Forms.Label label6;
        private Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn labelNext;
        private Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn btnSepa;
        private Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn btnPaypal;
        private Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn btnCreditCard;
        private Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn btnInvoice;
        private Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn btnInvoice2;

        #endregion

        #endregion
    }
}
