/*
 * A WinForms user control lets the user pick a transparency mode: a numeric value, by layer, or
 * none. It does this through an image combo, a track bar and a button editor laid out in one table
 * row. SetValue is the hub that every handler routes through: it either commits the mode and value
 * to the backing fields or, when called with onHover, only redraws the editors as a preview.
 * GetValue reads the stored fields, which change only on committed calls. While the mode is None,
 * hovering previews the value editors at 0, and leaving the control restores the empty view,
 * tracked by _isNoneHovered and MouseLeave handlers on every nested child.
 */
using log4net;

using System;
using System.Drawing;
using System.Windows.Forms;

using FenroNor.PlantToolLogger;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using FenroNor.PlantToolResources.Resources;

namespace FenroNor.DevExpressUtils
{
    /// <summary>
    /// Slider control for setting invisibility.
    /// </summary>
    public partial class PropertyTransparencySlider : UserControl
    {
        private static ILog Log => LogHelper.Log();

        /// <summary>
        /// True only while the constructor runs, which makes the initial SetValue call a committing
        /// one (onHover false).
        /// </summary>
        private readonly bool _isInit;

        /// <summary>
        /// Backing fields for Mode and Transparency; they start as None and 0, so the constructor's
        /// SetValue call changes neither of them.
        /// </summary>
        private TransparencyMode _mode = TransparencyMode.None;
        private int _transparency;

        /// <summary>
        /// _isInEditMode is set by any key press in the text editor and cleared when a hover
        /// preview starts, and it decides whether a typed number commits or only previews;
        /// _isNoneHovered is true while a hover preview over a None control is active.
        /// </summary>
        private bool _isInEditMode;
        private bool _isNoneHovered;

        /// <summary>
        /// None is not offered in the combo; it is reached only through the editor's delete button,
        /// a cleared editor value or a direct SetValue call.
        /// </summary>
        public enum TransparencyMode
        {
            Value = 0,
            ByLayer = 1,
            None = 2
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyTransparencySlider"/> class.
        /// </summary>
        public PropertyTransparencySlider()
        {
            this._isInit = true;

            this.InitializeComponent();

            // Image indexes follow the Add order below, 0 for the value image and 1 for the
            // by-layer image, matching the third argument of each combo item.
            ImageList images = new ImageList
            {
                ImageSize = new Size(14, 14),
                TransparentColor = Color.Transparent,
            };

            images.Images.Add(PlantToolsResources.TransparencyValue);
            images.Images.Add(PlantToolsResources.ByLayer);

            this._icbSelectInvisibilityType.Properties.Items.AddRange(new ImageComboBoxItem[]
            {
                new ImageComboBoxItem(
                    PlantToolsResources.SymbolProperty_General_Transparency_ByLayerKeyText,
                    TransparencyMode.ByLayer,
                    1),
                new ImageComboBoxItem(
                    PlantToolsResources.SymbolProperty_General_Transparency_ValueKeyText,
                    TransparencyMode.Value,
                    0),
            });

            this._icbSelectInvisibilityType.Properties.LargeImages = images;
            this._icbSelectInvisibilityType.Properties.SmallImages = images;

            this._bteSetInvisibilityEditor.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this._bteSetInvisibilityEditor.EditValue = null;

            // Removing before adding keeps exactly one subscription even if the handler was
            // already attached.
            this._icbSelectInvisibilityType.SelectedValueChanged -= this.OnSelectInvisibilityType_SelectedValueChanged;
            this._icbSelectInvisibilityType.SelectedValueChanged += this.OnSelectInvisibilityType_SelectedValueChanged;

            // _isInit is true here, so onHover is false and this call commits; its visible effect
            // is applying the None layout.
            this.SetValue(TransparencyMode.None, 0, !this._isInit);

            this.Localize();

            this._isInit = false;
        }

        public void Localize()
        {
            this._bteSetInvisibilityEditor.Properties.NullText = PlantToolsResources.SymbolProperty_General_UseCurrent;
            this._bteSetInvisibilityEditor.Properties.NullValuePrompt = PlantToolsResources.SymbolProperty_General_UseCurrent;
        }

        /// <summary>
        /// Each handler is detached and then attached, so calling this at the end of every SetValue
        /// never stacks duplicate subscriptions.
        /// </summary>
        private void EnableBaseEvents()
        {
            this._bteSetInvisibilityEditor.ButtonPressed -= this.OnSetInvisibily_ButtonPressed;
            this._bteSetInvisibilityEditor.ButtonPressed += this.OnSetInvisibily_ButtonPressed;

            this.MouseEnter -= this.OnPropertyTransparencySlider_MouseEnter;
            this.MouseEnter += this.OnPropertyTransparencySlider_MouseEnter;

            this._icbSelectInvisibilityType.SelectedValueChanged -= this.OnSelectInvisibilityType_SelectedValueChanged;
            this._icbSelectInvisibilityType.SelectedValueChanged += this.OnSelectInvisibilityType_SelectedValueChanged;

            this._tbcSetInvisibilitySlider.EditValueChanged -= this.OnSetInvisibily_EditValueChanged;
            this._tbcSetInvisibilitySlider.EditValueChanged += this.OnSetInvisibily_EditValueChanged;
        }

        /// <summary>
        /// Detaches only the combo and slider handlers, so a hover preview can set their values
        /// without those changes coming back as commits.
        /// </summary>
        private void DisableEditEvents()
        {
            this._icbSelectInvisibilityType.SelectedValueChanged -= this.OnSelectInvisibilityType_SelectedValueChanged;
            this._tbcSetInvisibilitySlider.EditValueChanged -= this.OnSetInvisibily_EditValueChanged;
        }

        public TransparencyMode Mode
        {
            get => this._mode;
            // The field is assigned before SetValue runs; SetValue then writes the same value back
            // through this setter, which stops at the equality check instead of recursing.
            internal set
            {
                if (this._mode != value)
                {
                    this._mode = value;
                    this.SetValue(value, this._transparency);
                }
            }
        }

        public int Transparency
        {
            get => this._transparency;
            internal set
            {
                if (value != this._transparency)
                {
                    this._transparency = value;
                    this.SetValue(this._mode, value);
                }
            }
        }

        /// <summary>
        /// With onHover false the arguments are stored through Mode and Transparency; with onHover
        /// true the stored state is untouched and only the editors show the given mode. Either way,
        /// the handlers are re-attached at the end.
        /// </summary>
        public void SetValue(
            TransparencyMode mode,
            int value,
            bool onHover = false)
        {
            if (!onHover)
            {
                this.Mode = mode;
                this.Transparency = value;

                this._isNoneHovered = false;
            }
            else
            {
                this.DisableEditEvents();
            }

            this._bteSetInvisibilityEditor.ToolTip = null;
            this._tbcSetInvisibilitySlider.ToolTip = null;

            // Column 1 holds the slider and column 2 the text editor; whichever gets full width
            // takes the row's leftover space.
            switch (mode)
            {
                case TransparencyMode.Value:
                    this._icbSelectInvisibilityType.Visible = true;
                    this._tbcSetInvisibilitySlider.Visible = true;

                    this._icbSelectInvisibilityType.EditValue = TransparencyMode.Value;

                    this._bteSetInvisibilityEditor.Properties.TextEditStyle = TextEditStyles.Standard;
                    this._bteSetInvisibilityEditor.Properties.Appearance.Options.UseTextOptions = true;
                    this._bteSetInvisibilityEditor.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
                    this._bteSetInvisibilityEditor.Properties.EditFormat.FormatType = FormatType.Numeric;
                    this._bteSetInvisibilityEditor.ToolTip = PlantToolsResources.SymbolProperty_General_Transparency_Tooltip;

                    this._tbcSetInvisibilitySlider.ToolTip = PlantToolsResources.SymbolProperty_General_Transparency_Tooltip;

                    // Writing the editor raises its EditValueChanged handler, which parses the
                    // number back; outside edit mode that reentry only previews.
                    this._bteSetInvisibilityEditor.EditValue = value;
                    this._tbcSetInvisibilitySlider.EditValue = value;

                    this.SetFullSizeColumn(1);

                    break;

                case TransparencyMode.ByLayer:
                    this._icbSelectInvisibilityType.Visible = true;
                    this._tbcSetInvisibilitySlider.Visible = false;

                    this._icbSelectInvisibilityType.EditValue = TransparencyMode.ByLayer;

                    this._bteSetInvisibilityEditor.Properties.Appearance.Options.UseTextOptions = false;
                    this._bteSetInvisibilityEditor.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                    this._bteSetInvisibilityEditor.EditValue = PlantToolsResources.Definition_ByLayer;

                    SetFullSizeColumn(2);

                    break;

                // A null edit value makes the editor show the NullText set by Localize.
                case TransparencyMode.None:
                    this._icbSelectInvisibilityType.Visible = false;
                    this._tbcSetInvisibilitySlider.Visible = false;

                    this._bteSetInvisibilityEditor.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
                    this._bteSetInvisibilityEditor.Properties.Appearance.Options.UseTextOptions = false;
                    this._bteSetInvisibilityEditor.EditValue = null;

                    this.SetFullSizeColumn(2);

                    break;
            }

            EnableBaseEvents();
        }

        /// <summary>
        /// Returns the committed fields, so a hover preview is never reported.
        /// </summary>
        public void GetValue(out TransparencyMode mode, out int transparency)
        {
            mode = this.Mode;
            transparency = this.Transparency;
        }

        /// <summary>
        /// Resets every columnstyle width to Autosize (0) then resets the
        /// column width of given column to 100%.
        /// </summary>
        /// <param name="columnIdx">The column whose width is to be 100%.</param>
        private void SetFullSizeColumn(int columnIdx)
        {
            // For example, columnIdx 1 gives columns 0 and 2 AutoSize with width 0, and column 1
            // Percent 100.
            for (int i = 0; i < this._tlpSetInvisibily.ColumnStyles.Count; i++)
            {
                ColumnStyle style = this._tlpSetInvisibily.ColumnStyles[i];

                if (i == columnIdx)
                {
                    style.SizeType = SizeType.Percent;
                    style.Width = 100f;
                }
                else
                {
                    style.SizeType = SizeType.AutoSize;
                    style.Width = 0f;
                }
            }
        }

        // Event Handlers

        private void OnSelectInvisibilityType_SelectedValueChanged(object sender, EventArgs e)
        {
            // Combo item values are TransparencyMode values, so the cast holds; passing the stored
            // transparency means switching back to Value shows the last committed number.
            this.SetValue(
                (TransparencyMode)this._icbSelectInvisibilityType.EditValue,
                this.Transparency);
        }

        private void OnSetInvisibily_EditValueChanged(object sender, EventArgs e)
        {
            // Any slider move switches to Value mode and commits the slider position.
            this.SetValue(
                TransparencyMode.Value,
                (int)this._tbcSetInvisibilitySlider.EditValue);
        }

        private void OnSetInvisibily_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            // The designer adds a Delete button; either button kind clears to None with
            // transparency 0.
            if (e.Button.Kind == ButtonPredefines.Delete ||
                e.Button.Kind == ButtonPredefines.Close)
            {
                this.SetValue(TransparencyMode.None, 0);
            }
        }

        private void OnSetInvisibilyEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key press marks the editor text as typed by the user, so later numeric changes
            // commit.
            this._isInEditMode = true;
        }

        private void OnSetInvisibilyEdit_EditValueChanged(object sender, EventArgs e)
        {
            object editValue = this._bteSetInvisibilityEditor?.EditValue;

            // A cleared editor commits None.
            if (editValue == null)
            {
                this.SetValue(TransparencyMode.None, 0);

                return;
            }

            string editValueString = editValue.ToString();

            // The by-layer display text and blank text are ignored, and so is text that does not
            // parse as an integer.
            if (!editValueString.Equals(PlantToolsResources.Definition_ByLayer) &&
                !string.IsNullOrWhiteSpace(editValueString))
            {
                if (!int.TryParse(editValueString, out int newValue))
                {
                    return;
                }

                // Clamps to the slider range; with the designer's Maximum of 90, typing 120
                // becomes 90.
                if (newValue < this._tbcSetInvisibilitySlider.Properties.Minimum)
                {
                    newValue = this._tbcSetInvisibilitySlider.Properties.Minimum;
                }

                if (newValue > this._tbcSetInvisibilitySlider.Properties.Maximum)
                {
                    newValue = this._tbcSetInvisibilitySlider.Properties.Maximum;
                }

                // Typed numbers commit, while values written by SetValue itself with no key press
                // since the last hover start only refresh the display.
                this.SetValue(TransparencyMode.Value, newValue, onHover: !this._isInEditMode);
            }
        }

        private void OnPropertyTransparencySlider_MouseEnter(object sender, EventArgs e)
        {
            // A preview starts only when nothing is set; in Value or ByLayer mode, entering the
            // control does nothing.
            this._isNoneHovered = this.Mode == TransparencyMode.None;

            if (this._isNoneHovered)
            {
                this.MouseLeave -= this.OnPropertyTransparencySlider_MouseLeave;
                this.MouseLeave += this.OnPropertyTransparencySlider_MouseLeave;
                // MouseLeave on the control also fires when the cursor moves onto a child, so
                // every nested child gets the handler, and the leave handler checks the real
                // cursor position.
                this.SetChildMouseLeave(this.Controls, true);

                this._isInEditMode = false;

                // Shows the value editors at 0 without changing the stored None mode.
                this.SetValue(TransparencyMode.Value, 0, onHover: true);
            }
        }

        private void SetChildMouseLeave(Control.ControlCollection controls, bool subscribe)
        {
            foreach (Control child in controls)
            {
                // Removing first keeps subscriptions unique; with subscribe false this step only
                // detaches.
                child.MouseLeave -= this.OnPropertyTransparencySlider_MouseLeave;

                if (subscribe)
                {
                    child.MouseLeave += this.OnPropertyTransparencySlider_MouseLeave;
                }

                // Recurses because the editors sit inside two nested TableLayoutPanels.
                this.SetChildMouseLeave(child.Controls, subscribe);
            }
        }

        private void OnPropertyTransparencySlider_MouseLeave(object sender, EventArgs e)
        {
            if (this._isNoneHovered)
            {
                // Ignores leaves onto a child and acts only once the cursor is outside the
                // control's client area.
                if (!this.ClientRectangle.Contains(this.PointToClient(Cursor.Position)))
                {
                    this._isNoneHovered = false;

                    this.MouseLeave -= this.OnPropertyTransparencySlider_MouseLeave;
                    this.SetChildMouseLeave(this.Controls, false);

                    // Restores the None display as a preview, leaving the stored state as it was.
                    this.SetValue(TransparencyMode.None, 0, onHover: true);
                }
            }
        }
    }
}
