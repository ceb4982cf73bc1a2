/*
 * Holds the license manager's XML-serialized settings and works out where its settings and license
 * files are stored. The only setting held here is the server address. The storage folder is
 * resolved once and cached in a static field, and the settings and license file names are built on
 * top of it. FromXmlFile loads through the generic BaseSettings loader and records which file the
 * settings came from.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using FenroNor.PlantToolsCommon;
using log4net;

namespace FenroNor.Swp
{
    /// <summary>
    /// The class is used to serialize/deserialize license manager preferences (address of server, ...) 
    /// </summary>
    [XmlRoot("Settings")]
    public class NetworkLicensesSettings : BaseSettings
    {
        #region Logger
        private static ILog Log
        {
            get { return PlantToolLogger.LogHelper.Log(); }
        }
        #endregion
        #region static definitions

        private const string SetupFileName = "welririaLicenseManager.xml";
        private const string BasePathName = "welriria";
        private const string SubPathName = "welririaLicenseManager";
        private const string LicenseFileName = "license.lic";
        /// <summary>
        /// Cached folder; it stays empty until NetworkLicensesSettingsPath is first read.
        /// </summary>
        private static string _setupFilePath;

        #endregion

        #region private fields


        //------------------------------------------------------------
        private string _serverAddress = "localhost";

        #endregion

        #region construction / destruction


        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkLicensesSettings"/> class.
        /// </summary>
        public NetworkLicensesSettings()
        {
        }


        #endregion

        #region public properties

        /// <summary>
        /// Gets or sets the address of the server
        /// </summary>
        /// <value>The address of the server.</value>
        public string ServerAddress
        {
            get { return _serverAddress; }
            set { _serverAddress = value; }
        }

        /// <summary>
        /// Resolves to CommonDocuments\welriria\welririaLicenseManager and creates it if missing.
        /// If creation fails, it falls back to the CommonApplicationData folder itself, without
        /// subfolders. Either result is cached, so the directory is not checked again while the
        /// process runs.
        /// </summary>
        public static string NetworkLicensesSettingsPath
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_setupFilePath))
                {
                    _setupFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments), BasePathName, SubPathName);
                    // create directories if they do not exist.
                    try
                    {
                        if (!Directory.Exists(_setupFilePath))
                            Directory.CreateDirectory(_setupFilePath);
                    }
                    catch (Exception ex)
                    {
                        Log.Error($"[InitializeLicense] - exception: ", ex);
                        _setupFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                    }
                }
                return _setupFilePath;
            }
        }
        public static string NetworkLicensesSettingsFileName
        {
            get
            {
                // Both file names are built from the same cached folder, so the settings file and
                // the license file always sit in one directory.
                string filename = Path.Combine(NetworkLicensesSettingsPath, SetupFileName);
                return filename;
            }
        }


        public static string NetworkLicensesLicenseFileName
        {
            get
            {
                string filename = Path.Combine(NetworkLicensesSettingsPath, LicenseFileName);
                return filename;
            }
        }
        #endregion

        #region static methods

        /// <summary>
        /// Loads the settings from the specified XML file.
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <returns>NetworkLicensesSettings</returns>
        public static NetworkLicensesSettings FromXmlFile(string filename)
        {
            // FileName is set after loading, so the returned object records the path it was read
            // from.
            NetworkLicensesSettings settings = FromXmlFile<NetworkLicensesSettings>(filename);
            settings.FileName = filename;
            return settings;
        }
        #endregion

    }
}
