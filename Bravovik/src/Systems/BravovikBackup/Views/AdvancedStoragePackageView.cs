/*
 * Lets the user pick a backup storage package and a monthly or yearly payment interval, and writes
 * the choice into the static PaymentData fields. There are three fixed-size packages and a tera
 * package whose size, from 1 to 100 TB, comes from a slider. Clicking a card sets
 * PaymentData.storageSize and calls SelectPackage, which highlights the matching box and takes
 * invoiceAmountNet from that box's price label. The slider handler sets the size and price itself,
 * and UpdateTeraPrice keeps the tera price label, the euro sign position and the invoice amount in
 * step. The next button only moves on while a package is highlighted.
 */
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Bravovik.Systems.BravovikBackup.Pages;

namespace Bravovik.Systems.BravovikBackup.Views
{
	public class AdvancedStoragePackageView : TemplateView
	{
		/// <summary>
		/// Currently highlighted package box, or null when storageSize matches no package;
		/// SelectPackage resets its image before reassigning it, and LabelNext_Click and
		/// UpdateTeraPrice compare against it.
		/// </summary>
		private PictureBox selected;

		/// <summary>
		/// Pixel travel of the slider button inside the 300 px bar; offset 0 means 1 TB and offset
		/// 278 means 100 TB.
		/// </summary>
		private const int sliderLength = 278;

		private IContainer components;

		private Label labelYearly;

		private Label labelMonthly;

		private BravovikOpaqueLabel labelTeraCurrency;

		private Label label21;

		private Label label20;

		private Label label19;

		private Label label17;

		private Label labelPackageTeraPrice;

		private Label label15;

		private Label labelPackageProPrice;

		private Label label13;

		private Label labelPackagePlusPrice;

		private Label label12;

		private Label labelPackageStartPrice;

		private Label label6;

		private BravovikBtn labelNext;

		private PictureBox pictureBox6;

		private PictureBox pictureBoxPackageTera;

		private PictureBox pictureBoxPackagePro;

		private PictureBox pictureBoxPackagePlus;

		private PictureBox pictureBoxPackageStart;

		private PictureBox pictureBoxSliderBar;

		private PictureBox pictureBoxSliderButton;

		private BravovikOpaqueLabel labelPackageTeraSize;

		private BravovikOpaqueLabel labelPackageTera;

		private BravovikOpaqueLabel labelPackageProSize;

		private BravovikOpaqueLabel labelPackagePro;

		private BravovikOpaqueLabel labelPackagePlusSize;

		private BravovikOpaqueLabel labelPackagePlus;

		private BravovikOpaqueLabel labelPackageStart;

		private BravovikOpaqueLabel labelPackageStartSize;

		/// <summary>
		/// The two euro-sign positions UpdateTeraPrice switches between; the first matches the
		/// designer's starting location.
		/// </summary>
		private Point teraNormalCostLocation = new Point(259, 336);

		private Point teraHighCostLocation = new Point(250, 336);

		private Label labelIndividualOffer;

		public AdvancedStoragePackageView()
		{
			this.InitializeComponent();
			base.backTarget = ViewEnum.storagePackage;
			base.showConfiguration = false;
			base.showHome = false;
			base.showHelp = false;
			base.backToLastView = false;
			// Only 1 (monthly) and 12 (yearly) are handled by SelectPaymentInterval, so any other
			// stored term falls back to yearly.
			if (PaymentData.durationOfContract != 1 && PaymentData.durationOfContract != 12)
			{
				PaymentData.durationOfContract = 12;
			}
			// Shown on open whatever the stored size is; only the slider handler hides it again,
			// and it sits over the three fixed cards (300x207 from y 119).
			this.labelIndividualOffer.Visible = true;
			// The yearly branch writes the fixed prices into the price labels, and SelectPackage
			// then parses those labels into invoiceAmountNet, so the interval must be set before
			// the package.
			this.SelectPaymentInterval(PaymentData.durationOfContract);
			this.SelectPackage();
			this.InitSliderPosition();
			GeneralPage.LayoutResumer();
		}

		private void LabelNext_Click(object sender, EventArgs e)
		{
			// Without a highlighted package the click does nothing; SelectPackage also greys the
			// button out in that case.
			if (this.selected != null)
			{
				GeneralPage.OpenNewView(ViewEnum.paymentMethod);
			}
		}

		/// <summary>
		/// Clears the old highlight, then picks the box whose size matches PaymentData.storageSize.
		/// If nothing matches, selected stays null and the next button is disabled.
		/// </summary>
		private void SelectPackage()
		{
			if (this.selected != null)
			{
				this.selected.Image = Properties.Resources.choose_Pakage_300x65;
			}
			// Fixed packages must match their size exactly, while the last branch uses >= so that
			// every slider size at or above teraSize selects the tera box.
			if (PaymentData.storageSize == StoragePackageData.basicSize)
			{
				this.selected = this.pictureBoxPackageStart;
				// int.Parse throws unless the label holds a plain integer.
				PaymentData.invoiceAmountNet = int.Parse(this.labelPackageStartPrice.Text);
			}
			else if (PaymentData.storageSize == StoragePackageData.plusSize)
			{
				this.selected = this.pictureBoxPackagePlus;
				PaymentData.invoiceAmountNet = int.Parse(this.labelPackagePlusPrice.Text);
			}
			else if (PaymentData.storageSize == StoragePackageData.proSize)
			{
				this.selected = this.pictureBoxPackagePro;
				PaymentData.invoiceAmountNet = int.Parse(this.labelPackageProPrice.Text);
			}
			else if (PaymentData.storageSize >= StoragePackageData.teraSize)
			{
				this.selected = this.pictureBoxPackageTera;
				// This label is written by UpdateTeraPrice, so this reads the most recently
				// computed tera cost.
				PaymentData.invoiceAmountNet = int.Parse(this.labelPackageTeraPrice.Text);
			}
			if (this.selected != null)
			{
				this.selected.Image = Properties.Resources.select_Pakage_300x65;
			}
			// The button is enabled only while a box is highlighted, so an unmatched size blocks
			// the next step.
			this.labelNext.ToggleButtonModeActive(this.selected != null);
		}

		/// <summary>
		/// Stores the interval and highlights its label; a duration other than 1 or 12 changes
		/// neither colour. The tera price is recomputed at the end whichever interval is chosen.
		/// </summary>
		private void SelectPaymentInterval(int duration)
		{
			PaymentData.durationOfContract = duration;
			// Highlight colour for the active interval label; the inactive label goes back to
			// white.
			Color color = Color.FromArgb(255, 255, 204, 0);
			Color backColor = Color.White;
			if (duration == 1)
			{
				this.labelMonthly.BackColor = color;
				this.labelYearly.BackColor = backColor;
			}
			else if (duration == 12)
			{
				this.labelMonthly.BackColor = backColor;
				this.labelYearly.BackColor = color;
				this.labelPackageStartPrice.Text = StoragePackageData.basicPrice.ToString();
				this.labelPackagePlusPrice.Text = StoragePackageData.plusPrice.ToString();
				this.labelPackageProPrice.Text = StoragePackageData.proPrice.ToString();
			}
			this.UpdateTeraPrice();
		}

		private void LabelMonthly_Click(object sender, EventArgs e)
		{
			this.SelectPaymentInterval(1);
		}

		private void LabelYearly_Click(object sender, EventArgs e)
		{
			this.SelectPaymentInterval(12);
		}

		private void PictureBoxPackageStart_Click(object sender, EventArgs e)
		{
			PaymentData.storageSize = StoragePackageData.basicSize;
			this.SelectPackage();
		}

		private void PictureBoxPackagePlus_Click(object sender, EventArgs e)
		{
			PaymentData.storageSize = StoragePackageData.plusSize;
			this.SelectPackage();
		}

		private void PictureBoxPackagePro_Click(object sender, EventArgs e)
		{
			PaymentData.storageSize = StoragePackageData.proSize;
			this.SelectPackage();
		}

		private void PictureBoxPackageTera_Click(object sender, EventArgs e)
		{
			PaymentData.storageSize = StoragePackageData.teraSize;
			this.SelectPackage();
		}

		private void MoveStorageSliderButton(object sender, MouseEventArgs e)
		{
			// MouseDown and MouseMove on the bar and MouseMove on the button all arrive here, and
			// only left-button input moves the slider.
			if (e.Button == MouseButtons.Left)
			{
				// e.Location is relative to the control that raised the event; when that control
				// is the button, its own X is added to get a bar position.
				float location = (float)(e.Location.X - 10);
				// The check uses the control's Name string, so renaming the button in the designer
				// would drop the offset.
				if (((PictureBox)sender).Name == "pictureBoxSliderButton")
				{
					location += (float)this.pictureBoxSliderButton.Location.X;
				}
				if (location < 0f)
				{
					location = 0f;
				}
				else if (location > sliderLength)
				{
					location = sliderLength;
				}
				// Maps 0..278 px onto 1..100 TB, e.g. location 56 gives 56/278*99+1 ≈ 20.94, stored as
				// 21 TB = 21000.
				float size = location / sliderLength * 99f + 1f;
				// Keeps the button between x 3 and 281, the same range InitSliderPosition uses.
				this.pictureBoxSliderButton.Location = new Point(3 + Convert.ToInt32(location), 3);
				this.labelPackageTeraSize.Text = $"{location / sliderLength * 99f + 1f:0} TB";
				PaymentData.storageSize = Convert.ToInt32(size) * 1000;
				// Provisional price of rounded TB × teraPrice; UpdateTeraPrice below overwrites it
				// once the tera box is selected.
				PaymentData.invoiceAmountNet = Convert.ToInt32(size) * StoragePackageData.teraPrice;
				// The individual-offer text is shown from 70 TB upward.
				if (size >= 70f)
				{
					this.labelIndividualOffer.Visible = true;
				}
				else
				{
					this.labelIndividualOffer.Visible = false;
				}
				// The first drag while another package is highlighted switches the highlight to
				// the tera box.
				if (this.selected != this.pictureBoxPackageTera)
				{
					this.SelectPackage();
				}
				// Runs last so that, with the tera box selected, invoiceAmountNet is recomputed
				// from the new storageSize.
				this.UpdateTeraPrice();
			}
		}

		private void InitSliderPosition()
		{
			string text;
			// Any size up to 1000 pins the button to the left end and shows 1 TB.
			if (PaymentData.storageSize <= 1000f)
			{
				this.pictureBoxSliderButton.Location = new Point(3, 3);
				text = "1 TB";
			}
			else if (PaymentData.storageSize >= 100000f)
			{
				this.pictureBoxSliderButton.Location = new Point(3 + sliderLength, 3);
				text = "100 TB";
			}
			else
			{
				// Example: 50000 gives 50000/100000*278 = 139, so the button sits at x 142.
				this.pictureBoxSliderButton.Location = new Point(3 + Convert.ToInt32(PaymentData.storageSize / 100000.0 * sliderLength), 3);
				// The label shows whole TB, e.g. 21000 gives "21 TB".
				text = $"{PaymentData.storageSize / 1000f:0} TB";
			}
			this.labelPackageTeraSize.Text = text;
			this.UpdateTeraPrice();
		}

		private void UpdateTeraPrice()
		{
			int costs = StoragePackageData.teraPrice;
			// Anything up to 1000 is charged one unit price, and 100000 or more is capped at 100
			// units.
			if (PaymentData.storageSize > 1000f)
			{
				if (PaymentData.storageSize >= 100000f)
				{
					costs *= 100;
				}
				else
				{
					// The result is truncated to an int, e.g. 21000 gives 21 × teraPrice.
					costs = (int)((float)costs * PaymentData.storageSize / 1000f);
				}
			}
			// SelectPackage parses this text with int.Parse, so it must stay a plain integer.
			this.labelPackageTeraPrice.Text = costs.ToString();
			// The invoice amount is only replaced while the tera box is highlighted, so moving the
			// slider's price never overrides a fixed package's amount.
			if (this.selected == this.pictureBoxPackageTera)
			{
				PaymentData.invoiceAmountNet = costs;
			}
			// A four-digit price is wider, so the euro sign moves left from x 259 to 250.
			if (costs >= 1000)
			{
				this.labelTeraCurrency.Location = this.teraHighCostLocation;
			}
			else
			{
				this.labelTeraCurrency.Location = this.teraNormalCostLocation;
			}
		}

		/// <summary>
		/// Disposes the designer component container only on an explicit dispose, then lets the
		/// base class release the controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls. Every label on a card shares that card's click handler, so clicking
		/// anywhere on a card selects it. The slider button is a child of the bar, so its Location
		/// is relative to the bar. The individual-offer label is added to Controls first, which
		/// places it above the package cards.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(AdvancedStoragePackageView));
			this.labelYearly = new Label();
			this.labelMonthly = new Label();
			this.labelTeraCurrency = new BravovikOpaqueLabel();
			this.label21 = new Label();
			this.label20 = new Label();
			this.label19 = new Label();
			this.label17 = new Label();
			this.labelPackageTeraPrice = new Label();
			this.label15 = new Label();
			this.labelPackageProPrice = new Label();
			this.label13 = new Label();
			this.labelPackagePlusPrice = new Label();
			this.label12 = new Label();
			this.labelPackageStartPrice = new Label();
			this.labelPackageTeraSize = new BravovikOpaqueLabel();
			this.labelPackageTera = new BravovikOpaqueLabel();
			this.labelPackageProSize = new BravovikOpaqueLabel();
			this.labelPackagePro = new BravovikOpaqueLabel();
			this.labelPackagePlusSize = new BravovikOpaqueLabel();
			this.labelPackagePlus = new BravovikOpaqueLabel();
			this.labelPackageStart = new BravovikOpaqueLabel();
			this.label6 = new Label();
			this.labelPackageStartSize = new BravovikOpaqueLabel();
			this.labelNext = new BravovikBtn();
			this.pictureBoxSliderBar = new PictureBox();
			this.pictureBoxSliderButton = new PictureBox();
			this.pictureBox6 = new PictureBox();
			this.pictureBoxPackageTera = new PictureBox();
			this.pictureBoxPackagePro = new PictureBox();
			this.pictureBoxPackagePlus = new PictureBox();
			this.pictureBoxPackageStart = new PictureBox();
			this.labelIndividualOffer = new Label();
			((ISupportInitialize)this.pictureBoxSliderBar).BeginInit();
			this.pictureBoxSliderBar.SuspendLayout();
			((ISupportInitialize)this.pictureBoxSliderButton).BeginInit();
			((ISupportInitialize)this.pictureBox6).BeginInit();
			((ISupportInitialize)this.pictureBoxPackageTera).BeginInit();
			((ISupportInitialize)this.pictureBoxPackagePro).BeginInit();
			((ISupportInitialize)this.pictureBoxPackagePlus).BeginInit();
			((ISupportInitialize)this.pictureBoxPackageStart).BeginInit();
			base.SuspendLayout();
			this.labelYearly.AutoSize = true;
			this.labelYearly.BackColor = Color.White;
			this.labelYearly.Font = new Font("Open Sans", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelYearly.ForeColor = Color.FromArgb(45, 45, 45);
			this.labelYearly.Location = new Point(205, 72);
			this.labelYearly.MaximumSize = new Size(145, 30);
			this.labelYearly.MinimumSize = new Size(145, 30);
			this.labelYearly.Name = "labelYearly";
			this.labelYearly.Size = new Size(145, 30);
			this.labelYearly.TabIndex = 110;
			this.labelYearly.Text = "  JÄHRLICHES   ABONNEMENT";
			this.labelYearly.TextAlign = ContentAlignment.MiddleCenter;
			this.labelYearly.Click += new EventHandler(LabelYearly_Click);
			this.labelMonthly.AutoSize = true;
			this.labelMonthly.BackColor = Color.White;
			this.labelMonthly.Font = new Font("Open Sans", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelMonthly.ForeColor = Color.FromArgb(45, 45, 45);
			this.labelMonthly.Location = new Point(50, 72);
			this.labelMonthly.MaximumSize = new Size(145, 30);
			this.labelMonthly.MinimumSize = new Size(145, 30);
			this.labelMonthly.Name = "labelMonthly";
			this.labelMonthly.Size = new Size(145, 30);
			this.labelMonthly.TabIndex = 109;
			this.labelMonthly.Text = "MONATLICHES ABONNEMENT";
			this.labelMonthly.TextAlign = ContentAlignment.MiddleCenter;
			this.labelMonthly.Click += new EventHandler(LabelMonthly_Click);
			this.labelTeraCurrency.AutoSize = true;
			this.labelTeraCurrency.BackColor = Color.Transparent;
			this.labelTeraCurrency.Font = new Font("Open Sans", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelTeraCurrency.ForeColor = Color.White;
			this.labelTeraCurrency.Location = new Point(259, 336);
			this.labelTeraCurrency.Margin = new Padding(0);
			this.labelTeraCurrency.MinimumSize = new Size(10, 40);
			this.labelTeraCurrency.Name = "labelTeraCurrency";
			this.labelTeraCurrency.Size = new Size(20, 40);
			this.labelTeraCurrency.TabIndex = 106;
			this.labelTeraCurrency.Text = "€";
			this.labelTeraCurrency.TextAlign = ContentAlignment.MiddleLeft;
			this.labelTeraCurrency.Click += new EventHandler(PictureBoxPackageTera_Click);
			this.label21.AutoSize = true;
			this.label21.BackColor = Color.Transparent;
			this.label21.Font = new Font("Open Sans", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label21.ForeColor = Color.White;
			this.label21.Location = new Point(258, 265);
			this.label21.Margin = new Padding(0);
			this.label21.MinimumSize = new Size(10, 40);
			this.label21.Name = "label21";
			this.label21.Size = new Size(20, 40);
			this.label21.TabIndex = 105;
			this.label21.Text = "€";
			this.label21.TextAlign = ContentAlignment.MiddleLeft;
			this.label21.Click += new EventHandler(PictureBoxPackagePro_Click);
			this.label20.AutoSize = true;
			this.label20.BackColor = Color.Transparent;
			this.label20.Font = new Font("Open Sans", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label20.ForeColor = Color.White;
			this.label20.Location = new Point(256, 194);
			this.label20.Margin = new Padding(0);
			this.label20.MinimumSize = new Size(10, 40);
			this.label20.Name = "label20";
			this.label20.Size = new Size(20, 40);
			this.label20.TabIndex = 104;
			this.label20.Text = "€";
			this.label20.TextAlign = ContentAlignment.MiddleLeft;
			this.label20.Click += new EventHandler(PictureBoxPackagePlus_Click);
			this.label19.AutoSize = true;
			this.label19.BackColor = Color.Transparent;
			this.label19.Font = new Font("Open Sans", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label19.ForeColor = Color.White;
			this.label19.Location = new Point(257, 123);
			this.label19.Margin = new Padding(0);
			this.label19.MinimumSize = new Size(10, 40);
			this.label19.Name = "label19";
			this.label19.Size = new Size(20, 40);
			this.label19.TabIndex = 103;
			this.label19.Text = "€";
			this.label19.TextAlign = ContentAlignment.MiddleLeft;
			this.label19.Click += new EventHandler(PictureBoxPackageStart_Click);
			this.label17.AutoSize = true;
			this.label17.BackColor = Color.Transparent;
			this.label17.Font = new Font("Open Sans", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label17.ForeColor = Color.White;
			this.label17.Location = new Point(255, 377);
			this.label17.Margin = new Padding(0);
			this.label17.MinimumSize = new Size(91, 0);
			this.label17.Name = "label17";
			this.label17.Size = new Size(93, 19);
			this.label17.TabIndex = 102;
			this.label17.Text = "PRO MONAT";
			this.label17.TextAlign = ContentAlignment.MiddleCenter;
			this.label17.Click += new EventHandler(PictureBoxPackageTera_Click);
			this.labelPackageTeraPrice.AutoSize = true;
			this.labelPackageTeraPrice.BackColor = Color.Transparent;
			this.labelPackageTeraPrice.Font = new Font("Open Sans", 24f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelPackageTeraPrice.ForeColor = Color.White;
			this.labelPackageTeraPrice.Location = new Point(255, 334);
			this.labelPackageTeraPrice.Margin = new Padding(0);
			this.labelPackageTeraPrice.MinimumSize = new Size(91, 40);
			this.labelPackageTeraPrice.Name = "labelPackageTeraPrice";
			this.labelPackageTeraPrice.Size = new Size(91, 55);
			this.labelPackageTeraPrice.TabIndex = 101;
			this.labelPackageTeraPrice.Text = "99";
			this.labelPackageTeraPrice.TextAlign = ContentAlignment.MiddleCenter;
			this.labelPackageTeraPrice.Click += new EventHandler(PictureBoxPackageTera_Click);
			this.label15.AutoSize = true;
			this.label15.BackColor = Color.Transparent;
			this.label15.Font = new Font("Open Sans", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label15.ForeColor = Color.White;
			this.label15.Location = new Point(255, 306);
			this.label15.Margin = new Padding(0);
			this.label15.MinimumSize = new Size(91, 0);
			this.label15.Name = "label15";
			this.label15.Size = new Size(93, 19);
			this.label15.TabIndex = 100;
			this.label15.Text = "PRO MONAT";
			this.label15.TextAlign = ContentAlignment.MiddleCenter;
			this.label15.Click += new EventHandler(PictureBoxPackagePro_Click);
			this.labelPackageProPrice.AutoSize = true;
			this.labelPackageProPrice.BackColor = Color.Transparent;
			this.labelPackageProPrice.Font = new Font("Open Sans", 24f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelPackageProPrice.ForeColor = Color.White;
			this.labelPackageProPrice.Location = new Point(255, 264);
			this.labelPackageProPrice.Margin = new Padding(0);
			this.labelPackageProPrice.MinimumSize = new Size(91, 40);
			this.labelPackageProPrice.Name = "labelPackageProPrice";
			this.labelPackageProPrice.Size = new Size(91, 55);
			this.labelPackageProPrice.TabIndex = 99;
			this.labelPackageProPrice.Text = "55";
			this.labelPackageProPrice.TextAlign = ContentAlignment.MiddleCenter;
			this.labelPackageProPrice.Click += new EventHandler(PictureBoxPackagePro_Click);
			this.label13.AutoSize = true;
			this.label13.BackColor = Color.Transparent;
			this.label13.Font = new Font("Open Sans", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label13.ForeColor = Color.White;
			this.label13.Location = new Point(253, 235);
			this.label13.Margin = new Padding(0);
			this.label13.MinimumSize = new Size(91, 0);
			this.label13.Name = "label13";
			this.label13.Size = new Size(93, 19);
			this.label13.TabIndex = 98;
			this.label13.Text = "PRO MONAT";
			this.label13.TextAlign = ContentAlignment.MiddleCenter;
			this.label13.Click += new EventHandler(PictureBoxPackagePlus_Click);
			this.labelPackagePlusPrice.AutoSize = true;
			this.labelPackagePlusPrice.BackColor = Color.Transparent;
			this.labelPackagePlusPrice.Font = new Font("Open Sans", 24f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelPackagePlusPrice.ForeColor = Color.White;
			this.labelPackagePlusPrice.Location = new Point(254, 192);
			this.labelPackagePlusPrice.Margin = new Padding(0);
			this.labelPackagePlusPrice.MinimumSize = new Size(91, 40);
			this.labelPackagePlusPrice.Name = "labelPackagePlusPrice";
			this.labelPackagePlusPrice.Size = new Size(91, 55);
			this.labelPackagePlusPrice.TabIndex = 97;
			this.labelPackagePlusPrice.Text = "30";
			this.labelPackagePlusPrice.TextAlign = ContentAlignment.MiddleCenter;
			this.labelPackagePlusPrice.Click += new EventHandler(PictureBoxPackagePlus_Click);
			this.label12.AutoSize = true;
			this.label12.BackColor = Color.Transparent;
			this.label12.Font = new Font("Open Sans", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label12.ForeColor = Color.White;
			this.label12.Location = new Point(253, 164);
			this.label12.Margin = new Padding(0);
			this.label12.MinimumSize = new Size(91, 0);
			this.label12.Name = "label12";
			this.label12.Size = new Size(93, 19);
			this.label12.TabIndex = 96;
			this.label12.Text = "PRO MONAT";
			this.label12.TextAlign = ContentAlignment.MiddleCenter;
			this.label12.Click += new EventHandler(PictureBoxPackageStart_Click);
			this.labelPackageStartPrice.AutoSize = true;
			this.labelPackageStartPrice.BackColor = Color.Transparent;
			this.labelPackageStartPrice.Font = new Font("Open Sans", 24f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelPackageStartPrice.ForeColor = Color.White;
			this.labelPackageStartPrice.Location = new Point(254, 121);
			this.labelPackageStartPrice.Margin = new Padding(0);
			this.labelPackageStartPrice.MinimumSize = new Size(91, 40);
			this.labelPackageStartPrice.Name = "labelPackageStartPrice";
			this.labelPackageStartPrice.Size = new Size(91, 55);
			this.labelPackageStartPrice.TabIndex = 95;
			this.labelPackageStartPrice.Text = "15";
			this.labelPackageStartPrice.TextAlign = ContentAlignment.MiddleCenter;
			this.labelPackageStartPrice.Click += new EventHandler(PictureBoxPackageStart_Click);
			this.labelPackageTeraSize.AutoSize = true;
			this.labelPackageTeraSize.BackColor = Color.White;
			this.labelPackageTeraSize.Font = new Font("Open Sans", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelPackageTeraSize.ForeColor = Color.FromArgb(103, 102, 102);
			this.labelPackageTeraSize.Location = new Point(117, 372);
			this.labelPackageTeraSize.MinimumSize = new Size(64, 22);
			this.labelPackageTeraSize.Name = "labelPackageTeraSize";
			this.labelPackageTeraSize.Size = new Size(64, 23);
			this.labelPackageTeraSize.TabIndex = 94;
			this.labelPackageTeraSize.Text = "1 TB";
			this.labelPackageTeraSize.TextAlign = ContentAlignment.MiddleCenter;
			this.labelPackageTeraSize.Click += new EventHandler(PictureBoxPackageTera_Click);
			this.labelPackageTera.BackColor = Color.White;
			this.labelPackageTera.Font = new Font("Open Sans", 24f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelPackageTera.ForeColor = Color.FromArgb(103, 102, 102);
			this.labelPackageTera.Location = new Point(50, 335);
			this.labelPackageTera.Margin = new Padding(0);
			this.labelPackageTera.MinimumSize = new Size(103, 39);
			this.labelPackageTera.Name = "labelPackageTera";
			this.labelPackageTera.Size = new Size(200, 43);
			this.labelPackageTera.TabIndex = 93;
			this.labelPackageTera.Text = "TERA";
			this.labelPackageTera.TextAlign = ContentAlignment.MiddleCenter;
			this.labelPackageTera.Click += new EventHandler(PictureBoxPackageTera_Click);
			this.labelPackageProSize.AutoSize = true;
			this.labelPackageProSize.BackColor = Color.White;
			this.labelPackageProSize.Font = new Font("Open Sans", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelPackageProSize.ForeColor = Color.FromArgb(103, 102, 102);
			this.labelPackageProSize.Location = new Point(117, 302);
			this.labelPackageProSize.MinimumSize = new Size(64, 22);
			this.labelPackageProSize.Name = "labelPackageProSize";
			this.labelPackageProSize.Size = new Size(67, 23);
			this.labelPackageProSize.TabIndex = 92;
			this.labelPackageProSize.Text = "500 GB";
			this.labelPackageProSize.TextAlign = ContentAlignment.MiddleCenter;
			this.labelPackageProSize.Click += new EventHandler(PictureBoxPackagePro_Click);
			this.labelPackagePro.BackColor = Color.White;
			this.labelPackagePro.Font = new Font("Open Sans", 24f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelPackagePro.ForeColor = Color.FromArgb(103, 102, 102);
			this.labelPackagePro.Location = new Point(50, 264);
			this.labelPackagePro.Margin = new Padding(0);
			this.labelPackagePro.MinimumSize = new Size(103, 39);
			this.labelPackagePro.Name = "labelPackagePro";
			this.labelPackagePro.Size = new Size(200, 43);
			this.labelPackagePro.TabIndex = 91;
			this.labelPackagePro.Text = "PRO";
			this.labelPackagePro.TextAlign = ContentAlignment.MiddleCenter;
			this.labelPackagePro.Click += new EventHandler(PictureBoxPackagePro_Click);
			this.labelPackagePlusSize.AutoSize = true;
			this.labelPackagePlusSize.BackColor = Color.White;
			this.labelPackagePlusSize.Font = new Font("Open Sans", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelPackagePlusSize.ForeColor = Color.FromArgb(103, 102, 102);
			this.labelPackagePlusSize.Location = new Point(117, 230);
			this.labelPackagePlusSize.MinimumSize = new Size(64, 22);
			this.labelPackagePlusSize.Name = "labelPackagePlusSize";
			this.labelPackagePlusSize.Size = new Size(67, 23);
			this.labelPackagePlusSize.TabIndex = 90;
			this.labelPackagePlusSize.Text = "250 GB";
			this.labelPackagePlusSize.TextAlign = ContentAlignment.MiddleCenter;
			this.labelPackagePlusSize.Click += new EventHandler(PictureBoxPackagePlus_Click);
			this.labelPackagePlus.BackColor = Color.White;
			this.labelPackagePlus.Font = new Font("Open Sans", 24f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelPackagePlus.ForeColor = Color.FromArgb(103, 102, 102);
			this.labelPackagePlus.Location = new Point(50, 193);
			this.labelPackagePlus.Margin = new Padding(0);
			this.labelPackagePlus.Name = "labelPackagePlus";
			this.labelPackagePlus.Size = new Size(200, 43);
			this.labelPackagePlus.TabIndex = 89;
			this.labelPackagePlus.Text = "PLUS";
			this.labelPackagePlus.TextAlign = ContentAlignment.MiddleCenter;
			this.labelPackagePlus.Click += new EventHandler(PictureBoxPackagePlus_Click);
			this.labelPackageStart.BackColor = Color.White;
			this.labelPackageStart.Font = new Font("Open Sans", 24f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelPackageStart.ForeColor = Color.FromArgb(103, 102, 102);
			this.labelPackageStart.Location = new Point(50, 121);
			this.labelPackageStart.Margin = new Padding(0);
			this.labelPackageStart.Name = "labelPackageStart";
			this.labelPackageStart.Size = new Size(200, 43);
			this.labelPackageStart.TabIndex = 88;
			this.labelPackageStart.Text = "START";
			this.labelPackageStart.TextAlign = ContentAlignment.MiddleCenter;
			this.labelPackageStart.Click += new EventHandler(PictureBoxPackageStart_Click);
			this.label6.AutoSize = true;
			this.label6.BackColor = Color.Transparent;
			this.label6.Font = new Font("Open Sans", 18f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label6.ForeColor = Color.White;
			this.label6.Location = new Point(43, 38);
			this.label6.Name = "label6";
			this.label6.Size = new Size(243, 41);
			this.label6.TabIndex = 87;
			this.label6.Text = "SPEICHERPAKET";
			this.label6.TextAlign = ContentAlignment.MiddleLeft;
			this.labelPackageStartSize.AutoSize = true;
			this.labelPackageStartSize.BackColor = Color.White;
			this.labelPackageStartSize.Font = new Font("Open Sans", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelPackageStartSize.ForeColor = Color.FromArgb(103, 102, 102);
			this.labelPackageStartSize.Location = new Point(113, 159);
			this.labelPackageStartSize.MinimumSize = new Size(64, 22);
			this.labelPackageStartSize.Name = "labelPackageStartSize";
			this.labelPackageStartSize.Size = new Size(67, 23);
			this.labelPackageStartSize.TabIndex = 86;
			this.labelPackageStartSize.Text = "100 GB";
			this.labelPackageStartSize.TextAlign = ContentAlignment.MiddleCenter;
			this.labelPackageStartSize.Click += new EventHandler(PictureBoxPackageStart_Click);
			this.labelNext.AutoSize = true;
			this.labelNext.BackColor = Color.FromArgb(255, 255, 255);
			this.labelNext.Font = new Font("Open Sans", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelNext.ForeColor = Color.FromArgb(45, 45, 45);
			this.labelNext.Location = new Point(50, 482);
			this.labelNext.MinimumSize = new Size(300, 30);
			this.labelNext.Name = "labelNext";
			this.labelNext.Size = new Size(300, 30);
			this.labelNext.TabIndex = 85;
			this.labelNext.Text = "WEITER";
			this.labelNext.TextAlign = ContentAlignment.MiddleCenter;
			this.labelNext.Click += new EventHandler(LabelNext_Click);
			this.pictureBoxSliderBar.Controls.Add(this.pictureBoxSliderButton);
			this.pictureBoxSliderBar.Image = Properties.Resources.Choose_TB_Slider_300x22;
			this.pictureBoxSliderBar.Location = new Point(50, 413);
			this.pictureBoxSliderBar.Name = "pictureBoxSliderBar";
			this.pictureBoxSliderBar.Size = new Size(300, 22);
			this.pictureBoxSliderBar.TabIndex = 111;
			this.pictureBoxSliderBar.TabStop = false;
			this.pictureBoxSliderBar.MouseDown += new MouseEventHandler(MoveStorageSliderButton);
			this.pictureBoxSliderBar.MouseMove += new MouseEventHandler(MoveStorageSliderButton);
			this.pictureBoxSliderButton.Image = Properties.Resources.Choose_TB_Slider_Button_16x16;
			this.pictureBoxSliderButton.Location = new Point(3, 3);
			this.pictureBoxSliderButton.Name = "pictureBoxSliderButton";
			this.pictureBoxSliderButton.Size = new Size(16, 16);
			this.pictureBoxSliderButton.TabIndex = 112;
			this.pictureBoxSliderButton.TabStop = false;
			this.pictureBoxSliderButton.MouseMove += new MouseEventHandler(MoveStorageSliderButton);
			this.pictureBox6.BackColor = Color.Transparent;
			this.pictureBox6.Image = Properties.Resources.main_function_selected_300x30;
			this.pictureBox6.Location = new Point(50, 482);
			this.pictureBox6.Margin = new Padding(0);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new Size(300, 30);
			this.pictureBox6.TabIndex = 84;
			this.pictureBox6.TabStop = false;
			this.pictureBoxPackageTera.BackColor = Color.Transparent;
			this.pictureBoxPackageTera.Image = Properties.Resources.choose_Pakage_300x65;
			this.pictureBoxPackageTera.Location = new Point(50, 332);
			this.pictureBoxPackageTera.Margin = new Padding(0);
			this.pictureBoxPackageTera.Name = "pictureBoxPackageTera";
			this.pictureBoxPackageTera.Size = new Size(300, 65);
			this.pictureBoxPackageTera.TabIndex = 83;
			this.pictureBoxPackageTera.TabStop = false;
			this.pictureBoxPackageTera.Click += new EventHandler(PictureBoxPackageTera_Click);
			this.pictureBoxPackagePro.BackColor = Color.Transparent;
			this.pictureBoxPackagePro.Image = Properties.Resources.choose_Pakage_300x65;
			this.pictureBoxPackagePro.Location = new Point(50, 261);
			this.pictureBoxPackagePro.Margin = new Padding(0);
			this.pictureBoxPackagePro.Name = "pictureBoxPackagePro";
			this.pictureBoxPackagePro.Size = new Size(300, 65);
			this.pictureBoxPackagePro.TabIndex = 82;
			this.pictureBoxPackagePro.TabStop = false;
			this.pictureBoxPackagePro.Click += new EventHandler(PictureBoxPackagePro_Click);
			this.pictureBoxPackagePlus.BackColor = Color.Transparent;
			this.pictureBoxPackagePlus.Image = Properties.Resources.choose_Pakage_300x65;
			this.pictureBoxPackagePlus.Location = new Point(50, 190);
			this.pictureBoxPackagePlus.Margin = new Padding(0);
			this.pictureBoxPackagePlus.Name = "pictureBoxPackagePlus";
			this.pictureBoxPackagePlus.Size = new Size(300, 65);
			this.pictureBoxPackagePlus.TabIndex = 81;
			this.pictureBoxPackagePlus.TabStop = false;
			this.pictureBoxPackagePlus.Click += new EventHandler(PictureBoxPackagePlus_Click);
			this.pictureBoxPackageStart.BackColor = Color.Transparent;
			this.pictureBoxPackageStart.Image = Properties.Resources.choose_Pakage_300x65;
			this.pictureBoxPackageStart.Location = new Point(50, 119);
			this.pictureBoxPackageStart.Margin = new Padding(0);
			this.pictureBoxPackageStart.Name = "pictureBoxPackageStart";
			this.pictureBoxPackageStart.Size = new Size(300, 65);
			this.pictureBoxPackageStart.TabIndex = 80;
			this.pictureBoxPackageStart.TabStop = false;
			this.pictureBoxPackageStart.Click += new EventHandler(PictureBoxPackageStart_Click);
			this.labelIndividualOffer.BackColor = Color.White;
			this.labelIndividualOffer.Font = new Font("Open Sans", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.labelIndividualOffer.ForeColor = Color.FromArgb(103, 102, 102);
			this.labelIndividualOffer.Location = new Point(50, 119);
			this.labelIndividualOffer.Name = "labelIndividualOffer";
			this.labelIndividualOffer.Padding = new Padding(20, 0, 20, 0);
			this.labelIndividualOffer.Size = new Size(300, 207);
			this.labelIndividualOffer.TabIndex = 112;
			this.labelIndividualOffer.Text = componentResourceManager.GetString("labelIndividualOffer.Text");
			this.labelIndividualOffer.TextAlign = ContentAlignment.MiddleCenter;
			this.labelIndividualOffer.Visible = false;
			this.AutoScaleMode = AutoScaleMode.None;
			base.Controls.Add(this.labelIndividualOffer);
			base.Controls.Add(this.pictureBoxSliderBar);
			base.Controls.Add(this.labelYearly);
			base.Controls.Add(this.labelMonthly);
			base.Controls.Add(this.labelTeraCurrency);
			base.Controls.Add(this.label21);
			base.Controls.Add(this.label20);
			base.Controls.Add(this.label19);
			base.Controls.Add(this.label17);
			base.Controls.Add(this.labelPackageTeraPrice);
			base.Controls.Add(this.label15);
			base.Controls.Add(this.labelPackageProPrice);
			base.Controls.Add(this.label13);
			base.Controls.Add(this.labelPackagePlusPrice);
			base.Controls.Add(this.label12);
			base.Controls.Add(this.labelPackageStartPrice);
			base.Controls.Add(this.labelPackageTeraSize);
			base.Controls.Add(this.labelPackageTera);
			base.Controls.Add(this.labelPackageProSize);
			base.Controls.Add(this.labelPackagePro);
			base.Controls.Add(this.labelPackagePlusSize);
			base.Controls.Add(this.labelPackagePlus);
			base.Controls.Add(this.labelPackageStart);
			base.Controls.Add(this.label6);
			base.Controls.Add(this.labelPackageStartSize);
			base.Controls.Add(this.labelNext);
			base.Controls.Add(this.pictureBox6);
			base.Controls.Add(this.pictureBoxPackageTera);
			base.Controls.Add(this.pictureBoxPackagePro);
			base.Controls.Add(this.pictureBoxPackagePlus);
			base.Controls.Add(this.pictureBoxPackageStart);
			base.Name = "AdvancedStoragePackageView";
			((ISupportInitialize)this.pictureBoxSliderBar).EndInit();
			this.pictureBoxSliderBar.ResumeLayout(false);
			((ISupportInitialize)this.pictureBoxSliderButton).EndInit();
			((ISupportInitialize)this.pictureBox6).EndInit();
			((ISupportInitialize)this.pictureBoxPackageTera).EndInit();
			((ISupportInitialize)this.pictureBoxPackagePro).EndInit();
			((ISupportInitialize)this.pictureBoxPackagePlus).EndInit();
			((ISupportInitialize)this.pictureBoxPackageStart).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
