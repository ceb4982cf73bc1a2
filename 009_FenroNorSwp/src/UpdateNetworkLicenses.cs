using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolsCommon;
using log4net;
using System;
using System.IO;
using System.Windows.Forms;

namespace FenroNor.Swp
{
    public class UpdateNetworkLicenses
    {
        /// <summary>
        /// holds the timew of last activation request
        /// </summary>
        private static DateTime? _lastLicenseRequest;

        /// <summary>
        /// interval for license checks
        /// </summary>
        private const int _licenseCheckInterval = 900000;

        #region Static Members

        private static UpdateNetworkLicenses _instance;

        private static ILog Log
        {
            get
            {
                return LogHelper.Log();
            }
        }

        public NetworkLicensesSettings NetworkLicensesSettings
        {
            get
            {
                // The settings are loaded lazily and reloaded after the file-change handler clears
                // them, so the next read picks up the file's current content.
                if ((object)_networkLicensesSettings == null)
                {
                    _networkLicensesSettings =
                                NetworkLicensesSettings.FromXmlFile(
                                    NetworkLicensesSettings.NetworkLicensesSettingsFileName);
                    SetNetworkLicensesSettingsFileWatcher();
                }
                return _networkLicensesSettings;
            }
        }

        internal void SetNetworkLicensesSettingsFileWatcher()
        {
            // The watcher is created only once, guarded by the stored file name; later reloads do
            // not add more watchers.
            if (string.IsNullOrWhiteSpace(_networkLicensesSettingsFileName))
            {
                _networkLicensesSettingsFileName = NetworkLicensesSettings.NetworkLicensesSettingsFileName;

                FileSystemWatcher watcher = new FileSystemWatcher()
                {
                    Path = Path.GetDirectoryName(_networkLicensesSettingsFileName),
                    NotifyFilter = NotifyFilters.LastWrite,
                    Filter = Path.GetFileName(_networkLicensesSettingsFileName)
                };
                watcher.Changed += new FileSystemEventHandler(this.OnNetworkLicensesSettingsFileChanged);
                watcher.EnableRaisingEvents = true;
            }
        }

        internal void OnNetworkLicensesSettingsFileChanged(object source, FileSystemEventArgs e)
        {
            // Only clears the cache, so the file is read again on the next access; this runs on a
            // watcher thread without any lock.
            _networkLicensesSettings = null;
        }

        /// <summary>
        /// access to singleton
        /// </summary>
        public static UpdateNetworkLicenses Instance
        {
            get
            {
                // Lazy creation without a lock; two threads arriving at the same time could each
                // build an instance, and each would start its own ServerConnectivity.
                if (_instance == null)
                {
                    _instance = new UpdateNetworkLicenses();
                }
                return _instance;

            }
        }

        #endregion

        internal NetworkLicensesSettings _networkLicensesSettings = null; 

        internal String _networkLicensesSettingsFileName = null;

        public ServerConnectivity ServerConnectivity
        {
            get
            {
                return _serverConnectivity;
            }
        }

        /// <summary>
        /// license server connectivity helper
        /// </summary>
        private readonly ServerConnectivity _serverConnectivity = null;

        /// <summary>
        /// public constructor
        /// </summary>
        public UpdateNetworkLicenses()
        {
            // A null URL here makes welririaServerUrl fall back to ServerConnectivity.ServerUrl
            // until UpdateNetLicenseNow sets one.
            _serverConnectivity = new ServerConnectivity
                (NetworkLicensesSettings.ServerAddress, null, NetworkLicensesSettings.ConnectionSettings);
        }

        /// <summary>
        /// update network licenses
        /// </summary>
        /// <returns>true if licenses have been updated</returns>
        public bool UpdateNetLicenseNow(string serverUrl, bool isCallFromManager)
        {
            bool licenseUpdateOk = false;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The URL the caller supplies replaces the stored one; if it is null or empty, the
                // getter falls back to the default server URL.
                ServerConnectivity.welririaServerUrl = serverUrl;

                // check whether the license service runs locally
                ServerConnectivity.CheckServiceLocal();
                ServerConnectivity.CheckLicenseAutomatically
                    = ServerConnectivity.CheckLicenseAutomatically;
                // LicenseUpdate throws when the service is not located, so the error branch below
                // shows the dialog in that case.
                licenseUpdateOk = LicenseUpdate(NetworkLicensesSettings.ConnectionSettings);

                Cursor.Current = Cursors.Default;

                // Dialogs appear only when the call comes from the manager; other callers get only
                // the return value, and errors are only logged for them.
                if (isCallFromManager)
                {
                    //show notification 
                    int id = 1085;
                    string caption = PlantToolsResources.Info;
                    string text = PlantToolsResources.Msg_NwLicenseUpdateSucceeded;
                    GenericDialog.ShowInfo(id, null, caption, text);
                }
            }
            catch (Exception ex)
            {
                Log.Error("[UpdateNetLicenseNow] - exception", ex);
                Cursor.Current = Cursors.Default;
                if (isCallFromManager)
                {
                    int id = 1078;
                    string text = PlantToolsResources.ErrorText;
                    string caption = ex.Message;
                    Exception e2 = ex;

                    GenericDialog.ShowError(id, null, text, caption, e2);
                }
            }
            return licenseUpdateOk;
        }

        /// <summary>
        /// checks license validity with license server and updates
        /// license data if valid
        /// if the result of the check is an error an exception is thrown
        /// </summary>
        internal bool LicenseUpdate(ConnectionSettings connectionSettings)
        {
            bool licenseUpdated = false;

            // The check is made before taking the lock, against the status from the most recent
            // poll.
            if (ServerConnectivity.ConnectivityStatus !=
                ServerConnectivity.ServerConnectivityStatus.ServerLocated)
            {
                throw new Exception(PlantToolsResources.LicensesServiceUnreachable);
            }

            lock (ServerConnectivity.SingleOperationLocker)
            {
                // license file name
                string licenseFileName = NetworkLicensesSettings.NetworkLicensesLicenseFileName;

                // create access object
                MasterNetworkLicensePTSCommunicator communicator =
                    new MasterNetworkLicensePTSCommunicator(ServerConnectivity.welririaServerUrl, licenseFileName, connectionSettings);

                // do license check
                licenseUpdated = communicator.LicenseCheck(true);

                // reset last license request time
                SetlastLicenseRequestTimeNow();

                // inform license manager
                ServerConnectivity.SendLicenseChangeNotification(communicator.LicenseData);
            }
            return licenseUpdated;
        }

        /// <summary>
        /// sets lastLicenseRequest interval to now
        /// </summary>
        internal static void SetlastLicenseRequestTimeNow()
        {
            _lastLicenseRequest = DateTime.UtcNow;
        }


        /// <summary>
        /// Get the flag to indicate whether a license update has to be done
        /// </summary>
        /// <remarks>if true lastLicenseRequest will be set to now</remarks>
        /// <returns>license update needed</returns>
        internal static bool GeLicensesUpdateIsNeeded()
        {
            bool licenseUpdateNeeded = false;

            // The first call only starts the clock and returns false, so the first recheck comes
            // one full interval later.
            if (!_lastLicenseRequest.HasValue)
            {
                SetlastLicenseRequestTimeNow();
            }
            else
            {
                // Example: a request at 10:00:00 UTC makes this true only after 10:15:00; the time
                // then resets, so the next one is due 15 minutes later.
                if ((DateTime.UtcNow - _lastLicenseRequest.Value).TotalMilliseconds
                    > _licenseCheckInterval)
                {
                    Log.Debug(String.Format
                        ("[GeLicensesUpdateIsNeeded] - recheck licenses (last check was at {0})", _lastLicenseRequest));
                    licenseUpdateNeeded = true;

                    // reset last license request time
                    SetlastLicenseRequestTimeNow();
                }
            }
            return licenseUpdateNeeded;
        }
    }
}
