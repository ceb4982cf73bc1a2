using System;

namespace FenroNor.Swp
{
    /// <summary>
    /// A seat lent by the licence server to one machine for a period; stored in the master licence
    /// file.
    /// </summary>
    [Serializable]
    public class BorrowedLicense
    {
        /// <summary>
        /// Leaves every property at its default, for deserializers that create the object empty and
        /// fill it through the public setters.
        /// </summary>
        public BorrowedLicense()
        {
        }

        /// <summary>
        /// Values are stored as given. Nothing checks that EndDate follows StartDate or that the
        /// strings are non-null.
        /// </summary>
        public BorrowedLicense(string applicationName, string licenseSN, string machineName, string userName,
            DateTime startDate, DateTime endDate, string version, VersionsInterval versionsInterval)
        {
            ApplicationName = applicationName;
            LicenseSN = licenseSN;
            MachineName = machineName;
            UserName = userName;
            StartDate = startDate;
            EndDate = endDate;
            Version = version;
            VersionsInterval = versionsInterval;
        }

        public string ApplicationName { get; set; }

        public string LicenseSN { get; set; }

        public string MachineName { get; set; }

        public string UserName { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public string Version { get; set; }

        public VersionsInterval VersionsInterval { get; set; }
    }
}
