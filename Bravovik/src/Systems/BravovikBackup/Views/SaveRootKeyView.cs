/*
 * Lets the user store the root key in a file chosen through a save dialog, then moves on.
 * fromConfig selects one of two modes. When reached from the configuration view, the template's
 * home and configuration controls are shown and the next button is hidden. Otherwise the view
 * forwards to the welcome view. A failed write keeps the user on this view and shows the hidden
 * error label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Bravovik.Shared.Core.Statics;
using Bravovik.Systems.BravovikBackup.Enums;
using Bravovik.Systems.BravovikBackup.Pages;
using Bravovik.Systems.BravovikBackup.Properties;

namespace Bravovik.Systems.BravovikBackup.Views
{
    /// <summary>
    /// SaveRootKeyView
    /// </summary>
    public partial class SaveRootKeyView : TemplateView
    {
        /// <summary>
        /// A field initializer runs before the constructor body, so this captures lastView at
        /// creation time. The flags below, SetTexts and BtnNext_Click all depend on it.
        /// </summary>
        private bool fromConfig = GeneralPage.lastView == ViewEnum.configuration;

        /// <summary>
        /// SaveRootKeyView
        /// </summary>
        public SaveRootKeyView()
        {
            InitializeComponent();
            backTarget = ViewEnum.main;
            showConfiguration = fromConfig;
            showHome = fromConfig;
            showHelp = false;
            backToLastView = fromConfig;
            btnSaveRootkey.SetBigDefaultBtn(Resources.ResourceManager);
            btnNext.SetBigDefaultBtn(Resources.ResourceManager);
            // In configuration mode the save button takes the next button's place at y 482.
            if (fromConfig)
            {
                SetTexts();
            }
            GeneralPage.LayoutResumer();
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            if (fromConfig)
            {
                // lastView is read again at click time rather than taken from a stored copy.
                GeneralPage.OpenNewView(GeneralPage.lastView);
                return;
            }
            GeneralPage.OpenNewView(ViewEnum.welcome);
        }

        private void BtnSaveRootkey_Click(object sender, EventArgs e)
        {
            // Clears an error left by an earlier attempt, so the label only reflects the current
            // one.
            labelErrorMessage.Visible = false;
            SaveFileDialog saveData = new SaveFileDialog()
            {
                Title = "Wähle den Speicherort für deinen Schlüssel aus.",
                FileName = "bravovikCloudFile",
                Filter = "Bravovik Key Files (*.sgk)|*.sgk",
                DefaultExt = "skg",
                AddExtension = true
            };
            // Cancelling the dialog leaves the view unchanged.
            if (saveData.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The chosen path is set on the error controller before the write, so it is
                    // already in place if the catch below logs a failure.
                    BravovikClassStatics.errorController.CurrentPath = saveData.FileName;
                    BravovikDataStatics.WriteExternalRootKeys(saveData.FileName);
                    // After a successful write, navigation tests lastView directly rather than
                    // fromConfig. From configuration it goes to main, otherwise to welcome.
                    if (GeneralPage.lastView == ViewEnum.configuration) GeneralPage.OpenNewView(ViewEnum.main);
                    else GeneralPage.OpenNewView(ViewEnum.welcome);
                }
                catch (Exception ex)
                {
                    // Any exception from the write is logged, and the view stays open with the
                    // error label shown.
                    BravovikClassStatics.errorController.AddErrorLog("SaveRootkeyExternal > ", ex, true);
                    labelErrorMessage.Visible = true;
                }
            }
        }

        private void SetTexts()
        {
            btnNext.Visible = false;
            btnSaveRootkey.Location = new Point(50, 482);
            labelRootkeyMessage.Text = "Ohne den Schlüssel zu deinem Cloudspeicher kannst du nicht auf deine Backups zugreifen. Du solltest ihn also am besten extern Speichern, damit du deine Daten im Notfall überall wiederherstellen kannst."
                .ToUpper();
        }
    }
}
