using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources;
using FenroNor.PlantToolsCommon;
using FenroNor.PlantToolResources.Resources;
using FenroNor.Swp;
using log4net;

namespace welriria.LicenseManager
{
    /// <summary>
    /// Main window of the licence manager: shows what the licence service reports through one
    /// ServerLink and offers the operations on the master network licence.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// File beside the program that holds the activation server's address (AppConfig.ServerURL).
        /// Without a readable file AppConfig's default address is used.
        /// </summary>
        internal static string AppConfigFileName = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "AppConfig.xml");

        /// <summary>
        /// Fills both placeholders of FileDialogLicenseFilter, so the extension is written in one
        /// place.
        /// </summary>
        private const string LicenseFileExtension = "lic";

        private NetworkLicensesSettings _settings;
        private ServerLink _serverLink;
        private string _welririaServerUrl;
        private string _serviceHostName;
        /// <summary>
        /// Starts empty so ShowState can iterate before the first notification. It is only ever
        /// replaced and is never null.
        /// </summary>
        private List<NetworkLicenseProductInfo> _products = new List<NetworkLicenseProductInfo>();

        /// <summary>
        /// Id of the last offline activation request; the answer file must carry the same id.
        /// </summary>
        private string _envelopeId;

        private static ILog Log => LogHelper.Log();

        public MainForm()
        {
            // Removing the handler first keeps a single subscription from this form. The event is
            // static, so it holds on to this form until OnFormClosing removes the handler.
            PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
            PlantToolResources.PlantToolsLanguageChanged += OnCurrentLanguageChanged;

            // Localize writes to the controls, so they must exist first.
            InitializeComponent();

            // _settings is still null here, so ShowState only clears the connection label.
            Localize();
        }

        /// <summary>
        /// Every operation goes through the link; without a server address there is none.
        /// </summary>
        private ServerLink Link => _serverLink ?? throw new Exception(PlantToolsResources.Msg_EmptyLicenseServerAddress);

        private void Localize()
        {
            Text = PlantToolsResources.ApplicationLM_Name;

            // The serial-number format with an empty argument doubles as the input label. Trim
            // drops the whitespace left where the number would go.
            _serialNumberInputLbl.Text = string.Format(PlantToolsResources.SerialNumberInfo, string.Empty).Trim();
            _activateBtn.Text = PlantToolsResources.ActivateBtn;
            _importBtn.Text = PlantToolsResources.ImportLicenseMenuText;
            _exportBtn.Text = PlantToolsResources.ExportLicenseMenuText;
            _checkNowBtn.Text = PlantToolsResources.UpdateLicenseMenuText;
            _settingsBtn.Text = PlantToolsResources.SettingsTitle;
            _aboutBtn.Text = PlantToolsResources.ApplicationLM_About;
            _exitBtn.Text = PlantToolsResources.CloseBtn;

            _acquiredCol.Text = PlantToolsResources.Acquired;
            _borrowedCol.Text = PlantToolsResources.BorrowedLicenses;
            _acquiredLbl.Text = PlantToolsResources.AcquiredLicenses;
            _acqMachineCol.Text = PlantToolsResources.BorrowedLicense_Machine;
            _borrowedLbl.Text = PlantToolsResources.BorrowedLicenses;
            _borLicenseCol.Text = PlantToolsResources.BorrowedLicense_License;
            _borMachineCol.Text = PlantToolsResources.BorrowedLicense_Machine;
            _borStartCol.Text = PlantToolsResources.BorrowedLicense_StartDate;
            _borEndCol.Text = PlantToolsResources.BorrowedLicense_EndDate;

            // The state labels join localized text with live values, so they are rebuilt on a
            // language change too.
            ShowState();
        }

        private void OnCurrentLanguageChanged(object sender, EventArgs e)
        {
            Localize();
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // The settings file must exist before anything asks UpdateNetworkLicenses for it.
            string fileName = NetworkLicensesSettings.NetworkLicensesSettingsFileName;
            // On first run a default settings file is written, so FromXmlFile has a file to read.
            if (!File.Exists(fileName))
            {
                new NetworkLicensesSettings { FileName = fileName }.Save();
            }
            _settings = NetworkLicensesSettings.FromXmlFile(fileName);

            // When FromXml returns null, the default AppConfig's ServerURL is used.
            _welririaServerUrl = (AppConfig.FromXml(AppConfigFileName) ?? new AppConfig()).ServerURL;

            // Subscribe before Connect. The new link polls at once, and a notification raised
            // before the handler is attached is not shown until the next poll.
            ServerConnectivity.ServerLinkNotification += OnServerLinkNotification;
            Connect();
        }

        /// <summary>
        /// Replaces the link by one to the configured server; its first poll runs at once.
        /// </summary>
        private void Connect()
        {
            // The old link is closed and dropped first. An empty address then leaves no link at
            // all, and Link throws for every operation.
            _serverLink?.Close();
            _serverLink = null;
            if (string.IsNullOrWhiteSpace(_settings.ServerAddress))
            {
                GenericDialog.ShowMessageBox(1076, this, PlantToolsResources.ErrorText, PlantToolsResources.Msg_EmptyLicenseServerAddress);
            }
            else
            {
                Cursor.Current = Cursors.WaitCursor;
                _serverLink = new ServerLink(_settings.ServerAddress, _welririaServerUrl, _settings.ConnectionSettings);
                Cursor.Current = Cursors.Default;
            }
            // Runs in both branches. With no link it shows the empty-address message.
            ShowState();
        }

        /// <summary>
        /// Raised on the poll timer thread (and by other ServerConnectivity instances); the host name
        /// is asked here, and the view is updated on the UI thread for this window's link only.
        /// </summary>
        private void OnServerLinkNotification(object sender, ServerLinkEventArgs e)
        {
            // With no link this check passes, and ShowNotification drops such calls on the UI
            // thread.
            var connectivity = sender as ServerConnectivity;
            if (connectivity == null || (_serverLink != null && connectivity != _serverLink.ServerConnectivity))
                return;

            // Any status other than ServerLocated leaves the host label empty.
            string hostName = connectivity.ConnectivityStatus == ServerConnectivity.ServerConnectivityStatus.ServerLocated
                ? connectivity.ServiceHostName : null;
            try
            {
                // BeginInvoke needs a window handle. The catch below covers a close between this
                // check and the call.
                if (IsHandleCreated && !IsDisposed)
                    BeginInvoke((Action)(() => ShowNotification(connectivity, hostName, e.LicensesList)));
            }
            catch (InvalidOperationException)
            {
                // the window closed meanwhile
            }
        }

        private void ShowNotification(ServerConnectivity connectivity, string hostName, List<NetworkLicenseProductInfo> products)
        {
            // Checked again on the UI thread, because Connect may have replaced the link after the
            // notification was queued.
            if (_serverLink == null || connectivity != _serverLink.ServerConnectivity)
                return;
            _serviceHostName = hostName;
            // A null list from the service shows as no products.
            _products = products ?? new List<NetworkLicenseProductInfo>();
            ShowState();
        }

        private void ShowState()
        {
            // Before OnLoad, _settings is null and the label stays empty. After it, a missing link
            // means an empty server address.
            if (_serverLink == null)
            {
                _connectionLbl.Text = _settings == null ? null : PlantToolsResources.Msg_EmptyLicenseServerAddress;
                return;
            }

            var status = _serverLink.ConnectivityStatus;
            // Only ServerUnreachable has localized text. Other statuses show their enum name.
            _connectionLbl.Text = _serverLink.ServerAddress + ": " + (status == ServerConnectivity.ServerConnectivityStatus.ServerUnreachable
                ? PlantToolsResources.LicensesServiceUnreachable : status.ToString());
            _serialNumberLbl.Text = string.Format(PlantToolsResources.SerialNumberInfo, _serverLink.NetworkLicenseSerialNumber);
            _statusLbl.Text = PlantToolsResources.Status + ": " + _serverLink.NetworkLicenseStatus;
            _hostLbl.Text = "Service host: " + _serviceHostName;

            // The lists are rebuilt on every poll; the borrowed licences chosen for a reset stay selected.
            var selected = new HashSet<string>(_borrowedListView.SelectedItems.Cast<ListViewItem>().Select(i => ((BorrowedLicense)i.Tag).LicenseSN));
            _productsListView.Items.Clear();
            _acquiredListView.Items.Clear();
            _borrowedListView.Items.Clear();
            foreach (var product in _products)
            {
                _productsListView.Items.Add(new ListViewItem(new[] { product.ApplicationName, product.TotalValidLicenses.ToString(),
                    product.AcquiredLicensesCount.ToString(), product.BorrowedLicensesCount.ToString() }));
                // A product without acquired or borrowed lists adds no rows for them.
                foreach (var acquired in product.AcquiredLicenses ?? new List<AcquiredLicense>())
                {
                    _acquiredListView.Items.Add(new ListViewItem(new[] { acquired.ApplicationName, acquired.DisplayHostname,
                        acquired.CreationTime, acquired.UserName, acquired.MachineName, acquired.License }));
                }
                foreach (var borrowed in product.BorrowedLicenses ?? new List<BorrowedLicense>())
                {
                    // The Tag carries the BorrowedLicense that OnRequestReset and the next rebuild
                    // read back.
                    var item = _borrowedListView.Items.Add(new ListViewItem(new[] { borrowed.ApplicationName, borrowed.LicenseSN,
                        borrowed.MachineName, borrowed.UserName, borrowed.StartDate.ToShortDateString(), borrowed.EndDate.ToShortDateString() }) { Tag = borrowed });
                    item.Selected = selected.Contains(borrowed.LicenseSN);
                }
            }
        }

        /// <summary>
        /// Runs one licence operation; its result (main instruction, content) or its failure goes to a dialog.
        /// </summary>
        private void Run(int dialogId, string failureText, Func<(string, string)> operation)
        {
            (string, string) result = (null, null);
            Exception failure = null;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                result = operation();
            }
            catch (Exception ex)
            {
                Log.Error(failureText, ex);
                failure = ex;
            }
            // Exceptions from the operation are caught above, so the cursor is restored before any
            // dialog opens.
            Cursor.Current = Cursors.Default;
            // Refreshed before the dialog, so the view already shows the operation's effect while
            // the modal dialog is open.
            ShowState();

            // On failure, failureText is the main instruction and the exception message is the
            // content.
            if (failure != null)
                GenericDialog.ShowError(dialogId, this, failureText, failure.Message, failure);
            else
                GenericDialog.ShowMessageBox(dialogId, this, result.Item1, result.Item2);
        }

        private bool IsSerialNumberGiven(string serialNumber)
        {
            // Callers trim first, so whitespace-only input counts as empty.
            if (!string.IsNullOrEmpty(serialNumber))
                return true;
            GenericDialog.ShowMessageBox(1070, this, PlantToolsResources.ErrorText, PlantToolsResources.Msg_EmptySerialNumber);
            return false;
        }

        private void OnActivate(object sender, EventArgs e)
        {
            string serialNumber = _serialNumberTxtBox.Text.Trim();
            if (!IsSerialNumberGiven(serialNumber))
                return;
            // With no link, Link throws inside the operation and Run reports it as an activation
            // failure.
            Run((int)ErrorCodes.ErrorCode.Licensing_Activate_Failed, PlantToolsResources.Msg_LicenseActivatedFailed, () =>
            {
                Link.Activate(serialNumber, _settings.ConnectionSettings);
                return (PlantToolsResources.Msg_NetworkLicenseActivated, serialNumber);
            });
        }

        private static string AskFileName(FileDialog dialog, string filter)
        {
            // The dialog passed in is disposed here, so each call needs a new instance. A null
            // result means the user cancelled.
            using (dialog)
            {
                if (filter != null)
                    dialog.Filter = filter;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        private static string LicenseFileFilter => string.Format(PlantToolsResources.FileDialogLicenseFilter, LicenseFileExtension, LicenseFileExtension);

        private void OnCreateRequestFile(object sender, EventArgs e)
        {
            string serialNumber = _serialNumberTxtBox.Text.Trim();
            if (!IsSerialNumberGiven(serialNumber))
                return;
            // The request file gets no filter, unlike licence files.
            string path = AskFileName(new SaveFileDialog(), null);
            if (path != null)
                CreateActivationRequestFile(serialNumber, path);
        }

        internal void CreateActivationRequestFile(string serialNumber, string path)
        {
            // The id is set before the request is written and is replaced by each new request, so
            // the answer is matched against the latest one. It lives only in this window and is
            // null until a request is created here.
            _envelopeId = Guid.NewGuid().ToString();
            Run(1071, PlantToolsResources.Msg_FailedToGenerateActivationRequestFile, () =>
            {
                Link.GenerateOfflineActivationFile(serialNumber, path, _envelopeId);
                return (PlantToolsResources.Info, path);
            });
        }

        private void OnLoadAnswerFile(object sender, EventArgs e)
        {
            string path = AskFileName(new OpenFileDialog(), null);
            if (path != null)
                LoadActivationAnswerFile(path);
        }

        internal void LoadActivationAnswerFile(string path)
        {
            Run(1072, PlantToolsResources.Msg_FailedToImportActivationFile, () =>
            {
                Link.ImportOfflineActivationFile(path, _envelopeId);
                // The serial number is read after the import, so the dialog shows the imported
                // licence's number.
                return (PlantToolsResources.Msg_NwActivationOK, Link.NetworkLicenseSerialNumber);
            });
        }

        private void OnImport(object sender, EventArgs e)
        {
            string path = AskFileName(new OpenFileDialog(), LicenseFileFilter);
            if (path != null)
                ImportLicense(path);
        }

        internal void ImportLicense(string path)
        {
            // The content shown is whatever ImportAndActivate returns.
            Run((int)ErrorCodes.ErrorCode.Licensing_ImportLicense_Failed, PlantToolsResources.Msg_FailedToImportLicense,
                () => (PlantToolsResources.Msg_NetworkLicenseImportedAndActivated, Link.ImportAndActivate(path, _settings.ConnectionSettings)));
        }

        private void OnExport(object sender, EventArgs e)
        {
            string path = AskFileName(new SaveFileDialog(), LicenseFileFilter);
            if (path != null)
                ExportLicense(path);
        }

        internal void ExportLicense(string path)
        {
            Run((int)ErrorCodes.ErrorCode.Licensing_ExportLicense_Failed, PlantToolsResources.Msg_FailedToExportLicense, () =>
            {
                Link.Export(path, _settings.ConnectionSettings);
                return (PlantToolsResources.Msg_NetworkLicenseExported, path);
            });
        }

        private void OnCheckNow(object sender, EventArgs e)
        {
            // Shows its own result or error dialog.
            UpdateNetworkLicenses.Instance.UpdateNetLicenseNow(_welririaServerUrl, true);
            // This refreshes from the link's current values. The lists change only with the next
            // notification.
            ShowState();
        }

        /// <summary>
        /// Writes the reset request for the selected borrowed licences; the file goes to the maker by
        /// other means, and the reset takes effect at the next online licence check.
        /// </summary>
        private void OnRequestReset(object sender, EventArgs e)
        {
            var borrowedLicenses = _borrowedListView.SelectedItems.Cast<ListViewItem>().Select(i => (BorrowedLicense)i.Tag).ToList();
            // With nothing selected, no request is written and Run is not entered.
            if (borrowedLicenses.Count == 0)
            {
                GenericDialog.ShowMessageBox(1075, this, PlantToolsResources.Msg_NoBorrowedProductLicense, PlantToolsResources.Msg_NoBorrowedProductLicense_Content0);
                return;
            }
            Run(1075, PlantToolsResources.ErrorText, () =>
            {
                // Every selected licence is paired with the master serial number. Link throws here
                // if there is no link.
                var requests = new RequestsToRest();
                foreach (var borrowed in borrowedLicenses)
                    requests.Add(Link.NetworkLicenseSerialNumber, borrowed);
                // The content shown is the value ToXmlFile returns.
                return (PlantToolsResources.BorrowedLicenses, requests.ToXmlFile());
            });
        }

        private void OnSettings(object sender, EventArgs e)
        {
            // SettingsForm receives _settings itself, so the address is copied first for the
            // comparison below.
            string serverAddress = _settings.ServerAddress;
            using (var settingsForm = new SettingsForm(_settings))
            {
                // On cancel the link is left as it is.
                if (settingsForm.ShowDialog(this) != DialogResult.OK)
                    return;
            }
            // ServerAddress is fixed for a link, so another address needs a new one.
            if (_settings.ServerAddress != serverAddress)
                Connect();
            else if (_serverLink != null)
                _serverLink.ConnectionSettings = _settings.ConnectionSettings;
        }

        private void OnAbout(object sender, EventArgs e)
        {
            // The serial number is null when there is no link.
            using (var aboutBox = new AboutBox(PlantToolsResources.ApplicationLM_About, PlantToolsResources.ApplicationLM_Name,
                Assembly.GetExecutingAssembly().GetName().Version.ToString(), _serverLink?.NetworkLicenseSerialNumber,
                PlantToolsResources.ApplicationLM_Description))
            {
                aboutBox.ShowDialog(this);
            }
        }

        private void OnExit(object sender, EventArgs e)
        {
            Close();
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Both events are static. Without removing the handlers, the closed form would stay
            // referenced and keep receiving calls.
            ServerConnectivity.ServerLinkNotification -= OnServerLinkNotification;
            PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
            _serverLink?.Close();
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// HideSelection is off, so the borrowed licences picked for a reset stay visibly selected
        /// while the Request reset button has focus.
        /// </summary>
        private static ListView NewListView(string name, bool multiSelect, params ColumnHeader[] columns)
        {
            var listView = new ListView { Name = name, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = multiSelect, Dock = DockStyle.Fill };
            listView.Columns.AddRange(columns);
            return listView;
        }

        private static ColumnHeader Column(string text, int width = 110) => new ColumnHeader { Text = text, Width = width };

        private static Button NewButton(string name, string text, EventHandler onClick)
        {
            var button = new Button { Name = name, Text = text, AutoSize = true };
            button.Click += onClick;
            return button;
        }

        /// <summary>
        /// Each control in rows gets its own table row, in that order. The three ListViews take 33
        /// percent of the height each, and the other rows size to their content.
        /// </summary>
        private void InitializeComponent()
        {
            this._connectionLbl = new System.Windows.Forms.Label { Name = "_connectionLbl", AutoSize = true };
            this._serialNumberLbl = new System.Windows.Forms.Label { Name = "_serialNumberLbl", AutoSize = true };
            this._statusLbl = new System.Windows.Forms.Label { Name = "_statusLbl", AutoSize = true };
            this._hostLbl = new System.Windows.Forms.Label { Name = "_hostLbl", AutoSize = true };
            this._serialNumberInputLbl = new System.Windows.Forms.Label { Name = "_serialNumberInputLbl", Text = "Serial number", AutoSize = true, Anchor = AnchorStyles.Left };
            this._serialNumberTxtBox = new System.Windows.Forms.TextBox { Name = "_serialNumberTxtBox", Width = 180 };
            this._activateBtn = NewButton("_activateBtn", "Activate", OnActivate);
            this._requestFileBtn = NewButton("_requestFileBtn", "Create request file...", OnCreateRequestFile);
            this._answerFileBtn = NewButton("_answerFileBtn", "Load answer file...", OnLoadAnswerFile);
            this._importBtn = NewButton("_importBtn", "Import License...", OnImport);
            this._exportBtn = NewButton("_exportBtn", "Export License...", OnExport);
            this._checkNowBtn = NewButton("_checkNowBtn", "Update License...", OnCheckNow);
            this._resetBtn = NewButton("_resetBtn", "Request reset...", OnRequestReset);
            this._settingsBtn = NewButton("_settingsBtn", "Settings", OnSettings);
            this._aboutBtn = NewButton("_aboutBtn", "About", OnAbout);
            this._exitBtn = NewButton("_exitBtn", "Close", OnExit);
            this._activationPanel = new System.Windows.Forms.FlowLayoutPanel { Name = "_activationPanel", AutoSize = true, Dock = DockStyle.Fill };
            this._activationPanel.Controls.AddRange(new Control[] { _serialNumberInputLbl, _serialNumberTxtBox, _activateBtn, _requestFileBtn, _answerFileBtn });
            this._commandsPanel = new System.Windows.Forms.FlowLayoutPanel { Name = "_commandsPanel", AutoSize = true, Dock = DockStyle.Fill };
            this._commandsPanel.Controls.AddRange(new Control[] { _importBtn, _exportBtn, _checkNowBtn, _resetBtn, _settingsBtn, _aboutBtn, _exitBtn });

            this._acquiredCol = Column("Acquired", 80);
            this._borrowedCol = Column("Borrowed licenses");
            this._productsListView = NewListView("_productsListView", false, Column("Product", 200), Column("Licenses", 80), _acquiredCol, _borrowedCol);
            this._acquiredLbl = new System.Windows.Forms.Label { Name = "_acquiredLbl", Text = "Acquired licenses", AutoSize = true };
            this._acqMachineCol = Column("Machine");
            this._acquiredListView = NewListView("_acquiredListView", false, Column("Product"), Column("Host"), Column("Time", 130), Column("User"), _acqMachineCol, Column("License", 200));
            this._borrowedLbl = new System.Windows.Forms.Label { Name = "_borrowedLbl", Text = "Borrowed licenses", AutoSize = true };
            this._borLicenseCol = Column("License", 200);
            this._borMachineCol = Column("Machine");
            this._borStartCol = Column("Start date", 80);
            this._borEndCol = Column("End date", 80);
            this._borrowedListView = NewListView("_borrowedListView", true, Column("Product"), _borLicenseCol, _borMachineCol, Column("User"), _borStartCol, _borEndCol);

            this._mainTableLayoutPanel = new FenroNor.PlantToolsCommon.DBufferedTableLayoutPanel { Name = "_mainTableLayoutPanel", Dock = DockStyle.Fill, ColumnCount = 1 };
            this._mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            var rows = new Control[] { _connectionLbl, _serialNumberLbl, _statusLbl, _hostLbl, _activationPanel, _commandsPanel,
                _productsListView, _acquiredLbl, _acquiredListView, _borrowedLbl, _borrowedListView };
            this._mainTableLayoutPanel.RowCount = rows.Length;
            foreach (var row in rows)
            {
                this._mainTableLayoutPanel.RowStyles.Add(row is ListView ? new RowStyle(SizeType.Percent, 33F) : new RowStyle());
                this._mainTableLayoutPanel.Controls.Add(row);
            }
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 620);
            this.Controls.Add(this._mainTableLayoutPanel);
            this.Name = "MainForm";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "welriria License Manager";
            this.Load += new System.EventHandler(this.OnLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this._mainTableLayoutPanel.ResumeLayout(false);
            this._mainTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private DBufferedTableLayoutPanel _mainTableLayoutPanel;
        private System.Windows.Forms.Label _connectionLbl;
        private System.Windows.Forms.Label _serialNumberLbl;
        private System.Windows.Forms.Label _statusLbl;
        private System.Windows.Forms.Label _hostLbl;
        private System.Windows.Forms.FlowLayoutPanel _activationPanel;
        private System.Windows.Forms.Label _serialNumberInputLbl;
        private System.Windows.Forms.TextBox _serialNumberTxtBox;
        private System.Windows.Forms.Button _activateBtn;
        private System.Windows.Forms.Button _requestFileBtn;
        private System.Windows.Forms.Button _answerFileBtn;
        private System.Windows.Forms.FlowLayoutPanel _commandsPanel;
        private System.Windows.Forms.Button _importBtn;
        private System.Windows.Forms.Button _exportBtn;
        private System.Windows.Forms.Button _checkNowBtn;
        private System.Windows.Forms.Button _resetBtn;
        private System.Windows.Forms.Button _settingsBtn;
        private System.Windows.Forms.Button _aboutBtn;
        private System.Windows.Forms.Button _exitBtn;
        private System.Windows.Forms.ListView _productsListView;
        private System.Windows.Forms.ColumnHeader _acquiredCol;
        private System.Windows.Forms.ColumnHeader _borrowedCol;
        private System.Windows.Forms.Label _acquiredLbl;
        private System.Windows.Forms.ListView _acquiredListView;
        private System.Windows.Forms.ColumnHeader _acqMachineCol;
        private System.Windows.Forms.Label _borrowedLbl;
        private System.Windows.Forms.ListView _borrowedListView;
        private System.Windows.Forms.ColumnHeader _borLicenseCol;
        private System.Windows.Forms.ColumnHeader _borMachineCol;
        private System.Windows.Forms.ColumnHeader _borStartCol;
        private System.Windows.Forms.ColumnHeader _borEndCol;
    }
}
