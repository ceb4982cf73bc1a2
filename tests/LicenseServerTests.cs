using System;
using System.Linq;
using System.Net;
using System.Reflection;
using FenroNor.Swp;
using welriria.LicenseServer;
using Xunit;

namespace PlantTools.Tests {
    /// <summary>The seat rules of the licence server, on its seat table itself.</summary>
    public class LicenseServerSeatRuleTests {
        static readonly IPEndPoint A = new IPEndPoint(IPAddress.Parse("10.0.0.1"), 50001);
        static readonly IPEndPoint B = new IPEndPoint(IPAddress.Parse("10.0.0.2"), 50002);

        static ProductLicense Product(params LicenseSubset[] subsets) => new ProductLicense("P", subsets.ToList(), null);

        static StatusCode Get(ProductLicense p, IPEndPoint client, string version, out ClientLicense seat) =>
            p.GetLicense(client.Address, client, version, "user", "machine", out seat);

        // a seat last confirmed longer ago than ClientLicense.ExpirationTimeout
        static void Age(ClientLicense seat) =>
            typeof(ClientLicense).GetField("_lastConfirmationUtc", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(seat, DateTime.UtcNow - ClientLicense.ExpirationTimeout - TimeSpan.FromSeconds(1));

        [Fact]
        public void SeatsAreCountedPerClientAddress() {
            var p = Product(new LicenseSubset { Count = 1 });
            Assert.Equal(StatusCode.LockGranted, Get(p, A, "1.0", out var first));
            Assert.Equal(StatusCode.LockGranted, Get(p, A, "1.0", out var second));
            Assert.Equal(StatusCode.NoLocksAvailable, Get(p, B, "1.0", out _));
            Assert.Equal(1, p.AcquiredLicensesCount);
            p.ReleaseLicense(A, first.License);
            p.ReleaseLicense(A, second.License);
            Assert.Equal(StatusCode.LockGranted, Get(p, B, "1.0", out _));
        }

        [Fact]
        public void VersionMustLieInTheInterval() {
            var p = Product(new LicenseSubset { Count = 2, VersionsInterval = new VersionsInterval("2.0", "3.0", "2", "3") });
            Assert.Equal(StatusCode.LockFailedVersionValidityExpired, Get(p, A, "4.1", out _));
            Assert.Equal(StatusCode.LockGranted, Get(p, A, "3.0.1234", out var seat));
            Assert.Equal("3", seat.VersionsInterval.HighestVersionDescription);
        }

        [Fact]
        public void RentalPeriodLimitsSeatsAndTheSeatCarriesItsDates() {
            DateTime today = DateTime.Now.Date;
            var over = new LicenseSubset { Count = 3, RentalStartDate = today.AddDays(-60), RentalEndDate = today.AddDays(-1) };
            var current = new LicenseSubset { Count = 1, RentalStartDate = today, RentalEndDate = today.AddDays(30), SubscriptionEndDate = today.AddDays(90) };
            Assert.Equal(StatusCode.LockFailedVersionValidityExpired, Get(Product(over), A, "1.0", out _));
            var p = Product(over, current);
            Assert.Equal(1, p.TotalValidLicenses);
            Assert.Equal(StatusCode.LockGranted, Get(p, A, "1.0", out var seat));
            Assert.Equal(today.AddDays(30), seat.RentalEndDate);
            Assert.Equal(today.AddDays(90), seat.SubscriptionEndDate);
        }

        [Fact]
        public void UnconfirmedSeatsExpire() {
            var p = Product(new LicenseSubset { Count = 2 });
            Get(p, A, "1.0", out var stale);
            Get(p, B, "1.0", out var live);
            Age(stale);
            Age(live);
            Assert.True(p.ConfirmLicense(B, live.License));
            p.RemoveExpiredClientLicenses();
            Assert.Equal(1, p.AcquiredLicensesCount);
            Assert.False(p.ConfirmLicense(A, stale.License));
        }

        [Fact]
        public void ABorrowedLicenseTakesASeatForSixMonths() {
            var p = Product(new LicenseSubset { Count = 1 });
            Assert.Equal(StatusCode.LockGranted, p.BorrowLicense("1.0", "m", "u", out var borrowed));
            Assert.Equal(DateTime.Now.Date.AddMonths(6), borrowed.EndDate);
            Assert.True(p.IsValidBorrowLicense(borrowed.LicenseSN.ToLower()));
            Assert.Equal(StatusCode.NoLocksAvailable, Get(p, A, "1.0", out _));
            Assert.Equal(StatusCode.NoLocksAvailable, p.BorrowLicense("1.0", "m2", "u2", out _));
        }
    }
}
