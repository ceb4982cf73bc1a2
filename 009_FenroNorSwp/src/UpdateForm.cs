/*
 * A dialog that lets the user check for, download and install an update through an UpdateManager.
 * The form subscribes to the manager's StateChangedEvent, and UpdateFields redraws the icon,
 * progress bar, status text and one action button from the manager's current State.
 * OnUpdateBtn_Click then acts on that same State, so the button's meaning changes as the manager
 * moves between check and download states. The form also follows a static language-changed event
 * by re-localizing its texts. A checkbox for disabling automatic checks stays hidden unless
 * ShowDisableAutomaticUpdateOption is called.
 */
using System;
using System.Windows.Forms;
using log4net;
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources;
using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolsCommon;

namespace FenroNor.Swp
{
    public class UpdateForm : Form
    {
        private readonly UpdateManager _updateManager;
        private DBufferedTableLayoutPanel m_tableLayoutPanel;
        private Label m_statusLbl;
        private Button m_cancelBtn;
        private Button m_updateBtn;
        private AnimatedPictureBox m_animationPicBox;
        private ProgressBar m_progressBar;
        private DBufferedPanel m_panel1;
        private CheckBox m_disableAutomaticUpdateChkBox;

        private static ILog Log { get { return LogHelper.Log (); } }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The manager must be non-null, because the form subscribes to it and reads its state
        /// before the constructor returns.
        /// </summary>
        public UpdateForm (UpdateManager manager)
        {
            // The language event is static, so it holds a reference to this form until Dispose
            // removes the handler. Removing before adding keeps the handler attached only once.
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= this.OnCurrentLanguageChanged;
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged += this.OnCurrentLanguageChanged;

            // Localize needs the controls that InitializeComponent creates, so this order must
            // stay. The progress bar stays hidden until a download starts.
            InitializeComponent ();
            Localize ();
            m_progressBar.Hide ();
            m_disableAutomaticUpdateChkBox.Visible = false;
            m_animationPicBox.SetAnimationImage (PlantToolsResources.Animation);

            // The manager is stored before UpdateFields runs, because UpdateFields reads its State
            // and description. This shows whatever state the manager is already in.
            _updateManager = manager; // Save local object reference
            _updateManager.StateChangedEvent += OnUpdateMng_StateChanged;
            UpdateFields ();
        }

        public void ShowDisableAutomaticUpdateOption ()
        {
            m_disableAutomaticUpdateChkBox.Visible = true;
        }

        public void HideDisableAutomaticUpdateOption ()
        {
            m_disableAutomaticUpdateChkBox.Visible = false;
        }

        /// <summary>
        /// Keeps the UI elements updated in the language set by User
        /// </summary>
        internal void Localize ()
        {
            try
            {
                Text = PlantToolsResources.UpdateForm_Title;
                m_disableAutomaticUpdateChkBox.Text = PlantToolsResources.UpdateForm_DisableAutomaticUpdate;
                m_cancelBtn.Text = PlantToolsResources.Cancel;
                m_updateBtn.Text = PlantToolsResources.Update; // Will just momentarily by displayed, actual text is set shortly before it's displayed
            }
            finally
            {
            }
        }

        private void OnCurrentLanguageChanged (object sender, EventArgs e)
        {
            try
            {
                Localize ();
            }
            finally
            {
            }
        }

        /// <summary>
        /// Returns the checkbox state even while the checkbox is hidden, in which case it is the
        /// unchecked state it starts with unless code has changed it.
        /// </summary>
        internal bool IsAutomaticUpdateDisabled ()
        {
            return m_disableAutomaticUpdateChkBox.Checked;
        }

        /// <summary>
        /// Maps the manager's State to control settings and then shows the state description in the
        /// label. It returns false only when a failed check turns out to mean a disabled license.
        /// That path updates the license and returns before touching any control, and the caller
        /// then closes the form. States not listed leave the controls as they were, except for the
        /// label.
        /// </summary>
        private bool UpdateFields ()
        {
            string description = _updateManager.GetStateDescriptionForUpdateForm ();
            switch (_updateManager.State)
            {
                case (StatusCode.None):
                    m_progressBar.Hide ();
                    m_animationPicBox.StopAnimation ();
                    m_progressBar.Value = 0;
                    m_updateBtn.Text = PlantToolsResources.Download;
                    m_updateBtn.Enabled = false;
                    break;
                case (StatusCode.CheckUpdateStarted):
                    m_animationPicBox.StartAnimation ();
                    m_updateBtn.Text = PlantToolsResources.Download;
                    m_updateBtn.Enabled = false;
                    break;
                case (StatusCode.CheckUpdateCompleted):
                    m_animationPicBox.StopAnimation ();
                    m_animationPicBox.Image = System.Drawing.SystemIcons.Information.ToBitmap ();
                    m_updateBtn.Text = PlantToolsResources.Download;
                    m_updateBtn.Enabled = _updateManager.IsNewVersionAvailable;
                    break;
                case (StatusCode.CheckUpdateFailed):
                    // A disabled license is recognized by comparing the description text with the
                    // localized resource string, so both must come from the same language for the
                    // match to hold.
                    if (description.Equals (PlantToolsResources.Msg_LicenseDisabled))
                    {
                        // The manager is moved to LicenseDisabled, and the current license is
                        // marked Disabled before the license message is shown. This only happens
                        // when a LicenseManager instance exists.
                        _updateManager.State = StatusCode.LicenseDisabled;
                        if (LicenseManager.Instance != null)
                        {
                            LicenseManager.Instance.CurrentLicenseData.ProductStatus = ProductStatus.Disabled;
                            LicenseManager.Instance.CheckLicenseMessage (false, ProductStatus.Disabled, false, false, false, null, null, StatusCode.None);
                        }

                        return false;
                    }

                    m_animationPicBox.Image = System.Drawing.SystemIcons.Error.ToBitmap ();
                    m_animationPicBox.StopAnimation ();
                    m_updateBtn.Text = PlantToolsResources.TryAgain;
                    m_updateBtn.Enabled = true;
                    break;
                case (StatusCode.DownloadStarted):
                    m_animationPicBox.Image = System.Drawing.SystemIcons.Information.ToBitmap ();
                    ProgressInfo progressInfo = _updateManager.DownloadProgressInfo;
                    // A zero total skips the division. For example, 512 of 2048 downloaded gives
                    // 512 * 100 / 2048 = 25 percent.
                    if (progressInfo.TotalSize != 0)
                    {
                        m_progressBar.Value = (int)(progressInfo.DownloadedSize * 100 / progressInfo.TotalSize);
                    }
                    else
                    {
                        m_progressBar.Value = 0;
                    }
                    if (!m_progressBar.Visible)
                    {
                        m_progressBar.Show ();
                    }
                    // Repaints the bar at once, so progress shows even while the message loop is
                    // busy.
                    m_progressBar.Update ();
                    m_updateBtn.Text = PlantToolsResources.RunInBackground;
                    m_updateBtn.Enabled = true;
                    break;
                case (StatusCode.DownloadCompleted):
                    m_progressBar.Value = 100;
                    // Refresh paints the full bar before the button text changes.
                    Refresh ();
                    // A plugin updater has no install step here, so the button shows OK and its
                    // click only closes the dialog.
                    m_updateBtn.Text = _updateManager.IsPluginUpdater ? PlantToolsResources.OKBtn : PlantToolsResources.Install;
                    m_updateBtn.Enabled = true;
                    break;
                case (StatusCode.DownloadFailed):
                    m_progressBar.Hide ();
                    m_animationPicBox.Image = System.Drawing.SystemIcons.Error.ToBitmap ();
                    m_animationPicBox.StopAnimation ();
                    m_updateBtn.Text = PlantToolsResources.TryAgain;
                    m_updateBtn.Enabled = true;
                    break;

                default:
                    break;
            }
            // Every state that reaches this point sets the status label, including states without
            // their own case.
            m_statusLbl.Text = description;

            return true;
        }

        private void OnUpdateMng_StateChanged ()
        {
            if (!UpdateFields ())
            {
                // Close window here to avoid infinite loop because each state changed event is processed on main thread. And also allow finish handling of the last event by the caller thread. 
                Close ();
            }
        }

        /// <summary>
        /// Asks the manager to cancel before closing. The designer also gives this button the
        /// Cancel dialog result and makes it the form's CancelButton, so Esc takes this path too.
        /// </summary>
        private void OnCancelBtn_Click (object sender, EventArgs e)
        {
            _updateManager.Cancel ();
            Close ();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Each state picks an action. A completed check starts the download, and a failed check or
        /// download retries it. A running download ("run in background") closes the dialog with OK
        /// without cancelling. A completed download installs, or for a plugin updater closes with
        /// OK. Other states do nothing, and the button is disabled in the None and
        /// CheckUpdateStarted states.
        /// </summary>
        private void OnUpdateBtn_Click (object sender, EventArgs e)
        {
            switch (_updateManager.State)
            {
                case (StatusCode.CheckUpdateCompleted):
                    _updateManager.Download ();
                    break;
                case (StatusCode.CheckUpdateFailed):
                    _updateManager.CheckUpdate ();
                    break;
                case (StatusCode.DownloadStarted):
                    // The manager is not cancelled, so the download continues after the dialog
                    // closes. OnFormClosed then detaches this form from its events.
                    Close ();
                    DialogResult = DialogResult.OK;
                    break;
                case (StatusCode.DownloadCompleted):
                    if (!_updateManager.IsPluginUpdater)
                    {
                        _updateManager.Install ();
                    }
                    else
                    {
                        Close ();
                        DialogResult = DialogResult.OK;
                    }
                    break;
                case (StatusCode.DownloadFailed):
                    _updateManager.Download ();
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// OnFormClosed removes the state handler, so this restores it when the form is shown.
        /// Removing first stops a duplicate from the constructor's subscription, and UpdateFields
        /// then catches any state change made before the form appeared.
        /// </summary>
        private void OnUpdateForm_Shown (object sender, EventArgs e)
        {
            _updateManager.StateChangedEvent -= OnUpdateMng_StateChanged;
            _updateManager.StateChangedEvent += OnUpdateMng_StateChanged;
            UpdateFields ();
        }

        /// <summary>
        /// Detaching here means a closed form receives no more state events, including those from a
        /// download left running in the background.
        /// </summary>
        protected override void OnFormClosed (FormClosedEventArgs e)
        {
            _updateManager.StateChangedEvent -= OnUpdateMng_StateChanged;
            base.OnFormClosed (e);
        }

        /// <summary>
        /// Removing the static language handler lets the form be collected after disposal.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (disposing)
            {
                PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= this.OnCurrentLanguageChanged;
            }
            if (disposing && components != null)
            {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        /// <summary>
        /// Builds a two-column, five-row table. Column 0 sizes to the icon, and column 1 takes the
        /// remaining width for the status label in row 0, the progress bar in row 1, the button
        /// panel in row 3 and the checkbox in row 4. Row 2 holds no control.
        /// </summary>
        private void InitializeComponent ()
        {
            this.m_updateBtn = new Button ();
            this.m_cancelBtn = new Button ();
            this.m_tableLayoutPanel = new DBufferedTableLayoutPanel ();
            this.m_panel1 = new DBufferedPanel ();
            this.m_statusLbl = new Label ();
            this.m_animationPicBox = new AnimatedPictureBox ();
            this.m_progressBar = new ProgressBar ();
            this.m_disableAutomaticUpdateChkBox = new CheckBox ();
            // Layout is suspended while controls are configured and resumed at the end, so the
            // table is laid out once with all controls in place.
            this.m_tableLayoutPanel.SuspendLayout ();
            this.m_panel1.SuspendLayout ();
            ((System.ComponentModel.ISupportInitialize)(this.m_animationPicBox)).BeginInit ();
            this.SuspendLayout ();
            // 
            // m_updateBtn
            // 
            this.m_updateBtn.Location = new System.Drawing.Point (0, 6);
            this.m_updateBtn.Name = "m_updateBtn";
            this.m_updateBtn.Size = new System.Drawing.Size (124, 23);
            this.m_updateBtn.TabIndex = 2;
            // Localize and UpdateFields replace this text before the user sees it.
            this.m_updateBtn.Text = "Update";
            this.m_updateBtn.UseVisualStyleBackColor = true;
            this.m_updateBtn.Click += new EventHandler (this.OnUpdateBtn_Click);
            // 
            // m_cancelBtn
            // 
            this.m_cancelBtn.DialogResult = DialogResult.Cancel;
            this.m_cancelBtn.Location = new System.Drawing.Point (130, 6);
            this.m_cancelBtn.Name = "m_cancelBtn";
            this.m_cancelBtn.Size = new System.Drawing.Size (123, 23);
            this.m_cancelBtn.TabIndex = 1;
            this.m_cancelBtn.Text = "Cancel";
            this.m_cancelBtn.UseVisualStyleBackColor = true;
            this.m_cancelBtn.Click += new EventHandler (this.OnCancelBtn_Click);
            // 
            // m_tableLayoutPanel
            // 
            this.m_tableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_tableLayoutPanel.AutoSize = true;
            this.m_tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.m_tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.m_tableLayoutPanel.ColumnCount = 2;
            this.m_tableLayoutPanel.ColumnStyles.Add (new ColumnStyle ());
            this.m_tableLayoutPanel.ColumnStyles.Add (new ColumnStyle (SizeType.Percent, 100F));
            this.m_tableLayoutPanel.Controls.Add (this.m_panel1, 1, 3);
            this.m_tableLayoutPanel.Controls.Add (this.m_statusLbl, 1, 0);
            this.m_tableLayoutPanel.Controls.Add (this.m_animationPicBox, 0, 0);
            this.m_tableLayoutPanel.Controls.Add (this.m_progressBar, 1, 1);
            this.m_tableLayoutPanel.Controls.Add (this.m_disableAutomaticUpdateChkBox, 1, 4);
            this.m_tableLayoutPanel.Location = new System.Drawing.Point (0, 0);
            this.m_tableLayoutPanel.Name = "m_tableLayoutPanel";
            this.m_tableLayoutPanel.Padding = new Padding (10, 20, 15, 15);
            this.m_tableLayoutPanel.RowCount = 5;
            this.m_tableLayoutPanel.RowStyles.Add (new RowStyle ());
            this.m_tableLayoutPanel.RowStyles.Add (new RowStyle ());
            this.m_tableLayoutPanel.RowStyles.Add (new RowStyle ());
            this.m_tableLayoutPanel.RowStyles.Add (new RowStyle ());
            this.m_tableLayoutPanel.RowStyles.Add (new RowStyle ());
            this.m_tableLayoutPanel.Size = new System.Drawing.Size (323, 163);
            this.m_tableLayoutPanel.TabIndex = 0;
            // 
            // m_panel1
            // 
            this.m_panel1.AutoSize = true;
            this.m_panel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.m_panel1.Controls.Add (this.m_cancelBtn);
            this.m_panel1.Controls.Add (this.m_updateBtn);
            this.m_panel1.Dock = DockStyle.Fill;
            this.m_panel1.Location = new System.Drawing.Point (49, 96);
            this.m_panel1.Margin = new Padding (3, 20, 3, 0);
            this.m_panel1.Name = "m_panel1";
            this.m_panel1.Size = new System.Drawing.Size (256, 32);
            this.m_panel1.TabIndex = 3;
            // 
            // m_statusLbl
            // 
            this.m_statusLbl.AutoSize = true;
            this.m_statusLbl.Dock = DockStyle.Fill;
            this.m_statusLbl.Font = new System.Drawing.Font ("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_statusLbl.Location = new System.Drawing.Point (49, 20);
            this.m_statusLbl.Name = "m_statusLbl";
            this.m_statusLbl.Size = new System.Drawing.Size (256, 36);
            this.m_statusLbl.TabIndex = 0;
            this.m_statusLbl.Text = "Status";
            this.m_statusLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_animationPicBox
            // 
            this.m_animationPicBox.Location = new System.Drawing.Point (13, 23);
            this.m_animationPicBox.Name = "m_animationPicBox";
            this.m_animationPicBox.Size = new System.Drawing.Size (30, 30);
            this.m_animationPicBox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.m_animationPicBox.TabIndex = 2;
            this.m_animationPicBox.TabStop = false;
            // 
            // m_progressBar
            // 
            this.m_progressBar.Dock = DockStyle.Fill;
            this.m_progressBar.Location = new System.Drawing.Point (49, 61);
            this.m_progressBar.Margin = new Padding (3, 5, 3, 3);
            this.m_progressBar.Name = "m_progressBar";
            this.m_progressBar.Size = new System.Drawing.Size (256, 12);
            this.m_progressBar.Step = 1;
            this.m_progressBar.Style = ProgressBarStyle.Continuous;
            this.m_progressBar.TabIndex = 3;
            // 
            // m_disableAutomaticUpdateChkBox
            // 
            this.m_disableAutomaticUpdateChkBox.AutoSize = true;
            this.m_disableAutomaticUpdateChkBox.Dock = DockStyle.Fill;
            this.m_disableAutomaticUpdateChkBox.Location = new System.Drawing.Point (52, 128);
            this.m_disableAutomaticUpdateChkBox.Margin = new Padding (6, 0, 3, 3);
            this.m_disableAutomaticUpdateChkBox.Name = "m_disableAutomaticUpdateChkBox";
            this.m_disableAutomaticUpdateChkBox.Size = new System.Drawing.Size (253, 17);
            this.m_disableAutomaticUpdateChkBox.TabIndex = 4;
            this.m_disableAutomaticUpdateChkBox.Text = "Disable automatic update check";
            this.m_disableAutomaticUpdateChkBox.UseVisualStyleBackColor = true;
            // 
            // UpdateForm
            // 
            this.AcceptButton = this.m_updateBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.m_cancelBtn;
            // The width is held at 330 by the minimum and maximum sizes, while the height may
            // range from 125 to 800. This lets AutoSize grow the dialog for longer status text or
            // the checkbox.
            this.ClientSize = new System.Drawing.Size (324, 168);
            this.Controls.Add (this.m_tableLayoutPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size (330, 800);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size (330, 125);
            this.Name = "UpdateForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Update";
            // The Shown handler re-subscribes to the manager each time the form is displayed.
            this.Shown += new EventHandler (this.OnUpdateForm_Shown);
            this.m_tableLayoutPanel.ResumeLayout (false);
            this.m_tableLayoutPanel.PerformLayout ();
            this.m_panel1.ResumeLayout (false);
            ((System.ComponentModel.ISupportInitialize)(this.m_animationPicBox)).EndInit ();
            this.ResumeLayout (false);
            this.PerformLayout ();
        }
    }
}
