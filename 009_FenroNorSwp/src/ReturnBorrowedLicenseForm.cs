using System;
using System.Windows.Forms;
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolsCommon;
using log4net;

namespace FenroNor.Swp
{
    /// <summary>
    /// Returns the borrowed licence to the network licence server it came from.
    /// </summary>
    public class ReturnBorrowedLicenseForm : Form
    {
        private readonly LicenseManager _licMng;
        private TableLayoutPanel m_tableLayoutPanel;
        private Label m_productLbl;
        private Label m_borrowedLicenseLbl;
        private Label m_borrowPeriodLbl;
        private Label m_serverAddressLbl;
        private TextBox m_serverAddressTxt;
        private FlowLayoutPanel m_buttonsPanel;
        private Button m_returnBtn;
        private Button m_cancelBtn;

        private static ILog Log
        {
            get { return LogHelper.Log(); }
        }

        public ReturnBorrowedLicenseForm(LicenseManager licMng)
        {
            _licMng = licMng;

            // Unsubscribing first keeps the handler attached once. The event is static, so it
            // keeps this form reachable until Dispose removes the handler.
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged += OnCurrentLanguageChanged;

            // The controls must exist before Localize and UpdateFields write to them.
            InitializeComponent();
            Localize();
            UpdateFields();
        }

        private void Localize()
        {
            Text = PlantToolsResources.ReturnBorrowedLicense;
            m_serverAddressLbl.Text = PlantToolsResources.NwLicensesServerAddress;
            m_returnBtn.Text = PlantToolsResources.ReturnBorrowedLicense;
            m_cancelBtn.Text = PlantToolsResources.CancelBtn;
        }

        private void OnCurrentLanguageChanged(object sender, EventArgs e)
        {
            Localize();
            UpdateFields();
        }

        /// <summary>
        /// Shows the borrowed licence, if the manager has one, and the server it was borrowed from.
        /// </summary>
        private void UpdateFields()
        {
            // The two spaces set the version apart from the name in the bold label.
            m_productLbl.Text = _licMng.ProductName + "  " + _licMng.ProductVersion;
            string serverAddress = _licMng.NetworkLicenseServerAddress;
            if (_licMng.IsUsingBorrowedLicense)
            {
                m_borrowedLicenseLbl.Text = _licMng.LicenseInfo;
                m_borrowPeriodLbl.Text = _licMng.BorrowPeriod;
                // The server recorded with the borrowed licence takes precedence. A null or empty
                // address falls back to the manager's configured server.
                if (!string.IsNullOrEmpty(_licMng.CurrentLicenseData.BorrowedLicense.NetworkLicenseServerAddress))
                {
                    serverAddress = _licMng.CurrentLicenseData.BorrowedLicense.NetworkLicenseServerAddress;
                }
            }
            m_serverAddressTxt.Text = serverAddress;
            // The return button is enabled only while a borrowed licence is in use.
            m_returnBtn.Enabled = _licMng.IsUsingBorrowedLicense;
        }

        private void OnReturnBtn_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The address is trimmed so spaces typed or pasted around it don't reach the
                // manager.
                _licMng.ReturnBorrowedLicense(m_serverAddressTxt.Text.Trim());
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Log.Error("[OnReturnBtn_Click] - exception", ex);
                // The wait cursor is reset before the modal error dialog so it doesn't stay over
                // the message. The finally block resets it again on success.
                Cursor.Current = Cursors.Default;
                GenericDialog.ShowError(
                    (int)ErrorCodes.ErrorCode.Licensing_ReturnBorrowed_Failed,
                    this,
                    PlantToolsResources.ErrorText,
                    ex.Message,
                    ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Without this, the static event would keep calling Localize on a closed form.
                PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            m_tableLayoutPanel = new TableLayoutPanel();
            m_productLbl = new Label();
            m_borrowedLicenseLbl = new Label();
            m_borrowPeriodLbl = new Label();
            m_serverAddressLbl = new Label();
            m_serverAddressTxt = new TextBox();
            m_buttonsPanel = new FlowLayoutPanel();
            m_returnBtn = new Button();
            m_cancelBtn = new Button();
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
            m_tableLayoutPanel.Controls.Add(m_borrowedLicenseLbl);
            m_tableLayoutPanel.Controls.Add(m_borrowPeriodLbl);
            m_tableLayoutPanel.Controls.Add(m_serverAddressLbl);
            m_tableLayoutPanel.Controls.Add(m_serverAddressTxt);
            m_tableLayoutPanel.Controls.Add(m_buttonsPanel);

            m_productLbl.AutoSize = true;
            m_productLbl.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
            m_productLbl.Margin = new Padding(3, 3, 3, 6);
            m_productLbl.Name = "m_productLbl";

            m_borrowedLicenseLbl.AutoSize = true;
            m_borrowedLicenseLbl.MaximumSize = new System.Drawing.Size(320, 0);
            m_borrowedLicenseLbl.Name = "m_borrowedLicenseLbl";

            m_borrowPeriodLbl.AutoSize = true;
            m_borrowPeriodLbl.Margin = new Padding(3, 3, 3, 10);
            m_borrowPeriodLbl.Name = "m_borrowPeriodLbl";

            m_serverAddressLbl.AutoSize = true;
            m_serverAddressLbl.Name = "m_serverAddressLbl";

            m_serverAddressTxt.Dock = DockStyle.Fill;
            m_serverAddressTxt.Margin = new Padding(3, 3, 3, 10);
            m_serverAddressTxt.Name = "m_serverAddressTxt";

            m_buttonsPanel.AutoSize = true;
            m_buttonsPanel.Dock = DockStyle.Fill;
            m_buttonsPanel.FlowDirection = FlowDirection.RightToLeft;
            m_buttonsPanel.Name = "m_buttonsPanel";
            m_buttonsPanel.Controls.Add(m_cancelBtn);
            m_buttonsPanel.Controls.Add(m_returnBtn);

            m_returnBtn.AutoSize = true;
            m_returnBtn.Name = "m_returnBtn";
            m_returnBtn.Size = new System.Drawing.Size(100, 23);
            m_returnBtn.Click += OnReturnBtn_Click;

            m_cancelBtn.DialogResult = DialogResult.Cancel;
            m_cancelBtn.Name = "m_cancelBtn";
            m_cancelBtn.Size = new System.Drawing.Size(100, 23);

            AcceptButton = m_returnBtn;
            CancelButton = m_cancelBtn;
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(m_tableLayoutPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ReturnBorrowedLicenseForm";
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
