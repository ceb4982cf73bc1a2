using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;

namespace FenroNor.DevExpressUtils
{
    //registering custom editor
    [ToolboxItem(true)]
    public class ToggleSwitchTextInside : DevExpress.XtraEditors.ToggleSwitch
    {
        /// <summary>
        /// Registration runs before the first instance, so the name "ToggleSwitchTextInside"
        /// resolves to this editor. EditorTypeName must match the repository item's name.
        /// </summary>
        static ToggleSwitchTextInside()
        {
            RepositoryItemToggleSwitchTextInside.RegisterToggleSwitchTextInside();
        }
        public ToggleSwitchTextInside()
            : base()
        {

        }

        // This property needs to be overridden to return the unique name
        // used to identify this editor within the editor collection.
        public override string EditorTypeName
        {
            get { return "ToggleSwitchTextInside"; }
        }
    }
}
