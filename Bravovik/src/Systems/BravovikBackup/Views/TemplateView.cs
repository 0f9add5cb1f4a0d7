using System.Windows.Forms;
using Bravovik.Systems.BravovikBackup.Enums;

namespace Bravovik.Systems.BravovikBackup.Views
{
    /// <summary>
    /// Base of every view that GeneralPage hosts. The flags tell GeneralPage which header buttons
    /// to show and where back leads; the virtual methods are called by GeneralPage.
    /// </summary>
    public class TemplateView : UserControl
    {
        /// <summary>
        /// Where back leads when backToLastView is false. ViewEnum.none hides the back button.
        /// </summary>
        public ViewEnum backTarget = ViewEnum.none;
        public bool showConfiguration = false;
        public bool showHome = false;
        public bool showHelp = false;
        public bool backToLastView = false;

        public TemplateView() : base()
        {
        }

        /// <summary>
        /// Called by GeneralPage's UI timer while the view is shown.
        /// </summary>
        public virtual void UpdateLogic()
        {
        }

        /// <summary>
        /// Called by GeneralPage after the drives have changed.
        /// </summary>
        public virtual void UpdateControls()
        {
        }

        /// <summary>
        /// Called by GeneralPage before the view is replaced.
        /// </summary>
        public virtual void CleanupView()
        {
        }
    }
}
