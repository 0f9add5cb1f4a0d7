/*
 * Shows a closing message after a request has been sent, with one button that leads to the main
 * view. The constructor turns off every navigation flag of the template and then replaces the
 * label and button texts set by the designer.
 */
using System;
using Bravovik.Systems.BravovikBackup.DataStructures;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.Systems.BravovikBackup.Properties;

namespace Bravovik.Systems.BravovikBackup.Views
{
    /// <summary>
    /// OfferCompleteView
    /// </summary>
    public partial class OfferCompleteView : TemplateView
    {
        /// <summary>
        /// OfferCompleteView
        /// </summary>
        public OfferCompleteView()
        {
            InitializeComponent();
            backTarget = ViewEnum.none;
            showConfiguration = false;
            showHome = false;
            showHelp = false;
            backToLastView = false;
            labelNext.SetBigDefaultBtn(Resources.ResourceManager);

            // The designer's welcome text is overwritten here, so this message is the one shown.
            // It is upper-cased to match the capitalised designer texts.
            string text = "Vielen Dank für Deine Anfrage. Wir werden uns schnellstmöglich mit einem Angebot bei Dir melden.";
            labelWelcomeMessage.Text = text.ToUpper();
            labelNext.Text = "WEITER";
            GeneralPage.LayoutResumer();
        }

        private void LabelNext_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.main);
        }
    }
}
