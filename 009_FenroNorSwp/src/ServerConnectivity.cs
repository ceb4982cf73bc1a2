using log4net;
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolsCommon;
using FenroNor.PlantToolResources.Resources;
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Threading;
using System.Text;

namespace FenroNor.Swp
{
    /// <summary>
    /// This class is singleton 
    /// </summary>
    public class ServerConnectivity
    {
        #region Static Members

        private static ILog Log
        {
            get
            {
                return LogHelper.Log();
            }
        }
        private static ServerConnectivity _instance;

        /// <summary>
        /// access to the last created instance
        /// </summary>
        public static ServerConnectivity Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// static readonly uri of License Server 
        /// </summary>
        public const string ServerUrl = "http://license-server.example:80/Activation/";
        /// <summary>
        /// static readonly port number
        /// </summary>
        public const Int32 ServerPort = 19801;

        // runtime time for checking connection in milliseconds 
        private const Int32 RefreshTimerInterval = 3000;

        // refresh timer used to refresh the connection status info periodically
        private readonly Timer _refreshTimer;

        // status code received from server in response to last license request
        // initial value
        private StatusCode _networkLicenseStatus;

        // info string received from server in response to last license request
        private string _networkLicenseSN;

        // flag to indicate whether the class has been closed
        private Boolean _closed;

        // flag to indicate that license info received in server info update 
        // should be checked automatically
        private Boolean _checkLicenseAutomatically;

        // flag to indicate that we have already done automatnic license check in this session
        private Boolean _automaticLicenseCheckDone;

        /// <summary>
        /// event to notify any others
        /// </summary>
        public static event EventHandler<ServerLinkEventArgs> ServerLinkNotification;

        /// <summary>
        /// raise event
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="eventArgs">event parameters</param>
        public static void RaiseServerLinkNotification(object sender, ServerLinkEventArgs eventArgs)
        {
            // copy to local variable 
            // otherwise we could have a race condition
            EventHandler<ServerLinkEventArgs> tmp = ServerLinkNotification;

            if (tmp != null)
            {
                tmp(sender, eventArgs);
            }
        }

        #endregion

        #region Instance Members

        // locker object for _connectionSettings property
        private readonly Object _connectionSettingsLocker = new Object();

        // see ConnectionSettings property below
        private ConnectionSettings _connectionSettings = null;

        // see ServerAddress property below
        private readonly string _serverAddress = null;

        // see WelririaServerUrl property below
        private string _welririaServerUrl = null;

        // locker object for single operations 
        private readonly Object _singleOperationLocker = new Object();

        // locker object for _connectivityStatus Property
        private readonly Object _connectivityStatusLocker = new Object();

        // the initial state
        private ServerConnectivityStatus _connectivityStatus =
            ServerConnectivityStatus.LocatingServer;

        // locker object for NetworkLicenseStatus Property
        private readonly Object _networkLicenseStatusLocker = new Object();

        // locker object for NetworkLicenseStatusInfo Property
        private readonly Object _networkLicenseSNLocker = new Object();

        // locker object for Closed Property
        private readonly Object _closedLocker = new Object();

        // locker object for CheckLicenseAutomatically Property
        private readonly Object _checkLicenseAutomaticallyLocker = new Object();

        // locker object for AutomaticLicenseCheckDone Property
        private readonly Object _automaticLicenseCheckDoneLocker = new Object();

        // local access to system service PlantLicenseServer
        private readonly LocalServiceAccessor _serviceAccessor;

        // is the system service local?
        private Boolean _isServiceLocal = false;

        // host name of PLM server
        private string _serviceHostName = null;


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="serverAddress">a valid host name or IP address of License Server</param>
        /// <param name="welririaServerUrl">Uri of welriria license server</param>
        /// <param name="connectionSettings">Connection settings</param>
        public ServerConnectivity(String serverAddress,
                                   string welririaServerUrl,
                                   ConnectionSettings connectionSettings)
        {
            _serverAddress = serverAddress;
            _welririaServerUrl = welririaServerUrl;
            ConnectionSettings = connectionSettings;
     
            // Every construction overwrites the static instance, so Instance always refers to the
            // most recently built object, even if an earlier one is still polling.
            _instance = this;

            // initial check           

            _refreshTimer = new Timer(OnRefreshTimer);
            // The timer is one-shot (period Infinite); RefreshInternal re-arms it after each run,
            // so polls never overlap and each starts 3000 ms after the previous one ended.
            _refreshTimer.Change(RefreshTimerInterval, Timeout.Infinite);

            // Refresh runs one status request synchronously on the constructing thread, so the
            // constructor blocks until the local service answers or the request fails.
            this.Refresh();

            // The accessor is assigned after the first refresh and after the timer is armed, so
            // neither of those paths may touch ServiceAccessor.
            _serviceAccessor = new LocalServiceAccessor();
        }

        /// <summary>
        /// Uri of the local license server
        /// </summary>
        internal string LicenseServerUri
        {
            get
            {
                return string.Format("http://{0}:{1}/NetworkLicense/", ServerAddress, ServerPort);
            }
        }

        /// <summary>
        /// holds connection settings (proxy/auth)
        /// clones the connection settings, provided as parameter.
        /// <remarks>
        /// We operate with cloned connection settings because the network thread could
        /// call code which calls back to this method. We do this to prevent a race
        /// condition causing an inconsistent state.
        /// </remarks>
        /// </summary>
        public ConnectionSettings ConnectionSettings
        {
            get
            {
                lock (_connectionSettingsLocker)
                {
                    // A null stored setting stays null for callers, otherwise each caller gets its
                    // own clone, so later edits by a caller never reach the shared copy.
                    if (null != _connectionSettings)
                    {
                        return _connectionSettings.Clone();
                    }
                    return null;
                }
            }
            set
            {
                lock (_connectionSettingsLocker)
                {
                    _connectionSettings = value;
                }
            }
        }

        /// <summary>
        /// gets license server address
        /// </summary>
        public String ServerAddress
        {
            get
            {
                return _serverAddress;
            }
        }

        /// <summary>
        /// gets Uri of welririaLicenseManager
        /// </summary>
        public string welririaServerUrl
        {
            get
            {
                // Null or empty falls back to ServerUrl, and the fallback is stored, so later
                // reads return the default until the setter changes it again.
                if (string.IsNullOrEmpty(_welririaServerUrl))
                {
                    _welririaServerUrl = ServerUrl;
                }
                return _welririaServerUrl;
            }
            set
            {
                _welririaServerUrl = value;
            }
        }

        /// <summary>
        /// gets timer object for license refresh
        /// </summary>
        public Timer RefreshTimer
        {
            get { return _refreshTimer; }
        }

        /// <summary>
        /// locker object for network license operations
        /// </summary>
        public Object SingleOperationLocker
        {
            get { return _singleOperationLocker; }
        }

        /// <summary>
        /// holds current network server connectivity status
        /// </summary>
        public ServerConnectivityStatus ConnectivityStatus
        {
            get
            {
                lock (_connectivityStatusLocker)
                {
                    return _connectivityStatus;
                }
            }
            set
            {
                lock (_connectivityStatusLocker)
                {
                    _connectivityStatus = value;
                }
            }
        }

        /// <summary>
        /// holds lastRequestStatus
        /// </summary>
        public StatusCode NetworkLicenseStatus
        {
            get
            {
                lock (_networkLicenseStatusLocker)
                {
                    return _networkLicenseStatus;
                }
            }
            set
            {
                lock (_networkLicenseStatusLocker)
                {
                    _networkLicenseStatus = value;
                }
            }
        }

        /// <summary>
        /// holds network license serial number
        /// </summary>
        public string NetworkLicenseSerialNumber
        {
            get
            {
                lock (_networkLicenseSNLocker)
                {
                    return _networkLicenseSN;
                }
            }
            set
            {
                lock (_networkLicenseSNLocker)
                {
                    _networkLicenseSN = value;
                }
            }
        }

        /// <summary>
        /// Method to refresh the link status from calling thread
        /// </summary>
        public void Refresh()
        {
            // Stops any pending timer run before refreshing by hand; RefreshInternal re-arms it
            // when it finishes.
            this.RefreshTimer.Change(Timeout.Infinite, Timeout.Infinite);
            this.RefreshInternal();
        }

        // flag to indicate whether the instance has been closed
        private Boolean Closed
        {
            get
            {
                lock (_closedLocker)
                {
                    return _closed;
                }
            }
            set
            {
                lock (_closedLocker)
                {
                    _closed = value;
                }
            }
        }

        /// <summary>
        /// Method to close this instance
        /// </summary>
        internal void Close()
        {
            // Stopping the timer alone is not enough, because a callback already in flight would
            // re-arm it; the Closed flag makes that callback return early without re-arming.
            this.RefreshTimer.Change(Timeout.Infinite, Timeout.Infinite);
            this.Closed = true;
        }

        /// <summary>
        /// Private method to refresh the link status
        /// </summary>
        private void RefreshInternal()
        {
            // After Close the method returns before re-arming the timer, which is what ends the
            // polling loop for good.
            if (Closed)
            {
                return;
            }

            ServerLinkEventArgs eArgs;
            // Holds the shared operation lock for the whole HTTP round trip, so status polling
            // never runs at the same time as a license check or a notification.
            lock (SingleOperationLocker)
            {
                try
                {
                    // get connection status
                    PLSRequest request = new GetProductsLicensesStatusPLSRequest();
                    var parameters = new Dictionary<string, string>
                                         {
                                             {"RequestVersion", 2.ToString()}
                                         };
                    HttpWebRequest httpRequest =
                        HttpRequestHelper.PrepareHttpRequest(LicenseServerUri, request, parameters);

                    using (HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse())
                    {
                        switch (httpResponse.StatusCode)
                        {
                            case HttpStatusCode.OK:
                                String responseString;
                                using (
                                    StreamReader reader = new StreamReader(httpResponse.GetResponseStream(), Encoding.UTF8))
                                {
                                    responseString = reader.ReadToEnd();
                                }

                                GetProductsLicensesStatusPLSResponse response =
                                    new GetProductsLicensesStatusPLSResponse(responseString);

                                // The serial number and status come from the same response and are
                                // stored before the event is raised, so listeners that read these
                                // properties see values that match the event.
                                this.NetworkLicenseSerialNumber = response.MasterNetworkLicese;
                                this.NetworkLicenseStatus = response.MasterNetworkLiceseStatus;
                                eArgs = new ServerLinkEventArgs(response.ProductsLicensesInfo);
                                this.ConnectivityStatus = ServerConnectivityStatus.ServerLocated;
                                break;
                            // Any status other than OK counts as unreachable, and listeners get a
                            // null licenses list.
                            default:
                                this.ConnectivityStatus = ServerConnectivityStatus.ServerUnreachable;
                                eArgs = new ServerLinkEventArgs(null);
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including a timeout or a parse error, is logged, treated as
                    // unreachable and reported as a null list; no exception leaves the timer
                    // thread.
                    Log.Error("[RefreshInternal] - exception", ex);
                    this.ConnectivityStatus = ServerConnectivityStatus.ServerUnreachable;
                    eArgs = new ServerLinkEventArgs(null);
                }
            }
            // The event is raised outside the lock, so a handler that calls back into this class
            // does not run while the lock is held.
            RaiseServerLinkNotification(this, eArgs);
            // The timer is re-armed even after a failure, so polling continues until Close is
            // called.
            this.RefreshTimer.Change(RefreshTimerInterval, Timeout.Infinite);
        }

        /// <summary>
        /// Method that is called when the refresh timer runs out
        /// </summary>
        /// <param name="sender"></param>
        private void OnRefreshTimer(object sender)
        {
            // The refresh runs first, so the ServerLocated check in AutomaticLicenseCheck sees the
            // status from this poll.
            this.RefreshInternal();

            // if checking of licenses is requested and not yet done, do it now
            if (CheckLicenseAutomatically)
            {
                if (!AutomaticLicenseCheckDone)
                {
                    // The flag is set before the check starts, so the automatic check runs at most
                    // once per instance even if it fails or the server is unreachable.
                    AutomaticLicenseCheckDone = true;
                    AutomaticLicenseCheck(ConnectionSettings);
                }
            }
        }

        /// <summary>
        /// Property returns the flag to indicate that the the automatic license check
        /// has to be done.
        /// If this flag is true and a license refresh event (received from license manager)
        /// contains a valid network license exceution of update license request will be invoked
        /// immediately, which causes the current received licenses event to be invalidated
        /// as soon as possible.
        /// </summary>
        public Boolean CheckLicenseAutomatically
        {
            get
            {
                lock (_checkLicenseAutomaticallyLocker)
                {
                    return _checkLicenseAutomatically;
                }
            }
            set
            {
                lock (_checkLicenseAutomaticallyLocker)
                {
                    _checkLicenseAutomatically = value;
                }
            }
        }

        /// <summary>
        /// Property returns the flag to indicate that the the automatic license check
        /// already has been done.
        /// If this flag is false and CheckLicenseAutomatically is true and a license refresh
        /// event (received from license manager)
        /// contains a valid network license exceution of update license request will be invoked
        /// immediately, which causes the current received licenses event to be invalidated
        /// as soon as possible.
        /// </summary>
        private Boolean AutomaticLicenseCheckDone
        {
            get
            {
                lock (_automaticLicenseCheckDoneLocker)
                {
                    return _automaticLicenseCheckDone;
                }
            }
            set
            {
                lock (_automaticLicenseCheckDoneLocker)
                {
                    _automaticLicenseCheckDone = value;
                }
            }
        }


        private void AutomaticLicenseCheck(ConnectionSettings connectionSettings)
        {
            // no server contact no other activation
            if (ConnectivityStatus != ServerConnectivityStatus.ServerLocated)
            {
                return;
            }

            Thread worker = new Thread(delegate()
            {
                MasterNetworkLicensePTSCommunicator communicator = null;
                try
                {
                    Log.Debug("[AutomaticLicenseCheck] - enter");

                    // Only reading the file name and building the communicator happen under the
                    // lock; the network license check runs outside it, so it does not block status
                    // polling.
                    lock (SingleOperationLocker)
                    {
                        string licenseFileName = NetworkLicensesSettings.NetworkLicensesLicenseFileName;

                        // there cannot be any license
                        if (!File.Exists(licenseFileName))
                        {
                            // The finally block still runs on this return, but the communicator is
                            // null, so no notification and no refresh are sent.
                            return;
                        }
                        communicator = new MasterNetworkLicensePTSCommunicator(
                            welririaServerUrl, licenseFileName, connectionSettings);
                    }

                    // check if request is possible
                    if (communicator.Status == StatusCode.Activated)
                    {
                        // do license check
                        communicator.LicenseCheck(true);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("[AutomaticLicenseCheck] - exception", ex);
                }
                finally
                {
                    try
                    {
                        if (communicator != null)
                        {
                            // Refresh takes the same lock again, which works because Monitor locks
                            // can be re-entered by the same thread.
                            lock (SingleOperationLocker)
                            {
                                // inform license manager
                                SendLicenseChangeNotification(communicator.LicenseData);

                                // inform any other
                                Refresh(); // even if communication fails
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("[AutomaticLicenseCheck] - finally exception", ex);
                    }
                    Log.Debug("[AutomaticLicenseCheck] - leave");
                }
            });
            try
            {
                worker.Start();
            }
            catch (Exception ex)
            {
                // Start can fail, for example when a thread cannot be created; the failure is only
                // logged and no retry is made.
                Log.Error("[AutomaticLicenseCheck] - exception", ex);
            }
            return;
        }

        /// <summary>
        /// informs the local License manager about changed license
        /// (to be called in non-GUI-thread only)
        /// </summary>
        internal void SendLicenseChangeNotification(MasterNetworkLicenseData licenseData)
        {
            try
            {
                lock (SingleOperationLocker)
                {
                    PLSRequest request =
                        new LicenseChangedNotificationPLSRequest(licenseData);

                    HttpWebRequest httpRequest =
                        HttpRequestHelper.PrepareHttpRequest(LicenseServerUri, request, null);

                    using (HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse())
                    {
                        switch (httpResponse.StatusCode)
                        {
                            case HttpStatusCode.OK:
                                break;
                            default:
                                Log.Debug("[SendLicenseChangeNotification] - error: " +
                                          httpResponse.StatusCode + " "
                                          + httpResponse.StatusDescription);
                                string message
                                    = PlantToolsResources.Msg_NwLicenseServerInternalError;
                                // The server's status description is added on its own line when
                                // there is one, so the user sees the service's reason.
                                if (!string.IsNullOrEmpty(httpResponse.StatusDescription))
                                {
                                    message += "\n" + httpResponse.StatusDescription;
                                }
                                throw new Exception(message);
                        }
                    }
                }
            }
            catch (WebException webEx)
            {
                // process web exception and translate it into an user comprehensive
                Log.Error("[LicenseUpdate] - web exception", webEx);

                // A refused or failed connection gets the "service unreachable" message; every
                // other web failure is reported as an internal server error with the original
                // exception inside.
                if (webEx.Status == WebExceptionStatus.ConnectFailure)
                {
                    throw new Exception(
                        PlantToolsResources.LicensesServiceUnreachable, webEx);
                }
                throw new Exception(
                    PlantToolsResources.Msg_NwLicenseServerInternalError, webEx);
            }
        }

        internal LocalServiceAccessor ServiceAccessor
        {
            get { return _serviceAccessor; }
        }

        internal Boolean IsServiceLocal
        {
            get { return _isServiceLocal; }
            set { _isServiceLocal = value; }
        }

        public string ServiceHostName
        {
            get
            {
                // Null or empty triggers a lookup from the service on every read until one
                // succeeds; when it fails the value stays null.
                if (String.IsNullOrEmpty(_serviceHostName))
                {
                    CheckServiceHostName();
                }
                return _serviceHostName;
            }
            set { _serviceHostName = value; }
        }

        private void CheckServiceHostName()
        {
            try
            {
                lock (SingleOperationLocker)
                {

                    // get connection status
                    PLSRequest request = new GetServiceHostNamePLSRequest();

                    HttpWebRequest httpRequest =
                        HttpRequestHelper.PrepareHttpRequest(LicenseServerUri, request, null);

                    using (HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse())
                    {
                        switch (httpResponse.StatusCode)
                        {
                            case HttpStatusCode.OK:
                                {
                                    string responseString;
                                    using (StreamReader reader
                                        = new StreamReader(httpResponse.GetResponseStream(), Encoding.UTF8))
                                    {
                                        responseString = reader.ReadToEnd();
                                    }

                                    var response = new GetServiceHostNamePLSResponse(responseString);
                                    ServiceHostName = response.HostName;
                                    Log.Info("[CheckServiceHostName] - service host name: " + _serviceHostName);
                                }
                                break;
                            default:
                                Log.Debug("[CheckServiceHostName] - error: "
                                          + httpResponse.StatusCode.ToString());
                                break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Log.Error("[CheckServiceHostName] - exception", ex);
            }
        }

        internal bool CheckServiceLocal()
        {
            // check locally
            IsServiceLocal = ServiceAccessor.IsServiceOnStation();
            // If the service is not installed on this machine, it is treated as not local without
            // any DNS or host-name comparison.
            if (!IsServiceLocal)
            {
                Log.Info("[CheckServiceLocal] - no local service");
                return IsServiceLocal;
            }
            // = PLM on same machine as Designer?

            // get local PC full name
            string localHostname = Dns.GetHostName();
            Log.Info("[CheckServiceLocal] - PLM HostName: " + localHostname);

            // check DNS names
            // get PLM best HostName using Dns.GetHostEntry
            try
            {
                IPHostEntry remoteHost =
               Dns.GetHostEntry(UpdateNetworkLicenses.Instance.NetworkLicensesSettings.ServerAddress);
                Log.Info("[CheckServiceLocal] - GetHostEntry " + remoteHost.HostName);
                if (remoteHost.HostName == localHostname)
                {
                    IsServiceLocal = true;
                    return IsServiceLocal;
                }

                foreach (var adr in remoteHost.AddressList)
                {
                    Log.Info("[CheckServiceLocal] - address: " + adr);
                    // An address that resolves to a loopback address means the service runs on
                    // this machine.
                    if (IPAddress.IsLoopback(adr))
                    {
                        Log.Info("[CheckServiceLocal] - is loopback address");
                        IsServiceLocal = true;
                        return IsServiceLocal;
                    }
                }

            }
            catch (Exception ex)
            {
                // A DNS failure is only logged, and the check falls through to the host-name
                // comparison.
                Log.Error("[CheckServiceLocal] - Dns.GetHostEntry", ex);
            }

            // check host names
            // get full pc name of PLM server via web request
            if (ServiceHostName == localHostname)
            {
                Log.Info("[CheckServiceLocal] - equal hostNames");
                IsServiceLocal = true;
                return IsServiceLocal;
            }

            Log.Info("[CheckServiceLocal] -- leave: service not local");
            return IsServiceLocal;
        }

        /// <summary>Defines server connectivity status codes</summary>
        public enum ServerConnectivityStatus
        {
            LocatingServer,
            ServerLocated,
            ServerUnreachable
        }

        #endregion
    }

    /// <summary>
    /// Encapsulates Swp's license link notification
    /// </summary>
    public class ServerLinkEventArgs : EventArgs
    {
        private readonly List<NetworkLicenseProductInfo> _licensesList;

        /// <summary>
        /// Constructor
        /// </summary>
        public ServerLinkEventArgs(List<NetworkLicenseProductInfo> licensesList)
        {
            _licensesList = licensesList;
        }

        /// <summary>
        /// Get licenses list
        /// </summary>
        public List<NetworkLicenseProductInfo> LicensesList
        {
            get { return _licensesList; }
        }
    }
}
