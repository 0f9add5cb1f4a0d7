/*
 * Shows the installed and server versions for the updater and the client, and enables the update
 * button only when the server offers a newer one. The constructor disables the button, then
 * CheckVersions fills the labels and sets the two found flags. It then either activates the button
 * or shows the up-to-date notice. The new version parts fetched there are kept and handed to the
 * client update when the button is clicked; cancel returns to the configuration view.
 */
namespace Bravovik.Systems.BravovikBackup.Views
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Bravovik.Systems.BravovikBackup.Pages;
    using Bravovik.WindowsInfrastructure.VersionModule;
    using Version = Bravovik.WindowsInfrastructure.VersionModule.Version;

    public partial class UpdateView : TemplateView
    {
        /// <summary>
        /// Filled by CheckVersions and passed unchanged to Program.CheckForClientUpdate when update
        /// is clicked.
        /// </summary>
        private List<VersionParts> newparts;
        private bool updaterUpdateFound;
        private bool clientUpdateFound;

        public UpdateView()
        {
            this.InitializeComponent();
            this.backTarget = Enums.ViewEnum.none;
            this.showConfiguration = true;
            this.showHome = false;
            this.showHelp = false;
            this.backToLastView = true;

            this.labelUpdate.SetBigDefaultBtn(Properties.Resources.ResourceManager);
            this.labelCancel.SetBigDefaultBtn(Properties.Resources.ResourceManager);

            // Starts inactive; CheckVersions activates it only when at least one newer version is
            // found.
            this.labelUpdate.ToggleButtonModeActive(false);
            this.CheckVersions();
            GeneralPage.LayoutResumer();
        }

        private void CheckVersions()
        {
            // Forces an immediate repaint of the view before the version data is read.
            this.Invalidate();
            this.Refresh();
            this.Update();

            this.newparts = UpdateController.GetNewVersionParts();
            // Only BravovikUp and BravovikUpdater are read; any other enum value is skipped.
            foreach (VersionParts part in Enum.GetValues(typeof(VersionParts)))
            {
                // SolteRel fills the client rows of the view, BravovikUpdater fills the updater
                // rows.
                if (part == VersionParts.SolteRel)
                {
                    // True only when the server version is newer than the installed one; equal
                    // versions leave the flag false.
                    this.clientUpdateFound = Version.GetVersion(UpdateController.serverversions.listVersions[part]).IsNewerThan(Version.GetVersion(UpdateController.versions.listVersions[part]));
                    this.labelActualClientVersionValue.Text = UpdateController.versions.listVersions[part];
                    this.labelServerClientVersionValue.Text = UpdateController.serverversions.listVersions[part];
                }
                else if (part == VersionParts.BravovikUpdater)
                {
                    this.updaterUpdateFound = Version.GetVersion(UpdateController.serverversions.listVersions[part]).IsNewerThan(Version.GetVersion(UpdateController.versions.listVersions[part]));

                    this.labelActualVersionValue.Text = UpdateController.versions.listVersions[part];
                    this.labelServerVersionValue.Text = UpdateController.serverversions.listVersions[part];
                }
            }

            // Either flag enables the button; with neither set, the up-to-date label is shown
            // instead.
            if (this.updaterUpdateFound || this.clientUpdateFound)
            {
                this.labelUpdate.ToggleButtonModeActive(true);
            }
            else
            {
                if (!this.updaterUpdateFound && !this.clientUpdateFound)
                {
                    this.labelUpToDate.Visible = true;
                }
            }
        }

        private void labelUpdate_Click(object sender, EventArgs e)
        {
            Program.CheckForClientUpdate(this.newparts);
        }

        private void labelCancel_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(Enums.ViewEnum.configuration);
        }
    }
}
