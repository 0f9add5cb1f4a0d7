/*
 * FlowLayoutPanel that uses double buffering to reduce flicker while redrawing.
 */
using System.Windows.Forms;

namespace Bravovik.WindowsInfrastructure.WindowsFunctions.UserControls
{
    class BravovikVerticalList : FlowLayoutPanel
    {
        public void InitDoubleBuffering()
        {
            // Nothing here runs at construction, so callers must call InitDoubleBuffering
            // themselves after creating the panel.
            DoubleBuffered = true;
            SetStyle(ControlStyles.ContainerControl | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }
    }
}
