/*
 * Both the static HelpViewer and the instance HelpViewerBase forward every call to HelpViewerDlg,
 * so they share one HomeLink, and a value set through either one is seen by the other.
 */
namespace FenroNor.DevExpressUtils.HelpViewer
{
    public static class HelpViewer
    {
        public static void ShowHelp(string helpLink)
        {
            HelpViewerDlg.ShowHelp(helpLink);
        }

        public static string HomeLink
        {
            get => HelpViewerDlg.HomeLink;
            set => HelpViewerDlg.HomeLink = value;
        }
    }

    public class HelpViewerBase : PlantToolsCommon.IHelpViewerBase
    {
        public void ShowHelp(string helpLink)
        {
            HelpViewerDlg.ShowHelp(helpLink);
        }

        public string HomeLink
        {
            get => HelpViewerDlg.HomeLink;
            set => HelpViewerDlg.HomeLink = value;
        }
    }
}
