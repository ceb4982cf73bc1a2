using System;
using System.Collections.Generic;

namespace FenroNor.Swp
{
    /// <summary>
    /// Seat usage of one product on the licence server, as reported to the licence manager.
    /// </summary>
    [Serializable]
    public class NetworkLicenseProductInfo
    {
        /// <summary>
        /// Only AcquiredLicenses starts as an empty list. LicenseSubsets and BorrowedLicenses stay
        /// null unless set, so readers must null-check them.
        /// </summary>
        public NetworkLicenseProductInfo()
        {
            AcquiredLicenses = new List<AcquiredLicense>();
        }

        /// <summary>
        /// The counts are stored as given, not derived from the lists, so BorrowedLicensesCount may
        /// differ from BorrowedLicenses.Count. No parameter fills AcquiredLicenses, which stays the
        /// empty list from this().
        /// </summary>
        public NetworkLicenseProductInfo(string applicationName, int totalValidLicenses, int acquiredLicensesCount, int borrowedLicensesCount,
            List<LicenseSubset> licenseSubsets, List<BorrowedLicense> borrowedLicenses)
            : this()
        {
            ApplicationName = applicationName;
            TotalValidLicenses = totalValidLicenses;
            AcquiredLicensesCount = acquiredLicensesCount;
            BorrowedLicensesCount = borrowedLicensesCount;
            LicenseSubsets = licenseSubsets;
            BorrowedLicenses = borrowedLicenses;
        }

        public string ApplicationName { get; set; }

        public int TotalValidLicenses { get; set; }

        public int AcquiredLicensesCount { get; set; }

        public int BorrowedLicensesCount { get; set; }

        public List<LicenseSubset> LicenseSubsets { get; set; }

        public List<BorrowedLicense> BorrowedLicenses { get; set; }

        public List<AcquiredLicense> AcquiredLicenses { get; set; }
    }

    /// <summary>
    /// A seat in use, for display.
    /// </summary>
    [Serializable]
    public class AcquiredLicense
    {
        /// <summary>
        /// Leaves every property null, for deserializers that fill the object through the setters.
        /// </summary>
        public AcquiredLicense()
        {
        }

        public AcquiredLicense(string applicationName, string displayHostname, string creationTime, string license, string userName, string machineName)
        {
            ApplicationName = applicationName;
            DisplayHostname = displayHostname;
            CreationTime = creationTime;
            License = license;
            UserName = userName;
            MachineName = machineName;
        }

        public string ApplicationName { get; set; }

        public string DisplayHostname { get; set; }

        /// <summary>
        /// Kept as text and never parsed here, so it is shown exactly as the server wrote it.
        /// </summary>
        public string CreationTime { get; set; }

        public string License { get; set; }

        public string UserName { get; set; }

        public string MachineName { get; set; }
    }
}
