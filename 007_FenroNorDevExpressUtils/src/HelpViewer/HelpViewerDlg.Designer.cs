namespace FenroNor.DevExpressUtils.HelpViewer
{
    partial class HelpViewerDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._barManager = new DevExpress.XtraBars.BarManager(this.components);
            this._navigationBar = new DevExpress.XtraBars.Bar();
            this._btHelpBack = new DevExpress.XtraBars.BarButtonItem();
            this._btHelpForward = new DevExpress.XtraBars.BarButtonItem();
            this._btHelpHome = new DevExpress.XtraBars.BarButtonItem();
            this.barToolbarsListItem1 = new DevExpress.XtraBars.BarToolbarsListItem();
            this._btHelpPrint = new DevExpress.XtraBars.BarButtonItem();
            this._statusLine = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this._webBrowser = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this._barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // _barManager
            // 
            this._barManager.AllowCustomization = false;
            this._barManager.AllowQuickCustomization = false;
            this._barManager.AllowShowToolbarsPopup = false;
            this._barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this._navigationBar,
            this._statusLine});
            this._barManager.DockControls.Add(this.barDockControlTop);
            this._barManager.DockControls.Add(this.barDockControlBottom);
            this._barManager.DockControls.Add(this.barDockControlLeft);
            this._barManager.DockControls.Add(this.barDockControlRight);
            this._barManager.Form = this;
            this._barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this._btHelpBack,
            this._btHelpForward,
            this._btHelpHome,
            this.barToolbarsListItem1,
            this._btHelpPrint});
            this._barManager.MaxItemId = 5;
            this._barManager.OptionsLayout.AllowAddNewItems = false;
            this._barManager.StatusBar = this._statusLine;
            this._barManager.HighlightedLinkChanged += new DevExpress.XtraBars.HighlightedLinkChangedEventHandler(this.OnBarManager_HighlightedLinkChanged);
            // 
            // _navigationBar
            // 
            this._navigationBar.BarName = "NavigationBar";
            this._navigationBar.DockCol = 0;
            this._navigationBar.DockRow = 0;
            this._navigationBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this._navigationBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this._btHelpBack),
            new DevExpress.XtraBars.LinkPersistInfo(this._btHelpForward),
            new DevExpress.XtraBars.LinkPersistInfo(this._btHelpHome, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barToolbarsListItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this._btHelpPrint)});
            this._navigationBar.OptionsBar.AllowQuickCustomization = false;
            this._navigationBar.OptionsBar.DrawDragBorder = false;
            this._navigationBar.OptionsBar.UseWholeRow = true;
            this._navigationBar.Text = "ResXX:Tools";
            // 
            // _btHelpBack
            // 
            this._btHelpBack.Caption = "ResXX:Back";
            this._btHelpBack.Enabled = false;
            this._btHelpBack.Id = 0;
            this._btHelpBack.Name = "_btHelpBack";
            this._btHelpBack.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnHelpBack_ItemClick);
            // 
            // _btHelpForward
            // 
            this._btHelpForward.Caption = "ResXX:Forward";
            this._btHelpForward.Enabled = false;
            this._btHelpForward.Id = 1;
            this._btHelpForward.Name = "_btHelpForward";
            this._btHelpForward.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnHelpForward_ItemClick);
            // 
            // _btHelpHome
            // 
            this._btHelpHome.Caption = "ResXX:Help Home";
            this._btHelpHome.Id = 2;
            this._btHelpHome.Name = "_btHelpHome";
            this._btHelpHome.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnHelpHome_ItemClick);
            // 
            // barToolbarsListItem1
            // 
            this.barToolbarsListItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barToolbarsListItem1.Caption = "barToolbarsListItem1";
            this.barToolbarsListItem1.Enabled = false;
            this.barToolbarsListItem1.Id = 3;
            this.barToolbarsListItem1.Name = "barToolbarsListItem1";
            this.barToolbarsListItem1.OptionsMultiColumn.LargeImages = DevExpress.Utils.DefaultBoolean.True;
            this.barToolbarsListItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // _btHelpPrint
            // 
            this._btHelpPrint.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this._btHelpPrint.Caption = "ResXX:Print";
            this._btHelpPrint.Enabled = false;
            this._btHelpPrint.Id = 4;
            this._btHelpPrint.Name = "_btHelpPrint";
            this._btHelpPrint.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this._btHelpPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnHelpPrint_ItemClick);
            // 
            // _statusLine
            // 
            this._statusLine.BarName = "Status line";
            this._statusLine.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this._statusLine.DockCol = 0;
            this._statusLine.DockRow = 0;
            this._statusLine.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this._statusLine.OptionsBar.AllowQuickCustomization = false;
            this._statusLine.OptionsBar.DrawDragBorder = false;
            this._statusLine.OptionsBar.DrawSizeGrip = true;
            this._statusLine.OptionsBar.UseWholeRow = true;
            this._statusLine.Text = "ResXX:Status Line";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this._barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(1014, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 713);
            this.barDockControlBottom.Manager = this._barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(1014, 23);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Manager = this._barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 684);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1014, 29);
            this.barDockControlRight.Manager = this._barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 684);
            // 
            // _webBrowser
            // 
            this._webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this._webBrowser.Location = new System.Drawing.Point(0, 29);
            this._webBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this._webBrowser.Name = "_webBrowser";
            this._webBrowser.Size = new System.Drawing.Size(1014, 684);
            this._webBrowser.TabIndex = 4;
            // 
            // HelpViewerDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1014, 736);
            this.Controls.Add(this._webBrowser);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "HelpViewerDlg";
            this.Text = "ResXX:HelpViewer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HelpViewerDlg_FormClosing);
            this.SizeChanged += new System.EventHandler(this.OnHelpViewerDlg_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this._barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.BarManager _barManager;
        private DevExpress.XtraBars.Bar _navigationBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem _btHelpBack;
        private DevExpress.XtraBars.BarButtonItem _btHelpForward;
        private DevExpress.XtraBars.BarButtonItem _btHelpHome;
        private DevExpress.XtraBars.BarToolbarsListItem barToolbarsListItem1;
        private DevExpress.XtraBars.BarButtonItem _btHelpPrint;
        private System.Windows.Forms.WebBrowser _webBrowser;
        private DevExpress.XtraBars.Bar _statusLine;
    }
}
