using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace FenroNor.DevExpressUtils
{
    //register the custom editor
    [UserRepositoryItem("RegisterPopupContainerEditOKButton")]
    class RepositoryItemPopupContainerEditOKButton : RepositoryItemPopupContainerEdit
    {
        /// <summary>
        /// The same name is used by both EditorTypeName overrides and by registration.
        /// </summary>
        public const string PopupContainerEditOKButtonName = "PopupContainerEditOKButton";

        static RepositoryItemPopupContainerEditOKButton() { RegisterPopupContainerEditOKButton(); }
        public RepositoryItemPopupContainerEditOKButton()
            : base()
        {
        }
        public override string EditorTypeName
        {
            get { return PopupContainerEditOKButtonName; }
        }

        /// <summary>
        /// Whether the popup shows an OK button (read by PopupContainerFormOkButton).
        /// </summary>
        public bool ShowOkButton { get; set; }

        public static void RegisterPopupContainerEditOKButton()
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(PopupContainerEditOKButtonName, typeof(PopupContainerEditOKButton), typeof(RepositoryItemPopupContainerEditOKButton),
                typeof(PopupContainerEditViewInfo), new ButtonEditPainter(), true));
        }
    }
}
