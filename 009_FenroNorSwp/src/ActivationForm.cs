using System;
using System.Windows.Forms;
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolsCommon;
using log4net;

namespace FenroNor.Swp
{
    /// <summary>
    /// Activates the product: with a serial number (single licence), with a seat of a network
    /// licence server, or the user continues the trial.
    /// </summary>
    public class ActivationForm : Form
    {
        private readonly LicenseManager _licMng;
        private TableLayoutPanel m_tableLayoutPanel;
        private Label m_productLbl;
        private Label m_licenseInfoLbl;
        private RadioButton m_singleLicenseRBtn;
        private TextBox m_serialNumberTxt;
        private RadioButton m_networkLicenseRBtn;
        private Label m_serverAddressLbl;
        private TextBox m_serverAddressTxt;
        private FlowLayoutPanel m_buttonsPanel;
        private Button m_activateBtn;
        private Button m_continueBtn;

        private static ILog Log
        {
            get { return LogHelper.Log(); }
        }

        public ActivationForm(LicenseManager licMng)
        {
            _licMng = licMng;

            // Unsubscribing first keeps the handler from being attached twice. The static event
            // keeps this form alive until Dispose removes the handler.
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged += OnCurrentLanguageChanged;

            InitializeComponent();
            Localize();
            UpdateFields();
        }

        private void Localize()
        {
            Text = PlantToolsResources.Licensing;
            m_singleLicenseRBtn.Text = PlantToolsResources.SingleLicense;
            m_networkLicenseRBtn.Text = PlantToolsResources.NetworkLicense;
            m_serverAddressLbl.Text = PlantToolsResources.NwLicensesServerAddress;
            m_activateBtn.Text = PlantToolsResources.ActivateBtn;
            m_continueBtn.Text = PlantToolsResources.CloseBtn;
        }

        private void OnCurrentLanguageChanged(object sender, EventArgs e)
        {
            Localize();
        }

        /// <summary>
        /// A manager without licence data (not initialized) has no licence info to show.
        /// </summary>
        private void UpdateFields()
        {
            m_productLbl.Text = _licMng.ProductName + "  " + _licMng.ProductVersion;

            bool trialExpired = false;
            string licenseInfo = null;
            if (_licMng.CurrentLicenseData != null)
            {
                // These flags are only read when licence data exists; otherwise the trial counts
                // as not expired.
                trialExpired = _licMng.IsTrialExpiredMode;
                licenseInfo = _licMng.LicenseInfo;
            }
            m_licenseInfoLbl.Text = licenseInfo;
            // The label is hidden when there is no text, or when the trial has expired and the
            // manager asks to hide that message.
            m_licenseInfoLbl.Visible = !string.IsNullOrEmpty(licenseInfo) && !(trialExpired && _licMng.HideTrialExpiredMessage);
            m_continueBtn.Visible = !(trialExpired && _licMng.HideContinueButtonOnTrialOver);

            m_serverAddressTxt.Text = _licMng.NetworkLicenseServerAddress;
            m_networkLicenseRBtn.Checked = _licMng.UseNetworkLicense;
            m_singleLicenseRBtn.Checked = !_licMng.UseNetworkLicense;
            // Setting Checked raises CheckedChanged only when the value changes, so this call
            // makes the text boxes' enabled state match even when nothing changed.
            OnLicenseKind_CheckedChanged(this, EventArgs.Empty);
        }

        private void OnLicenseKind_CheckedChanged(object sender, EventArgs e)
        {
            m_serialNumberTxt.Enabled = m_singleLicenseRBtn.Checked;
            m_serverAddressTxt.Enabled = m_networkLicenseRBtn.Checked;
        }

        private void OnActivateBtn_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (m_networkLicenseRBtn.Checked)
                {
                    _licMng.AcquireNetworkLicense(m_serverAddressTxt.Text.Trim());
                }
                else
                {
                    _licMng.Activate(m_serialNumberTxt.Text.Trim());
                }
                // Reached only if the acquire or activate call did not throw; OK tells the caller
                // a licence was obtained.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Log.Error("[OnActivateBtn_Click] - exception", ex);
                // Reset before the modal error dialog so it does not show a wait cursor; finally
                // resets it again on success.
                Cursor.Current = Cursors.Default;
                GenericDialog.ShowError(
                    (int)ErrorCodes.ErrorCode.Licensing_Activate_Failed,
                    this,
                    PlantToolsResources.ErrorText,
                    ex.Message,
                    ex);
                // This reloads the server address and licence kind from the manager, replacing
                // what the user typed there; the serial number is kept.
                UpdateFields();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void OnContinueBtn_Click(object sender, EventArgs e)
        {
            // Cancel means continuing without activation.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            m_tableLayoutPanel = new TableLayoutPanel();
            m_productLbl = new Label();
            m_licenseInfoLbl = new Label();
            m_singleLicenseRBtn = new RadioButton();
            m_serialNumberTxt = new TextBox();
            m_networkLicenseRBtn = new RadioButton();
            m_serverAddressLbl = new Label();
            m_serverAddressTxt = new TextBox();
            m_buttonsPanel = new FlowLayoutPanel();
            m_activateBtn = new Button();
            m_continueBtn = new Button();
            m_tableLayoutPanel.SuspendLayout();
            m_buttonsPanel.SuspendLayout();
            SuspendLayout();

            m_tableLayoutPanel.AutoSize = true;
            m_tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            m_tableLayoutPanel.ColumnCount = 1;
            m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 320F));
            m_tableLayoutPanel.Dock = DockStyle.Fill;
            m_tableLayoutPanel.Padding = new Padding(10);
            m_tableLayoutPanel.Name = "m_tableLayoutPanel";
            m_tableLayoutPanel.Controls.Add(m_productLbl);
            m_tableLayoutPanel.Controls.Add(m_licenseInfoLbl);
            m_tableLayoutPanel.Controls.Add(m_singleLicenseRBtn);
            m_tableLayoutPanel.Controls.Add(m_serialNumberTxt);
            m_tableLayoutPanel.Controls.Add(m_networkLicenseRBtn);
            m_tableLayoutPanel.Controls.Add(m_serverAddressLbl);
            m_tableLayoutPanel.Controls.Add(m_serverAddressTxt);
            m_tableLayoutPanel.Controls.Add(m_buttonsPanel);

            m_productLbl.AutoSize = true;
            m_productLbl.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
            m_productLbl.Margin = new Padding(3, 3, 3, 6);
            m_productLbl.Name = "m_productLbl";

            m_licenseInfoLbl.AutoSize = true;
            m_licenseInfoLbl.MaximumSize = new System.Drawing.Size(320, 0);
            m_licenseInfoLbl.Margin = new Padding(3, 0, 3, 10);
            m_licenseInfoLbl.Name = "m_licenseInfoLbl";

            m_singleLicenseRBtn.AutoSize = true;
            m_singleLicenseRBtn.Name = "m_singleLicenseRBtn";
            m_singleLicenseRBtn.CheckedChanged += OnLicenseKind_CheckedChanged;

            m_serialNumberTxt.Dock = DockStyle.Fill;
            m_serialNumberTxt.Margin = new Padding(20, 3, 3, 10);
            m_serialNumberTxt.Name = "m_serialNumberTxt";

            m_networkLicenseRBtn.AutoSize = true;
            m_networkLicenseRBtn.Name = "m_networkLicenseRBtn";
            m_networkLicenseRBtn.CheckedChanged += OnLicenseKind_CheckedChanged;

            m_serverAddressLbl.AutoSize = true;
            m_serverAddressLbl.Margin = new Padding(20, 3, 3, 0);
            m_serverAddressLbl.Name = "m_serverAddressLbl";

            m_serverAddressTxt.Dock = DockStyle.Fill;
            m_serverAddressTxt.Margin = new Padding(20, 3, 3, 10);
            m_serverAddressTxt.Name = "m_serverAddressTxt";

            m_buttonsPanel.AutoSize = true;
            m_buttonsPanel.Dock = DockStyle.Fill;
            m_buttonsPanel.FlowDirection = FlowDirection.RightToLeft;
            m_buttonsPanel.Name = "m_buttonsPanel";
            m_buttonsPanel.Controls.Add(m_continueBtn);
            m_buttonsPanel.Controls.Add(m_activateBtn);

            m_activateBtn.Name = "m_activateBtn";
            m_activateBtn.Size = new System.Drawing.Size(100, 23);
            m_activateBtn.Click += OnActivateBtn_Click;

            m_continueBtn.Name = "m_continueBtn";
            m_continueBtn.Size = new System.Drawing.Size(100, 23);
            m_continueBtn.Click += OnContinueBtn_Click;

            AcceptButton = m_activateBtn;
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(m_tableLayoutPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ActivationForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            m_buttonsPanel.ResumeLayout(false);
            m_tableLayoutPanel.ResumeLayout(false);
            m_tableLayoutPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
