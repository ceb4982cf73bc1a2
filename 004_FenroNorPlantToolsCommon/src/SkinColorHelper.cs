using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.Skins;

using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolLogger;

using log4net;

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Converts the active <see cref="Skin"/>'s palette into colours for plain
    /// <c>System.Windows.Forms.*</c> controls.
    ///
    /// DevExpress painters paint their own surfaces from the skin, but plain
    /// WinForms controls keep their <see cref="SystemColors"/>, so under a dark
    /// skin they would stay white while the DevExpress controls around them
    /// turn dark. This helper applies the skin's <c>Window</c> and
    /// <c>WindowText</c> colours to such controls.
    /// </summary>
    public static class SkinColorHelper
    {
        private static ILog Log => LogHelper.Log();

        /// <summary>
        /// Recolours the background and foreground of <paramref name="root"/>'s
        /// whole plain-WinForms descendant tree (including <paramref name="root"/>
        /// itself) from the active skin, so the dialog follows the active
        /// light/dark theme.
        ///
        /// Controls whose type lives in a <c>DevExpress.*</c> namespace are skipped:
        /// their painters own their surfaces and read the skin directly.
        /// Their children are still visited.
        ///
        /// Plain controls are only recoloured when their background is unset or a
        /// light neutral grey, and their foreground is unset or neutral. Colours
        /// deliberately set elsewhere are left alone.
        /// </summary>
        /// <param name="root">
        /// Root of the control tree to recolour. Usually a dialog's top-level
        /// control; passing nested tabs/panels also works and only recolours
        /// their descendants.
        /// </param>
        public static void ApplySkinColors(Control root)
        {
            // A null root is ignored rather than thrown on, so callers may pass an optional
            // control.
            if (root == null)
                return;

            // Theming is cosmetic, so any skin or control failure is logged and swallowed instead
            // of breaking the dialog.
            try
            {
                var skin = CommonSkins.GetSkin(UserLookAndFeel.Default);
                if (skin == null)
                    return;

                Color bg = skin.Colors.GetColor(CommonColors.Window);
                Color fg = skin.Colors.GetColor(CommonColors.WindowText);
                // Without a skin background there is nothing to apply; an empty foreground alone
                // still lets backgrounds be recoloured.
                if (bg.IsEmpty)
                    return;

                ApplyRecursive(root, bg, fg);
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Reads three reference colours from the active skin:
        /// <see cref="CommonColors.Window"/> (backgrounds),
        /// <see cref="CommonColors.WindowText"/> (text) and
        /// <see cref="CommonColors.Control"/> (secondary surfaces).
        /// If the skin cannot be queried the colours are returned as
        /// <see cref="Color.Empty"/> and the method returns false.
        /// </summary>
        public static bool TryGetSkinColors(out Color window, out Color windowText, out Color control)
        {
            window = Color.Empty;
            windowText = Color.Empty;
            control = Color.Empty;
            try
            {
                var skin = CommonSkins.GetSkin(UserLookAndFeel.Default);
                if (skin == null)
                    return false;

                window = skin.Colors.GetColor(CommonColors.Window);
                windowText = skin.Colors.GetColor(CommonColors.WindowText);
                control = skin.Colors.GetColor(CommonColors.Control);
                // Succeeds when at least one of the two text/background colours is known; the
                // control colour may still be empty.
                return !window.IsEmpty || !windowText.IsEmpty;
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message, ex);
                return false;
            }
        }

        /// <summary>
        /// Returns a copy of <paramref name="source"/> as a bitmap with the given
        /// colour treated as the transparent colour.
        /// </summary>
        public static Image MakeTransparentImage(Image source, Color transparentColor)
        {
            // A null source yields null instead of throwing.
            if (source == null)
                return null;
            // The copy leaves the caller's image untouched; the returned bitmap is owned by the
            // caller.
            var bmp = new Bitmap(source);
            bmp.MakeTransparent(transparentColor);
            return bmp;
        }

        /// <summary>
        /// The full plain-WinForms recolour walk. <see cref="ApplySkinColors"/>
        /// enters here; recursion is internal.
        /// </summary>
        private static void ApplyRecursive(Control control, Color bgColor, Color foreColor)
        {
            // Respect DevExpress's ownership of its own surfaces.
            string typeNs = control.GetType().Namespace ?? string.Empty;
            // Only the control itself is skipped for DevExpress types; the recursion below still
            // reaches plain children hosted inside them.
            if (!typeNs.StartsWith("DevExpress."))
            {
                // Empty skin colours are never written, so a partial skin palette leaves the
                // matching property as it was.
                if (!bgColor.IsEmpty && ShouldRecolourBackground(control.BackColor))
                    control.BackColor = bgColor;

                if (!foreColor.IsEmpty && ShouldRecolourForeground(control.ForeColor))
                    control.ForeColor = foreColor;

                // DataGridView paints its header/cell surfaces from its own
                // Default*CellStyle objects -- setting BackColor alone leaves
                // the cells and headers in their old colours. Style the cell
                // tiers explicitly so the grid matches the active palette.
                if (control is DataGridView grid && !bgColor.IsEmpty)
                {
                    // BackgroundColor is the area outside the cells, which BackColor does not
                    // cover.
                    grid.BackgroundColor = bgColor;
                    // Otherwise the OS visual-style theme paints the header
                    // rows itself, ignoring the header cell styles.
                    grid.EnableHeadersVisualStyles = false;
                    // Grid styles are overwritten unconditionally, unlike BackColor and ForeColor
                    // above, so custom grid cell colours are replaced.
                    grid.DefaultCellStyle.BackColor           = bgColor;
                    grid.ColumnHeadersDefaultCellStyle.BackColor = bgColor;
                    grid.RowHeadersDefaultCellStyle.BackColor    = bgColor;
                    // Keep the header row from looking highlighted when focused/selected.
                    grid.ColumnHeadersDefaultCellStyle.SelectionBackColor = bgColor;
                    grid.RowHeadersDefaultCellStyle.SelectionBackColor    = bgColor;
                    if (!foreColor.IsEmpty)
                    {
                        grid.DefaultCellStyle.ForeColor           = foreColor;
                        grid.ColumnHeadersDefaultCellStyle.ForeColor = foreColor;
                        grid.RowHeadersDefaultCellStyle.ForeColor    = foreColor;
                        grid.ColumnHeadersDefaultCellStyle.SelectionForeColor = foreColor;
                        grid.RowHeadersDefaultCellStyle.SelectionForeColor    = foreColor;
                    }
                }
            }

            // Children are visited whether or not the parent was recoloured.
            foreach (Control child in control.Controls)
                ApplyRecursive(child, bgColor, foreColor);
        }

        /// <summary>
        /// True when <paramref name="c"/> looks like an untouched foreground,
        /// i.e. safe to replace with the skin text colour.
        /// </summary>
        private static bool ShouldRecolourForeground(Color c)
        {
            // Neutral covers black as well, so default black text is replaced by the skin text
            // colour.
            return c.IsEmpty || IsNeutral(c);
        }

        /// <summary>
        /// Example: Control grey (240,240,240) is neutral with luma 240 and is recoloured; dark
        /// grey (64,64,64) has luma 64 and is kept; light blue (200,220,255) has spread 55 and is
        /// kept.
        /// </summary>
        private static bool ShouldRecolourBackground(Color c)
        {
            // Unset colour -> take the skin colour.
            if (c.IsEmpty)
                return true;

            // A fully transparent colour shows its parent through; leave it alone.
            if (c.A == 0)
                return false;

            // An untouched light grey/white surface is recoloured; a
            // background that is already dark or tinted is kept.
            return IsNeutral(c) && Luminance(c) >= 160d;
        }

        /// <summary>
        /// True when all three channels sit within a narrow band of each other --
        /// i.e. <c>c</c> is a grey/white/black tone rather than a
        /// deliberately chosen tinted colour, which must keep its tint.
        /// </summary>
        private static bool IsNeutral(Color c)
        {
            // Example: (200,210,230) has spread 30 and counts as neutral; (200,210,240) has spread
            // 40 and does not.
            const int NeutralRgbChannelSpreadTolerance = 32;
            byte maxCh = Math.Max(c.R, Math.Max(c.G, c.B));
            byte minCh = Math.Min(c.R, Math.Min(c.G, c.B));
            return (maxCh - minCh) <= NeutralRgbChannelSpreadTolerance;
        }

        /// <summary>
        /// ITU-R BT.601 luma in the 0..255 range, used to classify a background
        /// as light or dark.
        /// </summary>
        private static double Luminance(Color c)
        {
            // Example: pure white gives 255, pure black 0, (128,128,128) gives 128.
            return (0.299 * c.R) + (0.587 * c.G) + (0.114 * c.B);
        }

    }
}
