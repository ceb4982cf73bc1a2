using System;

namespace FenroNor.Swp
{
    /// <summary>
    /// A group of equal seats of one product in the licence server's seat table.
    /// </summary>
    [Serializable]
    public class LicenseSubset
    {
        public int Count { get; set; }

        public DateTime? RentalStartDate { get; set; }

        public DateTime? RentalEndDate { get; set; }

        public DateTime? SubscriptionEndDate { get; set; }

        public VersionsInterval VersionsInterval { get; set; }

        /// <summary>
        /// A subset without both rental dates is not rented and always in its period; a rented one
        /// is in it from the start day to the end day, both included.
        /// </summary>
        public bool IsWithinRentalPeriod()
        {
            if (!RentalStartDate.HasValue || !RentalEndDate.HasValue)
            {
                return true;
            }
            DateTime today = DateTime.Now.Date;
            return today >= RentalStartDate.Value.Date && today <= RentalEndDate.Value.Date;
        }

        public bool IsVersionValid(string version)
        {
            if (VersionsInterval == null)
            {
                return true;
            }
            return VersionsInterval.IsVersionValid(version, VersionsInterval.LowestVersion, VersionsInterval.HighestVersion);
        }
    }
}
