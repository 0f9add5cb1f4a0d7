/*
 * Offers three ways forward when the root key is needed: import a key file the user picks,
 * generate new keys with a fresh cloud root, or cancel, which logs the user out. Import and key
 * creation both end by opening the main view. Logout resets session, company, cloud and backup
 * state and returns to the login view.
 */
namespace Bravovik.Systems.BravovikBackup.Views
{
    using System;
    using System.IO;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Bravovik.Shared.Core.DataStructures.Helpers;
    using Bravovik.Shared.Core.Statics;
    using Bravovik.Shared.Core.UnifiedCloud;
    using Bravovik.Shared.ServerApi;
    using Bravovik.Shared.ServerApi.Structures;
    using Bravovik.Systems.BravovikBackup.Configuration;
    using Bravovik.Systems.BravovikBackup.DataStructures;
    using Bravovik.Systems.BravovikBackup.Pages;
    using Bravovik.Systems.SystemFunctions;

    public partial class ImportRootKeyView : TemplateView
    {
        public ImportRootKeyView()
        {
            this.InitializeComponent();

            this.backTarget = Enums.ViewEnum.none;
            this.showConfiguration = false;
            this.showHome = false;
            this.showHelp = false;
            this.backToLastView = false;

            this.btnCreateKeys.SetBigDefaultBtn(Properties.Resources.ResourceManager);
            this.btnImportRootkey.SetBigDefaultBtn(Properties.Resources.ResourceManager);
            this.btnCancel.SetBigDefaultBtn(Properties.Resources.ResourceManager);

            GeneralPage.LayoutResumer();
        }

        private void BtnImportRootkey_Click(object sender, EventArgs e)
        {
            // Hide any error left from an earlier failed attempt before trying again.
            this.labelErrorMessage.Visible = false;

            OpenFileDialog openFileDialog = new OpenFileDialog
            {
                Title = "Wähle den Rootkey von deinem Speicherort aus",
            };
            // Cancelling the dialog leaves the view unchanged.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Any exception from reading, writing or opening the main view keeps the user here
                // and shows the error label, so the main view opens only after both key steps
                // succeed.
                try
                {
                    BravovikDataStatics.ReadExternalRootKeys(openFileDialog.FileName);
                    BravovikDataStatics.WriteRootKeys();
                    GeneralPage.OpenNewView(Enums.ViewEnum.main);
                }
                catch (Exception)
                {
                    this.labelErrorMessage.Visible = true;
                }
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Logout();
        }

        /// <summary>
        /// Also the logout of the configuration view and the tray.
        /// </summary>
        internal static void Logout()
        {
            // Server logout and clearing the session data run in a task that is started but not
            // awaited, so the local cleanup and the switch to the login view below go ahead
            // without waiting for it.
            Task logoutTask = new Task(() =>
            {
                Authentication.Logout();
                SessionData.Clear();
            });
            logoutTask.Start();
            FileSystem.DeleteFileFromLocalAppData(Config.sessionDataFilePath);
            CompanyData.Clear();

            BravovikClassStatics.cloudmanager = null;
            Program.backupController = null;

            BravovikClassStatics.errorController.Clear();
            Config.isBackupFolderLoaded = false;

            GeneralPage.StopTimersAfterLogout();
            GeneralPage.tokenTimer.Interval = 500;
            GeneralPage.OpenNewView(Enums.ViewEnum.login);
        }

        private void BtnCreateKeys_Click(object sender, EventArgs e)
        {
            // The current cloud root is saved before new keys and a new root replace it.
            Config.SaveOldCloudroot();
            RootKeyPackageFunctions.CreateNewKeys();
            BravovikDataStatics.cloudRoot = new CloudRoot();
            BravovikDataStatics.cloudRoot.Create();
            // Stores the new root as JSON in local app data under Config.cloudroot; unlike the
            // import path, no exception is caught here.
            FileSystem.WriteTextToLocalAppData(Config.cloudroot, BravovikDataStatics.cloudRoot.GetRootAsJSON());

            GeneralPage.OpenNewView(Enums.ViewEnum.main);
        }
    }
}
