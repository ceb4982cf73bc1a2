/*
 * Hosts the pages of an IWizard in one DevExpress dialog, showing one page control at a time in a
 * central panel and driving it with Previous, Next/Finish and Cancel buttons. The constructor
 * applies the skin, hooks the language and wizard events and picks the startup page, but the page
 * is first shown on Load through UpdateCurrentPage. Every move between pages follows the same
 * order: SetCurrentPage moves the PageNumberChanged hook to the new page, then UpdateCurrentPage
 * mounts its control, calls OnEnterWizardPage and refreshes the buttons and header labels. Window
 * position, size and state live in static fields shared by all instances; they are saved through
 * RegistrySettings on closing and restored by Show and ShowDialog. A developer panel, toggled with
 * Ctrl+Alt+Shift+PageUp, lists the wizard's pages so any page can be opened directly.
 */
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources;
using FenroNor.PlantToolResources.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;

namespace FenroNor.PlantToolsCommon.Wizard
{
    public class WizardForm : XtraFormWithHelpButton
    {
        /// <summary>
        /// Static, so once it is toggled the developer mode carries over to every later wizard form
        /// in the process.
        /// </summary>
        private static bool _isDeveloperMode = false;

        /// <summary>
        /// Only this page has the form's PageNumberChanged handler attached. It should be changed
        /// only through SetCurrentPage so that the handler moves with it.
        /// </summary>
        private IWizardPage _currentPage;
        private readonly IWizard _wizard;
        private readonly string _helpUrl;
        private List<string> _developerPageList;
        /// <summary>
        /// Mirrors whether the wizard returned a non-null developer list. SetDeveloperMode and
        /// UpdatePageDescriptions read it.
        /// </summary>
        private bool _hasDeveloperPageList;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton _nextBtn;
        private DevExpress.XtraEditors.SimpleButton _cancelBtn;
        private DevExpress.XtraEditors.SimpleButton _prevBtn;
        private DBufferedPanel _pagePanel;
        private System.Windows.Forms.Label _pageDescriptionLbl;
        private System.Windows.Forms.Label _pageNameLbl;
        private DBufferedPanel _topPanel;
        private System.Windows.Forms.Label _bottomLineLbl;
        private System.Windows.Forms.Label _topLineLbl;
        private DBufferedTableLayoutPanel _buttonsTableLayoutPanel;
        private System.Windows.Forms.Label _pageNumberLbl;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox _gbDeveloperSelection;
        private System.Windows.Forms.ListBox _lbDeveloperSelection;

        /// <summary>
        /// These statics are shared by all instances. The defaults seed the first restore, and
        /// StoreWindowPosition overwrites the last three values so the next form starts from them.
        /// </summary>
        private static Point _defaultLocation = new Point(0, 0);
        private static Size _defaultClientSize = new Size(725, 590);
        private static Point _location = _defaultLocation;
        private static Size _clientSize = _defaultClientSize;
        private static FormWindowState _windowState = FormWindowState.Normal;
        private static bool _hasSizeStore = false;

        private static log4net.ILog Log => PlantToolLogger.LogHelper.Log();

        public WizardForm(IWizard wizard)
            : this(wizard, null, null)
        {
        }

        public WizardForm(IWizard wizard, string skinName, string helpUrl)
        {
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged += OnCurrentLanguageChanged;

            // Must run before ApplySkin and Localize, because both write to controls that it
            // creates.
            InitializeComponent();
            _helpUrl = helpUrl;
            ApplySkin(skinName);
            Localize();

            _wizard = wizard;
            _wizard.PageCompletedStatusChanged += OnWizard_PageCompletedStatusChanged;
            _wizard.RequestNextPage += OnWizard_RequestNextPage;
            _wizard.EnableNextButtonEvent += OnWizard_EnableNextButton;

            // Only records the page and hooks its event. Nothing is displayed until
            // OnWizardForm_Load calls UpdateCurrentPage.
            SetCurrentPage(wizard.GetStartupPage());

            // Must come before SetDeveloperMode, which reads the _hasDeveloperPageList flag set
            // here.
            UpdateDeveloperPageList();

            SetDeveloperMode();
        }

        private void ApplySkin(string skinName)
        {
            try
            {
                // A null or empty name keeps the application-wide default skin. A given name
                // changes that default for every DevExpress control, not just for this form.
                if (!string.IsNullOrEmpty(skinName))
                {
                    UserLookAndFeel.Default.SetSkinStyle(skinName);
                }

                Skin skin = CommonSkins.GetSkin(UserLookAndFeel.Default);
                if (skin != null)
                {
                    Color windowColor = skin.Colors.GetColor(CommonColors.Window);
                    Color windowTextColor = skin.Colors.GetColor(CommonColors.WindowText);

                    // Empty skin colours are skipped so that the designer colours remain. Any
                    // exception is logged and swallowed, so construction goes on with the
                    // unskinned look.
                    if (!windowColor.IsEmpty)
                    {
                        BackColor = windowColor;
                        if (_topPanel != null)
                        {
                            _topPanel.BackColor = windowColor;
                        }
                    }

                    if (!windowTextColor.IsEmpty)
                    {
                        ForeColor = windowTextColor;
                    }
                }

                Refresh();
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message, ex);
            }
        }

        private void Localize()
        {
            _cancelBtn.Text = PlantToolsResources.Cancel;
            _nextBtn.Text = PlantToolsResources.Wizard_Next;
            _prevBtn.Text = PlantToolsResources.Wizard_Previous;
        }

        private void OnCurrentLanguageChanged(object sender, EventArgs e)
        {
            Localize();
        }

        private void UpdateCurrentPage()
        {
            Localize();

            // Falls back to the wizard name when the page has no title of its own.
            Text = string.IsNullOrEmpty(_currentPage.PageTitle) ? _wizard.WizardName : _currentPage.PageTitle;

            // Clear only detaches the previous page's control and does not dispose it, so the same
            // page object can be shown again after Previous.
            _pagePanel.Controls.Clear();
            _pagePanel.Controls.Add(_currentPage.Control);
            DockStyle dockStyle = DockStyle.Fill;
            _currentPage.Control.Dock = dockStyle;

            // The control is docked and recoloured before OnEnterWizardPage runs, and the buttons
            // are refreshed only after the page has had its chance to update its completed state.
            ApplySkinToPageControl(_currentPage.Control);

            _currentPage.OnEnterWizardPage();
            UpdateNavigationButtons();
        }

        private static void ApplySkinToPageControl(Control root)
        {
            if (root == null)
            {
                return;
            }

            try
            {
                Skin skin = CommonSkins.GetSkin(UserLookAndFeel.Default);
                if (skin == null)
                {
                    return;
                }

                Color windowColor = skin.Colors.GetColor(CommonColors.Window);
                Color windowTextColor = skin.Colors.GetColor(CommonColors.WindowText);

                // Returns when both colours are empty, because the recursion would change nothing.
                if (windowColor.IsEmpty && windowTextColor.IsEmpty)
                {
                    return;
                }

                ApplySkinColorsRecursive(root, windowColor, windowTextColor);
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message, ex);
            }
        }

        private static void ApplySkinColorsRecursive(Control control, Color bgColor, Color foreColor)
        {
            // DevExpress controls keep their own skin painting, but their children are still
            // visited. For example, in a GroupBox that holds a TextEdit, the GroupBox is
            // recoloured, the TextEdit is not, and the TextEdit's children are. A type with no
            // namespace counts as a non-DevExpress type.
            string controlNamespace = control.GetType().Namespace ?? string.Empty;
            if (!controlNamespace.StartsWith("DevExpress."))
            {
                if (!bgColor.IsEmpty)
                {
                    control.BackColor = bgColor;
                }

                if (!foreColor.IsEmpty)
                {
                    control.ForeColor = foreColor;
                }
            }

            foreach (Control child in control.Controls)
            {
                ApplySkinColorsRecursive(child, bgColor, foreColor);
            }
        }

        /// <summary>
        /// Rebuilt after every move to the next or previous page, because the wizard may return a
        /// different list for the new page. A null list leaves the box empty and the flag false.
        /// </summary>
        private void UpdateDeveloperPageList()
        {
            _hasDeveloperPageList = false;
            _lbDeveloperSelection.Items.Clear();
            _developerPageList = _wizard.GetDeveloperPageList();
            if (_developerPageList == null)
            {
                return;
            }

            _hasDeveloperPageList = true;
            foreach (var developerPage in _developerPageList)
            {
                _lbDeveloperSelection.Items.Add(developerPage);
            }
        }

        private void UpdatePageDescriptions()
        {
            _pageNameLbl.Text = _currentPage.PageName;
            _pageDescriptionLbl.Text = _currentPage.PageDescription;
            _pageNumberLbl.Text = _currentPage.PageNumber;

            if (_hasDeveloperPageList)
            {
                // The list is zero-based and CurrentPageNumber is one-based, so page 3 selects
                // index 2. The SelectedIndexChanged event this raises finds index+1 equal to the
                // current page number and does nothing, which avoids recursion.
                _lbDeveloperSelection.SelectedIndex = _currentPage.CurrentPageNumber - 1;
            }
        }

        private void UpdateNavigationButtons()
        {
            // On the data-source page the Next button is not driven by IsCompleted. Its state is
            // left to whatever last set it, such as EnableNextButton.
            if (_currentPage.PageName != PlantToolsResources.DataSourcePage_Title)
            {
                _nextBtn.Enabled = _currentPage.IsCompleted;
            }

            // The button reads Finish when the wizard has no page after this one. This matches
            // OnNextBtn_Click, which closes with OK in that case.
            _nextBtn.Text = _wizard.GetNextPage(_currentPage) == null
                ? PlantToolsResources.Wizard_Finish
                : PlantToolsResources.Wizard_Next;

            // Compared by reference, so Previous is disabled only while the startup instance
            // itself is shown.
            _prevBtn.Enabled = (_currentPage != _wizard.GetStartupPage());
            UpdatePageDescriptions();
        }

        private void SetCurrentPage(IWizardPage page)
        {
            // Detaches the old page before the field changes. Without this, the old page's events
            // would still reach the form. This method does not refresh the UI, so callers follow
            // it with UpdateCurrentPage.
            if (_currentPage != null)
            {
                DisconnectCurrentPageEvents();
            }

            _currentPage = page;

            if (_currentPage != null)
            {
                ConnectCurrentPageEvents();
            }
        }

        private void ConnectCurrentPageEvents()
        {
            if (_currentPage != null)
            {
                _currentPage.PageNumberChanged += new EventHandler(OnCurrentPage_PageNumberChanged);
            }
        }

        private void DisconnectCurrentPageEvents()
        {
            if (_currentPage != null)
            {
                // Delegates built from the same target and method compare equal, so this removes
                // the handler added in ConnectCurrentPageEvents.
                _currentPage.PageNumberChanged -= new EventHandler(OnCurrentPage_PageNumberChanged);
            }
        }

        private void OnCurrentPage_PageNumberChanged(object sender, EventArgs e)
        {
            // The sender check ignores events raised by a page that is no longer current.
            if (_currentPage != null && _currentPage == sender)
            {
                _pageNumberLbl.Text = _currentPage.PageNumber;
            }
        }

        private void OnWizard_PageCompletedStatusChanged(object sender, EventArgs e)
        {
            UpdateNavigationButtons();
        }

        private void OnWizard_RequestNextPage(object sender, EventArgs e)
        {
            // Uses the same path as a click on Next, so the page's OnLeaveWizardPage can still
            // veto the move.
            OnNextBtn_Click(null, null);
        }

        private void OnPrevBtn_Click(object sender, EventArgs e)
        {
            // Going back does not call OnLeaveWizardPage. If there is no previous page, the
            // current page is shown again and its OnEnterWizardPage runs once more.
            IWizardPage previousPage = _wizard.GetPreviousPage(_currentPage);
            if (previousPage != null)
            {
                SetCurrentPage(previousPage);
                UpdateDeveloperPageList();
            }

            UpdateCurrentPage();
        }

        private void OnNextBtn_Click(object sender, EventArgs e)
        {
            // A false result keeps the user on the current page.
            if (_currentPage != null && !_currentPage.OnLeaveWizardPage())
            {
                return;
            }

            IWizardPage nextPage = _wizard.GetNextPage(_currentPage);
            if (nextPage != null)
            {
                SetCurrentPage(nextPage);
                UpdateDeveloperPageList();
                UpdateCurrentPage();
            }
            else
            {
                // The last page completes the wizard. Closing raises FormClosing, which saves the
                // window position.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void OnCancelBtn_Click(object sender, EventArgs e)
        {
            // Cancel closes without asking the page through OnLeaveWizardPage.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnWizardForm_Load(object sender, EventArgs e)
        {
            // UpdateCurrentPage replaces this title when the page has a PageTitle.
            Text = _wizard.WizardName;
            UpdateCurrentPage();
        }

        private string RegistryStorageBaseKey => "PlantSpecDriven";

        private string RegistryStorageSubKey => "LinkConfig.WizardForm";

        /// <summary>
        /// Declared with new rather than override, so the position is restored only when the call
        /// is made through a WizardForm reference. A call through a Form reference skips it.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            RestoreWindowPosition();
            return base.ShowDialog();
        }

        public new void Show()
        {
            RestoreWindowPosition();
            base.Show();
        }

        private void OnWizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            StoreWindowPosition();
        }

        private void RestoreWindowPosition()
        {
            // The static values go in as ref arguments. If LoadFormSettings returns false,
            // whatever it left is ignored and the form is centred on the screen instead.
            Point location = _location;
            Size clientSize = _clientSize;
            FormWindowState windowState = _windowState;

            // This replaces the designer minimum of 420x320 with the 725x590 default.
            MinimumSize = _defaultClientSize;

            _hasSizeStore = RegistrySettings.LoadFormSettings(RegistryStorageBaseKey, RegistryStorageSubKey, ref location, ref clientSize, ref windowState, "Software\\FenroNor\\PlantTools\\");
            if (_hasSizeStore)
            {
                int maxScreenHeight = CommonUiUtils.GetMaxScreenHeight(location);

                if (clientSize.Height <= 0)
                {
                    clientSize.Height = _defaultClientSize.Height;
                }

                // Only the height is capped, at the value CommonUiUtils returns for the stored
                // location. The width is only repaired when it is zero or negative.
                if (clientSize.Height > maxScreenHeight)
                {
                    clientSize.Height = maxScreenHeight;
                }

                if (clientSize.Width <= 0)
                {
                    clientSize.Width = _defaultClientSize.Width;
                }

                Point windowCenterPoint = CommonUiUtils.GetDialogCenterPoint(location, clientSize);
                CommonUiUtils.RestoreView(this, windowCenterPoint, clientSize, null);
                WindowState = windowState;
            }
            else
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
        }

        private void StoreWindowPosition()
        {
            // The state is captured before switching to Normal, so that Location and ClientSize
            // give the normal bounds rather than the maximized ones.
            _windowState = WindowState;
            WindowState = FormWindowState.Normal;

            _location = Location;
            _clientSize = ClientSize;
            RegistrySettings.SaveFormSettings(RegistryStorageBaseKey, RegistryStorageSubKey, _location, _clientSize, _windowState, "Software\\FenroNor\\PlantTools\\");
        }

        private void SetDeveloperMode()
        {
            // The panel appears only when the static mode is on and the wizard supplied a list.
            // Collapsing Panel1 gives the whole width to the page panel.
            if (_isDeveloperMode && _hasDeveloperPageList)
            {
                splitContainer1.Panel1Collapsed = false;
                splitContainer1.Panel1.Show();
            }
            else
            {
                splitContainer1.Panel1Collapsed = true;
                splitContainer1.Panel1.Hide();
            }
        }

        private void OnWizardForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is enabled in InitializeComponent, so the form sees this chord even while
            // a page control has focus.
            if (e.Alt && e.Control && e.Shift && (e.KeyCode == Keys.PageUp))
            {
                _isDeveloperMode = !_isDeveloperMode;
                SetDeveloperMode();
            }
        }

        private void OnWizardForm_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Cancelling stops the default behaviour of the caption help button, which is the
            // context-help cursor. Without a help URL, HelpRequested is raised at the mouse
            // position instead.
            e.Cancel = true;
            if (!string.IsNullOrEmpty(_helpUrl))
            {
                OpenHelp(_helpUrl);
            }
            else
            {
                OnHelpRequested(new HelpEventArgs(MousePosition));
            }
        }

        private static void OpenHelp(string url)
        {
            try
            {
                // Prefers the shared help viewer. If it is not set, or if it throws, the URL is
                // opened through the shell, and a failure there is ignored.
                if (GenericDialog.HelpViewerBase != null)
                {
                    GenericDialog.HelpViewerBase.ShowHelp(url);
                }
                else
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(url) { UseShellExecute = true });
                }
            }
            catch (Exception)
            {
                try
                {
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(url) { UseShellExecute = true });
                }
                catch (Exception)
                {
                    // Ignore if we can't open the browser
                }
            }
        }

        private void OnDeveloperSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Converts the zero-based selection to the wizard's one-based page number, so index 4
            // asks GetPage(5). This jump skips OnLeaveWizardPage and does not rebuild the
            // developer list. If GetPage returns null, the current page is shown again.
            int index = _lbDeveloperSelection.SelectedIndex + 1;
            if (index != _currentPage.CurrentPageNumber)
            {
                IWizardPage page = _wizard.GetPage(index);
                if (page != null)
                {
                    SetCurrentPage(page);
                }

                UpdateCurrentPage();
            }
        }

        private void OnWizard_EnableNextButton(EnableNextButtonArgs e)
        {
            EnableNextButton(e.IsEnabled);
        }

        /// <summary>
        /// Lets callers set the Next button's state directly. The next UpdateNavigationButtons
        /// overwrites it, except on the data-source page.
        /// </summary>
        public void EnableNextButton(bool enable)
        {
            _nextBtn.Enabled = enable;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The language event is reached through the type name, not an instance. Removing
                // the handler stops that event from keeping a disposed form alive.
                PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
            }

            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The first button column takes 100 percent, which pushes the three
        /// buttons to the right. KeyPreview and the Load, FormClosing, KeyDown and
        /// HelpButtonClicked hooks are set up here.
        /// </summary>
        private void InitializeComponent()
        {
            _bottomLineLbl = new System.Windows.Forms.Label();
            _topLineLbl = new System.Windows.Forms.Label();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            _gbDeveloperSelection = new System.Windows.Forms.GroupBox();
            _lbDeveloperSelection = new System.Windows.Forms.ListBox();
            _pagePanel = new DBufferedPanel();
            _buttonsTableLayoutPanel = new DBufferedTableLayoutPanel();
            _prevBtn = new DevExpress.XtraEditors.SimpleButton();
            _nextBtn = new DevExpress.XtraEditors.SimpleButton();
            _cancelBtn = new DevExpress.XtraEditors.SimpleButton();
            _pageNumberLbl = new System.Windows.Forms.Label();
            _topPanel = new DBufferedPanel();
            _pageNameLbl = new System.Windows.Forms.Label();
            _pageDescriptionLbl = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            _gbDeveloperSelection.SuspendLayout();
            _buttonsTableLayoutPanel.SuspendLayout();
            _topPanel.SuspendLayout();
            SuspendLayout();
            //
            // _bottomLineLbl
            //
            _bottomLineLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            _bottomLineLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            _bottomLineLbl.Location = new System.Drawing.Point(-3, 371);
            _bottomLineLbl.Name = "_bottomLineLbl";
            _bottomLineLbl.Size = new System.Drawing.Size(603, 2);
            _bottomLineLbl.TabIndex = 7;
            //
            // _topLineLbl
            //
            _topLineLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            _topLineLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            _topLineLbl.Location = new System.Drawing.Point(-2, 68);
            _topLineLbl.Name = "_topLineLbl";
            _topLineLbl.Size = new System.Drawing.Size(603, 2);
            _topLineLbl.TabIndex = 8;
            //
            // splitContainer1
            //
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.Location = new System.Drawing.Point(0, 70);
            splitContainer1.Name = "splitContainer1";
            //
            // splitContainer1.Panel1
            //
            splitContainer1.Panel1.Controls.Add(_gbDeveloperSelection);
            splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(10);
            //
            // splitContainer1.Panel2
            //
            splitContainer1.Panel2.Controls.Add(_pagePanel);
            splitContainer1.Size = new System.Drawing.Size(599, 290);
            splitContainer1.SplitterDistance = 199;
            splitContainer1.TabIndex = 10;
            //
            // _gbDeveloperSelection
            //
            _gbDeveloperSelection.Controls.Add(_lbDeveloperSelection);
            _gbDeveloperSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            _gbDeveloperSelection.Location = new System.Drawing.Point(10, 10);
            _gbDeveloperSelection.Margin = new System.Windows.Forms.Padding(10);
            _gbDeveloperSelection.Name = "_gbDeveloperSelection";
            _gbDeveloperSelection.Padding = new System.Windows.Forms.Padding(5);
            _gbDeveloperSelection.Size = new System.Drawing.Size(179, 270);
            _gbDeveloperSelection.TabIndex = 0;
            _gbDeveloperSelection.TabStop = false;
            _gbDeveloperSelection.Text = "Developer Mode";
            //
            // _lbDeveloperSelection
            //
            _lbDeveloperSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            _lbDeveloperSelection.FormattingEnabled = true;
            _lbDeveloperSelection.Location = new System.Drawing.Point(5, 19);
            _lbDeveloperSelection.Name = "_lbDeveloperSelection";
            _lbDeveloperSelection.Size = new System.Drawing.Size(169, 246);
            _lbDeveloperSelection.TabIndex = 0;
            _lbDeveloperSelection.SelectedIndexChanged += new System.EventHandler(OnDeveloperSelection_SelectedIndexChanged);
            //
            // _pagePanel
            //
            _pagePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            _pagePanel.BackColor = System.Drawing.Color.Transparent;
            _pagePanel.Location = new System.Drawing.Point(3, 6);
            _pagePanel.Name = "_pagePanel";
            _pagePanel.Size = new System.Drawing.Size(390, 278);
            _pagePanel.TabIndex = 0;
            //
            // _buttonsTableLayoutPanel
            //
            _buttonsTableLayoutPanel.AutoSize = true;
            _buttonsTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _buttonsTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            _buttonsTableLayoutPanel.ColumnCount = 4;
            _buttonsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            _buttonsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            _buttonsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            _buttonsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            _buttonsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _buttonsTableLayoutPanel.Controls.Add(_prevBtn, 1, 0);
            _buttonsTableLayoutPanel.Controls.Add(_nextBtn, 2, 0);
            _buttonsTableLayoutPanel.Controls.Add(_cancelBtn, 3, 0);
            _buttonsTableLayoutPanel.Controls.Add(_pageNumberLbl, 0, 0);
            _buttonsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            _buttonsTableLayoutPanel.Location = new System.Drawing.Point(0, 360);
            _buttonsTableLayoutPanel.Name = "_buttonsTableLayoutPanel";
            _buttonsTableLayoutPanel.Padding = new System.Windows.Forms.Padding(10);
            _buttonsTableLayoutPanel.RowCount = 1;
            _buttonsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _buttonsTableLayoutPanel.Size = new System.Drawing.Size(599, 59);
            _buttonsTableLayoutPanel.TabIndex = 9;
            //
            // _prevBtn
            //
            _prevBtn.AutoSize = false;
            _prevBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            _prevBtn.Location = new System.Drawing.Point(277, 13);
            _prevBtn.Name = "_prevBtn";
            _prevBtn.Size = new System.Drawing.Size(95, 33);
            _prevBtn.TabIndex = 0;
            _prevBtn.Text = "Previous";
            _prevBtn.Click += new System.EventHandler(OnPrevBtn_Click);
            //
            // _nextBtn
            //
            _nextBtn.AutoSize = false;
            _nextBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            _nextBtn.Location = new System.Drawing.Point(378, 13);
            _nextBtn.Name = "_nextBtn";
            _nextBtn.Size = new System.Drawing.Size(93, 33);
            _nextBtn.TabIndex = 1;
            _nextBtn.Text = "Next";
            _nextBtn.Click += new System.EventHandler(OnNextBtn_Click);
            //
            // _cancelBtn
            //
            _cancelBtn.AutoSize = false;
            _cancelBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            _cancelBtn.Location = new System.Drawing.Point(494, 13);
            _cancelBtn.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            _cancelBtn.Name = "_cancelBtn";
            _cancelBtn.Size = new System.Drawing.Size(92, 33);
            _cancelBtn.TabIndex = 2;
            _cancelBtn.Text = "Cancel";
            _cancelBtn.Click += new System.EventHandler(OnCancelBtn_Click);
            //
            // _pageNumberLbl
            //
            _pageNumberLbl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            _pageNumberLbl.AutoSize = true;
            _pageNumberLbl.Location = new System.Drawing.Point(13, 23);
            _pageNumberLbl.Name = "_pageNumberLbl";
            _pageNumberLbl.Size = new System.Drawing.Size(71, 13);
            _pageNumberLbl.TabIndex = 3;
            _pageNumberLbl.Text = "Page Number";
            //
            // _topPanel
            //
            _topPanel.Controls.Add(_pageNameLbl);
            _topPanel.Controls.Add(_pageDescriptionLbl);
            _topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            _topPanel.Location = new System.Drawing.Point(0, 0);
            _topPanel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            _topPanel.Name = "_topPanel";
            _topPanel.Size = new System.Drawing.Size(599, 70);
            _topPanel.TabIndex = 6;
            //
            // _pageNameLbl
            //
            _pageNameLbl.AutoSize = true;
            _pageNameLbl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _pageNameLbl.Location = new System.Drawing.Point(4, 7);
            _pageNameLbl.Name = "_pageNameLbl";
            _pageNameLbl.Size = new System.Drawing.Size(70, 13);
            _pageNameLbl.TabIndex = 5;
            _pageNameLbl.Text = "Page name";
            //
            // _pageDescriptionLbl
            //
            _pageDescriptionLbl.AutoSize = true;
            _pageDescriptionLbl.Location = new System.Drawing.Point(18, 25);
            _pageDescriptionLbl.Name = "_pageDescriptionLbl";
            _pageDescriptionLbl.Size = new System.Drawing.Size(86, 13);
            _pageDescriptionLbl.TabIndex = 4;
            _pageDescriptionLbl.Text = "Page description";
            //
            // WizardForm
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(599, 419);
            Controls.Add(splitContainer1);
            Controls.Add(_buttonsTableLayoutPanel);
            Controls.Add(_topLineLbl);
            Controls.Add(_bottomLineLbl);
            Controls.Add(_topPanel);
            DoubleBuffered = true;
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            HelpButton = true;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(420, 320);
            Name = "WizardForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            Text = "WizardForm";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(OnWizardForm_FormClosing);
            HelpButtonClicked += new System.ComponentModel.CancelEventHandler(OnWizardForm_HelpButtonClicked);
            Load += new System.EventHandler(OnWizardForm_Load);
            KeyDown += new System.Windows.Forms.KeyEventHandler(OnWizardForm_KeyDown);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).EndInit();
            splitContainer1.ResumeLayout(false);
            _gbDeveloperSelection.ResumeLayout(false);
            _buttonsTableLayoutPanel.ResumeLayout(false);
            _buttonsTableLayoutPanel.PerformLayout();
            _topPanel.ResumeLayout(false);
            _topPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
