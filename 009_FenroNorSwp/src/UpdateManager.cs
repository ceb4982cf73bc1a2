using System;
using System.Diagnostics;
using System.IO;
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolsCommon;
using log4net;

namespace FenroNor.Swp
{
    /// <summary>
    /// Drives the software update of a product: checks the update server for a new version,
    /// downloads it and starts its installer. The state is what UpdateForm shows; StateChangedEvent
    /// is raised on the thread that started the check or download (the UI thread).
    /// </summary>
    public class UpdateManager
    {
        private static ILog Log
        {
            get { return LogHelper.Log(); }
        }

        private readonly string _serverUrl;
        private readonly string _serialNumber;
        private readonly string _productName;
        private readonly Version _currentVersion;
        private readonly ConnectionSettings _connSettings;
        private Operation _operation;
        private CheckUpdateServerResponse _checkUpdateResponse;
        private DownloadServerResponse _downloadResponse;
        private SwpException _error;

        public event Action StateChangedEvent;

        /// <param name="serverUrl">URL of the update server</param>
        /// <param name="serialNumber">Serial number of the product licence</param>
        /// <param name="productName">Product name</param>
        /// <param name="productVersion">Installed version</param>
        /// <param name="connectionSettings">Proxy settings, or null</param>
        /// <param name="isPluginUpdater">True when the caller installs the download itself</param>
        public UpdateManager(string serverUrl, string serialNumber, string productName, string productVersion,
            ConnectionSettings connectionSettings, bool isPluginUpdater = false)
        {
            _serverUrl = serverUrl;
            _serialNumber = serialNumber;
            _productName = productName;
            // This throws on a null or malformed version, so a bad productVersion fails here. For
            // example, "5" lacks a minor part and is rejected, while "5.1" is accepted.
            _currentVersion = new Version(productVersion);
            _connSettings = connectionSettings;
            IsPluginUpdater = isPluginUpdater;
        }

        /// <summary>
        /// Setting it from outside (UpdateForm marks a disabled licence) raises no event.
        /// </summary>
        public StatusCode State { get; set; }

        public bool IsPluginUpdater { get; private set; }

        public bool IsNewVersionAvailable
        {
            get { return _checkUpdateResponse != null && _checkUpdateResponse.IsNewVersionAvailable; }
        }

        public ProgressInfo DownloadProgressInfo { get; private set; }

        /// <summary>
        /// The file an update of the product is downloaded to.
        /// </summary>
        public static string GetDownloadFileName(string productName)
        {
            // Each product has one fixed file name in the temp folder. For example, "Foo" gives
            // "<temp>\FooUpdate.exe".
            return Path.Combine(Path.GetTempPath(), productName + "Update.exe");
        }

        public void CheckUpdate()
        {
            // Clearing the old results means IsNewVersionAvailable and the error text can't show
            // values from an earlier run while this check runs.
            _checkUpdateResponse = null;
            _error = null;
            var operation = new CheckUpdateOperation(_serverUrl, _connSettings);
            operation.OperationCompleted += (sender, e) =>
            {
                _operation = null;
                // A response of another type gives null here, so IsNewVersionAvailable is false
                // and the form reports the product as up to date.
                _checkUpdateResponse = e.ServerResponse as CheckUpdateServerResponse;
                ChangeState(StatusCode.CheckUpdateCompleted);
            };
            operation.OperationFailed += OnOperationFailed;
            operation.OperationCanceled += OnOperationCanceled;
            // _operation and the Started state are set before Start. Cancel can then reach the
            // operation, and a completion raised during Start isn't overwritten by a later
            // Started.
            _operation = operation;
            ChangeState(StatusCode.CheckUpdateStarted);
            operation.Start(new CheckUpdateServerRequest(_serialNumber, _productName, _currentVersion));
        }

        /// <summary>
        /// Downloads the version the last check found.
        /// </summary>
        public void Download()
        {
            // This requires a check that found a newer version. It also guarantees
            // _checkUpdateResponse is not null when the request is built below.
            if (!IsNewVersionAvailable)
            {
                throw new InvalidOperationException("No new version to download");
            }
            _downloadResponse = null;
            _error = null;
            // A fresh ProgressInfo stops the form from showing the previous download's progress.
            DownloadProgressInfo = new ProgressInfo();
            var operation = new DownloadOperation(_serverUrl, _connSettings, _productName);
            operation.OperationProgressEvent += (sender, e) =>
            {
                DownloadProgressInfo = e.ProgressInfo;
                // Progress reuses DownloadStarted, so the form keeps the same text and refreshes
                // only the progress.
                ChangeState(StatusCode.DownloadStarted);
            };
            operation.OperationCompleted += (sender, e) =>
            {
                _operation = null;
                _downloadResponse = e.ServerResponse as DownloadServerResponse;
                ChangeState(StatusCode.DownloadCompleted);
            };
            operation.OperationFailed += OnOperationFailed;
            operation.OperationCanceled += OnOperationCanceled;
            _operation = operation;
            ChangeState(StatusCode.DownloadStarted);
            operation.Start(new DownloadServerRequest(_serialNumber, _productName, _currentVersion, _checkUpdateResponse.NewVersion));
        }

        /// <summary>
        /// Starts the downloaded installer.
        /// </summary>
        public void Install()
        {
            // This holds only after DownloadCompleted delivered a DownloadServerResponse. A
            // response of any other type leaves this null, and Install throws.
            if (_downloadResponse == null)
            {
                throw new InvalidOperationException("Nothing downloaded");
            }
            Log.Info("[Install] - starting " + _downloadResponse.LocalFileName);
            Process.Start(_downloadResponse.LocalFileName);
        }

        public void Cancel()
        {
            // This does nothing when no operation runs, because every completion, failure and
            // cancel handler clears _operation.
            _operation?.Cancel();
        }

        public string GetStateDescriptionForUpdateForm()
        {
            // This is null when no check response exists. string.Format then leaves the
            // placeholder empty.
            string newVersion = _checkUpdateResponse != null && _checkUpdateResponse.NewVersion != null ? _checkUpdateResponse.NewVersion.ToString() : null;
            switch (State)
            {
                case StatusCode.CheckUpdateCompleted:
                    string description = IsNewVersionAvailable
                        ? string.Format(PlantToolsResources.ModuleVersion_Status_Available, newVersion)
                        : string.Format(PlantToolsResources.ModuleVersion_Status_UpToDate, _currentVersion);
                    // The server's own description, if any, goes on a new line after the status
                    // text.
                    if (_checkUpdateResponse != null && !string.IsNullOrEmpty(_checkUpdateResponse.Description))
                    {
                        description += Environment.NewLine + _checkUpdateResponse.Description;
                    }
                    return description;
                case StatusCode.CheckUpdateFailed:
                    return GetErrorDescription(PlantToolsResources.CheckUpdateErrorWithDetails);
                case StatusCode.DownloadStarted:
                    return string.Format(PlantToolsResources.ModuleVersion_Status_Downloading, newVersion);
                case StatusCode.DownloadCompleted:
                    return string.Format(PlantToolsResources.ModuleVersion_Status_WaitingForInstall, newVersion);
                case StatusCode.DownloadFailed:
                    return GetErrorDescription(PlantToolsResources.DownloadErrorCode);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The error's own text, or the status code in the given format when it has none.
        /// </summary>
        private string GetErrorDescription(string formatWithCode)
        {
            if (_error == null)
            {
                return string.Empty;
            }
            // The exception's own message wins. Only without one is the code formatted, e.g. "{0}"
            // with code 12 gives "12".
            if (!string.IsNullOrEmpty(_error.OriginalMessage))
            {
                return _error.OriginalMessage;
            }
            return string.Format(formatWithCode, _error.SwpExceptionCode);
        }

        private void ChangeState(StatusCode state)
        {
            // State is set before the event so handlers read the new value.
            State = state;
            StateChangedEvent?.Invoke();
        }

        private void OnOperationFailed(object sender, OperationFailedEventArgs e)
        {
            _operation = null;
            _error = e.Exception;
            Log.Error("[UpdateManager] - operation failed", e.Exception);
            // Any sender other than a DownloadOperation counts as a failed check.
            ChangeState(sender is DownloadOperation ? StatusCode.DownloadFailed : StatusCode.CheckUpdateFailed);
        }

        private void OnOperationCanceled(object sender, EventArgs e)
        {
            _operation = null;
            // Cancelling returns to None, whose description is empty. The last check response is
            // kept, so a cancelled download can be started again.
            ChangeState(StatusCode.None);
        }
    }
}
