/*
 * Shows a modal settings dialog that edits a caller-supplied network-licenses settings object:
 * display language, server address and the automatic update check on one tab, and connection
 * settings on a second tab. The constructor subscribes to the language-changed event, builds the
 * controls, localizes their text and hands the embedded connection control a clone of the
 * connection settings. OnLoad fills the remaining fields. OnOk writes changed values back,
 * validates the connection settings, saves and closes with OK. Language radio buttons take effect
 * at once rather than on OK, and Dispose removes the event subscription.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources;
using FenroNor.Swp;
using FenroNor.PlantToolsCommon;
using FenroNor.PlantToolResources.Resources;
using log4net;

namespace welriria.LicenseManager
{
    public class SettingsForm : Form
    {
        /// <summary>
        /// The caller's own instance; OnOk assigns into it directly, so its values change even when
        /// the later Save fails.
        /// </summary>
        private FenroNor.Swp.NetworkLicensesSettings _settings;

        private static ILog Log => LogHelper.Log();

        public SettingsForm(FenroNor.Swp.NetworkLicensesSettings settings)
        {
            // Removing before adding keeps the handler registered at most once; Dispose removes it
            // again.
            PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
            PlantToolResources.PlantToolsLanguageChanged += OnCurrentLanguageChanged;

            _settings = settings;

            InitializeComponent();

            Localize();
            // A clone, so edits made in the control stay out of _settings until OnOk validates
            // them; Cancel simply discards the clone.
            _connSettingsControl.ConnectionSettings = _settings.ConnectionSettings.Clone();
        }

        private void Localize()
        {
            Text = PlantToolsResources.SettingsTitle;

            _languageLbl.Text = PlantToolsResources.Language;
            _englishRadioBtn.Text = PlantToolsResources.Language_English;
            _germanRadioBtn.Text = PlantToolsResources.Language_German;
            _serverAddressLbl.Text = PlantToolsResources.NwLicensesServerAddress;
            _othersLbl.Text = PlantToolsResources.Others;
            _automaticUpdateChkBox.Text = PlantToolsResources.AutomaticUpdateCheck;

            _generalTabPage.Text = PlantToolsResources.General;
            _connTabPage.Text = PlantToolsResources.welririaServerConnection;

            _okBtn.Text = PlantToolsResources.OK;
            _cancelBtn.Text = PlantToolsResources.Cancel;
        }

        private void OnCurrentLanguageChanged(object sender, EventArgs e)
        {
            Localize();
        }

        private void OnLoad(object sender, EventArgs e)
        {
            // Handlers are detached while the buttons are set from the current language, so this
            // programmatic change does not call UpdateLanguage. If the current language is neither
            // English nor German, both buttons stay unchecked.
            _englishRadioBtn.CheckedChanged -= OnLanguage_CheckedChanged;
            _germanRadioBtn.CheckedChanged -= OnLanguage_CheckedChanged;

            _englishRadioBtn.Checked = LanguageManager.Instance.CurrentLanguage == FenroNor.PlantToolResources.Language.English;
            _germanRadioBtn.Checked = LanguageManager.Instance.CurrentLanguage == FenroNor.PlantToolResources.Language.German;

            _englishRadioBtn.CheckedChanged += OnLanguage_CheckedChanged;
            _germanRadioBtn.CheckedChanged += OnLanguage_CheckedChanged;

            _serverAddressTxtBox.Text = _settings.ServerAddress;
            _automaticUpdateChkBox.Checked = _settings.AutomaticUpdateCheck;
        }

        private void OnCancel(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void OnOk(object sender, EventArgs e)
        {
            var dirtyFlag = false;

            if (_settings.ServerAddress != _serverAddressTxtBox.Text)
            {
                _settings.ServerAddress = _serverAddressTxtBox.Text;
                dirtyFlag = true;
            }

            if (_settings.AutomaticUpdateCheck != _automaticUpdateChkBox.Checked)
            {
                _settings.AutomaticUpdateCheck = _automaticUpdateChkBox.Checked;
                dirtyFlag = true;
            }

            // Validate reports problems by throwing ValidationException. The dialog then stays
            // open, but the server address and update flag have already been written into
            // _settings, unsaved.
            try
            {
                _connSettingsControl.ConnectionSettings.Validate();

                _settings.ConnectionSettings = _connSettingsControl.ConnectionSettings;
                // Any valid connection settings mark the form dirty, so every successful OK
                // reaches Save.
                dirtyFlag = true;
            }
            catch (ValidationException ex)
            {
                GenericDialog.ShowError(1081, PlantToolsResources.ErrorText, ex.Message, ex);
                Log.Error(ex.Message, ex);
                return;
            }

            if (dirtyFlag)
            {
                // A failed save is shown and logged, yet the dialog still closes with OK.
                try
                {
                    _settings.Save();
                }
                catch (SettingsException ex)
                {
                    GenericDialog.ShowError(1082, PlantToolsResources.ErrorText, ex.Message, ex);
                    Log.Error(ex.Message, ex);
                }
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnLanguage_CheckedChanged(object sender, EventArgs e)
        {
            var target = sender as RadioButton;

            // Moving the selection raises CheckedChanged on both buttons, one of them now
            // unchecked; skipping that one makes a switch run UpdateLanguage once.
            if (target.Checked == false)
                return;

            if (_englishRadioBtn.Checked)
            {
                LanguageManager.Instance.UseAcadLanguage = false;
                LanguageManager.Instance.PreferredLanguage = FenroNor.PlantToolResources.Language.English;
            }
            else if (_germanRadioBtn.Checked)
            {
                LanguageManager.Instance.UseAcadLanguage = false;
                LanguageManager.Instance.PreferredLanguage = FenroNor.PlantToolResources.Language.German;
            }

            LanguageManager.Instance.UpdateLanguage(true);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Detaching from the language event stops it from calling Localize on a disposed form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Text assigned here is overwritten by Localize, which the constructor runs right after
        /// this method.
        /// </summary>
        private void InitializeComponent()
        {
            this._okBtn = new System.Windows.Forms.Button();
            this._cancelBtn = new System.Windows.Forms.Button();
            this._tabControl = new System.Windows.Forms.TabControl();
            this._generalTabPage = new System.Windows.Forms.TabPage();
            this._mainTableLayoutPanel = new FenroNor.PlantToolsCommon.DBufferedTableLayoutPanel();
            this._dBufferedTableLayoutPanel2 = new FenroNor.PlantToolsCommon.DBufferedTableLayoutPanel();
            this._serverAddressLbl = new System.Windows.Forms.Label();
            this._languageTableLayoutPanel = new FenroNor.PlantToolsCommon.DBufferedTableLayoutPanel();
            this._languageLbl = new System.Windows.Forms.Label();
            this._languagePanel = new System.Windows.Forms.Panel();
            this._englishRadioBtn = new System.Windows.Forms.RadioButton();
            this._germanRadioBtn = new System.Windows.Forms.RadioButton();
            this._automaticUpdateChkBox = new System.Windows.Forms.CheckBox();
            this._othersPanel = new FenroNor.PlantToolsCommon.DBufferedTableLayoutPanel();
            this._othersLbl = new System.Windows.Forms.Label();
            this._serverAddressTxtBox = new System.Windows.Forms.TextBox();
            this._connTabPage = new System.Windows.Forms.TabPage();
            this._connSettingsControl = new FenroNor.PlantToolsCommon.ConnectionSettingsControl();
            this._tabControl.SuspendLayout();
            this._generalTabPage.SuspendLayout();
            this._mainTableLayoutPanel.SuspendLayout();
            this._dBufferedTableLayoutPanel2.SuspendLayout();
            this._languageTableLayoutPanel.SuspendLayout();
            this._languagePanel.SuspendLayout();
            this._othersPanel.SuspendLayout();
            this._connTabPage.SuspendLayout();
            this.SuspendLayout();

            // 
            // _okBtn
            // 
            this._okBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._okBtn.Location = new System.Drawing.Point(277, 284);
            this._okBtn.Name = "_okBtn";
            this._okBtn.Size = new System.Drawing.Size(75, 23);
            this._okBtn.TabIndex = 1;
            this._okBtn.Text = "OK";
            this._okBtn.UseVisualStyleBackColor = true;
            this._okBtn.Click += new System.EventHandler(this.OnOk);
            // 
            // _cancelBtn
            // 
            this._cancelBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this._cancelBtn.Location = new System.Drawing.Point(358, 284);
            this._cancelBtn.Name = "_cancelBtn";
            this._cancelBtn.Size = new System.Drawing.Size(75, 23);
            this._cancelBtn.TabIndex = 2;
            this._cancelBtn.Text = "Cancel";
            this._cancelBtn.UseVisualStyleBackColor = true;
            this._cancelBtn.Click += new System.EventHandler(this.OnCancel);
            // 
            // _tabControl
            // 
            this._tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._tabControl.Controls.Add(this._generalTabPage);
            this._tabControl.Controls.Add(this._connTabPage);
            this._tabControl.Location = new System.Drawing.Point(7, 6);
            this._tabControl.Name = "_tabControl";
            this._tabControl.SelectedIndex = 0;
            this._tabControl.Size = new System.Drawing.Size(429, 272);
            this._tabControl.TabIndex = 3;
            // 
            // _generalTabPage
            // 
            this._generalTabPage.Controls.Add(this._mainTableLayoutPanel);
            this._generalTabPage.Location = new System.Drawing.Point(4, 22);
            this._generalTabPage.Name = "_generalTabPage";
            this._generalTabPage.Padding = new System.Windows.Forms.Padding(3);
            this._generalTabPage.Size = new System.Drawing.Size(421, 246);
            this._generalTabPage.TabIndex = 0;
            this._generalTabPage.Text = "General";
            this._generalTabPage.UseVisualStyleBackColor = true;
            // 
            // _mainTableLayoutPanel
            // 
            this._mainTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this._mainTableLayoutPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._mainTableLayoutPanel.ColumnCount = 4;
            this._mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._mainTableLayoutPanel.Controls.Add(this._dBufferedTableLayoutPanel2, 0, 2);
            this._mainTableLayoutPanel.Controls.Add(this._languageTableLayoutPanel, 0, 0);
            this._mainTableLayoutPanel.Controls.Add(this._languagePanel, 1, 1);
            this._mainTableLayoutPanel.Controls.Add(this._automaticUpdateChkBox, 1, 5);
            this._mainTableLayoutPanel.Controls.Add(this._othersPanel, 0, 4);
            this._mainTableLayoutPanel.Controls.Add(this._serverAddressTxtBox, 1, 3);
            this._mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mainTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this._mainTableLayoutPanel.Name = "_mainTableLayoutPanel";
            this._mainTableLayoutPanel.RowCount = 7;
            this._mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this._mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this._mainTableLayoutPanel.Size = new System.Drawing.Size(415, 240);
            this._mainTableLayoutPanel.TabIndex = 0;
            // 
            // _dBufferedTableLayoutPanel2
            // 
            this._dBufferedTableLayoutPanel2.ColumnCount = 2;
            this._mainTableLayoutPanel.SetColumnSpan(this._dBufferedTableLayoutPanel2, 4);
            this._dBufferedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._dBufferedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._dBufferedTableLayoutPanel2.Controls.Add(this._serverAddressLbl, 0, 0);
            this._dBufferedTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dBufferedTableLayoutPanel2.Location = new System.Drawing.Point(2, 92);
            this._dBufferedTableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2, 10, 2, 2);
            this._dBufferedTableLayoutPanel2.Name = "_dBufferedTableLayoutPanel2";
            this._dBufferedTableLayoutPanel2.RowCount = 1;
            this._dBufferedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._dBufferedTableLayoutPanel2.Size = new System.Drawing.Size(411, 20);
            this._dBufferedTableLayoutPanel2.TabIndex = 19;
            // 
            // _serverAddressLbl
            // 
            this._serverAddressLbl.AutoSize = true;
            this._serverAddressLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._serverAddressLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this._serverAddressLbl.Location = new System.Drawing.Point(2, 0);
            this._serverAddressLbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this._serverAddressLbl.Name = "_serverAddressLbl";
            this._serverAddressLbl.Size = new System.Drawing.Size(191, 20);
            this._serverAddressLbl.TabIndex = 0;
            this._serverAddressLbl.Text = "Network licenses server address";
            // 
            // _languageTableLayoutPanel
            // 
            this._languageTableLayoutPanel.ColumnCount = 2;
            this._mainTableLayoutPanel.SetColumnSpan(this._languageTableLayoutPanel, 4);
            this._languageTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.01881F));
            this._languageTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 73.98119F));
            this._languageTableLayoutPanel.Controls.Add(this._languageLbl, 0, 0);
            this._languageTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._languageTableLayoutPanel.Location = new System.Drawing.Point(2, 2);
            this._languageTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this._languageTableLayoutPanel.Name = "_languageTableLayoutPanel";
            this._languageTableLayoutPanel.RowCount = 1;
            this._languageTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._languageTableLayoutPanel.Size = new System.Drawing.Size(411, 20);
            this._languageTableLayoutPanel.TabIndex = 0;
            // 
            // _languageLbl
            // 
            this._languageLbl.AutoSize = true;
            this._languageLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this._languageLbl.Location = new System.Drawing.Point(2, 0);
            this._languageLbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this._languageLbl.Name = "_languageLbl";
            this._languageLbl.Size = new System.Drawing.Size(63, 13);
            this._languageLbl.TabIndex = 0;
            this._languageLbl.Text = "Language";
            // 
            // _languagePanel
            // 
            this._mainTableLayoutPanel.SetColumnSpan(this._languagePanel, 3);
            this._languagePanel.Controls.Add(this._englishRadioBtn);
            this._languagePanel.Controls.Add(this._germanRadioBtn);
            this._languagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._languagePanel.Location = new System.Drawing.Point(20, 24);
            this._languagePanel.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this._languagePanel.Name = "_languagePanel";
            this._languagePanel.Size = new System.Drawing.Size(395, 48);
            this._languagePanel.TabIndex = 0;
            // 
            // _englishRadioBtn
            // 
            this._englishRadioBtn.AutoSize = true;
            this._englishRadioBtn.BackColor = System.Drawing.Color.Transparent;
            this._englishRadioBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._englishRadioBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._englishRadioBtn.Location = new System.Drawing.Point(3, 3);
            this._englishRadioBtn.Name = "_englishRadioBtn";
            this._englishRadioBtn.Size = new System.Drawing.Size(59, 17);
            this._englishRadioBtn.TabIndex = 0;
            this._englishRadioBtn.TabStop = true;
            this._englishRadioBtn.Text = "English";
            this._englishRadioBtn.UseVisualStyleBackColor = false;
            // 
            // _germanRadioBtn
            // 
            this._germanRadioBtn.AutoSize = true;
            this._germanRadioBtn.BackColor = System.Drawing.Color.Transparent;
            this._germanRadioBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._germanRadioBtn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._germanRadioBtn.Location = new System.Drawing.Point(3, 26);
            this._germanRadioBtn.Name = "_germanRadioBtn";
            this._germanRadioBtn.Size = new System.Drawing.Size(62, 17);
            this._germanRadioBtn.TabIndex = 1;
            this._germanRadioBtn.TabStop = true;
            this._germanRadioBtn.Text = "German";
            this._germanRadioBtn.UseVisualStyleBackColor = false;
            // 
            // _automaticUpdateChkBox
            // 
            this._automaticUpdateChkBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._automaticUpdateChkBox.AutoSize = true;
            this._mainTableLayoutPanel.SetColumnSpan(this._automaticUpdateChkBox, 3);
            this._automaticUpdateChkBox.Location = new System.Drawing.Point(23, 182);
            this._automaticUpdateChkBox.Name = "_automaticUpdateChkBox";
            this._automaticUpdateChkBox.Size = new System.Drawing.Size(389, 17);
            this._automaticUpdateChkBox.TabIndex = 7;
            this._automaticUpdateChkBox.Text = "Automatically check for updates";
            this._automaticUpdateChkBox.UseVisualStyleBackColor = true;
            // 
            // _othersPanel
            // 
            this._othersPanel.ColumnCount = 2;
            this._mainTableLayoutPanel.SetColumnSpan(this._othersPanel, 4);
            this._othersPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.33229F));
            this._othersPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 73.66771F));
            this._othersPanel.Controls.Add(this._othersLbl, 0, 0);
            this._othersPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._othersPanel.Location = new System.Drawing.Point(2, 161);
            this._othersPanel.Margin = new System.Windows.Forms.Padding(2, 10, 2, 2);
            this._othersPanel.Name = "_othersPanel";
            this._othersPanel.RowCount = 1;
            this._othersPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._othersPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this._othersPanel.Size = new System.Drawing.Size(411, 16);
            this._othersPanel.TabIndex = 6;
            // 
            // _othersLbl
            // 
            this._othersLbl.AutoSize = true;
            this._othersLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this._othersLbl.Location = new System.Drawing.Point(2, 0);
            this._othersLbl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this._othersLbl.Name = "_othersLbl";
            this._othersLbl.Size = new System.Drawing.Size(44, 13);
            this._othersLbl.TabIndex = 0;
            this._othersLbl.Text = "Others";
            // 
            // _serverAddressTxtBox
            // 
            this._mainTableLayoutPanel.SetColumnSpan(this._serverAddressTxtBox, 2);
            this._serverAddressTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._serverAddressTxtBox.Location = new System.Drawing.Point(23, 117);
            this._serverAddressTxtBox.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this._serverAddressTxtBox.Name = "_serverAddressTxtBox";
            this._serverAddressTxtBox.Size = new System.Drawing.Size(333, 20);
            this._serverAddressTxtBox.TabIndex = 39;
            // 
            // _connTabPage
            // 
            this._connTabPage.Controls.Add(this._connSettingsControl);
            this._connTabPage.Location = new System.Drawing.Point(4, 22);
            this._connTabPage.Name = "_connTabPage";
            this._connTabPage.Padding = new System.Windows.Forms.Padding(3);
            this._connTabPage.Size = new System.Drawing.Size(421, 246);
            this._connTabPage.TabIndex = 1;
            this._connTabPage.Text = "welriria Server Connection";
            this._connTabPage.UseVisualStyleBackColor = true;
            // 
            // _connSettingsControl
            // 
            this._connSettingsControl.AutoSize = true;
            this._connSettingsControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._connSettingsControl.ConnectionSettings = null;
            this._connSettingsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._connSettingsControl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._connSettingsControl.Location = new System.Drawing.Point(3, 3);
            this._connSettingsControl.MinimumSize = new System.Drawing.Size(382, 240);
            this._connSettingsControl.Name = "_connSettingsControl";
            this._connSettingsControl.Size = new System.Drawing.Size(415, 240);
            this._connSettingsControl.TabIndex = 0;
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(439, 313);
            this.Controls.Add(this._tabControl);
            this.Controls.Add(this._okBtn);
            this.Controls.Add(this._cancelBtn);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.Padding = new System.Windows.Forms.Padding(20, 20, 20, 35);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.OnLoad);
            this._tabControl.ResumeLayout(false);
            this._generalTabPage.ResumeLayout(false);
            this._mainTableLayoutPanel.ResumeLayout(false);
            this._mainTableLayoutPanel.PerformLayout();
            this._dBufferedTableLayoutPanel2.ResumeLayout(false);
            this._dBufferedTableLayoutPanel2.PerformLayout();
            this._languageTableLayoutPanel.ResumeLayout(false);
            this._languageTableLayoutPanel.PerformLayout();
            this._languagePanel.ResumeLayout(false);
            this._languagePanel.PerformLayout();
            this._othersPanel.ResumeLayout(false);
            this._othersPanel.PerformLayout();
            this._connTabPage.ResumeLayout(false);
            this._connTabPage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Created in InitializeComponent, so they are null until the constructor has called it;
        /// Localize and OnLoad depend on that order.
        /// </summary>
        private DBufferedTableLayoutPanel _languageTableLayoutPanel;
        private DBufferedTableLayoutPanel _othersPanel;
        private DBufferedTableLayoutPanel _mainTableLayoutPanel;
        private System.Windows.Forms.Label _languageLbl;
        private System.Windows.Forms.Panel _languagePanel;
        private System.Windows.Forms.RadioButton _englishRadioBtn;
        private System.Windows.Forms.RadioButton _germanRadioBtn;
        private System.Windows.Forms.Button _okBtn;
        private System.Windows.Forms.Button _cancelBtn;
        private System.Windows.Forms.Label _othersLbl;
        private System.Windows.Forms.CheckBox _automaticUpdateChkBox;
        private DBufferedTableLayoutPanel _dBufferedTableLayoutPanel2;
        private System.Windows.Forms.Label _serverAddressLbl;
        private System.Windows.Forms.TextBox _serverAddressTxtBox;
        private System.Windows.Forms.TabControl _tabControl;
        private System.Windows.Forms.TabPage _generalTabPage;
        private System.Windows.Forms.TabPage _connTabPage;
        private FenroNor.PlantToolsCommon.ConnectionSettingsControl _connSettingsControl;
    }
}
