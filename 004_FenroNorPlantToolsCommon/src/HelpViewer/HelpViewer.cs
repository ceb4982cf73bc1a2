/*
 * Two front ends, a static class and an instance class implementing IHelpViewerBase, both forward
 * ShowHelp and HomeLink to static members of HelpViewerDlg, so they share one home link.
 */
namespace FenroNor.PlantToolsCommon.HelpViewer
{
  public static class HelpViewer
  {
    public static void ShowHelp(string helpLink)
    {
      HelpViewerDlg.ShowHelp(helpLink);
    }

    public static string? HomeLink
    {
      get
      {
        return HelpViewerDlg.HomeLink;
      }
      set
      {
        HelpViewerDlg.HomeLink = value;
      }
    }
  }

  public class HelpViewerBase : IHelpViewerBase
  {
    public void ShowHelp(string helpLink)
    {
      HelpViewerDlg.ShowHelp(helpLink);
    }

    public string? HomeLink
    {
      get
      {
        return HelpViewerDlg.HomeLink;
      }
      set
      {
        HelpViewerDlg.HomeLink = value;
      }
    }
  }
}
