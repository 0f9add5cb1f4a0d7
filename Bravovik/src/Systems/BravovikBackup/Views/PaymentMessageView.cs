/*
 * Shows a notice that the ordered storage becomes usable once payment arrives, with one button to
 * the main view. Unlike the similar views, it keeps the label and button texts set by the
 * designer.
 */
using System;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.Systems.BravovikBackup.Properties;

namespace Bravovik.Systems.BravovikBackup.Views
{
    /// <summary>
    /// PaymentMessage
    /// </summary>
    public partial class PaymentMessage : TemplateView
    {
        /// <summary>
        /// PaymentMessage
        /// </summary>
        public PaymentMessage()
        {
            InitializeComponent();
            backTarget = ViewEnum.none;
            showConfiguration = false;
            showHome = false;
            showHelp = false;
            // All navigation flags are cleared and backTarget is none, so LabelNext_Click is this
            // class's own route onward.
            backToLastView = false;
            labelNext.SetBigDefaultBtn(Resources.ResourceManager);
            GeneralPage.LayoutResumer();
        }

        private void LabelNext_Click(object sender, EventArgs e)
        {
            GeneralPage.OpenNewView(ViewEnum.main);
        }
    }
}
