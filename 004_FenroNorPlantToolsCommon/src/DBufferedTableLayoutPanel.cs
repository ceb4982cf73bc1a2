using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Represents a table layout with double buffering enabled by default.
    /// </summary>
    public class DBufferedTableLayoutPanel : TableLayoutPanel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DBufferedTableLayoutPanel"/> class.
        /// </summary>
        public DBufferedTableLayoutPanel()
        {
            DoubleBuffered = true;
            // Painting goes to an off-screen buffer and the background is not erased separately,
            // which limits flicker while cells repaint.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }
    }
}
