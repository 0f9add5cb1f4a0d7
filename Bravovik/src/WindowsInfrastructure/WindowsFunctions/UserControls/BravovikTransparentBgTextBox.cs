/*
 * TextBox whose background is painted transparent by enabling user painting and
 * transparent-back-colour support.
 */
using System.Windows.Forms;

namespace Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls
{
    class BravovikTransparentBgTextBox : TextBox
    {
        public BravovikTransparentBgTextBox() : base()
        {
            // SupportsTransparentBackColor must be on before the next line, or WinForms rejects a
            // Transparent BackColor.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = System.Drawing.Color.Transparent;
        }
    }
}
