/*
 * Lets the user pick extra backup storage, either with six fixed add-on presets or by dragging a
 * knob along a logarithmic slider, and hands the resulting total to the purchase view. Both paths
 * store the added amount in selectedStorageSize, which RefreshNewSelectionLabels adds to
 * currentStorageSize for display and LabelBuy_Click adds again for PaymentData. The knob position
 * and storage size are converted in both directions by InitSliderPosition and GetSliderValue. The
 * remaining handlers only switch views through GeneralPage.
 */
using System;
using System.Windows.Forms;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.DataStructures;
using System.Drawing;
using Bravovik.Systems.BravovikBackup.Properties;
using Bravovik.Systems.BravovikBackup.Pages;

namespace Bravovik.Systems.BravovikBackup.Views
{
    public partial class UpgradeView : TemplateView
    {
        /// <summary>
        /// The preset box and label currently highlighted; both are null until the first preset
        /// click and are always set together.
        /// </summary>
        private PictureBox selectedPictureBox;
        private Label selectedLabel;
        /// <summary>
        /// Amount added on top of the current storage in GB, not the new total; slider moves can
        /// make it negative.
        /// </summary>
        private float selectedStorageSize;
        private float currentStorageSize;

        const int numSteps = 5;
        /// <summary>
        /// Each 36-pixel slider segment covers one factor of ten in GB.
        /// </summary>
        const int stepFactor = 10;
        const int sliderLength = 184;

        public UpgradeView()
        {
            InitializeComponent();
            // Sizes are in GB; values of 1000 or more are shown as TB with two decimals, so 1500
            // becomes "1.5TB".
            currentStorageSize = CompanyData.compData.StorageSize;
            pictureBoxSliderButton.Location = new Point(InitSliderPosition(), 9);
            if (currentStorageSize>=1000) {
            labelCurrentStorageSize.Text = Math.Round(currentStorageSize / 1000d, 2).ToString()+"TB";
            labelStorageSizeSlider.Text = Math.Round((currentStorageSize / 1000d), 2).ToString() + "TB";
            labelNewStorageSize.Text= Math.Round((currentStorageSize / 1000d), 2).ToString() + "TB";
            } else
            {
                labelCurrentStorageSize.Text = currentStorageSize.ToString() + "GB";
                labelStorageSizeSlider.Text = currentStorageSize.ToString() + "GB";
                labelNewStorageSize.Text = currentStorageSize.ToString() + "GB";
            }
            GeneralPage.LayoutResumer();
        }

        /// <summary>
        /// Finds the decade above the current size, then places it linearly within that decade's 36
        /// pixels. For 50 GB: stepSize becomes 100, posPerGB 2.5, posGB 36 - 50/2.5 = 16, x = 36 +
        /// 16 = 52, returning 57.
        /// </summary>
        private int InitSliderPosition() {
            int width = 36;
            int stepSize = stepFactor;
            int steps = 0;
            while (stepSize <= currentStorageSize) {
                stepSize *= stepFactor;
                steps++;
            }
            // Each segment maps stepSize/10 at its left edge to stepSize at its right, so 0.9 of
            // the decade spread over 36 pixels.
            double posPerGB = stepSize * 0.9 / width;
            int posGB = Convert.ToInt32(width - ((stepSize - currentStorageSize) / posPerGB));
            int x = steps * width + posGB;
            return x+5;
        }

        private void PictureBoxSliderButton_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The mouse position is relative to the knob, so adding the knob's X gives a
                // position in the slider track; it is then clamped to 6..189.
                int x = e.Location.X;
                x += pictureBoxSliderButton.Location.X;
                if (x < 6)
                {
                    x = 6;
                }
                else if (x > 189)
                {
                    x = 189;
                }
                pictureBoxSliderButton.Location = new Point(x, 9);
                string strogeSizeStr = GetSliderValue(x);
                labelStorageSizeSlider.Text = strogeSizeStr;
            }
        }

        /// <summary>
        /// The new-storage label is refreshed only on release, while the slider label follows every
        /// move.
        /// </summary>
        private void PictureBoxSliderButton_MouseUp(object sender, MouseEventArgs e)
        {
            RefreshNewSelectionLabels();
        }

        /// <summary>
        /// Reverses the placement math after removing a 9-pixel offset: the decade is
        /// 10^(position/36 + 1) and the remainder sets the point within it. For 77: 68 gives
        /// stepSize 100, posPerGB 2.5, 68 % 36 = 32, value 100 - 2.5 * 4 = 90 GB.
        /// </summary>
        private string GetSliderValue(int position)
        {
            double sliderValue;
            string suffix = "TB";
            position -= 5;
            int width = 36;
            position -= 4;
            int stepSize = Convert.ToInt32( Math.Pow(stepFactor,  (position / width + 1)));
            double posPerGB = stepSize * 0.9 / width;
            sliderValue = stepSize - posPerGB * (width - (position % width));
            // Stores the difference from the current size as a side effect, so LabelBuy_Click sees
            // the dragged amount.
            selectedStorageSize = Convert.ToInt32(sliderValue) - currentStorageSize;
            if (sliderValue >= 10000)
            {
                sliderValue = Math.Round(sliderValue/1000, 1);
            }
            else if (sliderValue >= 1000)
            {
                sliderValue = Math.Round(sliderValue/1000, 2);
            }
            else
            {
                sliderValue = Math.Round(sliderValue,0);
                suffix = "GB";
            }
            return (sliderValue.ToString()+suffix);
        }



        /// <summary>
        /// These handlers only switch to another view.
        /// </summary>
        private void PictureBoxBack_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.main);
        }

        private void PictureBoxConfiguration_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.configuration);
        }

        private void LabelBuy_Click(object sender, EventArgs e)
        {
            // Nothing happens while no amount is chosen; otherwise the total new size is handed to
            // the buy view.
            if (selectedStorageSize != 0) {
                PaymentData.storageSize = currentStorageSize + selectedStorageSize;
                GeneralPage.OpenNewView(ViewEnum.buy);
            }
        }

        private void LabelPaymentMethod_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.paymentMethod);
        }

        private void LabelBackupInterval_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.interval);
        }

        private void LabelRecovery_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.recovery);
        }

        private void LabelAttachDevice_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.chooseDevice);
        }

        private void Select10GB_Click(object sender, EventArgs e)
        {
            selectedStorageSize = 10;
            SelectStorageSize();
        }

        private void Select50GB_Click(object sender, EventArgs e)
        {
            selectedStorageSize = 50;
            SelectStorageSize();
        }

        private void Select100GB_Click(object sender, EventArgs e)
        {
            selectedStorageSize = 100;
            SelectStorageSize();
        }

        private void Select250GB_Click(object sender, EventArgs e)
        {
            selectedStorageSize = 250;
            SelectStorageSize();
        }

        private void Select500GB_Click(object sender, EventArgs e)
        {
            selectedStorageSize = 500;
            SelectStorageSize();
        }

        private void Select1TB_Click(object sender, EventArgs e)
        {
            selectedStorageSize = 1000;
            SelectStorageSize();
        }

        /// <summary>
        /// Restores the unselected image and colour on the previous preset before highlighting the
        /// new one. The switch only matches the six preset values set by the click handlers.
        /// </summary>
        private void SelectStorageSize() {
            if (selectedPictureBox != null) {
                selectedPictureBox.Image = Resources.Add135x30start49x197_start217x197;
                selectedLabel.ForeColor = Color.White;
            }
            switch (selectedStorageSize) {
                case 10:
                    selectedPictureBox = pictureBox10GB;
                    selectedLabel = label10GB;
                    break;
                case 50:
                    selectedPictureBox = pictureBox50GB;
                    selectedLabel = label50GB;
                    break;
                case 100:
                    selectedPictureBox = pictureBox100GB;
                    selectedLabel = label100GB;
                    break;
                case 250:
                    selectedPictureBox = pictureBox250GB;
                    selectedLabel = label250GB;
                    break;
                case 500:
                    selectedPictureBox = pictureBox500GB;
                    selectedLabel = label500GB;
                    break;
                case 1000:
                    selectedPictureBox = pictureBox1TB;
                    selectedLabel = label1TB;
                    break;
            }
            RefreshNewSelectionLabels();
            selectedPictureBox.Image = Resources.Added135x30start49x197_start217x197;
            selectedLabel.ForeColor = Color.Black;
        }

        private void RefreshNewSelectionLabels() {
            string suffix = "GB";
            // For 800 GB current plus a 250 GB preset, 1050 becomes "1.05TB".
            float newStorage = currentStorageSize + selectedStorageSize;
            if (newStorage >= 1000f) {
                newStorage /= 1000f;
                suffix = "TB";
            }
            labelNewStorageSize.Text = (Math.Round(newStorage, 2)).ToString()+suffix;
        }
    }
}
