// Stand-in for DevExpress WinForms (DevExpress.XtraEditors): each editor derives from its
// System.Windows.Forms counterpart and does that control's work; styling members only style.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins.XtraForm;
using DevExpress.Utils;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum PopupWidthMode { Default, ContentWidth, UseEditorWidth }
    public enum Alignment { Default, Near, Center, Far }
    public enum FindMode { Default, Always, FindClick }
    public enum BlobCloseButtonStyle { None, Glyph, Caption }

    /// <summary>A plain control with a look and feel, base of custom-drawn controls.</summary>
    public class XtraControl : Control
    {
        public XtraControl() { Appearance = new AppearanceObject(this); }
        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>
    /// A DevExpress editor with its own tool tips. An interface here, so that each editor can
    /// derive from its WinForms counterpart.
    /// </summary>
    public interface BaseControl
    {
        SuperToolTip SuperTip { get; set; }
        string ToolTip { get; set; }
        ToolTipController ToolTipController { get; set; }
    }

    /// <summary>Keeps a control's ToolTip, SuperTip and controller and shows them through the controller.</summary>
    internal sealed class ControlTips
    {
        private readonly Control _control;
        private string _toolTip;
        private SuperToolTip _superTip;
        private ToolTipController _controller;

        internal ControlTips(Control control) { _control = control; }

        internal string ToolTip { get { return _toolTip; } set { _toolTip = value; Apply(); } }
        internal SuperToolTip SuperTip { get { return _superTip; } set { _superTip = value; Apply(); } }
        internal ToolTipController Controller { get { return _controller; } set { _controller = value; Apply(); } }

        /// <summary>A new repository item of the editor kind registered under the name, if any.</summary>
        internal static RepositoryItem Registered(string editorTypeName)
        {
            return DevExpress.XtraEditors.Registrator.EditorRegistrationInfo.CreateRepositoryItem(editorTypeName);
        }

        private void Apply()
        {
            var controller = _controller ?? ToolTipController.DefaultController;
            if (_superTip != null) controller.SetSuperTip(_control, _superTip);
            else controller.SetToolTip(_control, _toolTip);
        }
    }

    public class FormIconOptions
    {
        private readonly Form _form;
        internal FormIconOptions(Form form) { _form = form; }
        public Icon Icon { get { return _form.Icon; } set { _form.Icon = value; } }
        public bool ShowIcon { get { return _form.ShowIcon; } set { _form.ShowIcon = value; } }
        public Image Image { get; set; }
    }

    /// <summary>A Form with a look and feel; its border painter decides on the help button.</summary>
    public class XtraForm : Form
    {
        public XtraForm()
        {
            IconOptions = new FormIconOptions(this);
            Appearance = new AppearanceObject(this);
        }

        public FormIconOptions IconOptions { get; }
        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        protected virtual FormPainter CreateFormBorderPainter()
        {
            return new FormPainter(this, LookAndFeel);
        }

        protected override void OnLoad(EventArgs e)
        {
            // The caption shows the help button only when the painter wants one.
            if (HelpButton)
            {
                var painter = CreateFormBorderPainter();
                if (painter != null && !painter.AddsHelpButton(this))
                {
                    HelpButton = false;
                }
            }
            base.OnLoad(e);
        }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { Appearance = new AppearanceObject(this); }
        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>
    /// Both overloads hand straight to the WinForms MessageBox, so the dialog has the system look.
    /// DevExpress shows its own skinned message form that follows the look and feel.
    /// </summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
    }

    /// <summary>The image of a label or button.</summary>
    public class ImageOptions
    {
        private readonly Action _changed;
        private Image _image;
        private int _imageIndex = -1;
        private object _images;
        internal ImageOptions(Action changed) { _changed = changed; }

        public Image Image { get { return _image; } set { _image = value; _changed?.Invoke(); } }
        public int ImageIndex { get { return _imageIndex; } set { _imageIndex = value; _changed?.Invoke(); } }
        public object ImageList { get { return _images; } set { _images = value; _changed?.Invoke(); } }
        public object Images { get { return _images; } set { _images = value; _changed?.Invoke(); } }
        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;
        public ImageAlignToText Location { get; set; }
        public ImageAlignToText ImageToTextAlignment { get; set; }

        /// <summary>The image to draw: Image, else ImageIndex in the image list.</summary>
        internal Image Resolve()
        {
            if (_image != null) return _image;
            if (_imageIndex < 0) return null;
            if (_images is ImageList list && _imageIndex < list.Images.Count) return list.Images[_imageIndex];
            if (_images is ImageCollection coll && _imageIndex < coll.Images.Count) return coll.Images[_imageIndex];
            return null;
        }
    }

    /// <summary>
    /// A Label whose text may carry DevExpress markup (&lt;b&gt;, &lt;br&gt;, &lt;color=..&gt;, &lt;href=..&gt;):
    /// with AllowHtmlString the tags are not shown, and a click on a label holding a link raises HyperlinkClick.
    /// Text keeps the markup; the label paints and measures the text it shows.
    /// </summary>
    public class LabelControl : Label, BaseControl
    {
        private readonly ControlTips _tips;
        private bool _allowHtml;
        private LabelAutoSizeMode _autoSizeMode;
        private ImageAlignToText _imageAlignToText;

        public LabelControl()
        {
            _tips = new ControlTips(this);
            Appearance = new AppearanceObject(this);
            ImageOptions = new ImageOptions(OnContentChanged);
            base.AutoSize = true;
        }

        public AppearanceObject Appearance { get; }
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public ImageOptions ImageOptions { get; }
        public string ToolTip { get { return _tips.ToolTip; } set { _tips.ToolTip = value; } }
        public SuperToolTip SuperTip { get { return _tips.SuperTip; } set { _tips.SuperTip = value; } }
        public ToolTipController ToolTipController { get { return _tips.Controller; } set { _tips.Controller = value; } }
        public int IndentBetweenImageAndText { get; set; } = 4;

        public event HyperlinkClickEventHandler HyperlinkClick;

        public bool AllowHtmlString
        {
            get { return _allowHtml; }
            set { _allowHtml = value; OnContentChanged(); }
        }

        /// <summary>Default and Horizontal fit the text on one line; Vertical keeps the width and wraps; None keeps the size.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return _autoSizeMode; }
            set
            {
                _autoSizeMode = value;
                base.AutoSize = value != LabelAutoSizeMode.None;
                OnContentChanged();
            }
        }

        public ImageAlignToText ImageAlignToText
        {
            get { return _imageAlignToText; }
            set { _imageAlignToText = value; OnContentChanged(); }
        }

        /// <summary>The text as shown: with AllowHtmlString the markup tags are removed.</summary>
        [Browsable(false)]
        public string DisplayText { get { return _allowHtml ? HtmlText.Strip(Text) : Text; } }

        private bool WrapText
        {
            get { return _autoSizeMode == LabelAutoSizeMode.Vertical || Appearance.TextOptions.WordWrap == WordWrap.Wrap || (_autoSizeMode == LabelAutoSizeMode.None && !AutoEllipsis); }
        }

        private TextFormatFlags Flags
        {
            get
            {
                var flags = TextFormatFlags.NoPrefix;
                if (UseMnemonic) flags &= ~TextFormatFlags.NoPrefix;
                flags |= WrapText ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
                if (AutoEllipsis) flags |= TextFormatFlags.EndEllipsis;
                switch (Appearance.TextOptions.HAlignment)
                {
                    case HorzAlignment.Center: flags |= TextFormatFlags.HorizontalCenter; break;
                    case HorzAlignment.Far: flags |= TextFormatFlags.Right; break;
                }
                switch (Appearance.TextOptions.VAlignment)
                {
                    case VertAlignment.Center: flags |= TextFormatFlags.VerticalCenter; break;
                    case VertAlignment.Bottom: flags |= TextFormatFlags.Bottom; break;
                }
                return flags;
            }
        }

        private Size ImageSpace
        {
            get
            {
                var image = ImageOptions.Resolve();
                if (image == null || _imageAlignToText == ImageAlignToText.None) return Size.Empty;
                return new Size(image.Width + IndentBetweenImageAndText, image.Height);
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            var image = ImageSpace;
            int width;
            if (_autoSizeMode == LabelAutoSizeMode.Vertical)
            {
                width = Width;
            }
            else
            {
                width = int.MaxValue;
            }
            int textWidth = width == int.MaxValue ? int.MaxValue : Math.Max(1, width - Padding.Horizontal - image.Width);
            string text = DisplayText;
            Size textSize = TextRenderer.MeasureText(string.IsNullOrEmpty(text) ? " " : text, Font, new Size(textWidth, int.MaxValue), Flags);
            if (string.IsNullOrEmpty(text)) textSize.Width = 0;
            int height = Math.Max(textSize.Height, image.Height) + Padding.Vertical;
            if (width == int.MaxValue) width = textSize.Width + image.Width + Padding.Horizontal;
            return new Size(Math.Max(width, MinimumSize.Width), Math.Max(height, MinimumSize.Height));
        }

        private void OnContentChanged()
        {
            if (_autoSizeMode != LabelAutoSizeMode.None && Dock != DockStyle.Fill)
            {
                var size = GetPreferredSize(Size.Empty);
                if (_autoSizeMode == LabelAutoSizeMode.Vertical) Height = size.Height;
                else if (Dock == DockStyle.None) Size = size;
            }
            Invalidate();
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); OnContentChanged(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); OnContentChanged(); }
        protected override void OnPaddingChanged(EventArgs e) { base.OnPaddingChanged(e); OnContentChanged(); }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (_autoSizeMode == LabelAutoSizeMode.Vertical) OnContentChanged();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var rect = new Rectangle(Padding.Left, Padding.Top, Math.Max(0, Width - Padding.Horizontal), Math.Max(0, Height - Padding.Vertical));
            var image = ImageOptions.Resolve();
            if (image != null)
            {
                Rectangle imageRect;
                if (_imageAlignToText == ImageAlignToText.None)
                {
                    imageRect = AlignImage(rect, image.Size, ImageOptions.Alignment);
                }
                else
                {
                    bool right = _imageAlignToText >= ImageAlignToText.RightTop && _imageAlignToText <= ImageAlignToText.RightBottom;
                    int y = rect.Top + (rect.Height - image.Height) / 2;
                    imageRect = new Rectangle(right ? rect.Right - image.Width : rect.Left, y, image.Width, image.Height);
                    int used = image.Width + IndentBetweenImageAndText;
                    rect = right ? new Rectangle(rect.Left, rect.Top, rect.Width - used, rect.Height) : new Rectangle(rect.Left + used, rect.Top, rect.Width - used, rect.Height);
                }
                e.Graphics.DrawImage(image, imageRect);
            }
            var color = Enabled ? ForeColor : SystemColors.GrayText;
            TextRenderer.DrawText(e.Graphics, DisplayText, Font, rect, color, Flags);
        }

        private static Rectangle AlignImage(Rectangle bounds, Size size, ContentAlignment alignment)
        {
            int x = bounds.Left, y = bounds.Top;
            if ((alignment & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0) x += (bounds.Width - size.Width) / 2;
            if ((alignment & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) x = bounds.Right - size.Width;
            if ((alignment & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0) y += (bounds.Height - size.Height) / 2;
            if ((alignment & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) y = bounds.Bottom - size.Height;
            return new Rectangle(new Point(x, y), size);
        }

        protected override void OnTextAlignChanged(EventArgs e) { base.OnTextAlignChanged(e); Invalidate(); }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (_allowHtml && HtmlText.Links(Text).Count > 0) Cursor = Cursors.Hand;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (!_allowHtml) return;
            var links = HtmlText.Links(Text);
            if (links.Count > 0)
            {
                HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs() { Link = links[0].Key, Text = links[0].Value, MouseArgs = e });
            }
        }
    }

    /// <summary>A Button with an image option, tool tips and a look and feel.</summary>
    public class SimpleButton : Button, BaseControl
    {
        private readonly ControlTips _tips;

        public SimpleButton()
        {
            _tips = new ControlTips(this);
            Appearance = new AppearanceObject(this);
            ImageOptions = new ImageOptions(OnImageChanged);
            UseVisualStyleBackColor = true;
        }

        public AppearanceObject Appearance { get; }
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public ImageOptions ImageOptions { get; }
        public string ToolTip { get { return _tips.ToolTip; } set { _tips.ToolTip = value; } }
        public SuperToolTip SuperTip { get { return _tips.SuperTip; } set { _tips.SuperTip = value; } }
        public ToolTipController ToolTipController { get { return _tips.Controller; } set { _tips.Controller = value; } }
        public bool AllowFocus { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); } }
        public new ImageAlignToText ImageAlign
        {
            get { return ImageOptions.Location; }
            set { ImageOptions.Location = value; OnImageChanged(); }
        }

        private void OnImageChanged()
        {
            Image = ImageOptions.Resolve();
            var where = ImageOptions.ImageToTextAlignment != ImageAlignToText.None ? ImageOptions.ImageToTextAlignment : ImageOptions.Location;
            switch (where)
            {
                case ImageAlignToText.RightTop: case ImageAlignToText.RightCenter: case ImageAlignToText.RightBottom:
                    TextImageRelation = TextImageRelation.TextBeforeImage; break;
                case ImageAlignToText.TopLeft: case ImageAlignToText.TopCenter: case ImageAlignToText.TopRight:
                    TextImageRelation = TextImageRelation.ImageAboveText; break;
                case ImageAlignToText.BottomLeft: case ImageAlignToText.BottomCenter: case ImageAlignToText.BottomRight:
                    TextImageRelation = TextImageRelation.TextAboveImage; break;
                default:
                    TextImageRelation = Image != null && !string.IsNullOrEmpty(Text) ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay; break;
            }
        }
    }

    /// <summary>
    /// A CheckBox. Boxes of one parent whose Properties.RadioGroupIndex is the same (not -1)
    /// are exclusive: checking one unchecks the others, and a checked one stays checked on click.
    /// </summary>
    public class CheckEdit : CheckBox, BaseControl
    {
        private readonly ControlTips _tips;
        private readonly RepositoryItemCheckEdit _properties;

        public CheckEdit()
        {
            _tips = new ControlTips(this);
            _properties = ControlTips.Registered(EditorTypeName) as RepositoryItemCheckEdit ?? CreateProperties();
            _properties.Attach(this);
        }

        internal virtual RepositoryItemCheckEdit CreateProperties() { return new RepositoryItemCheckEdit(); }
        public virtual string EditorTypeName { get { return "CheckEdit"; } }
        public RepositoryItemCheckEdit Properties { get { return _properties; } }
        public UserLookAndFeel LookAndFeel { get { return _properties.LookAndFeel; } }
        public string ToolTip { get { return _tips.ToolTip; } set { _tips.ToolTip = value; } }
        public SuperToolTip SuperTip { get { return _tips.SuperTip; } set { _tips.SuperTip = value; } }
        public ToolTipController ToolTipController { get { return _tips.Controller; } set { _tips.Controller = value; } }

        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return Checked ? _properties.ValueChecked : _properties.ValueUnchecked; }
            set { Checked = Equals(value, _properties.ValueChecked) || (value is bool b && b); }
        }

        protected override void OnClick(EventArgs e)
        {
            if (_properties.RadioGroupIndex != -1 && Checked)
            {
                // A checked radio box stays checked.
                AutoCheck = false;
                base.OnClick(e);
                AutoCheck = true;
                return;
            }
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && _properties.RadioGroupIndex != -1 && Parent != null)
            {
                foreach (Control sibling in Parent.Controls)
                {
                    if (sibling != this && sibling is CheckEdit other && other._properties.RadioGroupIndex == _properties.RadioGroupIndex && other.Checked)
                    {
                        other.Checked = false;
                    }
                }
            }
            base.OnCheckedChanged(e);
            _properties.RaiseEditValueChanged(this, e);
            EditValueChanged?.Invoke(this, e);
        }
    }

    /// <summary>A TextBox with an EditValue; a numeric mask lets only digits in and gives a number as EditValue.</summary>
    public class TextEdit : TextBox, BaseControl
    {
        private readonly ControlTips _tips;
        private readonly RepositoryItemTextEdit _properties;
        private object _editValue;
        private bool _settingValue;

        public TextEdit()
        {
            _tips = new ControlTips(this);
            _properties = ControlTips.Registered(EditorTypeName) as RepositoryItemTextEdit ?? CreateProperties();
            _properties.Attach(this);
        }

        internal virtual RepositoryItemTextEdit CreateProperties() { return new RepositoryItemTextEdit(); }

        public RepositoryItemTextEdit Properties { get { return _properties; } }
        public UserLookAndFeel LookAndFeel { get { return _properties.LookAndFeel; } }
        public string ToolTip { get { return _tips.ToolTip; } set { _tips.ToolTip = value; } }
        public SuperToolTip SuperTip { get { return _tips.SuperTip; } set { _tips.SuperTip = value; } }
        public ToolTipController ToolTipController { get { return _tips.Controller; } set { _tips.Controller = value; } }
        public virtual string EditorTypeName { get { return "TextEdit"; } }
        public bool IsModified { get { return Modified; } set { Modified = value; } }

        public event EventHandler EditValueChanged;

        /// <summary>The value edited: what was set, or the typed text (a number under a numeric mask).</summary>
        public object EditValue
        {
            get { return _editValue; }
            set
            {
                if (Equals(_editValue, value)) return;
                _editValue = value;
                _settingValue = true;
                try { Text = FormatValue(value); }
                finally { _settingValue = false; }
                RaiseEditValueChanged();
            }
        }

        internal virtual string FormatValue(object value) { return value == null || value is DBNull ? string.Empty : Convert.ToString(value); }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (_settingValue) return;
            _editValue = ParseText(Text);
            RaiseEditValueChanged();
        }

        private object ParseText(string text)
        {
            var mask = _properties.MaskSettings;
            if (!mask.IsNumeric) return text;
            var valueType = mask.Get("valueType") as Type ?? typeof(decimal);
            if (string.IsNullOrWhiteSpace(text))
            {
                return mask.AllowNull ? null : Convert.ChangeType(0, valueType);
            }
            try { return Convert.ChangeType(text.Trim(), valueType, System.Globalization.CultureInfo.CurrentCulture); }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException) { return _editValue; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            var mask = _properties.MaskSettings;
            if (mask.IsNumeric && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                var valueType = mask.Get("valueType") as Type;
                bool integral = valueType == typeof(int) || valueType == typeof(long) || valueType == typeof(short) || valueType == typeof(byte);
                var format = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
                bool sign = e.KeyChar.ToString() == format.NegativeSign && SelectionStart == 0;
                bool separator = !integral && e.KeyChar.ToString() == format.NumberDecimalSeparator && !Text.Contains(format.NumberDecimalSeparator);
                if (!sign && !separator) e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        internal void RaiseEditValueChanged()
        {
            _properties.RaiseEditValueChanged(this, EventArgs.Empty);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A text box with editor buttons at its right; a click on one raises ButtonClick and ButtonPressed.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly List<Button> _buttons = new List<Button>();

        public ButtonEdit()
        {
            Properties.Buttons.CollectionChanged += (s, e) => BuildButtons();
            BuildButtons();
        }

        internal override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        /// <summary>Presses a button as a click would.</summary>
        public void PerformClick(EditorButton button)
        {
            if (button == null || !button.Enabled) return;
            var args = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, args);
            Properties.RaiseButtonPressed(this, args);
            ButtonClick?.Invoke(this, args);
            Properties.RaiseButtonClick(this, args);
            button.RaiseClick();
            OnEditorButtonClick(button);
        }

        internal virtual void OnEditorButtonClick(EditorButton button) { }

        private void BuildButtons()
        {
            foreach (var b in _buttons)
            {
                Controls.Remove(b);
                b.Dispose();
            }
            _buttons.Clear();
            foreach (EditorButton editorButton in Properties.Buttons)
            {
                if (!editorButton.Visible) continue;
                var button = new EditorButtonControl(editorButton, PerformClick)
                {
                    Dock = editorButton.IsLeft ? DockStyle.Left : DockStyle.Right,
                };
                _buttons.Add(button);
                Controls.Add(button);
                button.BringToFront();
            }
        }
    }

    /// <summary>
    /// The WinForms button that shows an editor button inside a text or combo box. It draws its own
    /// face: Mono's Button draws no text when the box is lower than its font plus margins (16 px in a TextBox).
    /// </summary>
    internal class EditorButtonControl : Button
    {
        /// <summary>The small button shown in an editor for one of its editor buttons; a click goes to <paramref name="click"/>.</summary>
        internal EditorButtonControl(EditorButton editorButton, Action<EditorButton> click)
        {
            Width = editorButton.Width > 0 ? editorButton.Width : 20;
            Text = editorButton.Image == null ? editorButton.DisplayText : string.Empty;
            Image = editorButton.Image;
            Enabled = editorButton.Enabled;
            TabStop = false;
            Cursor = Cursors.Default;
            FlatStyle = FlatStyle.Flat;
            Tag = editorButton;
            FlatAppearance.BorderSize = 0;
            Click += (s, e) => click(editorButton);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var rect = ClientRectangle;
            e.Graphics.Clear(SystemColors.Control);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            if (Image != null)
            {
                var size = Image.Size;
                e.Graphics.DrawImage(Image, rect.X + (rect.Width - size.Width) / 2, rect.Y + (rect.Height - size.Height) / 2, size.Width, size.Height);
            }
            else
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, rect, Enabled ? SystemColors.ControlText : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
            }
        }
    }

    /// <summary>A multi-line TextEdit.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            WordWrap = true;
        }
        internal override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemMemoEdit(); }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
    }

    /// <summary>A PictureBox with an EditValue (the image).</summary>
    public class PictureEdit : PictureBox, BaseControl
    {
        private readonly ControlTips _tips;
        private readonly RepositoryItemPictureEdit _properties = new RepositoryItemPictureEdit();

        public PictureEdit()
        {
            _tips = new ControlTips(this);
            _properties.Attach(this);
            _properties.SizeMode = PictureSizeMode.Clip;
        }

        public RepositoryItemPictureEdit Properties { get { return _properties; } }
        public UserLookAndFeel LookAndFeel { get { return _properties.LookAndFeel; } }
        public string ToolTip { get { return _tips.ToolTip; } set { _tips.ToolTip = value; } }
        public SuperToolTip SuperTip { get { return _tips.SuperTip; } set { _tips.SuperTip = value; } }
        public ToolTipController ToolTipController { get { return _tips.Controller; } set { _tips.Controller = value; } }
        /// <summary>
        /// Only an Image sets the picture here; any other value, a byte array included, clears it.
        /// DevExpress PictureEdit also takes a byte array holding an image as EditValue.
        /// </summary>
        public object EditValue { get { return Image; } set { Image = value as Image; } }
    }

    /// <summary>A Panel with DevExpress border styles and appearance.</summary>
    public class PanelControl : Panel, BaseControl, ISupportInitialize
    {
        private readonly ControlTips _tips;
        private BorderStyles _borderStyle;

        public PanelControl()
        {
            _tips = new ControlTips(this);
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public string ToolTip { get { return _tips.ToolTip; } set { _tips.ToolTip = value; } }
        public SuperToolTip SuperTip { get { return _tips.SuperTip; } set { _tips.SuperTip = value; } }
        public ToolTipController ToolTipController { get { return _tips.Controller; } set { _tips.Controller = value; } }

        public new BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
                    : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A GroupBox: a panel with a caption.</summary>
    public class GroupControl : GroupBox, BaseControl, ISupportInitialize
    {
        private readonly ControlTips _tips;

        public GroupControl()
        {
            _tips = new ControlTips(this);
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        /// <summary>
        /// The value is only stored and changes nothing on screen in this stub. In DevExpress it
        /// chooses the border the group draws.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }
        public string ToolTip { get { return _tips.ToolTip; } set { _tips.ToolTip = value; } }
        public SuperToolTip SuperTip { get { return _tips.SuperTip; } set { _tips.SuperTip = value; } }
        public ToolTipController ToolTipController { get { return _tips.Controller; } set { _tips.Controller = value; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A control that draws a horizontal line.</summary>
    public class SeparatorControl : Control, ISupportInitialize
    {
        public SeparatorControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            LineColor = SystemColors.ControlDark;
        }

        public Alignment LineAlignment { get; set; }
        public int LineThickness { get; set; } = 1;
        public Color LineColor { get; set; }
        public Orientation LineOrientation { get; set; } = Orientation.Horizontal;
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var rect = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
            int thickness = Math.Max(1, LineThickness);
            using (var brush = new SolidBrush(LineColor))
            {
                if (LineOrientation == Orientation.Horizontal)
                {
                    int y = LineAlignment == Alignment.Near ? rect.Top : LineAlignment == Alignment.Far ? rect.Bottom - thickness : rect.Top + (rect.Height - thickness) / 2;
                    e.Graphics.FillRectangle(brush, rect.Left, y, rect.Width, thickness);
                }
                else
                {
                    int x = LineAlignment == Alignment.Near ? rect.Left : LineAlignment == Alignment.Far ? rect.Right - thickness : rect.Left + (rect.Width - thickness) / 2;
                    e.Graphics.FillRectangle(brush, x, rect.Top, thickness, rect.Height);
                }
            }
        }
    }

    /// <summary>
    /// A ComboBox editor over Properties.Items. EditValue is the selected item (or the typed text);
    /// opening the list raises Properties.BeforePopup and Popup, closing it Closed.
    /// </summary>
    public class ComboBoxEdit : ComboBox, BaseControl, IPopupControl
    {
        private readonly ControlTips _tips;
        private readonly RepositoryItemComboBox _properties;
        private PopupBaseForm _popupWindow;

        public ComboBoxEdit()
        {
            _tips = new ControlTips(this);
            _properties = CreateProperties();
            _properties.Attach(this);
            _properties.Items.CollectionChanged += (s, e) => ReloadItems();
            _properties.Buttons.CollectionChanged += (s, e) => BuildButtons();
        }

        private readonly List<Button> _buttons = new List<Button>();

        /// <summary>Editor buttons other than the drop-down one show as small buttons left of the arrow.</summary>
        private void BuildButtons()
        {
            foreach (var b in _buttons)
            {
                Controls.Remove(b);
                b.Dispose();
            }
            _buttons.Clear();
            foreach (EditorButton editorButton in _properties.Buttons)
            {
                if (!editorButton.Visible || editorButton.Kind == ButtonPredefines.Combo || editorButton.Kind == ButtonPredefines.DropDown) continue;
                var button = new EditorButtonControl(editorButton, PerformClick);
                _buttons.Add(button);
                Controls.Add(button);
                button.BringToFront();
            }
            LayoutButtons();
        }

        private void LayoutButtons()
        {
            int right = ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 1;
            for (int i = _buttons.Count - 1; i >= 0; i--)
            {
                var b = _buttons[i];
                b.SetBounds(right - b.Width, 1, b.Width, Math.Max(1, ClientSize.Height - 2));
                right -= b.Width;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutButtons();
        }

        internal virtual RepositoryItemComboBox CreateProperties() { return new RepositoryItemComboBox(); }

        public RepositoryItemComboBox Properties { get { return _properties; } }
        public UserLookAndFeel LookAndFeel { get { return _properties.LookAndFeel; } }
        public string ToolTip { get { return _tips.ToolTip; } set { _tips.ToolTip = value; } }
        public SuperToolTip SuperTip { get { return _tips.SuperTip; } set { _tips.SuperTip = value; } }
        public ToolTipController ToolTipController { get { return _tips.Controller; } set { _tips.Controller = value; } }
        public Form PopupWindow { get { return _popupWindow ?? (_popupWindow = CreatePopupWindow()); } }

        internal virtual PopupBaseForm CreatePopupWindow() { return new PopupBaseForm(this); }

        public event EventHandler EditValueChanged;
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        public event ClosedEventHandler Closed;
        public event CancelEventHandler QueryPopUp;
        public event CancelEventHandler BeforePopup;

        public virtual object EditValue
        {
            get { return SelectedIndex >= 0 ? ValueOf(Items[SelectedIndex]) : (string.IsNullOrEmpty(Text) ? null : Text); }
            set
            {
                int index = -1;
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Equals(ValueOf(Items[i]), value) || Equals(Items[i], value)) { index = i; break; }
                }
                SelectedIndex = index;
                if (index < 0) Text = value == null ? string.Empty : Convert.ToString(value);
                RaiseEditValueChanged();
            }
        }

        internal virtual object ValueOf(object item) { return item; }

        internal virtual void ReloadItems()
        {
            object value = EditValue;
            BeginUpdate();
            Items.Clear();
            foreach (var item in _properties.Items) Items.Add(item);
            EndUpdate();
            if (value != null) EditValue = value;
        }

        internal void UpdateStyle()
        {
            DropDownStyle = _properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
        }

        /// <summary>Presses an editor button of Properties.Buttons.</summary>
        public void PerformClick(EditorButton button)
        {
            if (button == null) return;
            var args = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, args);
            _properties.RaiseButtonPressed(this, args);
            ButtonClick?.Invoke(this, args);
            _properties.RaiseButtonClick(this, args);
            button.RaiseClick();
        }

        public void ShowPopup() { DroppedDown = true; }
        public void ClosePopup() { DroppedDown = false; }

        protected override void OnDropDown(EventArgs e)
        {
            var query = new CancelEventArgs();
            QueryPopUp?.Invoke(this, query);
            BeforePopup?.Invoke(this, query);
            if (query.Cancel || !_properties.RaiseBeforePopup(this))
            {
                BeginInvoke((Action)(() => DroppedDown = false));
                return;
            }
            base.OnDropDown(e);
            _properties.RaisePopup(this);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            Closed?.Invoke(this, new ClosedEventArgs(PopupCloseMode.Normal));
            _properties.RaiseClosed(this, PopupCloseMode.Normal);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            _properties.RaiseSelectedIndexChanged(this);
            RaiseEditValueChanged();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (SelectedIndex < 0) RaiseEditValueChanged();
        }

        internal void RaiseEditValueChanged()
        {
            _properties.RaiseEditValueChanged(this, EventArgs.Empty);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _popupWindow?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A combo box of ImageComboBoxItems: it shows Description, and EditValue is the item's Value.</summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public ImageComboBoxEdit() { DropDownStyle = ComboBoxStyle.DropDownList; }
        internal override RepositoryItemComboBox CreateProperties() { return new RepositoryItemImageComboBox(); }
        public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }
        internal override object ValueOf(object item) { return item is ImageComboBoxItem i ? i.Value : item; }
    }

    /// <summary>A combo box that keeps the most recently entered texts at the top of its list.</summary>
    public class MRUEdit : ComboBoxEdit
    {
        internal override RepositoryItemComboBox CreateProperties() { return new RepositoryItemMRUEdit(); }
        public new RepositoryItemMRUEdit Properties { get { return (RepositoryItemMRUEdit)base.Properties; } }

        /// <summary>Moves the text to the top of the list, keeping at most MaxItemCount entries.</summary>
        public void AddItem(string text)
        {
            if (string.IsNullOrEmpty(text)) return;
            var items = Properties.Items;
            items.BeginUpdate();
            items.Remove(text);
            items.Insert(0, text);
            while (Properties.MaxItemCount > 0 && items.Count > Properties.MaxItemCount) items.RemoveAt(items.Count - 1);
            items.EndUpdate();
        }
    }

    /// <summary>
    /// A drop-down list over Properties.DataSource (a list); EditValue is the selected entry. Opening the list raises Properties.Popup, with this edit as the
    /// IPopupControl whose PopupWindow sets the list width.
    /// </summary>
    public class LookUpEdit : ComboBox, BaseControl, IPopupControl
    {
        private readonly ControlTips _tips;
        private readonly RepositoryItemLookUpEdit _properties = new RepositoryItemLookUpEdit();
        private PopupLookUpEditForm _popupWindow;

        public LookUpEdit()
        {
            _tips = new ControlTips(this);
            _properties.Attach(this);
            DropDownStyle = ComboBoxStyle.DropDownList;
            _properties.DataSourceChanged += (s, e) => Reload();
        }

        public RepositoryItemLookUpEdit Properties { get { return _properties; } }
        public UserLookAndFeel LookAndFeel { get { return _properties.LookAndFeel; } }
        public string ToolTip { get { return _tips.ToolTip; } set { _tips.ToolTip = value; } }
        public SuperToolTip SuperTip { get { return _tips.SuperTip; } set { _tips.SuperTip = value; } }
        public ToolTipController ToolTipController { get { return _tips.Controller; } set { _tips.Controller = value; } }
        public Form PopupWindow { get { return _popupWindow ?? (_popupWindow = new PopupLookUpEditForm(this)); } }

        public event EventHandler EditValueChanged;

        /// <summary>The selected entry of the list.</summary>
        public object EditValue
        {
            // EditValue is the list entry itself here, and DisplayMember and ValueMember play no
            // part. In DevExpress LookUpEdit, EditValue is the ValueMember field of the selected
            // row.
            get { return SelectedItem; }
            set { SelectedIndex = value == null ? -1 : Items.IndexOf(value); }
        }

        /// <summary>Lists the entries of Properties.DataSource.</summary>
        private void Reload()
        {
            BeginUpdate();
            Items.Clear();
            if (_properties.DataSource is IEnumerable entries)
            {
                // Each entry is listed as its ToString() text. DevExpress shows the DisplayMember
                // field in the box and the lookup columns in the list.
                foreach (var entry in entries) Items.Add(entry);
            }
            EndUpdate();
            MaxDropDownItems = Math.Max(1, _properties.DropDownRows);
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            _properties.RaisePopup(this);
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            _properties.RaiseClosed(this, PopupCloseMode.Normal);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            _properties.RaiseEditValueChanged(this, e);
            EditValueChanged?.Invoke(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _popupWindow?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A ProgressBar with an EditValue (the position).</summary>
    public class ProgressBarControl : ProgressBar, BaseControl
    {
        private readonly ControlTips _tips;
        private readonly RepositoryItemProgressBar _properties = new RepositoryItemProgressBar();

        public ProgressBarControl()
        {
            _tips = new ControlTips(this);
            _properties.Attach(this);
        }

        public RepositoryItemProgressBar Properties { get { return _properties; } }
        public UserLookAndFeel LookAndFeel { get { return _properties.LookAndFeel; } }
        public string ToolTip { get { return _tips.ToolTip; } set { _tips.ToolTip = value; } }
        public SuperToolTip SuperTip { get { return _tips.SuperTip; } set { _tips.SuperTip = value; } }
        public ToolTipController ToolTipController { get { return _tips.Controller; } set { _tips.Controller = value; } }
        public int Position { get { return Value; } set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); } }
        public object EditValue
        {
            get { return Value; }
            set { Position = Convert.ToInt32(value ?? 0); }
        }
    }

    /// <summary>A TrackBar with an EditValue (the value).</summary>
    public class TrackBarControl : TrackBar, BaseControl
    {
        private readonly ControlTips _tips;
        private readonly RepositoryItemTrackBar _properties = new RepositoryItemTrackBar();

        public TrackBarControl()
        {
            _tips = new ControlTips(this);
            _properties.Attach(this);
            // Subscribed rather than overriding OnValueChanged: Mono's TrackBar raises ValueChanged without calling it.
            ValueChanged += (sender, e) =>
            {
                _properties.RaiseEditValueChanged(this, e);
                EditValueChanged?.Invoke(this, e);
            };
        }

        public RepositoryItemTrackBar Properties { get { return _properties; } }
        public UserLookAndFeel LookAndFeel { get { return _properties.LookAndFeel; } }
        public string ToolTip { get { return _tips.ToolTip; } set { _tips.ToolTip = value; } }
        public SuperToolTip SuperTip { get { return _tips.SuperTip; } set { _tips.SuperTip = value; } }
        public ToolTipController ToolTipController { get { return _tips.Controller; } set { _tips.Controller = value; } }
        public event EventHandler EditValueChanged;
        public object EditValue
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, Convert.ToInt32(value ?? 0))); }
        }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>Puts a property in a category of the DevExpress designer; the WinForms category here.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public class DXCategoryAttribute : CategoryAttribute
    {
        public DXCategoryAttribute(string category) : base(category) { }
    }

    /// <summary>A toggle switch: a check box whose caption is Properties.OnText or OffText; IsOn is its state.</summary>
    public class ToggleSwitch : CheckEdit
    {
        public ToggleSwitch()
        {
            Appearance = System.Windows.Forms.Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            Properties.TextsChanged += (s, e) => UpdateCaption();
            UpdateCaption();
        }

        internal override RepositoryItemCheckEdit CreateProperties() { return new RepositoryItemToggleSwitch(); }
        public override string EditorTypeName { get { return "ToggleSwitch"; } }
        public new RepositoryItemToggleSwitch Properties { get { return (RepositoryItemToggleSwitch)base.Properties; } }
        public bool AutoSizeInLayoutControl { get; set; }

        public event EventHandler Toggled;

        public bool IsOn
        {
            get { return Checked; }
            set { Checked = value; }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            UpdateCaption();
            Toggled?.Invoke(this, EventArgs.Empty);
        }

        private void UpdateCaption()
        {
            if (Properties.ShowText) Text = IsOn ? Properties.OnText : Properties.OffText;
        }
    }

    /// <summary>A button editor whose drop button opens Properties.PopupControl in a popup window.</summary>
    public class PopupContainerEdit : ButtonEdit
    {
        private PopupBaseForm _popup;

        public PopupContainerEdit()
        {
            Properties.TextEditStyle = TextEditStyles.Standard;
            if (Properties.Buttons.Count == 1) Properties.Buttons[0].Kind = ButtonPredefines.Combo;
        }

        internal override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemPopupContainerEdit(); }
        public override string EditorTypeName { get { return "PopupContainerEdit"; } }
        public new RepositoryItemPopupContainerEdit Properties { get { return base.Properties as RepositoryItemPopupContainerEdit; } }

        public event ClosedEventHandler Closed;

        protected virtual PopupBaseForm CreatePopupForm() { return new PopupContainerForm(this); }

        public void ShowPopup()
        {
            if (_popup == null || _popup.IsDisposed) _popup = CreatePopupForm();
            if (_popup is PopupContainerForm container) container.Prepare();
            _popup.Location = PointToScreen(new Point(0, Height));
            _popup.Show(FindForm());
        }

        public void ClosePopup()
        {
            if (_popup == null || !_popup.Visible) return;
            _popup.Hide();
            Closed?.Invoke(this, new ClosedEventArgs(PopupCloseMode.Normal));
        }

        internal override void OnEditorButtonClick(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown) ShowPopup();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _popup?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A control that a find panel filters.</summary>
    internal interface IFindFilterTarget
    {
        void ApplyFindFilter(string text);
    }

    /// <summary>What a find panel offers its owner control.</summary>
    public interface IFindPanel
    {
        string FindText { get; set; }
        void ApplyFindFilter();
        void ClearFilter();
    }

    /// <summary>
    /// The find panel of a list control: a search box (MRUEdit) in a layout control. Enter in the box
    /// calls teFind_KeyDownCore; by default that applies the text as find filter of the owner.
    /// </summary>
    public class FindControl : XtraUserControl, IFindPanel
    {
        protected DevExpress.XtraLayout.LayoutControl findLayoutControl;
        protected DevExpress.XtraLayout.LayoutControlGroup lcGroupMain;
        protected DevExpress.XtraLayout.LayoutControlItem lciFind;
        private readonly MRUEdit _findEdit;

        public FindControl(Control owner, object properties)
        {
            Client = owner;
            _findEdit = new MRUEdit() { Name = "teFind", Dock = DockStyle.Fill };
            if (properties is IEnumerable items && !(properties is string))
            {
                foreach (var item in items) _findEdit.Properties.Items.Add(item);
            }
            _findEdit.KeyDown += (s, e) => teFind_KeyDownCore(s, e);
            findLayoutControl = new DevExpress.XtraLayout.LayoutControl() { Dock = DockStyle.Fill, Name = "findLayoutControl" };
            lcGroupMain = findLayoutControl.Root;
            lciFind = lcGroupMain.AddItem();
            lciFind.Control = _findEdit;
            lciFind.TextVisible = false;
            Controls.Add(findLayoutControl);
            Height = _findEdit.PreferredHeight + 8;
            Dock = DockStyle.Top;
        }

        /// <summary>The control the panel searches in.</summary>
        public Control Client { get; }
        public MRUEdit FindEdit { get { return _findEdit; } }

        public string FindText
        {
            get { return _findEdit.Text; }
            set { _findEdit.Text = value; }
        }

        /// <summary>The search history, to hand to the next panel.</summary>
        public object SaveProperties()
        {
            var items = new List<object>();
            foreach (var item in _findEdit.Properties.Items) items.Add(item);
            return items;
        }

        protected virtual void teFind_KeyDownCore(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) ApplyFindFilter();
        }

        public virtual void ApplyFindFilter()
        {
            (Client as IFindFilterTarget)?.ApplyFindFilter(FindText);
        }

        public virtual void ClearFilter()
        {
            FindText = string.Empty;
            (Client as IFindFilterTarget)?.ApplyFindFilter(null);
        }
    }
}

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>The drop-down window of an editor; its width is the list's width.</summary>
    public class PopupBaseForm : Form
    {
        public PopupBaseForm(Control ownerEdit)
        {
            OwnerEdit = ownerEdit;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            if (ownerEdit is ComboBox combo) Width = combo.DropDownWidth;
        }

        public Control OwnerEdit { get; }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (OwnerEdit is ComboBox combo && Width > 0) combo.DropDownWidth = Width;
        }
    }

    public class PopupLookUpEditForm : PopupBaseForm
    {
        public PopupLookUpEditForm(LookUpEdit ownerEdit) : base(ownerEdit) { }
    }

    public class PopupContainerFormViewInfo
    {
        public bool ShowSizeBar { get; set; } = true;
    }

    /// <summary>
    /// The popup of a PopupContainerEdit: it shows the edit's PopupControl, with an OK and/or a close
    /// button below it; OK and close hide the popup.
    /// </summary>
    public class PopupContainerForm : PopupBaseForm
    {
        protected bool fShowOkButton;
        protected BlobCloseButtonStyle fCloseButtonStyle = BlobCloseButtonStyle.Glyph;
        private readonly FlowLayoutPanel _buttons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };

        public PopupContainerForm(PopupContainerEdit ownerEdit) : base(ownerEdit)
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            StartPosition = FormStartPosition.Manual;
            Controls.Add(_buttons);
            Deactivate += (s, e) => Close(PopupCloseMode.Normal);
        }

        public new PopupContainerEdit OwnerEdit { get { return (PopupContainerEdit)base.OwnerEdit; } }
        public bool AllowSizing { get; set; } = true;
        public PopupContainerFormViewInfo ViewInfo { get; } = new PopupContainerFormViewInfo();

        protected virtual void SetupButtons()
        {
            var props = OwnerEdit?.Properties;
            fCloseButtonStyle = props != null && props.ShowPopupCloseButton ? BlobCloseButtonStyle.Glyph : BlobCloseButtonStyle.None;
            AllowSizing = props == null || props.PopupSizeable;
        }

        internal void Prepare()
        {
            SetupButtons();
            FormBorderStyle = AllowSizing && ViewInfo.ShowSizeBar ? FormBorderStyle.SizableToolWindow : FormBorderStyle.FixedSingle;
            _buttons.Controls.Clear();
            if (fShowOkButton) _buttons.Controls.Add(MakeButton("OK", DialogResult.OK));
            if (fCloseButtonStyle != BlobCloseButtonStyle.None) _buttons.Controls.Add(MakeButton(fCloseButtonStyle == BlobCloseButtonStyle.Caption ? "Close" : "x", DialogResult.Cancel));
            var content = OwnerEdit?.Properties?.PopupControl;
            if (content != null && content.Parent != this)
            {
                content.Dock = DockStyle.Fill;
                Controls.Add(content);
                content.BringToFront();
                ClientSize = new Size(Math.Max(content.Width, OwnerEdit.Width), content.Height + _buttons.PreferredSize.Height);
            }
        }

        private Button MakeButton(string text, DialogResult result)
        {
            var button = new Button() { Text = text, AutoSize = true };
            button.Click += (s, e) => Close(result == DialogResult.OK ? PopupCloseMode.Normal : PopupCloseMode.Cancel);
            return button;
        }

        private void Close(PopupCloseMode mode)
        {
            if (Visible) OwnerEdit?.ClosePopup();
        }
    }
}
