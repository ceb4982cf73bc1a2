// Stand-in for DevExpress WinForms (DevExpress.XtraBars): a bar manager whose bars are ToolStrips
// in the form's bar dock controls; their buttons raise ItemClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags]
    public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            Item = item;
            Link = link;
        }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class HighlightedLinkChangedEventArgs : EventArgs
    {
        public HighlightedLinkChangedEventArgs(BarItemLink link, BarItemLink prevLink)
        {
            Link = link;
            PrevLink = prevLink;
        }
        public BarItemLink Link { get; }
        public BarItemLink PrevLink { get; }
    }
    public delegate void HighlightedLinkChangedEventHandler(object sender, HighlightedLinkChangedEventArgs e);

    /// <summary>One appearance of an item in a bar: the ToolStrip item that shows it.</summary>
    public class BarItemLink
    {
        internal BarItemLink(BarItem item, ToolStripItem stripItem)
        {
            Item = item;
            StripItem = stripItem;
        }
        public BarItem Item { get; }
        internal ToolStripItem StripItem { get; }
    }

    /// <summary>An entry of a bar's layout: which item, and whether a separator goes before it.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public class LinksInfo : CollectionBase
    {
        public LinkPersistInfo this[int index] { get { return (LinkPersistInfo)List[index]; } }
        public int Add(LinkPersistInfo info) { return List.Add(info); }
        public void AddRange(LinkPersistInfo[] infos) { foreach (var i in infos) List.Add(i); }
    }

    public class BarItemImageOptions
    {
        private readonly BarItem _item;
        private int _imageIndex = -1;
        private int _largeImageIndex = -1;
        private Image _image;
        internal BarItemImageOptions(BarItem item) { _item = item; }
        public int ImageIndex { get { return _imageIndex; } set { _imageIndex = value; _item.UpdateLinks(); } }
        public int LargeImageIndex { get { return _largeImageIndex; } set { _largeImageIndex = value; _item.UpdateLinks(); } }
        public Image Image { get { return _image; } set { _image = value; _item.UpdateLinks(); } }
        /// <summary>
        /// LargeImage is stored but never read in this stub, so a large icon comes only from
        /// LargeImageIndex; DevExpress uses this image when large icons are shown.
        /// </summary>
        public Image LargeImage { get; set; }
    }

    /// <summary>A command of a bar manager; each bar showing it has a ToolStrip item for it.</summary>
    public class BarItem : Component
    {
        private string _caption = string.Empty;
        private bool _enabled = true;
        private BarItemVisibility _visibility;
        private SuperToolTip _superTip;
        private readonly List<BarItemLink> _links = new List<BarItemLink>();

        public BarItem() { ImageOptions = new BarItemImageOptions(this); }

        public BarManager Manager { get; internal set; }
        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public BarItemImageOptions ImageOptions { get; }
        public int ImageIndex { get { return ImageOptions.ImageIndex; } set { ImageOptions.ImageIndex = value; } }
        public BarItemLinkAlignment Alignment { get; set; }
        public string Hint { get; set; }
        public string Caption { get { return _caption; } set { _caption = value ?? string.Empty; UpdateLinks(); } }
        public bool Enabled { get { return _enabled; } set { _enabled = value; UpdateLinks(); } }
        public BarItemVisibility Visibility { get { return _visibility; } set { _visibility = value; UpdateLinks(); } }
        public SuperToolTip SuperTip { get { return _superTip; } set { _superTip = value; UpdateLinks(); } }
        public IList<BarItemLink> Links { get { return _links.AsReadOnly(); } }

        public event ItemClickEventHandler ItemClick;

        public void PerformClick()
        {
            var link = _links.Count > 0 ? _links[0] : null;
            OnClick(link);
        }

        internal void OnClick(BarItemLink link)
        {
            if (!_enabled) return;
            var args = new ItemClickEventArgs(this, link);
            ItemClick?.Invoke(this, args);
            Manager?.RaiseItemClick(args);
        }

        internal BarItemLink CreateLink()
        {
            var stripItem = CreateStripItem();
            var link = new BarItemLink(this, stripItem);
            stripItem.Tag = link;
            stripItem.Click += (s, e) => OnClick(link);
            stripItem.MouseEnter += (s, e) => Manager?.SetHighlighted(link);
            stripItem.MouseLeave += (s, e) => Manager?.SetHighlighted(null);
            _links.Add(link);
            UpdateLink(link);
            return link;
        }

        internal void ClearLinks() { _links.Clear(); }

        internal virtual ToolStripItem CreateStripItem() { return new ToolStripButton(); }

        internal void UpdateLinks()
        {
            foreach (var link in _links) UpdateLink(link);
        }

        private void UpdateLink(BarItemLink link)
        {
            var strip = link.StripItem;
            strip.Text = _caption;
            strip.Enabled = _enabled;
            strip.Visible = _visibility == BarItemVisibility.Always || _visibility == BarItemVisibility.OnlyInRuntime;
            strip.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            var image = ImageOptions.Image ?? Manager?.ImageAt(ImageOptions.ImageIndex, ImageOptions.LargeImageIndex);
            strip.Image = image;
            strip.DisplayStyle = image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
            strip.ToolTipText = _superTip != null ? _superTip.ToPlainText() : (Hint ?? _caption);
        }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption)
        {
            Caption = caption;
            manager?.Items.Add(this);
        }
    }

    public class BarOptionsMultiColumn
    {
        public DefaultBoolean LargeImages { get; set; }
    }

    /// <summary>The list of a manager's toolbars (for showing and hiding them); a plain button here.</summary>
    public class BarToolbarsListItem : BarItem
    {
        public BarOptionsMultiColumn OptionsMultiColumn { get; } = new BarOptionsMultiColumn();
    }

    public class BarItems : CollectionBase
    {
        private readonly BarManager _manager;
        internal BarItems(BarManager manager) { _manager = manager; }
        public BarItem this[int index] { get { return (BarItem)List[index]; } }
        public int Add(BarItem item) { return List.Add(item); }
        public void AddRange(BarItem[] items) { foreach (var i in items) List.Add(i); }
        protected override void OnInsertComplete(int index, object value) { ((BarItem)value).Manager = _manager; }
    }

    public class OptionsBar
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
        public bool DrawSizeGrip { get; set; }
    }

    /// <summary>A toolbar: its links in order, shown as a ToolStrip in the dock control of its DockStyle.</summary>
    public class Bar
    {
        private string _text;

        public Bar() { Strip = new ToolStrip() { GripStyle = ToolStripGripStyle.Hidden, Dock = System.Windows.Forms.DockStyle.Top, CanOverflow = true }; }
        public Bar(BarManager manager, string name) : this()
        {
            BarName = name;
            manager?.Bars.Add(this);
        }

        public BarManager Manager { get; internal set; }
        public string BarName { get; set; }
        public string Text { get { return _text; } set { _text = value; Strip.Text = value; Strip.AccessibleName = value; } }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public OptionsBar OptionsBar { get; } = new OptionsBar();
        public bool Visible { get { return Strip.Visible; } set { Strip.Visible = value; } }
        internal ToolStrip Strip { get; }

        /// <summary>Fills the ToolStrip from LinksPersistInfo.</summary>
        internal void Build()
        {
            Strip.Items.Clear();
            foreach (LinkPersistInfo info in LinksPersistInfo)
            {
                if (info.Item == null) continue;
                if (info.Item.Manager == null) info.Item.Manager = Manager;
                if (info.BeginGroup && Strip.Items.Count > 0) Strip.Items.Add(new ToolStripSeparator());
                Strip.Items.Add(info.Item.CreateLink().StripItem);
            }
            Strip.Stretch = OptionsBar.UseWholeRow;
        }
    }

    public class Bars : CollectionBase
    {
        private readonly BarManager _manager;
        internal Bars(BarManager manager) { _manager = manager; }
        public Bar this[int index] { get { return (Bar)List[index]; } }
        public Bar this[string name]
        {
            get
            {
                foreach (Bar b in List) if (b.BarName == name) return b;
                return null;
            }
        }
        public int Add(Bar bar) { return List.Add(bar); }
        public void AddRange(Bar[] bars) { foreach (var b in bars) List.Add(b); }
        protected override void OnInsertComplete(int index, object value) { ((Bar)value).Manager = _manager; }
    }

    /// <summary>A strip of the form's edge that holds the bars docked there.</summary>
    public class BarDockControl : Panel
    {
        public BarDockControl()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }
        public BarManager Manager { get; set; }
        internal BarDockStyle DockStyleOfBars
        {
            get
            {
                switch (Dock)
                {
                    case System.Windows.Forms.DockStyle.Top: return BarDockStyle.Top;
                    case System.Windows.Forms.DockStyle.Bottom: return BarDockStyle.Bottom;
                    case System.Windows.Forms.DockStyle.Left: return BarDockStyle.Left;
                    case System.Windows.Forms.DockStyle.Right: return BarDockStyle.Right;
                    default: return BarDockStyle.None;
                }
            }
        }
    }

    public class BarDockControls : CollectionBase
    {
        public BarDockControl this[int index] { get { return (BarDockControl)List[index]; } }
        public int Add(BarDockControl control) { return List.Add(control); }
    }

    public class BarManagerOptionsLayout
    {
        public bool AllowAddNewItems { get; set; } = true;
    }

    /// <summary>
    /// Keeps the items and bars of a form. On EndInit each bar's ToolStrip is filled from its links
    /// and placed in the dock control of its DockStyle; clicking a button raises the item's ItemClick.
    /// </summary>
    public class BarManager : Component, ISupportInitialize
    {
        private BarItemLink _highlighted;
        private bool _initializing;
        private Control _form;

        public BarManager()
        {
            Items = new BarItems(this);
            Bars = new Bars(this);
        }

        public BarManager(IContainer container) : this() { container?.Add(this); }

        public BarItems Items { get; }
        public Bars Bars { get; }
        public BarDockControls DockControls { get; } = new BarDockControls();
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public bool LargeIcons { get; set; }
        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public bool ShowScreenTipsInMenus { get; set; }
        public int MaxItemId { get; set; }
        public Bar StatusBar { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public BarManagerOptionsLayout OptionsLayout { get; } = new BarManagerOptionsLayout();

        public Control Form
        {
            get { return _form; }
            set
            {
                _form = value;
                if (!_initializing) Build();
            }
        }

        public event ItemClickEventHandler ItemClick;
        public event HighlightedLinkChangedEventHandler HighlightedLinkChanged;

        public void BeginInit() { _initializing = true; }
        public void EndInit()
        {
            _initializing = false;
            Build();
        }

        internal void RaiseItemClick(ItemClickEventArgs e) { ItemClick?.Invoke(this, e); }

        internal void SetHighlighted(BarItemLink link)
        {
            if (link == _highlighted) return;
            var previous = _highlighted;
            _highlighted = link;
            HighlightedLinkChanged?.Invoke(this, new HighlightedLinkChangedEventArgs(link, previous));
        }

        /// <summary>The image of an item: from LargeImages when LargeIcons is set, else from Images.</summary>
        internal Image ImageAt(int index, int largeIndex)
        {
            if (LargeIcons && largeIndex >= 0) return ImageFrom(LargeImages, largeIndex);
            return ImageFrom(Images, index);
        }

        private static Image ImageFrom(object images, int index)
        {
            if (index < 0) return null;
            if (images is ImageCollection coll && index < coll.Images.Count) return coll.Images[index];
            if (images is ImageList list && index < list.Images.Count) return list.Images[index];
            return null;
        }

        /// <summary>Fills every bar and puts it into the dock control matching its DockStyle.</summary>
        internal void Build()
        {
            foreach (BarItem item in Items) item.ClearLinks();
            foreach (BarDockControl dock in DockControls) dock.Manager = this;
            // Bars are placed in the order of the Bars collection, and DockRow and DockCol are
            // ignored in this stub; DevExpress arranges docked bars by those row and column
            // values.
            foreach (Bar bar in Bars)
            {
                bar.Build();
                var dock = FindDock(bar.DockStyle);
                // A bar whose DockStyle matches no dock control is filled but added to no control,
                // so it is never shown in this stub. DevExpress shows a floating bar (DockStyle
                // None) in its own window.
                if (dock == null) continue;
                bar.Strip.Dock = bar.DockStyle == BarDockStyle.Left ? DockStyle.Left : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
                if (bar.DockStyle == BarDockStyle.Left || bar.DockStyle == BarDockStyle.Right) bar.Strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
                if (bar.Strip.Parent != dock) dock.Controls.Add(bar.Strip);
            }
        }

        private BarDockControl FindDock(BarDockStyle style)
        {
            foreach (BarDockControl dock in DockControls) if (dock.DockStyleOfBars == style) return dock;
            return null;
        }
    }
}
