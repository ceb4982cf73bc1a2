/*
 * Shows a top-most progress window with an optional header and description panel, a comment above
 * a DevExpress progress bar and a message below it. The title, icon and maximum width are static
 * and shared by every dialog, while each instance keeps its own texts and passes range, step and
 * value straight to the progress bar. Each text setter stores its value, writes it into the label
 * only when it is not blank and hides the label otherwise. Callers construct the dialog, call Show
 * or ShowAsModeless, feed UpdateProgress or PerformStep, and end with StopProgressBar.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FenroNor.PlantToolsCommon;

namespace FenroNor.DevExpressUtils
{
    public class ProgressDialog : Form
    {
        /// <summary>
        /// Shared by all dialogs; Title uses it when an instance is given a blank title.
        /// </summary>
        private static string _overallTitle = null;
        private static Icon _overallIcon = null;
        /// <summary>
        /// Read only in the constructor, so a change affects dialogs created afterwards and not
        /// open ones.
        /// </summary>
        private static int _maxFormWidth = 400;
        /// <summary>
        /// Static, but every constructor overwrites it with the same fixed ARGB colour before
        /// applying it to the bar.
        /// </summary>
        private static Color _progressCtrlColor = Color.Empty;

        private string _title;
        private string _headerText;
        private string _descriptionText;
        private string _commentText;
        private string _messageText;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.ProgressBarControl _progressBar;
        private TableLayoutPanel _lpInfo;
        private DevExpress.XtraEditors.LabelControl _description;
        private DevExpress.XtraEditors.LabelControl _header;
        private DevExpress.XtraEditors.LabelControl _comment;
        private DevExpress.XtraEditors.LabelControl _message;

        public ProgressDialog(string header = null, string description = null, string progressComment = null, string progressMessage = null, int maximum = 100, bool showPercentage = true)
        {
            // Must run first because every setter below writes to controls that it creates. The
            // designer range of 11..99 and value of 55 are replaced by the assignments that
            // follow.
            InitializeComponent();
            this.Icon = FormIcon;
            // Passing null makes Title fall back to OverallTitle or to the designer caption.
            this.Title = null;
            this.Header = header;
            this.Description = description;
            this.Comment = progressComment;
            this.Message = progressMessage;
            this.Step = 1;
            this.Minimum = 0;
            this.Maximum = maximum;
            this.Value = 0;
            this.ShowPercentage = showPercentage;
            // Caps only the width; because the form uses AutoSize GrowAndShrink and the labels
            // wrap, longer texts make the form grow downward.
            this.MaximumSize = new Size(ProgressDialog.MaxFormWidth, Int32.MaxValue);
            _progressCtrlColor = Color.FromArgb(255, 0, 120, 215);
            _progressBar.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            _progressBar.Properties.LookAndFeel.UseWindowsXPTheme = false;
            _progressBar.Properties.EndColor = _progressCtrlColor;
            _progressBar.Properties.StartColor = _progressCtrlColor;
        }

        public static string OverallTitle
        {
            get { return ProgressDialog._overallTitle; }
            set { ProgressDialog._overallTitle = value; }
        }
        public static Icon FormIcon
        {
            get { return ProgressDialog._overallIcon; }
            set { ProgressDialog._overallIcon = value; }
        }
        public static int MaxFormWidth
        {
            get { return ProgressDialog._maxFormWidth; }
            set { ProgressDialog._maxFormWidth = value; }
        }

        public string Title
        {
            get { return _title; }
            set
            {
                // A blank value is replaced, so the getter returns blank afterwards only if both
                // fallbacks are blank too.
                _title = value;
                if (string.IsNullOrWhiteSpace(_title))
                {
                    if (string.IsNullOrWhiteSpace(ProgressDialog._overallTitle))
                    {
                        // Example: the designer text ResXX:ProgressDialog becomes ProgressDialog.
                        _title = this.Text.Replace("ResXX:", string.Empty);
                    }
                    else
                    {
                        _title = ProgressDialog._overallTitle;
                    }
                }
                this.Text = _title;
                this.TopMost = true;
                this.Update();
            }
        }

        public string Header
        {
            get { return _headerText; }
            set
            {
                // A blank value keeps the old label text but hides the label. The field is stored
                // before ShowInfoPanel runs because that method reads it.
                _headerText = value;
                bool showHeader = false;
                if (!string.IsNullOrWhiteSpace(_headerText))
                {
                    showHeader = true;
                    _header.Text = _headerText;
                }
                this.ShowInfoPanel();
                _header.Visible = showHeader;
                _header.Update();
            }
        }

        public string Description
        {
            get { return _descriptionText; }
            set
            {
                _descriptionText = value;
                bool showDesc = false;
                if (!string.IsNullOrWhiteSpace(_descriptionText))
                {
                    showDesc = true;
                    _description.Text = _descriptionText;
                }
                this.ShowInfoPanel();
                _description.Visible = showDesc;
                _description.Update();
            }
        }

        /// <summary>
        /// The info panel stays visible while either the header or the description is non-blank, so
        /// it is re-evaluated after each of them changes.
        /// </summary>
        private void ShowInfoPanel()
        {
            bool showPanel = false;
            if (!string.IsNullOrWhiteSpace(_headerText) || !string.IsNullOrWhiteSpace(_descriptionText))
            {
                showPanel = true;
            }
            _lpInfo.Visible = showPanel;
            _lpInfo.Update();
            this.TopMost = true;
        }

        public string Comment
        {
            get { return _commentText; }
            set
            {
                _commentText = value;
                bool showComment = false;
                if (!string.IsNullOrWhiteSpace(_commentText))
                {
                    showComment = true;
                    _comment.Text = _commentText;
                }
                _comment.Visible = showComment;
                _comment.Update();
                this.TopMost = true;
            }
        }

        public string Message
        {
            get { return _messageText; }
            set
            {
                _messageText = value;
                bool showMessage = false;
                if (!string.IsNullOrWhiteSpace(_messageText))
                {
                    showMessage = true;
                    _message.Text = _messageText;
                }
                _message.Visible = showMessage;
                _message.Update();
                this.TopMost = true;
            }
        }

        public int Maximum
        {
            get { return _progressBar.Properties.Maximum; }
            set { _progressBar.Properties.Maximum = value; }
        }
        public int Minimum
        {
            get { return _progressBar.Properties.Minimum; }
            set { _progressBar.Properties.Minimum = value; }
        }
        public int Step
        {
            get { return _progressBar.Properties.Step; }
            set
            {
                _progressBar.Properties.Step = value;
                this.TopMost = true;
            }
        }
        public int Value
        {
            get { return (int)_progressBar.EditValue; }
            set
            {
                _progressBar.EditValue = value;
                _progressBar.Update();
                this.TopMost = true;
            }
        }
        public bool ShowPercentage
        {
            get { return _progressBar.Properties.ShowTitle; }
            set { _progressBar.Properties.ShowTitle = value; }
        }

        /// <summary>
        /// Sets an absolute position. A blank message leaves the previous message showing rather
        /// than clearing it.
        /// </summary>
        public void UpdateProgress(int value, string progressMessage = null)
        {
            this.Value = value;
            if (!string.IsNullOrWhiteSpace(progressMessage))
            {
                this.Message = progressMessage;
            }
            this.TopMost = true;
        }
        /// <summary>
        /// Advances the bar by Step, which is 1 unless changed, so 40 of 100 becomes 41. A call
        /// with no arguments resolves to this overload.
        /// </summary>
        public void UpdateProgress(string progressMessage = null)
        {
            this.PerformStep();
            if (!string.IsNullOrWhiteSpace(progressMessage))
            {
                this.Message = progressMessage;
            }
            this.TopMost = true;
        }

        public void PerformStep()
        {
            this.TopMost = true;
            _progressBar.PerformStep();
            _progressBar.Update();
        }

        /// <summary>
        /// Fills the bar to Maximum before closing, so the last frame shows the bar complete.
        /// </summary>
        public void StopProgressBar()
        {
            this.Value = this.Maximum;
            this.Close();
        }

        /// <summary>
        /// With no owner, the form is centred on the screen or, by default, placed by
        /// CommonUiUtils.CenterToCursor. With an owner it requests CenterParent. Refresh then
        /// repaints the form and its children at once.
        /// </summary>
        public void Show(IWin32Window owner = null, bool showCenterScreen = false)
        {
            if (owner == null)
            {
                if (showCenterScreen)
                {
                    this.StartPosition = FormStartPosition.CenterScreen;
                }
                else
                {
                    CommonUiUtils.CenterToCursor(this);
                }
                base.Show();
            }
            else
            {
                this.StartPosition = FormStartPosition.CenterParent;
                base.Show(owner);
            }
            this.Refresh();
        }
        /// <summary>
        /// Wraps a raw window handle in a NativeWindow so that a native host window can serve as
        /// the IWin32Window owner.
        /// </summary>
        public void ShowAsModeless(IntPtr owner)
        {
            NativeWindow parent = new NativeWindow();
            parent.AssignHandle(owner);
            this.Show(parent, false);
        }

        private void OnProgressDialog_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer container, then lets Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The outer table rows, from top to bottom, are the info panel (header over description),
        /// the comment, the progress bar and the message. The constructor replaces or hides the
        /// ResXX: texts and resets the 11..99 range.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._lpInfo = new System.Windows.Forms.TableLayoutPanel();
            this._description = new DevExpress.XtraEditors.LabelControl();
            this._header = new DevExpress.XtraEditors.LabelControl();
            this._progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this._comment = new DevExpress.XtraEditors.LabelControl();
            this._message = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1.SuspendLayout();
            this._lpInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._progressBar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this._lpInfo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._progressBar, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this._comment, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this._message, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(484, 161);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // _lpInfo
            // 
            this._lpInfo.AutoSize = true;
            this._lpInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._lpInfo.BackColor = System.Drawing.SystemColors.Window;
            this._lpInfo.ColumnCount = 1;
            this._lpInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._lpInfo.Controls.Add(this._description, 0, 1);
            this._lpInfo.Controls.Add(this._header, 0, 0);
            this._lpInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lpInfo.ForeColor = System.Drawing.SystemColors.WindowText;
            this._lpInfo.Location = new System.Drawing.Point(0, 0);
            this._lpInfo.Margin = new System.Windows.Forms.Padding(0);
            this._lpInfo.Name = "_lpInfo";
            this._lpInfo.Padding = new System.Windows.Forms.Padding(10);
            this._lpInfo.RowCount = 2;
            this._lpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._lpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._lpInfo.Size = new System.Drawing.Size(484, 76);
            this._lpInfo.TabIndex = 2;
            // 
            // _description
            // 
            this._description.AllowHtmlString = true;
            this._description.Appearance.Options.UseTextOptions = true;
            this._description.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._description.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._description.Dock = System.Windows.Forms.DockStyle.Fill;
            this._description.Location = new System.Drawing.Point(10, 43);
            this._description.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this._description.Name = "_description";
            this._description.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this._description.Size = new System.Drawing.Size(464, 13);
            this._description.TabIndex = 3;
            this._description.Text = "ResXX:Description";
            // 
            // _header
            // 
            this._header.AllowHtmlString = true;
            this._header.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._header.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this._header.Appearance.Options.UseFont = true;
            this._header.Appearance.Options.UseForeColor = true;
            this._header.Appearance.Options.UseTextOptions = true;
            this._header.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._header.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._header.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._header.Dock = System.Windows.Forms.DockStyle.Fill;
            this._header.Location = new System.Drawing.Point(13, 10);
            this._header.Margin = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this._header.Name = "_header";
            this._header.Size = new System.Drawing.Size(451, 23);
            this._header.TabIndex = 2;
            this._header.Text = "ResXX:Header";
            // 
            // _progressBar
            // 
            this._progressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this._progressBar.EditValue = 55;
            this._progressBar.Location = new System.Drawing.Point(9, 109);
            this._progressBar.Margin = new System.Windows.Forms.Padding(9, 10, 9, 10);
            this._progressBar.Name = "_progressBar";
            this._progressBar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this._progressBar.Properties.Maximum = 99;
            this._progressBar.Properties.Minimum = 11;
            this._progressBar.Properties.ShowTitle = true;
            this._progressBar.Size = new System.Drawing.Size(466, 18);
            this._progressBar.TabIndex = 1;
            // 
            // _comment
            // 
            this._comment.AllowHtmlString = true;
            this._comment.Appearance.Options.UseTextOptions = true;
            this._comment.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._comment.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._comment.Dock = System.Windows.Forms.DockStyle.Fill;
            this._comment.Location = new System.Drawing.Point(10, 86);
            this._comment.Margin = new System.Windows.Forms.Padding(10, 10, 10, 0);
            this._comment.Name = "_comment";
            this._comment.Size = new System.Drawing.Size(464, 13);
            this._comment.TabIndex = 3;
            this._comment.Text = "ResXX:Comment";
            // 
            // _message
            // 
            this._message.AllowHtmlString = true;
            this._message.Appearance.Options.UseTextOptions = true;
            this._message.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._message.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._message.Dock = System.Windows.Forms.DockStyle.Fill;
            this._message.Location = new System.Drawing.Point(10, 137);
            this._message.Margin = new System.Windows.Forms.Padding(10, 0, 10, 10);
            this._message.Name = "_message";
            this._message.Size = new System.Drawing.Size(464, 14);
            this._message.TabIndex = 4;
            this._message.Text = "ResXX:Message";
            // 
            // ProgressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(484, 161);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressDialog";
            this.ShowInTaskbar = false;
            this.Text = "ResXX:ProgressDialog";
            this.TopMost = true;
            this.SizeChanged += new System.EventHandler(this.OnProgressDialog_SizeChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this._lpInfo.ResumeLayout(false);
            this._lpInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._progressBar.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
