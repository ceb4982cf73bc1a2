/*
 * Defines the repository item for a toggle switch that draws its caption inside the switch, and
 * registers it with the DevExpress editor registry. Registration ties the shared name to the
 * ToggleSwitchTextInside control, this item, the stock ToggleSwitchViewInfo and the custom
 * painter.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using System.Drawing.Design;

//To learn more, see the How to create a custom column editor tutorial online at
//https://docs.devexpress.com/WindowsForms/113392/controls-and-libraries/data-editors-and-simple-controls/editors-provide-specific-functionality-to-ease-data-entry/creating-a-custom-editor

namespace FenroNor.DevExpressUtils
{
    //register the custom editor
    [UserRepositoryItem("RegisterCustomEdit")]
    public class RepositoryItemToggleSwitchTextInside : RepositoryItemToggleSwitch
    {
        /// <summary>
        /// Must equal the EditorTypeName returned by ToggleSwitchTextInside, because the registry
        /// matches editors by this name.
        /// </summary>
        public const string ToggleSwitchTextInsideName = "ToggleSwitchTextInside";

        static RepositoryItemToggleSwitchTextInside() { RegisterToggleSwitchTextInside(); }
        public RepositoryItemToggleSwitchTextInside()
            : base()
        {
        }
        public override string EditorTypeName
        {
            get { return ToggleSwitchTextInsideName; }
        }
        /// <summary>
        /// Always returns Center; reads ignore any value assigned through the base setter.
        /// </summary>
        public override HorzAlignment GlyphAlignment
        {
            get { return DevExpress.Utils.HorzAlignment.Center; }
        }


        public static void RegisterToggleSwitchTextInside()
        {
            // A single painter instance is created here and handed to the registry for this editor
            // type.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(ToggleSwitchTextInsideName, typeof(ToggleSwitchTextInside), typeof(RepositoryItemToggleSwitchTextInside),
                typeof(DevExpress.XtraEditors.ViewInfo.ToggleSwitchViewInfo), new ToggleSwitchTextInsidePainter(), true));
        }
    }
}
