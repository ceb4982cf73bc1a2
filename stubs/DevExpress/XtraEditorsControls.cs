// Stand-in for DevExpress WinForms (DevExpress.XtraEditors.Controls, .Repository, .DXErrorProvider):
// editor settings ("Properties"), editor buttons and the error provider, on System.Windows.Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public enum CheckBoxStyle { Default, CheckBox, Radio, SvgCheckBox1, SvgRadio1, SvgToggle1, SvgStar1, SvgFlag1, SvgHeart1, SvgThumb1, SvgLock1, SvgBell1, SvgEye1, Custom }
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public enum ButtonPredefines { Glyph, Ellipsis, Close, Right, Left, Up, Down, OK, Plus, Minus, Undo, Redo, Delete, Search, Clear, Separator, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, DropDown }
    public enum PopupCloseMode { Normal, Cancel, Immediate, ButtonClick, CloseUpKey }

    public class CheckBoxOptions
    {
        public CheckBoxStyle Style { get; set; }
    }

    public class EditorButtonImageOptions
    {
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public ImageList Images { get; set; }
        public ImageAlignToText Location { get; set; }
    }

    /// <summary>A button of a ButtonEdit; a WinForms button shows it at the right of the box.</summary>
    public class EditorButton
    {
        private ButtonPredefines _kind;
        private Image _image;
        private string _caption = string.Empty;
        private bool _visible = true;
        private bool _enabled = true;

        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { _kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, SuperToolTip superTip,
            ToolTipAnchor toolTipAnchor)
        {
            _kind = kind;
            _caption = caption ?? string.Empty;
            Width = width;
            _enabled = enabled;
            _visible = visible;
            IsLeft = isLeft;
            if (imageOptions != null) ImageOptions = imageOptions;
            _image = ImageOptions.Image;
            Shortcut = shortcut;
            ToolTip = toolTip;
            Tag = tag;
            SuperTip = superTip;
        }

        public ButtonPredefines Kind { get { return _kind; } set { _kind = value; Changed(); } }
        public Image Image { get { return _image ?? ImageOptions.Image; } set { _image = value; Changed(); } }
        public string Caption { get { return _caption; } set { _caption = value ?? string.Empty; Changed(); } }
        public bool Visible { get { return _visible; } set { _visible = value; Changed(); } }
        public bool Enabled { get { return _enabled; } set { _enabled = value; Changed(); } }
        public int Width { get; set; } = -1;
        public bool IsLeft { get; set; }
        public EditorButtonImageOptions ImageOptions { get; private set; } = new EditorButtonImageOptions();
        public KeyShortcut Shortcut { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public int Index { get { return Collection?.IndexOf(this) ?? -1; } }

        public event EventHandler Click;

        internal EditorButtonCollection Collection { get; set; }
        internal void RaiseClick() { Click?.Invoke(this, EventArgs.Empty); }
        private void Changed() { Collection?.RaiseChanged(); }

        /// <summary>The text shown on the WinForms button when no image is set.</summary>
        internal string DisplayText
        {
            get
            {
                if (!string.IsNullOrEmpty(_caption)) return _caption;
                switch (_kind)
                {
                    case ButtonPredefines.Ellipsis: return "...";
                    case ButtonPredefines.Close:
                    case ButtonPredefines.Delete:
                    case ButtonPredefines.Clear: return "x";
                    case ButtonPredefines.OK: return "OK";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: return "<";
                    case ButtonPredefines.Right: case ButtonPredefines.SpinRight: return ">";
                    case ButtonPredefines.Up: case ButtonPredefines.SpinUp: return "^";
                    case ButtonPredefines.Combo: case ButtonPredefines.Down: case ButtonPredefines.SpinDown: case ButtonPredefines.DropDown: return "v";
                    case ButtonPredefines.Search: return "?";
                    case ButtonPredefines.Redo: return ">>";
                    case ButtonPredefines.Undo: return "<<";
                    default: return string.Empty;
                }
            }
        }
    }

    public class EditorButtonCollection : CollectionBase
    {
        private EditorButton _default;
        public EditorButton this[int index] { get { return (EditorButton)List[index]; } }
        public int Add(EditorButton button) { return List.Add(button); }
        /// <summary>Adds the buttons; the editor's own default button, if still the only one, gives way to them.</summary>
        public void AddRange(EditorButton[] buttons)
        {
            if (_default != null && List.Count == 1 && List[0] == _default) List.Clear();
            _default = null;
            foreach (var b in buttons) List.Add(b);
        }
        internal void AddDefault(EditorButton button)
        {
            List.Clear();
            List.Add(button);
            _default = button;
        }
        public int IndexOf(EditorButton button) { return List.IndexOf(button); }
        public void Insert(int index, EditorButton button) { List.Insert(index, button); }
        public void Remove(EditorButton button) { List.Remove(button); }
        public bool Contains(EditorButton button) { return List.Contains(button); }

        internal event EventHandler CollectionChanged;
        internal void RaiseChanged() { CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void OnInsertComplete(int index, object value) { ((EditorButton)value).Collection = this; RaiseChanged(); }
        protected override void OnRemoveComplete(int index, object value) { ((EditorButton)value).Collection = null; RaiseChanged(); }
        protected override void OnClearComplete() { RaiseChanged(); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode closeMode) { CloseMode = closeMode; }
        public PopupCloseMode CloseMode { get; }
    }
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    /// <summary>An entry of an ImageComboBoxEdit: the shown text, the value and an image index.</summary>
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }
        public ImageComboBoxItem(string description, object value) : this(description, value, -1) { }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
        public override string ToString() { return Description ?? Convert.ToString(Value); }
    }

    /// <summary>The item list of a combo box editor; changes reach the combo box showing it.</summary>
    public class ComboBoxItemCollection : CollectionBase
    {
        internal event EventHandler CollectionChanged;
        public object this[int index] { get { return List[index]; } set { List[index] = value; } }
        public int Add(object item) { return List.Add(item); }
        public void AddRange(ICollection items) { foreach (var i in items) List.Add(i); OnChanged(); }
        public void Insert(int index, object item) { List.Insert(index, item); }
        public void Remove(object item) { List.Remove(item); }
        public bool Contains(object item) { return List.Contains(item); }
        public int IndexOf(object item) { return List.IndexOf(item); }
        /// <summary>
        /// BeginUpdate does nothing in this stub, so each Add still raises a change and EndUpdate
        /// raises one more. In DevExpress, BeginUpdate holds back change notifications until
        /// EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { OnChanged(); }
        private void OnChanged() { CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void OnInsertComplete(int index, object value) { OnChanged(); }
        protected override void OnRemoveComplete(int index, object value) { OnChanged(); }
        protected override void OnSetComplete(int index, object oldValue, object newValue) { OnChanged(); }
        protected override void OnClearComplete() { OnChanged(); }
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public new ImageComboBoxItem this[int index] { get { return (ImageComboBoxItem)base[index]; } }
        public void Add(string description, object value, int imageIndex) { Add(new ImageComboBoxItem(description, value, imageIndex)); }
        public void AddRange(ImageComboBoxItem[] items) { base.AddRange(items); }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical, User1, User2, User3, User4, User5, User6, User7, User8, User9 }

    /// <summary>An ErrorProvider that knows the kind of each error and whether any is set.</summary>
    public class DXErrorProvider : System.Windows.Forms.ErrorProvider
    {
        private readonly Dictionary<Control, ErrorType> _errors = new Dictionary<Control, ErrorType>();

        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) : base(container) { }
        public DXErrorProvider(ContainerControl parentControl) : base(parentControl) { }

        /// <summary>True while at least one control has an error text.</summary>
        public bool HasErrors { get { return _errors.Count > 0; } }

        public new void SetError(Control control, string text)
        {
            SetError(control, text, ErrorType.Default);
        }

        public void SetError(Control control, string text, ErrorType errorType)
        {
            base.SetError(control, text ?? string.Empty);
            if (string.IsNullOrEmpty(text) || errorType == ErrorType.None) _errors.Remove(control);
            else _errors[control] = errorType;
        }

        public void ClearErrors()
        {
            foreach (var control in new List<Control>(_errors.Keys)) base.SetError(control, string.Empty);
            _errors.Clear();
            Clear();
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The settings of an editor. A setting that matters to the WinForms control showing it is
    /// passed on to that control (OwnerEdit); items not bound to a control (grid columns) just keep it.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool _readOnly;
        private BorderStyles _borderStyle;

        public RepositoryItem() { }

        [Browsable(false)]
        public Control OwnerEdit { get; private set; }
        internal virtual void Attach(Control owner)
        {
            OwnerEdit = owner;
            Appearance = new AppearanceObject(owner);
        }

        public virtual string EditorTypeName { get { return GetType().Name.Replace("RepositoryItem", string.Empty); } }
        public AppearanceObject Appearance { get; private set; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool AllowFocused { get; set; } = true;
        public bool AutoHeight { get; set; } = true;
        public string Name { get; set; }
        public object Tag { get; set; }
        public BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set { _borderStyle = value; OnBorderStyleChanged(); }
        }
        public bool ReadOnly
        {
            get { return _readOnly; }
            set { _readOnly = value; OnReadOnlyChanged(); }
        }
        public event EventHandler EditValueChanged;
        /// <summary>Raised when the editor of this item is clicked (in a cell: when the cell's editor opens on a click).</summary>
        public event EventHandler Click;

        /// <summary>The view info registered for this editor kind, else the kind's own.</summary>
        public virtual DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo CreateViewInfo()
        {
            return DevExpress.XtraEditors.Registrator.EditorRegistrationInfo.CreateViewInfo(this) ?? CreateDefaultViewInfo();
        }
        internal virtual DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo CreateDefaultViewInfo() { return new DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo(this); }

        /// <summary>The painter registered for this editor kind, else the kind's own.</summary>
        public virtual DevExpress.XtraEditors.Drawing.BaseEditPainter CreatePainter()
        {
            return DevExpress.XtraEditors.Registrator.EditorRegistrationInfo.GetPainter(this) ?? CreateDefaultPainter();
        }
        internal virtual DevExpress.XtraEditors.Drawing.BaseEditPainter CreateDefaultPainter() { return new DevExpress.XtraEditors.Drawing.BaseEditPainter(); }

        internal void RaiseClick(object sender, EventArgs e) { Click?.Invoke(sender, e); }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        /// <summary>
        /// BeginUpdate and EndUpdate do nothing in this stub, so every setting reaches the owner
        /// control at once. In DevExpress they hold back change notifications until EndUpdate.
        /// </summary>
        public virtual void BeginUpdate() { }
        public virtual void EndUpdate() { }
        public virtual void Assign(RepositoryItem item)
        {
            if (item == null) return;
            ReadOnly = item.ReadOnly;
            AllowFocused = item.AllowFocused;
            BorderStyle = item.BorderStyle;
            Appearance.Assign(item.Appearance);
        }

        internal void RaiseEditValueChanged(object sender, EventArgs e) { EditValueChanged?.Invoke(sender, e); }
        protected virtual void OnReadOnlyChanged() { }
        protected virtual void OnBorderStyleChanged()
        {
            if (OwnerEdit is TextBoxBase box) box.BorderStyle = _borderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
            if (OwnerEdit is PictureBox picture) picture.BorderStyle = _borderStyle == BorderStyles.NoBorder || _borderStyle == BorderStyles.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
        }
    }

    /// <summary>Input mask settings, kept by name (MaskManagerType, mask, valueType, ...).</summary>
    public class MaskSettings
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public void Set(string name, object value) { _values[name] = value; }
        public object Get(string name) { return _values.TryGetValue(name, out var v) ? v : null; }
        public Type MaskManagerType { get { return Get("MaskManagerType") as Type; } }
        /// <summary>True for the numeric mask.</summary>
        internal bool IsNumeric { get { return MaskManagerType == typeof(DevExpress.Data.Mask.NumericMaskManager); } }
        internal bool AllowNull
        {
            get
            {
                var signature = Get("MaskManagerSignature") as string;
                return signature == null || signature.IndexOf("allowNull=False", StringComparison.OrdinalIgnoreCase) < 0;
            }
        }
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = string.Empty;
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private bool _usePassword;
        private char _passwordChar;
        private int _maxLength;
        private CharacterCasing _casing;
        private TextEditStyles _style;

        public MaskSettings MaskSettings { get; } = new MaskSettings();
        public bool UseMaskAsDisplayFormat { get; set; }
        public string NullText { get; set; } = string.Empty;
        public string NullValuePrompt { get; set; }
        public DefaultBoolean AllowNullInput { get; set; }
        public FormatInfo EditFormat { get; } = new FormatInfo();

        public bool UseSystemPasswordChar
        {
            get { return _usePassword; }
            set { _usePassword = value; if (OwnerEdit is TextBox box) box.UseSystemPasswordChar = value; }
        }
        public char PasswordChar
        {
            get { return _passwordChar; }
            set { _passwordChar = value; if (OwnerEdit is TextBox box) box.PasswordChar = value; }
        }
        public int MaxLength
        {
            get { return _maxLength; }
            // In this stub a MaxLength of 0 or less gives the TextBox its default limit of 32767
            // characters. In DevExpress, 0 means no limit.
            set { _maxLength = value; if (OwnerEdit is TextBox box) box.MaxLength = value > 0 ? value : 32767; }
        }
        public CharacterCasing CharacterCasing
        {
            get { return _casing; }
            set { _casing = value; if (OwnerEdit is TextBox box) box.CharacterCasing = value; }
        }
        /// <summary>HideTextEditor and DisableTextEditor leave only the buttons usable.</summary>
        public TextEditStyles TextEditStyle
        {
            get { return _style; }
            set { _style = value; OnReadOnlyChanged(); }
        }
        protected override void OnReadOnlyChanged()
        {
            if (OwnerEdit is TextBoxBase box) box.ReadOnly = ReadOnly || _style != TextEditStyles.Standard;
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemTextEdit text)
            {
                UseSystemPasswordChar = text.UseSystemPasswordChar;
                TextEditStyle = text.TextEditStyle;
                NullText = text.NullText;
                MaxLength = text.MaxLength;
            }
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit() { Buttons.AddDefault(new EditorButton()); }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public BorderStyles ButtonsStyle { get; set; }
        internal override DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo CreateDefaultViewInfo() { return new DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo(this); }
        internal override DevExpress.XtraEditors.Drawing.BaseEditPainter CreateDefaultPainter() { return new DevExpress.XtraEditors.Drawing.ButtonEditPainter(); }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        internal void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) { ButtonPressed?.Invoke(sender, e); }
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonClick?.Invoke(sender, e); }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemButtonEdit source)
            {
                Buttons.Clear();
                foreach (EditorButton button in source.Buttons)
                {
                    // This stub copies only kind, caption, image, visibility, enabled state,
                    // tooltip and tag, so width, side and shortcut are lost. DevExpress copies
                    // each button whole.
                    Buttons.Add(new EditorButton(button.Kind) { Caption = button.Caption, Image = button.Image, Visible = button.Visible, Enabled = button.Enabled, ToolTip = button.ToolTip, Tag = button.Tag });
                }
                ButtonClick = source.ButtonClick;
                ButtonPressed = source.ButtonPressed;
            }
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars _scrollBars = System.Windows.Forms.ScrollBars.Vertical;
        private bool _wordWrap = true;
        public ScrollBars ScrollBars
        {
            get { return _scrollBars; }
            set { _scrollBars = value; if (OwnerEdit is TextBox box) box.ScrollBars = value; }
        }
        public bool WordWrap
        {
            get { return _wordWrap; }
            set { _wordWrap = value; if (OwnerEdit is TextBox box) box.WordWrap = value; }
        }
        public bool AcceptsReturn { get; set; } = true;
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption;
        private bool _autoWidth;

        public CheckBoxOptions CheckBoxOptions { get; } = new CheckBoxOptions();
        public virtual HorzAlignment GlyphAlignment { get; set; }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        /// <summary>Check edits of one parent with the same index (not -1) are exclusive, like radio buttons.</summary>
        public int RadioGroupIndex { get; set; } = -1;
        public string Caption
        {
            get { return _caption ?? OwnerEdit?.Text; }
            set { _caption = value; if (OwnerEdit != null) OwnerEdit.Text = value; }
        }
        public bool AutoWidth
        {
            get { return _autoWidth; }
            set { _autoWidth = value; if (OwnerEdit != null) OwnerEdit.AutoSize = value; }
        }
    }

    /// <summary>Settings of a toggle switch: the captions shown when on and off.</summary>
    public class RepositoryItemToggleSwitch : RepositoryItemCheckEdit
    {
        private string _onText = "On";
        private string _offText = "Off";
        public string OnText { get { return _onText; } set { _onText = value; TextsChanged?.Invoke(this, EventArgs.Empty); } }
        public string OffText { get { return _offText; } set { _offText = value; TextsChanged?.Invoke(this, EventArgs.Empty); } }
        public bool ShowText { get; set; } = true;
        internal event EventHandler TextsChanged;
        internal override DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo CreateDefaultViewInfo() { return new DevExpress.XtraEditors.ViewInfo.ToggleSwitchViewInfo(this); }
        internal override DevExpress.XtraEditors.Drawing.BaseEditPainter CreateDefaultPainter() { return new DevExpress.XtraEditors.Drawing.ToggleSwitchPainter(); }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode _sizeMode;
        public PictureSizeMode SizeMode
        {
            get { return _sizeMode; }
            set
            {
                _sizeMode = value;
                if (OwnerEdit is PictureBox box)
                {
                    // In this stub StretchHorizontal and StretchVertical stretch along both axes,
                    // and Squeeze also enlarges small images. In DevExpress they stretch along one
                    // axis only, and Squeeze shrinks only images that do not fit.
                    box.SizeMode = value == PictureSizeMode.Zoom || value == PictureSizeMode.Squeeze ? PictureBoxSizeMode.Zoom
                        : value == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal : PictureBoxSizeMode.StretchImage;
                }
            }
        }
        public bool ShowMenu { get; set; } = true;
        public DefaultBoolean ShowZoomSubMenu { get; set; }
        public DefaultBoolean ShowEditMenuItem { get; set; }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public Color NullText { get; set; }
    }

    public class RepositoryItemLookUpEditBase : RepositoryItemButtonEdit
    {
        private object _dataSource;
        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; DataSourceChanged?.Invoke(this, EventArgs.Empty); }
        }
        public int DropDownRows { get; set; } = 7;
        public PopupWidthMode PopupWidthMode { get; set; }
        public bool UseDropDownRowsAsMaxCount { get; set; }
        public event EventHandler Popup;
        public event ClosedEventHandler Closed;
        internal event EventHandler DataSourceChanged;
        internal void RaisePopup(object sender) { Popup?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseClosed(object sender, PopupCloseMode mode) { Closed?.Invoke(sender, new ClosedEventArgs(mode)); }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public RepositoryItemLookUpEdit() { Buttons.AddDefault(new EditorButton(ButtonPredefines.Combo)); }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        private ComboBoxItemCollection _items;
        public RepositoryItemComboBox() { Buttons.AddDefault(new EditorButton(ButtonPredefines.Combo)); }
        public ComboBoxItemCollection Items { get { return _items ?? (_items = CreateItemCollection()); } }
        protected virtual ComboBoxItemCollection CreateItemCollection() { return new ComboBoxItemCollection(); }
        public int DropDownRows { get; set; } = 7;
        public bool Sorted { get; set; }
        public event EventHandler Popup;
        public event ClosedEventHandler Closed;
        public event CancelEventHandler BeforePopup;
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        internal bool RaiseBeforePopup(object sender)
        {
            var e = new CancelEventArgs();
            BeforePopup?.Invoke(sender, e);
            return !e.Cancel;
        }
        internal void RaisePopup(object sender) { Popup?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseClosed(object sender, PopupCloseMode mode) { Closed?.Invoke(sender, new ClosedEventArgs(mode)); }
        internal void RaiseSelectedIndexChanged(object sender) { SelectedIndexChanged?.Invoke(sender, EventArgs.Empty); SelectedValueChanged?.Invoke(sender, EventArgs.Empty); }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public new ImageComboBoxItemCollection Items { get { return (ImageComboBoxItemCollection)base.Items; } }
        protected override ComboBoxItemCollection CreateItemCollection() { return new ImageComboBoxItemCollection(); }
        public object LargeImages { get; set; }
        public object SmallImages { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
    }

    public class RepositoryItemMRUEdit : RepositoryItemComboBox
    {
        public int MaxItemCount { get; set; } = 10;
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        private int _min;
        private int _max = 100;
        private int _step = 10;
        public int Minimum { get { return _min; } set { _min = value; if (OwnerEdit is ProgressBar bar) bar.Minimum = value; } }
        public int Maximum { get { return _max; } set { _max = value; if (OwnerEdit is ProgressBar bar) bar.Maximum = value; } }
        public int Step { get { return _step; } set { _step = value; if (OwnerEdit is ProgressBar bar) bar.Step = value; } }
        public bool ShowTitle { get; set; }
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
    }

    public enum ProgressViewStyle { Broken, Solid }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        private int _min;
        private int _max = 10;
        private TickStyle _tickStyle = System.Windows.Forms.TickStyle.BottomRight;
        public int Minimum { get { return _min; } set { _min = value; if (OwnerEdit is TrackBar bar) bar.Minimum = value; } }
        public int Maximum { get { return _max; } set { _max = value; if (OwnerEdit is TrackBar bar) bar.Maximum = value; } }
        public TickStyle TickStyle { get { return _tickStyle; } set { _tickStyle = value; if (OwnerEdit is TrackBar bar) bar.TickStyle = value; } }
        private bool _autoSize = true;
        /// <summary>False lets the bar take any height.</summary>
        public bool AutoSize { get { return _autoSize; } set { _autoSize = value; if (OwnerEdit is TrackBar bar) bar.AutoSize = value; } }
        public AppearanceObject LabelAppearance { get; } = new AppearanceObject();
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
    {
        public Control PopupControl { get; set; }
        public bool PopupSizeable { get; set; } = true;
        public bool ShowPopupCloseButton { get; set; } = true;
    }
}
