/*
 * A small fixed dialog that shows a progress bar, a status line and a Cancel button for a
 * long-running operation. The caller creates it with the number of steps, then calls Step once per
 * finished unit, optionally replacing the status text. Pressing Cancel sets a flag that callers
 * can poll through IsCanceled and raises the Canceled event. The form follows language changes
 * through a static event from the resources library, subscribing on construction and unsubscribing
 * on dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources;
using FenroNor.PlantToolResources.Resources;
using DevExpress.XtraEditors;

namespace FenroNor.PlantToolsCommon
{
    public class ProgressForm :Form
    {
        private bool _isCanceled;
        private IContainer components;
        private ProgressBar m_progressBar;
        private Label m_statusLbl;
        private SimpleButton m_cancelBtn;

        private static ILog Log
        {
            get { return LogHelper.Log(); }
        }

        /// <summary>
        /// Raised once per Cancel click; after the first click the button is disabled, so in
        /// practice it fires only once per form.
        /// </summary>
        internal event EventHandler Canceled;

    #region Constructor

    /// <summary>
    /// maximum is the number of Step calls that fill the bar, since the bar runs from 0 with a step
    /// of 1; for example, maximum 10 means each Step adds a tenth.
    /// </summary>
    public ProgressForm(int maximum, string initialDetailText)
    {
        // Removing the handler before adding it keeps it from being attached twice to the static
        // event.
        PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
        PlantToolResources.PlantToolResources.PlantToolsLanguageChanged += OnCurrentLanguageChanged;

        InitializeComponent();

        SkinColorHelper.ApplySkinColors(this);

        m_progressBar.Minimum = 0;
        m_progressBar.Maximum = maximum;
        m_progressBar.Step = 1;

        m_statusLbl.Text = initialDetailText;
        Localize();
    }

    /// <summary>
    /// Localizes this instance.
    /// </summary>
    public void Localize()
    {
        // Only the title and button are localized; the status line keeps whatever text the caller
        // last supplied.
        Text = PlantToolResources.Resources.PlantToolsResources.ProgressForm_Title;
        m_cancelBtn.Text = PlantToolResources.Resources.PlantToolsResources.Cancel;
    }

    /// <summary>
    /// Called when current language changed.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void OnCurrentLanguageChanged(object sender, EventArgs e)
    {
        Localize();
    }

    /// <summary>
    ///Step the progress ahead.
    /// </summary>
    public void Step()
    {
        m_progressBar.PerformStep();
    }

    /// <summary>
    /// Step the progress ahead and sets the status line status text.
    /// </summary>
    /// <param name="detailText">The detail text.</param>
    public void Step(string detailText)
    {
        // The bar advances before the text changes, so the new text describes the step just
        // counted.
        m_progressBar.PerformStep();
        m_statusLbl.Text = detailText;
    }
    #endregion

    #region Methods

    /// <summary>
    /// Disabling the button after setting the flag prevents repeated clicks from raising Canceled
    /// more than once.
    /// </summary>
    private void OnCancelBtn_Click(object sender, EventArgs e)
    {
        _isCanceled = true;
        m_cancelBtn.Enabled = false;
        // fire event to whom ever is there
        if (Canceled != null)
        {
            Canceled(this, EventArgs.Empty);
        }
    }
    #endregion


    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            // The language event is static, so without this removal it would keep a reference to
            // the disposed form and call Localize on it.
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
        }
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The layout has no control box, so the Cancel button is the only way the user can stop the
    /// operation; the status text set here is replaced in the constructor.
    /// </summary>
    private void InitializeComponent()
    {
        this.m_progressBar = new ProgressBar();
        this.m_statusLbl = new Label();
        this.m_cancelBtn = new SimpleButton();
        base.SuspendLayout();
        this.m_progressBar.ForeColor = SystemColors.HighlightText;
        this.m_progressBar.Location = new Point(12, 28);
        this.m_progressBar.Name = "m_progressBar";
        this.m_progressBar.Size = new Size(268, 18);
        this.m_progressBar.Step = 1;
        this.m_progressBar.Style = ProgressBarStyle.Continuous;
        this.m_progressBar.TabIndex = 0;
        this.m_statusLbl.AutoSize = true;
        this.m_statusLbl.BackColor = Color.Transparent;
        this.m_statusLbl.Location = new Point(12, 6);
        this.m_statusLbl.Name = "m_statusLbl";
        this.m_statusLbl.Size = new Size(134, 13);
        this.m_statusLbl.TabIndex = 1;
        this.m_statusLbl.Text = "Processing report X from Y";
        this.m_cancelBtn.Location = new Point(185, 55);
        this.m_cancelBtn.Name = "m_cancelBtn";
        this.m_cancelBtn.Size = new Size(95, 24);
        this.m_cancelBtn.TabIndex = 2;
        this.m_cancelBtn.Text = "Cancel";
        this.m_cancelBtn.Click += OnCancelBtn_Click;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        this.BackgroundImageLayout = ImageLayout.Tile;
        base.ClientSize = new Size(292, 87);
        base.ControlBox = false;
        base.Controls.Add(this.m_cancelBtn);
        base.Controls.Add(this.m_statusLbl);
        base.Controls.Add(this.m_progressBar);
        this.Cursor = Cursors.Default;
        this.DoubleBuffered = true;
        this.Font=new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point,((byte) (0)));
        base.FormBorderStyle = FormBorderStyle.FixedDialog;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "ProgressForm";
        base.ShowIcon = false;
        base.ShowInTaskbar = false;
        base.SizeGripStyle = SizeGripStyle.Hide;
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Progress";
        base.ResumeLayout(false);
        base.PerformLayout();
    }

    #region Properties

        /// <summary>
        /// Stays true once Cancel has been clicked; nothing on the form resets it.
        /// </summary>
        public bool IsCanceled
        {
            get { return _isCanceled; }
        }

        public int MaximumValue
        {
            get
            {
                return m_progressBar.Maximum;
            }
        }

        public int CurrentValue
        {
            get
            {
                return m_progressBar.Value;
            }
        }
    #endregion
    }
}
