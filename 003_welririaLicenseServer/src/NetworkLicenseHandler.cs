/*
 * Owns the master license data: it loads the data from the license file at construction and writes
 * it back on Save, with every read and change under one lock. The read-only properties wrap the
 * current lists without copying them. A wrapper therefore sees additions made in place, but not a
 * list later swapped in by RemoveBorrowedLicense, a merge or a reload. LicenseChanged is raised
 * after monitor merges, file reloads and borrow expiry.
 */
using FenroNor.Swp;
using log4net;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace welriria.LicenseServer
{
    internal class NetworkLicenseHandler
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(NetworkLicenseHandler));

        /// <summary>
        /// Replaced as a whole by merges and reloads, so it must be read under the lock each time
        /// rather than held by reference.
        /// </summary>
        private MasterNetworkLicenseData _networkLicenseData;
        private readonly string _networkLicenseFileName;
        private readonly object _networkLicenseDataLocker = new object();

        public event EventHandler<EventArgs> LicenseChanged;

        public NetworkLicenseHandler()
        {
            string applicationFolderPath = null;
            try
            {
                applicationFolderPath = NetworkLicensesSettings.NetworkLicensesSettingsPath;
                if (!Directory.Exists(applicationFolderPath))
                    Directory.CreateDirectory(applicationFolderPath);
            }
            catch (Exception ex)
            {
                Log.Error($"[InitializeLicense] - exception: ", ex);
                applicationFolderPath = Environment.SpecialFolder.CommonApplicationData.ToString();
            }

            _networkLicenseFileName = NetworkLicensesSettings.NetworkLicensesLicenseFileName;

            // A missing file, or a load that returns null, leads to new empty data being saved at
            // once; construction fails with an exception if that file cannot be written.
            if (File.Exists(_networkLicenseFileName))
            {
                _networkLicenseData = MasterNetworkLicenseData.LoadFromFile(_networkLicenseFileName);
            }
            if (_networkLicenseData == null)
            {
                _networkLicenseData = new MasterNetworkLicenseData();
                if (_networkLicenseData.SaveToFile(_networkLicenseFileName) == false)
                {
                    throw new Exception("Failed to create license file: " + _networkLicenseFileName);
                }
            }
        }

        public StatusCode Status
        {
            get
            {
                lock (_networkLicenseDataLocker)
                {
                    return _networkLicenseData.Status;
                }
            }
        }

        public ReadOnlyCollection<ProductData> NetworkLicensedProducts
        {
            get
            {
                lock (_networkLicenseDataLocker)
                {
                    // AsReadOnly wraps the live Products list; the lock covers only taking the
                    // wrapper, not later reads through it.
                    return _networkLicenseData.Products.AsReadOnly();
                }
            }
        }

        public ReadOnlyCollection<BorrowedLicense> BorrowedLicenses
        {
            get
            {
                lock (_networkLicenseDataLocker)
                {
                    if (_networkLicenseData.BorrowedLicenses != null)
                        return _networkLicenseData.BorrowedLicenses.AsReadOnly();
                    else
                        return null;
                }
            }
        }

        /// <param name="licData">license data from polling thread (from monitoring program)</param>
        internal void MergeLicenseDataFromMonitorApp(MasterNetworkLicenseData licData)
        {
            // set lock
            lock (_networkLicenseDataLocker)
            {
                // merge licenses on master and polled data (from monitoring application)
                licData.BorrowedLicenses = _networkLicenseData.BorrowedLicenses;

                // The incoming data takes over the current borrowed list just before it becomes
                // the master data, so polled data never replaces the server's borrowed licenses.
                _networkLicenseData = licData;  // put new data 

                if (licData.BorrowedLicensesToReset != null)
                {
                    foreach (var licSN in licData.BorrowedLicensesToReset)
                    {
                        RemoveBorrowedLicense(licSN);
                    }
                    // Cleared once applied, so these serials are not kept in the master data.
                    licData.BorrowedLicensesToReset = null;
                }
            }

            // Save and the event run after the lock is released; Save takes the lock again itself.
            Save();  // save to file

            LicenseChanged?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// reload the network license file.
        /// </summary>
        internal void ReloadLicenseFile()
        {
            // read current license data from file
            if (File.Exists(_networkLicenseFileName))
            {
                lock (_networkLicenseDataLocker)
                {
                    _networkLicenseData = MasterNetworkLicenseData.LoadFromFile(_networkLicenseFileName);
                }
                LicenseChanged?.Invoke(this, new EventArgs());
            }
        }

        internal void AddBorrowedLicense(BorrowedLicense borrowedLicenseData)
        {
            lock (_networkLicenseDataLocker)
            {
                // The list is created on the first borrow; the caller in LicenseDispatcher saves
                // afterwards.
                if (_networkLicenseData.BorrowedLicenses == null)
                    _networkLicenseData.BorrowedLicenses = new List<BorrowedLicense>();

                _networkLicenseData.BorrowedLicenses.Add(borrowedLicenseData);
            }
        }

        internal bool RemoveBorrowedLicense(string licenseSN)
        {
            lock (_networkLicenseDataLocker)
            {
                if (_networkLicenseData.BorrowedLicenses != null)
                {
                    // Serial numbers match ignoring case, and every matching entry is dropped. The
                    // filtered copy replaces the list, so wrappers taken earlier from
                    // BorrowedLicenses still show the old entries. Returns false when the list is
                    // null or nothing matches.
                    if (_networkLicenseData.BorrowedLicenses.Any(c => c.LicenseSN.Equals(licenseSN, StringComparison.OrdinalIgnoreCase)))
                    {
                        var newBorrowedLicenses = _networkLicenseData.BorrowedLicenses
                            .Where(c => c.LicenseSN.Equals(licenseSN, StringComparison.OrdinalIgnoreCase) == false).ToList();

                        _networkLicenseData.BorrowedLicenses = newBorrowedLicenses;
                        return true;
                    }
                }

                return false;
            }
        }

        internal void CheckBorrowedLicensesForExpiration()
        {
            lock (_networkLicenseDataLocker)
            {
                if (_networkLicenseData.BorrowedLicenses != null)
                {
                    List<BorrowedLicense> expired = new List<BorrowedLicense>();
                    foreach (var borrowedLicense in _networkLicenseData.BorrowedLicenses)
                    {
                        // An EndDate before today's midnight counts as expired, so a license
                        // ending today is kept until the next day.
                        if (borrowedLicense.EndDate < DateTime.Now.Date)
                        {
                            expired.Add(borrowedLicense);
                        }
                    }

                    // Expired entries are gathered first because removing inside the foreach would
                    // throw. The file is saved and LicenseChanged is raised only when something
                    // was removed, both while the lock is held; Save re-enters the same lock.
                    if (expired.Count > 0)
                    {
                        foreach (var expiredLicense in expired)
                        {
                            Log.Debug($"[CheckBorrowedLicensesForExpiration] - about to remove license: {expiredLicense.LicenseSN}");
                            _networkLicenseData.BorrowedLicenses.Remove(expiredLicense);
                        }
                        Save();
                        LicenseChanged?.Invoke(this, new EventArgs());
                    }
                }
            }
        }

        internal void Save()
        {
            lock (_networkLicenseDataLocker)
            {
                _networkLicenseData.SaveToFile(_networkLicenseFileName);
            }
        }

        public string MasterSerialNumber
        {
            get
            {
                lock (_networkLicenseDataLocker)
                {
                    return _networkLicenseData.SerialNumber;
                }
            }
        }

        public string NetworkLicenseFileName
        {
            get { return _networkLicenseFileName; }
        }
    }
}
