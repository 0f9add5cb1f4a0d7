/*
 * Lets the user pick a backup storage package and a billing interval, and writes the chosen
 * storage size, contract duration and net amount into the static PaymentData that the payment
 * method view reads next. The constructor first fills unset PaymentData values from CompanyData,
 * then runs interval selection, greying of smaller packages, package selection and slider setup in
 * a fixed order. Three fixed packages are matched by exact size, while the tera box covers every
 * size from teraSize upward and is set with a slider in whole terabytes at 1000 units each. Prices
 * travel through label text: the interval and tera pricing write the labels, and SelectPackage
 * parses them back into invoiceAmountNet.
 */
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Pages;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bravovik.Systems.BravovikBackup.Views
{
    /// <summary>
    /// Writes the chosen storage size, contract duration and net invoice amount into PaymentData
    /// for the payment view, with the company's booked storage as the lower bound.
    /// </summary>
    public class AddStoragePackageView : TemplateView
    {
        /// <summary>
        /// The highlighted package box, or null while no size matches. SelectPackage swaps its
        /// image and enables Next from it, and UpdateTeraPrice only writes the amount while it is
        /// the tera box.
        /// </summary>
        private PictureBox selected;
        /// <summary>
        /// Two x positions for the tera currency sign; the first equals the position set in
        /// InitializeComponent.
        /// </summary>
        private readonly Point teraNormalCostLocation = new Point(259, 336);
        private readonly Point teraHighCostLocation = new Point(250, 336);
        /// <summary>
        /// Knob travel in pixels: the knob starts at x 3 and is 16 px wide, so 3 + 278 + 16 = 297
        /// still fits inside the 300 px bar.
        /// </summary>
        private const int sliderLength = 278;

        /// <summary>
        /// Reads and writes the shared PaymentData, so values left there by an earlier visit are
        /// kept unless they are zero or an invalid duration.
        /// </summary>
        public AddStoragePackageView()
        {
            InitializeComponent();
            // Back navigation for this view is handled in PictureBoxBack_Click, which is wired in
            // InitializeComponent.
            this.backTarget = Enums.ViewEnum.none;

            this.showConfiguration = false;
            this.showHome = false;
            this.showHelp = false;
            this.backToLastView = false;

            pictureBoxBack.SetPictures(Properties.Resources.Back28x28, Properties.Resources.Back2_28x28, Properties.Resources.Back3_28x28);
            labelNext.SetBigDefaultBtn(Properties.Resources.ResourceManager);

            // Zero means nothing has been chosen yet, so the company's current storage is
            // preselected.
            if (PaymentData.storageSize == 0)
            {
                PaymentData.storageSize = CompanyData.compData.StorageSize;
            }

            // 70000 is the same 70 TB threshold the slider uses to show the individual offer.
            if (PaymentData.storageSize >= 70000)
            {
                labelIndividualOffer.Visible = true;
            }

            // Only 1 (monthly) and 12 (yearly) are valid. Anything else falls back to the
            // company's contract, or to 12 if that is invalid too.
            if (PaymentData.durationOfContract != 1 && PaymentData.durationOfContract != 12)
            {
                if (CompanyData.compData.durationOfContract != 1 && CompanyData.compData.durationOfContract != 12)
                {
                    PaymentData.durationOfContract = 12;
                }
                else
                {
                    PaymentData.durationOfContract = CompanyData.compData.durationOfContract;
                }
            }

            // Order matters: the yearly interval writes the fixed package prices into their labels
            // before SelectPackage parses them into invoiceAmountNet, and SelectPackage must set
            // selected before InitSliderPosition, because UpdateTeraPrice only writes the amount
            // when the tera box is already selected.
            SelectPaymentInterval(PaymentData.durationOfContract);
            // Greying runs before SelectPackage so the select image is applied last. Greying needs
            // company storage strictly above a package size, so a package equal to the preselected
            // company size stays choosable.
            ExcludeSmallerPackages();
            SelectPackage();
            InitSliderPosition();

            GeneralPage.LayoutResumer();
        }

        #region ClickEvents
        /// <summary>
        /// PaymentData already holds size, duration and amount at this point, so moving on only
        /// needs a selection.
        /// </summary>
        private void LabelNext_Click(object sender, EventArgs e)
        {
            if (selected != null)
            {
                GeneralPage.OpenNewView(Enums.ViewEnum.paymentMethod);
            }
        }

        private void PictureBoxBack_Click(object sender, EventArgs e)
        {
            // Clearing both values makes the next visit re-derive them from the company data in
            // the constructor.
            PaymentData.storageSize = 0;
            PaymentData.durationOfContract = 0;

            // Coming back from the payment step, lastView points forward, so the user is sent to
            // the main view instead.
            if (GeneralPage.lastView == Enums.ViewEnum.paymentMethod)
            {
                GeneralPage.OpenNewView(Enums.ViewEnum.main);
            }
            else
            {
                // In every other case the view returns to wherever it was opened from.
                GeneralPage.OpenNewView(GeneralPage.lastView);
            }
        }

        private void PictureBoxPackageStart_Click(object sender, EventArgs e)
        {
            // A fixed package can only be chosen if it holds at least the company's current
            // storage. Equal sizes are allowed.
            if (CompanyData.compData.StorageSize <= StoragePackageData.basicSize)
            {
                PaymentData.storageSize = StoragePackageData.basicSize;

                SelectPackage();
            }
        }

        private void PictureBoxPackagePlus_Click(object sender, EventArgs e)
        {
            if (CompanyData.compData.StorageSize <= StoragePackageData.plusSize)
            {
                PaymentData.storageSize = StoragePackageData.plusSize;

                SelectPackage();
            }
        }

        private void PictureBoxPackagePro_Click(object sender, EventArgs e)
        {
            if (CompanyData.compData.StorageSize <= StoragePackageData.proSize)
            {
                PaymentData.storageSize = StoragePackageData.proSize;

                SelectPackage();
            }
        }

        private void PictureBoxPackageTera_Click(object sender, EventArgs e)
        {
            if (CompanyData.compData.StorageSize <= StoragePackageData.teraSize)
            {
                PaymentData.storageSize = StoragePackageData.teraSize;

                SelectPackage();
            }
        }
        #endregion ClickEvents

        #region Package Selection
        /// <summary>
        /// Resets the previous box to the plain image, picks the box whose size matches
        /// PaymentData.storageSize, and reads that box's price label. For example, with storageSize
        /// equal to plusSize and no yearly rewrite yet, the label still holds the designer text 30,
        /// so invoiceAmountNet becomes 30.
        /// </summary>
        private void SelectPackage()
        {
            if (selected != null)
            {
                selected.Image = Properties.Resources.choose_Pakage_300x65;
            }

            // Fixed packages need an exact size match, while the tera box takes every size from
            // teraSize upward. If nothing matches, the previous selection stays and is highlighted
            // again.
            if (PaymentData.storageSize == StoragePackageData.basicSize)
            {
                selected = pictureBoxPackageStart;

                // The price comes from the label text, so each price label must hold a plain
                // integer or Int32.Parse throws FormatException.
                PaymentData.invoiceAmountNet = Int32.Parse(labelPackageStartPrice.Text);
            }
            else if (PaymentData.storageSize == StoragePackageData.plusSize)
            {
                selected = pictureBoxPackagePlus;

                PaymentData.invoiceAmountNet = Int32.Parse(labelPackagePlusPrice.Text);
            }
            else if (PaymentData.storageSize == StoragePackageData.proSize)
            {
                selected = pictureBoxPackagePro;
                PaymentData.invoiceAmountNet = Int32.Parse(labelPackageProPrice.Text);
            }
            else if (PaymentData.storageSize >= StoragePackageData.teraSize)
            {
                // The tera label text was last written by UpdateTeraPrice for the current
                // storageSize, so the parsed value matches the size shown on the slider.
                selected = pictureBoxPackageTera;
                PaymentData.invoiceAmountNet = Int32.Parse(labelPackageTeraPrice.Text);
            }

            if (selected != null)
            {
                selected.Image = Properties.Resources.select_Pakage_300x65;
            }
            // Next stays inactive until some package is selected, matching the null check in
            // LabelNext_Click.
            labelNext.ToggleButtonModeActive((selected != null));
        }

        /// <summary>
        /// Greys out the packages smaller than the company's current storage. The click handlers
        /// refuse the same packages.
        /// </summary>
        private void ExcludeSmallerPackages()
        {
            // Strictly greater, so a package equal to the booked size stays available, matching
            // the <= checks in the click handlers.
            if (CompanyData.compData.StorageSize > StoragePackageData.basicSize)
            {
                labelPackageStart.ForeColor = Color.LightGray;
                labelPackageStartPrice.ForeColor = Color.LightGray;
                labelPackageStartSize.ForeColor = Color.LightGray;
                labelCurrencyStart.ForeColor = Color.LightGray;
                labelPaymentIntervalStart.ForeColor = Color.LightGray;
                pictureBoxPackageStart.Image = Properties.Resources.Non_choosable_Pakage_300x65RGB179_Grey;
            }

            if (CompanyData.compData.StorageSize > StoragePackageData.plusSize)
            {
                labelPackagePlus.ForeColor = Color.LightGray;
                labelPackagePlusPrice.ForeColor = Color.LightGray;
                labelPackagePlusSize.ForeColor = Color.LightGray;
                labelCurrencyPlus.ForeColor = Color.LightGray;
                labelPaymentIntervalPlus.ForeColor = Color.LightGray;
                pictureBoxPackagePlus.Image = Properties.Resources.Non_choosable_Pakage_300x65RGB179_Grey;
            }

            if (CompanyData.compData.StorageSize > StoragePackageData.proSize)
            {
                labelPackagePro.ForeColor = Color.LightGray;
                labelPackageProPrice.ForeColor = Color.LightGray;
                labelPackageProSize.ForeColor = Color.LightGray;
                labelCurrencyPro.ForeColor = Color.LightGray;
                labelPaymentIntervalPro.ForeColor = Color.LightGray;
                pictureBoxPackagePro.Image = Properties.Resources.Non_choosable_Pakage_300x65RGB179_Grey;
            }
        }
        #endregion Package Selection

        #region Slider

        /// <summary>
        /// Sets the knob and size label from PaymentData.storageSize at load time and then prices
        /// the tera box for that size.
        /// </summary>
        private void InitSliderPosition()
        {
            string sliderText;

            // Sizes of 1000 or less all show as 1 TB with the knob at the left end.
            if (PaymentData.storageSize <= 1000)
            {
                pictureBoxSliderButton.Location = new Point(3, 3);

                sliderText = "1 TB";
            }
            else if (PaymentData.storageSize >= 100000)
            {
                pictureBoxSliderButton.Location = new Point(3 + sliderLength, 3);

                sliderText = "100 TB";
            }
            else
            {
                // Between the ends the knob is placed proportionally, e.g. 50000 gives 3 + 0.5 *
                // 278 = 142 px and the label "50 TB".
                pictureBoxSliderButton.Location = new Point(3 + Convert.ToInt32(((double)PaymentData.storageSize / (double)100000) * sliderLength), 3);

                // The format rounds to whole terabytes, so 25400 shows as "25 TB".
                sliderText = string.Format("{0:0} TB", (PaymentData.storageSize / 1000f));
            }

            labelPackageTeraSize.Text = sliderText;

            UpdateTeraPrice();
        }

        /// <summary>
        /// Computes the tera price from storageSize as teraPrice per TB. With teraPrice 10, sizes
        /// up to 1000 cost 10, 100000 and above cost 1000, and the range in between scales
        /// linearly.
        /// </summary>
        private void UpdateTeraPrice()
        {
            int costs = StoragePackageData.teraPrice;

            if (PaymentData.storageSize > 1000)
            {
                if (PaymentData.storageSize >= 100000)
                {
                    // Matches the linear value at exactly 100000 and holds it for larger sizes.
                    costs *= 100;
                }
                else
                {
                    // The price scales linearly between 1 and 100 TB, truncated to int, e.g.
                    // teraPrice 10 and storageSize 25500 give 255.
                    costs = (int)(costs * PaymentData.storageSize / 1000f);
                }
            }

            labelPackageTeraPrice.Text = costs.ToString();
            
            // Only the tera box takes its amount from here, so changing the interval while a fixed
            // package is selected leaves that package's parsed price untouched.
            if(selected == pictureBoxPackageTera)
            {
                PaymentData.invoiceAmountNet = costs;
            }

            // Prices of four or more digits are wider, so the currency sign moves from x 259 to x
            // 250.
            if (costs >= 1000)
            {
                labelCurrencyTera.Location = teraHighCostLocation;
            }
            else
            {
                labelCurrencyTera.Location = teraNormalCostLocation;
            }
        }

        /// <summary>
        /// Both interval labels call SelectPaymentInterval, which stores the duration and reprices
        /// the tera box.
        /// </summary>
        private void LabelMonthly_Click(object sender, EventArgs e)
        {
            SelectPaymentInterval(1);
        }

        private void LabelYearly_Click(object sender, EventArgs e)
        {
            SelectPaymentInterval(12);
        }

        /// <summary>
        /// Stores the duration in PaymentData, highlights the matching interval label and ends with
        /// UpdateTeraPrice. Durations other than 1 or 12 are still stored but change neither
        /// highlight nor prices.
        /// </summary>
        private void SelectPaymentInterval(int duration)
        {
            PaymentData.durationOfContract = duration;

            // Highlight colour for the active interval label; the other one is set back to white.
            Color BRAVOVIKYellow = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(204)))), ((int)(((byte)(0)))));
            Color white = System.Drawing.Color.White;

            if (duration == 1)
            {
                labelMonthly.BackColor = BRAVOVIKYellow;
                labelYearly.BackColor = white;
            }
            else if (duration == 12)
            {
                labelMonthly.BackColor = white;
                labelYearly.BackColor = BRAVOVIKYellow;

                // Only yearly billing rewrites the fixed prices; for monthly billing the labels
                // keep their current text.
                labelPackageStartPrice.Text = StoragePackageData.basicPrice.ToString();
                labelPackagePlusPrice.Text = StoragePackageData.plusPrice.ToString();
                labelPackageProPrice.Text = StoragePackageData.proPrice.ToString();
            }

            UpdateTeraPrice();
        }

        /// <summary>
        /// Wired to MouseDown and MouseMove of the bar and MouseMove of the knob, so pressing or
        /// dragging with the left button moves the knob and sets a tera size directly.
        /// </summary>
        private void MoveStorageSliderButton(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // For events on the knob itself X is relative to the knob, which is why its
                // position is added below.
                float location = e.Location.X - 10;

                // Only PictureBox controls are wired to this handler, so the cast holds for every
                // sender.
                if (((PictureBox)sender).Name == "pictureBoxSliderButton")
                {
                    // Relative to slider bar
                    location += pictureBoxSliderButton.Location.X;
                }

                // Clamping to 0..278 keeps the knob inside the 300 px bar, as worked out at
                // sliderLength.
                if (location < 0)
                {
                    location = 0;
                }
                else if (location > sliderLength)
                {
                    location = sliderLength;
                }

                // Maps 0..278 px to 1..100 TB, e.g. location 56 gives 56 / 278 * 99 + 1 ≈ 20.94,
                // stored as 21 TB.
                float size = (location / sliderLength) * (100f - 1f) + 1;

                // The slider never goes below the company's current storage. With 30000 booked,
                // size becomes 30 TB and the knob moves to (30 - 1) / 99 * 278 ≈ 81 px.
                if (CompanyData.compData.StorageSize > size * 1000)
                {
                    size = CompanyData.compData.StorageSize / 1000f;
                    location = (CompanyData.compData.StorageSize / 1000f - 1f) / (100f - 1f) * sliderLength;
                }

                // The same 3 px left offset as in InitSliderPosition and the designer start
                // position.
                pictureBoxSliderButton.Location = new Point(3 + Convert.ToInt32(location), 3);

                labelPackageTeraSize.Text = string.Format("{0:0} TB", size);

                // Only whole terabytes are stored, at 1000 units per TB.
                PaymentData.storageSize = Convert.ToInt32(size) * 1000;
                // Convert.ToInt32 rounds to the nearest integer, so 20.94 gives storageSize 21000
                // and an amount of 21 * teraPrice.
                PaymentData.invoiceAmountNet = Convert.ToInt32(size) * StoragePackageData.teraPrice;

                // At 70 TB or more the individual offer label is shown over the fixed packages.
                if(size >= 70)
                {
                    labelIndividualOffer.Visible = true;
                }
                else
                {
                    labelIndividualOffer.Visible = false;
                }

                // Any drag switches the selection to the tera box; when it is already selected,
                // re-highlighting is skipped.
                if (selected != pictureBoxPackageTera)
                {
                    SelectPackage();
                }
                // Runs after SelectPackage because SelectPackage parsed the old tera label text;
                // this overwrites both the label and invoiceAmountNet with the price for the new
                // size.
                UpdateTeraPrice();
            }
        }
        #endregion Slider

        #region --- Designer Code
        /// <summary>
        /// Container for designer components; Dispose releases it before the base class.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. Every label on a package box routes Click to that box's handler, so
        /// clicking any part of a box selects it. The knob is a child of the bar, so its Location
        /// is relative to the bar. labelIndividualOffer spans y 119 to 326 over the three fixed
        /// packages and starts hidden, and the price labels start as 15, 30, 55 and 99.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddStoragePackageView));
            this.labelCurrencyTera = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.labelCurrencyPro = new System.Windows.Forms.Label();
            this.labelCurrencyPlus = new System.Windows.Forms.Label();
            this.labelCurrencyStart = new System.Windows.Forms.Label();
            this.labelPaymentIntervalTera = new System.Windows.Forms.Label();
            this.labelPackageTeraPrice = new System.Windows.Forms.Label();
            this.labelPaymentIntervalPro = new System.Windows.Forms.Label();
            this.labelPackageProPrice = new System.Windows.Forms.Label();
            this.labelPaymentIntervalPlus = new System.Windows.Forms.Label();
            this.labelPackagePlusPrice = new System.Windows.Forms.Label();
            this.labelPaymentIntervalStart = new System.Windows.Forms.Label();
            this.labelPackageStartPrice = new System.Windows.Forms.Label();
            this.labelPackageTeraSize = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.labelPackageTera = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.labelPackageProSize = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.labelPackagePro = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.labelPackagePlusSize = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.labelPackagePlus = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.labelPackageStart = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.label6 = new System.Windows.Forms.Label();
            this.labelPackageStartSize = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel();
            this.labelNext = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.pictureBoxSliderButton = new System.Windows.Forms.PictureBox();
            this.pictureBoxSliderBar = new System.Windows.Forms.PictureBox();
            this.pictureBoxBack = new Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn();
            this.pictureBoxPackageTera = new System.Windows.Forms.PictureBox();
            this.pictureBoxPackagePro = new System.Windows.Forms.PictureBox();
            this.pictureBoxPackagePlus = new System.Windows.Forms.PictureBox();
            this.pictureBoxPackageStart = new System.Windows.Forms.PictureBox();
            this.labelIndividualOffer = new System.Windows.Forms.Label();
            this.labelYearly = new System.Windows.Forms.Label();
            this.labelMonthly = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSliderButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSliderBar)).BeginInit();
            this.pictureBoxSliderBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPackageTera)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPackagePro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPackagePlus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPackageStart)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCurrencyTera
            // 
            this.labelCurrencyTera.AutoSize = true;
            this.labelCurrencyTera.BackColor = System.Drawing.Color.Transparent;
            this.labelCurrencyTera.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrencyTera.ForeColor = System.Drawing.Color.White;
            this.labelCurrencyTera.Location = new System.Drawing.Point(259, 336);
            this.labelCurrencyTera.Margin = new System.Windows.Forms.Padding(0);
            this.labelCurrencyTera.MinimumSize = new System.Drawing.Size(10, 40);
            this.labelCurrencyTera.Name = "labelCurrencyTera";
            this.labelCurrencyTera.Size = new System.Drawing.Size(20, 40);
            this.labelCurrencyTera.TabIndex = 139;
            this.labelCurrencyTera.Text = "€";
            this.labelCurrencyTera.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCurrencyTera.Click += new System.EventHandler(this.PictureBoxPackageTera_Click);
            // 
            // labelCurrencyPro
            // 
            this.labelCurrencyPro.AutoSize = true;
            this.labelCurrencyPro.BackColor = System.Drawing.Color.Transparent;
            this.labelCurrencyPro.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrencyPro.ForeColor = System.Drawing.Color.White;
            this.labelCurrencyPro.Location = new System.Drawing.Point(258, 265);
            this.labelCurrencyPro.Margin = new System.Windows.Forms.Padding(0);
            this.labelCurrencyPro.MinimumSize = new System.Drawing.Size(10, 40);
            this.labelCurrencyPro.Name = "labelCurrencyPro";
            this.labelCurrencyPro.Size = new System.Drawing.Size(20, 40);
            this.labelCurrencyPro.TabIndex = 138;
            this.labelCurrencyPro.Text = "€";
            this.labelCurrencyPro.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCurrencyPro.Click += new System.EventHandler(this.PictureBoxPackagePro_Click);
            // 
            // labelCurrencyPlus
            // 
            this.labelCurrencyPlus.AutoSize = true;
            this.labelCurrencyPlus.BackColor = System.Drawing.Color.Transparent;
            this.labelCurrencyPlus.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrencyPlus.ForeColor = System.Drawing.Color.White;
            this.labelCurrencyPlus.Location = new System.Drawing.Point(256, 194);
            this.labelCurrencyPlus.Margin = new System.Windows.Forms.Padding(0);
            this.labelCurrencyPlus.MinimumSize = new System.Drawing.Size(10, 40);
            this.labelCurrencyPlus.Name = "labelCurrencyPlus";
            this.labelCurrencyPlus.Size = new System.Drawing.Size(20, 40);
            this.labelCurrencyPlus.TabIndex = 137;
            this.labelCurrencyPlus.Text = "€";
            this.labelCurrencyPlus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCurrencyPlus.Click += new System.EventHandler(this.PictureBoxPackagePlus_Click);
            // 
            // labelCurrencyStart
            // 
            this.labelCurrencyStart.AutoSize = true;
            this.labelCurrencyStart.BackColor = System.Drawing.Color.Transparent;
            this.labelCurrencyStart.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCurrencyStart.ForeColor = System.Drawing.Color.White;
            this.labelCurrencyStart.Location = new System.Drawing.Point(257, 123);
            this.labelCurrencyStart.Margin = new System.Windows.Forms.Padding(0);
            this.labelCurrencyStart.MinimumSize = new System.Drawing.Size(10, 40);
            this.labelCurrencyStart.Name = "labelCurrencyStart";
            this.labelCurrencyStart.Size = new System.Drawing.Size(20, 40);
            this.labelCurrencyStart.TabIndex = 136;
            this.labelCurrencyStart.Text = "€";
            this.labelCurrencyStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelCurrencyStart.Click += new System.EventHandler(this.PictureBoxPackageStart_Click);
            // 
            // labelPaymentIntervalTera
            // 
            this.labelPaymentIntervalTera.AutoSize = true;
            this.labelPaymentIntervalTera.BackColor = System.Drawing.Color.Transparent;
            this.labelPaymentIntervalTera.Font = new System.Drawing.Font("Open Sans", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPaymentIntervalTera.ForeColor = System.Drawing.Color.White;
            this.labelPaymentIntervalTera.Location = new System.Drawing.Point(255, 377);
            this.labelPaymentIntervalTera.Margin = new System.Windows.Forms.Padding(0);
            this.labelPaymentIntervalTera.MinimumSize = new System.Drawing.Size(91, 0);
            this.labelPaymentIntervalTera.Name = "labelPaymentIntervalTera";
            this.labelPaymentIntervalTera.Size = new System.Drawing.Size(93, 19);
            this.labelPaymentIntervalTera.TabIndex = 135;
            this.labelPaymentIntervalTera.Text = "PRO MONAT";
            this.labelPaymentIntervalTera.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPaymentIntervalTera.Click += new System.EventHandler(this.PictureBoxPackageTera_Click);
            // 
            // labelPackageTeraPrice
            // 
            this.labelPackageTeraPrice.AutoSize = true;
            this.labelPackageTeraPrice.BackColor = System.Drawing.Color.Transparent;
            this.labelPackageTeraPrice.Font = new System.Drawing.Font("Open Sans", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPackageTeraPrice.ForeColor = System.Drawing.Color.White;
            this.labelPackageTeraPrice.Location = new System.Drawing.Point(255, 334);
            this.labelPackageTeraPrice.Margin = new System.Windows.Forms.Padding(0);
            this.labelPackageTeraPrice.MinimumSize = new System.Drawing.Size(91, 40);
            this.labelPackageTeraPrice.Name = "labelPackageTeraPrice";
            this.labelPackageTeraPrice.Size = new System.Drawing.Size(91, 55);
            this.labelPackageTeraPrice.TabIndex = 134;
            this.labelPackageTeraPrice.Text = "99";
            this.labelPackageTeraPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPackageTeraPrice.Click += new System.EventHandler(this.PictureBoxPackageTera_Click);
            // 
            // labelPaymentIntervalPro
            // 
            this.labelPaymentIntervalPro.AutoSize = true;
            this.labelPaymentIntervalPro.BackColor = System.Drawing.Color.Transparent;
            this.labelPaymentIntervalPro.Font = new System.Drawing.Font("Open Sans", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPaymentIntervalPro.ForeColor = System.Drawing.Color.White;
            this.labelPaymentIntervalPro.Location = new System.Drawing.Point(255, 306);
            this.labelPaymentIntervalPro.Margin = new System.Windows.Forms.Padding(0);
            this.labelPaymentIntervalPro.MinimumSize = new System.Drawing.Size(91, 0);
            this.labelPaymentIntervalPro.Name = "labelPaymentIntervalPro";
            this.labelPaymentIntervalPro.Size = new System.Drawing.Size(93, 19);
            this.labelPaymentIntervalPro.TabIndex = 133;
            this.labelPaymentIntervalPro.Text = "PRO MONAT";
            this.labelPaymentIntervalPro.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPaymentIntervalPro.Click += new System.EventHandler(this.PictureBoxPackagePro_Click);
            // 
            // labelPackageProPrice
            // 
            this.labelPackageProPrice.AutoSize = true;
            this.labelPackageProPrice.BackColor = System.Drawing.Color.Transparent;
            this.labelPackageProPrice.Font = new System.Drawing.Font("Open Sans", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPackageProPrice.ForeColor = System.Drawing.Color.White;
            this.labelPackageProPrice.Location = new System.Drawing.Point(255, 264);
            this.labelPackageProPrice.Margin = new System.Windows.Forms.Padding(0);
            this.labelPackageProPrice.MinimumSize = new System.Drawing.Size(91, 40);
            this.labelPackageProPrice.Name = "labelPackageProPrice";
            this.labelPackageProPrice.Size = new System.Drawing.Size(91, 55);
            this.labelPackageProPrice.TabIndex = 132;
            this.labelPackageProPrice.Text = "55";
            this.labelPackageProPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPackageProPrice.Click += new System.EventHandler(this.PictureBoxPackagePro_Click);
            // 
            // labelPaymentIntervalPlus
            // 
            this.labelPaymentIntervalPlus.AutoSize = true;
            this.labelPaymentIntervalPlus.BackColor = System.Drawing.Color.Transparent;
            this.labelPaymentIntervalPlus.Font = new System.Drawing.Font("Open Sans", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPaymentIntervalPlus.ForeColor = System.Drawing.Color.White;
            this.labelPaymentIntervalPlus.Location = new System.Drawing.Point(253, 235);
            this.labelPaymentIntervalPlus.Margin = new System.Windows.Forms.Padding(0);
            this.labelPaymentIntervalPlus.MinimumSize = new System.Drawing.Size(91, 0);
            this.labelPaymentIntervalPlus.Name = "labelPaymentIntervalPlus";
            this.labelPaymentIntervalPlus.Size = new System.Drawing.Size(93, 19);
            this.labelPaymentIntervalPlus.TabIndex = 131;
            this.labelPaymentIntervalPlus.Text = "PRO MONAT";
            this.labelPaymentIntervalPlus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPaymentIntervalPlus.Click += new System.EventHandler(this.PictureBoxPackagePlus_Click);
            // 
            // labelPackagePlusPrice
            // 
            this.labelPackagePlusPrice.AutoSize = true;
            this.labelPackagePlusPrice.BackColor = System.Drawing.Color.Transparent;
            this.labelPackagePlusPrice.Font = new System.Drawing.Font("Open Sans", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPackagePlusPrice.ForeColor = System.Drawing.Color.White;
            this.labelPackagePlusPrice.Location = new System.Drawing.Point(254, 192);
            this.labelPackagePlusPrice.Margin = new System.Windows.Forms.Padding(0);
            this.labelPackagePlusPrice.MinimumSize = new System.Drawing.Size(91, 40);
            this.labelPackagePlusPrice.Name = "labelPackagePlusPrice";
            this.labelPackagePlusPrice.Size = new System.Drawing.Size(91, 55);
            this.labelPackagePlusPrice.TabIndex = 130;
            this.labelPackagePlusPrice.Text = "30";
            this.labelPackagePlusPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPackagePlusPrice.Click += new System.EventHandler(this.PictureBoxPackagePlus_Click);
            // 
            // labelPaymentIntervalStart
            // 
            this.labelPaymentIntervalStart.AutoSize = true;
            this.labelPaymentIntervalStart.BackColor = System.Drawing.Color.Transparent;
            this.labelPaymentIntervalStart.Font = new System.Drawing.Font("Open Sans", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPaymentIntervalStart.ForeColor = System.Drawing.Color.White;
            this.labelPaymentIntervalStart.Location = new System.Drawing.Point(253, 164);
            this.labelPaymentIntervalStart.Margin = new System.Windows.Forms.Padding(0);
            this.labelPaymentIntervalStart.MinimumSize = new System.Drawing.Size(91, 0);
            this.labelPaymentIntervalStart.Name = "labelPaymentIntervalStart";
            this.labelPaymentIntervalStart.Size = new System.Drawing.Size(93, 19);
            this.labelPaymentIntervalStart.TabIndex = 129;
            this.labelPaymentIntervalStart.Text = "PRO MONAT";
            this.labelPaymentIntervalStart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPaymentIntervalStart.Click += new System.EventHandler(this.PictureBoxPackageStart_Click);
            // 
            // labelPackageStartPrice
            // 
            this.labelPackageStartPrice.AutoSize = true;
            this.labelPackageStartPrice.BackColor = System.Drawing.Color.Transparent;
            this.labelPackageStartPrice.Font = new System.Drawing.Font("Open Sans", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPackageStartPrice.ForeColor = System.Drawing.Color.White;
            this.labelPackageStartPrice.Location = new System.Drawing.Point(254, 121);
            this.labelPackageStartPrice.Margin = new System.Windows.Forms.Padding(0);
            this.labelPackageStartPrice.MinimumSize = new System.Drawing.Size(91, 40);
            this.labelPackageStartPrice.Name = "labelPackageStartPrice";
            this.labelPackageStartPrice.Size = new System.Drawing.Size(91, 55);
            this.labelPackageStartPrice.TabIndex = 128;
            this.labelPackageStartPrice.Text = "15";
            this.labelPackageStartPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPackageStartPrice.Click += new System.EventHandler(this.PictureBoxPackageStart_Click);
            // 
            // labelPackageTeraSize
            // 
            this.labelPackageTeraSize.AutoSize = true;
            this.labelPackageTeraSize.BackColor = System.Drawing.Color.White;
            this.labelPackageTeraSize.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPackageTeraSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.labelPackageTeraSize.Location = new System.Drawing.Point(117, 372);
            this.labelPackageTeraSize.MinimumSize = new System.Drawing.Size(64, 22);
            this.labelPackageTeraSize.Name = "labelPackageTeraSize";
            this.labelPackageTeraSize.Size = new System.Drawing.Size(64, 23);
            this.labelPackageTeraSize.TabIndex = 127;
            this.labelPackageTeraSize.Text = "1 TB";
            this.labelPackageTeraSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPackageTeraSize.Click += new System.EventHandler(this.PictureBoxPackageTera_Click);
            // 
            // labelPackageTera
            // 
            this.labelPackageTera.BackColor = System.Drawing.Color.White;
            this.labelPackageTera.Font = new System.Drawing.Font("Open Sans", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPackageTera.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.labelPackageTera.Location = new System.Drawing.Point(50, 335);
            this.labelPackageTera.Margin = new System.Windows.Forms.Padding(0);
            this.labelPackageTera.MinimumSize = new System.Drawing.Size(103, 39);
            this.labelPackageTera.Name = "labelPackageTera";
            this.labelPackageTera.Size = new System.Drawing.Size(200, 43);
            this.labelPackageTera.TabIndex = 126;
            this.labelPackageTera.Text = "TERA";
            this.labelPackageTera.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPackageTera.Click += new System.EventHandler(this.PictureBoxPackageTera_Click);
            // 
            // labelPackageProSize
            // 
            this.labelPackageProSize.AutoSize = true;
            this.labelPackageProSize.BackColor = System.Drawing.Color.White;
            this.labelPackageProSize.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPackageProSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.labelPackageProSize.Location = new System.Drawing.Point(117, 302);
            this.labelPackageProSize.MinimumSize = new System.Drawing.Size(64, 22);
            this.labelPackageProSize.Name = "labelPackageProSize";
            this.labelPackageProSize.Size = new System.Drawing.Size(67, 23);
            this.labelPackageProSize.TabIndex = 125;
            this.labelPackageProSize.Text = "500 GB";
            this.labelPackageProSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPackageProSize.Click += new System.EventHandler(this.PictureBoxPackagePro_Click);
            // 
            // labelPackagePro
            // 
            this.labelPackagePro.BackColor = System.Drawing.Color.White;
            this.labelPackagePro.Font = new System.Drawing.Font("Open Sans", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPackagePro.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.labelPackagePro.Location = new System.Drawing.Point(50, 264);
            this.labelPackagePro.Margin = new System.Windows.Forms.Padding(0);
            this.labelPackagePro.MinimumSize = new System.Drawing.Size(103, 39);
            this.labelPackagePro.Name = "labelPackagePro";
            this.labelPackagePro.Size = new System.Drawing.Size(200, 43);
            this.labelPackagePro.TabIndex = 124;
            this.labelPackagePro.Text = "PRO";
            this.labelPackagePro.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPackagePro.Click += new System.EventHandler(this.PictureBoxPackagePro_Click);
            // 
            // labelPackagePlusSize
            // 
            this.labelPackagePlusSize.AutoSize = true;
            this.labelPackagePlusSize.BackColor = System.Drawing.Color.White;
            this.labelPackagePlusSize.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPackagePlusSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.labelPackagePlusSize.Location = new System.Drawing.Point(117, 230);
            this.labelPackagePlusSize.MinimumSize = new System.Drawing.Size(64, 22);
            this.labelPackagePlusSize.Name = "labelPackagePlusSize";
            this.labelPackagePlusSize.Size = new System.Drawing.Size(67, 23);
            this.labelPackagePlusSize.TabIndex = 123;
            this.labelPackagePlusSize.Text = "250 GB";
            this.labelPackagePlusSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPackagePlusSize.Click += new System.EventHandler(this.PictureBoxPackagePlus_Click);
            // 
            // labelPackagePlus
            // 
            this.labelPackagePlus.BackColor = System.Drawing.Color.White;
            this.labelPackagePlus.Font = new System.Drawing.Font("Open Sans", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPackagePlus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.labelPackagePlus.Location = new System.Drawing.Point(50, 193);
            this.labelPackagePlus.Margin = new System.Windows.Forms.Padding(0);
            this.labelPackagePlus.Name = "labelPackagePlus";
            this.labelPackagePlus.Size = new System.Drawing.Size(200, 43);
            this.labelPackagePlus.TabIndex = 122;
            this.labelPackagePlus.Text = "PLUS";
            this.labelPackagePlus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPackagePlus.Click += new System.EventHandler(this.PictureBoxPackagePlus_Click);
            // 
            // labelPackageStart
            // 
            this.labelPackageStart.BackColor = System.Drawing.Color.White;
            this.labelPackageStart.Font = new System.Drawing.Font("Open Sans", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPackageStart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.labelPackageStart.Location = new System.Drawing.Point(50, 121);
            this.labelPackageStart.Margin = new System.Windows.Forms.Padding(0);
            this.labelPackageStart.Name = "labelPackageStart";
            this.labelPackageStart.Size = new System.Drawing.Size(200, 43);
            this.labelPackageStart.TabIndex = 121;
            this.labelPackageStart.Text = "START";
            this.labelPackageStart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPackageStart.Click += new System.EventHandler(this.PictureBoxPackageStart_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Open Sans", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(43, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(243, 41);
            this.label6.TabIndex = 120;
            this.label6.Text = "SPEICHERPAKET";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPackageStartSize
            // 
            this.labelPackageStartSize.AutoSize = true;
            this.labelPackageStartSize.BackColor = System.Drawing.Color.White;
            this.labelPackageStartSize.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPackageStartSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.labelPackageStartSize.Location = new System.Drawing.Point(113, 159);
            this.labelPackageStartSize.MinimumSize = new System.Drawing.Size(64, 22);
            this.labelPackageStartSize.Name = "labelPackageStartSize";
            this.labelPackageStartSize.Size = new System.Drawing.Size(67, 23);
            this.labelPackageStartSize.TabIndex = 119;
            this.labelPackageStartSize.Text = "100 GB";
            this.labelPackageStartSize.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelPackageStartSize.Click += new System.EventHandler(this.PictureBoxPackageStart_Click);
            // 
            // labelNext
            // 
            this.labelNext.AutoSize = true;
            this.labelNext.Font = new System.Drawing.Font("Open Sans", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNext.Location = new System.Drawing.Point(50, 482);
            this.labelNext.MinimumSize = new System.Drawing.Size(301, 33);
            this.labelNext.Name = "labelNext";
            this.labelNext.Size = new System.Drawing.Size(301, 33);
            this.labelNext.TabIndex = 118;
            this.labelNext.Text = "WEITER";
            this.labelNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelNext.Click += new System.EventHandler(this.LabelNext_Click);
            // 
            // pictureBoxSliderButton
            // 
            this.pictureBoxSliderButton.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Choose_TB_Slider_Button_16x16;
            this.pictureBoxSliderButton.Location = new System.Drawing.Point(3, 3);
            this.pictureBoxSliderButton.Name = "pictureBoxSliderButton";
            this.pictureBoxSliderButton.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxSliderButton.TabIndex = 144;
            this.pictureBoxSliderButton.TabStop = false;
            this.pictureBoxSliderButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MoveStorageSliderButton);
            // 
            // pictureBoxSliderBar
            // 
            this.pictureBoxSliderBar.Controls.Add(this.pictureBoxSliderButton);
            this.pictureBoxSliderBar.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Choose_TB_Slider_300x22;
            this.pictureBoxSliderBar.Location = new System.Drawing.Point(50, 413);
            this.pictureBoxSliderBar.Name = "pictureBoxSliderBar";
            this.pictureBoxSliderBar.Size = new System.Drawing.Size(300, 22);
            this.pictureBoxSliderBar.TabIndex = 143;
            this.pictureBoxSliderBar.TabStop = false;
            this.pictureBoxSliderBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoveStorageSliderButton);
            this.pictureBoxSliderBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MoveStorageSliderButton);
            // 
            // pictureBoxBack
            // 
            this.pictureBoxBack.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.pictureBoxBack.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.Back28x28;
            this.pictureBoxBack.Location = new System.Drawing.Point(15, 12);
            this.pictureBoxBack.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxBack.Name = "pictureBoxBack";
            this.pictureBoxBack.Size = new System.Drawing.Size(28, 28);
            this.pictureBoxBack.TabIndex = 140;
            this.pictureBoxBack.Click += new System.EventHandler(this.PictureBoxBack_Click);
            // 
            // pictureBoxPackageTera
            // 
            this.pictureBoxPackageTera.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxPackageTera.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.choose_Pakage_300x65;
            this.pictureBoxPackageTera.Location = new System.Drawing.Point(50, 332);
            this.pictureBoxPackageTera.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPackageTera.Name = "pictureBoxPackageTera";
            this.pictureBoxPackageTera.Size = new System.Drawing.Size(300, 65);
            this.pictureBoxPackageTera.TabIndex = 116;
            this.pictureBoxPackageTera.TabStop = false;
            this.pictureBoxPackageTera.Click += new System.EventHandler(this.PictureBoxPackageTera_Click);
            // 
            // pictureBoxPackagePro
            // 
            this.pictureBoxPackagePro.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxPackagePro.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.choose_Pakage_300x65;
            this.pictureBoxPackagePro.Location = new System.Drawing.Point(50, 261);
            this.pictureBoxPackagePro.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPackagePro.Name = "pictureBoxPackagePro";
            this.pictureBoxPackagePro.Size = new System.Drawing.Size(300, 65);
            this.pictureBoxPackagePro.TabIndex = 115;
            this.pictureBoxPackagePro.TabStop = false;
            this.pictureBoxPackagePro.Click += new System.EventHandler(this.PictureBoxPackagePro_Click);
            // 
            // pictureBoxPackagePlus
            // 
            this.pictureBoxPackagePlus.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxPackagePlus.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.choose_Pakage_300x65;
            this.pictureBoxPackagePlus.Location = new System.Drawing.Point(50, 190);
            this.pictureBoxPackagePlus.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPackagePlus.Name = "pictureBoxPackagePlus";
            this.pictureBoxPackagePlus.Size = new System.Drawing.Size(300, 65);
            this.pictureBoxPackagePlus.TabIndex = 114;
            this.pictureBoxPackagePlus.TabStop = false;
            this.pictureBoxPackagePlus.Click += new System.EventHandler(this.PictureBoxPackagePlus_Click);
            // 
            // pictureBoxPackageStart
            // 
            this.pictureBoxPackageStart.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxPackageStart.Image = global::Bravovik.Systems.BravovikBackup.Properties.Resources.choose_Pakage_300x65;
            this.pictureBoxPackageStart.Location = new System.Drawing.Point(50, 119);
            this.pictureBoxPackageStart.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxPackageStart.Name = "pictureBoxPackageStart";
            this.pictureBoxPackageStart.Size = new System.Drawing.Size(300, 65);
            this.pictureBoxPackageStart.TabIndex = 113;
            this.pictureBoxPackageStart.TabStop = false;
            this.pictureBoxPackageStart.Click += new System.EventHandler(this.PictureBoxPackageStart_Click);
            // 
            // labelIndividualOffer
            // 
            this.labelIndividualOffer.BackColor = System.Drawing.Color.White;
            this.labelIndividualOffer.Font = new System.Drawing.Font("Open Sans", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelIndividualOffer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.labelIndividualOffer.Location = new System.Drawing.Point(50, 119);
            this.labelIndividualOffer.Name = "labelIndividualOffer";
            this.labelIndividualOffer.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.labelIndividualOffer.Size = new System.Drawing.Size(300, 207);
            this.labelIndividualOffer.TabIndex = 148;
            this.labelIndividualOffer.Text = resources.GetString("labelIndividualOffer.Text");
            this.labelIndividualOffer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelIndividualOffer.Visible = false;
            // 
            // labelYearly
            // 
            this.labelYearly.AutoSize = true;
            this.labelYearly.BackColor = System.Drawing.Color.White;
            this.labelYearly.Font = new System.Drawing.Font("Open Sans", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelYearly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.labelYearly.Location = new System.Drawing.Point(205, 72);
            this.labelYearly.MaximumSize = new System.Drawing.Size(145, 30);
            this.labelYearly.MinimumSize = new System.Drawing.Size(145, 30);
            this.labelYearly.Name = "labelYearly";
            this.labelYearly.Size = new System.Drawing.Size(145, 30);
            this.labelYearly.TabIndex = 150;
            this.labelYearly.Text = "  JÄHRLICHES   ABONNEMENT";
            this.labelYearly.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelYearly.Click += new System.EventHandler(this.LabelYearly_Click);
            // 
            // labelMonthly
            // 
            this.labelMonthly.AutoSize = true;
            this.labelMonthly.BackColor = System.Drawing.Color.White;
            this.labelMonthly.Font = new System.Drawing.Font("Open Sans", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMonthly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.labelMonthly.Location = new System.Drawing.Point(50, 72);
            this.labelMonthly.MaximumSize = new System.Drawing.Size(145, 30);
            this.labelMonthly.MinimumSize = new System.Drawing.Size(145, 30);
            this.labelMonthly.Name = "labelMonthly";
            this.labelMonthly.Size = new System.Drawing.Size(145, 30);
            this.labelMonthly.TabIndex = 149;
            this.labelMonthly.Text = "MONATLICHES ABONNEMENT";
            this.labelMonthly.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelMonthly.Click += new System.EventHandler(this.LabelMonthly_Click);
            // 
            // AddStoragePackageView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelIndividualOffer);
            this.Controls.Add(this.labelYearly);
            this.Controls.Add(this.labelMonthly);
            this.Controls.Add(this.pictureBoxSliderBar);
            this.Controls.Add(this.pictureBoxBack);
            this.Controls.Add(this.labelCurrencyTera);
            this.Controls.Add(this.labelCurrencyPro);
            this.Controls.Add(this.labelCurrencyPlus);
            this.Controls.Add(this.labelCurrencyStart);
            this.Controls.Add(this.labelPaymentIntervalTera);
            this.Controls.Add(this.labelPackageTeraPrice);
            this.Controls.Add(this.labelPaymentIntervalPro);
            this.Controls.Add(this.labelPackageProPrice);
            this.Controls.Add(this.labelPaymentIntervalPlus);
            this.Controls.Add(this.labelPackagePlusPrice);
            this.Controls.Add(this.labelPaymentIntervalStart);
            this.Controls.Add(this.labelPackageStartPrice);
            this.Controls.Add(this.labelPackageTeraSize);
            this.Controls.Add(this.labelPackageTera);
            this.Controls.Add(this.labelPackageProSize);
            this.Controls.Add(this.labelPackagePro);
            this.Controls.Add(this.labelPackagePlusSize);
            this.Controls.Add(this.labelPackagePlus);
            this.Controls.Add(this.labelPackageStart);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.labelPackageStartSize);
            this.Controls.Add(this.labelNext);
            this.Controls.Add(this.pictureBoxPackageTera);
            this.Controls.Add(this.pictureBoxPackagePro);
            this.Controls.Add(this.pictureBoxPackagePlus);
            this.Controls.Add(this.pictureBoxPackageStart);
            this.Name = "AddStoragePackageView";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSliderButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSliderBar)).EndInit();
            this.pictureBoxSliderBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPackageTera)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPackagePro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPackagePlus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPackageStart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox pictureBoxSliderButton;
        private System.Windows.Forms.PictureBox pictureBoxSliderBar;
        private Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn pictureBoxBack;
        private Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel labelCurrencyTera;
        private System.Windows.Forms.Label labelCurrencyPro;
        private System.Windows.Forms.Label labelCurrencyPlus;
        private System.Windows.Forms.Label labelCurrencyStart;
        private System.Windows.Forms.Label labelPaymentIntervalTera;
        /// <summary>
        /// Shows the tera price and is also parsed by SelectPackage, so its text must stay a plain
        /// integer.
        /// </summary>
        private System.Windows.Forms.Label labelPackageTeraPrice;
        private System.Windows.Forms.Label labelPaymentIntervalPro;
        private System.Windows.Forms.Label labelPackageProPrice;
        private System.Windows.Forms.Label labelPaymentIntervalPlus;
        private System.Windows.Forms.Label labelPackagePlusPrice;
        private System.Windows.Forms.Label labelPaymentIntervalStart;
        private System.Windows.Forms.Label labelPackageStartPrice;
        private System.Windows.Forms.Label label6;
        private Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikCombiBtn labelNext;
        private System.Windows.Forms.PictureBox pictureBoxPackageTera;
        private System.Windows.Forms.PictureBox pictureBoxPackagePro;
        private System.Windows.Forms.PictureBox pictureBoxPackagePlus;
        private System.Windows.Forms.PictureBox pictureBoxPackageStart;
        private Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel labelPackageTeraSize;
        private Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel labelPackageTera;
        private Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel labelPackageProSize;
        private Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel labelPackagePro;
        private Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel labelPackagePlusSize;
        private Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel labelPackagePlus;
        private Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel labelPackageStart;
        private Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls.BravovikOpaqueLabel labelPackageStartSize;
        /// <summary>
        /// Made visible at 70 TB or more by the constructor and by the slider handler.
        /// </summary>
        private System.Windows.Forms.Label labelIndividualOffer;
        private System.Windows.Forms.Label labelYearly;
        private System.Windows.Forms.Label labelMonthly;

        #endregion Designer Code
    }
}
