/*
 * Contract for showing a help link and holding a home link.
 */
using WebView2 = Microsoft.Web.WebView2.WinForms;

namespace FenroNor.PlantToolsCommon
{
    public interface IHelpViewerBase
    {
        void ShowHelp(string helpLink);
        string HomeLink { get; set; }

    }
}
