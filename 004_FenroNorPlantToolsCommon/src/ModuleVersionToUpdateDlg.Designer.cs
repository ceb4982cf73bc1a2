using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{
    public partial class ModuleVersionToUpdateDlg : XtraFormWithHelpButton
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel _mainTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel _buttonTableLayoutPanel;
        private DevExpress.XtraEditors.SimpleButton _btOK;
        private System.Windows.Forms.Panel _infoPanel;
        private System.Windows.Forms.TableLayoutPanel _infoTableLayoutPanel;
        private DevExpress.XtraEditors.LabelControl _lbInfoHeader;
        private DevExpress.XtraEditors.LabelControl _lbInfoDescription;
        private DevExpress.XtraTreeList.TreeList _tlRequiredUpdates;
        private DevExpress.XtraTreeList.Columns.TreeListColumn _imageColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn _nameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn _dateColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn _versionColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn _reqiredColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn _statusColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit _downloadRepositoryItemButtonEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar _downloadRepositoryItemProgressBar;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _statusRepositoryItemTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _waitRepositoryItemTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _finalRepositoryItemTextEdit;
        private DevExpress.Utils.ToolTipController _toolTipController;
        private DevExpress.XtraEditors.SimpleButton _btCancel;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit _downloadAllRepositoryItemButtonEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn _releasedColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit _downloadRequiredRepositoryItemButtonEdit;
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
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            this._mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._buttonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._btOK = new DevExpress.XtraEditors.SimpleButton();
            this._btCancel = new DevExpress.XtraEditors.SimpleButton();
            this._infoPanel = new System.Windows.Forms.Panel();
            this._infoTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._lbInfoHeader = new DevExpress.XtraEditors.LabelControl();
            this._lbInfoDescription = new DevExpress.XtraEditors.LabelControl();
            this._tlRequiredUpdates = new DevExpress.XtraTreeList.TreeList();
            this._imageColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this._nameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this._dateColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this._versionColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this._reqiredColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this._releasedColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this._statusColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this._downloadRepositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this._downloadRequiredRepositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this._downloadRepositoryItemProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this._statusRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this._waitRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this._finalRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this._downloadAllRepositoryItemButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this._toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this._mainTableLayoutPanel.SuspendLayout();
            this._buttonTableLayoutPanel.SuspendLayout();
            this._infoPanel.SuspendLayout();
            this._infoTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._tlRequiredUpdates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._downloadRepositoryItemButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._downloadRequiredRepositoryItemButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._downloadRepositoryItemProgressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._statusRepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._waitRepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._finalRepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._downloadAllRepositoryItemButtonEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // _mainTableLayoutPanel
            // 
            this._mainTableLayoutPanel.AutoSize = true;
            this._mainTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._mainTableLayoutPanel.ColumnCount = 1;
            this._mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._mainTableLayoutPanel.Controls.Add(this._buttonTableLayoutPanel, 0, 2);
            this._mainTableLayoutPanel.Controls.Add(this._infoPanel, 0, 0);
            this._mainTableLayoutPanel.Controls.Add(this._tlRequiredUpdates, 0, 1);
            this._mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._mainTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this._mainTableLayoutPanel.Name = "_mainTableLayoutPanel";
            this._mainTableLayoutPanel.RowCount = 3;
            this._mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._mainTableLayoutPanel.Size = new System.Drawing.Size(796, 541);
            this._mainTableLayoutPanel.TabIndex = 0;
            // 
            // _buttonTableLayoutPanel
            // 
            this._buttonTableLayoutPanel.AutoSize = true;
            this._buttonTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._buttonTableLayoutPanel.ColumnCount = 3;
            this._buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._buttonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._buttonTableLayoutPanel.Controls.Add(this._btOK, 1, 0);
            this._buttonTableLayoutPanel.Controls.Add(this._btCancel, 2, 0);
            this._buttonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._buttonTableLayoutPanel.Location = new System.Drawing.Point(10, 508);
            this._buttonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(10);
            this._buttonTableLayoutPanel.Name = "_buttonTableLayoutPanel";
            this._buttonTableLayoutPanel.RowCount = 1;
            this._buttonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._buttonTableLayoutPanel.Size = new System.Drawing.Size(776, 23);
            this._buttonTableLayoutPanel.TabIndex = 0;
            // 
            // _btOK
            // 
            this._btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btOK.Location = new System.Drawing.Point(626, 0);
            this._btOK.Margin = new System.Windows.Forms.Padding(0);
            this._btOK.Name = "_btOK";
            this._btOK.Size = new System.Drawing.Size(75, 23);
            this._btOK.TabIndex = 0;
            this._btOK.Text = "ResXX:&OK";
            this._btOK.Click += new System.EventHandler(this.OnOK_Click);
            // 
            // _btCancel
            // 
            this._btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btCancel.Location = new System.Drawing.Point(701, 0);
            this._btCancel.Margin = new System.Windows.Forms.Padding(0);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(75, 23);
            this._btCancel.TabIndex = 1;
            this._btCancel.Text = "ResXX:&Cancel";
            this._btCancel.Click += new System.EventHandler(this.OnCancel_Click);
            // 
            // _infoPanel
            // 
            this._infoPanel.AutoSize = true;
            this._infoPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._infoPanel.BackColor = System.Drawing.Color.White;
            this._infoPanel.Controls.Add(this._infoTableLayoutPanel);
            this._infoPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._infoPanel.Location = new System.Drawing.Point(0, 0);
            this._infoPanel.Margin = new System.Windows.Forms.Padding(0);
            this._infoPanel.Name = "_infoPanel";
            this._infoPanel.Padding = new System.Windows.Forms.Padding(10);
            this._infoPanel.Size = new System.Drawing.Size(796, 75);
            this._infoPanel.TabIndex = 1;
            // 
            // _infoTableLayoutPanel
            // 
            this._infoTableLayoutPanel.AutoSize = true;
            this._infoTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._infoTableLayoutPanel.ColumnCount = 1;
            this._infoTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._infoTableLayoutPanel.Controls.Add(this._lbInfoHeader, 0, 0);
            this._infoTableLayoutPanel.Controls.Add(this._lbInfoDescription, 0, 1);
            this._infoTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._infoTableLayoutPanel.Location = new System.Drawing.Point(10, 10);
            this._infoTableLayoutPanel.Margin = new System.Windows.Forms.Padding(10);
            this._infoTableLayoutPanel.Name = "_infoTableLayoutPanel";
            this._infoTableLayoutPanel.RowCount = 2;
            this._infoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._infoTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._infoTableLayoutPanel.Size = new System.Drawing.Size(776, 55);
            this._infoTableLayoutPanel.TabIndex = 0;
            // 
            // _lbInfoHeader
            // 
            this._lbInfoHeader.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this._lbInfoHeader.Appearance.ForeColor = System.Drawing.Color.DarkBlue;
            this._lbInfoHeader.Appearance.Options.UseFont = true;
            this._lbInfoHeader.Appearance.Options.UseForeColor = true;
            this._lbInfoHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbInfoHeader.Location = new System.Drawing.Point(3, 3);
            this._lbInfoHeader.Name = "_lbInfoHeader";
            this._lbInfoHeader.Size = new System.Drawing.Size(770, 23);
            this._lbInfoHeader.TabIndex = 0;
            this._lbInfoHeader.Text = "ResXX:Update needed";
            // 
            // _lbInfoDescription
            // 
            this._lbInfoDescription.Appearance.Options.UseTextOptions = true;
            this._lbInfoDescription.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._lbInfoDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._lbInfoDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this._lbInfoDescription.Location = new System.Drawing.Point(3, 39);
            this._lbInfoDescription.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
            this._lbInfoDescription.Name = "_lbInfoDescription";
            this._lbInfoDescription.Size = new System.Drawing.Size(770, 13);
            this._lbInfoDescription.TabIndex = 1;
            this._lbInfoDescription.Text = "ResXX: ";
            this._lbInfoDescription.UseMnemonic = false;
            // 
            // _tlRequiredUpdates
            // 
            this._tlRequiredUpdates.ActiveFilterEnabled = false;
            this._tlRequiredUpdates.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this._imageColumn,
            this._nameColumn,
            this._dateColumn,
            this._versionColumn,
            this._reqiredColumn,
            this._releasedColumn,
            this._statusColumn});
            this._tlRequiredUpdates.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tlRequiredUpdates.Location = new System.Drawing.Point(10, 85);
            this._tlRequiredUpdates.Margin = new System.Windows.Forms.Padding(10);
            this._tlRequiredUpdates.Name = "_tlRequiredUpdates";
            this._tlRequiredUpdates.OptionsCustomization.AllowFilter = false;
            this._tlRequiredUpdates.OptionsCustomization.AllowSort = false;
            this._tlRequiredUpdates.OptionsSelection.EnableAppearanceFocusedCell = false;
            this._tlRequiredUpdates.OptionsView.AutoWidth = false;
            this._tlRequiredUpdates.OptionsView.RootCheckBoxStyle = DevExpress.XtraTreeList.NodeCheckBoxStyle.Check;
            this._tlRequiredUpdates.OptionsView.ShowBandsMode = DevExpress.Utils.DefaultBoolean.False;
            this._tlRequiredUpdates.OptionsView.ShowIndicator = false;
            this._tlRequiredUpdates.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.False;
            this._tlRequiredUpdates.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._downloadRepositoryItemButtonEdit,
            this._downloadRequiredRepositoryItemButtonEdit,
            this._downloadRepositoryItemProgressBar,
            this._statusRepositoryItemTextEdit,
            this._waitRepositoryItemTextEdit,
            this._finalRepositoryItemTextEdit,
            this._downloadAllRepositoryItemButtonEdit});
            this._tlRequiredUpdates.Size = new System.Drawing.Size(776, 403);
            this._tlRequiredUpdates.TabIndex = 2;
            this._tlRequiredUpdates.ToolTipController = this._toolTipController;
            this._tlRequiredUpdates.GetSelectImage += new DevExpress.XtraTreeList.GetSelectImageEventHandler(this.OnRequiredUpdates_GetSelectImage);
            this._tlRequiredUpdates.CustomNodeCellEdit += new DevExpress.XtraTreeList.GetCustomNodeCellEditEventHandler(this.OnRequiredUpdates_CustomNodeCellEdit);
            this._tlRequiredUpdates.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.OnRequiredUpdate_NodeCellStyle);
            this._tlRequiredUpdates.CustomDrawColumnHeader += new DevExpress.XtraTreeList.CustomDrawColumnHeaderEventHandler(this.OnRequiredUpdates_CustomDrawColumnHeader);
            this._tlRequiredUpdates.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.OnRequiredUpdates_CustomDrawNodeCell);
            this._tlRequiredUpdates.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.OnRequiredUpdates_ShowingEditor);
            this._tlRequiredUpdates.Click += new System.EventHandler(this.OnRequiredUpdates_Click);
            this._tlRequiredUpdates.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnRequiredUpdates_MouseMove);
            this._tlRequiredUpdates.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnRequiredUpdates_MouseUp);
            // 
            // _imageColumn
            // 
            this._imageColumn.Caption = "ResXX: ";
            this._imageColumn.FieldName = "Image";
            this._imageColumn.MaxWidth = 32;
            this._imageColumn.MinWidth = 32;
            this._imageColumn.Name = "_imageColumn";
            this._imageColumn.OptionsColumn.AllowEdit = false;
            this._imageColumn.Visible = true;
            this._imageColumn.VisibleIndex = 0;
            this._imageColumn.Width = 32;
            // 
            // _nameColumn
            // 
            this._nameColumn.Caption = "ResXX:PlantTool";
            this._nameColumn.FieldName = "Name";
            this._nameColumn.Name = "_nameColumn";
            this._nameColumn.OptionsColumn.AllowEdit = false;
            this._nameColumn.Visible = true;
            this._nameColumn.VisibleIndex = 1;
            this._nameColumn.Width = 139;
            // 
            // _dateColumn
            // 
            this._dateColumn.Caption = "ResXX:Installed on";
            this._dateColumn.FieldName = "Date";
            this._dateColumn.Name = "_dateColumn";
            this._dateColumn.OptionsColumn.AllowEdit = false;
            this._dateColumn.Visible = true;
            this._dateColumn.VisibleIndex = 2;
            this._dateColumn.Width = 139;
            // 
            // _versionColumn
            // 
            this._versionColumn.AppearanceCell.Options.UseTextOptions = true;
            this._versionColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._versionColumn.Caption = "ResXX:Installed Version";
            this._versionColumn.FieldName = "Version";
            this._versionColumn.Name = "_versionColumn";
            this._versionColumn.OptionsColumn.AllowEdit = false;
            this._versionColumn.Visible = true;
            this._versionColumn.VisibleIndex = 3;
            this._versionColumn.Width = 138;
            // 
            // _reqiredColumn
            // 
            this._reqiredColumn.AppearanceCell.Options.UseTextOptions = true;
            this._reqiredColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._reqiredColumn.Caption = "ResXX:Required Minimum Version";
            this._reqiredColumn.FieldName = "Reqired";
            this._reqiredColumn.Name = "_reqiredColumn";
            this._reqiredColumn.OptionsColumn.AllowEdit = false;
            this._reqiredColumn.Visible = true;
            this._reqiredColumn.VisibleIndex = 4;
            this._reqiredColumn.Width = 138;
            // 
            // _releasedColumn
            // 
            this._releasedColumn.AppearanceCell.Options.UseTextOptions = true;
            this._releasedColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._releasedColumn.Caption = "ResXX:Released Version";
            this._releasedColumn.FieldName = "Released";
            this._releasedColumn.Name = "_releasedColumn";
            this._releasedColumn.Visible = true;
            this._releasedColumn.VisibleIndex = 5;
            this._releasedColumn.Width = 101;
            // 
            // _statusColumn
            // 
            this._statusColumn.AppearanceCell.Options.UseTextOptions = true;
            this._statusColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._statusColumn.Caption = "ResXX:Status";
            this._statusColumn.ColumnEdit = this._downloadRepositoryItemButtonEdit;
            this._statusColumn.FieldName = "Status";
            this._statusColumn.Name = "_statusColumn";
            this._statusColumn.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this._statusColumn.Visible = true;
            this._statusColumn.VisibleIndex = 6;
            // 
            // _downloadRepositoryItemButtonEdit
            // 
            this._downloadRepositoryItemButtonEdit.AutoHeight = false;
            serializableAppearanceObject1.Options.UseTextOptions = true;
            this._downloadRepositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Download", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this._downloadRepositoryItemButtonEdit.Name = "_downloadRepositoryItemButtonEdit";
            this._downloadRepositoryItemButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this._downloadRepositoryItemButtonEdit.Click += new System.EventHandler(this.OnDownloadRepositoryItemButtonEdit_Click);
            // 
            // _downloadRequiredRepositoryItemButtonEdit
            // 
            this._downloadRequiredRepositoryItemButtonEdit.AutoHeight = false;
            serializableAppearanceObject5.Options.UseTextOptions = true;
            this._downloadRequiredRepositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Download", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this._downloadRequiredRepositoryItemButtonEdit.Name = "_downloadRequiredRepositoryItemButtonEdit";
            this._downloadRequiredRepositoryItemButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this._downloadRequiredRepositoryItemButtonEdit.Click += new System.EventHandler(this.OnDownloadRepositoryItemButtonEdit_Click);
            // 
            // _downloadRepositoryItemProgressBar
            // 
            this._downloadRepositoryItemProgressBar.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._downloadRepositoryItemProgressBar.Name = "_downloadRepositoryItemProgressBar";
            this._downloadRepositoryItemProgressBar.ShowTitle = true;
            // 
            // _statusRepositoryItemTextEdit
            // 
            this._statusRepositoryItemTextEdit.AutoHeight = false;
            this._statusRepositoryItemTextEdit.Name = "_statusRepositoryItemTextEdit";
            // 
            // _waitRepositoryItemTextEdit
            // 
            this._waitRepositoryItemTextEdit.AutoHeight = false;
            this._waitRepositoryItemTextEdit.Name = "_waitRepositoryItemTextEdit";
            // 
            // _finalRepositoryItemTextEdit
            // 
            this._finalRepositoryItemTextEdit.AutoHeight = false;
            this._finalRepositoryItemTextEdit.Name = "_finalRepositoryItemTextEdit";
            // 
            // _downloadAllRepositoryItemButtonEdit
            // 
            this._downloadAllRepositoryItemButtonEdit.AutoHeight = false;
            this._downloadAllRepositoryItemButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "Download All", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this._downloadAllRepositoryItemButtonEdit.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._downloadAllRepositoryItemButtonEdit.Name = "_downloadAllRepositoryItemButtonEdit";
            this._downloadAllRepositoryItemButtonEdit.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // _toolTipController
            // 
            this._toolTipController.InitialDelay = 5000;
            this._toolTipController.CalcSize += new DevExpress.Utils.ToolTipControllerCalcSizeEventHandler(this.OnToolTipController_CalcSize);
            // 
            // ModuleVersionToUpdateDlg
            // 
            this.AcceptButton = this._btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this._btCancel;
            this.ClientSize = new System.Drawing.Size(796, 541);
            this.Controls.Add(this._mainTableLayoutPanel);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModuleVersionToUpdateDlg";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "ResXX:ModuleVersionToUpdate";
            this.TopMost = true;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OnModuleVersionToUpdateDlg_HelpButtonClicked);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnModuleVersionToUpdateDlg_FormClosed);
            this.Shown += new System.EventHandler(this.OnModuleVersionToUpdateDlg_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnModuleVersionToUpdateDlg_HelpRequested);
            this.Move += new System.EventHandler(this.OnModuleVersionToUpdateDlg_Move);
            this.Resize += new System.EventHandler(this.OnModuleVersionToUpdateDlg_Resize);
            this._mainTableLayoutPanel.ResumeLayout(false);
            this._mainTableLayoutPanel.PerformLayout();
            this._buttonTableLayoutPanel.ResumeLayout(false);
            this._infoPanel.ResumeLayout(false);
            this._infoPanel.PerformLayout();
            this._infoTableLayoutPanel.ResumeLayout(false);
            this._infoTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._tlRequiredUpdates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._downloadRepositoryItemButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._downloadRequiredRepositoryItemButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._downloadRepositoryItemProgressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._statusRepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._waitRepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._finalRepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._downloadAllRepositoryItemButtonEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

    }

}
