/*
 * Hosts a help window built around a WebBrowser, with Home, Back and Forward bar buttons whose
 * glyphs switch to hover variants. A single instance is kept in
 * AllModuleSettings.HelpViewerObject; ShowHelp reuses it unless it has been disposed, shows or
 * restores it, and then navigates. Window position, size and state are loaded from the registry
 * when the window is shown and saved to the registry and to static fields when it closes, so they
 * carry over to later instances. Captions and tooltips are applied again whenever the resource
 * language changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using FenroNor.ElriTor;
using FenroNor.PlantToolsAllModule;
using FenroNor.PlantToolsCommon;
using FenroNor.PlantToolResources;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources.Resources;

namespace FenroNor.DevExpressUtils.HelpViewer
{
    public partial class HelpViewerDlg : DevExpress.XtraEditors.XtraForm
    {
        #region Private Field

        private const string BtnKey_Home = "Home";

        private const string BtnKey_Back = "Back";

        private const string BtnKey_Forward = "Forward";

        private const string BtnSubKey_Hover = "_Hover";

        /// <summary>
        /// Explicit home address; a blank value makes HomeLink fall back to _defaultHomeLink.
        /// </summary>
        private static string _homeLink = null;

        /// <summary>
        /// Replaced by the localized help source each time Localize runs.
        /// </summary>
        private static string _defaultHomeLink = "https://documentation.example/EN/PlantTools.html";

        private static Point _defaultLocation = new Point(0, 0);

        private static System.Drawing.Size _defaultClientSize = new System.Drawing.Size(1024, 768);

        /// <summary>
        /// The static window fields outlive any single dialog instance; they start at the defaults
        /// and are updated on each close.
        /// </summary>
        private static Point _location = _defaultLocation;

        private static System.Drawing.Size _clientSize = _defaultClientSize;

        private static FormWindowState _windowState = FormWindowState.Normal;

        /// <summary>
        /// Last non-minimized state, used to un-minimize the window in ShowLink.
        /// </summary>
        private FormWindowState _lastFormWindowState;

        private ImageCollection _imageCollectionSmall;

        private ImageCollection _imageCollectionNormal;

        private ImageCollection _imageCollectionLarge;

        /// <summary>
        /// Maps each image key to its position, built from the normal collection.
        /// </summary>
        private Dictionary<string, int> _imageCollectionIdx;

        #endregion Private Field

        #region Protected Field

        #endregion Protected Field

        #region Private Method

        private static log4net.ILog Log
        {
            get => LogHelper.Log();
        }

        #endregion Private Method

        #region Public Method

        public static void ShowHelp(string helpLink)
        {
            // The shared instance may already be disposed; reading Handle on a disposed form
            // throws, and in that case a new dialog is created instead.
            HelpViewerDlg helpViewerDlg = (HelpViewerDlg)AllModuleSettings.HelpViewerObject;
            if (helpViewerDlg != null)
            {
                try
                {
                    // Accessing Handle may cause a ObjectDisposedException if the form has already been diposed
                    IntPtr tmp = helpViewerDlg.Handle;
                }
                catch (Exception)
                {
                    helpViewerDlg = null;
                }
            }
            if (helpViewerDlg == null)
            {
                helpViewerDlg = new HelpViewerDlg();
            }
            helpViewerDlg.ShowLink(helpLink);
        }

        /// <summary>
        /// Gets or sets the url of the start page of the help viewer (Home button)
        /// </summary>
        public static string HomeLink
        {
            get
            {
                // Once a non-blank value has been cached here, later changes to _defaultHomeLink
                // (for example from Localize) do not affect it until HomeLink is set again.
                if (string.IsNullOrWhiteSpace(_homeLink))
                {
                    _homeLink = _defaultHomeLink;
                }
                return _homeLink;
            }
            set => _homeLink = value;
        }

        #endregion Public Method

        #region Constructors

        private HelpViewerDlg()
        {
            // Removing the handler before adding it keeps a single subscription; Dispose removes
            // it again.
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged += OnCurrentLanguageChanged;
            InitializeComponent();

            Localize();

            // Registers this instance as the shared viewer that ShowHelp looks up.
            AllModuleSettings.HelpViewerObject = this;

            // LargeIcons is false, so the bar draws the 32-pixel normal images; the 64-pixel set
            // is only assigned as LargeImages.
            this._barManager.Images = ImageCollectionNormal;
            this._barManager.LargeImages = ImageCollectionLarge;
            this._barManager.LargeIcons = false;
            SetButtonImage(_btHelpHome, BtnKey_Home);
            SetButtonImage(_btHelpForward, BtnKey_Forward);
            SetButtonImage(_btHelpBack, BtnKey_Back);

            _webBrowser.CanGoBackChanged += OnWebBrowser_CanGoBackChanged;
            _webBrowser.CanGoForwardChanged += OnWebBrowser_CanGoForwardChanged;
        }

        private void Localize()
        {
            _defaultHomeLink = PlantToolsResources.ID_GLOBAL_HelpSource;
            this.Text = PlantToolsResources.Help_Title;
            this.IconOptions.Icon = PlantToolsResources.PTSetup; 
            this._btHelpHome.Caption = PlantToolsResources.Help_Btn_Home_Caption;
            CreateSuperToolTip(this._btHelpHome,
                PlantToolsResources.Help_Btn_Home_Caption,
                BtnKey_Home,
                new List<string> { PlantToolsResources.Help_Btn_Home_Description}
                );
            this._btHelpForward.Caption = PlantToolsResources.Help_Btn_Forward_Caption;
            CreateSuperToolTip(this._btHelpForward,
                PlantToolsResources.Help_Btn_Forward_Caption,
                BtnKey_Forward,
                new List<string> { PlantToolsResources.Help_Btn_Forward_Description }
                );
            this._btHelpBack.Caption = PlantToolsResources.Help_Btn_Back_Caption;
            CreateSuperToolTip(this._btHelpBack,
                PlantToolsResources.Help_Btn_Back_Caption,
                BtnKey_Back,
                new List<string> { PlantToolsResources.Help_Btn_Back_Description }
                );

            // Replaces the designer's placeholder texts for the two bars with fixed English
            // strings.
            _statusLine.Text = "Status Line";
            _navigationBar.Text = "Tools";
        }

        private void OnCurrentLanguageChanged(object sender, EventArgs e)
        {
            Localize();
        }

        private void CreateSuperToolTip(BarButtonItem barButtonItem, string title, string imageKey, List<string> descriptions)
        {
            // Reuses an existing tooltip and clears its items, so repeated Localize calls rebuild
            // it instead of piling up entries.
            SuperToolTip title1_superToolTip = barButtonItem.SuperTip;
            if (title1_superToolTip == null)
            {
                title1_superToolTip = new SuperToolTip();
                barButtonItem.SuperTip = title1_superToolTip;
            }

            title1_superToolTip.Items.Clear();
            ToolTipTitleItem title1 = new ToolTipTitleItem { Text = title };
            // Tooltip titles use the 16-pixel image stored under the button's normal key.
            title1.ImageOptions.Image = ImageCollectionSmall.Images[GetImageKey(imageKey)];
            title1_superToolTip.Items.Add(title1);
            foreach (var descText in descriptions)
            {
                ToolTipItem tooltipItem1 = new ToolTipItem { LeftIndent = 6, Text = descText };
                title1_superToolTip.Items.Add(tooltipItem1);
            }
        }

        // Remember the last window state that was not minimized,
        // so it can be restored when the help is shown again
        private void OnHelpViewerDlg_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Minimized)
            {
                this._lastFormWindowState = WindowState;
            }
        }

        private void ShowLink(string helpLink)
        {
            // A hidden window goes through the private Show, which restores its saved bounds; a
            // visible one is only un-minimized and focused.
            if (!this.Visible == true)
            {
                Show();
            }
            else
            {
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = this._lastFormWindowState;
                }
                this.Focus();
            }
            Navigate(helpLink);
        }

        void Navigate(string helpLink)
        {
            // Empty input and about:blank leave the current page unchanged.
            if (string.IsNullOrEmpty(helpLink))
            {
                return;
            }
            if (helpLink.Equals("about:blank"))
            {
                return;
            }
            if (!helpLink.StartsWith("http://") && !helpLink.StartsWith("https://"))
            {
                helpLink = "http://" + helpLink;
            }
            try
            {
                // A string that still does not form a valid URI is ignored without any message.
                _webBrowser.Navigate(new Uri(helpLink));
            }
            catch (UriFormatException)
            {
            }
        }

        /// <summary>
        /// Shows the dialog using the values from the registry for position and size
        /// </summary>
        private void Show()
        {
            // The stored static values are passed by ref as the starting values for
            // LoadFormSettings.
            Point location = _location;
            System.Drawing.Size clientSize = _clientSize;
            FormWindowState windowState = _windowState;
            const string name = "HelpViewer";
            RegistrySettings.LoadFormSettings(name, "UI", ref location, ref clientSize, ref windowState, "Software\\FenroNor\\PlantTools\\");
            // Non-positive sizes fall back to the defaults, and the height is capped at the screen
            // limit. For example, a loaded 0x0 size with a limit of 700 becomes 1024 wide and 768
            // high, then 700 high.
            int maxScreenHeight = CommonUiUtils.GetMaxScreenHeight(location);
            if (clientSize.Height <= 0)
            {
                clientSize.Height = _defaultClientSize.Height;
            }
            if (clientSize.Height > maxScreenHeight)
            {
                clientSize.Height = maxScreenHeight;
            }
            if (clientSize.Width <= 0)
            {
                clientSize.Width = _defaultClientSize.Width;
            }
            // Places the dialog using a center point computed from the loaded location and the
            // corrected size.
            CommonUiUtils.RestoreView(this, CommonUiUtils.GetDialogCenterPoint(location, clientSize), clientSize, null);
            WindowState = windowState;
            // Calls Form.Show; the unqualified Show call in ShowLink refers to this private
            // method.
            base.Show();
        }

        private void HelpViewerDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The state is captured first and the window is then set to Normal, so Location and
            // ClientSize record the restored bounds rather than the maximized or minimized ones.
            _windowState = this.WindowState;
            this.WindowState = FormWindowState.Normal;
            _location = this.Location;
            _clientSize = this.ClientSize;
            const string name = "HelpViewer";
            RegistrySettings.SaveFormSettings(name, "UI", _location, _clientSize, _windowState, "Software\\FenroNor\\PlantTools\\");
        }


        /// <summary>
        /// Keeps each navigation button enabled only while the browser history allows that
        /// direction.
        /// </summary>
        private void OnWebBrowser_CanGoBackChanged(object sender, EventArgs e)
        {
            _btHelpBack.Enabled = _webBrowser.CanGoBack;
        }
        private void OnWebBrowser_CanGoForwardChanged(object sender, EventArgs e)
        {
            _btHelpForward.Enabled = _webBrowser.CanGoForward; 
        }

        #region Events from XtraBars.BarManager

        private void OnHelpBack_ItemClick(object sender, ItemClickEventArgs e)
        {
            _webBrowser.GoBack();
            // The pointer is still over the button after a click, so the hover glyph is applied.
            SetButtonImage(_btHelpBack, BtnKey_Back, true);
        }

        private void OnHelpForward_ItemClick(object sender, ItemClickEventArgs e)
        {
            _webBrowser.GoForward();
            SetButtonImage(_btHelpForward, BtnKey_Forward, true);
        }

        private void OnHelpHome_ItemClick(object sender, ItemClickEventArgs e)
        {
            Navigate(HomeLink);
            SetButtonImage(_btHelpHome, BtnKey_Home, true);
        }

        private void OnHelpPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            _webBrowser.Print();
        }
        #endregion Events from XtraBars.BarManager

        /// <summary>
        /// Applies the hover glyph to the newly highlighted button and the normal glyph to the one
        /// left; a null link on either side is skipped.
        /// </summary>
        private void OnBarManager_HighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e)
        {
            if (e.Link != null)
            {
                if (e.Link.Item == _btHelpHome)
                {
                    SetButtonImage(_btHelpHome, BtnKey_Home, true);
                }
                else if (e.Link.Item == _btHelpBack)
                {
                    SetButtonImage(_btHelpBack, BtnKey_Back, true);
                }
                else if (e.Link.Item == _btHelpForward)
                {
                    SetButtonImage(_btHelpForward, BtnKey_Forward, true);
                }
            }
            if (e.PrevLink != null)
            {
                if (e.PrevLink.Item == _btHelpHome)
                {
                    SetButtonImage(_btHelpHome, BtnKey_Home);
                }
                else if (e.PrevLink.Item == _btHelpBack)
                {
                    SetButtonImage(_btHelpBack, BtnKey_Back);
                }
                else if (e.PrevLink.Item == _btHelpForward)
                {
                    SetButtonImage(_btHelpForward, BtnKey_Forward);
                }
            }
        }

        /// <summary>
        /// Adds six square images of size nWidth, a normal and a hover version for each of Home,
        /// Forward and Back, each drawn from the icon resource at that size.
        /// </summary>
        private ImageCollection CreateImageCollection(int nWidth)
        {
            var retval = new ImageCollection { ImageSize = new System.Drawing.Size(nWidth, nWidth) };
            retval.AddImage(new Icon(PlantToolsResources.btn_navigate_home, retval.ImageSize).ToBitmap(), GetImageKey(BtnKey_Home));
            retval.AddImage(new Icon(PlantToolsResources.btn_navigate_home_hover, retval.ImageSize).ToBitmap(), GetImageKey(BtnKey_Home, true));
            retval.AddImage(new Icon(PlantToolsResources.btn_navigate_next, retval.ImageSize).ToBitmap(), GetImageKey(BtnKey_Forward));
            retval.AddImage(new Icon(PlantToolsResources.btn_navigate_next_hover, retval.ImageSize).ToBitmap(), GetImageKey(BtnKey_Forward, true));
            retval.AddImage(new Icon(PlantToolsResources.btn_navigate_prev, retval.ImageSize).ToBitmap(), GetImageKey(BtnKey_Back));
            retval.AddImage(new Icon(PlantToolsResources.btn_navigate_prev_hover, retval.ImageSize).ToBitmap(), GetImageKey(BtnKey_Back, true));

            return retval;
        }

        Dictionary<string, int> ImageCollectionIdx
        {
            get
            {
                if (_imageCollectionIdx == null)
                {
                    _imageCollectionIdx = new Dictionary<string, int>();
                    // All three collections receive the same keys in the same order, so indices
                    // taken from the normal set are also valid for the large set; for example
                    // "Home" maps to 0 and "Home_Hover" to 1.
                    List<string> keys = ImageCollectionNormal.Images.Keys.Cast<string>().ToList();
                    foreach (string key in keys)
                    {
                        int index = keys.IndexOf(key);
                        _imageCollectionIdx[key] = index;
                    }
                }
                return _imageCollectionIdx;
            }
        }

        ImageCollection ImageCollectionSmall
        {
            get
            {
                if (_imageCollectionSmall == null)
                {
                    _imageCollectionSmall = CreateImageCollection(16);
                }
                return _imageCollectionSmall;
            }
        }

        ImageCollection ImageCollectionNormal
        {
            get
            {
                if (_imageCollectionNormal == null)
                {
                    _imageCollectionNormal = CreateImageCollection(32);
                }
                return _imageCollectionNormal;
            }
        }

        ImageCollection ImageCollectionLarge
        {
            get
            {
                if (_imageCollectionLarge == null)
                {
                    _imageCollectionLarge = CreateImageCollection(64);
                }
                return _imageCollectionLarge;
            }
        }

        void SetButtonImage(BarButtonItem button, string imageKey, bool isHovered = false)
        {
            string myImageKey = GetImageKey(imageKey, isHovered);

            // The same index is used for both image sizes; a key missing from the map throws
            // KeyNotFoundException.
            button.ImageOptions.ImageIndex = ImageCollectionIdx[myImageKey];
            button.ImageOptions.LargeImageIndex = ImageCollectionIdx[myImageKey];
        }

        string GetImageKey(string defaultImageKey, bool isHovered = false)
        {
            // Appends the hover suffix when requested, so "Back" becomes "Back_Hover".
            return defaultImageKey + (isHovered ? BtnSubKey_Hover : string.Empty);
        }

        #endregion Private Method
    }
}
