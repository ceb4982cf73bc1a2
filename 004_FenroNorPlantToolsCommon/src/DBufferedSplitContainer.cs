using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Represents a double buffered split container.
    /// </summary>
    public class DBufferedSplitContainer : SplitContainer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DBufferedSplitContainer"/> class.
        /// </summary>
        public DBufferedSplitContainer()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            // Each panel is its own control whose DoubleBuffered is protected, so it is set
            // through reflection; the container's own setting does not reach them.
            ControlUtils.SetControlDoubleBuffer(Panel1);
            ControlUtils.SetControlDoubleBuffer(Panel2);
        }
    }
}
