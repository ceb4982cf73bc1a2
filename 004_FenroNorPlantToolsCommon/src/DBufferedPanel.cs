using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Represents a simple panel with double buffered option enabled by default.
    /// </summary>
    public class DBufferedPanel : Panel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DBufferedPanel"/> class.
        /// </summary>
        public DBufferedPanel()
        {
            DoubleBuffered = true;
            // AllPaintingInWmPaint only applies with UserPaint set. Together with
            // OptimizedDoubleBuffer, painting goes to an off-screen buffer.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }
    }
}
