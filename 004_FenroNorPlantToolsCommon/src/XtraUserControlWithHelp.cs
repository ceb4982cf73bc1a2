/*
 * Subclass of DevExpress XtraUserControl that adds no behaviour of its own.
 */
using DevExpress.XtraEditors;

namespace FenroNor.PlantToolsCommon
{
  public class XtraUserControlWithHelp : XtraUserControl
  {
    public XtraUserControlWithHelp()
    {
    }
  }
}
