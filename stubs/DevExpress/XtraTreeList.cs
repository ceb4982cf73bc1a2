// Stand-in for DevExpress WinForms (DevExpress.XtraTreeList and .Nodes, .Columns, .ViewInfo): a
// multi-column tree. The nodes (cell values, Tag, Expanded, Selected) live in the TreeList; a
// WinForms TreeView inside it shows them, with a column header above and an optional find panel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList
{
    public enum NodeCheckBoxStyle { Default, Check, Radio }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
    public enum HitInfoType { None, Empty, Cell, Column, ColumnPanel, Button, SelectImage, StateImage, Row, RowIndicator }

    public class TreeListOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        /// <summary>
        /// A header click never sorts here, nor does setting a column's SortOrder; only Sort does.
        /// In DevExpress a header click sorts by that column when AllowSort is on.
        /// </summary>
        public bool AllowSort { get; set; } = true;
    }

    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool MultiSelect { get; set; }
    }

    public class TreeListOptionsView
    {
        public bool AutoWidth { get; set; } = true;
        public NodeCheckBoxStyle RootCheckBoxStyle { get; set; }
        public DefaultBoolean ShowBandsMode { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public DefaultBoolean ShowTreeLines { get; set; }
    }

    public class TreeListOptionsMenu
    {
        public bool ShowExpandCollapseItems { get; set; } = true;
    }

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        /// <summary>
        /// ReadOnly here and in a column's OptionsColumn changes nothing. Only Editable and
        /// AllowEdit are checked before a click reaches a cell's editor, unlike DevExpress, where
        /// ReadOnly keeps a cell's value from being changed.
        /// </summary>
        public bool ReadOnly { get; set; }
    }

    public class TreeListOptionsFind
    {
        /// <summary>
        /// Read only when the handle is created: setting it later shows no find panel, unlike
        /// DevExpress, which shows the panel as soon as it is set.
        /// </summary>
        public bool AlwaysVisible { get; set; }
    }

    /// <summary>The appearances of a tree's parts.</summary>
    public class TreeListAppearanceCollection
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }

    public class GetSelectImageEventArgs : EventArgs
    {
        public GetSelectImageEventArgs(TreeListNode node, bool focusedNode, int nodeImageIndex)
        {
            Node = node;
            FocusedNode = focusedNode;
            NodeImageIndex = nodeImageIndex;
        }
        public TreeListNode Node { get; }
        public bool FocusedNode { get; }
        public int NodeImageIndex { get; set; }
    }
    public delegate void GetSelectImageEventHandler(object sender, GetSelectImageEventArgs e);

    public class GetCustomNodeCellEditEventArgs : EventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListNode node, TreeListColumn column, RepositoryItem item)
        {
            Node = node;
            Column = column;
            RepositoryItem = item;
        }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);

    public class GetCustomNodeCellStyleEventArgs : EventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListNode node, TreeListColumn column, AppearanceObject appearance)
        {
            Node = node;
            Column = column;
            Appearance = appearance;
        }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);

    /// <summary>Lets a handler draw something itself; Handled skips the default drawing.</summary>
    public class CustomDrawEventArgs : EventArgs
    {
        public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
        }
        public GraphicsCache Cache { get; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public bool Handled { get; set; }
    }

    public class CustomDrawColumnHeaderEventArgs : CustomDrawEventArgs
    {
        public CustomDrawColumnHeaderEventArgs(GraphicsCache cache, ColumnInfo info, ObjectPainter painter)
            : base(cache, info.Bounds, info.Appearance)
        {
            ObjectArgs = info;
            Painter = painter;
            Column = info.Column;
        }
        public TreeListColumn Column { get; }
        public ObjectInfoArgs ObjectArgs { get; }
        public ObjectPainter Painter { get; }
        public string Caption { get { return Column?.GetCaption(); } }
    }
    public delegate void CustomDrawColumnHeaderEventHandler(object sender, CustomDrawColumnHeaderEventArgs e);

    public class CustomDrawNodeCellEventArgs : CustomDrawEventArgs
    {
        public CustomDrawNodeCellEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node, TreeListColumn column, string cellText)
            : base(cache, bounds, appearance)
        {
            Node = node;
            Column = column;
            CellText = cellText;
        }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public string CellText { get; set; }
    }
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node)
        {
            OldNode = oldNode;
            Node = node;
        }
        public TreeListNode OldNode { get; }
        public TreeListNode Node { get; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    /// <summary>What is at a point of the tree: a node and/or a column.</summary>
    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public HitInfoType HitInfoType { get; internal set; } = HitInfoType.None;
        public Point MousePoint { get; internal set; }
        public bool InRow { get { return Node != null; } }
        public bool InColumn { get { return HitInfoType == HitInfoType.Column; } }
    }

    /// <summary>The selected nodes.</summary>
    public class TreeListMultiSelection : IEnumerable
    {
        private readonly List<TreeListNode> _nodes = new List<TreeListNode>();
        internal TreeListMultiSelection() { }
        public int Count { get { return _nodes.Count; } }
        public TreeListNode this[int index] { get { return _nodes[index]; } }
        public bool Contains(TreeListNode node) { return _nodes.Contains(node); }
        internal void Set(TreeListNode node, bool selected)
        {
            if (selected && !_nodes.Contains(node)) _nodes.Add(node);
            if (!selected) _nodes.Remove(node);
        }
        public void Clear() { foreach (var n in _nodes.ToArray()) n.Selected = false; }
        public void Add(TreeListNode node) { node.Selected = true; }
        public IEnumerator GetEnumerator() { return _nodes.GetEnumerator(); }
    }

    /// <summary>The repository items a tree owns, for its columns and cells.</summary>
    public class RepositoryItemCollection : CollectionBase
    {
        public RepositoryItem this[int index] { get { return (RepositoryItem)List[index]; } }
        public int Add(RepositoryItem item) { return List.Add(item); }
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) List.Add(i); }

        /// <summary>A new item of the editor kind named (registered kinds, or RepositoryItem + name).</summary>
        public RepositoryItem Add(string editorName)
        {
            var item = DevExpress.XtraEditors.Registrator.EditorRegistrationInfo.CreateRepositoryItem(editorName);
            if (item == null)
            {
                var type = typeof(RepositoryItem).Assembly.GetType("DevExpress.XtraEditors.Repository.RepositoryItem" + editorName)
                    ?? typeof(RepositoryItem).Assembly.GetType("DevExpress.XtraEditors.Repository.RepositoryItem" + editorName.Replace("Edit", string.Empty));
                if (type == null) throw new ArgumentException("Unknown editor: " + editorName, nameof(editorName));
                item = (RepositoryItem)Activator.CreateInstance(type);
            }
            List.Add(item);
            return item;
        }
    }

    /// <summary>
    /// A tree of nodes with one value per column. The nodes keep Tag, Expanded, Selected and their
    /// values; a TreeView shows them below the column header, drawing one cell per visible column.
    /// </summary>
    public class TreeList : Control, ISupportInitialize, IFindFilterTarget
    {
        private readonly TreeView _view;
        private readonly HeaderPanel _header;
        private TreeListViewInfo _viewInfo;
        private Control _findPanel;
        private TreeListNode _focusedNode;
        private TreeListColumn _focusedColumn;
        private string _findText;
        private int _updates;
        private object _selectImageList;
        private readonly ControlTipsHolder _tips;

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            _tips = new ControlTipsHolder(this);
            _view = new TreeView()
            {
                Dock = DockStyle.Fill,
                DrawMode = TreeViewDrawMode.OwnerDrawText,
                FullRowSelect = true,
                HideSelection = false,
                ShowLines = false,
                BorderStyle = BorderStyle.None,
            };
            _view.DrawNode += OnViewDrawNode;
            _view.AfterSelect += (s, e) => { if (e.Node?.Tag is TreeListNode n) SetFocusedNode(n, true); };
            // Expanding or collapsing with the TreeView's plus sign raises no AfterExpand or
            // AfterCollapse here, since the view passes updateView false; DevExpress raises them
            // for the user's expansions too.
            _view.AfterExpand += (s, e) => { if (e.Node?.Tag is TreeListNode n && !n.Expanded) n.SetExpanded(true, false); };
            _view.AfterCollapse += (s, e) => { if (e.Node?.Tag is TreeListNode n && n.Expanded) n.SetExpanded(false, false); };
            _header = new HeaderPanel(this) { Dock = DockStyle.Top };
            Forward(_view);
            Forward(_header);
            Controls.Add(_view);
            Controls.Add(_header);
            UpdateItemHeight();
        }

        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public TreeListMultiSelection Selection { get; } = new TreeListMultiSelection();
        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsFind OptionsFind { get; } = new TreeListOptionsFind();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool ActiveFilterEnabled { get; set; } = true;
        public object StateImageList { get; set; }
        /// <summary>
        /// A RowHeight set after construction takes effect only at the next font or SelectImageList
        /// change, which recalculates the item height; DevExpress applies it at once.
        /// </summary>
        public int RowHeight { get; set; } = -1;
        public string ToolTip { get { return _tips.ToolTip; } set { _tips.ToolTip = value; } }
        public SuperToolTip SuperTip { get { return _tips.SuperTip; } set { _tips.SuperTip = value; } }
        public ToolTipController ToolTipController { get { return _tipsController; } set { _tipsController = value; _tips.Controller = value; } }
        private ToolTipController _tipsController;

        /// <summary>The images GetSelectImage indexes into (an ImageCollection or ImageList).</summary>
        public object SelectImageList
        {
            get { return _selectImageList; }
            set { _selectImageList = value; UpdateItemHeight(); _view.Invalidate(); }
        }

        public event GetSelectImageEventHandler GetSelectImage;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event CustomDrawColumnHeaderEventHandler CustomDrawColumnHeader;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event CancelEventHandler ShowingEditor;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event NodeEventHandler AfterExpand;
        public event NodeEventHandler AfterCollapse;

        public TreeListViewInfo ViewInfo
        {
            get { return _viewInfo ?? (_viewInfo = CreateViewInfo()); }
        }

        protected virtual TreeListViewInfo CreateViewInfo() { return new TreeListViewInfo(this); }

        /// <summary>The find panel shown above the header; built by CreateFindPanelCore.</summary>
        protected virtual IFindPanel CreateFindPanelCore() { return new FindControl(this, null); }

        public void ShowFindPanel()
        {
            if (_findPanel != null) return;
            _findPanel = CreateFindPanelCore() as Control;
            if (_findPanel == null) return;
            _findPanel.Dock = DockStyle.Top;
            Controls.Add(_findPanel);
            _findPanel.SendToBack();
            _view.BringToFront();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (OptionsFind.AlwaysVisible) ShowFindPanel();
            if (_view.Nodes.Count == 0 && Nodes.Count > 0) RebuildView();
        }

        public TreeListNode FocusedNode
        {
            get { return _focusedNode; }
            set { SetFocusedNode(value, false); }
        }

        public TreeListColumn FocusedColumn
        {
            get { return _focusedColumn; }
            set { _focusedColumn = value; _view.Invalidate(); }
        }

        private void SetFocusedNode(TreeListNode node, bool fromView)
        {
            if (node == _focusedNode) return;
            var old = _focusedNode;
            _focusedNode = node;
            // With MultiSelect on, focusing a node never clears the others, so every node focused
            // stays selected; DevExpress clears them on a plain click and adds to the selection
            // only on a Ctrl or Shift click.
            if (!OptionsSelection.MultiSelect)
            {
                foreach (var n in new List<TreeListNode>(SelectionNodes())) if (n != node) n.SetSelected(false);
            }
            node?.SetSelected(true);
            if (!fromView) _view.SelectedNode = node?.ViewNode;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
            _view.Invalidate();
        }

        private IEnumerable<TreeListNode> SelectionNodes()
        {
            foreach (TreeListNode n in Selection) yield return n;
        }

        public void BeginUpdate() { _updates++; _view.BeginUpdate(); }
        public void EndUpdate()
        {
            if (_updates > 0) _updates--;
            _view.EndUpdate();
            if (_updates == 0) RefreshView();
        }
        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }


        public void ExpandAll()
        {
            foreach (var node in AllNodes()) node.Expanded = node.HasChildren;
        }

        public void CollapseAll()
        {
            foreach (var node in AllNodes()) node.Expanded = false;
        }

        /// <summary>Every node, depth first.</summary>
        internal IEnumerable<TreeListNode> AllNodes()
        {
            var stack = new Stack<TreeListNode>();
            for (int i = Nodes.Count - 1; i >= 0; i--) stack.Push(Nodes[i]);
            while (stack.Count > 0)
            {
                var node = stack.Pop();
                yield return node;
                for (int i = node.Nodes.Count - 1; i >= 0; i--) stack.Push(node.Nodes[i]);
            }
        }

        /// <summary>Sorts the children of the node (the roots when null) by the column's values.</summary>
        public void Sort(TreeListNode node, TreeListColumn column, SortOrder order, bool recursive)
        {
            if (column == null || order == SortOrder.None) return;
            var nodes = node == null ? Nodes : node.Nodes;
            nodes.Sort((a, b) =>
            {
                int c = Comparer.Default.Compare(a.GetValue(column) is IComparable x ? x : Convert.ToString(a.GetValue(column)),
                                                 b.GetValue(column) is IComparable y ? y : Convert.ToString(b.GetValue(column)));
                return order == SortOrder.Descending ? -c : c;
            });
            if (recursive)
            {
                foreach (TreeListNode child in nodes) Sort(child, column, order, true);
            }
            RefreshView();
        }

        /// <summary>Sizes each visible column to its widest caption or cell text.</summary>
        public void BestFitColumns()
        {
            using (var g = CreateGraphics())
            {
                foreach (var column in VisibleColumns()) column.BestFit(g);
            }
            _header.Invalidate();
            _view.Invalidate();
        }

        /// <summary>Keeps only the nodes with a cell containing the text (and their parents); null shows all.</summary>
        public void ApplyFindFilter(string text)
        {
            _findText = string.IsNullOrEmpty(text) ? null : text;
            RefreshView();
        }

        /// <summary>
        /// Empty body: this stub keeps no column filters, so there are none to clear, unlike
        /// DevExpress, where it removes every column's filter.
        /// </summary>
        public void ClearColumnsFilter() { }

        public void InvalidateNode(TreeListNode node)
        {
            if (node?.ViewNode != null && _view.IsHandleCreated) _view.Invalidate(node.ViewNode.Bounds.IsEmpty ? _view.ClientRectangle : new Rectangle(0, node.ViewNode.Bounds.Top, _view.Width, node.ViewNode.Bounds.Height));
        }

        /// <summary>
        /// Redraws the node's whole row rather than just the cell, as DevExpress does.
        /// </summary>
        public void InvalidateCell(TreeListNode node, TreeListColumn column) { InvalidateNode(node); }


        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            var info = new TreeListHitInfo() { MousePoint = pt };
            var viewRect = ViewInfo.ViewRects.Client;
            if (_header.Visible && _header.Bounds.Contains(pt))
            {
                info.HitInfoType = HitInfoType.Column;
                info.Column = ColumnAt(pt.X);
                if (info.Column == null) info.HitInfoType = HitInfoType.ColumnPanel;
                return info;
            }
            if (!viewRect.Contains(pt))
            {
                return info;
            }
            var viewNode = _view.GetNodeAt(new Point(10, pt.Y - _view.Top));
            if (viewNode?.Tag is TreeListNode node)
            {
                info.Node = node;
                info.Column = ColumnAt(pt.X);
                info.HitInfoType = info.Column != null ? HitInfoType.Cell : HitInfoType.Row;
            }
            else
            {
                info.HitInfoType = HitInfoType.Empty;
            }
            return info;
        }

        internal TreeListColumn ColumnAt(int x)
        {
            foreach (var column in VisibleColumns())
            {
                var b = ColumnBounds(column);
                if (x >= b.Left && x < b.Right) return column;
            }
            return null;
        }

        /// <summary>The visible columns in VisibleIndex order.</summary>
        internal List<TreeListColumn> VisibleColumns()
        {
            var list = new List<TreeListColumn>();
            foreach (TreeListColumn c in Columns) if (c.Visible) list.Add(c);
            list.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            return list;
        }

        /// <summary>A column's header rectangle, in this control's coordinates.</summary>
        internal Rectangle ColumnBounds(TreeListColumn column)
        {
            var widths = ColumnWidths();
            int x = 0;
            foreach (var pair in widths)
            {
                if (pair.Key == column) return new Rectangle(x, _header.Top, pair.Value, _header.Height);
                x += pair.Value;
            }
            return Rectangle.Empty;
        }

        /// <summary>The widths of the visible columns; with AutoWidth they are stretched to fill the width.</summary>
        internal List<KeyValuePair<TreeListColumn, int>> ColumnWidths()
        {
            var columns = VisibleColumns();
            var result = new List<KeyValuePair<TreeListColumn, int>>();
            int total = 0;
            foreach (var c in columns) total += c.Width;
            int available = _view.ClientSize.Width;
            double scale = OptionsView.AutoWidth && total > 0 && available > 0 ? (double)available / total : 1.0;
            int used = 0;
            for (int i = 0; i < columns.Count; i++)
            {
                int w = i == columns.Count - 1 && OptionsView.AutoWidth && available > 0 ? Math.Max(0, available - used) : (int)(columns[i].Width * scale);
                result.Add(new KeyValuePair<TreeListColumn, int>(columns[i], w));
                used += w;
            }
            return result;
        }

        internal int TotalColumnWidth
        {
            get
            {
                int total = 0;
                foreach (var c in VisibleColumns()) total += c.Width;
                return total;
            }
        }

        internal TreeView View { get { return _view; } }
        internal Control Header { get { return _header; } }

        internal void OnNodesChanged()
        {
            if (_updates == 0) RefreshView();
        }

        internal void OnColumnsChanged()
        {
            _header.Invalidate();
            _view.Invalidate();
        }

        internal void OnNodeExpandedChanged(TreeListNode node, bool expanded)
        {
            var viewNode = node.ViewNode;
            if (viewNode != null)
            {
                if (expanded && !viewNode.IsExpanded) viewNode.Expand();
                if (!expanded && viewNode.IsExpanded) viewNode.Collapse();
            }
            if (expanded) AfterExpand?.Invoke(this, new NodeEventArgs(node));
            else AfterCollapse?.Invoke(this, new NodeEventArgs(node));
        }

        internal void OnNodeSelectedChanged(TreeListNode node, bool selected)
        {
            Selection.Set(node, selected);
            InvalidateNode(node);
        }

        internal void OnNodeValueChanged(TreeListNode node)
        {
            if (node.ViewNode != null) node.ViewNode.Text = node.DisplayTextOfFirstColumn();
            InvalidateNode(node);
        }

        /// <summary>Builds the TreeView nodes from the tree's nodes, keeping only those the find filter passes.</summary>
        private void RefreshView()
        {
            if (_updates > 0) return;
            RebuildView();
        }

        private void RebuildView()
        {
            _view.BeginUpdate();
            try
            {
                foreach (var node in AllNodes()) node.ViewNode = null;
                _view.Nodes.Clear();
                AddViewNodes(Nodes, _view.Nodes);
                if (_focusedNode?.ViewNode != null) _view.SelectedNode = _focusedNode.ViewNode;
            }
            finally
            {
                _view.EndUpdate();
            }
        }

        private bool AddViewNodes(TreeListNodes nodes, TreeNodeCollection target)
        {
            bool any = false;
            foreach (TreeListNode node in nodes)
            {
                if (!node.Visible) continue;
                var viewNode = new TreeNode(node.DisplayTextOfFirstColumn()) { Tag = node };
                bool childMatch = AddViewNodes(node.Nodes, viewNode.Nodes);
                if (_findText != null && !childMatch && !node.Matches(_findText)) continue;
                node.ViewNode = viewNode;
                target.Add(viewNode);
                if (node.Expanded || (_findText != null && childMatch)) viewNode.Expand();
                any = true;
            }
            return any;
        }

        private void UpdateItemHeight()
        {
            int height = Font.Height + 6;
            var size = ImageSizeOf(_selectImageList);
            if (size.Height + 4 > height) height = size.Height + 4;
            if (RowHeight > 0) height = RowHeight;
            _view.ItemHeight = Math.Max(16, height);
            _header.Height = Font.Height + 10;
        }

        internal static Size ImageSizeOf(object images)
        {
            if (images is ImageCollection coll) return coll.Images.Count > 0 ? coll.ImageSize : Size.Empty;
            if (images is ImageList list) return list.Images.Count > 0 ? list.ImageSize : Size.Empty;
            return Size.Empty;
        }

        internal static Image ImageAt(object images, int index)
        {
            if (index < 0) return null;
            if (images is ImageCollection coll && index < coll.Images.Count) return coll.Images[index];
            if (images is ImageList list && index < list.Images.Count) return list.Images[index];
            return null;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            _view.Font = Font;
            UpdateItemHeight();
        }

        /// <summary>The repository item of a cell: the column's, unless CustomNodeCellEdit picks another.</summary>
        internal RepositoryItem GetCellEdit(TreeListNode node, TreeListColumn column)
        {
            var args = new GetCustomNodeCellEditEventArgs(node, column, column.ColumnEdit);
            CustomNodeCellEdit?.Invoke(this, args);
            return args.RepositoryItem;
        }

        internal int GetSelectImageIndex(TreeListNode node)
        {
            var args = new GetSelectImageEventArgs(node, node == _focusedNode, node.SelectImageIndex);
            GetSelectImage?.Invoke(this, args);
            return args.NodeImageIndex;
        }

        private void OnViewDrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (!(e.Node?.Tag is TreeListNode node) || e.Bounds.Height <= 0) return;
            var rowBounds = new Rectangle(0, e.Bounds.Top, _view.ClientSize.Width, e.Bounds.Height);
            var rowInfo = new RowInfo(node) { Bounds = rowBounds, SelectImageIndex = GetSelectImageIndex(node), StateImageIndex = node.StateImageIndex };
            var indent = new Rectangle(e.Bounds.Left, e.Bounds.Top, 0, e.Bounds.Height);
            ViewInfo.CalcRowImages(rowInfo, indent);
            ViewInfo.AddRow(rowInfo);
            using (var cache = new GraphicsCache(e.Graphics))
            {
                var state = ImageAt(StateImageList, rowInfo.StateImageIndex);
                if (state != null && !rowInfo.StateImageBounds.IsEmpty) e.Graphics.DrawImage(state, rowInfo.StateImageBounds);
                var select = ImageAt(_selectImageList, rowInfo.SelectImageIndex);
                if (select != null && !rowInfo.SelectImageBounds.IsEmpty) e.Graphics.DrawImage(select, rowInfo.SelectImageBounds);
                int firstLeft = Math.Max(rowInfo.SelectImageBounds.IsEmpty ? e.Bounds.Left : rowInfo.SelectImageBounds.Right + 2,
                                         rowInfo.StateImageBounds.IsEmpty ? e.Bounds.Left : rowInfo.StateImageBounds.Right + 2);
                int x = 0;
                bool first = true;
                foreach (var pair in ColumnWidths())
                {
                    var column = pair.Key;
                    var cell = new Rectangle(x, e.Bounds.Top, pair.Value, e.Bounds.Height);
                    x += pair.Value;
                    if (first)
                    {
                        cell = Rectangle.FromLTRB(Math.Min(firstLeft, cell.Right), cell.Top, cell.Right, cell.Bottom);
                        first = false;
                    }
                    DrawCell(cache, node, column, cell);
                }
            }
        }

        private void DrawCell(GraphicsCache cache, TreeListNode node, TreeListColumn column, Rectangle bounds)
        {
            var g = cache.Graphics;
            var appearance = new AppearanceObject();
            appearance.Font = Font;
            appearance.ForeColor = Appearance.Row.Options.UseForeColor ? Appearance.Row.ForeColor : ForeColor;
            appearance.BackColor = Appearance.Row.Options.UseBackColor ? Appearance.Row.BackColor : _view.BackColor;
            appearance.TextOptions.HAlignment = column.AppearanceCell.TextOptions.HAlignment;
            if (column.AppearanceCell.Options.UseForeColor) appearance.ForeColor = column.AppearanceCell.ForeColor;
            if (column.AppearanceCell.Options.UseBackColor) appearance.BackColor = column.AppearanceCell.BackColor;
            if (node.Selected)
            {
                var selected = node == _focusedNode ? Appearance.FocusedRow : Appearance.SelectedRow;
                appearance.BackColor = selected.Options.UseBackColor ? selected.BackColor : SystemColors.Highlight;
                appearance.ForeColor = selected.Options.UseForeColor ? selected.ForeColor : SystemColors.HighlightText;
            }
            NodeCellStyle?.Invoke(this, new GetCustomNodeCellStyleEventArgs(node, column, appearance));
            string text = node.GetDisplayText(column);
            var custom = new CustomDrawNodeCellEventArgs(cache, bounds, appearance, node, column, text);
            CustomDrawNodeCell?.Invoke(this, custom);
            if (custom.Handled) return;
            cache.FillRectangle(appearance.BackColor, bounds);
            var item = GetCellEdit(node, column);
            var value = node.GetValue(column);
            var inner = Rectangle.Inflate(bounds, -2, -1);
            if (item is RepositoryItemButtonEdit buttonEdit && buttonEdit.TextEditStyle == TextEditStyles.HideTextEditor && column.ShowButtonMode != ShowButtonModeEnum.ShowOnlyInEditor)
            {
                var vi = (DevExpress.XtraEditors.ViewInfo.ButtonEditViewInfo)buttonEdit.CreateViewInfo();
                vi.Bounds = inner;
                vi.EditValue = value;
                vi.CalcViewInfo(g);
                buttonEdit.CreatePainter().Draw(new DevExpress.XtraEditors.Drawing.ControlGraphicsInfoArgs(vi, cache, inner));
                return;
            }
            if (item is RepositoryItemProgressBar bar)
            {
                int max = Math.Max(1, bar.Maximum - bar.Minimum);
                int position = 0;
                try { position = Convert.ToInt32(value ?? 0); } catch (FormatException) { }
                double ratio = Math.Max(0, Math.Min(1, (double)(position - bar.Minimum) / max));
                var track = Rectangle.Inflate(inner, 0, -2);
                g.DrawRectangle(SystemPens.ControlDark, track);
                cache.FillRectangle(SystemColors.Highlight, new Rectangle(track.Left + 1, track.Top + 1, (int)((track.Width - 1) * ratio), Math.Max(0, track.Height - 1)));
                if (bar.ShowTitle) TextRenderer.DrawText(g, (int)(ratio * 100) + "%", appearance.Font, track, appearance.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                return;
            }
            if (value is Image image)
            {
                var size = image.Size;
                if (size.Height > inner.Height || size.Width > inner.Width)
                {
                    double scale = Math.Min((double)inner.Width / size.Width, (double)inner.Height / size.Height);
                    size = new Size((int)(size.Width * scale), (int)(size.Height * scale));
                }
                g.DrawImage(image, new Rectangle(inner.Left + (inner.Width - size.Width) / 2, inner.Top + (inner.Height - size.Height) / 2, size.Width, size.Height));
                return;
            }
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
            if (appearance.TextOptions.HAlignment == HorzAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
            else if (appearance.TextOptions.HAlignment == HorzAlignment.Far) flags |= TextFormatFlags.Right;
            TextRenderer.DrawText(g, custom.CellText ?? string.Empty, appearance.Font, inner, appearance.ForeColor, flags);
        }

        /// <summary>Draws the column header panel, in this control's coordinates.</summary>
        internal void DrawHeader(Graphics g)
        {
            using (var cache = new GraphicsCache(g))
            {
                cache.FillRectangle(SystemColors.Control, _header.Bounds);
                var painter = new HeaderObjectPainter();
                foreach (var pair in ColumnWidths())
                {
                    var bounds = new Rectangle(ColumnBounds(pair.Key).Left, _header.Top, pair.Value, _header.Height);
                    var info = new ColumnInfo(pair.Key) { Bounds = bounds, Cache = cache, Caption = pair.Key.GetCaption() };
                    info.Appearance.Font = Font;
                    var args = new CustomDrawColumnHeaderEventArgs(cache, info, painter);
                    CustomDrawColumnHeader?.Invoke(this, args);
                    if (!args.Handled) painter.DrawObject(info);
                }
            }
        }

        /// <summary>
        /// A click on a cell whose editor is a repository item opens that editor (ShowingEditor may
        /// cancel): the item's Click (and a button editor's ButtonClick) is raised. Other clicks raise Click.
        /// </summary>
        private void OnChildClick(Control child, MouseEventArgs me)
        {
            var pt = new Point(me.X + child.Left, me.Y + child.Top);
            var hit = CalcHitInfo(pt);
            if (hit.Node != null)
            {
                if (hit.Node != _focusedNode) FocusedNode = hit.Node;
                _focusedColumn = hit.Column;
                if (hit.Column != null && hit.Column.OptionsColumn.AllowEdit && OptionsBehavior.Editable)
                {
                    var item = GetCellEdit(hit.Node, hit.Column);
                    if (item != null)
                    {
                        var showing = new CancelEventArgs();
                        ShowingEditor?.Invoke(this, showing);
                        if (!showing.Cancel)
                        {
                            // No in-place editor opens and the value stays as it is. A click
                            // anywhere in such a cell raises the item's Click and, for a button
                            // editor, the events of its first button; DevExpress opens the editor
                            // and raises ButtonClick only for the button clicked.
                            item.RaiseClick(this, EventArgs.Empty);
                            if (item is RepositoryItemButtonEdit buttons && buttons.Buttons.Count > 0)
                            {
                                var args = new ButtonPressedEventArgs(buttons.Buttons[0]);
                                buttons.RaiseButtonPressed(this, args);
                                buttons.RaiseButtonClick(this, args);
                                buttons.Buttons[0].RaiseClick();
                            }
                            return;
                        }
                    }
                }
            }
            OnClick(EventArgs.Empty);
        }

        private void Forward(Control child)
        {
            child.MouseMove += (s, e) => OnMouseMove(Translate(child, e));
            child.MouseDown += (s, e) => OnMouseDown(Translate(child, e));
            child.MouseUp += (s, e) => OnMouseUp(Translate(child, e));
            child.MouseClick += (s, e) => OnChildClick(child, e);
            child.MouseDoubleClick += (s, e) => OnDoubleClick(EventArgs.Empty);
            child.MouseLeave += (s, e) => OnMouseLeave(e);
            child.KeyDown += (s, e) => OnKeyDown(e);
        }

        private static MouseEventArgs Translate(Control child, MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + child.Left, e.Y + child.Top, e.Delta);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            _header?.Invalidate();
            _view?.Invalidate();
        }

        /// <summary>The header strip; the tree draws it.</summary>
        private sealed class HeaderPanel : Control
        {
            private readonly TreeList _owner;
            public HeaderPanel(TreeList owner)
            {
                _owner = owner;
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            }
            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.TranslateTransform(-Left, -Top);
                _owner.DrawHeader(e.Graphics);
            }
        }

        /// <summary>Keeps the tree's own tool tips.</summary>
        private sealed class ControlTipsHolder
        {
            private readonly Control _control;
            private string _toolTip;
            private SuperToolTip _superTip;
            private ToolTipController _controller;
            public ControlTipsHolder(Control control) { _control = control; }
            public string ToolTip { get { return _toolTip; } set { _toolTip = value; Apply(); } }
            public SuperToolTip SuperTip { get { return _superTip; } set { _superTip = value; Apply(); } }
            public ToolTipController Controller { get { return _controller; } set { _controller = value; } }
            private void Apply()
            {
                var c = _controller ?? ToolTipController.DefaultController;
                if (_superTip != null) c.SetSuperTip(_control, _superTip); else c.SetToolTip(_control, _toolTip);
            }
        }
    }

    /// <summary>Draws a column header: the button face and the caption.</summary>
    internal sealed class HeaderObjectPainter : ObjectPainter
    {
        public override void DrawObject(ObjectInfoArgs e)
        {
            var g = e.Graphics;
            if (g == null) return;
            var rect = e.Bounds;
            ControlPaint.DrawBorder3D(g, rect, Border3DStyle.RaisedInner);
            if (e is ColumnInfo info)
            {
                var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
                if (info.Column?.AppearanceHeader.TextOptions.HAlignment == HorzAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
                TextRenderer.DrawText(g, info.Caption, info.Appearance.Font, Rectangle.Inflate(rect, -4, 0), SystemColors.ControlText, flags);
            }
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    /// <summary>A column: which value of the nodes it shows (FieldName or its index), with caption and width.</summary>
    public class TreeListColumn
    {
        private string _caption;
        private int _width = 75;
        private bool _visible;
        private int _visibleIndex = -1;

        internal TreeListColumnCollection Collection { get; set; }
        public TreeList TreeList { get { return Collection?.Owner; } }
        public string Name { get; set; } = string.Empty;
        public string FieldName { get; set; } = string.Empty;
        public string Caption { get { return _caption; } set { _caption = value; Changed(); } }
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public int Width
        {
            get { return _width; }
            set
            {
                int w = Math.Max(MinWidth, value);
                if (MaxWidth > 0) w = Math.Min(MaxWidth, w);
                _width = w;
                Changed();
            }
        }
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; if (value && _visibleIndex < 0) _visibleIndex = Collection?.Count ?? 0; Changed(); }
        }
        public int VisibleIndex
        {
            get { return _visible ? _visibleIndex : -1; }
            set { _visibleIndex = value; _visible = value >= 0; Changed(); }
        }
        public int AbsoluteIndex { get { return Collection?.IndexOf(this) ?? -1; } }
        public RepositoryItem ColumnEdit { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public SortOrder SortOrder { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public object Tag { get; set; }

        public string GetCaption() { return string.IsNullOrEmpty(_caption) ? FieldName : _caption; }

        /// <summary>Sets the width to the widest of the caption and the cell texts.</summary>
        public void BestFit()
        {
            var tree = TreeList;
            if (tree == null) return;
            using (var g = tree.CreateGraphics()) BestFit(g);
        }

        internal void BestFit(Graphics g)
        {
            var tree = TreeList;
            if (tree == null) return;
            int width = TextRenderer.MeasureText(g, GetCaption() ?? string.Empty, tree.Font).Width + 12;
            foreach (var node in tree.AllNodes())
            {
                var value = node.GetValue(this);
                int w = value is Image image ? image.Width + 6 : TextRenderer.MeasureText(g, node.GetDisplayText(this), tree.Font).Width + 10;
                if (AbsoluteIndex == 0) w += 20 * (node.Level + 1) + TreeList.ImageSizeOf(tree.SelectImageList).Width;
                width = Math.Max(width, w);
            }
            Width = width;
        }

        private void Changed() { Collection?.Owner?.OnColumnsChanged(); }
    }

    public class TreeListColumnCollection : CollectionBase
    {
        internal TreeListColumnCollection(TreeList owner) { Owner = owner; }
        internal TreeList Owner { get; }

        public TreeListColumn this[int index] { get { return (TreeListColumn)List[index]; } }
        public TreeListColumn this[string fieldName]
        {
            get
            {
                foreach (TreeListColumn c in List) if (string.Equals(c.FieldName, fieldName, StringComparison.Ordinal)) return c;
                return null;
            }
        }
        public int Add(TreeListColumn column) { return List.Add(column); }
        public TreeListColumn Add()
        {
            var column = new TreeListColumn();
            List.Add(column);
            return column;
        }
        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) List.Add(c); }
        public int IndexOf(TreeListColumn column) { return List.IndexOf(column); }
        public void Remove(TreeListColumn column) { List.Remove(column); }
        protected override void OnInsertComplete(int index, object value) { ((TreeListColumn)value).Collection = this; Owner?.OnColumnsChanged(); }
        protected override void OnRemoveComplete(int index, object value) { ((TreeListColumn)value).Collection = null; Owner?.OnColumnsChanged(); }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node: one value per column, a Tag, its children, and whether it is expanded, selected, checked.</summary>
    public class TreeListNode
    {
        private readonly Dictionary<int, object> _values = new Dictionary<int, object>();
        private bool _expanded;
        private bool _selected;
        private bool _visible = true;

        internal TreeListNode(TreeList treeList, TreeListNode parent)
        {
            TreeList = treeList;
            ParentNode = parent;
            Nodes = new TreeListNodes(treeList, this);
        }

        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; }
        public TreeListNodes Nodes { get; }
        public object Tag { get; set; }
        public int Id { get; internal set; }
        public bool Checked { get; set; }
        /// <summary>
        /// Only Checked is stored: setting CheckState.Indeterminate gives Unchecked here, unlike
        /// DevExpress, which keeps the indeterminate state.
        /// </summary>
        public CheckState CheckState { get { return Checked ? CheckState.Checked : CheckState.Unchecked; } set { Checked = value == CheckState.Checked; } }
        public int SelectImageIndex { get; set; } = -1;
        public int StateImageIndex { get; set; } = -1;
        public int ImageIndex { get; set; } = -1;
        public bool HasChildren { get { return Nodes.Count > 0; } }
        public int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }
        public bool Focused { get { return TreeList?.FocusedNode == this; } }
        public bool IsSelected { get { return _selected; } }
        internal TreeNode ViewNode { get; set; }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; TreeList?.OnNodesChanged(); }
        }

        /// <summary>Expanding a node does not expand its parents.</summary>
        public bool Expanded
        {
            get { return _expanded; }
            set { SetExpanded(value, true); }
        }

        internal void SetExpanded(bool value, bool updateView)
        {
            if (_expanded == value) return;
            _expanded = value;
            if (updateView) TreeList?.OnNodeExpandedChanged(this, value);
        }

        public bool Selected
        {
            get { return _selected; }
            set { SetSelected(value); }
        }

        internal void SetSelected(bool value)
        {
            if (_selected == value) return;
            _selected = value;
            TreeList?.OnNodeSelectedChanged(this, value);
        }

        public void ExpandAll()
        {
            Expanded = HasChildren;
            foreach (TreeListNode child in Nodes) child.ExpandAll();
        }

        /// <summary>The value in a column (a TreeListColumn, its FieldName, or its index).</summary>
        public object GetValue(object columnId)
        {
            int index = IndexOf(columnId);
            return index >= 0 && _values.TryGetValue(index, out var value) ? value : null;
        }

        public object this[object columnId]
        {
            get { return GetValue(columnId); }
            set { SetValue(columnId, value); }
        }

        public void SetValue(object columnId, object value)
        {
            int index = IndexOf(columnId);
            if (index < 0) throw new ArgumentException("No such column: " + columnId, nameof(columnId));
            // Setting the value a cell already has changes nothing and redraws nothing.
            if (_values.TryGetValue(index, out var old) && Equals(old, value)) return;
            _values[index] = value;
            TreeList?.OnNodeValueChanged(this);
        }

        public string GetDisplayText(object columnId)
        {
            var value = GetValue(columnId);
            if (value == null || value is DBNull || value is Image) return string.Empty;
            return value is DateTime date ? date.ToString("d") : Convert.ToString(value);
        }

        internal void SetValues(object[] values)
        {
            if (values == null) return;
            for (int i = 0; i < values.Length; i++) _values[i] = values[i];
        }

        internal string DisplayTextOfFirstColumn()
        {
            var columns = TreeList?.VisibleColumns();
            return columns != null && columns.Count > 0 ? GetDisplayText(columns[0]) : string.Empty;
        }

        internal bool Matches(string text)
        {
            foreach (var value in _values.Values)
            {
                if (value != null && !(value is Image) && Convert.ToString(value).IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0) return true;
            }
            return false;
        }

        private int IndexOf(object columnId)
        {
            if (columnId is TreeListColumn column) return column.AbsoluteIndex >= 0 ? column.AbsoluteIndex : -1;
            if (columnId is int i) return i;
            if (columnId is string name && TreeList != null)
            {
                var c = TreeList.Columns[name];
                return c?.AbsoluteIndex ?? -1;
            }
            return -1;
        }
    }

    /// <summary>The child nodes of a node (or the roots of a tree).</summary>
    public class TreeListNodes : IEnumerable
    {
        private readonly List<TreeListNode> _nodes = new List<TreeListNode>();
        private static int _nextId;

        internal TreeListNodes(TreeList treeList, TreeListNode parent)
        {
            TreeList = treeList;
            ParentNode = parent;
        }

        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; }
        public int Count { get { return _nodes.Count; } }
        public TreeListNode this[int index] { get { return _nodes[index]; } }

        /// <summary>Adds a node with these cell values (in column order).</summary>
        public TreeListNode Add(object[] values)
        {
            var node = new TreeListNode(TreeList, ParentNode) { Id = _nextId++ };
            node.SetValues(values);
            _nodes.Add(node);
            TreeList?.OnNodesChanged();
            return node;
        }


        public void Remove(TreeListNode node)
        {
            if (_nodes.Remove(node))
            {
                node.Selected = false;
                TreeList?.OnNodesChanged();
            }
        }

        public void Clear()
        {
            foreach (var n in _nodes) n.Selected = false;
            _nodes.Clear();
            TreeList?.OnNodesChanged();
        }

        public int IndexOf(TreeListNode node) { return _nodes.IndexOf(node); }

        internal void Sort(Comparison<TreeListNode> comparison) { _nodes.Sort(comparison); }

        public IEnumerator GetEnumerator() { return _nodes.GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    /// <summary>The drawn layout of one row: its bounds and where its select and state images go.</summary>
    public class RowInfo
    {
        public RowInfo(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
        public Rectangle Bounds { get; set; }
        public int SelectImageIndex { get; set; } = -1;
        public int StateImageIndex { get; set; } = -1;
        public Rectangle SelectImageBounds { get; set; }
        public Rectangle StateImageBounds { get; set; }
    }

    public class RowsInfoCollection
    {
        public List<RowInfo> Rows { get; } = new List<RowInfo>();
        public int Count { get { return Rows.Count; } }
        public RowInfo this[int index] { get { return Rows[index]; } }
    }

    /// <summary>A column header as drawn: the column, bounds and caption.</summary>
    public class ColumnInfo : ObjectInfoArgs
    {
        public ColumnInfo(TreeListColumn column) { Column = column; }
        public TreeListColumn Column { get; }
        public string Caption { get; set; }
    }

    public class ColumnsInfoCollection
    {
        private readonly TreeList _tree;
        internal ColumnsInfoCollection(TreeList tree) { _tree = tree; }
        public ColumnInfo this[TreeListColumn column]
        {
            get { return column == null ? null : new ColumnInfo(column) { Bounds = _tree.ColumnBounds(column), Caption = column.GetCaption() }; }
        }
    }

    /// <summary>Rectangles of the tree: the rows' client area and the header panel, in the tree's coordinates.</summary>
    public class ViewRects
    {
        private readonly TreeList _tree;
        internal ViewRects(TreeList tree) { _tree = tree; }
        /// <summary>The area inside the tree's border, without scroll bars: header and rows.</summary>
        public Rectangle Client
        {
            get
            {
                var view = _tree.View;
                int top = _tree.Header.Visible ? Math.Min(_tree.Header.Top, view.Top) : view.Top;
                return new Rectangle(view.Left, top, view.ClientSize.Width, view.Top + view.ClientSize.Height - top);
            }
        }
        public Rectangle ColumnPanel { get { return _tree.Header.Visible ? _tree.Header.Bounds : Rectangle.Empty; } }
        public int ColumnTotalWidth { get { return _tree.TotalColumnWidth; } }
    }

    /// <summary>Sizes the tree computes with: the select and state image sizes.</summary>
    public class TreeListResourceCache
    {
        private readonly TreeList _tree;
        internal TreeListResourceCache(TreeList tree) { _tree = tree; }
        public Size SelectImageSize { get { return TreeList.ImageSizeOf(_tree.SelectImageList); } }
        public Size StateImageSize { get { return TreeList.ImageSizeOf(_tree.StateImageList); } }
    }

    /// <summary>
    /// The layout of a tree. Each drawn row gets a RowInfo whose image rectangles come from
    /// CalcStateImageBounds and CalcSelectImageBounds (a derived view info may change them).
    /// </summary>
    public class TreeListViewInfo
    {
        private readonly Dictionary<TreeListNode, RowInfo> _rows = new Dictionary<TreeListNode, RowInfo>();

        public TreeListViewInfo(TreeList treeList)
        {
            TreeList = treeList;
            ViewRects = new ViewRects(treeList);
            ColumnsInfo = new ColumnsInfoCollection(treeList);
            RC = new TreeListResourceCache(treeList);
        }

        public TreeList TreeList { get; }
        public ViewRects ViewRects { get; }
        public ColumnsInfoCollection ColumnsInfo { get; }
        public TreeListResourceCache RC { get; }

        /// <summary>The rows shown now, top to bottom.</summary>
        public RowsInfoCollection RowsInfo
        {
            get
            {
                var info = new RowsInfoCollection();
                var view = TreeList.View;
                for (var viewNode = view.TopNode; viewNode != null; viewNode = viewNode.NextVisibleNode)
                {
                    if (!(viewNode.Tag is TreeListNode node)) continue;
                    var bounds = viewNode.Bounds;
                    if (bounds.Top > view.ClientSize.Height) break;
                    RowInfo row;
                    if (!_rows.TryGetValue(node, out row)) row = new RowInfo(node);
                    row.Bounds = new Rectangle(view.Left, view.Top + bounds.Top, view.ClientSize.Width, view.ItemHeight);
                    info.Rows.Add(row);
                }
                return info;
            }
        }

        internal void AddRow(RowInfo row) { _rows[row.Node] = row; }

        internal void CalcRowImages(RowInfo row, Rectangle indentBounds)
        {
            CalcStateImageBounds(row, indentBounds);
            var afterState = row.StateImageBounds.IsEmpty ? indentBounds : new Rectangle(row.StateImageBounds.Right + 2, indentBounds.Top, 0, indentBounds.Height);
            CalcSelectImageBounds(row, afterState);
        }

        protected virtual void CalcSelectImageBounds(RowInfo rInfo, Rectangle indentBounds)
        {
            var size = RC.SelectImageSize;
            rInfo.SelectImageBounds = size.IsEmpty ? Rectangle.Empty
                : new Rectangle(indentBounds.Left, indentBounds.Top + (indentBounds.Height - size.Height) / 2, size.Width, size.Height);
        }

        protected virtual void CalcStateImageBounds(RowInfo rInfo, Rectangle indentBounds)
        {
            var size = RC.StateImageSize;
            rInfo.StateImageBounds = size.IsEmpty ? Rectangle.Empty
                : new Rectangle(indentBounds.Left, indentBounds.Top + (indentBounds.Height - size.Height) / 2, size.Width, size.Height);
        }
    }
}
