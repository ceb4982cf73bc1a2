/*
 * Lets the user pick a project from a Vault listing and turns the choice into a local project.xml
 * path. When the form is shown, OnShown may start a console and then fetches text lines through
 * the GetVaultProjects delegate. It reads header lines and four-field project rows from them, then
 * fills the grid. Focusing a row fills the workspace box from a LocalWS.xml mapping, the enforced
 * folder or a Documents default. Opening either reuses a mapped folder's project.xml or downloads
 * into an empty folder; on success ResultingProjectFilePath is set and the dialog closes with OK.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using System.Xml.Linq;
using FenroNor.PlantToolResources.Resources;

namespace FenroNor.PlantToolsCommon.Cloud
{
    public sealed class OpenVaultProjectDialog : XtraFormWithHelpButton
    {
        private const string DefaultVaultProjectsFolder = "Vault Projects";
        /// <summary>
        /// Passed to GetVaultProjects. CreateInProcess fixes it at 0 because its listing delegate
        /// ignores the id.
        /// </summary>
        private readonly int _appId;
        /// <summary>
        /// These three values keep their defaults unless the listing supplies SERVER||, DATABASE||
        /// or ENFORCED_WORKING_FOLDER|| lines.
        /// </summary>
        private string _serverName = "localhost";
        private string _vaultDatabase = "Vault";
        private string _enforcedWorkingFolder = "";
        /// <summary>
        /// ServerProjectMapping elements read from LocalWS.xml. It is null when the file is missing
        /// or unreadable, and FindExistingMapping treats null as no mapping.
        /// </summary>
        private List<XElement> _projectMappings;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl m_labelServer;
        private DevExpress.XtraGrid.GridControl m_gridControlProjects;
        private DevExpress.XtraGrid.Views.Grid.GridView m_gridViewProjects;
        private DevExpress.XtraEditors.LabelControl m_labelLocalWS;
        private DevExpress.XtraEditors.TextEdit m_textBoxLocalWS;
        private DevExpress.XtraEditors.SimpleButton m_btnChange;
        private DevExpress.XtraEditors.SimpleButton m_btnOpen;
        private DevExpress.XtraEditors.SimpleButton m_btnCancel;

        /// <summary>
        /// Moves the find box into the group panel permanently and blanks the group caption so only
        /// the search box shows there. The data delegates are not set here, so a dialog built
        /// directly fails its GetVaultProjects call inside OnShown's try block and shows an error.
        /// </summary>
        public OpenVaultProjectDialog(int appId, Icon dialogIcon = null)
        {
            _appId = appId;
            InitializeComponent();
            // Falls back to the PDM application icon when no icon is passed.
            Icon = dialogIcon ?? FenroNor.PlantToolResources.Resources.PlantToolsResources.ApplicationIconPDM;
            Shown += OnShown;
            m_gridViewProjects.OptionsView.ShowGroupPanel = true;
            m_gridViewProjects.GroupPanelText = " ";
            m_gridViewProjects.OptionsFind.AlwaysVisible = true;
            m_gridViewProjects.OptionsFind.ShowClearButton = false;
            m_gridViewProjects.OptionsFind.ShowCloseButton = false;
            m_gridViewProjects.OptionsFind.ShowFindButton = false;
            m_gridViewProjects.OptionsFind.FindPanelLocation = GridFindPanelLocation.GroupPanel;
            m_gridViewProjects.DoubleClick += GridViewProjects_DoubleClick;
            m_gridViewProjects.FocusedRowChanged += GridViewProjects_FocusedRowChanged;
            m_btnOpen.Click += BtnOpen_Click;
            m_btnChange.Click += BtnChange_Click;
        }

        /// <summary>
        /// Builds a dialog backed by CloudCliConsole. On show, the console is started only if it is
        /// not already ready for appId. Downloads pass the project name and the Vault folder path.
        /// </summary>
        public static OpenVaultProjectDialog Create(int appId, AutoCADVersion autoCADVersion, Icon dialogIcon = null)
        {
            return new OpenVaultProjectDialog(appId, dialogIcon)
            {
                StartAutoCADConsole = async () =>
                {
                    if (!CloudCliConsole.IsReady(appId))
                        await CloudCliConsole.Start(appId, autoCADVersion);
                },
                GetVaultProjects = async (id) => await CloudCliConsole.GetVaultProjects(id),
                DownloadVaultProject = async (project, localWorkspacePath) =>
                {
                    return await CloudCliConsole.DownloadVaultProject(
                        appId,
                        project.ProjectName,
                        localWorkspacePath,
                        project.VaultFolderPath);
                }
            };
        }

        /// <summary>
        /// Builds a dialog that calls the given delegates directly and starts no console. Both
        /// delegates are required.
        /// </summary>
        public static OpenVaultProjectDialog CreateInProcess(
            Func<Task<string[]>> getVaultProjects,
            Func<VaultProjectItem, string, Task<string>> downloadVaultProject,
            Icon dialogIcon = null)
        {
            if (getVaultProjects == null)
                throw new ArgumentNullException(nameof(getVaultProjects));
            if (downloadVaultProject == null)
                throw new ArgumentNullException(nameof(downloadVaultProject));

            return new OpenVaultProjectDialog(0, dialogIcon)
            {
                StartAutoCADConsole = null,
                GetVaultProjects = async (_) => await getVaultProjects(),
                DownloadVaultProject = downloadVaultProject
            };
        }

        /// <summary>
        /// Awaited before listing when set; null skips the console step.
        /// </summary>
        private Func<Task> StartAutoCADConsole { get; set; }
        private Func<int, Task<string[]>> GetVaultProjects { get; set; }
        private Func<VaultProjectItem, string, Task<string>> DownloadVaultProject { get; set; }
        /// <summary>
        /// Assigned only just before the dialog closes with OK, so it stays null on cancel or
        /// failure.
        /// </summary>
        public string ResultingProjectFilePath { get; private set; }

        /// <summary>
        /// Each OperationStarted, which carries a status text, is matched by an OperationCompleted,
        /// including the error path in OnShown and every outcome of a download.
        /// </summary>
        public event EventHandler<string> OperationStarted;
        public event EventHandler OperationCompleted;

        private void OnOperationStarted(string operation) =>
            OperationStarted?.Invoke(this, operation);

        private void OnOperationCompleted() =>
            OperationCompleted?.Invoke(this, EventArgs.Empty);

        private void SetSkinToParent()
        {
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName);
        }

        /// <summary>
        /// Open stays disabled until at least one project row is parsed. If listing throws, the
        /// error is shown, OperationCompleted is still raised, and the grid stays empty.
        /// </summary>
        private async void OnShown(object sender, EventArgs e)
        {
            m_btnOpen.Enabled = false;
            SetSkinToParent();

            OnOperationStarted(PlantToolsResources.PlantCloud_LoadingProjects);

            string[] response;
            try
            {
                if (StartAutoCADConsole != null)
                {
                    await StartAutoCADConsole();
                }

                response = await GetVaultProjects(_appId);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(
                    "Error loading Vault projects: " + ex.Message,
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                OnOperationCompleted();
                return;
            }
            // A null listing is handled like an empty one, which leaves Open disabled.
            if (response == null)
                response = new string[0];

            var projects = new List<VaultProjectItem>();

            // Header prefixes are tested before the row split, so a header line is never taken as
            // a project row.
            foreach (var line in response)
            {
                if (line.StartsWith("SERVER||"))
                {
                    _serverName = line.Substring("SERVER||".Length);
                }
                else if (line.StartsWith("DATABASE||"))
                {
                    _vaultDatabase = line.Substring("DATABASE||".Length);
                }
                else if (line.StartsWith("ENFORCED_WORKING_FOLDER||"))
                {
                    _enforcedWorkingFolder = line.Substring("ENFORCED_WORKING_FOLDER||".Length);
                }
                else
                {
                    // Rows split on the two-character || separator, and only rows with exactly
                    // four fields are kept. For example, "A||B||C||$/Plant/A" gives name A,
                    // description B, modified C and folder $/Plant/A, while "A||B||C" is dropped.
                    var parts = line.Split(new[] { "||" }, StringSplitOptions.None);
                    if (parts.Length == 4)
                    {
                        projects.Add(new VaultProjectItem
                        {
                            ProjectName = parts[0],
                            ProjectDescription = parts[1],
                            LastModified = parts[2],
                            VaultFolderPath = parts[3]
                        });
                    }
                }
            }

            m_labelServer.Text = $"Vault Location: {_serverName}";
            // Loaded before the grid is bound and focused, so workspace lookups triggered by row
            // focus already see the mappings.
            LoadProjectMappings();

            m_gridControlProjects.DataSource = projects;
            // Columns are generated from VaultProjectItem's property names, so the caption lookups
            // below depend on those names staying the same.
            m_gridViewProjects.PopulateColumns();

            if (m_gridViewProjects.Columns.Count > 0)
            {
                m_gridViewProjects.Columns["ProjectName"].Caption = PlantToolsResources.PlantCloud_VaultColumn_ProjectName;
                m_gridViewProjects.Columns["ProjectDescription"].Caption = PlantToolsResources.PlantCloud_VaultColumn_ProjectDescription;
                m_gridViewProjects.Columns["LastModified"].Caption = PlantToolsResources.PlantCloud_VaultColumn_LastModified;
                m_gridViewProjects.Columns["VaultFolderPath"].Caption = PlantToolsResources.PlantCloud_VaultColumn_VaultFolderPath;
            }

            OnOperationCompleted();

            // Focuses the first project and enables Open. An empty listing leaves Open disabled.
            if (projects.Count > 0)
            {
                m_gridViewProjects.FocusedRowHandle = 0;
                m_btnOpen.Enabled = true;
            }
        }

        /// <summary>
        /// A negative focused handle, meaning no focused data row, gives null.
        /// </summary>
        private VaultProjectItem SelectedProject
        {
            get
            {
                if (m_gridViewProjects.FocusedRowHandle >= 0)
                    return m_gridViewProjects.GetRow(m_gridViewProjects.FocusedRowHandle) as VaultProjectItem;
                return null;
            }
        }

        /// <summary>
        /// Opens only when the double-click hits a row and Open is enabled. Clicks elsewhere, or
        /// clicks during a download (when Open is disabled), are ignored.
        /// </summary>
        private async void GridViewProjects_DoubleClick(object sender, EventArgs e)
        {
            var info = m_gridViewProjects.CalcHitInfo(m_gridControlProjects.PointToClient(Control.MousePosition));
            if (info.InRow && m_btnOpen.Enabled)
                await OpenSelectedProject();
        }

        private async void BtnOpen_Click(object sender, EventArgs e)
        {
            await OpenSelectedProject();
        }

        /// <summary>
        /// Browsing starts at the current workspace text. Cancelling leaves the text unchanged.
        /// </summary>
        private void BtnChange_Click(object sender, EventArgs e)
        {
            using (var folderDialog = new FolderBrowserDialog())
            {
                folderDialog.Description = "Select a local workspace folder:";
                folderDialog.SelectedPath = m_textBoxLocalWS.Text;
                if (folderDialog.ShowDialog(this) == DialogResult.OK)
                {
                    m_textBoxLocalWS.Text = folderDialog.SelectedPath;
                }
            }
        }

        private void GridViewProjects_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            UpdateLocalWorkspacePath();
        }

        /// <summary>
        /// Chooses the workspace path in this order: an existing mapping whose folder exists, then
        /// the enforced working folder, then Documents\Vault Projects. Only the last case enables
        /// the text box and the Change button.
        /// </summary>
        private void UpdateLocalWorkspacePath()
        {
            var project = SelectedProject;
            if (project == null)
            {
                m_textBoxLocalWS.Text = string.Empty;
                m_btnChange.Enabled = false;
                m_textBoxLocalWS.Enabled = false;
                return;
            }

            m_btnChange.Enabled = false;
            m_textBoxLocalWS.Enabled = false;

            var mapped = FindExistingMapping(project.VaultFolderPath);
            if (!string.IsNullOrEmpty(mapped) && Directory.Exists(mapped))
            {
                m_textBoxLocalWS.Text = mapped;
                return;
            }

            // Slashes are turned into backslashes and the first two characters dropped. For
            // example, "$/Plant/P1" becomes "Plant\P1". A path of two characters or fewer falls
            // back to the project name.
            string normalized = project.VaultFolderPath.Replace("/", "\\");
            string relativePath = normalized.Length > 2 ? normalized.Substring(2) : project.ProjectName;

            string defaultPath = string.Empty;
            if (!string.IsNullOrEmpty(_enforcedWorkingFolder))
            {
                defaultPath = Path.Combine(_enforcedWorkingFolder, relativePath);
            }

            if (string.IsNullOrEmpty(defaultPath))
            {
                defaultPath = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                    DefaultVaultProjectsFolder,
                    relativePath);

                m_btnChange.Enabled = true;
                m_textBoxLocalWS.Enabled = true;
            }
            m_textBoxLocalWS.Text = defaultPath;
        }

        /// <summary>
        /// Collects every ServerProjectMapping element at any depth in LocalWS.xml under the
        /// roaming AppData folder. Any load or parse error is swallowed and leaves the list null.
        /// </summary>
        private void LoadProjectMappings()
        {
            _projectMappings = null;
            try
            {
                string path = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "Autodesk",
                    "AutoCAD Plant 3D",
                    "LocalWS.xml");
                if (File.Exists(path))
                {
                    var doc = XDocument.Load(path);
                    _projectMappings = doc.Descendants("ServerProjectMapping").ToList();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Makes two passes. The first looks for a mapping matching the server name and Vault path;
        /// the second matches the database name and path. Comparisons ignore case and missing
        /// attributes count as empty strings, so a server match wins even if a database match comes
        /// earlier in the file. The returned LocalPath can be null when that attribute is absent.
        /// </summary>
        private string FindExistingMapping(string vaultFolderPath)
        {
            if (_projectMappings == null)
                return null;

            foreach (var mapping in _projectMappings)
            {
                string server = (string)mapping.Attribute("Server") ?? "";
                string serverPath = (string)mapping.Attribute("ServerPath") ?? "";
                if (string.Equals(server, _serverName, StringComparison.OrdinalIgnoreCase) &&
                    string.Equals(serverPath, vaultFolderPath, StringComparison.OrdinalIgnoreCase))
                {
                    return (string)mapping.Attribute("LocalPath");
                }
            }

            foreach (var mapping in _projectMappings)
            {
                string database = (string)mapping.Attribute("Database") ?? "";
                string serverPath = (string)mapping.Attribute("ServerPath") ?? "";
                if (string.Equals(database, _vaultDatabase, StringComparison.OrdinalIgnoreCase) &&
                    string.Equals(serverPath, vaultFolderPath, StringComparison.OrdinalIgnoreCase))
                {
                    return (string)mapping.Attribute("LocalPath");
                }
            }

            return null;
        }

        /// <summary>
        /// The workspace box must be non-empty even when a mapping will be used. If a mapped folder
        /// exists, nothing is downloaded: its project.xml is returned if present, otherwise an
        /// error is shown.
        /// </summary>
        private async Task OpenSelectedProject()
        {
            var project = SelectedProject;
            if (project == null)
                return;

            string localWorkspacePath = m_textBoxLocalWS.Text.Trim();
            if (string.IsNullOrEmpty(localWorkspacePath))
            {
                XtraMessageBox.Show("Please specify a local workspace.");
                return;
            }

            string mappedPath = FindExistingMapping(project.VaultFolderPath);
            if (!string.IsNullOrEmpty(mappedPath) && Directory.Exists(mappedPath))
            {
                string existingProjectFile = Path.Combine(mappedPath, "project.xml");
                if (File.Exists(existingProjectFile))
                {
                    ResultingProjectFilePath = existingProjectFile;
                    this.DialogResult = DialogResult.OK;
                    Close();
                    return;
                }
                else
                {
                    XtraMessageBox.Show(
                        $"Project.xml not found at:\n{existingProjectFile}",
                        "Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }
            }

            // A folder that does not exist yet passes this check. The path goes to
            // DownloadVaultProject exactly as typed, after trimming.
            if (Directory.Exists(localWorkspacePath) && Directory.EnumerateFileSystemEntries(localWorkspacePath).Any())
            {
                XtraMessageBox.Show(
                    $"The folder already contains files:\n{localWorkspacePath}\n\nPlease select an empty folder.",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            try
            {
                // Disabling the buttons stops Open or a double-click from starting a second
                // download. The finally block re-enables them and raises OperationCompleted after
                // any outcome.
                m_btnOpen.Enabled = false;
                m_btnChange.Enabled = false;
                OnOperationStarted("Downloading Vault project...");
                var projectFile = await DownloadVaultProject(project, localWorkspacePath);

                // A null or empty result counts as a failed download, and the dialog stays open
                // for another try.
                if (!string.IsNullOrEmpty(projectFile))
                {
                    ResultingProjectFilePath = projectFile;
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    XtraMessageBox.Show(
                        "Failed to download or locate the requested project from Vault.",
                        "Download Failed",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(
                    "Error downloading Vault project: " + ex.Message,
                    "Download Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            finally
            {
                m_btnOpen.Enabled = true;
                m_btnChange.Enabled = true;
                OnOperationCompleted();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Anchors the grid and workspace row so they resize with the form. The grid is read-only,
        /// Open is the accept button, and Cancel closes with DialogResult.Cancel. The constructor
        /// later turns the group panel back on to host the find box.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelServer = new DevExpress.XtraEditors.LabelControl();
            this.m_gridControlProjects = new DevExpress.XtraGrid.GridControl();
            this.m_gridViewProjects = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.m_labelLocalWS = new DevExpress.XtraEditors.LabelControl();
            this.m_textBoxLocalWS = new DevExpress.XtraEditors.TextEdit();
            this.m_btnChange = new DevExpress.XtraEditors.SimpleButton();
            this.m_btnOpen = new DevExpress.XtraEditors.SimpleButton();
            this.m_btnCancel = new DevExpress.XtraEditors.SimpleButton();

            ((System.ComponentModel.ISupportInitialize)(this.m_gridControlProjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridViewProjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_textBoxLocalWS.Properties)).BeginInit();
            this.SuspendLayout();

            this.m_labelServer.Location = new System.Drawing.Point(12, 12);
            this.m_labelServer.Name = "m_labelServer";
            this.m_labelServer.Size = new System.Drawing.Size(36, 13);
            this.m_labelServer.TabIndex = 0;
            this.m_labelServer.Text = "Vault Location: localhost";

            this.m_gridControlProjects.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top |
                                                System.Windows.Forms.AnchorStyles.Bottom |
                                                System.Windows.Forms.AnchorStyles.Left |
                                                System.Windows.Forms.AnchorStyles.Right);

            this.m_gridControlProjects.Location = new System.Drawing.Point(12, 35);
            this.m_gridControlProjects.MainView = this.m_gridViewProjects;
            this.m_gridControlProjects.Name = "m_gridControlProjects";
            this.m_gridControlProjects.Size = new System.Drawing.Size(860, 310);
            this.m_gridControlProjects.TabIndex = 1;
            this.m_gridControlProjects.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.m_gridViewProjects});

            this.m_gridViewProjects.GridControl = this.m_gridControlProjects;
            this.m_gridViewProjects.Name = "m_gridViewProjects";
            this.m_gridViewProjects.OptionsBehavior.Editable = false;
            this.m_gridViewProjects.OptionsView.ShowGroupPanel = false;

            this.m_labelLocalWS.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
            this.m_labelLocalWS.Location = new System.Drawing.Point(12, 355);
            this.m_labelLocalWS.Name = "m_labelLocalWS";
            this.m_labelLocalWS.Size = new System.Drawing.Size(83, 13);
            this.m_labelLocalWS.TabIndex = 2;
            this.m_labelLocalWS.Text = "Local Workspace:";

            this.m_textBoxLocalWS.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left |
                                               System.Windows.Forms.AnchorStyles.Right |
                                               System.Windows.Forms.AnchorStyles.Bottom);
            this.m_textBoxLocalWS.Location = new System.Drawing.Point(12, 375);
            this.m_textBoxLocalWS.Name = "m_textBoxLocalWS";
            this.m_textBoxLocalWS.Size = new System.Drawing.Size(750, 20);
            this.m_textBoxLocalWS.TabIndex = 3;

            this.m_btnChange.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
            this.m_btnChange.Location = new System.Drawing.Point(772, 373);
            this.m_btnChange.Name = "m_btnChange";
            this.m_btnChange.Size = new System.Drawing.Size(100, 23);
            this.m_btnChange.TabIndex = 4;
            this.m_btnChange.Text = "Change...";

            this.m_btnOpen.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
            this.m_btnOpen.Location = new System.Drawing.Point(666, 426);
            this.m_btnOpen.Name = "m_btnOpen";
            this.m_btnOpen.Size = new System.Drawing.Size(100, 23);
            this.m_btnOpen.TabIndex = 6;
            this.m_btnOpen.Text = "Open";

            this.m_btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Bottom;
            this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnCancel.Location = new System.Drawing.Point(772, 426);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(100, 23);
            this.m_btnCancel.TabIndex = 7;
            this.m_btnCancel.Text = "Cancel";

            this.AcceptButton = this.m_btnOpen;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btnCancel;
            this.ClientSize = new System.Drawing.Size(884, 461);
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOpen);
            this.Controls.Add(this.m_btnChange);
            this.Controls.Add(this.m_textBoxLocalWS);
            this.Controls.Add(this.m_labelLocalWS);
            this.Controls.Add(this.m_gridControlProjects);
            this.Controls.Add(this.m_labelServer);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.HelpButton = true;
            this.Name = "OpenVaultProjectDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Open Project From Vault";

            ((System.ComponentModel.ISupportInitialize)(this.m_gridControlProjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridViewProjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_textBoxLocalWS.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

    /// <summary>
    /// One parsed listing row. Its property names are also the grid column names, and LastModified
    /// keeps the raw listing text.
    /// </summary>
    public class VaultProjectItem
    {
        public string ProjectName { get; set; }
        public string ProjectDescription { get; set; }
        public string LastModified { get; set; }
        public string VaultFolderPath { get; set; }
    }

    /// <summary>
    /// Wraps a raw window handle as an IWin32Window, for example to pass as the owner to
    /// ShowDialog.
    /// </summary>
    public class OwnerWindow : IWin32Window
    {
        public IntPtr Handle { get; }

        public OwnerWindow(IntPtr handle)
        {
            Handle = handle;
        }
    }
}
