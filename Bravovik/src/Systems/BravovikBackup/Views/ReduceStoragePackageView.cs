/*
 * Shows a fixed-layout WinForms screen asking the user to confirm choosing a smaller storage size.
 * The back and menu icons switch screens through GeneralPage.OpenNewView, and the constructor
 * calls GeneralPage.LayoutResumer after the controls are built.
 */
using System;

using System.ComponentModel;

using System.Drawing;
using System.Windows.Forms;

using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Pages;

namespace Bravovik.Systems.BravovikBackup.Views
{
    public class ReduceStoragePackageView : TemplateView
    {
        private IContainer components;
        private PictureBox pictureBoxBack;
        private PictureBox pictureBoxConfiguration;
        private Label labelClose;
        private Label labelRepeat;
        private PictureBox pictureBox4;
        private Label label3;
        private Label label1;

        public ReduceStoragePackageView()
        {
            this.InitializeComponent();
            GeneralPage.LayoutResumer();
        }

        private void PictureBoxBack_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.main);
        }

        private void PictureBoxConfiguration_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.configuration);
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so the null check stops Dispose
            // from throwing.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// labelClose is added before pictureBox4 at the same spot (50, 482), so labelClose is
        /// drawn on top of that image.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReduceStoragePackageView));
            this.pictureBoxBack = new PictureBox();
            this.pictureBoxConfiguration = new PictureBox();
            this.labelClose = new Label();
            this.labelRepeat = new Label();
            this.pictureBox4 = new PictureBox();
            this.label3 = new Label();
            this.label1 = new Label();
            ((ISupportInitialize)this.pictureBoxBack).BeginInit();
            ((ISupportInitialize)this.pictureBoxConfiguration).BeginInit();
            ((ISupportInitialize)this.pictureBox4).BeginInit();
            this.SuspendLayout();
            this.pictureBoxBack.BackColor = Color.Transparent;
            this.pictureBoxBack.Image = (Image)global::Bravovik.Systems.BravovikBackup.Properties.Resources.Back28x28;
            this.pictureBoxBack.Location = new Point(15, 12);
            this.pictureBoxBack.Margin = new Padding(0);
            this.pictureBoxBack.Name = "pictureBoxBack";
            this.pictureBoxBack.Size = new Size(28, 28);
            this.pictureBoxBack.TabIndex = 127;
            this.pictureBoxBack.TabStop = false;
            this.pictureBoxBack.Click += new EventHandler(PictureBoxBack_Click);
            this.pictureBoxConfiguration.BackColor = Color.Transparent;
            this.pictureBoxConfiguration.Image = (Image)global::Bravovik.Systems.BravovikBackup.Properties.Resources.Menu28x28_359x38;
            this.pictureBoxConfiguration.Location = new Point(359, 12);
            this.pictureBoxConfiguration.Margin = new Padding(0);
            this.pictureBoxConfiguration.Name = "pictureBoxConfiguration";
            this.pictureBoxConfiguration.Size = new Size(28, 28);
            this.pictureBoxConfiguration.TabIndex = 126;
            this.pictureBoxConfiguration.TabStop = false;
            this.pictureBoxConfiguration.Click += new EventHandler(PictureBoxConfiguration_Click);
            this.labelClose.AutoSize = true;
            this.labelClose.BackColor = Color.White;
            this.labelClose.Font = new Font("Open Sans", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.labelClose.ForeColor = Color.FromArgb(45, 45, 45);
            this.labelClose.Location = new Point(50, 482);
            this.labelClose.Margin = new Padding(2, 0, 2, 0);
            this.labelClose.MinimumSize = new Size(300, 30);
            this.labelClose.Name = "labelClose";
            this.labelClose.Size = new Size(300, 30);
            this.labelClose.TabIndex = 125;
            this.labelClose.Text = "SPEICHER REDUZIEREN";
            this.labelClose.TextAlign = ContentAlignment.MiddleCenter;
            this.labelRepeat.AutoSize = true;
            this.labelRepeat.BackColor = Color.White;
            this.labelRepeat.Font = new Font("Open Sans", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.labelRepeat.ForeColor = Color.FromArgb(45, 45, 45);
            this.labelRepeat.Location = new Point(50, 450);
            this.labelRepeat.Margin = new Padding(2, 0, 2, 0);
            this.labelRepeat.MinimumSize = new Size(300, 30);
            this.labelRepeat.Name = "labelRepeat";
            this.labelRepeat.Size = new Size(300, 30);
            this.labelRepeat.TabIndex = 124;
            this.labelRepeat.Text = "ABBRECHEN";
            this.labelRepeat.TextAlign = ContentAlignment.MiddleCenter;
            this.pictureBox4.BackColor = Color.Transparent;
            this.pictureBox4.Image = (Image)global::Bravovik.Systems.BravovikBackup.Properties.Resources.main_function_300x30;
            this.pictureBox4.Location = new Point(50, 482);
            this.pictureBox4.Margin = new Padding(0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(300, 30);
            this.pictureBox4.TabIndex = 123;
            this.pictureBox4.TabStop = false;
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("Open Sans", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(60, 179);
            this.label3.MaximumSize = new Size(280, 250);
            this.label3.Name = "label3";
            this.label3.Size = new Size(268, 220);
            this.label3.TabIndex = 120;
            this.label3.Text = resources.GetString("label3.Text");
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Open Sans", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(75, 95);
            this.label1.MaximumSize = new Size(250, 90);
            this.label1.MinimumSize = new Size(250, 60);
            this.label1.Name = "label1";
            this.label1.Size = new Size(250, 60);
            this.label1.TabIndex = 119;
            this.label1.Text = "MÖCHTEST DU WIRKLICH EINE GERINGERE SPEICHERGRÖSSE WÄHLEN?";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add((Control)this.pictureBoxBack);
            this.Controls.Add((Control)this.pictureBoxConfiguration);
            this.Controls.Add((Control)this.labelClose);
            this.Controls.Add((Control)this.labelRepeat);
            this.Controls.Add((Control)this.pictureBox4);
            this.Controls.Add((Control)this.label3);
            this.Controls.Add((Control)this.label1);
            this.Name = "ReduceStoragePackageView";
            ((ISupportInitialize)this.pictureBoxBack).EndInit();
            ((ISupportInitialize)this.pictureBoxConfiguration).EndInit();
            ((ISupportInitialize)this.pictureBox4).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
