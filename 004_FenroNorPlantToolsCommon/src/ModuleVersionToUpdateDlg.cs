using System.Drawing;
using DevExpress.XtraTreeList;

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Lists the installed modules with their versions, downloads the chosen updates and hands them
    /// to the UpdateInstaller (see ModuleVersionToUpdateDlg.Controls.cs).
    /// </summary>
    public partial class ModuleVersionToUpdateDlg : XtraFormWithHelpButton
    {
        /// <summary>
        /// Highlights the status cell under the mouse while its module still waits for a download
        /// click. MouseMove keeps _hoveredNode and _hoveredColumn and invalidates that cell.
        /// </summary>
        private void OnRequiredUpdates_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            if (e.Node == _hoveredNode && e.Column == _statusColumn && _hoveredColumn == _statusColumn
                && (e.Node.Tag as ModuleVersionInfo)?.CurrentStatusMode == ModuleVersionInfo.StatusMode.Download)
            {
                e.Appearance.BackColor = SystemColors.GradientActiveCaption;
            }
        }
    }
}
