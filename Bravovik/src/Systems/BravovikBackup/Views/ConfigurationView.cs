/*
 * Builds the menu view as one column of ten equally sized buttons, each bound to its click action
 * when it is added. Nine open a fixed view through GeneralPage.OpenNewView and the tenth calls
 * GeneralPage.generalPage.Logout. The constructor adds the buttons first, then sets the header
 * flags, and calls GeneralPage.LayoutResumer last.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.Systems.BravovikBackup.Properties;
using Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls;

namespace Bravovik.Systems.BravovikBackup.Views
{
    /// <summary>
    /// ViewEnum.configuration (the header's menu button): one button for each view that comes
    /// back here, and the logout.
    /// </summary>
    public class ConfigurationView : TemplateView
    {
        public ConfigurationView()
        {
            InitializeComponent();
            // Of the header buttons only home is shown here, and there is no back target.
            backTarget = ViewEnum.none;
            showConfiguration = false;
            showHome = true;
            showHelp = false;
            backToLastView = false;

            GeneralPage.LayoutResumer();
        }

        private void AddButton(string text, int index, EventHandler onClick)
        {
            // Buttons stack from y = 60 in steps of 41 for a 33 px high button, leaving 8 px
            // between them, so index 9 lands at y = 429. The index is also the tab order and the
            // name suffix.
            BravovikCombiBtn button = new BravovikCombiBtn
            {
                AutoSize = true,
                Font = new Font("Open Sans", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0),
                ForeColor = Color.FromArgb(255, 255, 255),
                Location = new Point(50, 60 + index * 41),
                MinimumSize = new Size(301, 33),
                Name = "button" + index,
                Size = new Size(301, 33),
                TabIndex = index,
                Text = text,
                TextAlign = ContentAlignment.MiddleCenter
            };
            button.SetBigDefaultBtn(Resources.ResourceManager);
            button.Click += onClick;
            this.Controls.Add(button);
        }

        private void AddButton(string text, int index, ViewEnum view)
        {
            // Each call captures its own view value in the lambda, so every button opens the view
            // it was added with.
            AddButton(text, index, (sender, e) => GeneralPage.OpenNewView(view));
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            AddButton("BACKUP-ORDNER", 0, ViewEnum.chooseFolder);
            AddButton("WIEDERHERSTELLUNGSSCHLÜSSEL", 1, ViewEnum.recoveryKey);
            AddButton("SCHLÜSSEL AN DEN SERVER", 2, ViewEnum.recoveryKeyUpload);
            AddButton("SCHLÜSSEL SPEICHERN", 3, ViewEnum.saveRootKey);
            AddButton("SPEICHER ERWEITERN", 4, ViewEnum.expandStorage);
            AddButton("SPEICHER VERKLEINERN", 5, ViewEnum.reduceStorage);
            AddButton("BESTELLUNG", 6, ViewEnum.checkout);
            AddButton("UPDATE", 7, ViewEnum.update);
            AddButton("FEEDBACK", 8, ViewEnum.feedback);
            AddButton("AUSLOGGEN", 9, (sender, e) => GeneralPage.generalPage.Logout());
            // 
            // ConfigurationView
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Name = "ConfigurationView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
