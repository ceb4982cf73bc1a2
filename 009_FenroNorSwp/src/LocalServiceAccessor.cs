using System;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using log4net;
using Microsoft.Win32;

namespace FenroNor.Swp
{
    //============================================================================
    /// <summary>
    /// interface to local service
    /// </summary>
    internal class LocalServiceAccessor
    {
        #region logging

        private static ILog Log
        {
            get { return PlantToolLogger.LogHelper.Log(); }
        }
        #endregion

        #region private fields

        private readonly ServiceController m_controller;

        #endregion

        #region constants

        private const string ServiceName = "welririaLicenseServer";

        #endregion

        #region construction / destruction

        //------------------------------------------------------------
        public LocalServiceAccessor()
        {
            // Creating the controller does not contact the service. Reading Status later throws if
            // no service with this name is installed.
            m_controller = new ServiceController(ServiceName);
        }
        #endregion

        #region public properties

        //------------------------------------------------------------
        /// <summary>
        /// Reads the version number from the .exe file
        /// on the local machine
        /// Can be null if something went wrong
        /// </summary>
        /// <value>The server version.</value>
        public Version ServiceVersion
        {
            get
            {
                try
                {
                    string currentPath = ServiceInstallationPath;
                    if (currentPath == null)
                        return null;

                    // Reflection-only loading reads the assembly metadata without running code.
                    // Any failure, including a file that is not a .NET assembly, gives null.
                    Assembly appAssembly =
                        Assembly.ReflectionOnlyLoadFrom(currentPath);
                    return appAssembly.GetName().Version;
                }
                catch (Exception)
                {
                    // catch any unpredicted exception
                    return null;
                }
            }
        }

        //------------------------------------------------------------
        /// <summary>
        /// Determines the installation path of the service by 
        /// opening the registry and looking in 
        /// HKLM\System\CurrentControlSet\Services\welririaLicenseServer\
        /// the value "ImagePath". Cut off leading " and tailing "
        /// to get an (almost) valid file path.
        /// Can be null if something went wrong.
        /// </summary>
        /// <value>Path of the service.</value>
        public string ServiceInstallationPath
        {
            get
            {
                try
                {
                    // OpenSubKey returns null for a missing key, so the next call throws. A
                    // missing ImagePath makes StartsWith throw. Both cases end in the catch and
                    // return null.
                    RegistryKey system = Registry.LocalMachine.OpenSubKey("System");
                    RegistryKey currentControlSet = system.OpenSubKey("CurrentControlSet");
                    RegistryKey services = currentControlSet.OpenSubKey("Services");
                    RegistryKey thisService = services.OpenSubKey(ServiceName);
                    string path;
                    // the subkey and/or the value might not exist
                    path = thisService.GetValue("ImagePath") as string;
                    // now trim leading and tailing
                    // remove the leading "
                    if (path.StartsWith("\""))
                        path = path.Substring(1);
                    // remove the traling "
                    if (path.EndsWith("\""))
                        path = path.Substring(0, path.Length - 1);
                    // Only one quote is stripped at each end. An ImagePath with arguments after
                    // the closing quote keeps them, and ServiceVersion then returns null when the
                    // load fails.
                    return path;
                }
                catch (Exception)
                {
                    // catch any unpredicted exception
                    return null;
                }
            }
        }

        //------------------------------------------------------------
        /// <summary>
        /// Determines if the local service is running.
        /// </summary>
        /// <value><c>true</c> if [server running]; otherwise, <c>false</c>.</value>
        public bool ServiceRunning
        {
            get
            {
                try
                {
                    // ServiceController caches Status after the first read, so Refresh is needed
                    // to see the current state.
                    m_controller.Refresh();
                    ServiceControllerStatus status = m_controller.Status;
                    return (status == ServiceControllerStatus.Running);
                }
                catch (Exception)
                {
                    // catch any unpredicted exception
                    return false;
                }
            }
        }
        #endregion

        #region Service Handling
        public bool IsServiceOnStation()
        {
            try
            {
                // Status is read only to probe whether the service exists. Its value is not used.
                ServiceControllerStatus status = m_controller.Status;
                Log.Info("[IsServiceOnStation] - yes");
                return true;
            }
            catch (Exception ex)
            {
                Log.Info("[IsServiceOnStation] - no service on the station", ex);
                return false;
            }
        }

        /// <summary>
        /// Starts the service.
        /// </summary>
        public bool StartService()
        {
            try
            {
                // Start returns without waiting for the service to reach Running. true means only
                // that the request was accepted.
                m_controller.Start();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool StopService()
        {
            try
            {
                // Stop also returns without waiting for the service to stop.
                m_controller.Stop();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
