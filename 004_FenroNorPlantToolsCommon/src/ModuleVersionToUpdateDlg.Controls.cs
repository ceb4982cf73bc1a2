/*
 * Shows a dialog that lists module records from a keyed dictionary in a tree list, styles each row
 * by its update state, and lets the user download updates one by one or all at once from a button
 * painted into the status column header. Each record carries a status mode that SetNextState moves
 * from Idle to Download, Wait, Progress and Final. The tree's CustomNodeCellEdit callback drives
 * part of that movement and also swaps the status cell's editor, while download progress and
 * completion events drive the rest. Records and rows point at each other through node.Tag and
 * TreeNode, so SetStatus can write into a row from a download callback. On close, finished
 * downloads go into the persisted installer module list, an external installer is started at most
 * once per process, and an info message names the modules.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenroNor.PlantToolResources;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using Resources = FenroNor.PlantToolResources.Resources.PlantToolsResources;
using UpdateInstallerModules = FenroNor.PlantToolResources.UpdateInstallerModules;
namespace FenroNor.PlantToolsCommon
{
    public partial class ModuleVersionToUpdateDlg : XtraFormWithHelpButton
    {
        /// <summary>
        /// Resolves the logger through the helper on every access instead of keeping it in a field.
        /// </summary>
        private static log4net.ILog Log => PlantToolLogger.LogHelper.Log();
        /// <summary>
        /// The same record instances get their status, download fields and TreeNode set by this
        /// dialog, so the changes are visible through the dictionary the caller passed in.
        /// </summary>
        private Dictionary<string, ModuleVersionInfo> _moduleVersionInfoDict;
        /// <summary>
        /// Rectangle of the download-all button in tree-list client coordinates, set on each paint
        /// of the status header and read by MouseUp and the tooltip; it stays empty until the
        /// header is first drawn, so Contains is false before that.
        /// </summary>
        private Rectangle _downLoadAllButtonRect;
        /// <summary>
        /// Persisted list of downloaded installer modules, loaded lazily by
        /// CheckPreviousDownloadedModules; the constructor calls that, so the list is set before
        /// FormClosed uses it.
        /// </summary>
        private UpdateInstallerModules _updateInstallerModules;
        /// <summary>
        /// Last OK/Cancel visibility applied; null means none yet, which makes the first
        /// CheckOkButtonEnabling call apply its result.
        /// </summary>
        private bool? _previousEnableOk;
        /// <summary>
        /// Row and column under the mouse from the last MouseMove; the node is invalidated on the
        /// next move so its old hover drawing is repainted.
        /// </summary>
        private TreeListNode _hoveredNode;
        private TreeListColumn _hoveredColumn;
        /// <summary>
        /// Removes before adding, so calling this from both the constructor and Shown leaves one
        /// subscription to the static language event.
        /// </summary>
        private void EventHandlers_Init()
        {
            EventHandlers_DeInit();
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged += OnCurrentLanguageChanged;
        }
        /// <summary>
        /// Removes the handler from the static language event; called on close and from the
        /// finalizer.
        /// </summary>
        private void EventHandlers_DeInit()
        {
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
        }
        /// <summary>
        /// Marks a record as finished when its module name is already in the persisted installer
        /// list and that file still exists, so an earlier download shows as complete instead of
        /// offering a new one.
        /// </summary>
        private void CheckPreviousDownloadedModules()
        {
            if (_updateInstallerModules == null)
            {
                _updateInstallerModules = UpdateInstallerModules.Load();
            }
            if (_updateInstallerModules.HasModules)
            {
                foreach (var item in _moduleVersionInfoDict)
                {
                    var moduleVersionInfo = item.Value;
                    // Matches by exact, case-sensitive name; the first listed entry with that name
                    // wins.
                    var m = _updateInstallerModules.Modules.FirstOrDefault(o => o.Name.Equals(moduleVersionInfo.Name));
                    // A listed entry whose file no longer exists is ignored, so the module stays
                    // downloadable.
                    if (m != null && System.IO.File.Exists(m.FilePath))
                    {
                        moduleVersionInfo.HasValidDownload = true;
                        moduleVersionInfo.DestinationFile = m.FilePath;
                        // With Final and HasValidDownload set, the status cell shows the
                        // completion text and neither the header button nor DownLoadAll offers
                        // this module again.
                        moduleVersionInfo.CurrentStatusMode = ModuleVersionInfo.StatusMode.Final;
                    }
                }
            }
        }
        /// <summary>
        /// When modulKey is given, the row whose dictionary key equals it gets focus; an empty or
        /// unmatched key leaves focus where the tree puts it.
        /// </summary>
        public ModuleVersionToUpdateDlg(Dictionary<string, ModuleVersionInfo> moduleVersionInfoDict, string modulKey = null)
        {
            _moduleVersionInfoDict = moduleVersionInfoDict;
            InitializeComponent();
            EventHandlers_Init();
            SetCurrentSkin();
            _downloadRepositoryItemButtonEdit.Buttons[0].ImageOptions.Image = Resources.DownloadUpdate_32;
            _downloadAllRepositoryItemButtonEdit.Buttons[0].ImageOptions.Image = Resources.DownloadUpdates_16;
            _downloadRequiredRepositoryItemButtonEdit.Buttons[0].ImageOptions.Image = Resources.DownloadUpdate_Required_32;
            // The image indexes 0 to 3 used by OnRequiredUpdates_GetSelectImage follow the order
            // of this first AddRange.
            var imageCollection = new DevExpress.Utils.ImageCollection();
            imageCollection.Images.AddRange(new Image[] { Resources.RowMarkerRed16, Resources.RowMarkerBlue16, Resources.RowMarkerGreen16, Resources.Tree_CatalogDataAssignedImage });
            _tlRequiredUpdates.SelectImageList = imageCollection;
            string description = string.Empty;
            // Builds a comma-separated list of the modules that have no update; for modules A and
            // B without update it yields "A, B".
            foreach (var item in _moduleVersionInfoDict)
            {
                if (!item.Value.UpdateAvailable)
                {
                    description += (string.IsNullOrEmpty(description) ? string.Empty : ", ") + item.Value.Name;
                }
            }
            // Runs before the rows are built and styled, so previously downloaded modules already
            // carry the Final status.
            CheckPreviousDownloadedModules();
            imageCollection.Images.AddRange(new Image[] { Resources.RowMarkerRed16, Resources.RowMarkerBlue16, Resources.RowMarkerGreen16, Resources.Tree_CatalogDataAssignedImage });
            var tmp = string.Format(Resources.ModuleVersionToUpdate_InfoMessage_Text, description);
            _lbInfoDescription.Text = tmp;
            // A picture editor lets the image column show the bitmap stored in each node's Image
            // field.
            var editor = _tlRequiredUpdates.RepositoryItems.Add("PictureEdit");
            _imageColumn.ColumnEdit = editor;
            TreeListNode focusedNode = null;
            foreach (var item in _moduleVersionInfoDict)
            {
                var moduleVersionInfo = item.Value;
                // The values follow the designer's column order: image, name, date, version,
                // required minimum, released, status; the image slot starts null and is filled by
                // field name on the next line.
                var node = _tlRequiredUpdates.Nodes.Add(new object[] { null, moduleVersionInfo.Name, moduleVersionInfo.InstallDate, moduleVersionInfo.DisplayVersion, moduleVersionInfo.DisplayMinimumVersion, moduleVersionInfo.DisplayReleasedVersion, string.Empty });
                node.SetValue("Image", moduleVersionInfo.BitMap);
                // This two-way link lets cell callbacks find the record from node.Tag and lets
                // SetStatus reach the row from a record.
                node.Tag = moduleVersionInfo;
                item.Value.TreeNode = node;
                if (!string.IsNullOrEmpty(modulKey) && modulKey.Equals(item.Key))
                {
                    focusedNode = node;
                }
            }
            // Picks the longest of the three status strings by character count; on equal lengths
            // the earlier one is kept.
            string longestStatus = string.Empty;
            var statuses = new List<string>{
                Resources.ModuleVersionToUpdate_Status_UpToDate,
                Resources.ModuleVersionToUpdate_Status_WaitingForDownload,
                Resources.ModuleVersionToUpdate_Status_DownloadComplete};
            foreach (var s in statuses)
            {
                if (s.Length > longestStatus.Length)
                {
                    longestStatus = s;
                }
            }
            // The caption briefly holds the longest status text so BestFitColumns widens the
            // status column enough for any status; Localize then sets the real caption without
            // refitting.
            _statusColumn.Caption = longestStatus;
            _tlRequiredUpdates.BestFitColumns();
            Localize();
            // Sorts in code even though the designer turns off user sorting.
            _tlRequiredUpdates.Sort(null, _nameColumn, SortOrder.Ascending, false);  // Name is Sorted
            if (focusedNode != null)
                _tlRequiredUpdates.FocusedNode = focusedNode;
            // Applies the first OK/Cancel visibility; with no record in Wait or Progress only OK
            // is visible.
            CheckOkButtonEnabling();
        }
        /// <summary>
        /// The finalizer also removes the static language subscription.
        /// </summary>
        ~ModuleVersionToUpdateDlg()
        {
            EventHandlers_DeInit();
        }
        /// <summary>
        /// Sets all captions and picks one of four header and description pairs from HasRequired
        /// and HasNewer. The four branches cover every combination, so the " " defaults are always
        /// replaced. For example, a required update with no merely newer module selects the
        /// RequiredOnly texts.
        /// </summary>
        private void Localize()
        {
            this._btOK.Text = Resources.OKBtn;
            this._btCancel.Text = Resources.CancelBtn;
            string infoHeader = " ";
            string infoDescription = " ";
            if (HasRequired && HasNewer)
            {
                infoHeader = Resources.ModuleVersionToUpdate_InfoHeader_RequiredAndNewer_Text;
                infoDescription = Resources.ModuleVersionToUpdate_InfoDescription_RequiredAndNewer_Text;
            }
            else if (!HasRequired && !HasNewer)
            {
                infoHeader = Resources.ModuleVersionToUpdate_InfoHeader_NotRequiredAndNewer_Text;
                infoDescription = Resources.ModuleVersionToUpdate_InfoDescription_NotRequiredAndNewer_Text;
            }
            else if (HasRequired)
            {
                infoHeader = Resources.ModuleVersionToUpdate_InfoHeader_RequiredOnly_Text;
                infoDescription = Resources.ModuleVersionToUpdate_InfoDescription_RequiredOnly_Text;
            }
            else if (HasNewer)
            {
                infoHeader = Resources.ModuleVersionToUpdate_InfoHeader_NewerOnly_Text;
                infoDescription = Resources.ModuleVersionToUpdate_InfoDescription_NewerOnly_Text;
            }
            _lbInfoHeader.Text = infoHeader;
            _lbInfoDescription.Text = infoDescription;
            _imageColumn.Caption = " ";
            _nameColumn.Caption = Resources.ModuleVersionToUpdate_NameColumn_Caption;
            _dateColumn.Caption = Resources.ModuleVersionToUpdate_DateColumn_Caption;
            _versionColumn.Caption = Resources.ModuleVersionToUpdate_VersionColumn_Caption;
            _reqiredColumn.Caption = Resources.ModuleVersionToUpdate_RequiredColumn_Caption;
            _releasedColumn.Caption = Resources.ModuleVersionToUpdate_ReleasedColumn_Caption;
            _statusColumn.Caption = Resources.ModuleVersionToUpdate_StatusColumn_Caption;
            this.Text = Resources.ModuleVersionToUpdate_InfoHeader_Text;
            this.Icon = Resources.PTSetup;
        }
        /// <summary>
        /// Re-runs Localize whenever the shared language event fires while this form is subscribed.
        /// </summary>
        private void OnCurrentLanguageChanged(object sender, EventArgs e)
        {
            Localize();
        }
        /// <summary>
        /// Fits the tree list exactly to its columns and rows and changes the form by the same
        /// amount. For example, a list 776 wide with a 756-wide client area and 700 of columns
        /// gives a border share of 20 and a fitted width of 720, so the form loses 56 pixels.
        /// </summary>
        private void UpdateSize()
        {
            // Update Treelist Width
            int darw = _tlRequiredUpdates.Width - _tlRequiredUpdates.ViewInfo.ViewRects.Client.Width;
            int tlDesignedWidth = _tlRequiredUpdates.ViewInfo.ViewRects.ColumnTotalWidth + darw;
            int DiffColumnWidth = _tlRequiredUpdates.Width - tlDesignedWidth;
            this._tlRequiredUpdates.Width = tlDesignedWidth;
            this.Width -= DiffColumnWidth;
            this.Update();
            // Update Treelist Height
            int daVert = _tlRequiredUpdates.Height - _tlRequiredUpdates.ViewInfo.ViewRects.Client.Height;
            int tlDesignedHeight = 0;
            if (_tlRequiredUpdates.ViewInfo.RowsInfo.Count > 0)
            {
                foreach (RowInfo rows in _tlRequiredUpdates.ViewInfo.RowsInfo.Rows)
                {
                    tlDesignedHeight += rows.Bounds.Height;
                }
            }
            tlDesignedHeight += _tlRequiredUpdates.ViewInfo.ViewRects.ColumnPanel.Height + daVert;
            int DiffColumnHeight = _tlRequiredUpdates.Height - tlDesignedHeight;
            this._tlRequiredUpdates.Height = tlDesignedHeight;
            this.Height -= DiffColumnHeight;
            this.Update();
        }
        /// <summary>
        /// Picks the row icon by index into the select image list: 0 for a required update, 1 for
        /// any other available update, 2 once the record is past Download, and 3 when no update is
        /// available. The past-Download test overrides the first two.
        /// </summary>
        private void OnRequiredUpdates_GetSelectImage(object sender, GetSelectImageEventArgs e)
        {
            var node = e.Node;
            var moduleVersionInfo = (ModuleVersionInfo)node.Tag;
            if (moduleVersionInfo.UpdateAvailable)
            {
                if (moduleVersionInfo.RequiredUpdate)
                    e.NodeImageIndex = 0;
                else if (moduleVersionInfo.UpdateAvailable)
                    e.NodeImageIndex = 1;
                // This matches any status mode ordered after Download in the enum.
                if (moduleVersionInfo.CurrentStatusMode > ModuleVersionInfo.StatusMode.Download)
                    e.NodeImageIndex = 2;
            }
            else
                e.NodeImageIndex = 3;
        }
        /// <summary>
        /// Rows with an update get an info background, khaki when selected. Required ones are dark
        /// red with a bold required-version cell, optional ones dark blue with a bold
        /// released-version cell, and rows past Download turn light blue. Rows without an update
        /// only bold the installed version when the module is newer.
        /// </summary>
        private void OnRequiredUpdate_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            var node = e.Node;
            var moduleVersionInfo = (ModuleVersionInfo)node.Tag;
            if (moduleVersionInfo.UpdateAvailable)
            {
                e.Appearance.BackColor = node.IsSelected ? Color.Khaki : SystemColors.Info;
                if (moduleVersionInfo.RequiredUpdate)
                {
                    e.Appearance.ForeColor = Color.FromArgb(192, 0, 0);
                    if (e.Column == _reqiredColumn)
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                }
                else if (moduleVersionInfo.UpdateAvailable)
                {
                    e.Appearance.ForeColor = Color.FromArgb(0, 0, 192);
                    if (e.Column == _releasedColumn)
                        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                }
                if (moduleVersionInfo.CurrentStatusMode > ModuleVersionInfo.StatusMode.Download)
                    e.Appearance.ForeColor = Color.FromArgb(51, 153, 255);
            }
            else
            {
                if (moduleVersionInfo.IsNewer && e.Column == _versionColumn)
                {
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                }
            }
        }
        /// <summary>
        /// Works only when no mouse button is held: it tracks the hovered row, repaints its status
        /// cell and shows or hides the super tooltip.
        /// </summary>
        private void OnRequiredUpdates_MouseMove(object sender, MouseEventArgs e)
        {
            var tl = (TreeList)sender;
            // Repaints the previously hovered row first; on the first move that node is still
            // null.
            tl.InvalidateNode(_hoveredNode);
            if (e.Button == MouseButtons.None)
            {
                TreeListHitInfo hitInfo = tl.CalcHitInfo(e.Location);
                if (hitInfo.Node != null)
                {
                    _hoveredColumn = hitInfo.Column;
                    _hoveredNode = hitInfo.Node;
                    // Only the status cell of the newly hovered row is repainted.
                    tl.InvalidateCell(_hoveredNode, _statusColumn);
                }
                else
                {
                    tl.InvalidateCell(_hoveredNode, _statusColumn);
                    _hoveredNode = null;
                    _hoveredColumn = null;
                }
                SuperToolTip superToolTip = null;
                if (GetSuperToolTip(hitInfo, e.Location, ref superToolTip))
                {
                    if (superToolTip != null)
                    {
                        ToolTipControllerShowEventArgs toolTipControllerShowEventArgs = new ToolTipControllerShowEventArgs();
                        toolTipControllerShowEventArgs.SuperTip = superToolTip;
                        toolTipControllerShowEventArgs.ToolTipType = ToolTipType.SuperTip;
                        // The hit point is in tree-list coordinates, so it is converted to screen
                        // coordinates for the hint.
                        _toolTipController.ShowHint(toolTipControllerShowEventArgs, _tlRequiredUpdates.PointToScreen(e.Location));
                    }
                }
                else
                    _toolTipController.HideHint();
            }
        }
        /// <summary>
        /// Leaves running downloads alone; only Cancel stops them, and OK is visible only when no
        /// record is in Wait or Progress.
        /// </summary>
        private void OnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Stops every running download before closing; CancelDownload skips records that have no
        /// downloader.
        /// </summary>
        private void OnCancel_Click(object sender, EventArgs e)
        {
            foreach (var item in _moduleVersionInfoDict)
            {
                CancelDownload(item.Value);
            }
            Close();
        }
        /// <summary>
        /// Shows OK alone when no record is in Wait or Progress, and Cancel alone otherwise; the
        /// buttons are changed only when the result differs from the last one applied.
        /// </summary>
        private void CheckOkButtonEnabling()
        {
            bool enableOk = true;
            foreach (var item in _moduleVersionInfoDict)
            {
                if (item.Value.CurrentStatusMode == ModuleVersionInfo.StatusMode.Wait || item.Value.CurrentStatusMode == ModuleVersionInfo.StatusMode.Progress)
                {
                    enableOk = false;
                    break;
                }
            }
            if (!_previousEnableOk.HasValue || _previousEnableOk.Value != enableOk)
            {
                if (enableOk)
                {
                    _btOK.Visible = true;
                    _btCancel.Visible = false;
                }
                else
                {
                    _btOK.Visible = false;
                    _btCancel.Visible = true;
                }
                _previousEnableOk = enableOk;
            }
        }
        /// <summary>
        /// Subscribing again still leaves one handler, because EventHandlers_Init removes first.
        /// Then the form is fitted to the tree content and centred on the cursor at its final size.
        /// </summary>
        private void OnModuleVersionToUpdateDlg_Shown(object sender, EventArgs e)
        {
            EventHandlers_Init();
            UpdateSize();
            CommonUiUtils.CenterToCursor(this);
        }
        /// <summary>
        /// Re-fits the form to the tree list on every move.
        /// </summary>
        private void OnModuleVersionToUpdateDlg_Move(object sender, EventArgs e)
        {
            UpdateSize();
        }
        private void OnModuleVersionToUpdateDlg_Resize(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The tree calls this for each status cell. Besides choosing the cell's editor, it
        /// advances the record's state: the first query moves an Idle record that has an update or
        /// is newer to Download. Records with neither flag get a plain text editor and a status
        /// text.
        /// </summary>
        private void OnRequiredUpdates_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (e.Column.Name == _statusColumn.Name)
            {
                var moduleVersionInfo = e.Node.Tag as ModuleVersionInfo;
                if (moduleVersionInfo != null)
                {
                    if (moduleVersionInfo.UpdateAvailable || moduleVersionInfo.IsNewer)
                    {
                        switch (moduleVersionInfo.CurrentStatusMode)
                        {
                            case ModuleVersionInfo.StatusMode.Idle:
                                // The editor for Download is chosen on the next query of this
                                // cell, not in this call.
                                SetNextState(moduleVersionInfo);
                                break;
                            case ModuleVersionInfo.StatusMode.Download:
                                if (moduleVersionInfo.RequiredUpdate)
                                {
                                    // Both button editors are shared by every row, so setting the
                                    // caption changes it for all rows that use that editor.
                                    _downloadRequiredRepositoryItemButtonEdit.Buttons[0].Caption = Resources.ModuleVersionToUpdate_Status_WaitingForDownload;
                                    if (e.RepositoryItem != _downloadRequiredRepositoryItemButtonEdit)
                                    {
                                        e.RepositoryItem = _downloadRequiredRepositoryItemButtonEdit;
                                        // Set when the row switches to the button editor, so the
                                        // first progress event of its download moves the record
                                        // from Wait to Progress.
                                        moduleVersionInfo.IsFirstProgressChange = true;
                                    }
                                }
                                else
                                {
                                    _downloadRepositoryItemButtonEdit.Buttons[0].Caption = Resources.ModuleVersionToUpdate_Status_WaitingForDownload;
                                    if (e.RepositoryItem != _downloadRepositoryItemButtonEdit)
                                    {
                                        e.RepositoryItem = _downloadRepositoryItemButtonEdit;
                                        moduleVersionInfo.IsFirstProgressChange = true;
                                    }
                                }
                                break;
                            case ModuleVersionInfo.StatusMode.Wait:
                                if (e.RepositoryItem != _waitRepositoryItemTextEdit)
                                {
                                    e.RepositoryItem = _waitRepositoryItemTextEdit;
                                }
                                SetStatus(moduleVersionInfo, Resources.ModuleVersionToUpdate_Status_WaitingForDownload);
                                break;
                            case ModuleVersionInfo.StatusMode.Progress:
                                if (e.RepositoryItem != _downloadRepositoryItemProgressBar)
                                {
                                    e.RepositoryItem = _downloadRepositoryItemProgressBar;
                                }
                                break;
                            case ModuleVersionInfo.StatusMode.Final:
                                if (e.RepositoryItem != _finalRepositoryItemTextEdit)
                                {
                                    e.RepositoryItem = _finalRepositoryItemTextEdit;
                                }
                                SetStatus(moduleVersionInfo, Resources.ModuleVersionToUpdate_Status_DownloadComplete);
                                // Finishing a row is the point where OK/Cancel visibility is
                                // checked again.
                                CheckOkButtonEnabling();
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        if (e.RepositoryItem != _statusRepositoryItemTextEdit)
                        {
                            e.RepositoryItem = _statusRepositoryItemTextEdit;
                        }
                        if (moduleVersionInfo.IsNewer)
                        {
                            SetStatus(moduleVersionInfo, Resources.ModuleVersionToUpdate_Status_IsNewer);
                        }
                        else
                        {
                            SetStatus(moduleVersionInfo, Resources.ModuleVersionToUpdate_Status_UpToDate);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Advances one step, Idle to Download to Wait to Progress to Final, and writes the
        /// matching status cell value: empty, the waiting text, 0 for the progress bar, then the
        /// completion text. Final and any other mode are left unchanged.
        /// </summary>
        private void SetNextState(ModuleVersionInfo moduleVersionInfo)
        {
            if (moduleVersionInfo.CurrentStatusMode == ModuleVersionInfo.StatusMode.Idle)
            {
                moduleVersionInfo.CurrentStatusMode = ModuleVersionInfo.StatusMode.Download;
                SetStatus(moduleVersionInfo, string.Empty);
            }
            else if (moduleVersionInfo.CurrentStatusMode == ModuleVersionInfo.StatusMode.Download)
            {
                moduleVersionInfo.CurrentStatusMode = ModuleVersionInfo.StatusMode.Wait;
                SetStatus(moduleVersionInfo, Resources.ModuleVersionToUpdate_Status_WaitingForDownload);
            }
            else if (moduleVersionInfo.CurrentStatusMode == ModuleVersionInfo.StatusMode.Wait)
            {
                moduleVersionInfo.CurrentStatusMode = ModuleVersionInfo.StatusMode.Progress;
                SetStatus(moduleVersionInfo, 0);
            }
            else if (moduleVersionInfo.CurrentStatusMode == ModuleVersionInfo.StatusMode.Progress)
            {
                moduleVersionInfo.CurrentStatusMode = ModuleVersionInfo.StatusMode.Final;
                SetStatus(moduleVersionInfo, Resources.ModuleVersionToUpdate_Status_DownloadComplete);
            }
        }
        /// <summary>
        /// Writes by the status column's visible index; it does nothing once CancelDownload has
        /// cleared TreeNode or the tree list is disposed.
        /// </summary>
        private void SetStatus(ModuleVersionInfo moduleVersionInfo, object value)
        {
            if (moduleVersionInfo.TreeNode != null && !_tlRequiredUpdates.IsDisposed)
                moduleVersionInfo.TreeNode.SetValue(_statusColumn.VisibleIndex, value);
        }
        /// <summary>
        /// Both download button editors share this handler; the clicked row is taken from the
        /// focused node.
        /// </summary>
        private void OnDownloadRepositoryItemButtonEdit_Click(object sender, EventArgs e)
        {
            var moduleVersionInfo = _tlRequiredUpdates.FocusedNode.Tag as ModuleVersionInfo;
            Download(moduleVersionInfo);
        }
        /// <summary>
        /// A click on the status cell of a row still in Download starts its download, even off the
        /// button glyph.
        /// </summary>
        private void OnRequiredUpdates_Click(object sender, EventArgs e)
        {
            var moduleVersionInfo = _tlRequiredUpdates.FocusedNode.Tag as ModuleVersionInfo;
            if (moduleVersionInfo.CurrentStatusMode == ModuleVersionInfo.StatusMode.Download && _tlRequiredUpdates.FocusedColumn == _statusColumn)
            {
                Download(moduleVersionInfo);
            }
        }
        /// <summary>
        /// Being async void, it returns to its caller at the first await; the using block disposes
        /// the downloader once StartDownload completes.
        /// </summary>
        private async void Download(ModuleVersionInfo moduleVersionInfo)
        {
            // From Download this gives Wait with the waiting text. From Idle it gives Download,
            // which the explicit assignment below turns into Wait.
            SetNextState(moduleVersionInfo);
            using (moduleVersionInfo.HttpClientDownloadWithProgress = new HttpClientDownloadWithProgress(moduleVersionInfo))
            {
                // Removing before adding keeps each handler attached only once.
                moduleVersionInfo.HttpClientDownloadWithProgress.DownloadProgressChanged -= OnProgressChangedHandler;
                moduleVersionInfo.HttpClientDownloadWithProgress.DownloadProgressChanged += OnProgressChangedHandler;
                moduleVersionInfo.HttpClientDownloadWithProgress.DownloadFileCompleted -= OnDownloadCompleted;
                moduleVersionInfo.HttpClientDownloadWithProgress.DownloadFileCompleted += OnDownloadCompleted;
                moduleVersionInfo.CurrentStatusMode = ModuleVersionInfo.StatusMode.Wait;
                await moduleVersionInfo.HttpClientDownloadWithProgress.StartDownload();
            }
        }
        /// <summary>
        /// Raised for each progress update. The first one for a record moves it from Wait to
        /// Progress with status 0, and each one writes the truncated percentage, so 42.7 shows as
        /// 42.
        /// </summary>
        private void OnProgressChangedHandler(long? totalFileSize, long totalBytesDownloaded, double? progressPercentage, ModuleVersionInfo moduleVersionInfo)
        {
            if (moduleVersionInfo.IsFirstProgressChange)
            {
                SetNextState(moduleVersionInfo);
                moduleVersionInfo.IsFirstProgressChange = false;
            }
            if (moduleVersionInfo.TreeNode != null)
            {
                SetStatus(moduleVersionInfo, (int)progressPercentage);
            }
        }
        /// <summary>
        /// Replaces any existing destination file with the partial file, marks the record as
        /// downloaded, lets the downloader clean up, and moves the status from Progress to Final.
        /// </summary>
        private void OnDownloadCompleted(ModuleVersionInfo moduleVersionInfo)
        {
            if (File.Exists(moduleVersionInfo.DestinationFile))
            {
                File.Delete(moduleVersionInfo.DestinationFile);
            }
            File.Move(moduleVersionInfo.PartialDestinationFile, moduleVersionInfo.DestinationFile);
            moduleVersionInfo.HasValidDownload = true;
            moduleVersionInfo.HttpClientDownloadWithProgress.CleanUp(false);
            SetNextState(moduleVersionInfo);
        }
        /// <summary>
        /// Blocks the in-place editor except in Download state, so the download button can be
        /// clicked only there.
        /// </summary>
        private void OnRequiredUpdates_ShowingEditor(object sender, CancelEventArgs e)
        {
            var moduleVersionInfo = _tlRequiredUpdates.FocusedNode.Tag as ModuleVersionInfo;
            if (moduleVersionInfo.CurrentStatusMode != ModuleVersionInfo.StatusMode.Download)
                e.Cancel = true;
        }
        /// <summary>
        /// Builds a tooltip for the status cell under the mouse or for the download-all header
        /// button. It returns true only when body text was produced, and superToolTip then holds
        /// the tip.
        /// </summary>
        bool GetSuperToolTip(TreeListHitInfo hitInfo, Point controlMousePosition, ref SuperToolTip superToolTip)
        {
            string text = null;
            string span = null;
            string title = null;
            string footer = null;
            superToolTip = null;

            if (hitInfo.HitInfoType == HitInfoType.Cell)
            {
                if (hitInfo.Column == _statusColumn)
                {
                    var moduleVersionInfo = hitInfo.Node.Tag as ModuleVersionInfo;
                    // For a newer module, the newer title wins over the required one.
                    if (moduleVersionInfo.IsNewer)
                        title = Resources.ModuleVersionToUpdate_Status_IsNewer;
                    else if (moduleVersionInfo.RequiredUpdate)
                        title = Resources.ModuleVersionToUpdate_InfoHeader_RequiredOnly_Text;
                    if (moduleVersionInfo.CurrentStatusMode == ModuleVersionInfo.StatusMode.Download)
                        text = string.Format(Resources.ModuleVersionToUpdate_Status_Download_Tooltip, moduleVersionInfo.UpdateName, ModuleVersionInfo.DownloadFolderPath);
                    else if (moduleVersionInfo.CurrentStatusMode == ModuleVersionInfo.StatusMode.Final)
                    {
                        text = Resources.ModuleVersionToUpdate_Status_DownloadComplete_Tooltip;
                        span = "(" + moduleVersionInfo.DestinationFile + ")";
                    }
                    else if (moduleVersionInfo.CurrentStatusMode == ModuleVersionInfo.StatusMode.Progress)
                        text = moduleVersionInfo.HttpClientDownloadWithProgress.StatusInformation;
                }
            }
            else if (hitInfo.HitInfoType == HitInfoType.Column && _downLoadAllButtonRect.Contains(controlMousePosition))
            {
                if (DownloadOnlyNeeded)
                    text = Resources.ModuleVersionToUpdate_Status_DownloadAllNeeded_Tooltip;
                else
                    text = Resources.ModuleVersionToUpdate_Status_DownloadAll_Tooltip;
            }
            if (!string.IsNullOrWhiteSpace(text))
            {
                superToolTip = new SuperToolTip();
                superToolTip.FixedTooltipWidth = false;

                // Create a new item to be added to the tooltip.
                ToolTipItem item1 = new ToolTipItem();
                item1.Text = text;
                if (!string.IsNullOrEmpty(title))
                {
                    superToolTip.Items.AddTitle(title);
                }

                // Add item1 to the Items collection.
                superToolTip.Items.Add(item1);

                if (!string.IsNullOrEmpty(span))
                {
                    superToolTip.Items.Add(span);
                }
                if (!string.IsNullOrEmpty(footer))
                {
                    superToolTip.Items.AddSeparator();
                    superToolTip.Items.AddTitle(footer);
                }
            }
            // Whitespace-only text returns true without building a tip; MouseMove handles that
            // through its null check.
            return !string.IsNullOrEmpty(text);
        }
        /// <summary>
        /// Widens the tooltip to the widest item's image plus measured text width, plus the item
        /// spacing, and keeps the height the controller computed.
        /// </summary>
        private void OnToolTipController_CalcSize(object sender, ToolTipControllerCalcSizeEventArgs e)
        {
            if (e.ShowInfo.SuperTip == null)
                return;
            int imageWidth = 0;
            int imageHeight = 0;
            int textWidth = 0;
            int superTipWidth = 0;
            Graphics g = this.CreateGraphics();
            foreach (ToolTipItem item in e.ShowInfo.SuperTip.Items)
            {
                if (item is ToolTipTitleItem)
                {
                    Convert.ToInt32(g.MeasureString(item.Text, e.ShowInfo.Appearance.Font).Height);
                }
                else
                {
                    Image image = item.Image;
                    if (image != null)
                    {
                        imageWidth = image.Width;
                        imageHeight += image.Height;
                    }
                    string text = item.Text;
                    if (text != null)
                    {
                        textWidth = Convert.ToInt32(g.MeasureString(text, e.ShowInfo.Appearance.Font).Width);
                    }
                    if ((imageWidth + textWidth) > superTipWidth)
                        superTipWidth = imageWidth + textWidth;
                }
            }
            e.Size = new Size(superTipWidth + e.ShowInfo.SuperTip.DistanceBetweenItems, e.Size.Height);
        }
        /// <summary>
        /// Paints the status header itself: the default header first, then the download-all glyph
        /// in a 20×16 box set 4 in from the right edge and 2 down from the top. For example, a
        /// header spanning x 700 to 800 from y 0 gives the box (776, 2, 20, 16).
        /// </summary>
        private void OnRequiredUpdates_CustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
        {
            if (e.Column != null)
            {
                if (e.Column.Name.Equals(_statusColumn.Name))
                {
                    _downLoadAllButtonRect = new Rectangle(e.Bounds.Right - 4 - 20, e.Bounds.Top + 2, 20, 16);
                    ColumnInfo columnInfo;
                    columnInfo = (ColumnInfo)e.ObjectArgs;
                    e.Painter.DrawObject(columnInfo);
                    // This icon is the default; it switches to the required icon when any required
                    // module has not started a download.
                    _downloadAllRepositoryItemButtonEdit.Buttons[0].ImageOptions.Image = Resources.DownloadUpdates_16;
                    foreach (var item in _moduleVersionInfoDict)
                    {
                        if (item.Value.RequiredUpdate && item.Value.HttpClientDownloadWithProgress == null)
                        {
                            _downloadAllRepositoryItemButtonEdit.Buttons[0].ImageOptions.Image = Resources.DownloadUpdate_Required_16;
                            break;
                        }
                    }
                    // The button is drawn only while some module with an update has neither a
                    // valid download nor a downloader.
                    foreach (var item in _moduleVersionInfoDict)
                    {
                        if (item.Value.UpdateAvailable && !item.Value.HasValidDownload && item.Value.HttpClientDownloadWithProgress == null)
                        {
                            CustomDrawColumnHeader_DrawButton(e.Graphics, _downloadAllRepositoryItemButtonEdit, _downLoadAllButtonRect);
                            break;
                        }
                    }
                    // Setting Handled stops the tree from drawing the header again over this
                    // painting.
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Paints a repository button editor outside any cell: it builds the view info for the
        /// rectangle, draws through a temporary GraphicsCache, and disposes that cache.
        /// </summary>
        protected void CustomDrawColumnHeader_DrawButton(Graphics graphics, RepositoryItemButtonEdit edit, Rectangle positionRectangle)
        {
            ButtonEditViewInfo buttonEditViewInfo = edit.CreateViewInfo() as ButtonEditViewInfo;
            ButtonEditPainter buttonEditPainter = edit.CreatePainter() as ButtonEditPainter;
            buttonEditViewInfo.Bounds = positionRectangle;
            buttonEditViewInfo.CalcViewInfo(graphics);
            ControlGraphicsInfoArgs info = new ControlGraphicsInfoArgs(buttonEditViewInfo, new GraphicsCache(graphics), positionRectangle);
            buttonEditPainter.Draw(info);
            info.Cache.Dispose();
        }
        /// <summary>
        /// Starts download-all when the mouse is released inside the header button rectangle of the
        /// status column.
        /// </summary>
        private void OnRequiredUpdates_MouseUp(object sender, MouseEventArgs e)
        {
            var tl = sender as TreeList;
            var tlPoint = new Point(e.X, e.Y);
            TreeListHitInfo hitInfo = tl.CalcHitInfo(tlPoint);
            if (hitInfo.Column != null && hitInfo.Column.Name.Equals(_statusColumn.Name))
            {
                var columnInfo = tl.ViewInfo.ColumnsInfo[hitInfo.Column];
                if (_downLoadAllButtonRect.Contains(tlPoint))
                {
                    DownLoadAll();
                }
            }
        }
        /// <summary>
        /// True when any record is a required update; a null dictionary counts as none.
        /// </summary>
        private bool HasRequired
        {
            get
            {
                if (_moduleVersionInfoDict != null)
                {
                    foreach (var item in _moduleVersionInfoDict)
                    {
                        if (item.Value.RequiredUpdate)
                            return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// True when any record is a possible update that is not required; a null dictionary counts
        /// as none.
        /// </summary>
        private bool HasNewer
        {
            get
            {
                if (_moduleVersionInfoDict != null)
                {
                    foreach (var item in _moduleVersionInfoDict)
                    {
                        if (item.Value.PossibleUpdate && !item.Value.RequiredUpdate)
                            return true;
                    }
                }
                return false;
            }
        }
        /// <summary>
        /// Backing latch for DownloadOnlyNeeded; it starts true.
        /// </summary>
        bool _downloadOnlyNeeded = true;
        /// <summary>
        /// Recomputed on each read only while it is still true, and stays true while some required
        /// module has neither a valid download nor a downloader. Once false it stays false, so the
        /// button then downloads every available update. For example, with two required modules
        /// both started, the next read returns false.
        /// </summary>
        bool DownloadOnlyNeeded
        {
            get
            {
                if (_downloadOnlyNeeded)
                {
                    _downloadOnlyNeeded = false;
                    foreach (var item in _moduleVersionInfoDict)
                    {
                        if (item.Value.RequiredUpdate && !item.Value.HasValidDownload && item.Value.HttpClientDownloadWithProgress == null)
                        {
                            _downloadOnlyNeeded = true;
                        }
                    }
                }
                return _downloadOnlyNeeded;
            }
        }
        /// <summary>
        /// Reads the mode once, then starts a download for each matching record that has neither a
        /// valid download nor a running downloader, so repeated clicks skip modules already in
        /// progress.
        /// </summary>
        private void DownLoadAll()
        {
            var onlyNeeded = DownloadOnlyNeeded;
            foreach (var item in _moduleVersionInfoDict)
            {
                var moduleVersionInfo = item.Value;
                if ((onlyNeeded ? moduleVersionInfo.RequiredUpdate : moduleVersionInfo.UpdateAvailable) && !moduleVersionInfo.HasValidDownload && moduleVersionInfo.HttpClientDownloadWithProgress == null)
                {
                    Download(moduleVersionInfo);
                }
            }
        }
        /// <summary>
        /// On close, records every valid download in the persisted list and saves it. It starts the
        /// external installer at most once per process and shows an info message naming the
        /// recorded modules.
        /// </summary>
        private void OnModuleVersionToUpdateDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            EventHandlers_DeInit();
            var lt = new List<string>();
            foreach (var item in _moduleVersionInfoDict)
            {
                if (item.Value.HasValidDownload)
                {
                    _updateInstallerModules.Add(item.Value.Name, item.Value.DestinationFile);
                    // Each name is wrapped in italic and bold markup for the message.
                    lt.Add("<i><b>" + item.Value.Name + "</b></i>");
                }
            }
            if (_updateInstallerModules.HasModules)
            {
                // The current process id goes to the installer as its first argument.
                var crId = Process.GetCurrentProcess().Id;
                var crName = Process.GetCurrentProcess().ProcessName;
                _updateInstallerModules.Save();
                // The flag is static, so closing another such dialog in the same process saves the
                // list but starts no second installer.
                if (!UpdateInstallerModules.HasProcessStarted)
                {
                    string exe = Path.Combine(AllModuleStaticVariableStorage.GeneralDllPath, "UpdateInstaller.exe");
                    string args = $"{crId} UPDATE_INSTALLER_LAUNCH_KEY";
                    Log.Info("[UpdateInstaller] GeneralDllPath='" + AllModuleStaticVariableStorage.GeneralDllPath + "'");
                    // The log line shows the process id but masks the second argument.
                    Log.Info($"[UpdateInstaller] launching exe='{exe}' (exists={File.Exists(exe)}) args='{crId} ***'");

                    try
                    {
                        var p = System.Diagnostics.Process.Start(exe, args);
                        Log.Info("[UpdateInstaller] Process.Start succeeded, pid=" + (p?.Id.ToString() ?? "null"));
                        // Set only after Process.Start returns without throwing; a failure is
                        // logged, and a later close tries again.
                        UpdateInstallerModules.HasProcessStarted = true;
                    }
                    catch (Exception ex)
                    {
                        Log.Error("[UpdateInstaller] Process.Start FAILED for '" + exe + "'", ex);
                    }
                }
                if (lt.Count > 0)
                {
                    // Joins the names with ", " and turns the last separator into " & ", so A, B,
                    // C becomes "A, B & C"; with one name there is no separator and the text is
                    // unchanged.
                    var sep = ", ";
                    var last = string.Join(sep, lt);
                    int index = last.LastIndexOf(sep);
                    if (index > -1)
                        last = last.Remove(index, sep.Length).Insert(index, " & ");
                    IWin32Window owner = null;
                    var title = FenroNor.PlantToolResources.Resources.PlantToolsResources.NecessaryModuleUpdates_Header;
                    var firstLine = string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.NecessaryModuleUpdates_Content, crName, last);
                    var content = string.Join("|", new List<string> { firstLine });
                    var res = (GenericDialog.ShowInfo(1177, owner, title, content));
                }
            }
            // Raised on every close, whether or not anything was downloaded.
            ModuleVersion.RaiseModuleVersionInfoDictChanged();
        }
        /// <summary>
        /// F1 and the caption help button open the same help.
        /// </summary>
        private void OnModuleVersionToUpdateDlg_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ModuleVersionToUpdateDlg_ShowHelp();
        }
        private void OnModuleVersionToUpdateDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            ModuleVersionToUpdateDlg_ShowHelp();
        }
        /// <summary>
        /// Looks up a help source under a fixed key for the current resource culture and shows
        /// nothing when none is found.
        /// </summary>
        private void ModuleVersionToUpdateDlg_ShowHelp()
        {
            var helpSource = GenericDialogForm.GetHelpSource("ModuleVersionToUpdate", PlantToolResources.Resources.PlantToolsResources.ResourceManager, PlantToolResources.Resources.PlantToolsResources.Culture);
            if (!string.IsNullOrEmpty(helpSource))
                GenericDialogForm.HelpViewerBase.ShowHelp(helpSource);
        }
        private void OnCurrentSkinChanged(object sender, SkinEventArgs e)
        {
            SetCurrentSkin();
        }
        /// <summary>
        /// Sets the default look-and-feel used across the application, not only by this form, then
        /// repaints.
        /// </summary>
        private void SetCurrentSkin()
        {
            if (LookAndFeel != null)
            {
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(DevExpress.LookAndFeel.SkinStyle.DevExpress);
                Refresh();
            }
        }
        /// <summary>
        /// Detaches the row first so later status writes are ignored, and removes both handlers so
        /// completion no longer moves files or changes state. Only then does it ask the downloader
        /// to cancel; records without a downloader are skipped.
        /// </summary>
        private void CancelDownload(ModuleVersionInfo moduleVersionInfo)
        {
            if (moduleVersionInfo != null && moduleVersionInfo.HttpClientDownloadWithProgress != null)
            {
                moduleVersionInfo.TreeNode = null;
                moduleVersionInfo.HttpClientDownloadWithProgress.DownloadProgressChanged -= OnProgressChangedHandler;
                moduleVersionInfo.HttpClientDownloadWithProgress.DownloadFileCompleted -= OnDownloadCompleted;
                moduleVersionInfo.HttpClientDownloadWithProgress.CancelDownload();
            }
        }
    }
}
