/*
 * Lets the user pick a storage package and a monthly or yearly billing interval, and writes that
 * choice into the static PaymentData before moving on to the payment method view. The constructor
 * sets where Back leads, forces the contract duration to 1 or 12, derives the starting package
 * from the stored or company storage size, greys out packages no larger than the company's current
 * storage, and then marks the selection. Each package or interval change passes through
 * UpdatePaymentDataAndPrices, which rewrites the price labels and PaymentData's package, net
 * amount and storage size. Next only proceeds while a package button is marked; more storage opens
 * the offer request, or the error view when no user email is known.
 */
using Bravovik.Shared.Core.ErrorManagement;
using Bravovik.Shared.Core.Statics;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Pages;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bravovik.Systems.BravovikBackup.Views
{
    /// <summary>
    /// Represents the storage selection in the payment view, which allows the user to select a storageSize or to request a better offer.
    /// </summary>
    public class StoragePackageView : TemplateView
    {
        // Members
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn selected;

        /// <summary>
        /// Gates every use of the Special package: its visibility, its price, selecting it and
        /// writing its amount and size into PaymentData.
        /// </summary>
        private bool hasSpecialOffer;
        /// <summary>
        /// Package currently chosen; SelectPackage maps it to a button and
        /// UpdatePaymentDataAndPrices copies it into PaymentData.package.
        /// </summary>
        private StoragePackageEnum selectedPackage;
        /// <summary>
        /// Container released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label6;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn btnNext;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn btnMoreStorage;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn btnMonthly;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn btnYearly;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn btnPackageBasic;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn btnPackagePlus;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn btnPackagePro;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn btnPackageTera;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn btnPackageSpecial;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel labelBasicSize;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel labelBasicPrice;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel labelPlusSize;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel labelPlusPrice;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel labelProSize;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel labelProPrice;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel labelTeraSize;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel labelTeraPrice;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel labelSpecialSize;
        private WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel labelSpecialPrice;

        // Constructors
        public StoragePackageView()
        {
            // The designer controls must exist before SetButtons assigns their images and before
            // any later step marks buttons or writes label text.
            InitializeComponent();
            SetButtons();
            
            // Assign layers
            showConfiguration = false;
            showHome = false;
            showHelp = false;

            // Back target is chosen in priority order: an upgrade that already reached checkout
            // returns there; arriving from payment method or offer request returns to main, so
            // Back does not go back into those views; otherwise Back returns to the previous view.
            if (GeneralPage.checkoutReachedInUpgrageProcess)
            {
                backTarget = ViewEnum.checkout;
                backToLastView = false;
            }
            else if (GeneralPage.lastView == ViewEnum.paymentMethod || GeneralPage.lastView == ViewEnum.requestOffer)
            {
                backTarget = ViewEnum.main;
                backToLastView = false;
            }
            else
            {
                backTarget = ViewEnum.none;
                backToLastView = true;
            }

            #region make duration of contract valid

            // The else belongs to the inner if. An invalid stored duration is replaced by the
            // company's duration when that is 1 or 12, and otherwise by 12. For example, a stored
            // 0 with the company on 1 becomes 1, and a stored 0 with no company data becomes 12.
            if (PaymentData.durationOfContract != 1 && PaymentData.durationOfContract != 12)
                if (CompanyData.compData == null || (CompanyData.compData.durationOfContract != 1 && CompanyData.compData.durationOfContract != 12))
                    PaymentData.durationOfContract = 12;
                else
                    PaymentData.durationOfContract = CompanyData.compData.durationOfContract;

            #endregion make duration of contract valid

            // Must run before SelectPaymentInterval, because that call goes through
            // UpdatePaymentDataAndPrices, which copies selectedPackage into PaymentData.
            GetInitialStoragePackage();

            SelectPaymentInterval(PaymentData.durationOfContract);

            // Only click handlers and looks change here, so a package that
            // GetInitialStoragePackage already picked stays in selectedPackage.
            ExcludeSmallerPackages();

            // Marks the starting package's button and sets Next's active state for it.
            SelectPackage();

            GeneralPage.LayoutResumer();
        }
	
        /// <summary>
        /// Each package button shares its handler with that package's size and price labels, so
        /// clicking any of the three selects the package.
        /// </summary>
        private void BtnPackageBasic_Click(object sender, EventArgs e)
        {
            selectedPackage = StoragePackageEnum.Basic;
            SelectPackage();
        }

        private void BtnPackagePlus_Click(object sender, EventArgs e)
        {
            selectedPackage = StoragePackageEnum.Plus;
            SelectPackage();
        }

        private void BtnPackagePro_Click(object sender, EventArgs e)
        {
            selectedPackage = StoragePackageEnum.Pro;
            SelectPackage();
        }

        private void BtnPackageTera_Click(object sender, EventArgs e)
        {
            selectedPackage = StoragePackageEnum.Tera;
            SelectPackage();
        }

        private void BtnPackageSpecial_Click(object sender, EventArgs e)
        {
            // Without a special offer this click does nothing, so the current selection stays.
            if (hasSpecialOffer)
            {
                selectedPackage = StoragePackageEnum.Special;
                SelectPackage();
            }
        }

        /// <summary>
        /// Goes to the payment method view if a package is selected.
        /// </summary>
        private void LabelNext_Click(object sender, EventArgs e)
        {
            // selected is null until SelectPackage has matched a button, so Next does nothing
            // before a package is chosen.
            if (selected != null)
            {
                GeneralPage.OpenNewView(ViewEnum.paymentMethod);
            }
        }

        private void PackageIsSelected()
        {
            // Next's active state follows whether a package button is marked.
            btnNext.ToggleButtonModeActive(selected != null);
        }

        private void SelectPackage()
        {
            // The previous button is unmarked first, so at most one package shows as marked.
            if (selected != null)
                selected.ToggleButtonModeMarked(false);
            switch (selectedPackage)
            {
                case StoragePackageEnum.Basic:
                    selected = btnPackageBasic;
                    break;
                case StoragePackageEnum.Plus:
                    selected = btnPackagePlus;
                    break;
                case StoragePackageEnum.Pro:
                    selected = btnPackagePro;
                    break;
                case StoragePackageEnum.Tera:
                    selected = btnPackageTera;
                    break;
                case StoragePackageEnum.Special:
                    // Without an offer, selected keeps the button it already held, and the code
                    // below marks that button again.
                    if (hasSpecialOffer)
                        selected = btnPackageSpecial;
                    break;
            }
            // If selectedPackage matches no case, for example when the initial size matched no
            // package, selected stays null, nothing is marked and Next stays inactive.
            if (selected != null)
                selected.ToggleButtonModeMarked(true);

            // Price and PaymentData updates happen before Next's state is set, on every selection,
            // including the one made in the constructor.
            UpdatePaymentDataAndPrices();

            PackageIsSelected();
        }

        private void BtnMoreStorage_Click(object sender, EventArgs e)
        {
            // Requesting an offer needs the user's email. If it is missing, an error that leads to
            // logout is queued and the error view opens instead of the request view.
            if (CompanyData.userData == null || string.IsNullOrEmpty(CompanyData.userData.Email))
            {
                ErrorData errorData = new ErrorData
                {
                    code = 123,
                    displayMessage = "Es ist ein Fehler aufgetreten, bitte logge dich erneut ein.",
                    function = CallbackFunctionsEnum.SwitchToLogout,
                    level = ErrorLevel.Error,
                    reportMessage = "CompanyData.userData oder CompanyData.userData.Email war null als versucht wurde, ein Angebot für mehr als 1TB einzuholen."
                };
                // The error is queued before the error view opens, so that view has an entry to
                // show.
                BravovikClassStatics.errorController.Add(errorData);
                GeneralPage.OpenNewView(ViewEnum.error);
            }
            else
                GeneralPage.OpenNewView(ViewEnum.requestOffer);
        }

        private void LabelMonthly_Click(object sender, EventArgs e)
        {
            // Clicking the interval that is already active does nothing, which avoids re-marking
            // the buttons and recomputing prices.
            if (PaymentData.durationOfContract != 1)
                SelectPaymentInterval(1);
        }

        private void LabelYearly_Click(object sender, EventArgs e)
        {
            if (PaymentData.durationOfContract != 12)
                SelectPaymentInterval(12);
        }

        /// <summary>
        /// Sets the duration and marks the matching interval button. Any value other than 1 or 12
        /// is stored but changes neither button's mark, and the prices are then computed as
        /// monthly.
        /// </summary>
        private void SelectPaymentInterval(int duration)
        {
            PaymentData.durationOfContract = duration;

            if (duration == 1)
            {
                btnMonthly.ToggleButtonModeMarked(true);
                btnYearly.ToggleButtonModeMarked(false);
            }
            else if (duration == 12)
            {
                btnYearly.ToggleButtonModeMarked(true);
                btnMonthly.ToggleButtonModeMarked(false);
            }

            // Prices depend on the interval, so every change recomputes the labels and
            // PaymentData.invoiceAmountNet.
            UpdatePaymentDataAndPrices();
        }

        /// <summary>
        /// Without company data every package stays selectable.
        /// </summary>
        private void ExcludeSmallerPackages()
        {
            if (CompanyData.compData == null)
                return;

            // A package counts as excluded when the company already has at least that much
            // storage. For example, a StorageSize equal to proSize excludes Pro and every package
            // whose size is at most proSize.
            if (CompanyData.compData.StorageSize >= StoragePackageData.basicSize)
            {
                // Removing the handlers from the button and both labels makes the whole row ignore
                // clicks. ToggleButtonModeActive(false) and the grey label color show the row as
                // unavailable.
                btnPackageBasic.Click -= BtnPackageBasic_Click;
                labelBasicPrice.Click -= BtnPackageBasic_Click;
                labelBasicSize.Click -= BtnPackageBasic_Click;
                btnPackageBasic.ToggleButtonModeActive(false);

                labelBasicPrice.ForeColor = Color.FromArgb(179, 179, 179);
                labelBasicSize.ForeColor = Color.FromArgb(179, 179, 179);
            }
            if (CompanyData.compData.StorageSize >= StoragePackageData.plusSize)
            {
                btnPackagePlus.Click -= BtnPackagePlus_Click;
                labelPlusPrice.Click -= BtnPackagePlus_Click;
                labelPlusSize.Click -= BtnPackagePlus_Click;
                btnPackagePlus.ToggleButtonModeActive(false);

                labelPlusPrice.ForeColor = Color.FromArgb(179, 179, 179);
                labelPlusSize.ForeColor = Color.FromArgb(179, 179, 179);
            }
            if (CompanyData.compData.StorageSize >= StoragePackageData.proSize)
            {
                btnPackagePro.Click -= BtnPackagePro_Click;
                labelProPrice.Click -= BtnPackagePro_Click;
                labelProSize.Click -= BtnPackagePro_Click;
                btnPackagePro.ToggleButtonModeActive(false);

                labelProPrice.ForeColor = Color.FromArgb(179, 179, 179);
                labelProSize.ForeColor = Color.FromArgb(179, 179, 179);
            }
            if (CompanyData.compData.StorageSize >= StoragePackageData.teraSize)
            {
                btnPackageTera.Click -= BtnPackageTera_Click;
                labelTeraPrice.Click -= BtnPackageTera_Click;
                labelTeraSize.Click -= BtnPackageTera_Click;
                btnPackageTera.ToggleButtonModeActive(false);

                labelTeraPrice.ForeColor = Color.FromArgb(179, 179, 179);
                labelTeraSize.ForeColor = Color.FromArgb(179, 179, 179);
            }
        }

        private void SetButtons()
        {
            btnNext.SetBigDefaultBtn(Properties.Resources.ResourceManager);
            btnMoreStorage.SetPictures(
                Properties.Resources.SPEICHER1_300x51,
                Properties.Resources.SPEICHER2_300x51,
                Properties.Resources.SPEICHER2_300x51
                );

            btnMonthly.SetPictures(
                Properties.Resources.Function_Button1_145x30,
                Properties.Resources.Function_Button2_145x30,
                Properties.Resources.Function_Button3_145x30
                );
            btnYearly.SetPictures(
                Properties.Resources.Function_Button1_145x30,
                Properties.Resources.Function_Button2_145x30,
                Properties.Resources.Function_Button3_145x30
                );

            // Package buttons get four images while the interval and more-storage buttons get
            // three.
            btnPackageBasic.SetPictures(
                Properties.Resources.BASIC_A_3_300x55,
                Properties.Resources.BASIC_A_2_300x55,
                Properties.Resources.BASIC_A_1_300x55,
                Properties.Resources.BASIC_A_4_300x55
                );
            btnPackagePlus.SetPictures(
                Properties.Resources.PLUS_A_3_300x55,
                Properties.Resources.PLUS_A_2_300x55,
                Properties.Resources.PLUS_A_1_300x55,
                Properties.Resources.PLUS_A_4_300x55
                );
            btnPackagePro.SetPictures(
                Properties.Resources.PRO_A_3_300x55,
                Properties.Resources.PRO_A_2_300x55,
                Properties.Resources.PRO_A_1_300x55,
                Properties.Resources.PRO_A_4_300x55
                );
            btnPackageTera.SetPictures(
                Properties.Resources.TERA_A_3_300x55,
                Properties.Resources.TERA_A_2_300x55,
                Properties.Resources.TERA_A_1_300x55,
                Properties.Resources.TERA_A_4_300x55
                );
            btnPackageSpecial.SetPictures(
                Properties.Resources.SPECIAL_A_3_300x55,
                Properties.Resources.SPECIAL_A_2_300x55,
                Properties.Resources.SPECIAL_A_1_300x55,
                Properties.Resources.SPECIAL_A_4_300x55
                );

            // The designer hides the special row, and it becomes visible here only when
            // hasSpecialOffer is already true when SetButtons runs.
            btnPackageSpecial.Visible = hasSpecialOffer;
            labelSpecialPrice.Visible = hasSpecialOffer;
            labelSpecialSize.Visible = hasSpecialOffer;
        }

        private void UpdatePaymentDataAndPrices()
        {
            // Only a duration of exactly 12 counts as yearly; every other value is priced as
            // monthly.
            bool isYearly = PaymentData.durationOfContract == 12;

            // The monthly price is the base price plus the discount value, and the yearly price is
            // the base price alone. For example, basicPrice 15 and basicDiscount 3 show 18 when
            // monthly and 15 when yearly.
            int basicPrice = StoragePackageData.basicPrice + (isYearly ? 0 : StoragePackageData.basicDiscount);
            int plusPrice = StoragePackageData.plusPrice + (isYearly ? 0 : StoragePackageData.plusDiscount);
            int proPrice = StoragePackageData.proPrice + (isYearly ? 0 : StoragePackageData.proDiscount);
            int teraPrice = StoragePackageData.teraPrice + (isYearly ? 0 : StoragePackageData.teraDiscount);
            // Stays 0 without a special offer. In that case the Special case below writes nothing,
            // so 0 never reaches the invoice amount.
            int specialPrice = 0;

            // Labels show the bare integer with no currency or unit; the size labels keep their
            // designer text.
            labelBasicPrice.Text = basicPrice.ToString();
            labelPlusPrice.Text = plusPrice.ToString();
            labelProPrice.Text = proPrice.ToString();
            labelTeraPrice.Text = teraPrice.ToString();
            if (hasSpecialOffer)
            {
                specialPrice = StoragePackageData.specialPrice + (isYearly ? 0 : StoragePackageData.specialDiscount);
                labelSpecialPrice.Text = specialPrice.ToString();
            }

            // The package is recorded even in the Special-without-offer case, where the amount and
            // size keep their earlier values.
            PaymentData.package = selectedPackage;

            // Net amount and storage size always come from the same package, so PaymentData stays
            // consistent with the marked button.
            switch (selectedPackage)
            {
                case StoragePackageEnum.Basic:
                    PaymentData.invoiceAmountNet = basicPrice;
                    PaymentData.storageSize = StoragePackageData.basicSize;
                    break;
                case StoragePackageEnum.Plus:
                    PaymentData.invoiceAmountNet = plusPrice;
                    PaymentData.storageSize = StoragePackageData.plusSize;
                    break;
                case StoragePackageEnum.Pro:
                    PaymentData.invoiceAmountNet = proPrice;
                    PaymentData.storageSize = StoragePackageData.proSize;
                    break;
                case StoragePackageEnum.Tera:
                    PaymentData.invoiceAmountNet = teraPrice;
                    PaymentData.storageSize = StoragePackageData.teraSize;
                    break;
                case StoragePackageEnum.Special:
                    if (hasSpecialOffer)
                    {
                        PaymentData.invoiceAmountNet = specialPrice;
                        PaymentData.storageSize = StoragePackageData.specialSize;
                    }
                    break;
            }
        }

        private void GetInitialStoragePackage()
        {
            // A stored size of 0 means none was chosen yet, so the company's current size seeds
            // it. A size already in PaymentData, for example from an earlier visit, takes
            // precedence.
            if (CompanyData.compData != null && PaymentData.storageSize == 0)
                PaymentData.storageSize = CompanyData.compData.StorageSize;

            // A special offer overrides any stored size.
            if (hasSpecialOffer)
            {
                PaymentData.storageSize = StoragePackageData.specialSize;
                selectedPackage = StoragePackageEnum.Special;
            }
            else if (PaymentData.storageSize == StoragePackageData.basicSize)
            {
                selectedPackage = StoragePackageEnum.Basic;
            }
            else if (PaymentData.storageSize == StoragePackageData.plusSize)
            {
                selectedPackage = StoragePackageEnum.Plus;
            }
            else if (PaymentData.storageSize == StoragePackageData.proSize)
            {
                selectedPackage = StoragePackageEnum.Pro;
            }
            else if (PaymentData.storageSize == StoragePackageData.teraSize)
            {
                selectedPackage = StoragePackageEnum.Tera;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is false on the finalizer path, where managed components must not be
            // touched; the base class disposes the controls either way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.label6 = new System.Windows.Forms.Label();
            this.btnNext = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.btnMoreStorage = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.btnMonthly = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.btnYearly = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.btnPackageBasic = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.btnPackagePlus = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.btnPackagePro = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.btnPackageTera = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.btnPackageSpecial = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.labelBasicSize = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.labelBasicPrice = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.labelPlusSize = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.labelPlusPrice = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.labelProSize = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.labelProPrice = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.labelTeraSize = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.labelTeraPrice = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.labelSpecialSize = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.labelSpecialPrice = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(43, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(318, 40);
            this.label6.TabIndex = 54;
            this.label6.Text = "SPEICHERPAKET";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnNext
            // 
            this.btnNext.AutoSize = true;
            this.btnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnNext.Location = new System.Drawing.Point(50, 482);
            this.btnNext.MinimumSize = new System.Drawing.Size(301, 33);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(301, 33);
            this.btnNext.TabIndex = 52;
            this.btnNext.Text = "WEITER";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnNext.Click += new System.EventHandler(this.LabelNext_Click);
            // 
            // btnMoreStorage
            // 
            this.btnMoreStorage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoreStorage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnMoreStorage.Location = new System.Drawing.Point(50, 419);
            this.btnMoreStorage.Name = "btnMoreStorage";
            this.btnMoreStorage.Size = new System.Drawing.Size(300, 51);
            this.btnMoreStorage.TabIndex = 77;
            this.btnMoreStorage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMoreStorage.Click += new System.EventHandler(this.BtnMoreStorage_Click);
            // 
            // btnMonthly
            // 
            this.btnMonthly.AutoSize = true;
            this.btnMonthly.BackColor = System.Drawing.Color.White;
            this.btnMonthly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMonthly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.btnMonthly.Location = new System.Drawing.Point(50, 72);
            this.btnMonthly.MaximumSize = new System.Drawing.Size(145, 30);
            this.btnMonthly.MinimumSize = new System.Drawing.Size(145, 30);
            this.btnMonthly.Name = "btnMonthly";
            this.btnMonthly.Size = new System.Drawing.Size(145, 30);
            this.btnMonthly.TabIndex = 78;
            this.btnMonthly.Text = "MONATLICHES ABONNEMENT";
            this.btnMonthly.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnMonthly.Click += new System.EventHandler(this.LabelMonthly_Click);
            // 
            // btnYearly
            // 
            this.btnYearly.AutoSize = true;
            this.btnYearly.BackColor = System.Drawing.Color.Transparent;
            this.btnYearly.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnYearly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.btnYearly.Location = new System.Drawing.Point(205, 72);
            this.btnYearly.MaximumSize = new System.Drawing.Size(145, 30);
            this.btnYearly.MinimumSize = new System.Drawing.Size(145, 30);
            this.btnYearly.Name = "btnYearly";
            this.btnYearly.Size = new System.Drawing.Size(145, 30);
            this.btnYearly.TabIndex = 79;
            this.btnYearly.Text = "  JÄHRLICHES   ABONNEMENT";
            this.btnYearly.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnYearly.Click += new System.EventHandler(this.LabelYearly_Click);
            // 
            // btnPackageBasic
            // 
            this.btnPackageBasic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnPackageBasic.Location = new System.Drawing.Point(50, 119);
            this.btnPackageBasic.Name = "btnPackageBasic";
            this.btnPackageBasic.Size = new System.Drawing.Size(300, 55);
            this.btnPackageBasic.TabIndex = 80;
            this.btnPackageBasic.Click += new System.EventHandler(this.BtnPackageBasic_Click);
            // 
            // btnPackagePlus
            // 
            this.btnPackagePlus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnPackagePlus.Location = new System.Drawing.Point(50, 179);
            this.btnPackagePlus.Name = "btnPackagePlus";
            this.btnPackagePlus.Size = new System.Drawing.Size(300, 55);
            this.btnPackagePlus.TabIndex = 81;
            this.btnPackagePlus.Click += new System.EventHandler(this.BtnPackagePlus_Click);
            // 
            // btnPackagePro
            // 
            this.btnPackagePro.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnPackagePro.Location = new System.Drawing.Point(50, 239);
            this.btnPackagePro.Name = "btnPackagePro";
            this.btnPackagePro.Size = new System.Drawing.Size(300, 55);
            this.btnPackagePro.TabIndex = 82;
            this.btnPackagePro.Click += new System.EventHandler(this.BtnPackagePro_Click);
            // 
            // btnPackageTera
            // 
            this.btnPackageTera.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnPackageTera.Location = new System.Drawing.Point(50, 299);
            this.btnPackageTera.Name = "btnPackageTera";
            this.btnPackageTera.Size = new System.Drawing.Size(300, 55);
            this.btnPackageTera.TabIndex = 83;
            this.btnPackageTera.Click += new System.EventHandler(this.BtnPackageTera_Click);
            // 
            // btnPackageSpecial
            // 
            this.btnPackageSpecial.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnPackageSpecial.Location = new System.Drawing.Point(50, 359);
            this.btnPackageSpecial.Name = "btnPackageSpecial";
            this.btnPackageSpecial.Size = new System.Drawing.Size(300, 55);
            this.btnPackageSpecial.TabIndex = 84;
            this.btnPackageSpecial.Visible = false;
            this.btnPackageSpecial.Click += new System.EventHandler(this.BtnPackageSpecial_Click);
            // 
            // labelBasicSize
            // 
            this.labelBasicSize.AutoSize = true;
            this.labelBasicSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBasicSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.labelBasicSize.Location = new System.Drawing.Point(104, 151);
            this.labelBasicSize.Name = "labelBasicSize";
            this.labelBasicSize.Size = new System.Drawing.Size(86, 29);
            this.labelBasicSize.TabIndex = 85;
            this.labelBasicSize.Text = "100GB";
            this.labelBasicSize.Click += new System.EventHandler(this.BtnPackageBasic_Click);
            // 
            // labelBasicPrice
            // 
            this.labelBasicPrice.AutoSize = true;
            this.labelBasicPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBasicPrice.ForeColor = System.Drawing.Color.White;
            this.labelBasicPrice.Location = new System.Drawing.Point(275, 120);
            this.labelBasicPrice.Name = "labelBasicPrice";
            this.labelBasicPrice.Size = new System.Drawing.Size(78, 55);
            this.labelBasicPrice.TabIndex = 86;
            this.labelBasicPrice.Text = "15";
            this.labelBasicPrice.Click += new System.EventHandler(this.BtnPackageBasic_Click);
            // 
            // labelPlusSize
            // 
            this.labelPlusSize.AutoSize = true;
            this.labelPlusSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPlusSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.labelPlusSize.Location = new System.Drawing.Point(104, 211);
            this.labelPlusSize.Name = "labelPlusSize";
            this.labelPlusSize.Size = new System.Drawing.Size(86, 29);
            this.labelPlusSize.TabIndex = 85;
            this.labelPlusSize.Text = "250GB";
            this.labelPlusSize.Click += new System.EventHandler(this.BtnPackagePlus_Click);
            // 
            // labelPlusPrice
            // 
            this.labelPlusPrice.AutoSize = true;
            this.labelPlusPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPlusPrice.ForeColor = System.Drawing.Color.White;
            this.labelPlusPrice.Location = new System.Drawing.Point(275, 180);
            this.labelPlusPrice.Name = "labelPlusPrice";
            this.labelPlusPrice.Size = new System.Drawing.Size(78, 55);
            this.labelPlusPrice.TabIndex = 86;
            this.labelPlusPrice.Text = "30";
            this.labelPlusPrice.Click += new System.EventHandler(this.BtnPackagePlus_Click);
            // 
            // labelProSize
            // 
            this.labelProSize.AutoSize = true;
            this.labelProSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.labelProSize.Location = new System.Drawing.Point(104, 271);
            this.labelProSize.Name = "labelProSize";
            this.labelProSize.Size = new System.Drawing.Size(86, 29);
            this.labelProSize.TabIndex = 85;
            this.labelProSize.Text = "500GB";
            this.labelProSize.Click += new System.EventHandler(this.BtnPackagePro_Click);
            // 
            // labelProPrice
            // 
            this.labelProPrice.AutoSize = true;
            this.labelProPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProPrice.ForeColor = System.Drawing.Color.White;
            this.labelProPrice.Location = new System.Drawing.Point(275, 240);
            this.labelProPrice.Name = "labelProPrice";
            this.labelProPrice.Size = new System.Drawing.Size(78, 55);
            this.labelProPrice.TabIndex = 86;
            this.labelProPrice.Text = "55";
            this.labelProPrice.Click += new System.EventHandler(this.BtnPackagePro_Click);
            // 
            // labelTeraSize
            // 
            this.labelTeraSize.AutoSize = true;
            this.labelTeraSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTeraSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.labelTeraSize.Location = new System.Drawing.Point(104, 331);
            this.labelTeraSize.Name = "labelTeraSize";
            this.labelTeraSize.Size = new System.Drawing.Size(58, 29);
            this.labelTeraSize.TabIndex = 85;
            this.labelTeraSize.Text = "1TB";
            this.labelTeraSize.Click += new System.EventHandler(this.BtnPackageTera_Click);
            // 
            // labelTeraPrice
            // 
            this.labelTeraPrice.AutoSize = true;
            this.labelTeraPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTeraPrice.ForeColor = System.Drawing.Color.White;
            this.labelTeraPrice.Location = new System.Drawing.Point(273, 300);
            this.labelTeraPrice.Name = "labelTeraPrice";
            this.labelTeraPrice.Size = new System.Drawing.Size(78, 55);
            this.labelTeraPrice.TabIndex = 86;
            this.labelTeraPrice.Text = "99";
            this.labelTeraPrice.Click += new System.EventHandler(this.BtnPackageTera_Click);
            // 
            // labelSpecialSize
            // 
            this.labelSpecialSize.AutoSize = true;
            this.labelSpecialSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSpecialSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.labelSpecialSize.Location = new System.Drawing.Point(104, 391);
            this.labelSpecialSize.Name = "labelSpecialSize";
            this.labelSpecialSize.Size = new System.Drawing.Size(86, 29);
            this.labelSpecialSize.TabIndex = 85;
            this.labelSpecialSize.Text = "100GB";
            this.labelSpecialSize.Visible = false;
            this.labelSpecialSize.Click += new System.EventHandler(this.BtnPackageSpecial_Click);
            // 
            // labelSpecialPrice
            // 
            this.labelSpecialPrice.AutoSize = true;
            this.labelSpecialPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSpecialPrice.ForeColor = System.Drawing.Color.White;
            this.labelSpecialPrice.Location = new System.Drawing.Point(273, 360);
            this.labelSpecialPrice.Name = "labelSpecialPrice";
            this.labelSpecialPrice.Size = new System.Drawing.Size(78, 55);
            this.labelSpecialPrice.TabIndex = 86;
            this.labelSpecialPrice.Text = "15";
            this.labelSpecialPrice.Visible = false;
            this.labelSpecialPrice.Click += new System.EventHandler(this.BtnPackageSpecial_Click);
            // 
            // StoragePackageView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.labelSpecialPrice);
            this.Controls.Add(this.labelTeraPrice);
            this.Controls.Add(this.labelProPrice);
            this.Controls.Add(this.labelPlusPrice);
            this.Controls.Add(this.labelBasicPrice);
            this.Controls.Add(this.labelSpecialSize);
            this.Controls.Add(this.labelTeraSize);
            this.Controls.Add(this.labelProSize);
            this.Controls.Add(this.labelPlusSize);
            this.Controls.Add(this.labelBasicSize);
            this.Controls.Add(this.btnPackageSpecial);
            this.Controls.Add(this.btnPackageTera);
            this.Controls.Add(this.btnPackagePro);
            this.Controls.Add(this.btnPackagePlus);
            this.Controls.Add(this.btnPackageBasic);
            this.Controls.Add(this.btnYearly);
            this.Controls.Add(this.btnMonthly);
            this.Controls.Add(this.btnMoreStorage);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btnNext);
            this.Name = "StoragePackageView";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Vom Designer generierter Code
    }
}
