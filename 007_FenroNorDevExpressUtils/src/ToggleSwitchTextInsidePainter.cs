/*
 * Repositions and centres the toggle switch caption according to where the thumb sits, then lets
 * the stock toggle painter draw everything with the adjusted layout.
 */
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using System.Drawing;

//To learn more, see the How to create a custom column editor tutorial online at
//https://docs.devexpress.com/WindowsForms/113392/controls-and-libraries/data-editors-and-simple-controls/editors-provide-specific-functionality-to-ease-data-entry/creating-a-custom-editor

namespace FenroNor.DevExpressUtils
{
    //setup to drow caption inside the switcher
    class ToggleSwitchTextInsidePainter : DevExpress.XtraEditors.Drawing.ToggleSwitchPainter
    {
        public ToggleSwitchTextInsidePainter() : base() { }

        protected override void DrawContent(ControlGraphicsInfoArgs info)
        {
            // Both casts rely on the view info and check info types set up in the editor
            // registration.
            BaseCheckEditViewInfo vi = info.ViewInfo as BaseCheckEditViewInfo;
            vi.CheckInfo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            ToggleObjectInfoArgs r = vi.CheckInfo as ToggleObjectInfoArgs;
            // When the thumb is at the left edge, the caption box starts at the switch's right
            // edge with the switch's size; for example, a switch at X=10 with width 60 gives a
            // caption at X=70 with width 60.
            if (r.GlyphRect.X == r.SwitchRect.X)
            {
                vi.CheckInfo.CaptionRect = new Rectangle(r.SwitchRect.Right, r.SwitchRect.Y, r.SwitchRect.Width, r.SwitchRect.Height);
            }
            else if (r.GlyphRect.Right == r.SwitchRect.Right)
            {
                // When the thumb is at the right edge, the caption box starts at the thumb's
                // corner with the switch's size. If neither edge matches, the caption box is left
                // unchanged.
                vi.CheckInfo.CaptionRect = new Rectangle(r.GlyphRect.X, r.GlyphRect.Y, r.SwitchRect.Width, r.SwitchRect.Height);
            }
            // Called last so the base painter draws with the adjusted caption box and alignment.
            base.DrawContent(info);
        }

    }
}
