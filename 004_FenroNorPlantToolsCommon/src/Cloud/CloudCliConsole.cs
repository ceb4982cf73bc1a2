/*
 * Runs a headless AutoCAD core console (accoreconsole) that serves cloud project commands for one
 * host application, identified by appId. Start launches the console with a generated script and a
 * throwaway profile, records the app/console PID pair in a persisted process list, and waits until
 * the per-app command file raises CommandAdded. The public command wrappers then go through
 * Execute, which appends a command to that file and polls until a CommandEnded response arrives or
 * the console dies. StartInternal sets shared static state (definition, original and temporary
 * profile names) that DownloadProject and RestoreActiveProfile read, so Start must run first. The
 * remaining public methods remove consoles, files and profiles left over from earlier sessions.
 */
using System.Diagnostics;
using System.Linq;
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Management;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using FenroNor.PlantToolsCommon.AutoCADVersions;
using DevExpress.XtraSplashScreen;
using log4net;

namespace FenroNor.PlantToolsCommon.Cloud
{
    public static class CloudCliConsole
    {
        /// <summary>
        /// Versions that may host the console. The order matters: when the requested version is not
        /// usable, FindValidCloudAutoCADVersion takes the first installed entry in this list, so
        /// v2023 wins over later versions.
        /// </summary>
        private static readonly List<AutoCADVersion> ValidCloudAutoCadVersions = new List<AutoCADVersion>
        {
            AutoCADVersion.v2023,
            AutoCADVersion.v2024,
            AutoCADVersion.v2025,
            AutoCADVersion.v2026,
            AutoCADVersion.v2027,
        };

        /// <summary>
        /// Used as a prefix match in TerminateObsoleteConsoles and as an exact name in
        /// GetCliProcess.
        /// </summary>
        private const string AcCoreConsole = "accoreconsole";

        /// <summary>
        /// Marker inside BaseDllName that GetPlantCloudCliDll replaces with the version display
        /// name, giving one DLL file name per AutoCAD version.
        /// </summary>
        private const string BaseDllNameVersionReplacement = "@@@@";

        private const string BaseDllName = "PelberaPlantCloudCLI" + BaseDllNameVersionReplacement + ".dll";

        /// <summary>
        /// The script runs one of these three commands. CreateScript picks the De or En variant
        /// from the preferred language and falls back to the plain name for any other language.
        /// </summary>
        private const string CommandName = "_PlantCLIStartPlantCloud";
        private const string CommandNameEn = "_PlantCLIStartPlantCloudEn";
        private const string CommandNameDe = "_PlantCLIStartPlantCloudDe";

        /// <summary>
        /// Holds the single file-watcher UI thread. The window's Closed handler sets it back to
        /// null, which lets a later Start open a new watcher.
        /// </summary>
        private static Thread _fileWatcherThread;

        /// <summary>
        /// Created lazily by the first method that needs it and then cached for the rest of the
        /// process. IsValidCloudAutoCADVersion dereferences it, so callers create it first.
        /// </summary>
        private static InstalledAutocadPlantVersions _installedAutocadPlantVersions = null;

        /// <summary>
        /// Set by StartInternal to the installation the console runs from. DownloadProject and
        /// RestoreActiveProfile read it afterwards.
        /// </summary>
        private static AutocadDefinition _autocadDefinition;

        /// <summary>
        /// The profile that was active before the console started. RestoreActiveProfile reactivates
        /// it, and DownloadProject reads the working-folder settings from it.
        /// </summary>
        private static string _originalProfile;
        /// <summary>
        /// Name of the profile the console is started with. RestoreActiveProfile deletes it from
        /// the registry.
        /// </summary>
        private static string _temporaryProfileName;



        /// <summary>
        /// Sticky choice: StartInternal sets it only while it is None, so the first requested
        /// version is reused on later starts. It resets to None only when no installation is found.
        /// </summary>
        private static AutoCADVersion CurrentAutoCADVersion { get; set; } = AutoCADVersion.None;

        private static ILog Log => LogHelper.Log();

        /// <summary>
        /// Win32 imports. They grant the console process foreground rights and locate its visible
        /// top-level windows.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool AllowSetForegroundWindow(int dwProcessId);

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool EnumWindows(EnumWindowsProc lpEnumFunc, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        /// <summary>
        /// Callback for EnumWindows. Returning false stops the enumeration.
        /// </summary>
        private delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        /// <summary>
        /// When true, Start opens a diagnostic watcher window for the command and progress files.
        /// The Icon and Skin properties style that window when they are set.
        /// </summary>
        public static bool CLIFileWatcher { get; set; }

        public static Icon CLIFileWatcherIcon { get; set; }

        public static string CLIFileWatcherSkin { get; set; }

        /// <summary>
        /// Optional callback invoked whenever the CLI reports new progress.
        /// Receives the display string so callers
        /// (e.g. a wait form) can surface what the CLI is currently doing.
        /// </summary>
        public static Action<string> CliProgressHandler { get; set; }

        /// <summary>
        /// Resolves the installation to use. The requested version is used when installed and
        /// supported, otherwise the first supported installed one. That version is then looked up
        /// with the current AutoCAD language and accepted only if accoreconsole.exe sits in its
        /// AcadLocation. Lookup exceptions, a missing definition or a missing exe all give null.
        /// </summary>
        public static AutocadDefinition GetInstalledCloudSupportingAutoCADVersion(
            AutoCADVersion currentAutoCadVersion = AutoCADVersion.None)
        {
            if (_installedAutocadPlantVersions == null)
            {
                _installedAutocadPlantVersions = new InstalledAutocadPlantVersions();
            }

            AutoCADVersion cloudReadyVersion = FindValidCloudAutoCADVersion(currentAutoCadVersion);

            if (cloudReadyVersion == AutoCADVersion.None)
                return null;

            try
            {
                AutocadDefinition autocadDefinition =
                    _installedAutocadPlantVersions[cloudReadyVersion,
                        LanguageManager.Instance.AutoCADCurrentLanguage];

                if (autocadDefinition != null
                    && File.Exists(Path.Combine(autocadDefinition.AcadLocation, "accoreconsole.exe")))
                {
                    return autocadDefinition;
                }
            }
            catch (Exception)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// True when at least one supported version with the current language and a console exe is
        /// found.
        /// </summary>
        public static bool IsCloudSupportingAutoCADInstalled()
        {
            return GetInstalledCloudSupportingAutoCADVersion() != null;
        }

        /// <summary>
        /// Ready means the persisted process list has an entry for appId whose console PID still
        /// belongs to a running accoreconsole process.
        /// </summary>
        public static bool IsReady(int appId)
        {
            return GetCliProcess(appId) != null;
        }

        /// <summary>
        /// Starts the console for appId unless it is already ready, then waits in 100 ms steps
        /// until the command file raises CommandAdded. It stops waiting early if the console failed
        /// to start or has exited. Afterwards it restores the active profile if it launched a
        /// console and may open the watcher window. Exceptions are logged and rethrown.
        /// </summary>
        public static async Task Start(int appId, AutoCADVersion autocadVersion)
        {
            Log.Info(StringUtils.DebuStartEndMsg($"Console about to start ({appId})...", true));

            try
            {
                CancelToken token = new CancelToken();

                CloudCliCommandFile file = new CloudCliCommandFile(appId);
                // Any command appended to this app's command file ends the wait below, which Start
                // treats as a sign that startup finished.
                EventHandler<CloudCliCommand> commandAdded = (sender, e) => { token.Cancel = true; };
                file.CommandAdded += commandAdded;

                bool consoleStarted = false;
                Process cliProcess = null;

                try
                {
                    // An already running console needs no wait, so the loop below is skipped.
                    if (IsReady(appId))
                    {
                        token.Cancel = true;
                    }
                    else
                    {
                        cliProcess = StartInternal(appId, autocadVersion);
                        // Set even when StartInternal returns null, so the loop can tell a failed
                        // launch apart from an existing console.
                        consoleStarted = true;
                    }

                    while (!token.Cancel)
                    {
                        if (consoleStarted && cliProcess == null)
                        {
                            Log.Error("accoreconsole process failed to start.");
                            return;
                        }

                        if (consoleStarted && cliProcess != null && cliProcess.HasExited)
                        {
                            Log.Error("accoreconsole process exited unexpectedly during startup.");
                            return;
                        }

                        await Task.Delay(100);
                    }
                }
                finally
                {
                    // The console only needed the temporary profile while loading. Once the wait
                    // ends, the original profile is made active again and the temporary key
                    // removed. The Exited handler in StartInternal calls the same method again
                    // later.
                    if (consoleStarted)
                    {
                        RestoreActiveProfile();
                    }

                    file.CommandAdded -= commandAdded;

                    // Runs in finally, so the watcher also opens after a failed or aborted
                    // startup. The null check keeps it to one window per process.
                    if (CLIFileWatcher && _fileWatcherThread == null)
                    {
                        _fileWatcherThread = new Thread(() =>
                        {
                            FileWatcher fileWatcher = new FileWatcher();
                            if (CLIFileWatcherIcon != null)
                            {
                                fileWatcher.Icon = CLIFileWatcherIcon;
                            }

                            if (CLIFileWatcherSkin != null)
                            {
                                fileWatcher.LookAndFeel.SetSkinStyle(CLIFileWatcherSkin);
                            }

                            string filePath = CloudCliCommandFile.GetFilePath(appId);
                            fileWatcher.Text += " - " + filePath;
                            fileWatcher.Watch(filePath);
                            fileWatcher.WatchProgress(CloudCliProgressFile.GetFilePath(appId));

                            // Stops watching and clears the static field so a later Start can
                            // create a fresh watcher thread.
                            fileWatcher.Closed += (sender, args) =>
                            {
                                fileWatcher.Unwatch();
                                fileWatcher = null;
                                _fileWatcherThread = null;
                            };

                            Application.Run(fileWatcher);
                        });
                        // WinForms windows and their message loop need a single-threaded
                        // apartment, and Application.Run blocks this thread until the window
                        // closes.
                        _fileWatcherThread.SetApartmentState(ApartmentState.STA);
                        _fileWatcherThread.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Drops the app's entry from the persisted list, so GetCliProcess and IsReady stop finding
        /// the console. It then writes a NotifyConsoleClosed command to the file. Only the first
        /// matching entry is removed. Errors are logged and rethrown.
        /// </summary>
        public static void Close(int appId)
        {
            Log.Info(StringUtils.DebuStartEndMsg($"Console about to close ({appId}) ...", false));

            try
            {
                CloudCliProcessList cliProcessList = CloudCliProcessList.Load() ?? new CloudCliProcessList();
                CloudCliProcess cliProcess = cliProcessList.Items.FirstOrDefault(o => o.App == appId);
                if (cliProcess != null)
                {
                    cliProcessList.Items.Remove(cliProcess);
                    cliProcessList.Save();
                }

                CloudCliCommandFile file = new CloudCliCommandFile(appId);
                file.AddCommand("NotifyConsoleClosed");
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Kills consoles that no longer serve a live host. A listed console is kept while its App
        /// PID matches a running process whose name starts with "Plant", and is killed otherwise.
        /// An unlisted console is killed only if its command line contains this app's key. Example:
        /// appId -1 in process 4321 kills an unlisted console launched with a script path
        /// containing "[CId4321]".
        /// </summary>
        public static void TerminateObsoleteConsoles(int appId = -1)
        {
            int[] cliIds = Process.GetProcesses().Where(o => o.ProcessName.StartsWith(AcCoreConsole)).Select(o => o.Id)
                .ToArray();
            int[] plantsIds = Process.GetProcesses().Where(o => o.ProcessName.StartsWith("Plant"))
                .Select(o => o.Id).ToArray();

            CloudCliProcessList cliProcessList = CloudCliProcessList.Load() ?? new CloudCliProcessList();

            foreach (int cliId in cliIds)
            {
                bool mustBeTerminated = true;

                CloudCliProcess cliProcess = cliProcessList.Items.FirstOrDefault(o => o.Cli == cliId);
                if (cliProcess != null)
                {
                    if (plantsIds.Contains(cliProcess.App))
                    {
                        // plant session is still running
                        continue;
                    }
                }
                else
                {
                    // An unlisted console is only ours if it carries our key, so consoles of other
                    // host processes are left alone.
                    mustBeTerminated = IsProcessAttachedToCurrentApp(cliId, appId);
                }

                if (mustBeTerminated)
                {
                    Log.Debug($"kill process {cliId}");
                    Process.GetProcessById(cliId).Kill();
                }
            }
        }

        /// <summary>
        /// Deletes every file in the command-file temp folder whose name contains this app's key.
        /// With appId -1 the key comes from the current process id. Files that cannot be deleted
        /// are skipped silently.
        /// </summary>
        public static void CleanTemporaryCloudCliFiles(int appId = -1)
        {
            string[] fileNames = Directory.GetFiles(CloudCliCommandFile.GetTempFolderPath(),
                "*" + GetCurrentAppKey(appId) + "*");
            if (fileNames.Length > 0)
            {
                foreach (string fileName in fileNames)
                {
                    try
                    {
                        File.Delete(fileName);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Walks every installed definition of every supported version and lets the profile helper
        /// remove leftover temporary profiles. Failures are logged and not rethrown, so callers
        /// continue.
        /// </summary>
        public static void CleanOrphanedTempProfiles()
        {
            try
            {
                if (_installedAutocadPlantVersions == null)
                {
                    _installedAutocadPlantVersions = new InstalledAutocadPlantVersions();
                }

                foreach (AutoCADVersion cloudCliAutoCadVersion in ValidCloudAutoCadVersions)
                {
                    foreach (AutocadDefinition autocadDefinition in
                             _installedAutocadPlantVersions[cloudCliAutoCadVersion])
                    {
                        AutoCADProfileHelper.CleanOrphanedTempProfiles(autocadDefinition);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// Reads a process command line through a WMI Win32_Process query. Only the first row is
        /// used. It returns null when no row matches or the CommandLine property is null.
        /// </summary>
        private static string GetProcessCommandLine(int processId)
        {
            string commandLine = null;
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(
                       "SELECT CommandLine FROM Win32_Process WHERE ProcessId = " + processId))
            using (ManagementObjectCollection results = searcher.Get())
            {
                foreach (ManagementObject process in results)
                {
                    commandLine = process["CommandLine"]?.ToString();
                    break;
                }
            }

            return commandLine;
        }

        /// <summary>
        /// The script path passed with /s embeds the app key (see GetScriptFilePath), so a console
        /// started for this app has the key in its command line. An empty or unreadable command
        /// line counts as not attached.
        /// </summary>
        private static bool IsProcessAttachedToCurrentApp(int processId, int appId = -1)
        {
            string currentAppKey = GetCurrentAppKey(appId);
            string processCommandLine = GetProcessCommandLine(processId);

            return !string.IsNullOrWhiteSpace(processCommandLine) &&
                   processCommandLine.Contains(currentAppKey);
        }

        //------------------------------------------------------------------------------------------------------
        #region commands

        #region a360

        public static async Task<string[]> GetA360Hubs(int appId)
        {
            // Returns the raw result array, or null when the wait in Execute ended without a
            // response.
            return await Execute(appId, "GetA360Hubs");
        }

        public static async Task<string[]> GetA360Projects(int appId, string a360Hub)
        {
            return await Execute(appId, "GetA360Projects", a360Hub);
        }

        #endregion a360

        #region vaultpro

        #region login/logout

        public static async Task<string[]> GetVaultProjects(int appId)
        {
            // Grants the console foreground rights before the command is sent.
            GrantCliProcessForegroundPermission(appId);
            return await Execute(appId, "GetVaultProjects");
        }

        #endregion login/logout

        public static async Task<string[]> GetDocProjects(int appId, string a360Hub, string a360Project)
        {
            return await Execute(appId, "GetDocProjects", a360Hub, a360Project);
        }

        public static async Task<string> DownloadProject(int appId, string a360Hub, string a360Project,
            string docProject)
        {
            // Reads the working-folder settings from the profile captured in StartInternal, so a
            // console must have been started in this process first. A null folder is sent as an
            // empty string.
            string plantWorkingFolder =
                AutoCADProfileHelper.GetPlantWorkingFolder(_originalProfile, _autocadDefinition);
            bool enforceWorkingFolder =
                AutoCADProfileHelper.GetPlantEnforceWorkingFolder(_originalProfile, _autocadDefinition);

            // Only the first result line is returned. It is null when Execute returned nothing.
            return (await Execute(appId, "DownloadProject", a360Hub, a360Project, docProject,
                plantWorkingFolder ?? string.Empty, enforceWorkingFolder))?.FirstOrDefault();
        }

        public static async Task<string> DownloadVaultProject(int appId, string docProject, string localWorkspacePath,
            string vaultFolderPath)
        {
            GrantCliProcessForegroundPermission(appId);
            return (await Execute(appId, "DownloadVaultProject", docProject, localWorkspacePath,
                                vaultFolderPath))
                ?.FirstOrDefault();
        }

        public static async Task<bool> EnsureProjectLoggedIn(int appId, string projectPath)
        {
            GrantCliProcessForegroundPermission(appId);
            // bool.TryParse treats a null or unrecognised reply as false, so a dead console reads
            // as not logged in. Example: "True" gives true, null gives false.
            string result = (await Execute(appId, "EnsureProjectLoggedIn", projectPath))?.FirstOrDefault();
            return bool.TryParse(result, out bool loggedIn) && loggedIn;
        }

        public static async Task LoadProject(int appId, string projectPath)
        {
            GrantCliProcessForegroundPermission(appId);
            string[] results = await Execute(appId, "LoadProject", projectPath);

            // Only an explicit first result of "LoginFailed" throws. A null result from a console
            // that died does not throw.
            if (results != null && results.Length > 0 && results[0] == "LoginFailed")
                throw new CloudLoginFailedException();
        }

        public static async Task RefreshFromProject(int appId)
        {
            await Execute(appId, "RefreshProject");
        }

        public static async Task MigrateToZip(int appId, string projectPath)
        {
            await Execute(appId, "MigrateToZip", projectPath);
        }

        public static async Task DownloadAllPTFiles(int appId, string projectPath, PtDownloadScope scope)
        {
            GrantCliProcessForegroundPermission(appId);
            // The scope enum travels as its name string. This command and MigrateToZip are the
            // only ones for which Execute polls the progress file.
            await Execute(appId, "DownloadAllPTFiles", projectPath, scope.ToString());
        }

        public static async Task<bool> HasPTFilesOnServer(int appId, string projectPath)
        {
            string result = (await Execute(appId, "HasPTFilesOnServer", projectPath))?.FirstOrDefault();
            return bool.TryParse(result, out bool hasFiles) && hasFiles;
        }

        public static async Task<DocFileInfo> GetDocFileInfo(int appId, string projectPath, string filePathOrGuid)
        {
            // The reply is positional. Index 0 is the checked-out flag, then indexes 1 to 5 are
            // checked-out time, machine, checked-in time, checked-in by and checked-out by.
            // Missing positions become false or an empty string, and a null reply becomes an empty
            // array.
            string[] result = await Execute(appId, "GetDocFileInfo", projectPath, filePathOrGuid) ?? Array.Empty<string>();

            bool checkedOut;
            return new DocFileInfo
            {
                CheckedOut = (result.Length >= 1) && bool.TryParse(result[0], out checkedOut) && checkedOut,
                CheckedOutTime = result.Length > 1 ? result[1] : string.Empty,
                CheckOutMachine = result.Length > 2 ? result[2] : string.Empty,
                CheckedInTime = result.Length > 3 ? result[3] : string.Empty,
                CheckedInBy = result.Length > 4 ? result[4] : string.Empty,
                CheckedOutBy = result.Length > 5 ? result[5] : string.Empty,
            };
        }

        public static async Task DownloadFiles(int appId, string projectPath, string[] filePaths, bool showProgress = true)
        {
            // Builds the flat parameter list of project path followed by each file path.
            // OfType<object> also drops null entries, which shifts later paths forward. The
            // showProgress argument is not passed on.
            object[] parameters = new[] { projectPath }.Concat(filePaths).OfType<object>().ToArray();
            await Execute(appId, "DownloadFiles", parameters);
        }

        public static async Task DownloadFile(int appId, string projectPath, string filePath)
        {
            await Execute(appId, "DownloadFile", projectPath, filePath);
        }

        public static async Task CheckInFile(int appId, string projectPath, string filePathOrGuid,
            bool keepCheckedOut = false, bool cleanUpCachedFile = false)
        {
            // The two flags are sent as boolean parameters after the file.
            await Execute(appId, "CheckInFile", projectPath, filePathOrGuid, keepCheckedOut, cleanUpCachedFile);
        }

        public static async Task AddOrCheckInFiles(int appId, string projectPath, string[] filePathsOrGuids,
            bool keepCheckedOut = false, bool cleanUpCachedFile = false)
        {
            // All paths travel as one pipe-joined argument. Example: ["a.dwg", "b.dwg"] becomes
            // "a.dwg|b.dwg".
            string filePathsOrGuidsCombined = String.Join("|", filePathsOrGuids);
            await Execute(appId, "AddOrCheckInFiles", projectPath, filePathsOrGuidsCombined, keepCheckedOut,
                cleanUpCachedFile);
        }

        public static async Task CheckInFiles(int appId, string projectPath, string[] filePathsOrGuids,
            bool keepCheckedOut = false, bool cleanUpCachedFile = false)
        {
            // Sends the pipe-joined list through the same CheckInFile command that the single-file
            // method uses.
            string filePathsOrGuidsCombined = String.Join("|", filePathsOrGuids);
            await Execute(appId, "CheckInFile", projectPath, filePathsOrGuidsCombined, keepCheckedOut,
                cleanUpCachedFile);
        }

        public static async Task CheckOutFile(int appId, string projectPath, string filePathOrGuid)
        {
            await Execute(appId, "CheckOutFile", projectPath, filePathOrGuid);
        }

        public static async Task CheckOutMultipleFiles(int appId, string projectPath, List<string> filePathOrGuids)
        {
            // Same flattening as DownloadFiles: the project path first, then one parameter per
            // entry, with null entries dropped.
            object[] parameters = new[] { projectPath }.Concat(filePathOrGuids).OfType<object>().ToArray();
            await Execute(appId, "CheckOutMultipleFiles", parameters);
        }

        public static async Task UndoCheckOutFile(int appId, string projectPath, string filePathOrGuid,
            bool cleanUpCachedFile = false)
        {
            await Execute(appId, "UndoCheckOutFile", projectPath, filePathOrGuid, cleanUpCachedFile);
        }

        public static async Task AddFileToServer(int appId, string projectPath, string filePath)
        {
            await Execute(appId, "AddFileToServer", projectPath, filePath);
        }

        public static async Task RemoveFileFromServer(int appId, string projectPath, string filePath)
        {
            await Execute(appId, "RemoveFileFromServer", projectPath, filePath);
        }

        public static async Task<string> GetCheckedOutByUser(int appId, string projectPath, string filePathOrGuid)
        {
            return (await Execute(appId, "GetCheckedOutByUser", projectPath, filePathOrGuid))?.FirstOrDefault();
        }

        public static async Task<string> GetCheckedOutTime(int appId, string projectPath, string filePathOrGuid)
        {
            return (await Execute(appId, "GetCheckedOutTime", projectPath, filePathOrGuid))?.FirstOrDefault();
        }

        public static async Task<bool> AvailableForCheckOut(int appId, string projectPath, string filePathOrGuid)
        {
            string result = (await Execute(appId, "AvailableForCheckOut", projectPath, filePathOrGuid))?.FirstOrDefault();
            // As with the other boolean queries, anything other than a parseable "true" yields
            // false.
            return bool.TryParse(result, out bool availableForCheckOut) && availableForCheckOut;
        }

        public static async Task<bool> IsFileCheckedOutByMe(int appId, string projectPath, string filePathOrGuid)
        {
            string result = (await Execute(appId, "IsFileCheckedOutByMe", projectPath, filePathOrGuid))?.FirstOrDefault();
            return bool.TryParse(result, out bool isCheckedOutByMe) && isCheckedOutByMe;
        }

        public static async Task<bool> FileExistsOnServer(int appId, string projectPath, string filePath)
        {
            string result = (await Execute(appId, "FileExistsOnServer", projectPath, filePath))?.FirstOrDefault();
            return bool.TryParse(result, out bool exists) && exists;
        }

        /// <summary>
        /// True when the CLI reports the given file in the cloud folder as orphaned on the server.
        /// </summary>
        public static async Task<bool> IsFileOrphanedOnServer(int appId, string projectPath, string cloudFolderPath, string fileName)
        {
            string result = (await Execute(appId, "IsFileOrphanedOnServer", projectPath, cloudFolderPath, fileName))?.FirstOrDefault();
            return bool.TryParse(result, out bool orphaned) && orphaned;
        }

        public static async Task<bool> ExistsInMisc(int appId, string projectPath, string filePath)
        {
            string result = (await Execute(appId, "ExistsInMisc", projectPath, filePath))?.FirstOrDefault();
            return bool.TryParse(result, out bool exists) && exists;
        }

        public static async Task CreateProjectFile(int appId, string projectPath, string filePath)
        {
            await Execute(appId, "CreateProjectFile", projectPath, filePath);
        }

        public static async Task RemoveProjectFile(int appId, string projectPath, string filePath)
        {
            await Execute(appId, "RemoveProjectFile", projectPath, filePath);
        }

        public static async Task<string> GetCurrentUserCacheCheckOutStatus(int appId)
        {
            return (await Execute(appId, "GetCurrentUserCacheCheckOutStatus"))?.FirstOrDefault();
        }

        public static async Task CheckOutCurrentUserCache(int appId)
        {
            await Execute(appId, "CheckOutCurrentUserCache");
        }

        public static async Task DownloadOtherUserCaches(int appId)
        {
            await Execute(appId, "DownloadOtherUsersCaches");
        }

        public static async Task DownloadAllUsersCaches(int appId)
        {
            await Execute(appId, "DownloadAllUsersCaches");
        }

        public static async Task DeleteObsoleteCaches(int appId)
        {
            await Execute(appId, "DeleteObsoleteCaches");
        }

        public static async Task CheckInAllNpoDataCaches(int appId, string projectPath, bool keepCheckedOut,
            List<string> changedNpoXmls, List<string> removeNpoXmls)
        {
            // Sends up to two calls. The changed caches go with keepCheckedOut and false, and the
            // removed caches go with false and true. An empty or null list skips its call.
            // Example: 3 changed and 0 removed gives a single call with 6 parameters.
            if ((changedNpoXmls?.Count ?? 0) > 0)
            {
                List<object> parameters = new List<object> { projectPath, keepCheckedOut, false };
                parameters.AddRange(changedNpoXmls);
                object[] parametersArray = parameters.ToArray();
                await Execute(appId, "CheckInAllNpoCaches", parametersArray);
            }
            
            if ((removeNpoXmls?.Count ?? 0) > 0)
            {
                List<object> parameters = new List<object> { projectPath, false, true };
                parameters.AddRange(removeNpoXmls);
                object[] parametersArray = parameters.ToArray();
                await Execute(appId, "CheckInAllNpoCaches", parametersArray);
            }
        }

        public static async Task DownloadAllNpoCaches(int appId)
        {
            await Execute(appId, "DownloadAllNpoCaches");
        }


        public static async Task CheckInAllRelationship(int appId, string projectPath, bool keepCheckedOut)
        {
            // Only keepCheckedOut is sent. The projectPath argument is not passed to the console.
            await Execute(appId, "CheckInAllRelationship", keepCheckedOut);
        }

        public static async Task DownloadAllRelationshipCommand(int appId)
        {
            await Execute(appId, "DownloadAllRelationship");
        }

        public static async Task RefreshAllRelationshipCommand(int appId)
        {
            await Execute(appId, "RefreshAllRelationship");
        }

        public static async Task CheckInAllUsersDataCaches(int appId)
        {
            await Execute(appId, "CheckInAllUsersCaches");
        }

        public static async Task CheckInCurrentUserDataCache(int appId, bool keepCheckedOut, bool remove,
            string projectFilePath)
        {
            // Parameters go in the order keepCheckedOut, remove, then the project file path.
            await Execute(appId, "CheckInCurrentUserCache", keepCheckedOut, remove, projectFilePath);
        }

        public static async Task<string[]> GetFileNamesFromCollaborationFolder(int appId, string projectPath, string configurationFolder, string filter = null)
        {
            // Passes the filter through even when it is null. It returns the raw result array, or
            // null without a response.
            return await Execute(appId, "GetFileNamesFromCollaborationFolder", projectPath, configurationFolder, filter);
        }

        #endregion vaultpro

        #endregion commands

        //------------------------------------------------------------------------------------------------------

        private static async Task<string[]> Execute(int appId, string command, params object[] parameters)
        {
            // Sends one command and waits for its reply. The second parameter is logged as the
            // path. It subscribes to CommandEnded before writing the command, so a fast reply
            // cannot be missed. It polls every 100 ms until that event fires or the console
            // process is gone. The result stays null when the console died or an exception was
            // caught and logged.
            string cmd = command;
            string path = string.Empty;
            if (parameters.Length > 1)
            {
                path = parameters[1].ToString();
            }

            Log.Warn(StringUtils.DebuStartEndMsg($"STARTED: {cmd}: {path}" + DateTime.Now, true));
            string[] result = null;

            CancelToken token = new CancelToken();

            CloudCliCommandFile file = new CloudCliCommandFile(appId);
            EventHandler<CloudCliResponse> commandEnded = (sender, response) =>
            {
                Log.Warn(StringUtils.DebuStartEndMsg($"ENDED: {cmd}: {path}" + DateTime.Now, false));
                token.Cancel = true;
                result = response.Results;
            };
            file.CommandEnded += commandEnded;

            // The process is looked up once, before the command is written. If it is null, the
            // command is still written, but the loop below stops at once and null is returned.
            Process cliProcess = GetCliProcess(appId);

            // Only these two commands report progress. The file is cleared before and after each
            // run so stale text from an earlier run never shows.
            bool reportProgress = cmd == "MigrateToZip" || cmd == "DownloadAllPTFiles";
            string lastProgressText = null;
            DateTime lastProgressPoll = DateTime.MinValue;

            if (reportProgress)
            {
                CloudCliProgressFile.Clear(appId);
            }

            try
            {
                file.AddCommand(cmd, parameters);

                while (!token.Cancel)
                {
                    if (cliProcess == null || cliProcess.HasExited)
                    {
                        Log.Error($"accoreconsole process exited unexpectedly while executing {cmd}.");
                        break;
                    }

                    // Throttles progress reads to at most one every 400 ms, while the loop itself
                    // still wakes every 100 ms.
                    if (reportProgress && (DateTime.Now - lastProgressPoll).TotalMilliseconds >= 400)
                    {
                        lastProgressPoll = DateTime.Now;
                        lastProgressText = ShowCliProgress(appId, lastProgressText);
                    }

                    await Task.Delay(100);
                }
            }
            catch (Exception exception)
            {
                Log.Error(exception.Message, exception);
            }
            finally
            {
                // Unsubscribing ensures that later responses on a new CloudCliCommandFile for the
                // same app cannot write into this call's result.
                file.CommandEnded -= commandEnded;

                if (reportProgress)
                {
                    CloudCliProgressFile.Clear(appId);
                }
            }

            return result;
        }

        /// <summary>
        /// Reads the CLI progress file and pushes any new (different) text to the configured
        /// CliProgressHandler, or otherwise to the visible wait form of the SplashScreenManager.
        /// Returns the last displayed text (unchanged when there is nothing new to show).
        /// </summary>
        private static string ShowCliProgress(int appId, string lastProgressText)
        {
            try
            {
                // A missing file or empty text counts as no news. Ordinal comparison skips text
                // that is unchanged since the last poll.
                string display = CloudCliProgressFile.Read(appId)?.ToDisplayText();
                if (string.IsNullOrEmpty(display) || string.Equals(display, lastProgressText, StringComparison.Ordinal))
                {
                    return lastProgressText;
                }

                // A registered handler takes precedence. The splash wait form is updated only when
                // no handler is set and the form is visible.
                Action<string> progressHandler = CliProgressHandler;
                if (progressHandler != null)
                {
                    progressHandler(display);
                    return display;
                }

                SplashScreenManager splashScreenManager = SplashScreenManager.Default;
                if (splashScreenManager != null && splashScreenManager.IsSplashFormVisible)
                {
                    splashScreenManager.SetWaitFormDescription(display);
                }

                return display;
            }
            catch (Exception exception)
            {
                Log.Warn("Could not update wait form with CLI progress: " + exception.Message);
                return lastProgressText;
            }
        }

        /// <summary>
        /// Launches accoreconsole for appId. It picks the installation, writes the startup script,
        /// records the active profile, and starts the console with a new temporary profile. It then
        /// registers an exit cleanup and stores the app/console PID pair in the persisted list. It
        /// returns null if the console is already ready, no installation is found, or the start
        /// fails.
        /// </summary>
        private static Process StartInternal(int appId, AutoCADVersion autocadVersion)
        {
            Log.Info(StringUtils.DebuStartEndMsg("Checking if console is already started..."));
            if (IsReady(appId))
            {
                Log.Info(StringUtils.DebuStartEndMsg("Console seems to be already started!"));
                return null;
            }

            // The first non-None request fixes the version for later starts. Example: after a
            // start with v2024, a later call asking for v2025 still uses v2024.
            if (CurrentAutoCADVersion == AutoCADVersion.None)
            {
                CurrentAutoCADVersion = autocadVersion;
            }

            Log.Info(StringUtils.DebuStartEndMsg("Getting installed AutoCAD version..."));
            _autocadDefinition = GetInstalledCloudSupportingAutoCADVersion(CurrentAutoCADVersion);
            if (_autocadDefinition == null)
            {
                Log.Info(StringUtils.DebuStartEndMsg("Installed AutoCAD version: " + "Not Found"));
                // Resetting lets the next call try a different requested version.
                CurrentAutoCADVersion = AutoCADVersion.None;
                return null;
            }

            Log.Info(StringUtils.DebuStartEndMsg($"Installed AutoCAD version: {_autocadDefinition}"));

            Log.Info(StringUtils.DebuStartEndMsg("Getting script file path..."));
            string scriptFilePath = GetScriptFilePath(appId);
            Log.Info(StringUtils.DebuStartEndMsg("Script file path: " + scriptFilePath));

            Log.Info(StringUtils.DebuStartEndMsg("Creating script..."));
            CreateScript(scriptFilePath, _autocadDefinition.AutoCADVersion);
            string consolePath = Path.Combine(_autocadDefinition.AcadLocation, "accoreconsole.exe");
            Log.Info(StringUtils.DebuStartEndMsg("Console path: " + consolePath));

            Log.Info(StringUtils.DebuStartEndMsg("AutoCAD directory: " + _autocadDefinition.AcadLocation));

            string country = _autocadDefinition.PlantCountryKey;
            Log.Info(StringUtils.DebuStartEndMsg("Plant country: " + country));

            // The original profile is backed up before the console runs, so the profile helper has
            // a copy while the temporary profile exists.
            _originalProfile = AutoCADProfileHelper.GetActiveProfile(_autocadDefinition);
            if (!string.IsNullOrEmpty(_originalProfile))
            {
                AutoCADProfileHelper.BackupOriginalProfile(_originalProfile, _autocadDefinition);
                Log.Info(StringUtils.DebuStartEndMsg("Current active profile: " + _originalProfile));
            }

            _temporaryProfileName = GetTemporaryProfileName();
            Log.Info(StringUtils.DebuStartEndMsg("Using temporary profile: " + _temporaryProfileName));

            // The language comes from the installation's country key and the profile is the
            // throwaway one. The script path contains the app key, which TerminateObsoleteConsoles
            // reads back from the command line.
            ProcessStartInfo processStartInfo = new ProcessStartInfo
            {
                FileName = consolePath,
                WorkingDirectory = _autocadDefinition.AcadLocation,
                Arguments = $"/product PLNT3D /language \"{country}\" /p \"{_temporaryProfileName}\" /s \"{scriptFilePath}\"",
                UseShellExecute = false,
                CreateNoWindow = true,
            };

            Process cli = null;
            try
            {
                Log.Info(StringUtils.DebuStartEndMsg("Starting console...", true));
                cli = Process.Start(processStartInfo);

                Log.Info(StringUtils.DebuStartEndMsg($"Console started. accoreconsole PID={cli?.Id}", false));
            }
            catch (Exception e)
            {
                Log.Error(e);
            }

            if (cli == null)
            {
                Log.Info(StringUtils.DebuStartEndMsg("Console not valid."));
                return null;
            }

            // EnableRaisingEvents must be set for Exited to fire. The handler restores the profile
            // and deletes the temporary key if the console ends on its own.
            cli.EnableRaisingEvents = true;
            cli.Exited += (s, e) =>
            {
                Log.Info(StringUtils.DebuStartEndMsg("Console exited. Cleaning up temporary profile: " + _temporaryProfileName));
                RestoreActiveProfile();
            };

            CloudCliProcessList cliProcessList = CloudCliProcessList.Load() ?? new CloudCliProcessList();
            if (cliProcessList.Items.Count > 0)
            {
                Log.Info(StringUtils.DebuStartEndMsg("__CloudCliProcessList__:", true));
                foreach (CloudCliProcess item in cliProcessList.Items)
                {
                    Log.Info(StringUtils.DebuStartEndMsg($"{item.App} - {item.Cli}"));
                }

                Log.Info(StringUtils.DebuStartEndMsg("__CloudCliProcessList__:", false));
            }

            // Adds the pair only if that exact App/Cli combination is not listed yet, so a restart
            // with the same PID does not duplicate it.
            if (!cliProcessList.Items.Any(o => o.Cli == cli.Id && o.App == appId))
            {
                cliProcessList.Items.Add(new CloudCliProcess
                {
                    App = appId,
                    Cli = cli.Id,
                });
            }

            Log.Info(StringUtils.DebuStartEndMsg("Saving __CloudCliProcessList__ in Temp folder:", true));
            cliProcessList.Save();
            Log.Info(StringUtils.DebuStartEndMsg("__CloudCliProcessList__ saved in Temp folder.", false));

            return cli;
        }

        private static string GetTemporaryProfileName()
        {
            // A new GUID in N format, 32 hex digits without dashes, gives every start its own
            // profile name.
            return $"CloudCli_{Guid.NewGuid():N}";
        }

        /// <summary>
        /// Reactivates the original profile only when one was recorded and then clears its backup.
        /// The temporary profile is deleted in every case.
        /// </summary>
        private static void RestoreActiveProfile()
        {
            if (!string.IsNullOrEmpty(_originalProfile))
            {
                AutoCADProfileHelper.SetActiveProfile(_originalProfile, _autocadDefinition);
                AutoCADProfileHelper.ClearBackupOriginalProfile(_autocadDefinition);
            }

            // Always delete the temporary profile key — this is the main responsibility
            // of this method. Only restoring the original profile is optional.
            AutoCADProfileHelper.DeleteProfileFromRegistry(_temporaryProfileName, _autocadDefinition);
        }

        /// <summary>
        /// Calls AllowSetForegroundWindow with the console's PID so that process may set the
        /// foreground window. A missing process or a failing call is only logged.
        /// </summary>
        private static void GrantCliProcessForegroundPermission(int appId)
        {
            try
            {
                Process cliProcess = GetCliProcess(appId);
                if (cliProcess != null)
                {
                    bool result = AllowSetForegroundWindow(cliProcess.Id);
                    Log.Info($"AllowSetForegroundWindow({cliProcess.Id}) returned: {result}");
                }
                else
                {
                    Log.Warn("GrantCliProcessForegroundPermission: CLI process not found.");
                }
            }
            catch (Exception ex)
            {
                Log.Error("GrantCliProcessForegroundPermission failed", ex);
            }
        }

        /// <summary>
        /// Finds any visible top-level window belonging to the accoreconsole process
        /// and calls SetForegroundWindow on it, bringing a modal dialog to the front.
        /// </summary>
        public static void BringCliDialogToForegroundIfExists(int appId)
        {
            // Finds the first visible top-level window owned by the console's PID and brings it to
            // the front. The callback returns false to stop after that window. With no console
            // process the method does nothing, and errors are logged, not thrown.
            try
            {
                Process cliProcess = GetCliProcess(appId);
                if (cliProcess == null) return;

                uint cliPid = (uint)cliProcess.Id;

                EnumWindows((hWnd, lParam) =>
                {
                    GetWindowThreadProcessId(hWnd, out uint windowPid);
                    if (windowPid == cliPid && IsWindowVisible(hWnd))
                    {
                        bool result = SetForegroundWindow(hWnd);
                        Log.Debug($"BringCliDialogToForegroundIfExists: SetForegroundWindow(0x{hWnd.ToInt64():X}) returned {result}");
                        return false; // stop enumeration
                    }
                    return true;
                }, IntPtr.Zero);
            }
            catch (Exception ex)
            {
                Log.Error("BringCliDialogToForegroundIfExists failed", ex);
            }
        }

        /// <summary>
        /// Only the first list entry for appId is examined. It returns the running accoreconsole
        /// with that PID, or null if the list has no such entry or that PID is no longer an
        /// accoreconsole process.
        /// </summary>
        private static Process GetCliProcess(int appId)
        {
            CloudCliProcessList cliProcessList = CloudCliProcessList.Load();
            if (cliProcessList == null)
            {
                cliProcessList = new CloudCliProcessList();
            }

            Process[] cliProcesses = Process.GetProcessesByName(AcCoreConsole);
            foreach (CloudCliProcess item in cliProcessList.Items)
            {
                if (item.App == appId)
                {
                    return cliProcesses.FirstOrDefault(o => o.Id == item.Cli);
                }
            }

            return null;
        }

        private static void CreateScript(string scriptFilename, AutoCADVersion autocadVersion)
        {
            // Selects the localized command variant. Languages other than German and English use
            // the base command name.
            string commandName = LanguageManager.Instance.PreferredLanguage switch
            {
                Language.German => CommandNameDe,
                Language.English => CommandNameEn,
                _ => CommandName,
            };

            // The script turns secure loading off, loads the DLL for this version by full quoted
            // path, runs the start command and ends with _quit. Steps are separated by newline
            // characters.
            string scriptContent =
                $"_secureload 0\n" +
                $"_netload\n" +
                $"\"{GetPlantCloudCliDll(autocadVersion)}\"\n" +
                $"{commandName}\n" +
                $"_quit";

            Log.Info(StringUtils.DebuStartEndMsg($"Script file content: <{scriptContent}>", true));
            File.WriteAllText(scriptFilename, scriptContent ?? "");
            Log.Info(StringUtils.DebuStartEndMsg("Script file created.", false));
        }

        private static string GetScriptFilePath(int appId)
        {
            // Path.GetTempFileName creates a zero-byte .tmp file, and only its base name is
            // reused. Example: "tmpA1.tmp" with appId 1234 gives "tmpA1[CId1234].scr" in the temp
            // folder.
            string scriptFilename =
                Path.GetFileNameWithoutExtension(Path.GetTempFileName()) + GetCurrentAppKey(appId) + ".scr";
            return Path.Combine(Path.GetTempPath(), scriptFilename);
        }

        /// <summary>
        /// -1 stands for the current process, so the key follows the host PID. Example: PID 4321
        /// gives "[CId4321]". The same key appears in the script name, the cleanup file pattern and
        /// the command-line match.
        /// </summary>
        public static string GetCurrentAppKey(int appId = -1)
        {
            if (appId == -1)
            {
                appId = Process.GetCurrentProcess().Id;
            }

            return $"[CId{appId}]";
        }

        private static string GetPlantCloudCliDll(AutoCADVersion autocadVersion)
        {
            // Computes the search folders first. The NetCore subfolder is swapped for FrameWork
            // when the version is v2023 or v2024.
            string executingAssemblyDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            string commonLibrariesDir = Path.Combine(new[]
            {
                Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                "FenroNor", "PlantTools", "General", "Libraries"
            });

            string commonNetCoreLibrariesDir = Path.Combine(commonLibrariesDir, "NetCore");
            if (autocadVersion is AutoCADVersion.v2023 or AutoCADVersion.v2024)
            {
                commonNetCoreLibrariesDir = Path.Combine(commonLibrariesDir, "FrameWork");
            }

            // Without an assembly folder or a version, no path is built and null is returned.
            if (string.IsNullOrWhiteSpace(executingAssemblyDir) || (autocadVersion == AutoCADVersion.None))
            {
                return null;
            }

            string autocadVersionDisplayName = AutoCADVersionHelper.GetAutoCADVersionDisplayName(autocadVersion);
            // Inserts the version display name in place of the marker to get the per-version DLL
            // file name.
            string dllName = BaseDllName.Replace(BaseDllNameVersionReplacement, autocadVersionDisplayName);

            string cloudCliDllFilePath = Path.Combine(executingAssemblyDir, dllName);

            // There 2 ways to bundle the cloud dlls.
            // Way 1: In the Libraries folder using the version in the name.
            // Way 2: In the Libraries folder inside a folder with the version name.
            if (!File.Exists(cloudCliDllFilePath))
            {
                // Search order: the assembly folder, Libraries, NetCore or FrameWork, then the
                // version-named subfolders of Libraries, the assembly folder and NetCore or
                // FrameWork, and finally a version folder beside the assembly folder. The first
                // existing file wins, and if none exists FileNotFoundException is thrown.
                cloudCliDllFilePath = Path.Combine(commonLibrariesDir, dllName);
                if (!File.Exists(cloudCliDllFilePath))
                {
                    cloudCliDllFilePath = Path.Combine(commonNetCoreLibrariesDir, dllName);
                    if (!File.Exists(cloudCliDllFilePath))
                    {
                        cloudCliDllFilePath =
                            Path.Combine(commonLibrariesDir, autocadVersionDisplayName, dllName);
                        if (!File.Exists(cloudCliDllFilePath))
                        {
                            cloudCliDllFilePath =
                                Path.Combine(executingAssemblyDir, autocadVersionDisplayName, dllName);
                            if (!File.Exists(cloudCliDllFilePath))
                            {
                                cloudCliDllFilePath = Path.Combine(commonNetCoreLibrariesDir,
                                    autocadVersionDisplayName, dllName);
                                if (!File.Exists(cloudCliDllFilePath))
                                {
                                    cloudCliDllFilePath = Path.Combine(
                                        Path.GetDirectoryName(executingAssemblyDir),
                                        autocadVersionDisplayName,
                                        dllName);
                                    if (!File.Exists(cloudCliDllFilePath))
                                    {
                                        throw new FileNotFoundException($"{dllName} not found.");
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return cloudCliDllFilePath;
        }

        /// <summary>
        /// Uses the requested version when it is installed and supported, otherwise the first
        /// installed entry in ValidCloudAutoCadVersions. Example: a request for v2022 with v2024
        /// and v2025 installed returns v2024. None means nothing qualifies.
        /// </summary>
        private static AutoCADVersion FindValidCloudAutoCADVersion(AutoCADVersion currentAutoCadVersion)
        {
            if (IsValidCloudAutoCADVersion(currentAutoCadVersion))
            {
                return currentAutoCadVersion;
            }

            foreach (AutoCADVersion validCloudAutoCadVersion in ValidCloudAutoCadVersions)
            {
                if (IsValidCloudAutoCADVersion(validCloudAutoCadVersion))
                {
                    return validCloudAutoCadVersion;
                }
            }

            return AutoCADVersion.None;
        }

        /// <summary>
        /// Both conditions must hold. Being installed is not enough if the version is missing from
        /// the supported list. The cached installation list must already exist.
        /// </summary>
        private static bool IsValidCloudAutoCADVersion(AutoCADVersion autocadVersion)
        {
            return _installedAutocadPlantVersions.Contains(autocadVersion) &&
                   ValidCloudAutoCadVersions.Contains(autocadVersion);
        }
    }
}
