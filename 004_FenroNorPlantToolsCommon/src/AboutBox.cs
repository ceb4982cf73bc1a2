using System;
using System.Windows.Forms;
using FenroNor.PlantToolResources;
using DevExpress.LookAndFeel;
using FenroNor.PlantToolResources.Resources;

namespace FenroNor.PlantToolsCommon
{
    public class AboutBox : XtraFormWithHelpButton
    {
        #region Member variables

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel _tlpMain;
        private DevExpress.XtraEditors.LabelControl _LblProductName;
        private DevExpress.XtraEditors.LabelControl _LblVersion;
        private DevExpress.XtraEditors.SimpleButton _btnOk;
        private DevExpress.XtraEditors.LabelControl _LblCopyright;
        private DevExpress.XtraEditors.LabelControl _LblExpirationDate;
        private DevExpress.XtraEditors.LabelControl _LblRentalPeriod;
        private DevExpress.XtraEditors.LabelControl _LblBorrowedPeriod;
        private DevExpress.XtraEditors.LabelControl _LblSupportedVersions;
        private DevExpress.XtraEditors.PictureEdit _pedLogoImage;
        private DevExpress.XtraEditors.LabelControl _lblSerialNumber;
        private DevExpress.XtraEditors.MemoEdit _medDescription;
        private static log4net.ILog Log => FenroNor.PlantToolLogger.LogHelper.Log();

        #endregion

        #region Construction

        /// <summary>
        /// Passes null for expiration date, rental period, borrow period and supported versions, so
        /// those four labels are hidden.
        /// </summary>
        public AboutBox(string title, string product, string version,
                        string serialNumber, string description)
            : this(title, product, version, serialNumber, description, null, null, null, null)
        { }

        /// <summary>
        /// AboutBox to view information about the PlantTool
        /// </summary>
        public AboutBox(string title, string product, string version,
                        string serialNumber, string description, string expirationDate,
                        string rentalPeriod)
            : this(title, product, version, serialNumber, description, expirationDate,
                   rentalPeriod, null, null)
        { }

        /// <summary>
        /// AboutBox to view information about the PlantTool
        /// </summary>
        public AboutBox(string title, string product, string version,
                        string serialNumber, string description, string expirationDate,
                        string rentalPeriod, string borrowPeriod, string supportedVersions = null)
        {
            // Must run first: the control fields stay null until the designer code creates them,
            // and every assignment below uses them.
            InitializeComponent();

            Text = title;

            // The logo is scaled once, to the picture edit's size at construction time (294x96
            // from the designer), before any resize; Zoom mode then fits it on later resizes.
            _pedLogoImage.Image = (System.Drawing.Image)ImageUtilities.ScaleImage(PlantToolsResources.welriria_Logo, _pedLogoImage.Width, _pedLogoImage.Height);
            _LblProductName.Text = product;
            // The resource string supplies the format and the version is passed as argument {0},
            // so a resource without a placeholder drops the version silently.
            _LblVersion.Text = string.Format(PlantToolsResources.Version, version);
            _LblCopyright.Text = PlantToolsResources.Copyright;
            // Rows 0 to 8 use AutoSize row styles, so a hidden label takes no height and the row
            // collapses. The 100 percent description row absorbs the freed space. The same pattern
            // follows for the other optional labels.
            if (!string.IsNullOrEmpty(serialNumber))
            {
                _lblSerialNumber.Text = serialNumber;
            }
            else
            {
                _lblSerialNumber.Visible = false;
            }

            if (!string.IsNullOrEmpty(expirationDate))
            {
                _LblExpirationDate.Text = expirationDate;
            }
            else
            {
                _LblExpirationDate.Visible = false;
            }

            if (!string.IsNullOrEmpty(rentalPeriod))
            {
                _LblRentalPeriod.Text = rentalPeriod;
            }
            else
            {
                _LblRentalPeriod.Visible = false;
            }

            if (!string.IsNullOrEmpty(borrowPeriod))
            {
                _LblBorrowedPeriod.Text = borrowPeriod;
            }
            else
            {
                _LblBorrowedPeriod.Visible = false;
            }

            if (!string.IsNullOrEmpty(supportedVersions))
            {
                _LblSupportedVersions.Text = supportedVersions;
            }
            else
            {
                _LblSupportedVersions.Visible = false;
            }

            // Set after the labels; the memo has both scroll bars, so long text scrolls instead of
            // growing the form.
            _medDescription.Text = description;
            // The designer gives this button DialogResult.Cancel and makes it the AcceptButton, so
            // both Enter and a click close the dialog with Cancel.
            _btnOk.Text = PlantToolsResources.OKBtn;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Takes the globally active skin name, falling back to SkinStyle.DevExpress when it is
        /// empty, and reapplies it to UserLookAndFeel.Default. This changes the shared default, not
        /// only this form, then repaints.
        /// </summary>
        private void SetCurrentSkin()
        {
            if (LookAndFeel != null)
            {
                string skinName = SkinStyle.DevExpress;
                string activeSkinName = UserLookAndFeel.Default.ActiveSkinName;

                if (!string.IsNullOrEmpty(activeSkinName))
                {
                    skinName = activeSkinName;
                }

                // Set skin defined in UserLookAndFeel
                UserLookAndFeel.Default.SetSkinStyle(skinName);

                Refresh();
            }
        }

        private void OnCurrentSkinChanged(object sender, SkinEventArgs e)
        {
            SetCurrentSkin();
        }

        #endregion

        #region Events handling

        /// <summary>
        /// Wired to Activated in InitializeComponent, so the skin is reapplied every time the
        /// dialog regains focus.
        /// </summary>
        private void AboutBox_Activated(object sender, EventArgs e)
        {
            SetCurrentSkin();
        }

        private void OnObjectRenumberingDlg_Activated(object sender, EventArgs e)
        {
            SetCurrentSkin();
        }

        #endregion

        #region Disposing / Tool generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether or not disposing is true, so the base form always releases its own
            // resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            _tlpMain = new System.Windows.Forms.TableLayoutPanel();
            _LblSupportedVersions = new DevExpress.XtraEditors.LabelControl();
            _LblRentalPeriod = new DevExpress.XtraEditors.LabelControl();
            _LblVersion = new DevExpress.XtraEditors.LabelControl();
            _btnOk = new DevExpress.XtraEditors.SimpleButton();
            _LblCopyright = new DevExpress.XtraEditors.LabelControl();
            _LblProductName = new DevExpress.XtraEditors.LabelControl();
            _LblExpirationDate = new DevExpress.XtraEditors.LabelControl();
            _lblSerialNumber = new DevExpress.XtraEditors.LabelControl();
            _LblBorrowedPeriod = new DevExpress.XtraEditors.LabelControl();
            _pedLogoImage = new DevExpress.XtraEditors.PictureEdit();
            _medDescription = new DevExpress.XtraEditors.MemoEdit();
            _tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_pedLogoImage.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_medDescription.Properties).BeginInit();
            SuspendLayout();
            // 
            // _tlpMain
            // 
            _tlpMain.AutoSize = true;
            _tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _tlpMain.BackColor = System.Drawing.Color.Transparent;
            _tlpMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            _tlpMain.ColumnCount = 1;
            _tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            _tlpMain.Controls.Add(_LblSupportedVersions, 0, 8);
            _tlpMain.Controls.Add(_LblRentalPeriod, 0, 6);
            _tlpMain.Controls.Add(_LblVersion, 0, 2);
            _tlpMain.Controls.Add(_btnOk, 0, 10);
            _tlpMain.Controls.Add(_LblCopyright, 0, 3);
            _tlpMain.Controls.Add(_LblProductName, 0, 1);
            _tlpMain.Controls.Add(_LblExpirationDate, 0, 5);
            _tlpMain.Controls.Add(_lblSerialNumber, 0, 4);
            _tlpMain.Controls.Add(_LblBorrowedPeriod, 0, 7);
            _tlpMain.Controls.Add(_pedLogoImage, 0, 0);
            _tlpMain.Controls.Add(_medDescription, 0, 9);
            _tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            _tlpMain.Location = new System.Drawing.Point(0, 0);
            _tlpMain.Margin = new System.Windows.Forms.Padding(0);
            _tlpMain.Name = "_tlpMain";
            _tlpMain.RowCount = 11;
            _tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            _tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            _tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            _tlpMain.Size = new System.Drawing.Size(314, 351);
            _tlpMain.TabIndex = 0;
            // 
            // _LblSupportedVersions
            // 
            _LblSupportedVersions.Appearance.Options.UseTextOptions = true;
            _LblSupportedVersions.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            _LblSupportedVersions.Dock = System.Windows.Forms.DockStyle.Fill;
            _LblSupportedVersions.Location = new System.Drawing.Point(15, 235);
            _LblSupportedVersions.Margin = new System.Windows.Forms.Padding(15, 0, 10, 3);
            _LblSupportedVersions.Name = "_LblSupportedVersions";
            _LblSupportedVersions.Size = new System.Drawing.Size(289, 13);
            _LblSupportedVersions.TabIndex = 31;
            _LblSupportedVersions.Text = "ResXX:Supported versions:";
            // 
            // _LblRentalPeriod
            // 
            _LblRentalPeriod.Appearance.BackColor = System.Drawing.Color.Transparent;
            _LblRentalPeriod.Appearance.Options.UseBackColor = true;
            _LblRentalPeriod.Appearance.Options.UseTextOptions = true;
            _LblRentalPeriod.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            _LblRentalPeriod.Dock = System.Windows.Forms.DockStyle.Fill;
            _LblRentalPeriod.Location = new System.Drawing.Point(15, 203);
            _LblRentalPeriod.Margin = new System.Windows.Forms.Padding(15, 0, 10, 3);
            _LblRentalPeriod.Name = "_LblRentalPeriod";
            _LblRentalPeriod.Size = new System.Drawing.Size(289, 13);
            _LblRentalPeriod.TabIndex = 26;
            _LblRentalPeriod.Text = "ResXX:Rental period";
            // 
            // _LblVersion
            // 
            _LblVersion.Appearance.BackColor = System.Drawing.Color.Transparent;
            _LblVersion.Appearance.Options.UseBackColor = true;
            _LblVersion.Appearance.Options.UseTextOptions = true;
            _LblVersion.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            _LblVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            _LblVersion.Location = new System.Drawing.Point(15, 132);
            _LblVersion.Margin = new System.Windows.Forms.Padding(15, 0, 10, 3);
            _LblVersion.Name = "_LblVersion";
            _LblVersion.Size = new System.Drawing.Size(289, 13);
            _LblVersion.TabIndex = 0;
            _LblVersion.Text = "ResXX:Version";
            // 
            // _btnOk
            // 
            _btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            _btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            _btnOk.Location = new System.Drawing.Point(229, 328);
            _btnOk.Margin = new System.Windows.Forms.Padding(10, 10, 10, 0);
            _btnOk.MinimumSize = new System.Drawing.Size(0, 23);
            _btnOk.Name = "_btnOk";
            _btnOk.Size = new System.Drawing.Size(75, 23);
            _btnOk.TabIndex = 0;
            _btnOk.Text = "ResXX:&OK";
            // 
            // _LblCopyright
            // 
            _LblCopyright.Appearance.BackColor = System.Drawing.Color.Transparent;
            _LblCopyright.Appearance.Options.UseBackColor = true;
            _LblCopyright.Appearance.Options.UseTextOptions = true;
            _LblCopyright.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            _LblCopyright.Dock = System.Windows.Forms.DockStyle.Fill;
            _LblCopyright.Location = new System.Drawing.Point(15, 148);
            _LblCopyright.Margin = new System.Windows.Forms.Padding(15, 0, 10, 10);
            _LblCopyright.MaximumSize = new System.Drawing.Size(0, 17);
            _LblCopyright.Name = "_LblCopyright";
            _LblCopyright.Size = new System.Drawing.Size(289, 13);
            _LblCopyright.TabIndex = 21;
            _LblCopyright.Text = "ResXX:Copyright";
            // 
            // _LblProductName
            // 
            _LblProductName.Appearance.BackColor = System.Drawing.Color.Transparent;
            _LblProductName.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            _LblProductName.Appearance.Options.UseBackColor = true;
            _LblProductName.Appearance.Options.UseFont = true;
            _LblProductName.Appearance.Options.UseTextOptions = true;
            _LblProductName.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            _LblProductName.Dock = System.Windows.Forms.DockStyle.Fill;
            _LblProductName.Location = new System.Drawing.Point(10, 116);
            _LblProductName.Margin = new System.Windows.Forms.Padding(10, 0, 10, 3);
            _LblProductName.Name = "_LblProductName";
            _LblProductName.Size = new System.Drawing.Size(294, 13);
            _LblProductName.TabIndex = 19;
            _LblProductName.Text = "ResXX:Product Name";
            // 
            // _LblExpirationDate
            // 
            _LblExpirationDate.Appearance.BackColor = System.Drawing.Color.Transparent;
            _LblExpirationDate.Appearance.Options.UseBackColor = true;
            _LblExpirationDate.Appearance.Options.UseTextOptions = true;
            _LblExpirationDate.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            _LblExpirationDate.Dock = System.Windows.Forms.DockStyle.Fill;
            _LblExpirationDate.Location = new System.Drawing.Point(15, 187);
            _LblExpirationDate.Margin = new System.Windows.Forms.Padding(15, 0, 10, 3);
            _LblExpirationDate.Name = "_LblExpirationDate";
            _LblExpirationDate.Size = new System.Drawing.Size(289, 13);
            _LblExpirationDate.TabIndex = 25;
            _LblExpirationDate.Text = "ResXX:Expiration Date";
            // 
            // _lblSerialNumber
            // 
            _lblSerialNumber.AutoEllipsis = true;
            _lblSerialNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            _lblSerialNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            _lblSerialNumber.Location = new System.Drawing.Point(10, 171);
            _lblSerialNumber.Margin = new System.Windows.Forms.Padding(10, 0, 10, 3);
            _lblSerialNumber.Name = "_lblSerialNumber";
            _lblSerialNumber.Size = new System.Drawing.Size(294, 13);
            _lblSerialNumber.TabIndex = 29;
            _lblSerialNumber.Text = "ResXX:Serial number";
            // 
            // _LblBorrowedPeriod
            // 
            _LblBorrowedPeriod.Appearance.Options.UseTextOptions = true;
            _LblBorrowedPeriod.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            _LblBorrowedPeriod.Dock = System.Windows.Forms.DockStyle.Fill;
            _LblBorrowedPeriod.Location = new System.Drawing.Point(15, 219);
            _LblBorrowedPeriod.Margin = new System.Windows.Forms.Padding(15, 0, 10, 3);
            _LblBorrowedPeriod.Name = "_LblBorrowedPeriod";
            _LblBorrowedPeriod.Size = new System.Drawing.Size(289, 13);
            _LblBorrowedPeriod.TabIndex = 30;
            _LblBorrowedPeriod.Text = "ResXX:Borrowed period:";
            // 
            // _pedLogoImage
            // 
            _pedLogoImage.Dock = System.Windows.Forms.DockStyle.Fill;
            _pedLogoImage.Location = new System.Drawing.Point(10, 10);
            _pedLogoImage.Margin = new System.Windows.Forms.Padding(10);
            _pedLogoImage.Name = "_pedLogoImage";
            _pedLogoImage.Properties.AllowFocused = false;
            _pedLogoImage.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            _pedLogoImage.Properties.Appearance.Options.UseBackColor = true;
            _pedLogoImage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            _pedLogoImage.Properties.ShowEditMenuItem = DevExpress.Utils.DefaultBoolean.False;
            _pedLogoImage.Properties.ShowMenu = false;
            _pedLogoImage.Properties.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.False;
            _pedLogoImage.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            _pedLogoImage.Size = new System.Drawing.Size(294, 96);
            _pedLogoImage.TabIndex = 32;
            // 
            // _medDescription
            // 
            _medDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            _medDescription.EditValue = "ResXX:Description";
            _medDescription.Location = new System.Drawing.Point(10, 261);
            _medDescription.Margin = new System.Windows.Forms.Padding(10, 10, 10, 0);
            _medDescription.Name = "_medDescription";
            _medDescription.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            _medDescription.Size = new System.Drawing.Size(294, 57);
            _medDescription.TabIndex = 33;
            // 
            // AboutBox
            // 
            AcceptButton = _btnOk;
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new System.Drawing.Size(314, 361);
            Controls.Add(_tlpMain);
            DoubleBuffered = true;
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            IconOptions.ShowIcon = false;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(324, 393);
            HelpButton = true;
            Name = "AboutBox";
            Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "ResXX:AboutBox";
            TopMost = true;
            Activated += AboutBox_Activated;
            _tlpMain.ResumeLayout(false);
            _tlpMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_pedLogoImage.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_medDescription.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
