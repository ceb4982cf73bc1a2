using System.ComponentModel;

namespace FenroNor.PlantToolsCommon
{
    partial class GenericDialogForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            _lbcContent = new DevExpress.XtraEditors.LabelControl();
            _pnlButtons = new DevExpress.XtraEditors.PanelControl();
            tlpBottom = new System.Windows.Forms.TableLayoutPanel();
            _lbShowHideDetails = new DevExpress.XtraEditors.LabelControl();
            _ceVerify = new DevExpress.XtraEditors.CheckEdit();
            lpSkipReminder = new System.Windows.Forms.TableLayoutPanel();
            _lbcSkipReminder = new DevExpress.XtraEditors.LabelControl();
            _lueSkipReminder = new DevExpress.XtraEditors.LookUpEdit();
            tlpButtons = new System.Windows.Forms.TableLayoutPanel();
            _btnButton3 = new DevExpress.XtraEditors.SimpleButton();
            _btnButton1 = new DevExpress.XtraEditors.SimpleButton();
            _btnButton2 = new DevExpress.XtraEditors.SimpleButton();
            _pnlTextButtonsDivider = new DevExpress.XtraEditors.PanelControl();
            _peFooter = new DevExpress.XtraEditors.PictureEdit();
            _peMain = new DevExpress.XtraEditors.PictureEdit();
            _pnlFooter = new DevExpress.XtraEditors.PanelControl();
            tlpFooter = new System.Windows.Forms.TableLayoutPanel();
            _lbcFooter = new DevExpress.XtraEditors.LabelControl();
            panel5 = new DevExpress.XtraEditors.PanelControl();
            _pnlButtonsFooterDivider = new DevExpress.XtraEditors.PanelControl();
            _pnlTaskButtons = new DevExpress.XtraEditors.PanelControl();
            _meExpandedExceptionInfo = new DevExpress.XtraEditors.MemoEdit();
            _lbcExpandedInfo = new DevExpress.XtraEditors.LabelControl();
            _pnlRadioButtons = new DevExpress.XtraEditors.PanelControl();
            tlpInfo = new System.Windows.Forms.TableLayoutPanel();
            _lbMainInstruction = new DevExpress.XtraEditors.LabelControl();
            _pnlExpandedInfoDivider = new DevExpress.XtraEditors.PanelControl();
            _spcExpandedInfoDivider = new DevExpress.XtraEditors.SeparatorControl();
            tlpMain = new System.Windows.Forms.TableLayoutPanel();
            ((ISupportInitialize)_pnlButtons).BeginInit();
            _pnlButtons.SuspendLayout();
            tlpBottom.SuspendLayout();
            _ceVerify.Properties.BeginInit();
            lpSkipReminder.SuspendLayout();
            _lueSkipReminder.Properties.BeginInit();
            tlpButtons.SuspendLayout();
            ((ISupportInitialize)_pnlTextButtonsDivider).BeginInit();
            _peFooter.Properties.BeginInit();
            _peMain.Properties.BeginInit();
            ((ISupportInitialize)_pnlFooter).BeginInit();
            _pnlFooter.SuspendLayout();
            tlpFooter.SuspendLayout();
            ((ISupportInitialize)panel5).BeginInit();
            ((ISupportInitialize)_pnlButtonsFooterDivider).BeginInit();
            ((ISupportInitialize)_pnlTaskButtons).BeginInit();
            _meExpandedExceptionInfo.Properties.BeginInit();
            ((ISupportInitialize)_pnlRadioButtons).BeginInit();
            tlpInfo.SuspendLayout();
            ((ISupportInitialize)_pnlExpandedInfoDivider).BeginInit();
            _pnlExpandedInfoDivider.SuspendLayout();
            ((ISupportInitialize)_spcExpandedInfoDivider).BeginInit();
            tlpMain.SuspendLayout();
            SuspendLayout();
            // 
            // _lbcContent
            // 
            _lbcContent.AllowHtmlString = true;
            _lbcContent.Appearance.Options.UseTextOptions = true;
            _lbcContent.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            _lbcContent.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            _lbcContent.Dock = System.Windows.Forms.DockStyle.Fill;
            _lbcContent.Location = new System.Drawing.Point(74, 36);
            _lbcContent.LookAndFeel.SkinName = "DevExpress Style";
            _lbcContent.LookAndFeel.UseDefaultLookAndFeel = false;
            _lbcContent.Margin = new System.Windows.Forms.Padding(0);
            _lbcContent.Name = "_lbcContent";
            _lbcContent.Padding = new System.Windows.Forms.Padding(_margin, _margin, _margin, 0);
            _lbcContent.Size = new System.Drawing.Size(682, 23);
            _lbcContent.TabIndex = 0;
            _lbcContent.Text = "_lbcContent";
            _lbcContent.UseMnemonic = false;
            _lbcContent.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.OnHyperlinkClick);
            // 
            // _pnlButtons
            // 
            _pnlButtons.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            _pnlButtons.Appearance.Options.UseBackColor = true;
            _pnlButtons.AutoSize = true;
            _pnlButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _pnlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _pnlButtons.Controls.Add(tlpBottom);
            _pnlButtons.Controls.Add(_pnlTextButtonsDivider);
            _pnlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            _pnlButtons.Location = new System.Drawing.Point(0, 446);
            _pnlButtons.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            _pnlButtons.LookAndFeel.UseDefaultLookAndFeel = false;
            _pnlButtons.Margin = new System.Windows.Forms.Padding(0);
            _pnlButtons.Name = "_pnlButtons";
            _pnlButtons.Size = new System.Drawing.Size(756, 93);
            _pnlButtons.TabIndex = 0;
            // 
            // tlpBottom
            // 
            tlpBottom.AutoSize = true;
            tlpBottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlpBottom.ColumnCount = 3;
            tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpBottom.Controls.Add(_lbShowHideDetails, 0, 0);
            tlpBottom.Controls.Add(_ceVerify, 0, 1);
            tlpBottom.Controls.Add(lpSkipReminder, 0, 2);
            tlpBottom.Controls.Add(tlpButtons, 2, 0);
            tlpBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpBottom.Location = new System.Drawing.Point(0, 1);
            tlpBottom.Name = "tlpBottom";
            tlpBottom.RowCount = 3;
            tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpBottom.Size = new System.Drawing.Size(756, 92);
            // Mono sizes auto rows without row-spanning controls, which would fold tlpButtons to 0; 33 = button + margins.
            tlpBottom.MinimumSize = new System.Drawing.Size(0, 33);
            tlpBottom.TabIndex = 5;
            // 
            // _lbShowHideDetails
            // 
            _lbShowHideDetails.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            _lbShowHideDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            _lbShowHideDetails.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            _lbShowHideDetails.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            _lbShowHideDetails.ImageOptions.ImageIndex = 3;
            _lbShowHideDetails.Location = new System.Drawing.Point(6, 0);
            _lbShowHideDetails.Margin = new System.Windows.Forms.Padding(6, 0, _margin, 0);
            _lbShowHideDetails.MinimumSize = new System.Drawing.Size(0, 31);
            _lbShowHideDetails.Name = "_lbShowHideDetails";
            _lbShowHideDetails.Size = new System.Drawing.Size(60, 31);
            _lbShowHideDetails.TabIndex = 0;
            _lbShowHideDetails.Text = "Show details";
            _lbShowHideDetails.MouseDown += OnDetails_MouseDown;
            _lbShowHideDetails.MouseEnter += OnDetails_MouseEnter;
            _lbShowHideDetails.MouseLeave += OnDetails_MouseLeave;
            _lbShowHideDetails.MouseUp += OnDetails_MouseUp;
            // 
            // _ceVerify
            // 
            tlpBottom.SetColumnSpan(_ceVerify, 2);
            _ceVerify.Dock = System.Windows.Forms.DockStyle.Fill;
            _ceVerify.Location = new System.Drawing.Point(_margin, 34);
            _ceVerify.Margin = new System.Windows.Forms.Padding(_margin, 3, _margin, 3);
            _ceVerify.MinimumSize = new System.Drawing.Size(0, 23);
            _ceVerify.Name = "_ceVerify";
            _ceVerify.Properties.AllowFocused = false;
            _ceVerify.Properties.Appearance.Options.UseTextOptions = true;
            _ceVerify.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            _ceVerify.Properties.Caption = "Don\'t ask me this again";
            _ceVerify.Size = new System.Drawing.Size(481, 23);
            _ceVerify.TabIndex = 3;
            _ceVerify.Visible = false;
            // 
            // lpSkipReminder
            // 
            lpSkipReminder.AutoSize = true;
            lpSkipReminder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            lpSkipReminder.ColumnCount = 3;
            tlpBottom.SetColumnSpan(lpSkipReminder, 2);
            lpSkipReminder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            lpSkipReminder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            lpSkipReminder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            lpSkipReminder.Controls.Add(_lbcSkipReminder, 0, 0);
            lpSkipReminder.Controls.Add(_lueSkipReminder, 1, 0);
            lpSkipReminder.Dock = System.Windows.Forms.DockStyle.Fill;
            lpSkipReminder.Location = new System.Drawing.Point(_margin, 63);
            lpSkipReminder.Margin = new System.Windows.Forms.Padding(_margin, 3, _margin, 3);
            lpSkipReminder.Name = "lpSkipReminder";
            lpSkipReminder.RowCount = 1;
            lpSkipReminder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            lpSkipReminder.Size = new System.Drawing.Size(481, 26);
            lpSkipReminder.TabIndex = 5;
            // 
            // _lbcSkipReminder
            // 
            _lbcSkipReminder.AllowHtmlString = true;
            _lbcSkipReminder.Appearance.Options.UseTextOptions = true;
            _lbcSkipReminder.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            _lbcSkipReminder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            _lbcSkipReminder.Dock = System.Windows.Forms.DockStyle.Fill;
            _lbcSkipReminder.Location = new System.Drawing.Point(0, 0);
            _lbcSkipReminder.LookAndFeel.SkinName = "DevExpress Style";
            _lbcSkipReminder.LookAndFeel.UseDefaultLookAndFeel = false;
            _lbcSkipReminder.Margin = new System.Windows.Forms.Padding(0);
            _lbcSkipReminder.MinimumSize = new System.Drawing.Size(0, 23);
            _lbcSkipReminder.Name = "_lbcSkipReminder";
            _lbcSkipReminder.Size = new System.Drawing.Size(28, 26);
            _lbcSkipReminder.TabIndex = 0;
            _lbcSkipReminder.Text = "label1";
            _lbcSkipReminder.UseMnemonic = false;
            _lbcSkipReminder.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.OnHyperlinkClick);
            // 
            // _lueSkipReminder
            // 
            _lueSkipReminder.Dock = System.Windows.Forms.DockStyle.Fill;
            _lueSkipReminder.Location = new System.Drawing.Point(33, 3);
            _lueSkipReminder.Margin = new System.Windows.Forms.Padding(5, 3, 0, 3);
            _lueSkipReminder.Name = "_lueSkipReminder";
            _lueSkipReminder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            _lueSkipReminder.Properties.DropDownRows = 6;
            _lueSkipReminder.Properties.LookAndFeel.SkinName = "DevExpress Style";
            _lueSkipReminder.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            _lueSkipReminder.Properties.PopupWidthMode = DevExpress.XtraEditors.PopupWidthMode.ContentWidth;
            _lueSkipReminder.Properties.UseDropDownRowsAsMaxCount = true;
            _lueSkipReminder.Properties.Popup += OnSkipReminder_Properties_Popup;
            _lueSkipReminder.Size = new System.Drawing.Size(100, 20);
            _lueSkipReminder.TabIndex = 1;
            // 
            // tlpButtons
            // 
            tlpButtons.AutoSize = true;
            tlpButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlpButtons.ColumnCount = 3;
            tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpButtons.Controls.Add(_btnButton3, 0, 0);
            tlpButtons.Controls.Add(_btnButton1, 2, 0);
            tlpButtons.Controls.Add(_btnButton2, 1, 0);
            tlpButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpButtons.Location = new System.Drawing.Point(501, 0);
            tlpButtons.Margin = new System.Windows.Forms.Padding(0);
            tlpButtons.Name = "tlpButtons";
            tlpButtons.RowCount = 2;
            tlpBottom.SetRowSpan(tlpButtons, 3);
            tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpButtons.Size = new System.Drawing.Size(255, 92);
            tlpButtons.TabIndex = 6;
            // 
            // _btnButton3
            // 
            _btnButton3.AutoSize = false;
            _btnButton3.Dock = System.Windows.Forms.DockStyle.Fill;
            _btnButton3.Location = new System.Drawing.Point(0, 5);
            _btnButton3.Margin = new System.Windows.Forms.Padding(0, 5, _margin, 3);
            _btnButton3.MinimumSize = new System.Drawing.Size(75, 23);
            _btnButton3.Name = "_btnButton3";
            _btnButton3.Size = new System.Drawing.Size(75, 23);
            _btnButton3.TabIndex = 0;
            _btnButton3.Text = "button3";
            // 
            // _btnButton1
            // 
            _btnButton1.AutoSize = false;
            _btnButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            _btnButton1.Location = new System.Drawing.Point(170, 5);
            _btnButton1.Margin = new System.Windows.Forms.Padding(0, 5, _margin, 3);
            _btnButton1.MinimumSize = new System.Drawing.Size(75, 23);
            _btnButton1.Name = "_btnButton1";
            _btnButton1.Size = new System.Drawing.Size(75, 23);
            _btnButton1.TabIndex = 2;
            _btnButton1.Text = "button1";
            // 
            // _btnButton2
            // 
            _btnButton2.AutoSize = false;
            _btnButton2.Dock = System.Windows.Forms.DockStyle.Fill;
            _btnButton2.Location = new System.Drawing.Point(85, 5);
            _btnButton2.Margin = new System.Windows.Forms.Padding(0, 5, _margin, 3);
            _btnButton2.MinimumSize = new System.Drawing.Size(75, 23);
            _btnButton2.Name = "_btnButton2";
            _btnButton2.Size = new System.Drawing.Size(75, 23);
            _btnButton2.TabIndex = 1;
            _btnButton2.Text = "button2";
            // 
            // _pnlTextButtonsDivider
            // 
            _pnlTextButtonsDivider.Appearance.BackColor = System.Drawing.Color.Gainsboro;
            _pnlTextButtonsDivider.Appearance.Options.UseBackColor = true;
            _pnlTextButtonsDivider.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _pnlTextButtonsDivider.Dock = System.Windows.Forms.DockStyle.Top;
            _pnlTextButtonsDivider.Location = new System.Drawing.Point(0, 0);
            _pnlTextButtonsDivider.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            _pnlTextButtonsDivider.LookAndFeel.UseDefaultLookAndFeel = false;
            _pnlTextButtonsDivider.Name = "_pnlTextButtonsDivider";
            _pnlTextButtonsDivider.Size = new System.Drawing.Size(756, 1);
            _pnlTextButtonsDivider.TabIndex = 0;
            // 
            // _peFooter
            // 
            _peFooter.Location = new System.Drawing.Point(_margin, 3);
            _peFooter.Margin = new System.Windows.Forms.Padding(_margin, 3, 3, 3);
            _peFooter.Name = "_peFooter";
            _peFooter.Properties.AllowFocused = false;
            _peFooter.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            _peFooter.Properties.Appearance.Options.UseBackColor = true;
            _peFooter.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _peFooter.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            _peFooter.Properties.ShowEditMenuItem = DevExpress.Utils.DefaultBoolean.False;
            _peFooter.Properties.ShowMenu = false;
            _peFooter.Properties.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.False;
            _peFooter.Size = new System.Drawing.Size(16, 16);
            _peFooter.TabIndex = 4;
            // 
            // _peMain
            // 
            _peMain.Location = new System.Drawing.Point(_margin, _margin);
            _peMain.Margin = new System.Windows.Forms.Padding(_margin, _margin, 0, _margin);
            _peMain.Name = "_peMain";
            _peMain.Properties.AllowFocused = false;
            _peMain.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            _peMain.Properties.Appearance.Options.UseBackColor = true;
            _peMain.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _peMain.Properties.ShowEditMenuItem = DevExpress.Utils.DefaultBoolean.False;
            _peMain.Properties.ShowMenu = false;
            _peMain.Properties.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.False;
            tlpInfo.SetRowSpan(_peMain, 3);
            _peMain.Size = new System.Drawing.Size(64, 64);
            _peMain.TabIndex = 3;
            // 
            // _pnlFooter
            // 
            _pnlFooter.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
            _pnlFooter.Appearance.Options.UseBackColor = true;
            _pnlFooter.AutoSize = true;
            _pnlFooter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _pnlFooter.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _pnlFooter.Controls.Add(tlpFooter);
            _pnlFooter.Controls.Add(panel5);
            _pnlFooter.Controls.Add(_pnlButtonsFooterDivider);
            _pnlFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            _pnlFooter.Location = new System.Drawing.Point(0, 539);
            _pnlFooter.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            _pnlFooter.LookAndFeel.UseDefaultLookAndFeel = false;
            _pnlFooter.Margin = new System.Windows.Forms.Padding(0);
            _pnlFooter.Name = "_pnlFooter";
            _pnlFooter.Size = new System.Drawing.Size(756, 111);
            _pnlFooter.TabIndex = 2;
            // 
            // tlpFooter
            // 
            tlpFooter.AutoSize = true;
            tlpFooter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlpFooter.ColumnCount = 2;
            tlpFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpFooter.Controls.Add(_lbcFooter, 1, 0);
            tlpFooter.Controls.Add(_peFooter, 0, 0);
            tlpFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpFooter.Location = new System.Drawing.Point(0, 2);
            tlpFooter.Name = "tlpFooter";
            tlpFooter.RowCount = 1;
            tlpFooter.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpFooter.Size = new System.Drawing.Size(756, 109);
            tlpFooter.TabIndex = 5;
            // 
            // _lbcFooter
            // 
            _lbcFooter.AllowHtmlString = true;
            _lbcFooter.Appearance.Options.UseTextOptions = true;
            _lbcFooter.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            _lbcFooter.Location = new System.Drawing.Point(34, 3);
            _lbcFooter.LookAndFeel.SkinName = "DevExpress Style";
            _lbcFooter.LookAndFeel.UseDefaultLookAndFeel = false;
            _lbcFooter.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            _lbcFooter.Name = "_lbcFooter";
            _lbcFooter.Size = new System.Drawing.Size(51, 13);
            _lbcFooter.TabIndex = 4;
            _lbcFooter.Text = "_lbcFooter";
            _lbcFooter.UseMnemonic = false;
            _lbcFooter.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.OnHyperlinkClick);
            // 
            // panel5
            // 
            panel5.Appearance.BackColor = System.Drawing.Color.White;
            panel5.Appearance.Options.UseBackColor = true;
            panel5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panel5.Dock = System.Windows.Forms.DockStyle.Top;
            panel5.Location = new System.Drawing.Point(0, 1);
            panel5.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            panel5.LookAndFeel.UseDefaultLookAndFeel = false;
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(756, 1);
            panel5.TabIndex = 2;
            // 
            // _pnlButtonsFooterDivider
            // 
            _pnlButtonsFooterDivider.Appearance.BackColor = System.Drawing.Color.Gainsboro;
            _pnlButtonsFooterDivider.Appearance.Options.UseBackColor = true;
            _pnlButtonsFooterDivider.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _pnlButtonsFooterDivider.Dock = System.Windows.Forms.DockStyle.Top;
            _pnlButtonsFooterDivider.Location = new System.Drawing.Point(0, 0);
            _pnlButtonsFooterDivider.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            _pnlButtonsFooterDivider.LookAndFeel.UseDefaultLookAndFeel = false;
            _pnlButtonsFooterDivider.Name = "_pnlButtonsFooterDivider";
            _pnlButtonsFooterDivider.Size = new System.Drawing.Size(756, 1);
            _pnlButtonsFooterDivider.TabIndex = 1;
            // 
            // _pnlTaskButtons
            // 
            _pnlTaskButtons.Appearance.BackColor = System.Drawing.Color.White;
            _pnlTaskButtons.Appearance.Options.UseBackColor = true;
            _pnlTaskButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _pnlTaskButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            _pnlTaskButtons.Location = new System.Drawing.Point(0, 347);
            _pnlTaskButtons.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            _pnlTaskButtons.LookAndFeel.UseDefaultLookAndFeel = false;
            _pnlTaskButtons.Margin = new System.Windows.Forms.Padding(0);
            _pnlTaskButtons.Name = "_pnlTaskButtons";
            _pnlTaskButtons.Padding = new System.Windows.Forms.Padding(_margin, 0, _margin, 0);
            _pnlTaskButtons.Size = new System.Drawing.Size(756, 99);
            _pnlTaskButtons.TabIndex = 4;
            // 
            // _meExpandedExceptionInfo
            // 
            _meExpandedExceptionInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            _meExpandedExceptionInfo.Location = new System.Drawing.Point(84, 110);
            _meExpandedExceptionInfo.Margin = new System.Windows.Forms.Padding(_margin, _margin, _margin, 3);
            _meExpandedExceptionInfo.Name = "_meExpandedExceptionInfo";
            _meExpandedExceptionInfo.Properties.Appearance.BackColor = System.Drawing.Color.White;
            _meExpandedExceptionInfo.Properties.Appearance.Options.UseBackColor = true;
            _meExpandedExceptionInfo.Properties.ReadOnly = true;
            _meExpandedExceptionInfo.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            _meExpandedExceptionInfo.Size = new System.Drawing.Size(662, 120);
            _meExpandedExceptionInfo.TabIndex = 1;
            _meExpandedExceptionInfo.Visible = false;
            // 
            // _lbcExpandedInfo
            // 
            _lbcExpandedInfo.AllowHtmlString = true;
            _lbcExpandedInfo.Appearance.Options.UseTextOptions = true;
            _lbcExpandedInfo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            _lbcExpandedInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            _lbcExpandedInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            _lbcExpandedInfo.Location = new System.Drawing.Point(84, 84);
            _lbcExpandedInfo.LookAndFeel.SkinName = "DevExpress Style";
            _lbcExpandedInfo.LookAndFeel.UseDefaultLookAndFeel = false;
            _lbcExpandedInfo.Margin = new System.Windows.Forms.Padding(_margin, 0, _margin, 3);
            _lbcExpandedInfo.Name = "_lbcExpandedInfo";
            _lbcExpandedInfo.Size = new System.Drawing.Size(662, 13);
            _lbcExpandedInfo.TabIndex = 0;
            _lbcExpandedInfo.Text = "_lbcExpandedInfo";
            _lbcExpandedInfo.UseMnemonic = false;
            _lbcExpandedInfo.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.OnHyperlinkClick);
            // 
            // _pnlRadioButtons
            // 
            _pnlRadioButtons.Appearance.BackColor = System.Drawing.Color.White;
            _pnlRadioButtons.Appearance.Options.UseBackColor = true;
            _pnlRadioButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _pnlRadioButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            _pnlRadioButtons.Location = new System.Drawing.Point(0, 246);
            _pnlRadioButtons.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            _pnlRadioButtons.LookAndFeel.UseDefaultLookAndFeel = false;
            _pnlRadioButtons.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            _pnlRadioButtons.Name = "_pnlRadioButtons";
            _pnlRadioButtons.Padding = new System.Windows.Forms.Padding(_margin, 0, _margin, 0);
            _pnlRadioButtons.Size = new System.Drawing.Size(756, 101);
            _pnlRadioButtons.TabIndex = 3;
            // 
            // tlpInfo
            // 
            tlpInfo.AutoSize = true;
            tlpInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlpInfo.ColumnCount = 2;
            tlpInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tlpInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpInfo.Controls.Add(_peMain, 0, 0);
            tlpInfo.Controls.Add(_lbMainInstruction, 1, 0);
            tlpInfo.Controls.Add(_lbcContent, 1, 1);
            tlpInfo.Controls.Add(_pnlExpandedInfoDivider, 1, 2);
            tlpInfo.Controls.Add(_lbcExpandedInfo, 1, 3);
            tlpInfo.Controls.Add(_meExpandedExceptionInfo, 1, 4);
            tlpInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpInfo.Location = new System.Drawing.Point(0, 0);
            tlpInfo.Margin = new System.Windows.Forms.Padding(0, 0, 0, _margin);
            tlpInfo.Name = "tlpInfo";
            tlpInfo.RowCount = 5;
            tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpInfo.Size = new System.Drawing.Size(756, 233);
            tlpInfo.TabIndex = 12;
            // 
            // _lbMainInstruction
            // 
            _lbMainInstruction.AllowHtmlString = true;
            _lbMainInstruction.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _lbMainInstruction.Appearance.ForeColor = System.Drawing.Color.DarkBlue;
            _lbMainInstruction.Appearance.Options.UseFont = true;
            _lbMainInstruction.Appearance.Options.UseForeColor = true;
            _lbMainInstruction.Appearance.Options.UseTextOptions = true;
            _lbMainInstruction.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            _lbMainInstruction.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            _lbMainInstruction.Dock = System.Windows.Forms.DockStyle.Fill;
            _lbMainInstruction.Location = new System.Drawing.Point(84, _margin);
            _lbMainInstruction.LookAndFeel.SkinName = "DevExpress Style";
            _lbMainInstruction.LookAndFeel.UseDefaultLookAndFeel = false;
            _lbMainInstruction.Margin = new System.Windows.Forms.Padding(_margin, _margin, _margin, 3);
            _lbMainInstruction.Name = "_lbMainInstruction";
            _lbMainInstruction.Size = new System.Drawing.Size(662, 23);
            _lbMainInstruction.TabIndex = 2;
            _lbMainInstruction.Text = "lbMainInstruction";
            _lbMainInstruction.UseMnemonic = false;
            _lbMainInstruction.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.OnHyperlinkClick);
            // 
            // _pnlExpandedInfoDivider
            // 
            _pnlExpandedInfoDivider.Appearance.BackColor = System.Drawing.Color.White;
            _pnlExpandedInfoDivider.Appearance.Options.UseBackColor = true;
            _pnlExpandedInfoDivider.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _pnlExpandedInfoDivider.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _pnlExpandedInfoDivider.Controls.Add(_spcExpandedInfoDivider);
            _pnlExpandedInfoDivider.Dock = System.Windows.Forms.DockStyle.Fill;
            _pnlExpandedInfoDivider.Location = new System.Drawing.Point(84, 64);
            _pnlExpandedInfoDivider.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            _pnlExpandedInfoDivider.LookAndFeel.UseDefaultLookAndFeel = false;
            _pnlExpandedInfoDivider.Margin = new System.Windows.Forms.Padding(_margin, 5, _margin, 0);
            _pnlExpandedInfoDivider.Name = "_pnlExpandedInfoDivider";
            _pnlExpandedInfoDivider.Padding = new System.Windows.Forms.Padding(0, _margin, 0, 0);
            _pnlExpandedInfoDivider.Size = new System.Drawing.Size(662, 20);
            _pnlExpandedInfoDivider.TabIndex = 0;
            _pnlExpandedInfoDivider.Visible = false;
            // 
            // _spcExpandedInfoDivider
            // 
            _spcExpandedInfoDivider.BackColor = System.Drawing.SystemColors.ActiveBorder;
            _spcExpandedInfoDivider.Dock = System.Windows.Forms.DockStyle.Fill;
            _spcExpandedInfoDivider.LineAlignment = DevExpress.XtraEditors.Alignment.Center;
            _spcExpandedInfoDivider.LineThickness = 1;
            _spcExpandedInfoDivider.Location = new System.Drawing.Point(0, _margin);
            _spcExpandedInfoDivider.Margin = new System.Windows.Forms.Padding(_margin, 5, _margin, 3);
            _spcExpandedInfoDivider.MaximumSize = new System.Drawing.Size(0, 2);
            _spcExpandedInfoDivider.Name = "_spcExpandedInfoDivider";
            _spcExpandedInfoDivider.Size = new System.Drawing.Size(662, 2);
            _spcExpandedInfoDivider.TabIndex = 0;
            // 
            // tlpMain
            // 
            tlpMain.AutoSize = true;
            tlpMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tlpMain.Controls.Add(_pnlFooter, 0, 4);
            tlpMain.Controls.Add(tlpInfo, 0, 0);
            tlpMain.Controls.Add(_pnlRadioButtons, 0, 1);
            tlpMain.Controls.Add(_pnlTaskButtons, 0, 2);
            tlpMain.Controls.Add(_pnlButtons, 0, 3);
            tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            tlpMain.Location = new System.Drawing.Point(0, 0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 5;
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tlpMain.Size = new System.Drawing.Size(756, 650);
            tlpMain.TabIndex = 13;
            // 
            // GenericDialogForm
            // 
            Appearance.BackColor = System.Drawing.Color.White;
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ClientSize = new System.Drawing.Size(756, 650);
            Controls.Add(tlpMain);
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            KeyPreview = true;
            LookAndFeel.UseDefaultLookAndFeel = false;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "GenericDialogForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "GenericDialogForm";
            TopMost = true;
            FormClosing += OnGenericDialogForm_FormClosing;
            Shown += OnGenericDialogForm_Shown;
            SizeChanged += OnGenericDialogForm_SizeChanged;
            HelpRequested += OnGenericDialogForm_HelpRequested;
            KeyDown += OnGenericDialogForm_KeyDown;
            ((ISupportInitialize)_pnlButtons).EndInit();
            _pnlButtons.ResumeLayout(false);
            _pnlButtons.PerformLayout();
            tlpBottom.ResumeLayout(false);
            tlpBottom.PerformLayout();
            _ceVerify.Properties.EndInit();
            lpSkipReminder.ResumeLayout(false);
            lpSkipReminder.PerformLayout();
            _lueSkipReminder.Properties.EndInit();
            tlpButtons.ResumeLayout(false);
            tlpButtons.PerformLayout();
            ((ISupportInitialize)_pnlTextButtonsDivider).EndInit();
            _peFooter.Properties.EndInit();
            _peMain.Properties.EndInit();
            ((ISupportInitialize)_pnlFooter).EndInit();
            _pnlFooter.ResumeLayout(false);
            _pnlFooter.PerformLayout();
            tlpFooter.ResumeLayout(false);
            tlpFooter.PerformLayout();
            ((ISupportInitialize)panel5).EndInit();
            ((ISupportInitialize)_pnlButtonsFooterDivider).EndInit();
            ((ISupportInitialize)_pnlTaskButtons).EndInit();
            _meExpandedExceptionInfo.Properties.EndInit();
            ((ISupportInitialize)_pnlRadioButtons).EndInit();
            tlpInfo.ResumeLayout(false);
            tlpInfo.PerformLayout();
            ((ISupportInitialize)_pnlExpandedInfoDivider).EndInit();
            _pnlExpandedInfoDivider.ResumeLayout(false);
            ((ISupportInitialize)_spcExpandedInfoDivider).EndInit();
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private DevExpress.XtraEditors.CheckEdit _ceVerify;
        private DevExpress.XtraEditors.LabelControl _lbcContent;
        private DevExpress.XtraEditors.LabelControl _lbcExpandedInfo;
        private DevExpress.XtraEditors.LabelControl _lbcFooter;
        private DevExpress.XtraEditors.LabelControl _lbcSkipReminder;
        private DevExpress.XtraEditors.LabelControl _lbShowHideDetails;
        private DevExpress.XtraEditors.LabelControl _lbMainInstruction;
        private DevExpress.XtraEditors.LookUpEdit _lueSkipReminder;
        private DevExpress.XtraEditors.MemoEdit _meExpandedExceptionInfo;
        private DevExpress.XtraEditors.PanelControl _pnlButtons;
        private DevExpress.XtraEditors.PanelControl _pnlButtonsFooterDivider;
        private DevExpress.XtraEditors.PanelControl _pnlExpandedInfoDivider;
        private DevExpress.XtraEditors.PanelControl _pnlFooter;
        private DevExpress.XtraEditors.PanelControl _pnlRadioButtons;
        private DevExpress.XtraEditors.PanelControl _pnlTaskButtons;
        private DevExpress.XtraEditors.PanelControl _pnlTextButtonsDivider;
        private DevExpress.XtraEditors.PanelControl panel5;
        private DevExpress.XtraEditors.PictureEdit _peFooter;
        private DevExpress.XtraEditors.PictureEdit _peMain;
        private DevExpress.XtraEditors.SeparatorControl _spcExpandedInfoDivider;
        private DevExpress.XtraEditors.SimpleButton _btnButton1;
        private DevExpress.XtraEditors.SimpleButton _btnButton2;
        private DevExpress.XtraEditors.SimpleButton _btnButton3;
        private System.Windows.Forms.TableLayoutPanel lpSkipReminder;
        private System.Windows.Forms.TableLayoutPanel tlpBottom;
        private System.Windows.Forms.TableLayoutPanel tlpButtons;
        private System.Windows.Forms.TableLayoutPanel tlpFooter;
        private System.Windows.Forms.TableLayoutPanel tlpInfo;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
    }
}
