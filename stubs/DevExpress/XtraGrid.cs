// Stand-in for DevExpress WinForms (DevExpress.XtraGrid and .Columns, .Views.Base, .Views.Grid):
// a DataGridView over DataSource; its GridView keeps the columns and options, and the find panel
// is a text box above the column headers that hides the rows not containing its text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class ViewCollection : CollectionBase
    {
        public BaseView this[int index] { get { return (BaseView)List[index]; } }
        public int Add(BaseView view) { return List.Add(view); }
        public void AddRange(BaseView[] views) { foreach (var v in views) List.Add(v); }
    }

    /// <summary>A DataGridView showing DataSource through its MainView (a GridView).</summary>
    public class GridControl : DataGridView
    {
        private BaseView _mainView;
        private TextBox _findBox;
        private int _headerBase;

        public GridControl()
        {
            AutoGenerateColumns = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            RowHeadersVisible = false;
            BackgroundColor = SystemColors.Window;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                _mainView = value;
                if (value != null) value.GridControl = this;
            }
        }


        /// <summary>Shows the current content of the rows' source.</summary>
        public void RefreshDataSource()
        {
            var source = DataSource;
            DataSource = null;
            DataSource = source;
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            (_mainView as GridView)?.SyncColumns();
            (_mainView as GridView)?.ApplyFind();
        }

        /// <summary>Shows the find box above the column headers (made taller to hold it).</summary>
        internal void ShowFindPanel(bool show)
        {
            if (show == (_findBox != null)) return;
            if (show)
            {
                _headerBase = ColumnHeadersHeight;
                _findBox = new TextBox() { Left = 4, Top = 3, Width = 240, Anchor = AnchorStyles.Top | AnchorStyles.Left };
                _findBox.TextChanged += (s, e) => (_mainView as GridView)?.SetFindText(_findBox.Text);
                Controls.Add(_findBox);
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                ColumnHeadersHeight = _headerBase + _findBox.Height + 6;
            }
            else
            {
                Controls.Remove(_findBox);
                _findBox.Dispose();
                _findBox = null;
                ColumnHeadersHeight = _headerBase;
            }
        }

        internal int FindPanelHeight { get { return _findBox == null ? 0 : _findBox.Height + 6; } }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.RowIndex != -1 || _findBox == null) return;
            // Header cells: the find box strip on top, the caption below it.
            int strip = FindPanelHeight;
            e.Graphics.FillRectangle(SystemBrushes.Control, e.CellBounds);
            var caption = new Rectangle(e.CellBounds.Left, e.CellBounds.Top + strip, e.CellBounds.Width, e.CellBounds.Height - strip);
            ControlPaint.DrawBorder3D(e.Graphics, caption, Border3DStyle.RaisedInner);
            TextRenderer.DrawText(e.Graphics, Convert.ToString(e.Value), e.CellStyle.Font, Rectangle.Inflate(caption, -3, 0), e.CellStyle.ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
            e.Handled = true;
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            (_mainView as GridView)?.OnCurrentRowChanged();
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            _mainView?.RaiseDoubleClick(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            _mainView?.RaiseClick(e);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>A column of a GridView: FieldName, Caption, Width, Visible and the editor of its cells.</summary>
    public class GridColumn
    {
        private string _caption;
        private int _width = 75;
        private bool _visible = true;
        private RepositoryItem _columnEdit;

        internal DataGridViewColumn Column { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public string Caption
        {
            get { return _caption ?? FieldName; }
            set { _caption = value; if (Column != null) Column.HeaderText = value; }
        }
        public int Width
        {
            get { return Column?.Width ?? _width; }
            set
            {
                _width = value;
                if (Column != null)
                {
                    Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    Column.Width = value;
                }
            }
        }
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; if (Column != null) Column.Visible = value; }
        }
        public int VisibleIndex
        {
            get { return Column != null && Column.Visible ? Column.DisplayIndex : -1; }
            set { Visible = value >= 0; if (Column != null && value >= 0) Column.DisplayIndex = Math.Min(value, Column.DataGridView.Columns.Count - 1); }
        }
        /// <summary>The cells' editor; a read-only item makes the column read-only, a memo with WordWrap wraps its text.</summary>
        public RepositoryItem ColumnEdit
        {
            get { return _columnEdit; }
            set { _columnEdit = value; Apply(); }
        }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        /// <summary>
        /// AllowEdit and ReadOnly here never reach the cells; only ColumnEdit's ReadOnly makes a
        /// column read-only, unlike DevExpress, which honours both.
        /// </summary>
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        internal void Apply()
        {
            if (Column == null) return;
            if (_caption != null) Column.HeaderText = _caption;
            Column.Visible = _visible;
            if (_columnEdit != null)
            {
                Column.ReadOnly = _columnEdit.ReadOnly;
                if (_columnEdit is RepositoryItemMemoEdit memo) Column.DefaultCellStyle.WrapMode = memo.WordWrap ? DataGridViewTriState.True : DataGridViewTriState.False;
            }
        }
    }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class GridColumnCollection : CollectionBase
    {
        public GridColumn this[int index] { get { return (GridColumn)List[index]; } }
        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (GridColumn c in List) if (string.Equals(c.FieldName, fieldName, StringComparison.Ordinal)) return c;
                return null;
            }
        }
        public int Add(GridColumn column) { return List.Add(column); }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) List.Add(c); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>A view of a GridControl's rows.</summary>
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl _gridControl;
        public GridControl GridControl
        {
            get { return _gridControl; }
            set { _gridControl = value; OnGridControlChanged(); }
        }
        internal virtual void OnGridControlChanged() { }
        public string Name { get; set; }
        public event EventHandler DoubleClick;
        public event EventHandler Click;
        internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
        internal void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridFindPanelLocation { Default, Panel, GroupPanel }

    public class GridOptionsFind
    {
        private readonly GridView _view;
        private bool _alwaysVisible;
        internal GridOptionsFind(GridView view) { _view = view; }
        /// <summary>Shows the find box at all times.</summary>
        public bool AlwaysVisible
        {
            get { return _alwaysVisible; }
            // Only this property shows the find box; Ctrl+F opens none, unlike DevExpress, where
            // it opens the find panel by default.
            set { _alwaysVisible = value; _view.GridControl?.ShowFindPanel(value); }
        }
        /// <summary>
        /// FindDelay is ignored here: every keystroke in the find box filters at once, while
        /// DevExpress waits this many milliseconds after typing stops.
        /// </summary>
        public int FindDelay { get; set; } = 1000;
        public FindMode FindMode { get; set; }
        public GridFindPanelLocation FindPanelLocation { get; set; }
        public bool ShowClearButton { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public bool ShowFindButton { get; set; } = true;
    }

    public class GridOptionsView
    {
        private readonly GridView _view;
        private bool _rowAutoHeight;
        internal GridOptionsView(GridView view) { _view = view; }
        /// <summary>Rows grow to show all of their (wrapped) text.</summary>
        public bool RowAutoHeight
        {
            get { return _rowAutoHeight; }
            set
            {
                _rowAutoHeight = value;
                if (_view.GridControl != null) _view.GridControl.AutoSizeRowsMode = value ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            }
        }
        /// <summary>
        /// No group panel or row indicator is drawn whatever these say, and GroupPanelText is shown
        /// nowhere; DevExpress shows both by default.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
    }

    public class GridOptionsBehavior
    {
        private readonly GridView _view;
        private bool _editable = true;
        internal GridOptionsBehavior(GridView view) { _view = view; }
        public bool Editable
        {
            get { return _editable; }
            set { _editable = value; if (_view.GridControl != null) _view.GridControl.ReadOnly = !value; }
        }
        public bool ReadOnly { get { return !Editable; } set { Editable = !value; } }
    }

    /// <summary>The rows of a GridControl as a table: columns, the focused row, find text and options.</summary>
    public class GridView : BaseView
    {
        private int _focusedRow = GridControl_InvalidRowHandle;
        private string _findText;
        private GridControl _grid;
        private bool _syncing;
        public const int GridControl_InvalidRowHandle = int.MinValue + 1;

        public GridView()
        {
            OptionsFind = new GridOptionsFind(this);
            OptionsView = new GridOptionsView(this);
            OptionsBehavior = new GridOptionsBehavior(this);
        }

        internal override void OnGridControlChanged()
        {
            _grid = GridControl;
            if (_grid == null) return;
            _grid.ShowFindPanel(OptionsFind.AlwaysVisible);
            OptionsView.RowAutoHeight = OptionsView.RowAutoHeight;
            OptionsBehavior.Editable = OptionsBehavior.Editable;
        }

        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public GridOptionsFind OptionsFind { get; }
        public GridOptionsView OptionsView { get; }
        public GridOptionsBehavior OptionsBehavior { get; }
        public string GroupPanelText { get; set; }
        /// <summary>
        /// Counts the rows the find text hides too, unlike DevExpress, where RowCount counts only
        /// the rows that pass the filter.
        /// </summary>
        public int RowCount { get { return _grid?.Rows.Count ?? 0; } }

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public int FocusedRowHandle
        {
            get { return _grid?.CurrentRow?.Index ?? GridControl_InvalidRowHandle; }
            set
            {
                if (_grid == null || value < 0 || value >= _grid.Rows.Count || !_grid.Rows[value].Visible) return;
                var cell = FirstVisibleCell(_grid.Rows[value]);
                if (cell != null) _grid.CurrentCell = cell;
            }
        }

        private static DataGridViewCell FirstVisibleCell(DataGridViewRow row)
        {
            foreach (DataGridViewCell cell in row.Cells) if (cell.Visible) return cell;
            return null;
        }

        /// <summary>The data item shown in the row.</summary>
        public object GetRow(int rowHandle)
        {
            return _grid != null && rowHandle >= 0 && rowHandle < _grid.Rows.Count ? _grid.Rows[rowHandle].DataBoundItem : null;
        }


        public void MoveLast()
        {
            if (_grid == null) return;
            for (int i = _grid.Rows.Count - 1; i >= 0; i--)
            {
                if (!_grid.Rows[i].Visible) continue;
                FocusedRowHandle = i;
                _grid.FirstDisplayedScrollingRowIndex = i;
                return;
            }
        }


        /// <summary>Makes one column per field of the data source.</summary>
        public void PopulateColumns()
        {
            if (_grid == null) return;
            if (_grid.Columns.Count == 0 && _grid.DataSource != null)
            {
                var source = _grid.DataSource;
                _grid.DataSource = null;
                _grid.DataSource = source;
            }
            SyncColumns();
        }

        internal void SyncColumns()
        {
            if (_grid == null || _syncing) return;
            _syncing = true;
            try
            {
                var old = new Dictionary<string, GridColumn>();
                foreach (GridColumn c in Columns) if (c.FieldName != null) old[c.FieldName] = c;
                // Columns with no matching source field are dropped here, and PopulateColumns
                // keeps the existing columns; DevExpress keeps such columns, and its
                // PopulateColumns recreates them all.
                Columns.Clear();
                foreach (DataGridViewColumn dgvColumn in _grid.Columns)
                {
                    string field = string.IsNullOrEmpty(dgvColumn.DataPropertyName) ? dgvColumn.Name : dgvColumn.DataPropertyName;
                    if (!old.TryGetValue(field, out var column)) column = new GridColumn() { FieldName = field, Name = "col" + field };
                    column.Column = dgvColumn;
                    column.Apply();
                    Columns.Add(column);
                }
            }
            finally
            {
                _syncing = false;
            }
        }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            var info = new GridHitInfo();
            if (_grid == null) return info;
            var hit = _grid.HitTest(pt.X, pt.Y);
            info.RowHandle = hit.RowIndex;
            info.InRow = hit.Type == DataGridViewHitTestType.Cell && hit.RowIndex >= 0;
            info.InColumn = hit.Type == DataGridViewHitTestType.ColumnHeader;
            if (hit.ColumnIndex >= 0)
            {
                foreach (GridColumn c in Columns) if (c.Column != null && c.Column.Index == hit.ColumnIndex) info.Column = c;
            }
            return info;
        }

        internal void SetFindText(string text)
        {
            _findText = string.IsNullOrEmpty(text) ? null : text;
            ApplyFind();
        }

        public void ApplyFindFilter(string text) { SetFindText(text); }

        /// <summary>Hides the rows none of whose cells contain the find text.</summary>
        internal void ApplyFind()
        {
            if (_grid == null) return;
            var manager = _grid.BindingContext != null && _grid.DataSource != null ? (CurrencyManager)_grid.BindingContext[_grid.DataSource] : null;
            manager?.SuspendBinding();
            try
            {
                foreach (DataGridViewRow row in _grid.Rows)
                {
                    bool match = _findText == null;
                    if (!match)
                    {
                        foreach (DataGridViewCell cell in row.Cells)
                        {
                            if (Convert.ToString(cell.FormattedValue).IndexOf(_findText, StringComparison.CurrentCultureIgnoreCase) >= 0) { match = true; break; }
                        }
                    }
                    if (row.Visible != match)
                    {
                        if (!match && _grid.CurrentRow == row) _grid.CurrentCell = null;
                        row.Visible = match;
                    }
                }
            }
            finally
            {
                manager?.ResumeBinding();
            }
        }

        internal void OnCurrentRowChanged()
        {
            int current = FocusedRowHandle;
            if (current == _focusedRow) return;
            int previous = _focusedRow;
            _focusedRow = current;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, current));
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>What is at a point of a grid.</summary>
    public class GridHitInfo
    {
        public int RowHandle { get; internal set; } = -1;
        public bool InRow { get; internal set; }
        public bool InColumn { get; internal set; }
        public GridColumn Column { get; internal set; }
    }
}
