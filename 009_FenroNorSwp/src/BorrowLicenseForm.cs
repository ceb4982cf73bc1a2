using System;
using System.Windows.Forms;
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolsCommon;
using log4net;

namespace FenroNor.Swp
{
    /// <summary>
    /// Borrows a seat of a network licence server for use without the server.
    /// </summary>
    public class BorrowLicenseForm : Form
    {
        private readonly LicenseManager _licMng;
        private TableLayoutPanel m_tableLayoutPanel;
        private Label m_productLbl;
        private Label m_serverNameLbl;
        private TextBox m_serverNameTxt;
        private FlowLayoutPanel m_buttonsPanel;
        private Button m_borrowBtn;
        private Button m_cancelBtn;

        private static ILog Log
        {
            get { return LogHelper.Log(); }
        }

        public BorrowLicenseForm(LicenseManager licMng)
        {
            _licMng = licMng;

            // Removing before adding keeps exactly one subscription. The event is static and holds
            // this form, so Dispose removes the handler again.
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged += OnCurrentLanguageChanged;

            InitializeComponent();
            Localize();
            m_productLbl.Text = _licMng.ProductName + "  " + _licMng.ProductVersion;
            m_serverNameTxt.Text = _licMng.NetworkLicenseServerAddress;
        }

        private void Localize()
        {
            Text = PlantToolsResources.BorrowLicenseForm_Title;
            m_serverNameLbl.Text = PlantToolsResources.BorrowLicenseForm_LicenseServerName;
            m_borrowBtn.Text = PlantToolsResources.BorrowLicenseForm_BorrowLicense;
            m_cancelBtn.Text = PlantToolsResources.CancelBtn;
        }

        private void OnCurrentLanguageChanged(object sender, EventArgs e)
        {
            Localize();
        }

        private void OnBorrowBtn_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The address is trimmed before it is used. If the borrow fails, the form stays
                // open with the address still in the box, so the user can correct it and retry.
                _licMng.BorrowLicense(m_serverNameTxt.Text.Trim());
                // Setting DialogResult before Close is what lets the caller's ShowDialog return
                // OK, and this happens only after a successful borrow.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Log.Error("[OnBorrowBtn_Click] - exception", ex);
                // The cursor is reset before the error dialog opens so the dialog does not show
                // the wait cursor. The finally block resets it again on every path.
                Cursor.Current = Cursors.Default;
                GenericDialog.ShowError(
                    (int)ErrorCodes.ErrorCode.Licensing_BorrowFirstAvailable_Failed,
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
                // Without this, the static event would keep the closed form reachable and go on
                // relocalizing it.
                PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            m_tableLayoutPanel = new TableLayoutPanel();
            m_productLbl = new Label();
            m_serverNameLbl = new Label();
            m_serverNameTxt = new TextBox();
            m_buttonsPanel = new FlowLayoutPanel();
            m_borrowBtn = new Button();
            m_cancelBtn = new Button();
            m_tableLayoutPanel.SuspendLayout();
            m_buttonsPanel.SuspendLayout();
            SuspendLayout();

            m_tableLayoutPanel.AutoSize = true;
            m_tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            m_tableLayoutPanel.ColumnCount = 1;
            m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            m_tableLayoutPanel.Dock = DockStyle.Fill;
            m_tableLayoutPanel.Padding = new Padding(10);
            m_tableLayoutPanel.Name = "m_tableLayoutPanel";
            m_tableLayoutPanel.Controls.Add(m_productLbl);
            m_tableLayoutPanel.Controls.Add(m_serverNameLbl);
            m_tableLayoutPanel.Controls.Add(m_serverNameTxt);
            m_tableLayoutPanel.Controls.Add(m_buttonsPanel);

            m_productLbl.AutoSize = true;
            m_productLbl.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
            m_productLbl.Margin = new Padding(3, 3, 3, 10);
            m_productLbl.Name = "m_productLbl";

            m_serverNameLbl.AutoSize = true;
            m_serverNameLbl.Name = "m_serverNameLbl";

            m_serverNameTxt.Dock = DockStyle.Fill;
            m_serverNameTxt.Margin = new Padding(3, 3, 3, 10);
            m_serverNameTxt.Name = "m_serverNameTxt";

            m_buttonsPanel.AutoSize = true;
            m_buttonsPanel.Dock = DockStyle.Fill;
            m_buttonsPanel.FlowDirection = FlowDirection.RightToLeft;
            m_buttonsPanel.Name = "m_buttonsPanel";
            m_buttonsPanel.Controls.Add(m_cancelBtn);
            m_buttonsPanel.Controls.Add(m_borrowBtn);

            m_borrowBtn.Name = "m_borrowBtn";
            m_borrowBtn.Size = new System.Drawing.Size(100, 23);
            m_borrowBtn.Click += OnBorrowBtn_Click;

            m_cancelBtn.DialogResult = DialogResult.Cancel;
            m_cancelBtn.Name = "m_cancelBtn";
            m_cancelBtn.Size = new System.Drawing.Size(100, 23);

            AcceptButton = m_borrowBtn;
            CancelButton = m_cancelBtn;
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(m_tableLayoutPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "BorrowLicenseForm";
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
