using System.Reflection;
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Contains utility methods for Windows controls.
    /// </summary>
    public static class ControlUtils
    {
        private static readonly PropertyInfo m_doubleBufferProp;

        static ControlUtils()
        {
            // DoubleBuffered is protected on Control, so it can only be reached from outside
            // through reflection; the lookup runs once and serves every call.
            m_doubleBufferProp = typeof(Control).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance);
        }

        /// <summary>
        /// Sets the specified control double buffering property.
        /// </summary>
        /// <param name="control">The windows control.</param>
        public static void SetControlDoubleBuffer(Control control)
        {
            try
            {
                // A failed lookup leaves this null, and the call then does nothing.
                if (m_doubleBufferProp != null)
                {
                    m_doubleBufferProp.SetValue(control, true, null);
                }
            }
            catch
            {
                // Do Nothing
            }
        }
    }
}
