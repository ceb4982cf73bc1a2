using System;

namespace FenroNor.Swp
{
    /// <summary>
    /// One licensed entry of the network master licence: a number of seats of a product, with
    /// optional rental and subscription dates and the versions it covers.
    /// </summary>
    [Serializable]
    public class ProductData
    {
        public string ProductName { get; set; }

        public int Count { get; set; }

        public DateTime? RentalStartDate { get; set; }

        public DateTime? RentalEndDate { get; set; }

        public DateTime? SubscriptionEndDate { get; set; }

        public string LowestVersion { get; set; }

        public string HighestVersion { get; set; }

        public string LowestVersionDescription { get; set; }

        public string HighestVersionDescription { get; set; }
    }
}
