/*
 * Flow layout panel that turns on double buffering and full user painting during WM_PAINT when
 * constructed.
 */
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{
    public class DBufferedFlowLayoutPanel : FlowLayoutPanel
    {
        public DBufferedFlowLayoutPanel()
        {
            DoubleBuffered = true;
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }
    }
}
