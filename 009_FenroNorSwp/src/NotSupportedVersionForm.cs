using System;
using System.Windows.Forms;
using FenroNor.PlantToolResources.Resources;

namespace FenroNor.Swp
{
    /// <summary>
    /// Tells the user that the licence does not cover this version of the product, and which
    /// versions it covers.
    /// </summary>
    public class NotSupportedVersionForm : Form
    {
        private readonly LicenseManager _licMng;
        private TableLayoutPanel m_tableLayoutPanel;
        private PictureBox m_iconPicBox;
        private Label m_messageLbl;
        private Label m_supportedVersionsLbl;
        private Button m_closeBtn;

        public NotSupportedVersionForm(LicenseManager licMng)
        {
            _licMng = licMng;

            // Subscribed once. The static event holds this form until Dispose removes the handler.
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged += OnCurrentLanguageChanged;

            InitializeComponent();
            Localize();
        }

        private void Localize()
        {
            Text = PlantToolsResources.Licensing;
            // The format receives ProductName as {0} and ProductVersion as {1}. The message and
            // the versions text are read again on every language change.
            m_messageLbl.Text = string.Format(PlantToolsResources.Msg_NotSupportedVersionForActivation_Content0, _licMng.ProductName, _licMng.ProductVersion);
            m_supportedVersionsLbl.Text = _licMng.SupportedVersionsInfo;
            m_closeBtn.Text = PlantToolsResources.CloseBtn;
        }

        private void OnCurrentLanguageChanged(object sender, EventArgs e)
        {
            Localize();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The close button is both AcceptButton and CancelButton, so Enter, Esc and a click all
        /// close the form with DialogResult.OK.
        /// </summary>
        private void InitializeComponent()
        {
            m_tableLayoutPanel = new TableLayoutPanel();
            m_iconPicBox = new PictureBox();
            m_messageLbl = new Label();
            m_supportedVersionsLbl = new Label();
            m_closeBtn = new Button();
            m_tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)m_iconPicBox).BeginInit();
            SuspendLayout();

            m_tableLayoutPanel.AutoSize = true;
            m_tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            m_tableLayoutPanel.ColumnCount = 2;
            m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            m_tableLayoutPanel.Dock = DockStyle.Fill;
            m_tableLayoutPanel.Padding = new Padding(10);
            m_tableLayoutPanel.Name = "m_tableLayoutPanel";
            m_tableLayoutPanel.Controls.Add(m_iconPicBox, 0, 0);
            m_tableLayoutPanel.Controls.Add(m_messageLbl, 1, 0);
            m_tableLayoutPanel.Controls.Add(m_supportedVersionsLbl, 1, 1);
            m_tableLayoutPanel.Controls.Add(m_closeBtn, 1, 2);

            m_iconPicBox.Image = System.Drawing.SystemIcons.Warning.ToBitmap();
            m_iconPicBox.Name = "m_iconPicBox";
            m_iconPicBox.Size = new System.Drawing.Size(32, 32);
            m_iconPicBox.SizeMode = PictureBoxSizeMode.StretchImage;

            m_messageLbl.AutoSize = true;
            m_messageLbl.MaximumSize = new System.Drawing.Size(300, 0);
            m_messageLbl.Margin = new Padding(6, 3, 3, 6);
            m_messageLbl.Name = "m_messageLbl";

            m_supportedVersionsLbl.AutoSize = true;
            m_supportedVersionsLbl.MaximumSize = new System.Drawing.Size(300, 0);
            m_supportedVersionsLbl.Margin = new Padding(6, 3, 3, 10);
            m_supportedVersionsLbl.Name = "m_supportedVersionsLbl";

            m_closeBtn.Anchor = AnchorStyles.Right;
            m_closeBtn.DialogResult = DialogResult.OK;
            m_closeBtn.Name = "m_closeBtn";
            m_closeBtn.Size = new System.Drawing.Size(100, 23);

            AcceptButton = m_closeBtn;
            CancelButton = m_closeBtn;
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(m_tableLayoutPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "NotSupportedVersionForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)m_iconPicBox).EndInit();
            m_tableLayoutPanel.ResumeLayout(false);
            m_tableLayoutPanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
