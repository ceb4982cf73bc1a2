/*
 * Models one installed module for an update view: its installed, minimum and released versions,
 * icon, download file names and a status text. The released version is fetched lazily on the first
 * read of ReleasedVersion. That read downloads a small text file from the update server into the
 * temp folder, parses its first line, deletes the file and keeps the outcome in LastFetchResult.
 * Most lazily computed or assigned values are mirrored into _save_ fields, so Reset restores the
 * last computed state instead of recomputing it, while it clears the URL, temp-file and part-file
 * caches and disposes the download client. CurrentStatusMode changes raise StatusChanged, and
 * UpdateCheck and StatusInfo turn the version comparisons into a mode and a localized message.
 */
using FenroNor.PlantToolResources;
using DevExpress.XtraTreeList.Nodes;
using log4net;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.Http;

namespace FenroNor.PlantToolsCommon
{
    public class ModuleVersionInfo
    {
        /// <summary>
        /// Wait and Progress show the downloading text in StatusInfo, Final shows the
        /// waiting-for-install text, UpdateCheck sets Download or Status, and Idle is the default
        /// value of a new instance.
        /// </summary>
        public enum StatusMode
        {
            Idle,
            Status,
            Download,
            Wait,
            Progress,
            Final
        }

        private const string _serverUrl = "https://documentation.example/PlantTools/";

        /// <summary>
        /// The update server, read with the module's other settings: value UpdateServerUrl of
        /// HKLM\SOFTWARE\FenroNor\PlantTools\{Name} (ending in "/"); _serverUrl when it is not set.
        /// </summary>
        private string ServerUrl => Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\FenroNor\PlantTools\" + Name, "UpdateServerUrl", null) as string ?? _serverUrl;

        /// <summary>
        /// The _save_ fields hold the values Reset copies back; constructor arguments are saved
        /// once, and lazily computed values are saved as they are produced.
        /// </summary>
        private readonly string _save_name;
        private readonly string _save_displayName;
        private readonly string _save_displayIcon;
        private readonly string _save_installDate;
        private readonly string _save_setupName;
        private readonly string _save_updateName;
        private readonly string _save_releasedVersionName;
        private readonly Version _save_minimumVersion;
        private readonly string _save_displayVersion;

        private DateTime _installDate;
        private bool _releasedVersionChecked;
        private bool _save_releasedVersionChecked;
        private Version _releasedVersion;
        private Version _save_releasedVersion;

        private Bitmap _bitMap;
        private Bitmap _save_bitMap;

        private StatusMode _currentStatusMode;
        private StatusMode _save_currentStatusMode;
        private string _destFile;
        private string _save_destFile;
        /// <summary>
        /// Static, so the download folder path and its saved copy are shared by every
        /// ModuleVersionInfo, and each instance's Reset writes the shared value.
        /// </summary>
        private static string _downloadFolderPath;
        private static string _save_downloadFolderPath;
        private string _partialDestinationFile;
        private string _downloadUrl;
        private string _relVersionUrl;
        private string _relVersionFile;
        private bool _hasValidDownload;
        private bool _save_hasValidDownload;
        private Language _installLanguage;

        public ModuleVersionInfo(string name, string displayName, string displayIcon, string displayVersion, string installDate,
            string setupName, string updateName, string releasedVersionName, Version minimumVersion)
        {
            Name = _save_name = name;
            DisplayName = _save_displayName = displayName;
            DisplayIcon = _save_displayIcon = displayIcon;
            _save_installDate = installDate;
            // installDate must be exactly eight digits, year then month then day; any other format
            // makes ParseExact throw here and again in Reset.
            _installDate = DateTime.ParseExact(installDate, "yyyyMMdd", null);

            SetupName = _save_setupName = setupName;
            UpdateName = _save_updateName = updateName;
            ReleasedVersionName = _save_releasedVersionName = releasedVersionName;
            MinimumVersion = _save_minimumVersion = minimumVersion;
            _save_displayVersion = displayVersion;
            // A blank displayVersion leaves Version at 0.0, so any MinimumVersion or released
            // version compares as newer; a non-blank but malformed string makes the Version
            // constructor throw.
            Version = new Version();
            if (!string.IsNullOrWhiteSpace(displayVersion))
                Version = new Version(displayVersion);
        }

        public void Reset()
        {
            // The checked flag and the released version come back from their saved copies, which
            // are set together on the first fetch, so after a fetch Reset does not trigger a new
            // download.
            _releasedVersionChecked = _save_releasedVersionChecked;
            _releasedVersion = _save_releasedVersion;
            _bitMap = _save_bitMap;
            _currentStatusMode = _save_currentStatusMode;
            // Restores the last generated destination name, not a value assigned through the
            // DestinationFile setter, because the setter does not update _save_destFile.
            _destFile = _save_destFile;
            _downloadFolderPath = _save_downloadFolderPath;
            _partialDestinationFile = null;
            _hasValidDownload = _save_hasValidDownload;
            _downloadUrl = null;
            _relVersionUrl = null;
            _relVersionFile = null;
            IsFirstProgressChange = true;
            HttpClientDownloadWithProgress?.Dispose();
            HttpClientDownloadWithProgress = null;
            Name = _save_name;
            DisplayName = _save_displayName;
            DisplayIcon = _save_displayIcon;
            _installDate = DateTime.ParseExact(_save_installDate, "yyyyMMdd", null);
            SetupName = _save_setupName;
            UpdateName = _save_updateName;
            ReleasedVersionName = _save_releasedVersionName;
            MinimumVersion = _save_minimumVersion;
            Version = new Version();
            if (!string.IsNullOrWhiteSpace(_save_displayVersion))
                Version = new Version(_save_displayVersion);
        }

        public string DisplayName { get; private set; }

        public string DisplayIcon { get; private set; }

        public string InstallDate { get => _installDate.ToLongDateString(); }

        public Version Version { get; private set; }
        public string DisplayVersion { get => Version?.ToString(); }

        public Version MinimumVersion { get; private set; }
        public string DisplayMinimumVersion { get => MinimumVersion?.ToString(); }

        public VersionFetchResult LastFetchResult { get; private set; }

        /// <summary>
        /// Downloads the released-version file synchronously and writes its body to
        /// releasedVersionFile; it returns a Success result with only Url set when either argument
        /// is blank, because nothing is attempted.
        /// </summary>
        private VersionFetchResult DownLoadVersionFile(string releasedVersionUrl, string releasedVersionFile)
        {
            var result = new VersionFetchResult { Url = releasedVersionUrl };
            if (string.IsNullOrWhiteSpace(releasedVersionUrl) || string.IsNullOrWhiteSpace(releasedVersionFile))
                return result;

            using (var client = new HttpClient())
            {
                try
                {
                    // Blocking on .Result makes the call synchronous, which is why failures arrive
                    // wrapped in an AggregateException and are unwrapped in the catch.
                    var response = client.GetAsync(releasedVersionUrl).Result;
                    if (!response.IsSuccessStatusCode)
                    {
                        result.Status = VersionFetchStatus.HttpError;
                        result.HttpStatusCode = (int)response.StatusCode;
                        result.Detail = $"{(int)response.StatusCode} {response.ReasonPhrase}";
                        Log.Error(releasedVersionUrl + " -> " + result.Detail);
                        return result;
                    }

                    var result_txt = response.Content.ReadAsStringAsync().Result;
                    // On an HTTP error or an exception this write is skipped, so the caller must
                    // check whether the file exists before reading it.
                    File.WriteAllText(releasedVersionFile, result_txt);
                }
                catch (Exception ex)
                {
                    // Takes the inner exception, such as the underlying HttpRequestException, so
                    // Detail and the log carry the real cause instead of the generic aggregate
                    // message.
                    var inner = ex is AggregateException agg && agg.InnerException != null ? agg.InnerException : ex;
                    result.Status = VersionFetchStatus.NoConnection;
                    result.Detail = inner.Message;
                    Log.Error(releasedVersionUrl, inner);
                }
            }

            return result;
        }

        public Version ReleasedVersion
        {
            get
            {
                // The first read performs the network round trip and sets the checked flag even
                // when the fetch fails, so later reads return the cached value, possibly null,
                // without retrying.
                if (!_releasedVersionChecked)
                {
                    var fetchResult = DownLoadVersionFile(ReleasedVersionUrl, ReleasedVersionFile);
                    if (File.Exists(ReleasedVersionFile))
                    {
                        var content = File.ReadAllLines(ReleasedVersionFile);
                        // Guard against blank/empty version file (e.g. server returned an empty body).
                        if (content.Length > 0)
                        {
                            if (Version.TryParse(content[0], out var parsed))
                            {
                                _releasedVersion = _save_releasedVersion = parsed;
                            }
                            else if (fetchResult.Status == VersionFetchStatus.Success)
                            {
                                fetchResult.Status = VersionFetchStatus.InvalidContent;
                                fetchResult.Detail = content[0].Length > 200 ? content[0].Substring(0, 200) : content[0];
                            }
                        }
                        // The temp file is deleted after it is parsed, so it never outlives one
                        // check.
                        File.Delete(ReleasedVersionFile);
                    }
                    // LastFetchResult stays null until ReleasedVersion has been read at least
                    // once.
                    LastFetchResult = fetchResult;
                    _releasedVersionChecked = _save_releasedVersionChecked = true;
                }
                return _releasedVersion;
            }
        }
        public string DisplayReleasedVersion { get => ReleasedVersion?.ToString(); }

        public event EventHandler StatusChanged;

        private static ILog Log => PlantToolLogger.LogHelper.Log();

        public Bitmap BitMap
        {
            get
            {
                try
                {
                    if (_bitMap == null)
                    {
                        // A readable DisplayIcon path is preferred; without one, the image comes
                        // from ModuleVersion.ModuleImages keyed by Name.
                        if (!string.IsNullOrEmpty(DisplayIcon) && File.Exists(DisplayIcon))
                        {
                            List<string> formats = [ "png", "bmp", "jpg", "jpeg", "gif" ];
                            // A path without an extension makes Substring throw, which lands in
                            // the catch below and leaves the bitmap null.
                            var ext = Path.GetExtension(DisplayIcon).ToLower().Substring(1);
                            if (formats.Contains(ext))
                            {
                                _bitMap = _save_bitMap = (Bitmap)Image.FromFile(DisplayIcon, true);
                            }
                            else
                            {
                                // Files that are not one of the listed image formats, such as
                                // executables, supply their associated shell icon instead.
                                var icon = Icon.ExtractAssociatedIcon(DisplayIcon);
                                if (icon != null)
                                {
                                    _bitMap = _save_bitMap = icon.ToBitmap();
                                }
                            }
                        }
                        else
                        {
                            var icon = ModuleVersion.ModuleImages[Name];
                            if (icon != null)
                            {
                                _bitMap = _save_bitMap = icon.ToBitmap();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure while loading the image is logged only at debug level, and the
                    // getter returns whatever is cached, often null, so callers must accept a
                    // missing icon.
                    Log.Debug(ToString() + ", <" + Name + ">", ex);
                }
                return _bitMap;
            }
        }

        public string Name { get; private set; }

        /// <summary>
        /// Compares against the installed Version; for example, installed 1.2 with minimum 1.3
        /// makes this true without any network access.
        /// </summary>
        public bool RequiredUpdate { get => (MinimumVersion != null) && (MinimumVersion > Version); }

        /// <summary>
        /// Reading ReleasedVersion here can trigger the blocking download on first use.
        /// </summary>
        public bool PossibleUpdate { get => ReleasedVersion != null && ReleasedVersion > Version; }

        /// <summary>
        /// RequiredUpdate is evaluated first and short-circuits, so a required update is reported
        /// without fetching the released version.
        /// </summary>
        public bool UpdateAvailable { get => RequiredUpdate || PossibleUpdate; }

        /// <summary>
        /// True for builds ahead of the released one, for example installed 2.1 against released
        /// 2.0, unless the minimum version still forces an update.
        /// </summary>
        public bool IsNewer { get => !RequiredUpdate && ReleasedVersion != null && Version > ReleasedVersion; }

        /// <summary>
        /// Build numbers 9991 to 9999 mark a developer build, as in 2.3.9995; with Build 0 the
        /// revision is checked instead, so 2.3.0.9992 counts, while 2.3.9990 does not.
        /// </summary>
        private bool IsDeveloperVersion { get => Version != null && ((Version.Build > 9990 && Version.Build <= 9999) || (Version.Build == 0 && Version.Revision > 9990 && Version.Revision <= 9999)); }

        public bool IsFirstProgressChange { get; set; } = true;

        public StatusMode CurrentStatusMode
        {
            get => _currentStatusMode;
            set
            {
                // Assigning the current mode again raises no event; only a real change is saved
                // and announced.
                if (_currentStatusMode != value)
                {
                    _currentStatusMode = _save_currentStatusMode = value;
                    StatusChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public string SetupName { get; private set; }

        public string UpdateName { get; private set; }

        public string ReleasedVersionName { get; private set; }

        public TreeListNode TreeNode { get; set; }

        public string DestinationFile
        {
            get
            {
                if (string.IsNullOrEmpty(_destFile))
                    _destFile = _save_destFile = GetDestinationFileName(UpdateName);
                return _destFile;
            }

            set { _destFile = value; }
        }

        private string GetDestinationFileName(string setupExeName)
        {
            // For example, UpdateName Setup.exe with released version 2.4.1 becomes
            // Setup_2.4.1.exe in the download folder; without a released version the plain name is
            // used.
            var destFileName = ReleasedVersion != null ?
                (Path.GetFileNameWithoutExtension(setupExeName) + "_" + DisplayReleasedVersion + Path.GetExtension(setupExeName)) : setupExeName;
            var destFile = Path.Combine(DownloadFolderPath, destFileName);
            var count = 0;
            // Existing files are not overwritten: the name gets a counter suffix, for example
            // Setup_2.4.1 (1).exe, then (2), until a free name is found.
            while (File.Exists(destFile))
            {
                count++;
                var copyFileName = Path.GetFileNameWithoutExtension(destFileName) + $" ({count})" + Path.GetExtension(destFileName);
                destFile = Path.Combine(DownloadFolderPath, copyFileName);
            }
            return destFile;
        }

        public static string DownloadFolderPath
        {
            get
            {
                // An empty string is passed as the default value; the result is cached in the
                // shared static fields after the first lookup.
                if (string.IsNullOrEmpty(_downloadFolderPath))
                    _downloadFolderPath = _save_downloadFolderPath = Registry
                        .GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders",
                            "{374DE290-123F-4565-9164-39C4925E467B}", string.Empty).ToString();
                return _downloadFolderPath;
            }
        }

        public string PartialDestinationFile
        {
            get
            {
                // Derived from DestinationFile on first use, so the partial name follows the same
                // collision-free name plus .part, and it is cleared by Reset.
                if (string.IsNullOrEmpty(_partialDestinationFile))
                    _partialDestinationFile = DestinationFile + ".part";
                return _partialDestinationFile;
            }
        }

        public string DownloadUrl
        {
            get
            {
                // ServerUrl is read from the registry only when this cache is empty, so a changed
                // registry value takes effect only after Reset.
                if (string.IsNullOrEmpty(_downloadUrl))
                    _downloadUrl = ServerUrl + UpdateName;
                return _downloadUrl;
            }
        }

        public string ReleasedVersionUrl
        {
            get
            {
                if (string.IsNullOrEmpty(_relVersionUrl))
                    _relVersionUrl = ServerUrl + ReleasedVersionName;
                return _relVersionUrl;
            }
        }

        public string ReleasedVersionFile
        {
            get
            {
                // The temp file is named after ReleasedVersionName, so two instances with the same
                // name would use the same temp path.
                if (string.IsNullOrEmpty(_relVersionFile))
                    _relVersionFile = Path.Combine(Path.GetTempPath(), ReleasedVersionName);
                return _relVersionFile;
            }
        }

        /// <summary>
        /// Reset disposes this client and sets it to null.
        /// </summary>
        public HttpClientDownloadWithProgress HttpClientDownloadWithProgress { get; set; } = null;

        public bool HasValidDownload
        {
            get => _hasValidDownload;

            // Unlike DestinationFile, this setter also updates the saved copy, so Reset keeps the
            // last assigned value.
            set { _hasValidDownload = _save_hasValidDownload = value; }
        }

        public Language InstallLanguage
        {
            get
            {
                // Language.Default acts as "not yet read"; if the registry also yields Default,
                // the lookup repeats on every read, and Reset does not clear this cache.
                if (_installLanguage == Language.Default)
                    _installLanguage = RegistrySettings.GetInstallationLanguage(@"HKEY_LOCAL_MACHINE\SOFTWARE\FenroNor\PlantTools\" + Name);
                return _installLanguage;
            }
        }

        /// <summary>
        /// A getter with side effects: it may fetch the released version, sets CurrentStatusMode to
        /// Download or Status, and can therefore raise StatusChanged.
        /// </summary>
        public bool UpdateCheck
        {
            get
            {
                var hasUpdate = false;
                if (UpdateAvailable)
                {
                    CurrentStatusMode = StatusMode.Download;
                    hasUpdate = true;
                }
                else
                {
                    CurrentStatusMode = StatusMode.Status;
                }
                return hasUpdate;
            }
        }

        public string StatusInfo
        {
            get
            {
                var statusInfo = string.Empty;
                // The branch order sets priority: an active or finished download message wins,
                // then developer builds, then newer-than-released builds, then required and
                // possible updates; for example, a developer build below MinimumVersion still
                // shows the developer text.
                if (CurrentStatusMode == StatusMode.Wait || CurrentStatusMode == StatusMode.Progress)
                {
                    statusInfo = string.Format(PlantToolResources.Resources.PlantToolsResources.ModuleVersion_Status_Downloading, ReleasedVersion);
                }
                else if (CurrentStatusMode == StatusMode.Final)
                {
                    statusInfo = string.Format(PlantToolResources.Resources.PlantToolsResources.ModuleVersion_Status_WaitingForInstall, ReleasedVersion);
                }
                else if (IsDeveloperVersion)
                {
                    statusInfo = string.Format(PlantToolResources.Resources.PlantToolsResources.ModuleVersion_Status_Developer, Version);
                }
                else if (IsNewer)
                {
                    statusInfo = string.Format(PlantToolResources.Resources.PlantToolsResources.ModuleVersion_Status_Preliminary, Version);
                }
                else if (RequiredUpdate)
                {
                    statusInfo = string.Format(PlantToolResources.Resources.PlantToolsResources.ModuleVersion_Status_Required, ReleasedVersion);
                }
                else if (PossibleUpdate)
                {
                    statusInfo = string.Format(PlantToolResources.Resources.PlantToolsResources.ModuleVersion_Status_Available, ReleasedVersion);
                }
                else
                {
                    // Reached when no update applies, including when the released version could
                    // not be fetched and is null.
                    statusInfo = string.Format(PlantToolResources.Resources.PlantToolsResources.ModuleVersion_Status_UpToDate, Version);
                }
                return statusInfo;
            }
        }
    }

    /// <summary>
    /// Outcome of fetching/parsing a module's released-version file.
    /// Lets the UI distinguish "server unreachable" from "up to date".
    /// </summary>
    public class VersionFetchResult
    {
        /// <summary>
        /// Success by default, so a fetch that is skipped counts as successful.
        /// </summary>
        public VersionFetchStatus Status { get; set; } = VersionFetchStatus.Success;
        public string Url { get; set; }
        public int? HttpStatusCode { get; set; }   // set for HttpError
        public string Detail { get; set; }         // HTTP reason / exception message / content snippet
        /// <summary>
        /// HttpError, NoConnection and InvalidContent all count as failures here; only Success does
        /// not.
        /// </summary>
        public bool IsFailure => Status != VersionFetchStatus.Success;
    }
}
