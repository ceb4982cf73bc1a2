// Stand-in for DevExpress WinForms (DevExpress.XtraTab): a TabControl of tab pages.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabPage : TabPage
    {
        public XtraTabPage() { Appearance = new AppearanceObject(this); UseVisualStyleBackColor = true; }
        public AppearanceObject Appearance { get; }
        public string Tooltip { get { return ToolTipText; } set { ToolTipText = value; } }
    }

    /// <summary>A TabControl whose selected page change raises SelectedPageChanged with the old and new page.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage _lastPage;

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public new AppearanceObject Appearance { get; } = new AppearanceObject();

        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { SelectedTab = value; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var page = SelectedTabPage;
            if (page == _lastPage) return;
            var previous = _lastPage;
            _lastPage = page;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(previous, page));
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (_lastPage == null) _lastPage = SelectedTabPage;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
