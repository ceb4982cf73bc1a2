// Stand-in for DevExpress WinForms (DevExpress.XtraLayout): a layout control that places the
// controls of its items side by side in a TableLayoutPanel row.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraLayout.Utils
{
    public enum InsertType { Left, Right, Top, Bottom }
}

namespace DevExpress.XtraLayout
{
    using DevExpress.XtraLayout.Utils;

    /// <summary>An item of a layout: the control it shows and its caption.</summary>
    public class LayoutControlItem
    {
        private Control _control;

        internal LayoutControlGroup Group { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool TextVisible { get; set; } = true;
        public Control Control
        {
            get { return _control; }
            set { _control = value; Group?.Owner?.Relayout(); }
        }
    }

    /// <summary>An ordered group of items, laid out left to right.</summary>
    public class LayoutControlGroup
    {
        private readonly List<LayoutControlItem> _items = new List<LayoutControlItem>();

        internal LayoutControlGroup(LayoutControl owner) { Owner = owner; }
        internal LayoutControl Owner { get; }
        public IList<LayoutControlItem> Items { get { return _items.AsReadOnly(); } }

        /// <summary>A new item at the end of the group.</summary>
        public LayoutControlItem AddItem()
        {
            var item = new LayoutControlItem() { Group = this };
            _items.Add(item);
            Owner?.Relayout();
            return item;
        }

        /// <summary>A new item placed beside <paramref name="baseItem"/>.</summary>
        public LayoutControlItem AddItem(LayoutControlItem baseItem, InsertType insertType)
        {
            var item = new LayoutControlItem() { Group = this };
            int index = _items.IndexOf(baseItem);
            if (index < 0) _items.Add(item);
            else _items.Insert(insertType == InsertType.Left || insertType == InsertType.Top ? index : index + 1, item);
            Owner?.Relayout();
            return item;
        }

        public void Remove(LayoutControlItem item)
        {
            if (_items.Remove(item))
            {
                item.Group = null;
                Owner?.Relayout();
            }
        }
    }

    /// <summary>A container laying out the controls of its root group's items in one row; the first fills the rest.</summary>
    public class LayoutControl : TableLayoutPanel
    {
        private int _updates;

        public LayoutControl()
        {
            Root = new LayoutControlGroup(this);
            RowCount = 1;
            RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        }

        public LayoutControlGroup Root { get; }

        public void BeginUpdate() { _updates++; }
        public void EndUpdate()
        {
            if (_updates > 0) _updates--;
            Relayout();
        }

        internal void Relayout()
        {
            if (_updates > 0) return;
            SuspendLayout();
            Controls.Clear();
            ColumnStyles.Clear();
            var items = Root.Items;
            ColumnCount = Math.Max(1, items.Count);
            for (int i = 0; i < items.Count; i++)
            {
                ColumnStyles.Add(i == 0 ? new ColumnStyle(SizeType.Percent, 100F) : new ColumnStyle(SizeType.AutoSize));
                if (items[i].Control != null) Controls.Add(items[i].Control, i, 0);
            }
            ResumeLayout(true);
        }
    }
}
