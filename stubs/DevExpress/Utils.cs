// Stand-in for DevExpress WinForms (DevExpress.Utils and DevExpress.Data): only the types and
// members the suite's files use, built on System.Windows.Forms and System.Drawing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }
    public enum ToolTipAnchor { Default, Cursor, Object }
    public enum ToolTipLocation { Default, BottomLeft, BottomCenter, BottomRight, TopLeft, TopCenter, TopRight, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, Fixed }
    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>Text layout settings of an appearance; they only style.</summary>
    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }
        public VertAlignment VAlignment { get; set; }
        public HorzAlignment HAlignment { get; set; }
        public Trimming Trimming { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>Colours and font of an element. When it belongs to a control, colours and font go to that control.</summary>
    public class AppearanceObject
    {
        private readonly Control _owner;
        private Color _backColor = Color.Empty;
        private Color _foreColor = Color.Empty;
        private Font _font;

        public AppearanceObject() { }
        public AppearanceObject(Control owner) { _owner = owner; }

        public Color BackColor
        {
            get { return _backColor; }
            set
            {
                _backColor = value;
                Options.UseBackColor = true;
                if (_owner != null && !value.IsEmpty)
                {
                    try { _owner.BackColor = value; } catch (ArgumentException) { /* the control takes no transparent colour */ }
                }
            }
        }
        public Color BorderColor { get; set; }
        public Color ForeColor
        {
            get { return _foreColor; }
            set
            {
                _foreColor = value;
                Options.UseForeColor = true;
                if (_owner != null && !value.IsEmpty) _owner.ForeColor = value;
            }
        }
        public Font Font
        {
            get { return _font ?? _owner?.Font ?? Control.DefaultFont; }
            set
            {
                _font = value;
                Options.UseFont = true;
                if (_owner != null && value != null) _owner.Font = value;
            }
        }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Image Image { get; set; }
        public void Assign(AppearanceObject source)
        {
            if (source == null) return;
            if (!source.BackColor.IsEmpty) BackColor = source.BackColor;
            if (!source.ForeColor.IsEmpty) ForeColor = source.ForeColor;
            if (source._font != null) Font = source._font;
        }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    /// <summary>Appearances of a control's states; only the normal one reaches the control.</summary>
    public class AppearanceObjectEx : AppearanceObject
    {
        public AppearanceObjectEx() { }
        public AppearanceObjectEx(Control owner) : base(owner) { }
    }

    /// <summary>A named list of images of one size.</summary>
    public class ImageCollection : Component
    {
        private readonly ImageList _list = new ImageList() { ColorDepth = ColorDepth.Depth32Bit };

        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }

        public Size ImageSize
        {
            get { return _list.ImageSize; }
            set { _list.ImageSize = value; }
        }
        public ImageList.ImageCollection Images { get { return _list.Images; } }
        public ImageList ImageList { get { return _list; } }
        public void AddImage(Image image) { _list.Images.Add(image); }
        public void AddImage(Image image, string key) { _list.Images.Add(key, image); }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing)
        {
            if (disposing) _list.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A keyboard shortcut of an editor button.</summary>
    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
        public static KeyShortcut Empty { get; } = new KeyShortcut(Keys.None);
    }

    /// <summary>Bitmap helpers used for transparency.</summary>
    public static class BitmapCreator
    {
        /// <summary>A new transparent bitmap of the source's size.</summary>
        public static Bitmap CreateClearBitmap(Image source, int maxSize)
        {
            Size size = source.Size;
            if (maxSize > 0 && Math.Max(size.Width, size.Height) > maxSize)
            {
                double scale = (double)maxSize / Math.Max(size.Width, size.Height);
                size = new Size(Math.Max(1, (int)(size.Width * scale)), Math.Max(1, (int)(size.Height * scale)));
            }
            var bmp = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb);
            using (var g = Graphics.FromImage(bmp)) g.Clear(Color.Transparent);
            return bmp;
        }

        /// <summary>Attributes that draw an image with the given transparency (0..255).</summary>
        public static ImageAttributes CreateTransparencyAttributes(int transparency)
        {
            var matrix = new ColorMatrix { Matrix33 = (255 - Math.Max(0, Math.Min(255, transparency))) / 255f };
            var attributes = new ImageAttributes();
            attributes.SetColorMatrix(matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
            return attributes;
        }

        /// <summary>Draws the source onto the target with the attributes.</summary>
        public static void TransformBitmap(Image source, Bitmap target, ImageAttributes attributes)
        {
            using (var g = Graphics.FromImage(target))
            {
                g.DrawImage(source, new Rectangle(Point.Empty, target.Size), 0, 0, source.Width, source.Height, GraphicsUnit.Pixel, attributes);
            }
        }
    }

    public class HyperlinkClickEventArgs : EventArgs
    {
        public string Link { get; set; }
        public string Text { get; set; }
        public MouseEventArgs MouseArgs { get; set; }
    }
    public delegate void HyperlinkClickEventHandler(object sender, HyperlinkClickEventArgs e);

    /// <summary>Strips the HTML-like markup of captions and tool tips (&lt;b&gt;, &lt;br&gt;, &lt;color=..&gt;, &lt;href=..&gt;, &lt;a href=..&gt;...).</summary>
    internal static class HtmlText
    {
        private static readonly Regex Break = new Regex(@"<br\s*/?>", RegexOptions.IgnoreCase);
        private static readonly Regex Tag = new Regex(@"</?(b|i|u|s|r|color|backcolor|size|font|href|a|image|sub|sup|nbsp)(\s*=[^>]*|\s+[^>]*)?/?>", RegexOptions.IgnoreCase);
        private static readonly Regex Href = new Regex(@"<(?:href\s*=\s*|a\s+href\s*=\s*)[""']?([^""'>]*)[""']?\s*>(.*?)</(?:href|a)>", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        public static string Strip(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            return Tag.Replace(Break.Replace(text, Environment.NewLine), string.Empty).Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&");
        }

        /// <summary>The targets and texts of the links in a marked-up text.</summary>
        public static List<KeyValuePair<string, string>> Links(string text)
        {
            var links = new List<KeyValuePair<string, string>>();
            if (!string.IsNullOrEmpty(text))
            {
                foreach (Match m in Href.Matches(text)) links.Add(new KeyValuePair<string, string>(m.Groups[1].Value, Strip(m.Groups[2].Value)));
            }
            return links;
        }
    }

    public class ToolTipItemImageOptions
    {
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    /// <summary>One line of a SuperToolTip.</summary>
    public class BaseToolTipItem
    {
        public virtual string Text { get; set; }
        public Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public ToolTipItemImageOptions ImageOptions { get; } = new ToolTipItemImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AllowHtmlText { get; set; }
        public int LeftIndent { get; set; }
    }
    public class ToolTipItem : BaseToolTipItem { }
    public class ToolTipTitleItem : ToolTipItem { }
    public class ToolTipSeparatorItem : BaseToolTipItem { }

    public class ToolTipItemCollection : CollectionBase
    {
        public BaseToolTipItem this[int index] { get { return (BaseToolTipItem)List[index]; } }
        public int Add(BaseToolTipItem item) { return List.Add(item); }
        public ToolTipTitleItem AddTitle(string text)
        {
            var item = new ToolTipTitleItem() { Text = text };
            List.Add(item);
            return item;
        }
        public ToolTipSeparatorItem AddSeparator()
        {
            var item = new ToolTipSeparatorItem();
            List.Add(item);
            return item;
        }
        public ToolTipItem Add(string text)
        {
            var item = new ToolTipItem() { Text = text };
            List.Add(item);
            return item;
        }
        public bool Contains(BaseToolTipItem item) { return List.Contains(item); }
        public void Remove(BaseToolTipItem item) { List.Remove(item); }
    }

    /// <summary>A tool tip made of title, text and separator lines.</summary>
    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
        public DefaultBoolean AllowHtmlText { get; set; }
        public bool FixedTooltipWidth { get; set; }
        public int MaxWidth { get; set; }
        public int DistanceBetweenItems { get; set; } = 12;
        public Padding Padding { get; set; }

        /// <summary>The lines as plain text, markup stripped; separators become empty lines.</summary>
        internal string ToPlainText()
        {
            var lines = new List<string>();
            foreach (BaseToolTipItem item in Items)
            {
                lines.Add(item is ToolTipSeparatorItem ? string.Empty : HtmlText.Strip(item.Text) ?? string.Empty);
            }
            return string.Join(Environment.NewLine, lines);
        }

        /// <summary>The first link in the lines, if any.</summary>
        internal string FirstLink()
        {
            foreach (BaseToolTipItem item in Items)
            {
                var links = HtmlText.Links(item.Text);
                if (links.Count > 0) return links[0].Key;
            }
            return null;
        }
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipType ToolTipType { get; set; }
    }

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public Control SelectedControl { get; set; }
        public string ToolTip { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ToolTipType ToolTipType { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public bool AllowHtmlText { get; set; }
        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }
        public bool Show { get; set; } = true;
    }

    public class ToolTipControllerCalcSizeEventArgs : EventArgs
    {
        public ToolTipControllerCalcSizeEventArgs(ToolTipControllerShowEventArgs showInfo, Size size)
        {
            ShowInfo = showInfo;
            Size = size;
        }
        public ToolTipControllerShowEventArgs ShowInfo { get; }
        public Size Size { get; set; }
        public Point Position { get; set; }
    }
    public delegate void ToolTipControllerCalcSizeEventHandler(object sender, ToolTipControllerCalcSizeEventArgs e);

    /// <summary>
    /// Shows tool tips and SuperToolTips of controls through a WinForms ToolTip; markup is stripped,
    /// and a click on a control whose tip holds a link raises HyperlinkClick.
    /// </summary>
    public class ToolTipController : Component
    {
        private static ToolTipController _default;
        private readonly ToolTip _tip = new ToolTip();
        private readonly Dictionary<Control, SuperToolTip> _superTips = new Dictionary<Control, SuperToolTip>();

        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }

        public static ToolTipController DefaultController
        {
            get { return _default ?? (_default = new ToolTipController()); }
        }

        public ToolTipType ToolTipType { get; set; }
        /// <summary>
        /// KeepWhileHovered, Rounded, ShowBeak, ToolTipAnchor and ToolTipLocation are stored in
        /// this stub but never read, so the WinForms tip keeps its own shape and placement;
        /// DevExpress shapes and places its tips by these settings.
        /// </summary>
        public bool KeepWhileHovered { get; set; }
        public bool AllowHtmlText { get; set; }
        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }
        public int InitialDelay { get { return _tip.InitialDelay; } set { _tip.InitialDelay = value; } }
        public int ReshowDelay { get { return _tip.ReshowDelay; } set { _tip.ReshowDelay = value; } }
        public int AutoPopDelay { get { return _tip.AutoPopDelay; } set { _tip.AutoPopDelay = value; } }
        public ToolTipAnchor ToolTipAnchor { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public event HyperlinkClickEventHandler HyperlinkClick;
        public event ToolTipControllerCalcSizeEventHandler CalcSize;

        public void SetToolTip(Control control, string text)
        {
            if (control == null) return;
            _tip.SetToolTip(control, HtmlText.Strip(text) ?? string.Empty);
        }

        public string GetToolTip(Control control) { return control == null ? null : _tip.GetToolTip(control); }

        public void SetSuperTip(Control control, SuperToolTip superTip)
        {
            if (control == null) return;
            if (!_superTips.ContainsKey(control))
            {
                control.Click += OnControlClick;
                control.MouseEnter += OnControlMouseEnter;
            }
            _superTips[control] = superTip;
            _tip.SetToolTip(control, superTip?.ToPlainText() ?? string.Empty);
        }

        public SuperToolTip GetSuperTip(Control control)
        {
            return control != null && _superTips.TryGetValue(control, out var tip) ? tip : null;
        }

        /// <summary>
        /// The control argument is ignored in this stub, so the title applies to every tip of this
        /// controller; DevExpress keeps a separate title for each control.
        /// </summary>
        public void SetTitle(Control control, string title) { _tip.ToolTipTitle = title ?? string.Empty; }

        public void ShowHint(ToolTipControllerShowEventArgs args)
        {
            ShowHint(args, Cursor.Position);
        }

        /// <summary>Shows the tip of the arguments at a screen point, over SelectedControl or the active form.</summary>
        public void ShowHint(ToolTipControllerShowEventArgs args, Point screenLocation)
        {
            if (args == null) return;
            var owner = args.SelectedControl ?? Form.ActiveForm;
            if (owner == null) return;
            string text = args.SuperTip != null ? args.SuperTip.ToPlainText() : HtmlText.Strip(args.ToolTip);
            // A Size or Position that a handler sets is ignored in this stub; the tip is always
            // shown 12 pixels right of and 16 pixels below the point. DevExpress lays the tip out
            // with the values the handler returns.
            CalcSize?.Invoke(this, new ToolTipControllerCalcSizeEventArgs(args, Size.Empty));
            var location = owner.PointToClient(screenLocation);
            _tip.Show(text ?? string.Empty, owner, location.X + 12, location.Y + 16);
            _hintOwner = owner;
        }

        private Control _hintOwner;

        public void ShowHint(string text, Point screenLocation)
        {
            var owner = Form.ActiveForm;
            if (owner != null) _tip.Show(HtmlText.Strip(text) ?? string.Empty, owner, owner.PointToClient(screenLocation));
        }

        public void HideHint()
        {
            if (_hintOwner != null && !_hintOwner.IsDisposed) _tip.Hide(_hintOwner);
            foreach (var control in new List<Control>(_superTips.Keys)) _tip.Hide(control);
            var owner = Form.ActiveForm;
            if (owner != null) _tip.Hide(owner);
        }

        /// <summary>Lines added to a SuperToolTip after it was set show too.</summary>
        private void OnControlMouseEnter(object sender, EventArgs e)
        {
            var control = sender as Control;
            var tip = GetSuperTip(control);
            if (tip != null) _tip.SetToolTip(control, tip.ToPlainText());
        }

        /// <summary>
        /// In this stub HyperlinkClick is raised by a click on the control itself, and it carries
        /// the first link of the control's SuperToolTip. DevExpress raises it only when a link
        /// inside the shown tip is clicked.
        /// </summary>
        private void OnControlClick(object sender, EventArgs e)
        {
            var control = sender as Control;
            var link = GetSuperTip(control)?.FirstLink();
            if (!string.IsNullOrEmpty(link)) HyperlinkClick?.Invoke(this, new HyperlinkClickEventArgs() { Link = link });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var control in _superTips.Keys)
                {
                    control.Click -= OnControlClick;
                    control.MouseEnter -= OnControlMouseEnter;
                }
                _superTips.Clear();
                _tip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>Marks a property as browsable in DevExpress designers; no effect here.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public class DXBrowsableAttribute : Attribute
    {
        public DXBrowsableAttribute(bool browsable) { Browsable = browsable; }
        public bool Browsable { get; }
    }
}

namespace DevExpress.Utils.Win
{
    /// <summary>A control that opens a popup window.</summary>
    public interface IPopupControl
    {
        Form PopupWindow { get; }
    }
}

namespace DevExpress.Utils.Serializing
{
    /// <summary>Marks a property as saved with layouts; no effect here.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class XtraSerializablePropertyAttribute : Attribute
    {
        public XtraSerializablePropertyAttribute() { }
        public XtraSerializablePropertyAttribute(int order) { }
    }
}

namespace DevExpress.Data.Mask
{
    /// <summary>The numeric input mask: only digits (and sign and separators) may be typed.</summary>
    public class NumericMaskManager
    {
    }
}
