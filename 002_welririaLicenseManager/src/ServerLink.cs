/*
 * Wraps a ServerConnectivity object so the license manager can read connection and network-license
 * state and run license operations on the server. The constructor checks whether the service runs
 * locally and enables automatic license checks only in that case. Each operation builds a fresh
 * MasterNetworkLicensePTSCommunicator for the configured license file while holding
 * ServerConnectivity's single-operation lock. All but GenerateOfflineActivationFile then send a
 * change notification with the communicator's license data and refresh the connectivity object.
 * The properties forward to ServerConnectivity.
 */
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolsCommon;
using FenroNor.Swp;
using log4net;
using System;

namespace welriria.LicenseManager
{
    class ServerLink
    {
        private readonly ServerConnectivity _serverConnectivity;
        /// <summary>
        /// Calls LogHelper.Log() on every access instead of caching a logger.
        /// </summary>
        static ILog Log => LogHelper.Log();

        public ServerConnectivity ServerConnectivity => _serverConnectivity;

        /// <summary>
        /// CheckServiceLocal must run before IsServiceLocal is read, since that value decides
        /// whether automatic checks start enabled.
        /// </summary>
        public ServerLink(string serverIp, string welririaServerAddress, ConnectionSettings connectionSettings)
        {
            Log.Debug($"[ServerLink] - ip: {serverIp}");
            _serverConnectivity = new ServerConnectivity(serverIp, welririaServerAddress, connectionSettings);
            ServerConnectivity.CheckServiceLocal();
            // This is only the starting value; the CheckLicenseAutomatically setter can change it
            // later.
            ServerConnectivity.CheckLicenseAutomatically = ServerConnectivity.IsServiceLocal;
        }

        public ServerConnectivity.ServerConnectivityStatus ConnectivityStatus => ServerConnectivity.ConnectivityStatus;

        public StatusCode NetworkLicenseStatus
        {
            get => ServerConnectivity.NetworkLicenseStatus;
            set => ServerConnectivity.NetworkLicenseStatus = value;
        }

        public string NetworkLicenseSerialNumber => ServerConnectivity.NetworkLicenseSerialNumber;

        public string ServerAddress => ServerConnectivity.ServerAddress;

        public string ServiceHostName => ServerConnectivity.ServiceHostName;

        public ConnectionSettings ConnectionSettings
        {
            get => ServerConnectivity.ConnectionSettings;
            set => ServerConnectivity.ConnectionSettings = value;
        }

        public bool CheckLicenseAutomatically
        {
            get => ServerConnectivity.CheckLicenseAutomatically;
            set => ServerConnectivity.CheckLicenseAutomatically = value;
        }

        public bool IsServiceLocal
        {
            get => ServerConnectivity.IsServiceLocal;
            set => ServerConnectivity.IsServiceLocal = value;
        }

        internal void Close()
        {
            ServerConnectivity.Close();
        }

        internal string ImportAndActivate(string importPath, ConnectionSettings connectionSettings)
        {
            // Every operation refuses to start unless the status is ServerLocated, throwing with the
            // localized "service unreachable" text. The status is read before the lock is taken.
            if (ConnectivityStatus != ServerConnectivity.ServerConnectivityStatus.ServerLocated)
                throw new Exception(PlantToolsResources.LicensesServiceUnreachable);

            // The lock object belongs to ServerConnectivity, so these operations run one at a time
            // with each other and with any other code locking the same object.
            lock (ServerConnectivity.SingleOperationLocker)
            {
                var licenseFileName = NetworkLicensesSettings.NetworkLicensesLicenseFileName;
                var licenseBuilder = new MasterNetworkLicensePTSCommunicator(ServerConnectivity.welririaServerUrl, licenseFileName, connectionSettings);

                // If this throws, the exception reaches the caller, the lock is released, and no
                // notification or refresh happens.
                licenseBuilder.ImportAndActivate(importPath);

                // The serial is read only after the import succeeded and is the only operation
                // result returned to callers.
                var ret = licenseBuilder.SerialNumber;

                // Notification and refresh run while the lock is still held, so no other locked
                // operation can run between the change and them.
                ServerConnectivity.SendLicenseChangeNotification(licenseBuilder.LicenseData);

                ServerConnectivity.Refresh();

                return ret;
            }
        }

        /// <summary>
        /// Follows the same sequence as ImportAndActivate but returns nothing.
        /// </summary>
        internal void Export(string exportPath, ConnectionSettings connectionSettings)
        {
            if (ConnectivityStatus != ServerConnectivity.ServerConnectivityStatus.ServerLocated)
                throw new Exception(PlantToolsResources.LicensesServiceUnreachable);

            lock (ServerConnectivity.SingleOperationLocker)
            {
                var licenseFileName = NetworkLicensesSettings.NetworkLicensesLicenseFileName;
                var masterNetworkLicensePTSCommunicator = new MasterNetworkLicensePTSCommunicator(ServerConnectivity.welririaServerUrl, licenseFileName, connectionSettings);

                masterNetworkLicensePTSCommunicator.Export(exportPath);

                ServerConnectivity.SendLicenseChangeNotification(masterNetworkLicensePTSCommunicator.LicenseData);

                ServerConnectivity.Refresh();
            }
        }

        /// <summary>
        /// Unlike the other operations, it passes null connection settings and neither sends a
        /// notification nor refreshes.
        /// </summary>
        internal void GenerateOfflineActivationFile(string serialNumber, string filePath, string envelopeId)
        {
            if (ConnectivityStatus != ServerConnectivity.ServerConnectivityStatus.ServerLocated)
                throw new Exception(PlantToolsResources.LicensesServiceUnreachable);
            lock (ServerConnectivity.SingleOperationLocker)
            {
                var licenseFileName = NetworkLicensesSettings.NetworkLicensesLicenseFileName;
                var licenseBuilder = new MasterNetworkLicensePTSCommunicator(ServerConnectivity.welririaServerUrl, licenseFileName, null);

                licenseBuilder.GenerateOfflineActivationFile(serialNumber, filePath, envelopeId);
            }
        }

        /// <summary>
        /// Also passes null connection settings, but unlike offline file generation it notifies and
        /// refreshes after the import.
        /// </summary>
        internal void ImportOfflineActivationFile(string filePath, string expectedEnvelopeId)
        {
            if (ConnectivityStatus != ServerConnectivity.ServerConnectivityStatus.ServerLocated)
                throw new Exception(PlantToolsResources.LicensesServiceUnreachable);
            lock (ServerConnectivity.SingleOperationLocker)
            {
                var licenseFileName = NetworkLicensesSettings.NetworkLicensesLicenseFileName;
                var licenseBuilder = new MasterNetworkLicensePTSCommunicator(ServerConnectivity.welririaServerUrl, licenseFileName, null);

                licenseBuilder.ImportOfflineActivationFile(filePath, expectedEnvelopeId);
                ServerConnectivity.SendLicenseChangeNotification(licenseBuilder.LicenseData);
                ServerConnectivity.Refresh();
            }
        }

        /// <summary>
        /// The caller supplies the serial number, so nothing is returned, unlike ImportAndActivate.
        /// </summary>
        internal void Activate(string serialNumber, ConnectionSettings connectionSettings)
        {
            if (ConnectivityStatus != ServerConnectivity.ServerConnectivityStatus.ServerLocated)
                throw new Exception(PlantToolsResources.LicensesServiceUnreachable);
            lock (ServerConnectivity.SingleOperationLocker)
            {
                var licenseFileName = NetworkLicensesSettings.NetworkLicensesLicenseFileName;
                var licenseBuilder = new MasterNetworkLicensePTSCommunicator(ServerConnectivity.welririaServerUrl, licenseFileName, connectionSettings);

                licenseBuilder.Activate(serialNumber);

                ServerConnectivity.SendLicenseChangeNotification(licenseBuilder.LicenseData);

                ServerConnectivity.Refresh();
            }
        }
    }
}
