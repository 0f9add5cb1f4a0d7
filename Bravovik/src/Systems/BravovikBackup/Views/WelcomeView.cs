/*
 * Shows the screen after registration or after choosing storage. If lastView is storagePackage or
 * paymentMethod, the constructor replaces the login text with a note about usable storage, and the
 * button goes to main. Otherwise the button opens the login view.
 */
using System;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.Systems.BravovikBackup.Properties;

namespace Bravovik.Systems.BravovikBackup.Views
{
    /// <summary>
    /// WelcomeView
    /// </summary>
    public partial class WelcomeView : TemplateView
    {
        /// <summary>
        /// WelcomeView
        /// </summary>
        public WelcomeView()
        {
            InitializeComponent();
            backTarget = ViewEnum.none;
            showConfiguration = false;
            showHome = false;
            showHelp = false;
            backToLastView = false;
            labelNext.SetBigDefaultBtn(Resources.ResourceManager);

            if (GeneralPage.lastView == ViewEnum.storagePackage || GeneralPage.lastView == ViewEnum.paymentMethod)
            {
                // && binds tighter than ||, so this is true when compData is null, or when there
                // is no payment type and StorageSize is at most 0.2. Example: StorageSize 5 with a
                // payment type gives the text "5 GB". A null compData picks the trial text, so the
                // other branch never reads it.
                bool hadNoStorage = CompanyData.compData == null || string.IsNullOrEmpty(CompanyData.compData.preferredPaymentType) && CompanyData.compData.StorageSize <= 0.2;
                string text = "Bis deine Email bearbeitet wurde kannst du " + (hadNoStorage ?
                                                                                  "Bravovik Up kostenlos mit 200 MB testen." :
                                                                                  "weiterhin mit deinem bisherigen Kontingent von " + CompanyData.compData.StorageSize + " GB arbeiten.");
                labelWelcomeMessage.Text = text.ToUpper();
                labelNext.Text = "WEITER";
            }
            
            GeneralPage.LayoutResumer();
        }

        private void LabelNext_Click(object sender, EventArgs e)
        {
            // This is the same test as in the constructor, evaluated again at click time.
            if (GeneralPage.lastView == ViewEnum.storagePackage || GeneralPage.lastView == ViewEnum.paymentMethod)
            {
                GeneralPage.OpenNewView(ViewEnum.main);
                return;
            }
            GeneralPage.OpenNewView(ViewEnum.login);
        }
    }
}
