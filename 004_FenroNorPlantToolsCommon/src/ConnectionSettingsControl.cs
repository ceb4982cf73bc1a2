/*
 * A WinForms user control for editing a ConnectionSettings object. It covers whether to use a
 * proxy, where the proxy comes from (Internet Explorer settings or a typed server and port), and
 * which credentials to use (Windows credentials or a specific user and password). Setting the
 * ConnectionSettings property pushes the object's values into the editors through UpdateControls,
 * which raises a flag so the CheckedChanged handlers ignore its own changes. User edits flow back
 * the other way: radio and checkbox handlers write as soon as they change, and the text editors
 * write when focus leaves them. Each edit then calls OnChanged, which revalidates and raises
 * ConnectionSettingsChanged.
 */
using FenroNor.PlantToolResources.Resources;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// The fixed GUID and ComVisible attribute expose this control to COM under a stable class
    /// identifier.
    /// </summary>
    [System.Runtime.InteropServices.Guid("4BBD5EE6-4D84-4de9-AC84-CB64359D1BC5")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class ConnectionSettingsControl : UserControl
    {
        #region Private Fields

        /// <summary>
        /// The object being edited, written to directly by the handlers; while it is null,
        /// UpdateControls disables every editor.
        /// </summary>
        private ConnectionSettings _connSettings;
        /// <summary>
        /// True while UpdateControls assigns Checked values, so the CheckedChanged handlers return
        /// early instead of writing those values back into the settings and raising events
        /// mid-refresh.
        /// </summary>
        private bool _insideUpdateControls;
        /// <summary>
        /// Whether the password shows as plain text; flipped by the password editor's button and
        /// read by UpdatePasswordVisibility.
        /// </summary>
        private bool _showPwd;

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel _tblMain;
        private DevExpress.XtraEditors.CheckEdit _chkUseProxyServer;
        private TableLayoutPanel _tblUseProxy;
        private DevExpress.XtraEditors.CheckEdit _chkIeProxySettings;
        private DevExpress.XtraEditors.CheckEdit _chkCustomProxy;
        private TableLayoutPanel _tblUseCustomProxy;
        private DevExpress.XtraEditors.LabelControl _lblServerName;
        private DevExpress.XtraEditors.LabelControl _lblPort;
        private DevExpress.XtraEditors.TextEdit _txbServerName;
        private DevExpress.XtraEditors.TextEdit _txbPort;
        private TableLayoutPanel _tblUseCustomCredentials;
        private DevExpress.XtraEditors.LabelControl _lblUser;
        private DevExpress.XtraEditors.LabelControl _lblPassword;
        private DevExpress.XtraEditors.TextEdit _tebUser;
        private DevExpress.XtraEditors.CheckEdit _chkCustomCredentials;
        private DevExpress.XtraEditors.CheckEdit _chkWindowsCredentials;
        private DevExpress.XtraEditors.ButtonEdit _bedPassword;
        private DXErrorProvider _dxErrorProvider;

        #endregion

        #region Constructor

        /// <summary>
        /// The order matters: InitializeComponent must create the editors before UpdateControls
        /// touches them. UpdateControls runs with no settings yet, so everything starts disabled.
        /// LocalizeControl then replaces the designer's placeholder captions.
        /// </summary>
        public ConnectionSettingsControl()
        {
            _showPwd = false;
            InitializeComponent();
            UpdateControls();
            LocalizeControl();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Public so a host can reapply the resource strings, for example after changing the UI
        /// culture; it sets only captions and labels, never values.
        /// </summary>
        public void LocalizeControl()
        {
            _chkUseProxyServer.Properties.Caption = PlantToolsResources.UseProxyServer;
            _chkIeProxySettings.Properties.Caption = PlantToolsResources.UseProxySettingsFromIE;
            _chkCustomProxy.Properties.Caption = PlantToolsResources.UseFollowingProxy;

            _lblServerName.Text = PlantToolsResources.ProxyServerName;
            _lblPort.Text = PlantToolsResources.ProxyServerPort;
            _lblUser.Text = PlantToolsResources.User;
            _lblPassword.Text = PlantToolsResources.Password;

            _chkCustomCredentials.Properties.Caption = PlantToolsResources.UseFollowingCredentials;
            _chkWindowsCredentials.Properties.Caption = PlantToolsResources.UseWindowsCredentials;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// The setter stores the caller's reference, so later edits change that same object; every
        /// assignment refreshes all editors and revalidates.
        /// </summary>
        public ConnectionSettings ConnectionSettings
        {
            get => _connSettings;
            set
            {
                _connSettings = value;
                UpdateControls();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Pushes _connSettings into the editors; control flow never reads the editors back here.
        /// For example, a Custom type with UseSpecificCredentials false checks use-proxy and the
        /// custom radio, enables server and port, checks Windows credentials, and disables user and
        /// password. The finally block ensures validation runs and the guard flag is cleared even
        /// if an assignment throws.
        /// </summary>
        private void UpdateControls()
        {
            try
            {
                _insideUpdateControls = true;
                UpdatePasswordVisibility();

                if (_connSettings != null)
                {
                    _chkUseProxyServer.Enabled = true;
                    // Any proxy type other than None counts as using a proxy.
                    _chkUseProxyServer.Checked = _connSettings.ProxySettingsType != ProxySettingsType.None;

                    if (_chkUseProxyServer.Checked)
                    {
                        _chkIeProxySettings.Enabled = _chkCustomProxy.Enabled = true;
                        _chkIeProxySettings.Checked = _connSettings.ProxySettingsType == ProxySettingsType.IE;
                        _chkCustomProxy.Checked = _connSettings.ProxySettingsType == ProxySettingsType.Custom;
                        // The null-conditional call keeps a null server name from throwing; the
                        // text is shown trimmed, matching how the Leave handler stores it.
                        _txbServerName.Text = _connSettings.ProxyServerName?.Trim();

                        _txbServerName.Enabled = _chkCustomProxy.Checked;
                        _txbPort.Text = _connSettings.ProxyServerPort.ToString();
                        _txbPort.Enabled = _chkCustomProxy.Checked;

                        _chkWindowsCredentials.Enabled = _chkCustomCredentials.Enabled = true;
                        _chkWindowsCredentials.Checked = !_connSettings.UseSpecificCredentials;
                        _chkCustomCredentials.Checked = _connSettings.UseSpecificCredentials;
                        _tebUser.Enabled = _connSettings.UseSpecificCredentials;
                        _tebUser.Text = _connSettings.UserName;
                        _bedPassword.Enabled = _connSettings.UseSpecificCredentials;
                        _bedPassword.Text = _connSettings.Password;

                        _tblUseProxy.Enabled = true;
                    }
                    else
                    {
                        // With no proxy, the stored values are still loaded but disabled, so
                        // switching the proxy back on shows them again.
                        _chkIeProxySettings.Enabled = _chkIeProxySettings.Checked = false;
                        _chkCustomProxy.Enabled = _chkCustomProxy.Checked = false;
                        _txbServerName.Enabled = false;
                        _txbServerName.Text = _connSettings.ProxyServerName?.Trim();
                        _txbPort.Enabled = false;
                        _txbPort.Text = _connSettings.ProxyServerPort.ToString();

                        _chkWindowsCredentials.Enabled = _chkWindowsCredentials.Checked = false;
                        _chkCustomCredentials.Enabled = _chkCustomCredentials.Checked = false;
                        _tebUser.Enabled = false;
                        _tebUser.Text = _connSettings.UserName;
                        _bedPassword.Enabled = false;
                        _bedPassword.Text = _connSettings.Password;

                        _tblUseProxy.Enabled = false;
                    }
                }
                else
                {
                    _chkUseProxyServer.Enabled = _chkUseProxyServer.Checked = false;
                    _chkIeProxySettings.Enabled = _chkIeProxySettings.Checked = false;
                    _chkCustomProxy.Enabled = _chkCustomProxy.Checked = false;
                    _txbServerName.Enabled = false;
                    _txbServerName.Text = string.Empty;
                    _txbPort.Enabled = false;
                    _txbPort.Text = string.Empty;

                    _chkWindowsCredentials.Enabled = _chkWindowsCredentials.Checked = false;
                    _chkCustomCredentials.Enabled = _chkCustomCredentials.Checked = false;
                    _tebUser.Enabled = false;
                    _tebUser.Text = string.Empty;
                    _bedPassword.Enabled = false;
                    _bedPassword.Text = string.Empty;
                }

                // Overrides the panel state set above so that it always follows the checkbox; when
                // settings are null the checkbox is false, so the panel ends disabled.
                _tblUseProxy.Enabled = _chkUseProxyServer.Checked;
            }
            finally
            {
                ValidateValues();
                _insideUpdateControls = false;
            }
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Writes only when this radio becomes checked. The unchecked half of the radio pair skips
        /// the write and just revalidates and notifies.
        /// </summary>
        private void OnIEProxySettingsRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (_insideUpdateControls)
            {
                return;
            }

            if (_chkIeProxySettings.Checked)
            {
                _connSettings.ProxySettingsType = ProxySettingsType.IE;
            }

            OnChanged();
        }

        /// <summary>
        /// Toggles the server and port editors directly rather than through a full UpdateControls.
        /// </summary>
        private void OnCustomProxyRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (_insideUpdateControls)
            {
                return;
            }

            if (_chkCustomProxy.Checked)
            {
                _connSettings.ProxySettingsType = ProxySettingsType.Custom;
            }

            _txbServerName.Enabled = _chkCustomProxy.Checked;
            _txbPort.Enabled = _chkCustomProxy.Checked;

            OnChanged();
        }

        /// <summary>
        /// When the box is checked, the type is Custom only if the custom radio was still checked,
        /// otherwise IE. Unchecking clears both radios inside UpdateControls, so re-checking later
        /// always lands on IE. UpdateControls then rebuilds the dependent enabled states.
        /// </summary>
        private void OnUseProxyServerCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (_insideUpdateControls)
            {
                return;
            }

            if (_chkUseProxyServer.Checked)
            {
                if (_chkCustomProxy.Checked)
                {
                    _connSettings.ProxySettingsType = ProxySettingsType.Custom;
                }
                else
                {
                    _connSettings.ProxySettingsType = ProxySettingsType.IE;
                }
            }
            else
            {
                _connSettings.ProxySettingsType = ProxySettingsType.None;
            }

            UpdateControls();
            OnChanged();
        }

        /// <summary>
        /// Stores the inverse of the Windows radio. It leaves the user and password editors alone;
        /// their enabled state is set by the custom-credentials handler.
        /// </summary>
        private void OnWindowsCredentialsRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (_insideUpdateControls)
            {
                return;
            }

            _connSettings.UseSpecificCredentials = !_chkWindowsCredentials.Checked;

            OnChanged();
        }

        private void OnCustomCredentialsRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (_insideUpdateControls)
            {
                return;
            }

            _connSettings.UseSpecificCredentials = _chkCustomCredentials.Checked;
            _tebUser.Enabled = _connSettings.UseSpecificCredentials;
            _bedPassword.Enabled = _connSettings.UseSpecificCredentials;

            OnChanged();
        }

        /// <summary>
        /// The password and other text fields reach the settings only when focus leaves the editor,
        /// so typing alone neither updates the settings nor revalidates.
        /// </summary>
        private void OnPasswordTextBox_Leave(object sender, EventArgs e)
        {
            _connSettings.Password = _bedPassword.Text;
            OnChanged();
        }

        /// <summary>
        /// The port editor's numeric mask is set up for integer digits with nulls disallowed, and
        /// its EditValue is converted to Int32 before being stored.
        /// </summary>
        private void OnPortTextBox_Leave(object sender, EventArgs e)
        {
            var newValue = Convert.ToInt32(_txbPort.EditValue);
            _connSettings.ProxyServerPort = newValue;
            OnChanged();
        }

        /// <summary>
        /// Trimmed before storing, so leading or trailing spaces never reach ProxyServerName.
        /// </summary>
        private void OnServerNameTextBox_Leave(object sender, EventArgs e)
        {
            _connSettings.ProxyServerName = _txbServerName.Text?.Trim();
            OnChanged();
        }

        /// <summary>
        /// The user name is stored as typed; ValidateValues trims only for its emptiness check.
        /// </summary>
        private void OnUserTextBox_Leave(object sender, EventArgs e)
        {
            _connSettings.UserName = _tebUser.Text;
            OnChanged();
        }

        /// <summary>
        /// Only the glyph button toggles visibility; the editor's value is not touched.
        /// </summary>
        private void OnPasswordTextBox_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (sender is DevExpress.XtraEditors.ButtonEdit && e.Button.Kind == ButtonPredefines.Glyph)
            {
                _showPwd = !_showPwd;
                UpdatePasswordVisibility();
            }
        }

        /// <summary>
        /// Masks the text whenever _showPwd is false. It uses the single button the designer adds
        /// at index 0, keeps it a glyph, and swaps its image to the visible or hidden icon.
        /// </summary>
        private void UpdatePasswordVisibility()
        {
            _bedPassword.Properties.UseSystemPasswordChar = !_showPwd;
            _bedPassword.Properties.Buttons[0].Kind = ButtonPredefines.Glyph;
            _bedPassword.Properties.Buttons[0].Image = _showPwd ? PlantToolsResources.Category_Visible_16x16 : PlantToolsResources.Category_Hidden_16x16;
        }

        /// <summary>
        /// Clearing first removes marks from fields that have since been fixed. The Enabled check
        /// skips everything while settings are null, because the checkbox is enabled only when
        /// settings exist. Credential checks depend only on UseSpecificCredentials, not on the
        /// proxy type.
        /// </summary>
        private void ValidateValues()
        {
            _dxErrorProvider.ClearErrors();

            if (_chkUseProxyServer.Enabled)
            {
                if (_connSettings.ProxySettingsType == ProxySettingsType.Custom)
                {
                    if (string.IsNullOrWhiteSpace(_connSettings.ProxyServerName?.Trim()))
                    {
                        _dxErrorProvider.SetError(_txbServerName, PlantToolsResources.ConnectionSetting_Invalid_ServerName, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                    }
                }

                if (_connSettings.UseSpecificCredentials)
                {
                    if (string.IsNullOrWhiteSpace(_connSettings.UserName?.Trim()))
                    {
                        _dxErrorProvider.SetError(_tebUser, PlantToolsResources.ConnectionSetting_Invalid_UserName, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                    }

                    if (string.IsNullOrWhiteSpace(_connSettings.Password?.Trim()))
                    {
                        _dxErrorProvider.SetError(_bedPassword, PlantToolsResources.ConnectionSetting_Invalid_Password, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
                    }
                }
            }

            // Mirrors the provider so callers can read the result without touching the error
            // provider.
            HasErrors = _dxErrorProvider.HasErrors;
        }

        /// <summary>
        /// Recomputed on every validation, so a value assigned from outside lasts only until the
        /// next refresh or edit.
        /// </summary>
        public bool HasErrors { get; set; }

        #endregion

        #region Event Publisher

        /// <summary>
        /// Raised after each user edit, with a null sender and empty args; listeners read
        /// ConnectionSettings and HasErrors for the new state.
        /// </summary>
        public event EventHandler ConnectionSettingsChanged;

        /// <summary>
        /// Validation runs before the event, so HasErrors is already current when listeners run.
        /// </summary>
        private void OnChanged()
        {
            ValidateValues();
            ConnectionSettingsChanged?.Invoke(null, EventArgs.Empty);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The error provider was created with components as its container, so disposing components
        /// disposes it too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The captions marked ResXX are placeholders that LocalizeControl
        /// replaces. RadioGroupIndex 2 pairs the two proxy-source radios, and index 3 pairs the two
        /// credential radios. The port editor uses an integer numeric mask, and the password editor
        /// starts masked with one glyph button.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _tblMain = new TableLayoutPanel();
            _chkUseProxyServer = new DevExpress.XtraEditors.CheckEdit();
            _tblUseProxy = new TableLayoutPanel();
            _chkIeProxySettings = new DevExpress.XtraEditors.CheckEdit();
            _chkCustomProxy = new DevExpress.XtraEditors.CheckEdit();
            _tblUseCustomProxy = new TableLayoutPanel();
            _lblServerName = new DevExpress.XtraEditors.LabelControl();
            _lblPort = new DevExpress.XtraEditors.LabelControl();
            _txbServerName = new DevExpress.XtraEditors.TextEdit();
            _txbPort = new DevExpress.XtraEditors.TextEdit();
            _tblUseCustomCredentials = new TableLayoutPanel();
            _lblUser = new DevExpress.XtraEditors.LabelControl();
            _lblPassword = new DevExpress.XtraEditors.LabelControl();
            _tebUser = new DevExpress.XtraEditors.TextEdit();
            _bedPassword = new DevExpress.XtraEditors.ButtonEdit();
            _chkCustomCredentials = new DevExpress.XtraEditors.CheckEdit();
            _chkWindowsCredentials = new DevExpress.XtraEditors.CheckEdit();
            _dxErrorProvider = new DXErrorProvider(components);
            _tblMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_chkUseProxyServer.Properties).BeginInit();
            _tblUseProxy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_chkIeProxySettings.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_chkCustomProxy.Properties).BeginInit();
            _tblUseCustomProxy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_txbServerName.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_txbPort.Properties).BeginInit();
            _tblUseCustomCredentials.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_tebUser.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_bedPassword.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_chkCustomCredentials.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_chkWindowsCredentials.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_dxErrorProvider).BeginInit();
            SuspendLayout();
            // 
            // _tblMain
            // 
            _tblMain.AutoSize = true;
            _tblMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _tblMain.ColumnCount = 1;
            _tblMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _tblMain.Controls.Add(_chkUseProxyServer, 0, 0);
            _tblMain.Controls.Add(_tblUseProxy, 0, 1);
            _tblMain.Dock = DockStyle.Fill;
            _tblMain.Location = new Point(0, 0);
            _tblMain.Name = "_tblMain";
            _tblMain.RowCount = 2;
            _tblMain.RowStyles.Add(new RowStyle());
            _tblMain.RowStyles.Add(new RowStyle());
            _tblMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            _tblMain.Size = new Size(565, 243);
            _tblMain.TabIndex = 1;
            // 
            // _chkUseProxyServer
            // 
            _chkUseProxyServer.Dock = DockStyle.Fill;
            _chkUseProxyServer.Location = new Point(3, 3);
            _chkUseProxyServer.Name = "_chkUseProxyServer";
            _chkUseProxyServer.Properties.Caption = "ResXX:Use proxy server";
            _chkUseProxyServer.Size = new Size(559, 20);
            _chkUseProxyServer.TabIndex = 9;
            _chkUseProxyServer.CheckedChanged += new EventHandler(OnUseProxyServerCheckBox_CheckedChanged);
            // 
            // _tblUseProxy
            // 
            _tblUseProxy.AutoSize = true;
            _tblUseProxy.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _tblUseProxy.ColumnCount = 1;
            _tblUseProxy.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _tblUseProxy.Controls.Add(_chkIeProxySettings, 0, 0);
            _tblUseProxy.Controls.Add(_chkCustomProxy, 0, 1);
            _tblUseProxy.Controls.Add(_tblUseCustomProxy, 0, 2);
            _tblUseProxy.Controls.Add(_tblUseCustomCredentials, 0, 5);
            _tblUseProxy.Controls.Add(_chkCustomCredentials, 0, 4);
            _tblUseProxy.Controls.Add(_chkWindowsCredentials, 0, 3);
            _tblUseProxy.Dock = DockStyle.Fill;
            _tblUseProxy.Location = new Point(3, 29);
            _tblUseProxy.Name = "_tblUseProxy";
            _tblUseProxy.Padding = new Padding(16, 0, 0, 0);
            _tblUseProxy.RowCount = 6;
            _tblUseProxy.RowStyles.Add(new RowStyle());
            _tblUseProxy.RowStyles.Add(new RowStyle());
            _tblUseProxy.RowStyles.Add(new RowStyle());
            _tblUseProxy.RowStyles.Add(new RowStyle());
            _tblUseProxy.RowStyles.Add(new RowStyle());
            _tblUseProxy.RowStyles.Add(new RowStyle());
            _tblUseProxy.Size = new Size(559, 211);
            _tblUseProxy.TabIndex = 10;
            // 
            // _chkIeProxySettings
            // 
            _chkIeProxySettings.Dock = DockStyle.Fill;
            _chkIeProxySettings.Location = new Point(19, 3);
            _chkIeProxySettings.Name = "_chkIeProxySettings";
            _chkIeProxySettings.Properties.Caption = "ResXX:Use proxy settings from Internet Explorer";
            _chkIeProxySettings.Properties.CheckBoxOptions.Style = CheckBoxStyle.Radio;
            _chkIeProxySettings.Properties.RadioGroupIndex = 2;
            _chkIeProxySettings.Size = new Size(537, 20);
            _chkIeProxySettings.TabIndex = 9;
            _chkIeProxySettings.TabStop = false;
            _chkIeProxySettings.CheckedChanged += new EventHandler(OnIEProxySettingsRadioBtn_CheckedChanged);
            // 
            // _chkCustomProxy
            // 
            _chkCustomProxy.Dock = DockStyle.Fill;
            _chkCustomProxy.Location = new Point(19, 29);
            _chkCustomProxy.Name = "_chkCustomProxy";
            _chkCustomProxy.Properties.Caption = "ResXX:Use following proxy";
            _chkCustomProxy.Properties.CheckBoxOptions.Style = CheckBoxStyle.Radio;
            _chkCustomProxy.Properties.RadioGroupIndex = 2;
            _chkCustomProxy.Size = new Size(537, 20);
            _chkCustomProxy.TabIndex = 8;
            _chkCustomProxy.TabStop = false;
            _chkCustomProxy.CheckedChanged += new EventHandler(OnCustomProxyRadioBtn_CheckedChanged);
            // 
            // _tblUseCustomProxy
            // 
            _tblUseCustomProxy.AutoSize = true;
            _tblUseCustomProxy.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _tblUseCustomProxy.ColumnCount = 3;
            _tblUseCustomProxy.ColumnStyles.Add(new ColumnStyle());
            _tblUseCustomProxy.ColumnStyles.Add(new ColumnStyle());
            _tblUseCustomProxy.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _tblUseCustomProxy.Controls.Add(_lblServerName, 0, 0);
            _tblUseCustomProxy.Controls.Add(_lblPort, 1, 0);
            _tblUseCustomProxy.Controls.Add(_txbServerName, 0, 1);
            _tblUseCustomProxy.Controls.Add(_txbPort, 1, 1);
            _tblUseCustomProxy.Dock = DockStyle.Fill;
            _tblUseCustomProxy.Location = new Point(19, 52);
            _tblUseCustomProxy.Margin = new Padding(3, 0, 3, 3);
            _tblUseCustomProxy.Name = "_tblUseCustomProxy";
            _tblUseCustomProxy.Padding = new Padding(16, 0, 0, 0);
            _tblUseCustomProxy.RowCount = 2;
            _tblUseCustomProxy.RowStyles.Add(new RowStyle());
            _tblUseCustomProxy.RowStyles.Add(new RowStyle());
            _tblUseCustomProxy.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            _tblUseCustomProxy.Size = new Size(537, 45);
            _tblUseCustomProxy.TabIndex = 10;
            // 
            // _lblServerName
            // 
            _lblServerName.Dock = DockStyle.Fill;
            _lblServerName.Location = new Point(19, 3);
            _lblServerName.Name = "_lblServerName";
            _lblServerName.Size = new Size(307, 13);
            _lblServerName.TabIndex = 7;
            _lblServerName.Text = "ResXX:Server name";
            // 
            // _lblPort
            // 
            _lblPort.Dock = DockStyle.Fill;
            _lblPort.Location = new Point(332, 3);
            _lblPort.Name = "_lblPort";
            _lblPort.Size = new Size(200, 13);
            _lblPort.TabIndex = 6;
            _lblPort.Text = "ResXX:Port";
            // 
            // _txbServerName
            // 
            _txbServerName.Dock = DockStyle.Fill;
            _txbServerName.Location = new Point(19, 22);
            _txbServerName.Margin = new Padding(3, 3, 10, 3);
            _txbServerName.MinimumSize = new Size(300, 0);
            _txbServerName.Name = "_txbServerName";
            _txbServerName.Size = new Size(300, 20);
            _txbServerName.TabIndex = 8;
            _txbServerName.Leave += new EventHandler(OnServerNameTextBox_Leave);
            // 
            // _txbPort
            // 
            _txbPort.Dock = DockStyle.Fill;
            _txbPort.Location = new Point(332, 22);
            _txbPort.MinimumSize = new Size(200, 0);
            _txbPort.Name = "_txbPort";
            _txbPort.Properties.MaskSettings.Set("MaskManagerType", typeof(DevExpress.Data.Mask.NumericMaskManager));
            _txbPort.Properties.MaskSettings.Set("MaskManagerSignature", "allowNull=False");
            _txbPort.Properties.MaskSettings.Set("valueType", typeof(int));
            _txbPort.Properties.MaskSettings.Set("autoHideDecimalSeparator", true);
            _txbPort.Properties.MaskSettings.Set("hideInsignificantZeros", true);
            _txbPort.Properties.MaskSettings.Set("culture", "");
            _txbPort.Properties.MaskSettings.Set("mask", "d");
            _txbPort.Properties.UseMaskAsDisplayFormat = true;
            _txbPort.Size = new Size(200, 20);
            _txbPort.TabIndex = 9;
            _txbPort.Leave += new EventHandler(OnPortTextBox_Leave);
            // 
            // _tblUseCustomCredentials
            // 
            _tblUseCustomCredentials.AutoSize = true;
            _tblUseCustomCredentials.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _tblUseCustomCredentials.ColumnCount = 3;
            _tblUseCustomCredentials.ColumnStyles.Add(new ColumnStyle());
            _tblUseCustomCredentials.ColumnStyles.Add(new ColumnStyle());
            _tblUseCustomCredentials.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _tblUseCustomCredentials.Controls.Add(_lblUser, 0, 0);
            _tblUseCustomCredentials.Controls.Add(_lblPassword, 1, 0);
            _tblUseCustomCredentials.Controls.Add(_tebUser, 0, 1);
            _tblUseCustomCredentials.Controls.Add(_bedPassword, 1, 1);
            _tblUseCustomCredentials.Dock = DockStyle.Fill;
            _tblUseCustomCredentials.Location = new Point(19, 159);
            _tblUseCustomCredentials.Margin = new Padding(3, 0, 3, 3);
            _tblUseCustomCredentials.Name = "_tblUseCustomCredentials";
            _tblUseCustomCredentials.Padding = new Padding(16, 0, 0, 0);
            _tblUseCustomCredentials.RowCount = 2;
            _tblUseCustomCredentials.RowStyles.Add(new RowStyle());
            _tblUseCustomCredentials.RowStyles.Add(new RowStyle());
            _tblUseCustomCredentials.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            _tblUseCustomCredentials.Size = new Size(537, 49);
            _tblUseCustomCredentials.TabIndex = 11;
            // 
            // _lblUser
            // 
            _lblUser.Dock = DockStyle.Fill;
            _lblUser.Location = new Point(19, 3);
            _lblUser.Name = "_lblUser";
            _lblUser.Size = new Size(307, 13);
            _lblUser.TabIndex = 7;
            _lblUser.Text = "ResXX:User";
            // 
            // _lblPassword
            // 
            _lblPassword.Dock = DockStyle.Fill;
            _lblPassword.ImeMode = ImeMode.Off;
            _lblPassword.Location = new Point(332, 3);
            _lblPassword.Name = "_lblPassword";
            _lblPassword.Size = new Size(200, 13);
            _lblPassword.TabIndex = 6;
            _lblPassword.Text = "ResXX:Password";
            // 
            // _tebUser
            // 
            _tebUser.Dock = DockStyle.Fill;
            _tebUser.Location = new Point(19, 22);
            _tebUser.Margin = new Padding(3, 3, 10, 3);
            _tebUser.MinimumSize = new Size(300, 0);
            _tebUser.Name = "_tebUser";
            _tebUser.Size = new Size(300, 20);
            _tebUser.TabIndex = 8;
            _tebUser.Leave += new EventHandler(OnUserTextBox_Leave);
            // 
            // _bedPassword
            // 
            _bedPassword.Dock = DockStyle.Fill;
            _bedPassword.Location = new Point(332, 22);
            _bedPassword.MinimumSize = new Size(200, 0);
            _bedPassword.Name = "_bedPassword";
            _bedPassword.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Glyph) });
            _bedPassword.Properties.UseSystemPasswordChar = true;
            _bedPassword.Size = new Size(200, 20);
            _bedPassword.TabIndex = 10;
            _bedPassword.ButtonClick += new ButtonPressedEventHandler(OnPasswordTextBox_ButtonClick);
            _bedPassword.Leave += new EventHandler(OnPasswordTextBox_Leave);
            // 
            // _chkCustomCredentials
            // 
            _chkCustomCredentials.Dock = DockStyle.Fill;
            _chkCustomCredentials.Location = new Point(19, 136);
            _chkCustomCredentials.Name = "_chkCustomCredentials";
            _chkCustomCredentials.Properties.Caption = "ResXX:Use following credentials";
            _chkCustomCredentials.Properties.CheckBoxOptions.Style = CheckBoxStyle.Radio;
            _chkCustomCredentials.Properties.RadioGroupIndex = 3;
            _chkCustomCredentials.Size = new Size(537, 20);
            _chkCustomCredentials.TabIndex = 9;
            _chkCustomCredentials.TabStop = false;
            _chkCustomCredentials.CheckedChanged += new EventHandler(OnCustomCredentialsRadioBtn_CheckedChanged);
            // 
            // _chkWindowsCredentials
            // 
            _chkWindowsCredentials.Dock = DockStyle.Fill;
            _chkWindowsCredentials.Location = new Point(19, 110);
            _chkWindowsCredentials.Margin = new Padding(3, 10, 3, 3);
            _chkWindowsCredentials.Name = "_chkWindowsCredentials";
            _chkWindowsCredentials.Properties.Caption = "ResXX:Use windows credentials";
            _chkWindowsCredentials.Properties.CheckBoxOptions.Style = CheckBoxStyle.Radio;
            _chkWindowsCredentials.Properties.RadioGroupIndex = 3;
            _chkWindowsCredentials.Size = new Size(537, 20);
            _chkWindowsCredentials.TabIndex = 8;
            _chkWindowsCredentials.TabStop = false;
            _chkWindowsCredentials.CheckedChanged += new EventHandler(OnWindowsCredentialsRadioBtn_CheckedChanged);
            // 
            // _dxErrorProvider
            // 
            _dxErrorProvider.ContainerControl = this;
            // 
            // ConnectionSettingsControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(_tblMain);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            MinimumSize = new Size(565, 240);
            Name = "ConnectionSettingsControl";
            Size = new Size(565, 243);
            _tblMain.ResumeLayout(false);
            _tblMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_chkUseProxyServer.Properties).EndInit();
            _tblUseProxy.ResumeLayout(false);
            _tblUseProxy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_chkIeProxySettings.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_chkCustomProxy.Properties).EndInit();
            _tblUseCustomProxy.ResumeLayout(false);
            _tblUseCustomProxy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_txbServerName.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_txbPort.Properties).EndInit();
            _tblUseCustomCredentials.ResumeLayout(false);
            _tblUseCustomCredentials.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_tebUser.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_bedPassword.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_chkCustomCredentials.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_chkWindowsCredentials.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_dxErrorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
