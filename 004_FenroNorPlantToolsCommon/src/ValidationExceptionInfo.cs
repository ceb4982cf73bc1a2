/*
 * Carries validation failures and shows them to the user. ValidationExceptionInfo pairs a field
 * name with a user message and an optional debug message; ValidationException gathers these
 * entries in a collection and holds an ErrorType; ValidationInfoForm takes such an exception and,
 * when loaded, lists each entry as "field: message" beside an error icon. The form's title and
 * description come from resources and are reloaded whenever the shared language-changed event
 * fires.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources;
using FenroNor.PlantToolResources.Resources;

namespace FenroNor.PlantToolsCommon
{
  public class ValidationExceptionInfo
  {
    #region Private members

    private string m_userErrorMessage;
    private string m_debugMessage;
    private string m_fieldName;

    #endregion Private members

    #region Constructor

    /// <summary>
    /// Leaves the debug message null.
    /// </summary>
    public ValidationExceptionInfo(string fieldName, string userMessage)
    {
      m_fieldName = fieldName;
      m_userErrorMessage = userMessage;
    }

    public ValidationExceptionInfo(string fieldName, string userMessage, string debugMessage)
    {
      m_fieldName = fieldName;
      m_userErrorMessage = userMessage;
      m_debugMessage = debugMessage;
    }

    #endregion Constructor

    #region Properties

    public string UserErrorMessage
    {
      get { return m_userErrorMessage; }
      set { m_userErrorMessage = value; }
    }

    public string DebugMessage
    {
      get { return m_debugMessage; }
      set { m_debugMessage = value; }
    }

    public string FieldName
    {
      get { return m_fieldName; }
      set { m_fieldName = value; }
    }

    #endregion Properties
  }

  /// <summary>
  /// Plain Collection subclass, so entries keep insertion order and duplicates are allowed.
  /// </summary>
  public class ValidationExceptionInfoCollection : Collection<ValidationExceptionInfo>
  {
    #region Constructor

    public ValidationExceptionInfoCollection() { }

    #endregion Constructor
  }

  [Serializable]
  public class ValidationException : Exception
  {
    #region Constructors

    public ValidationException()
    {
    }

    public ValidationException(string message) : base(message)
    {
    }


    /// <summary>
    /// The base message stays at the Exception default.
    /// </summary>
    public ValidationException(ErrorType errorType)
    {
      m_errorType = errorType;
    }

    public ValidationException(ErrorType errorType, string message) : base(message)
    {
      m_errorType = errorType;
    }

    public ValidationException(string message, Exception inner)
      : base(message, inner)
    {
    }

    #endregion Constructors

    #region Public methods

    /// <summary>
    /// interim method until ValidationExceptionInfo data are not longer used in Spooling and HorizontalCutting
    /// </summary>
    public void AddValidationExceptionInfo(ValidationExceptionInfo valInfo)
    {
      // Entries accumulate in the order added and are shown by ValidationInfoForm when it loads.
      m_validationInfos.Add(valInfo);
    }

    #endregion Public methods

    #region Properties

    /// <summary>
    /// Returns the live collection, so callers can also add or remove entries directly.
    /// </summary>
    public ValidationExceptionInfoCollection ValidationExceptionInfos => m_validationInfos;

    public ErrorType ErrorType => m_errorType;

    #endregion Properties

    #region Private members

    private readonly ErrorType m_errorType;
    /// <summary>
    /// Created per instance, so each exception starts with an empty list whichever constructor ran.
    /// </summary>
    private readonly ValidationExceptionInfoCollection m_validationInfos = new ValidationExceptionInfoCollection();

    #endregion Private members
  }

  public class ValidationInfoForm : XtraFormWithHelpButton
  {
    #region Private Members

    /// <summary>
    /// Source of the entries listed on Load; never null after construction.
    /// </summary>
    private ValidationException m_validationException;

    private DBufferedTableLayoutPanel m_mainTableLayoutPanel;
    private ListBox m_errorListBox;
    private Label m_descriptionLbl;
    private DevExpress.XtraEditors.SimpleButton m_oKBtn;
    private PictureBox m_iconPicBox;
    private static log4net.ILog Log => LogHelper.Log();

    #endregion Private Members

    #region Constructors
    public ValidationInfoForm(ValidationException ex)
    {
      // The form subscribes to a static event, which keeps it reachable until Dispose removes the
      // handler again.
      PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
      PlantToolResources.PlantToolResources.PlantToolsLanguageChanged += OnCurrentLanguageChanged;

      // A null exception is rejected before any control is created.
      m_validationException = ex ?? throw new ArgumentNullException("ex");
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // Skin colors, texts and icon need the controls built by InitializeComponent, so these calls
      // come after it.
      SkinColorHelper.ApplySkinColors(this);

      Localize();
      SetVisualStyle();
    }

    #endregion Constructors

    #region Properties

    // Returns or sets a message to display near Error list box
    public string Description
    {
      // A value set here is overwritten by Localize whenever the language changes.
      get { return m_descriptionLbl.Text; }
      set { m_descriptionLbl.Text = value; }
    }

    #endregion Properties

    #region Private Implementation

    private void SetVisualStyle()
    {
      m_iconPicBox.Image = System.Drawing.SystemIcons.Error.ToBitmap();
    }

    private void Localize()
    {
      // Load Texts from resources
      Text = PlantToolsResources.ValidationForm_Title;
      m_descriptionLbl.Text = PlantToolsResources.ValidationForm_Description;
    }

    #endregion Private Implementation

    #region Event handlers

    private void OnCurrentLanguageChanged(object sender, EventArgs e)
    {
      // Re-reads the title and description, replacing any Description the caller set.
      Localize();
    }

    private void OnValidationInfoForm_Load(object sender, EventArgs e)
    {
      // added the field name and the error messages to the Return value ListBox.
      foreach (ValidationExceptionInfo validInfo in m_validationException.ValidationExceptionInfos)
      {
        // A null field name or message becomes empty in the concatenation, e.g. "Length: too
        // long".
        string info = validInfo.FieldName + ": " + validInfo.UserErrorMessage;
        // Add the return values to ListBox 
        m_errorListBox.Items.Add(info);
      }
    }

    private void OnOkBtn_Click(object sender, EventArgs e)
    {
      Close();
    }
    #endregion Event handlers
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // Detaching here releases the static event's reference to this form.
        PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Four-by-four table: the outer columns and top row are fixed padding, the icon and
    /// description share row 1, the list box spans columns 1 and 2 in the stretching row 2, and the
    /// OK button sits in row 3.
    /// </summary>
    private void InitializeComponent()
    {
      this.m_mainTableLayoutPanel = new DBufferedTableLayoutPanel();
      this.m_errorListBox = new System.Windows.Forms.ListBox();
      this.m_descriptionLbl = new System.Windows.Forms.Label();
      this.m_oKBtn = new DevExpress.XtraEditors.SimpleButton();
      this.m_iconPicBox = new System.Windows.Forms.PictureBox();
      this.m_mainTableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_iconPicBox)).BeginInit();
      this.SuspendLayout();
      // 
      // m_mainTableLayoutPanel
      // 
      this.m_mainTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
      this.m_mainTableLayoutPanel.ColumnCount = 4;
      this.m_mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
      this.m_mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
      this.m_mainTableLayoutPanel.Controls.Add(this.m_errorListBox, 1, 2);
      this.m_mainTableLayoutPanel.Controls.Add(this.m_descriptionLbl, 2, 1);
      this.m_mainTableLayoutPanel.Controls.Add(this.m_oKBtn, 1, 3);
      this.m_mainTableLayoutPanel.Controls.Add(this.m_iconPicBox, 1, 1);
      this.m_mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
      this.m_mainTableLayoutPanel.Name = "m_mainTableLayoutPanel";
      this.m_mainTableLayoutPanel.RowCount = 4;
      this.m_mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 9F));
      this.m_mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_mainTableLayoutPanel.Size = new System.Drawing.Size(279, 171);
      this.m_mainTableLayoutPanel.TabIndex = 0;
      // 
      // m_errorListBox
      // 
      this.m_mainTableLayoutPanel.SetColumnSpan(this.m_errorListBox, 2);
      this.m_errorListBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_errorListBox.FormattingEnabled = true;
      this.m_errorListBox.Location = new System.Drawing.Point(18, 55);
      this.m_errorListBox.Name = "m_errorListBox";
      this.m_errorListBox.Size = new System.Drawing.Size(243, 84);
      this.m_errorListBox.TabIndex = 0;
      // 
      // m_descriptionLbl
      // 
      this.m_descriptionLbl.AutoSize = true;
      this.m_descriptionLbl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_descriptionLbl.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_descriptionLbl.Location = new System.Drawing.Point(61, 12);
      this.m_descriptionLbl.Margin = new System.Windows.Forms.Padding(3);
      this.m_descriptionLbl.Name = "m_descriptionLbl";
      this.m_descriptionLbl.Size = new System.Drawing.Size(200, 37);
      this.m_descriptionLbl.TabIndex = 1;
      this.m_descriptionLbl.Text = "Description";
      this.m_descriptionLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // m_oKBtn
      // 
      this.m_oKBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
      this.m_mainTableLayoutPanel.SetColumnSpan(this.m_oKBtn, 2);
      this.m_oKBtn.Location = new System.Drawing.Point(102, 145);
      this.m_oKBtn.Name = "m_oKBtn";
      this.m_oKBtn.Size = new System.Drawing.Size(75, 23);
      this.m_oKBtn.TabIndex = 2;
      this.m_oKBtn.Text = "OK";
      this.m_oKBtn.Click += new System.EventHandler(this.OnOkBtn_Click);
      // 
      // m_iconPicBox
      // 
      this.m_iconPicBox.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_iconPicBox.Location = new System.Drawing.Point(18, 12);
      this.m_iconPicBox.Name = "m_iconPicBox";
      this.m_iconPicBox.Size = new System.Drawing.Size(37, 37);
      this.m_iconPicBox.TabIndex = 3;
      this.m_iconPicBox.TabStop = false;
      // 
      // ValidationInfoForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(279, 171);
      this.Controls.Add(this.m_mainTableLayoutPanel);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(250, 200);
      this.HelpButton = true;
      this.Name = "ValidationInfoForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Validation Errors";
      this.TopMost = true;
      this.Load += new System.EventHandler(this.OnValidationInfoForm_Load);
      this.m_mainTableLayoutPanel.ResumeLayout(false);
      this.m_mainTableLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_iconPicBox)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion Windows Form Designer generated code
    #region Private members
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #endregion Private members
  }
}
