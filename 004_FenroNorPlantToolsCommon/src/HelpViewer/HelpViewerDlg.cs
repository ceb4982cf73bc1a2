/*
 * Shows web help pages in one shared window that holds an embedded WebView2 browser and a toolbar
 * with back, forward and home buttons. ShowHelp reuses the window stored in
 * AllModuleSettings.HelpViewerObject while its handle can still be read, or builds a new one,
 * which registers itself there. ShowLink then shows the window or brings it back from minimized,
 * and Navigate sets up WebView2 on first use, with a data folder under local application data,
 * before loading the link. Window position, size and state are read from RegistrySettings when the
 * window is shown and written back when it closes. Static fields also keep these values for the
 * running process. Toolbar icons come from three lazily built image collections, at 16, 32 and 64
 * pixels, whose keys carry an optional hover suffix; the icons are swapped when the mouse enters
 * or leaves a button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources;
using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolsAllModule;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Microsoft.Web.WebView2.Core;

namespace FenroNor.PlantToolsCommon.HelpViewer
{
    /// <summary>Show help content</summary>
    public class HelpViewerDlg : XtraForm
    {
        #region Properties and fields
        /// <summary>Logging</summary>
        private static log4net.ILog Log
        {
            // The logger is fetched from LogHelper on every access instead of being cached in a
            // field.
            get { return LogHelper.Log(); }
        }

        /// <summary>Image keys for buttons</summary>
        private const string BtnKey_Home = "Home";

        private const string BtnKey_Back = "Back";
        private const string BtnKey_Forward = "Forward";
        /// <summary>
        /// Suffix appended by GetImageKey to get a hover icon key, e.g. "Back" + "_Hover" gives
        /// "Back_Hover".
        /// </summary>
        private const string BtnSubKey_Hover = "_Hover";
        /// <summary>
        /// Stays null until a caller sets HomeLink; the HomeLink getter then fills it with the
        /// default.
        /// </summary>
        private static string _homeLink = null;
        /// <summary>
        /// Localize replaces this with the resource value each time it runs, so this literal is
        /// used only if HomeLink is read before any window has been built.
        /// </summary>
        private static string _defaultHomeLink = "https://documentation.example/EN/PlantTools.html";
        private static Point _defaultLocation = new Point(0, 0);
        private static Size _defaultClientSize = new Size(1024, 768);
        /// <summary>
        /// These static fields outlive a single window, so a window built later in the same process
        /// gets the last closed window's geometry as the starting value for the registry load.
        /// </summary>
        private static Point _location = _defaultLocation;
        private static Size _clientSize = _defaultClientSize;
        private static FormWindowState _windowState = FormWindowState.Normal;
        /// <summary>
        /// Updated only while the window is not minimized; it is still Normal (the enum's zero
        /// value) if SizeChanged never ran.
        /// </summary>
        private FormWindowState _lastFormWindowState;
        private ImageCollection _imageCollectionSmall;
        private ImageCollection _imageCollectionNormal;
        private ImageCollection _imageCollectionLarge;
        /// <summary>
        /// Maps each image key to its index. It is built from the 32 px collection and also used
        /// for the other sizes, because CreateImageCollection adds images to every collection in
        /// the same order.
        /// </summary>
        private Dictionary<string, int> _imageCollectionIdx;
        #endregion Properties and fields

        #region Public methods

        /// <summary>
        /// Used only to preload WebView2Loader.dll from this assembly's folder into the process;
        /// the returned handle is not checked.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern IntPtr LoadLibrary(string lpLibFileName);

        /// <summary>Show http or https link an existing help window. If there isn't an existing one it creates a new one.</summary>
        /// <param name="helpLink">Link</param>
        public static void ShowHelp(string helpLink)
        {
            // Null when no help window has been registered yet.
            HelpViewerDlg helpViewer = (HelpViewerDlg)AllModuleSettings.HelpViewerObject;

            if (helpViewer != null)
            {
                // Check whether the window is still open
                try
                {
                    // Reading Handle on a disposed form throws ObjectDisposedException, so a
                    // closed window is detected here and replaced by a new one.
                    IntPtr hnd = helpViewer.Handle;
                }
                catch (Exception)
                {
                    helpViewer = null;
                }
            }

            if (helpViewer == null)
            {
                // Create a new one
                helpViewer = new HelpViewerDlg();
            }

            // The same path serves a reused window and a new one; ShowLink decides whether to show
            // it or restore it.
            helpViewer.ShowLink(helpLink);
        }

        /// <summary>Gets && Sets the home link. If it is empty a default link is used</summary>
        public static string HomeLink
        {
            get
            {
                // Whitespace counts as empty too. Once read, the default is stored in _homeLink,
                // so a later language change no longer alters the home link unless HomeLink is set
                // to empty again.
                if (string.IsNullOrWhiteSpace(_homeLink))
                {
                    _homeLink = _defaultHomeLink;
                }

                return _homeLink;
            }

            // Setting null or whitespace brings back the fallback on the next read.
            set { _homeLink = value; }
        }

        #endregion Public methods

        #region Protected and private methods

        /// <summary>Ctor</summary>
        private HelpViewerDlg()
        {
            // Listen to changes of the current language
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
            // Removing the handler before adding it keeps this instance registered at most once.
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged += OnCurrentLanguageChanged;

            // Must run before Localize, which writes captions and tooltips into the bar items
            // created here.
            InitializeComponent();
            // Localize builds the 16 px collection, through CreateSuperToolTip, the first time it
            // runs.
            Localize();

            // Registering here is what lets ShowHelp find and reuse this window.
            AllModuleSettings.HelpViewerObject = this;

            // LargeIcons is false, so the bar draws the 32 px set; the 64 px set is only assigned.
            _barManager.Images = ImageCollectionNormal;
            _barManager.LargeImages = ImageCollectionLarge;
            _barManager.LargeIcons = false;

            // Every button starts with its non-hover icon. This is also when the key-to-index map
            // is first built.
            SetButtonImage(_btHelpHome, BtnKey_Home);
            SetButtonImage(_btHelpForward, BtnKey_Forward);
            SetButtonImage(_btHelpBack, BtnKey_Back);

            // The back and forward buttons start disabled and become enabled only from this
            // handler.
            _webBrowser.NavigationCompleted += OnWebBrowser_NavigationCompleted;
        }

        /// <summary>Initialize control labels</summary>
        private void Localize()
        {
            // Use resource from AuthoringTool
#pragma warning disable IDE1006 // Naming Styles
            _defaultHomeLink = PlantToolsResources.ID_GLOBAL_HelpSource;
#pragma warning restore IDE1006 // Naming Styles

            // Form
#pragma warning disable IDE1006 // Naming Styles
            Text = PlantToolsResources.Help_Title;
            // Every assignment in Localize runs again on each language change, so captions,
            // tooltips and the default home link follow the current resource culture.
            IconOptions.Icon = PlantToolsResources.PTSetup;
#pragma warning restore IDE1006 // Naming Styles

            // Button Home
#pragma warning disable IDE1006 // Naming Styles
            _btHelpHome.Caption = PlantToolsResources.Help_Btn_Home_Caption;
#pragma warning disable IDE1006 // Naming Styles

            // Super tool tip for button Home
#pragma warning disable IDE1006 // Naming Styles
            CreateSuperToolTip(_btHelpHome, PlantToolsResources.Help_Btn_Home_Caption, BtnKey_Home, new List<string>()
#pragma warning restore IDE1006 // Naming Styles
                                                                        {
                                                                            PlantToolsResources.Help_Btn_Home_Description
                                                                        });

            // Button Forward
#pragma warning disable IDE1006 // Naming Styles
            _btHelpForward.Caption = PlantToolsResources.Help_Btn_Forward_Caption;
#pragma warning restore IDE1006 // Naming Styles

            // Super tool tip for button Forward
#pragma warning disable IDE1006 // Naming Styles
            CreateSuperToolTip(_btHelpForward, PlantToolsResources.Help_Btn_Forward_Caption, BtnKey_Forward, new List<string>()
#pragma warning restore IDE1006 // Naming Styles
                                                                             {
                                                                                 PlantToolsResources.Help_Btn_Forward_Description
                                                                             });

            // Button Back
#pragma warning disable IDE1006 // Naming Styles
            _btHelpBack.Caption = PlantToolsResources.Help_Btn_Back_Caption;
#pragma warning restore IDE1006 // Naming Styles

            // Super tool tip for button Back
#pragma warning disable IDE1006 // Naming Styles
            CreateSuperToolTip(_btHelpBack, PlantToolsResources.Help_Btn_Back_Caption, BtnKey_Back, new List<string>()
#pragma warning restore IDE1006 // Naming Styles
                                                                          {
                                                                              PlantToolsResources.Help_Btn_Back_Description
                                                                          });
            // Bars
            _statusLine.Text = "Status Line";    // Used toolbar will set caption
            // Unlike the button captions and tooltips, these two bar texts are fixed strings and
            // do not change with the language.
            _navigationBar.Text = "Tools";       // Used toolbar will set caption
        }

        /// <summary>Language changed -> update controls</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void OnCurrentLanguageChanged(object sender, EventArgs e)
        {
            // Tooltips can be rebuilt safely here because CreateSuperToolTip clears existing items
            // before adding new ones.
            this.Localize();
        }

        /// <summary>Prepares a super tool tip</summary>
        /// <param name="barButtonItem">Bar button</param>
        /// <param name="title">Super tool tip title</param>
        /// <param name="imageKey">Key to image list. The normal icon key will be used</param>
        /// <param name="descriptions">Each entry is a new paragraph in the tooltip</param>
        private void CreateSuperToolTip(BarButtonItem barButtonItem, string title, string imageKey, List<string> descriptions)
        {
            // An existing tooltip is reused, and clearing its items stops repeated Localize calls
            // from stacking paragraphs.
            SuperToolTip superToolTip = barButtonItem.SuperTip;

            if (superToolTip == null)
            {
                superToolTip = new SuperToolTip();
                barButtonItem.SuperTip = superToolTip;
            }

            superToolTip.Items.Clear();

            ToolTipTitleItem titleTipItem = new ToolTipTitleItem() { Text = title };

            // The title always uses the 16 px non-hover icon for this button's key.
            titleTipItem.ImageOptions.Image = ImageCollectionSmall.Images[GetImageKey(imageKey)];
            superToolTip.Items.Add(titleTipItem);

            foreach (string entry in descriptions)
            {
                // Each description becomes one indented paragraph; an empty list leaves a tooltip
                // with only the title.
                ToolTipItem toolTipItem = new ToolTipItem() { LeftIndent = 6, Text = entry };

                superToolTip.Items.Add(toolTipItem);
            }
        }

        /// <summary>Remember the window state to restore it later from the minimized state</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void OnHelpViewerDlg_SizeChanged(object sender, EventArgs e)
        {
            // Minimized is skipped, so the stored value is always Normal or Maximized, which is
            // what ShowLink restores.
            if (this.WindowState != FormWindowState.Minimized)
            {
                _lastFormWindowState = this.WindowState;
            }
        }

        /// <summary>Shows a http or https link. The window might be new create or visible</summary>
        /// <param name="helpLink">Link</param>
        private void ShowLink(string helpLink)
        {
            // Not visible means the window is new, or its handle was created by ShowHelp's check
            // without being shown. Show() here binds to the private overload that restores the
            // saved geometry.
            if (!this.Visible)
            {
                // Window must be created
                Show();
            }
            else
            {
                // Window is visible
                if (this.WindowState == FormWindowState.Minimized)
                {
                    // Brings the window back to Normal or Maximized, whichever it was before being
                    // minimized.
                    this.WindowState = _lastFormWindowState;
                }

                this.Focus(); // Wecke Dialog auf. z.b: this.Activate(); funktionierte in bestimmten fällen nicht
            }

            // Navigate is async void, so this call returns at its first await and its errors are
            // handled inside it.
            Navigate(helpLink);
        }

        /// <summary>Navigate to specified link</summary>
        /// <param name="helpLink">Link</param>
        private async void Navigate(string helpLink)
        {
            // A null or empty link keeps the current page unchanged.
            if (string.IsNullOrEmpty(helpLink))
            {
                // No link
                return;
            }

            // Only an exact, case-sensitive match is skipped.
            if (helpLink.Equals("about:blank"))
            {
                // Don't display this -> grey window
                return;
            }

            if (!helpLink.StartsWith("http://") && !helpLink.StartsWith("https://"))
            {
                // Include prefix
                helpLink = "http://" + helpLink;
            }

            try
            {
                // For Runtime environment WebView2 folders can not be in PlantTool runtime folders.
                // Therefore it is extracted to the windows default folders.
                // Typically this is something like: "C:\Users\%username%\AppData\Local\FenroNor\PlantTools\WebView2"

                if (_webBrowser.CoreWebView2 == null)
                {
                    // The loader DLL is looked for next to the assembly that holds this form.
                    string dll = Path.Combine(Path.GetDirectoryName(this.GetType().Assembly.Location), "WebView2Loader.dll");

                    // If the file is absent, nothing is preloaded and initialization continues
                    // anyway.
                    if (File.Exists(dll))
                    {
                        // Load WebView2Loader.dll to target application/process
                        LoadLibrary(dll);
                    }

                    // Local environment storage in PlantTools path
                    string basePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "FenroNor", "PlantTools", "WebView2");

                    // Environment to override the default browser arguments
                    CoreWebView2Environment coreWebView2Environment = await CoreWebView2Environment.CreateAsync(null, basePath, null);

                    // Initialize the browser to enable CoreWebView2
                    await _webBrowser.EnsureCoreWebView2Async(coreWebView2Environment);
                }

                // Once initialization has finished, the browser core is reused, so later calls go
                // straight here.
                _webBrowser.CoreWebView2.Navigate(helpLink);
            }
            catch (UriFormatException)
            {
                // Invalid link -> nothing is shown
            }
            catch (Exception ex)
            {
                // Navigation or browser initialization failed -> nothing is shown
                Log.Error("Help viewer could not show link: " + helpLink, ex);
            }
        }

        /// <summary>
        /// Works on local copies, seeded from the static fields, which the registry load may
        /// overwrite. Example: a stored height of 0 becomes 768, and a stored height of 1200 on a
        /// screen whose maximum is 1000 becomes 1000. Width gets only the lower default, not a
        /// screen limit.
        /// </summary>
        private void Show()
        {
            Point location = _location;
            Size clientSize = _clientSize;
            FormWindowState windowState = _windowState;

            // The values passed by reference act as defaults and hold the registry values after
            // the call.
            RegistrySettings.LoadFormSettings("HelpViewer", "UI", ref location, ref clientSize, ref windowState, "Software\\FenroNor\\PlantTools\\");

            // The maximum height depends on the screen found for the loaded location.
            int maxHeight = CommonUiUtils.GetMaxScreenHeight(location);

            if (clientSize.Height <= 0)
            {
                clientSize.Height = _defaultClientSize.Height;
            }

            if (clientSize.Height > maxHeight)
            {
                clientSize.Height = maxHeight;
            }

            if (clientSize.Width <= 0)
            {
                clientSize.Width = _defaultClientSize.Width;
            }

            // The window is placed using the point returned by GetDialogCenterPoint for the loaded
            // location and size.
            CommonUiUtils.RestoreView(this, CommonUiUtils.GetDialogCenterPoint(location, clientSize), clientSize, null);
            // The state is set before showing, so a window saved as maximized opens maximized
            // directly.
            this.WindowState = windowState;
            // Calls the Form's own Show, not this overload.
            base.Show();
        }

        private void HelpViewerDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The state must be captured before the next line resets it.
            _windowState = WindowState;
            // In Normal state, Location and ClientSize give the normal bounds; without the reset a
            // maximized window would store its maximized bounds as its normal geometry.
            WindowState = FormWindowState.Normal;    // Internal variables are used to save form settings! <-> Auxililary variables should be used for saving form settings.
            _location = Location;
            _clientSize = ClientSize;
            // The static fields keep the same values, so a new window in this process starts from
            // them even before the registry is read.
            RegistrySettings.SaveFormSettings("HelpViewer", "UI", _location, _clientSize, _windowState, "Software\\FenroNor\\PlantTools\\");
        }

        /// <summary>Navigation history event</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void OnWebBrowser_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            // Runs after every navigation, including back and forward, so the buttons follow the
            // browser history.
            _btHelpBack.Enabled = _webBrowser.CanGoBack;
            _btHelpForward.Enabled = _webBrowser.CanGoForward;
        }

        /// <summary>Go back in navigation history</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void OnHelpBack_ItemClick(object sender, ItemClickEventArgs e)
        {
            _webBrowser.GoBack();
            // The pointer is over the button when it is clicked, so the hover icon is set again.
            SetButtonImage(_btHelpBack, BtnKey_Back, true);
        }

        /// <summary>Go forward in navigation history</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void OnHelpForward_ItemClick(object sender, ItemClickEventArgs e)
        {
            _webBrowser.GoForward();
            SetButtonImage(_btHelpForward, BtnKey_Forward, true);
        }

        /// <summary>Go to the home page of the help</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void OnHelpHome_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Navigates directly instead of through ShowLink, because the window is already
            // visible when the toolbar is clicked.
            Navigate(HomeLink);
            SetButtonImage(_btHelpHome, BtnKey_Home, true);
        }

        /// <summary>Print current page</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void OnHelpPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The null check makes this do nothing before the browser is initialized; the script
            // result is not awaited. The print button is hidden and disabled by the designer code.
            _webBrowser.CoreWebView2?.ExecuteScriptAsync("window.print()");
        }

        /// <summary>Mouse hover state enter/leave in toolbar -> replace bitmap</summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void OnBarManager_HighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e)
        {
            // When the pointer moves straight from one button to another, Link and PrevLink are
            // both set in the same event, so both blocks run.
            if (e.Link != null)
            {
                // Things entered
                if (e.Link.Item == _btHelpHome)
                    SetButtonImage(_btHelpHome, BtnKey_Home, true);
                else if (e.Link.Item == _btHelpBack)
                    SetButtonImage(_btHelpBack, BtnKey_Back, true);
                else if (e.Link.Item == _btHelpForward)
                    SetButtonImage(_btHelpForward, BtnKey_Forward, true);
            }

            if (e.PrevLink != null)
            {
                // Things left
                if (e.PrevLink.Item == _btHelpHome)
                    SetButtonImage(_btHelpHome, BtnKey_Home, false);
                else if (e.PrevLink.Item == _btHelpBack)
                    SetButtonImage(_btHelpBack, BtnKey_Back, false);
                else if (e.PrevLink.Item == _btHelpForward)
                    SetButtonImage(_btHelpForward, BtnKey_Forward, false);
            }
        }

        /// <summary>Creates a image collection with normal and hover icons</summary>
        /// <param name="iWidth">Icon width</param>
        /// <returns>Image collection</returns>
        private ImageCollection CreateImageCollection(int iWidth)
        {
            // Icons are square, so the width is used for both dimensions.
            ImageCollection imageCollection = new ImageCollection() { ImageSize = new Size(iWidth, iWidth) };

            // home button logo
            imageCollection.AddImage(new Icon(PlantToolsResources.btn_navigate_home, imageCollection.ImageSize).ToBitmap(), GetImageKey(BtnKey_Home));
            // Each button adds a normal and a hover image, in this order: Home 0, Home_Hover 1,
            // Forward 2, Forward_Hover 3, Back 4, Back_Hover 5. ImageCollectionIdx relies on this
            // order.
            imageCollection.AddImage(new Icon(PlantToolsResources.btn_navigate_home_hover, imageCollection.ImageSize).ToBitmap(), GetImageKey(BtnKey_Home, true));

            // forward button logo
            imageCollection.AddImage(new Icon(PlantToolsResources.btn_navigate_next, imageCollection.ImageSize).ToBitmap(), GetImageKey(BtnKey_Forward));
            imageCollection.AddImage(new Icon(PlantToolsResources.btn_navigate_next_hover, imageCollection.ImageSize).ToBitmap(), GetImageKey(BtnKey_Forward, true));

            // back button logo
            imageCollection.AddImage(new Icon(PlantToolsResources.btn_navigate_prev, imageCollection.ImageSize).ToBitmap(), GetImageKey(BtnKey_Back));
            imageCollection.AddImage(new Icon(PlantToolsResources.btn_navigate_prev_hover, imageCollection.ImageSize).ToBitmap(), GetImageKey(BtnKey_Back, true));

            return imageCollection;
        }

        /// <summary>Mapping of key to index</summary>
        private Dictionary<string, int> ImageCollectionIdx
        {
            get
            {
                // Built once from the 32 px collection's keys.
                if (_imageCollectionIdx == null)
                {
                    _imageCollectionIdx = new Dictionary<string, int>();

                    List<string> imageKeys = ImageCollectionNormal.Images.Keys.Cast<string>().ToList();

                    foreach (string imageKey in imageKeys)
                    {
                        // IndexOf returns the first match, which equals the position because all
                        // keys differ, e.g. "Forward_Hover" maps to 3.
                        int iIdx = imageKeys.IndexOf(imageKey);

                        _imageCollectionIdx[imageKey] = iIdx;
                    }
                }

                return _imageCollectionIdx;
            }
        }

        /// <summary>Image collection with small icons (16x16)</summary>
        private ImageCollection ImageCollectionSmall
        {
            get
            {
                if (_imageCollectionSmall == null)
                {
                    // Used only for the tooltip title icons.
                    _imageCollectionSmall = CreateImageCollection(16);
                }

                return _imageCollectionSmall;
            }
        }

        /// <summary>Image collection with normal icons (32x32)</summary>
        private ImageCollection ImageCollectionNormal
        {
            get
            {
                if (_imageCollectionNormal == null)
                {
                    // Assigned to the bar manager's Images, which the toolbar draws because
                    // LargeIcons is false.
                    _imageCollectionNormal = CreateImageCollection(32);
                }

                return _imageCollectionNormal;
            }
        }

        /// <summary>Image collection with big icons (64x64)</summary>
        private ImageCollection ImageCollectionLarge
        {
            get
            {
                if (_imageCollectionLarge == null)
                {
                    // Assigned to LargeImages only.
                    _imageCollectionLarge = CreateImageCollection(64);
                }

                return _imageCollectionLarge;
            }
        }

        /// <summary>Sets the button icon</summary>
        /// <param name="button">Button to be updated</param>
        /// <param name="imageKey">Key: Icon key</param>
        /// <param name="isHovered">True if mouse is hovering the button</param>
        private void SetButtonImage(BarButtonItem button, string imageKey, bool isHovered = false)
        {
            // An unknown key makes the dictionary lookup below throw KeyNotFoundException.
            string key = GetImageKey(imageKey, isHovered);

            button.ImageOptions.ImageIndex = ImageCollectionIdx[key];
            // Both indices point to the same entry, so switching LargeIcons shows the same icon at
            // the other size.
            button.ImageOptions.LargeImageIndex = ImageCollectionIdx[key];
        }

        /// <summary>Creates the key for a icon. Normal icons simply use the normalImageKey, hover icons add a suffix</summary>
        /// <param name="defaultImageKey">Common key</param>
        /// <param name="isHovered">True => Mouse is over the icon in the toolabr</param>
        /// <returns>Image key</returns>
        private string GetImageKey(string defaultImageKey, bool isHovered = false)
        {
            // For example, ("Home", true) gives "Home_Hover" and ("Home", false) gives "Home".
            return defaultImageKey + (isHovered ? BtnSubKey_Hover : string.Empty);
        }

        #endregion Protected and private methods

        #region Designer stuff

        /// <summary>Clean-up</summary>
        /// <param name="disposing">Dispose from managed code</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The language event is static and holds this instance, so removing the handler
                // lets the form be collected and stops Localize from running on a disposed form.
                PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Initialize help viewer ui</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            _barManager = new BarManager(this.components);
            _navigationBar = new Bar();
            _btHelpBack = new BarButtonItem();
            _btHelpForward = new BarButtonItem();
            _btHelpHome = new BarButtonItem();
            barToolbarsListItem1 = new BarToolbarsListItem();
            _btHelpPrint = new BarButtonItem();
            _statusLine = new Bar();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            _webBrowser = new Microsoft.Web.WebView2.WinForms.WebView2();
            ((System.ComponentModel.ISupportInitialize)_barManager).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_webBrowser).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            _barManager.AllowCustomization = false;
            _barManager.AllowQuickCustomization = false;
            _barManager.AllowShowToolbarsPopup = false;
            _barManager.Bars.AddRange(new Bar[] {
            _navigationBar,
            _statusLine});
            _barManager.DockControls.Add(barDockControlTop);
            _barManager.DockControls.Add(barDockControlBottom);
            _barManager.DockControls.Add(barDockControlLeft);
            _barManager.DockControls.Add(barDockControlRight);
            _barManager.Form = this;
            _barManager.Items.AddRange(new BarItem[] {
            _btHelpBack,
            _btHelpForward,
            _btHelpHome,
            barToolbarsListItem1,
            _btHelpPrint});
            _barManager.MaxItemId = 5;
            _barManager.OptionsLayout.AllowAddNewItems = false;
            _barManager.StatusBar = _statusLine;
            _barManager.HighlightedLinkChanged += OnBarManager_HighlightedLinkChanged;
            // 
            // navigationBar
            // 
            _navigationBar.BarName = "NavigationBar";
            _navigationBar.DockCol = 0;
            _navigationBar.DockRow = 0;
            _navigationBar.DockStyle = BarDockStyle.Top;
            _navigationBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(_btHelpBack),
            new LinkPersistInfo(_btHelpForward),
            new LinkPersistInfo(_btHelpHome, true),
            new LinkPersistInfo(barToolbarsListItem1, true),
            new LinkPersistInfo(_btHelpPrint)});
            _navigationBar.OptionsBar.AllowQuickCustomization = false;
            _navigationBar.OptionsBar.DrawDragBorder = false;
            _navigationBar.OptionsBar.UseWholeRow = true;
            _navigationBar.Text = "ResXX:Tools";
            // 
            // btHelpBack
            // 
            _btHelpBack.Caption = "ResXX:Back";
            _btHelpBack.Enabled = false;
            _btHelpBack.Id = 0;
            _btHelpBack.Name = "_btHelpBack";
            _btHelpBack.ItemClick += OnHelpBack_ItemClick;
            // 
            // btHelpForward
            // 
            _btHelpForward.Caption = "ResXX:Forward";
            _btHelpForward.Enabled = false;
            _btHelpForward.Id = 1;
            _btHelpForward.Name = "_btHelpForward";
            _btHelpForward.ItemClick += OnHelpForward_ItemClick;
            // 
            // btHelpHome
            // 
            _btHelpHome.Caption = "ResXX:Help Home";
            _btHelpHome.Id = 2;
            _btHelpHome.Name = "_btHelpHome";
            _btHelpHome.ItemClick += OnHelpHome_ItemClick;
            // 
            // barToolbarsListItem1
            // 
            barToolbarsListItem1.Alignment = BarItemLinkAlignment.Right;
            barToolbarsListItem1.Caption = "barToolbarsListItem1";
            barToolbarsListItem1.Enabled = false;
            barToolbarsListItem1.Id = 3;
            barToolbarsListItem1.Name = "barToolbarsListItem1";
            barToolbarsListItem1.OptionsMultiColumn.LargeImages = DefaultBoolean.True;
            barToolbarsListItem1.Visibility = BarItemVisibility.Never;
            // 
            // btHelpPrint
            // 
            _btHelpPrint.Alignment = BarItemLinkAlignment.Right;
            _btHelpPrint.Caption = "ResXX:Print";
            _btHelpPrint.Enabled = false;
            _btHelpPrint.Id = 4;
            _btHelpPrint.Name = "_btHelpPrint";
            _btHelpPrint.Visibility = BarItemVisibility.Never;
            _btHelpPrint.ItemClick += OnHelpPrint_ItemClick;
            // 
            // statusLine
            // 
            _statusLine.BarName = "Status line";
            _statusLine.CanDockStyle = BarCanDockStyle.Bottom;
            _statusLine.DockCol = 0;
            _statusLine.DockRow = 0;
            _statusLine.DockStyle = BarDockStyle.Bottom;
            _statusLine.OptionsBar.AllowQuickCustomization = false;
            _statusLine.OptionsBar.DrawDragBorder = false;
            _statusLine.OptionsBar.DrawSizeGrip = true;
            _statusLine.OptionsBar.UseWholeRow = true;
            _statusLine.Text = "ResXX:Status Line";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Manager = _barManager;
            barDockControlTop.Size = new Size(1014, 29);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 713);
            barDockControlBottom.Manager = _barManager;
            barDockControlBottom.Size = new Size(1014, 23);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 29);
            barDockControlLeft.Manager = _barManager;
            barDockControlLeft.Size = new Size(0, 684);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(1014, 29);
            barDockControlRight.Manager = _barManager;
            barDockControlRight.Size = new Size(0, 684);
            // 
            // _webBrowser
            // 
            _webBrowser.Dock = DockStyle.Fill;
            _webBrowser.Location = new Point(0, 29);
            _webBrowser.MinimumSize = new Size(20, 20);
            _webBrowser.Name = "_webBrowser";
            _webBrowser.Size = new Size(1014, 684);
            _webBrowser.TabIndex = 4;
            // 
            // HelpViewerDlg
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1014, 736);
            Controls.Add(_webBrowser);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "HelpViewerDlg";
            this.Text = "ResXX:HelpViewer";
            FormClosing += HelpViewerDlg_FormClosing;
            SizeChanged += OnHelpViewerDlg_SizeChanged;
            ((System.ComponentModel.ISupportInitialize)_barManager).EndInit();
            ((System.ComponentModel.ISupportInitialize)_webBrowser).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Owns the bar manager through the container passed to it in InitializeComponent, and is
        /// disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private BarManager _barManager;
        private Bar _navigationBar;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem _btHelpBack;
        private BarButtonItem _btHelpForward;
        private BarButtonItem _btHelpHome;
        /// <summary>
        /// Hidden and disabled, so it never shows on the toolbar.
        /// </summary>
        private BarToolbarsListItem barToolbarsListItem1;
        private BarButtonItem _btHelpPrint;
        /// <summary>
        /// CoreWebView2 stays null until the first call to Navigate initializes it.
        /// </summary>
        private Microsoft.Web.WebView2.WinForms.WebView2 _webBrowser;
        private Bar _statusLine;
        #endregion Designer stuff
    }
}
