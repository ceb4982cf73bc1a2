// Stand-in for DevExpress WinForms (DevExpress.Utils.Drawing, DevExpress.XtraEditors.ViewInfo,
// .Drawing and .Registrator): view infos, painters and editor registration, drawn with
// System.Windows.Forms renderers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.Utils.Drawing
{
    /// <summary>Wraps the Graphics a painter draws on.</summary>
    public class GraphicsCache : IDisposable
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public GraphicsCache(PaintEventArgs e) : this(e.Graphics) { }
        public Graphics Graphics { get; private set; }
        public void FillRectangle(Color color, Rectangle rect)
        {
            using (var brush = new SolidBrush(color)) Graphics.FillRectangle(brush, rect);
        }
        /// <summary>
        /// Dispose here only drops the Graphics reference, unlike DevExpress's GraphicsCache, which
        /// also releases the pens and brushes it caches.
        /// </summary>
        public void Dispose() { Graphics = null; }
    }

    public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }

    /// <summary>What a painter draws: bounds, state, appearance and the cache to draw with.</summary>
    public class ObjectInfoArgs
    {
        public ObjectInfoArgs() { }
        public ObjectInfoArgs(GraphicsCache cache) { Cache = cache; }
        public GraphicsCache Cache { get; set; }
        public Graphics Graphics { get { return Cache?.Graphics; } }
        public Rectangle Bounds { get; set; }
        public ObjectState State { get; set; }
        public AppearanceObject Appearance { get; set; } = new AppearanceObject();
    }

    /// <summary>Draws one kind of element.</summary>
    public class ObjectPainter
    {
        /// <summary>
        /// This stub draws nothing, unlike DevExpress painters, which render the element from these
        /// arguments.
        /// </summary>
        public virtual void DrawObject(ObjectInfoArgs e) { }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>Layout of an editor inside its bounds.</summary>
    public class BaseEditViewInfo
    {
        public BaseEditViewInfo(RepositoryItem item) { Item = item; }
        public RepositoryItem Item { get; }
        public Rectangle Bounds { get; set; }
        public object EditValue { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// This stub computes no layout, unlike DevExpress, where this fills the editor's element
        /// rectangles from Bounds.
        /// </summary>
        public virtual void CalcViewInfo(Graphics g) { }
    }

    /// <summary>Splits the bounds into the text part and one rectangle per visible button (at the right).</summary>
    public class ButtonEditViewInfo : BaseEditViewInfo
    {
        public ButtonEditViewInfo(RepositoryItem item) : base(item) { }
        public new RepositoryItemButtonEdit Item { get { return base.Item as RepositoryItemButtonEdit; } }
        public List<KeyValuePair<EditorButton, Rectangle>> ButtonsInfo { get; } = new List<KeyValuePair<EditorButton, Rectangle>>();
        public Rectangle ClientRect { get; private set; }

        public override void CalcViewInfo(Graphics g)
        {
            ButtonsInfo.Clear();
            var rect = Bounds;
            var item = Item;
            if (item == null) { ClientRect = rect; return; }
            bool hideText = item.TextEditStyle == TextEditStyles.HideTextEditor;
            var visible = new List<EditorButton>();
            foreach (EditorButton b in item.Buttons) if (b.Visible) visible.Add(b);
            int right = rect.Right;
            for (int i = visible.Count - 1; i >= 0; i--)
            {
                int width = hideText && visible.Count == 1 ? rect.Width : visible[i].Width > 0 ? visible[i].Width : Math.Min(rect.Width, Math.Max(rect.Height, 18));
                var buttonRect = new Rectangle(right - width, rect.Top, width, rect.Height);
                ButtonsInfo.Insert(0, new KeyValuePair<EditorButton, Rectangle>(visible[i], buttonRect));
                right -= width;
            }
            ClientRect = hideText ? Rectangle.Empty : new Rectangle(rect.Left, rect.Top, Math.Max(0, right - rect.Left), rect.Height);
        }
    }

    /// <summary>Layout of a popup container editor: its text and drop button.</summary>
    public class PopupContainerEditViewInfo : ButtonEditViewInfo
    {
        public PopupContainerEditViewInfo(RepositoryItem item) : base(item) { }
    }

    /// <summary>The parts of a check box or toggle switch: glyph, caption and their rectangles.</summary>
    public class CheckObjectInfoArgs : ObjectInfoArgs
    {
        public Rectangle GlyphRect { get; set; }
        public Rectangle CaptionRect { get; set; }
        public string Caption { get; set; }
        public CheckState CheckState { get; set; }
    }

    public class ToggleObjectInfoArgs : CheckObjectInfoArgs
    {
        public Rectangle SwitchRect { get; set; }
        public bool IsOn { get { return CheckState == CheckState.Checked; } }
    }

    public class BaseCheckEditViewInfo : BaseEditViewInfo
    {
        public BaseCheckEditViewInfo(RepositoryItem item) : base(item) { CheckInfo = CreateCheckInfo(); }
        public CheckObjectInfoArgs CheckInfo { get; }
        protected virtual CheckObjectInfoArgs CreateCheckInfo() { return new CheckObjectInfoArgs(); }
    }

    /// <summary>A switch (the track, with the thumb at the left when off and at the right when on) and its caption.</summary>
    public class ToggleSwitchViewInfo : BaseCheckEditViewInfo
    {
        public ToggleSwitchViewInfo(RepositoryItem item) : base(item) { }
        protected override CheckObjectInfoArgs CreateCheckInfo() { return new ToggleObjectInfoArgs(); }

        public override void CalcViewInfo(Graphics g)
        {
            var info = (ToggleObjectInfoArgs)CheckInfo;
            var rect = Bounds;
            int switchWidth = Math.Min(rect.Width, Math.Max(40, rect.Height * 2));
            bool centered = (Item as RepositoryItemCheckEdit)?.GlyphAlignment == HorzAlignment.Center;
            int left = centered ? rect.Left + (rect.Width - switchWidth) / 2 : rect.Left;
            info.SwitchRect = new Rectangle(left, rect.Top, switchWidth, rect.Height);
            int thumb = switchWidth / 2;
            info.GlyphRect = info.IsOn ? new Rectangle(info.SwitchRect.Right - thumb, rect.Top, thumb, rect.Height) : new Rectangle(info.SwitchRect.Left, rect.Top, thumb, rect.Height);
            info.CaptionRect = centered ? Rectangle.Empty : new Rectangle(info.SwitchRect.Right + 4, rect.Top, Math.Max(0, rect.Right - info.SwitchRect.Right - 4), rect.Height);
            var toggle = Item as RepositoryItemToggleSwitch;
            info.Caption = toggle == null || !toggle.ShowText ? null : info.IsOn ? toggle.OnText : toggle.OffText;
            info.Bounds = rect;
        }
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    /// <summary>The view info and the cache a painter draws an editor with.</summary>
    public class ControlGraphicsInfoArgs : ObjectInfoArgs
    {
        public ControlGraphicsInfoArgs(BaseEditViewInfo viewInfo, GraphicsCache cache, Rectangle bounds) : base(cache)
        {
            ViewInfo = viewInfo;
            Bounds = bounds;
        }
        public BaseEditViewInfo ViewInfo { get; }
    }

    public class BaseEditPainter
    {
        public virtual void Draw(ControlGraphicsInfoArgs info)
        {
            DrawContent(info);
        }
        /// <summary>
        /// This stub draws nothing here, so an editor without a derived painter stays blank, unlike
        /// DevExpress, which draws the editor's content.
        /// </summary>
        protected virtual void DrawContent(ControlGraphicsInfoArgs info) { }
    }

    /// <summary>Draws the buttons of a button editor as push buttons, with image or caption.</summary>
    public class ButtonEditPainter : BaseEditPainter
    {
        protected override void DrawContent(ControlGraphicsInfoArgs info)
        {
            var vi = info.ViewInfo as ButtonEditViewInfo;
            var g = info.Graphics;
            if (vi == null || g == null) return;
            if (vi.ClientRect.Width > 0)
            {
                TextRenderer.DrawText(g, Convert.ToString(vi.EditValue), vi.Appearance.Font, vi.ClientRect, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            foreach (var pair in vi.ButtonsInfo)
            {
                var button = pair.Key;
                var rect = pair.Value;
                ButtonRenderer.DrawButton(g, rect, button.Enabled ? PushButtonState.Normal : PushButtonState.Disabled);
                var image = button.Image;
                if (image != null)
                {
                    var size = new Size(Math.Min(image.Width, rect.Width - 2), Math.Min(image.Height, rect.Height - 2));
                    g.DrawImage(image, new Rectangle(rect.Left + (rect.Width - size.Width) / 2, rect.Top + (rect.Height - size.Height) / 2, size.Width, size.Height));
                }
                else
                {
                    TextRenderer.DrawText(g, button.DisplayText, vi.Appearance.Font, rect, button.Enabled ? SystemColors.ControlText : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
        }
    }

    /// <summary>Draws a toggle switch: the track, the thumb and the caption (On/Off text).</summary>
    public class ToggleSwitchPainter : BaseEditPainter
    {
        protected override void DrawContent(ControlGraphicsInfoArgs info)
        {
            var vi = info.ViewInfo as BaseCheckEditViewInfo;
            var g = info.Graphics;
            if (vi == null || g == null) return;
            var check = vi.CheckInfo as ToggleObjectInfoArgs;
            if (check == null) return;
            using (var track = new SolidBrush(check.IsOn ? SystemColors.Highlight : SystemColors.ControlDark))
            using (var thumb = new SolidBrush(SystemColors.Window))
            {
                g.FillRectangle(track, check.SwitchRect);
                g.FillRectangle(thumb, Rectangle.Inflate(check.GlyphRect, -2, -2));
            }
            var color = check.Appearance.ForeColor.IsEmpty ? SystemColors.ControlText : check.Appearance.ForeColor;
            var flags = TextFormatFlags.VerticalCenter | (check.Appearance.TextOptions.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left);
            if (!check.CaptionRect.IsEmpty)
            {
                TextRenderer.DrawText(g, check.Caption, check.Appearance.Font, check.CaptionRect, color, flags);
            }
        }
    }
}

namespace DevExpress.XtraEditors.Registrator
{
    /// <summary>Marks a repository item class as a custom editor; the argument names its register method.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItemAttribute : Attribute
    {
        public UserRepositoryItemAttribute(string registerMethodName) { RegisterMethodName = registerMethodName; }
        public string RegisterMethodName { get; }
    }

    /// <summary>An editor kind: its name, control, repository item, view info and painter types.</summary>
    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, Drawing.BaseEditPainter painter, bool designTimeVisible)
            : this(name, editorType, propertiesType, viewInfoType, painter, designTimeVisible, null) { }

        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, Drawing.BaseEditPainter painter, bool designTimeVisible, Image image)
        {
            Name = name;
            EditorType = editorType;
            PropertiesType = propertiesType;
            ViewInfoType = viewInfoType;
            Painter = painter;
            DesignTimeVisible = designTimeVisible;
            Image = image;
        }

        public string Name { get; }
        public Type EditorType { get; }
        public Type PropertiesType { get; }
        public Type ViewInfoType { get; }
        public Drawing.BaseEditPainter Painter { get; }
        public bool DesignTimeVisible { get; }
        public Image Image { get; }

        public RepositoryItem CreateRepositoryItem() { return (RepositoryItem)Activator.CreateInstance(PropertiesType); }
    }

    /// <summary>The registered editors by name; adding a name again replaces it.</summary>
    public class EditorClassInfoCollection
    {
        private readonly Dictionary<string, EditorClassInfo> _items = new Dictionary<string, EditorClassInfo>(StringComparer.Ordinal);
        public void Add(EditorClassInfo info) { lock (_items) _items[info.Name] = info; }
        public EditorClassInfo this[string name]
        {
            get { lock (_items) return name != null && _items.TryGetValue(name, out var info) ? info : null; }
        }
        public bool Contains(string name) { return this[name] != null; }
        public int Count { get { lock (_items) return _items.Count; } }
    }

    public class EditorRegistrationInfo
    {
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();
        public EditorClassInfoCollection Editors { get; } = new EditorClassInfoCollection();

        internal static RepositoryItem CreateRepositoryItem(string editorTypeName)
        {
            var info = Default.Editors[editorTypeName];
            return info?.PropertiesType == null ? null : info.CreateRepositoryItem();
        }

        internal static BaseEditViewInfo CreateViewInfo(RepositoryItem item)
        {
            var info = Default.Editors[item.EditorTypeName];
            if (info?.ViewInfoType != null) return (BaseEditViewInfo)Activator.CreateInstance(info.ViewInfoType, item);
            return null;
        }

        internal static Drawing.BaseEditPainter GetPainter(RepositoryItem item)
        {
            return Default.Editors[item.EditorTypeName]?.Painter;
        }
    }
}
