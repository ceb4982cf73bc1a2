using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using FenroNor.PlantToolResources.Resources;
using FenroNor.Swp;
using LicenseWebServer;
using LicenseManager = FenroNor.Swp.LicenseManager;
using Xunit;

namespace PlantTools.Tests {
    /// <summary>
    /// The licensing library (009): the two wire protocols, the master licence file, the licence
    /// checks at start and the update check against the refusing licence web server stand-in.
    /// </summary>
    public class SwpProtocolTests {
        // the licence server (003) parses the RequestType header like this
        static PLSRequestType ParseHeader(PLSRequest request) =>
            (PLSRequestType)TypeDescriptor.GetConverter(typeof(PLSRequestType)).ConvertFrom(request.RequestType.ToString());

        [Fact]
        public void EachRequestReachesTheServerAsItsServerNameWithItsFields() {
            // The request is built from its '#'-joined string and then rebuilt from GetAsString.
            var borrow = new BorrowLicensePLSRequest(new BorrowLicensePLSRequest("P#user#pc").GetAsString());
            // The server's names differ from the client classes: a borrow arrives as LendLicense.
            Assert.Equal(PLSRequestType.LendLicense, ParseHeader(borrow));
            Assert.Equal(new[] { "P", "user", "pc" }, new[] { borrow.ProductName, borrow.UserName, borrow.MachineName });

            var giveBack = new ReturnBorrowedLicensePLSRequest(new ReturnBorrowedLicensePLSRequest("P", "SN-1", "pc", "user").GetAsString());
            Assert.Equal(PLSRequestType.RenewLendLicense, ParseHeader(giveBack));
            Assert.Equal(new[] { "P", "SN-1", "pc", "user" }, new[] { giveBack.ProductName, giveBack.LicenseSN, giveBack.MachineName, giveBack.UserName });

            var stillValid = new ConfirmBorrowedLicensePLSRequest(new ConfirmBorrowedLicensePLSRequest("P", "SN-1", "pc", "user").GetAsString());
            Assert.Equal(PLSRequestType.MakeOfflineProduction, ParseHeader(stillValid));
            Assert.Equal("SN-1", stillValid.LicenseSN);

            var confirm = new ConfirmLicensePLSRequest(new ConfirmLicensePLSRequest("P", "a-b-c").GetAsString());
            Assert.Equal(PLSRequestType.ConfirmLicense, ParseHeader(confirm));
            Assert.Equal("a-b-c", confirm.License);
            Assert.Equal("a-b-c", new ReleaseLicensePLSRequest(new ReleaseLicensePLSRequest("P", "a-b-c").GetAsString()).License);

            Assert.Equal(PLSRequestType.LicenseChanged, ParseHeader(new LicenseChangedNotificationPLSRequest(new MasterNetworkLicenseData())));

            Assert.Equal(PLSRequestType.UpdateNetworkLicenses, ParseHeader(new GetProductsLicensesUpdateCheckPLSRequest(false, PLSRequestVersion.V3)));
            Assert.Equal(PLSRequestType.UpdateNetworkLicensesFile, ParseHeader(new UpdateProductsLicensesNowPLSRequest()));
            Assert.Equal(PLSRequestType.GetLicense, ParseHeader(new GetLicensePLSRequest("P")));
            Assert.Equal(PLSRequestType.GetProductsLicensesStatus, ParseHeader(new GetProductsLicensesStatusPLSRequest()));
            Assert.Equal(PLSRequestType.GetServiceHostName, ParseHeader(new GetServiceHostNamePLSRequest()));
        }

        [Fact]
        public void ServerAnswersReachTheClientWithTheirFields() {
            var today = DateTime.Today;
            // The lowest description contains '#' and must survive the round trip.
            var seat = new ClientLicense(new IPEndPoint(IPAddress.Loopback, 1), "P", Guid.NewGuid().ToString(), "2.1", "u", "m") {
                RentalEndDate = today.AddDays(3), VersionsInterval = new VersionsInterval("2.0", "3.0", "two#", "three")
            };
            var granted = new GetLicensePLSResponse(new GetLicensePLSResponse(seat.GetAsString(), "MASTER", seat).GetAsString());
            Assert.Equal(seat.License, granted.License);
            Assert.Equal(today.AddDays(3), granted.RentalEndDate);
            Assert.Null(granted.RentalStartDate);
            // The '#' inside the value comes back intact.
            Assert.Equal("two#", granted.LowestVersionDescription);
            // the 232 answer to a confirm is read as a GetLicense answer
            Assert.Equal("MASTER", new GetLicensePLSResponse(new ConfirmLicensePLSResponse(seat.License, "MASTER").GetAsString()).MasterNetworkLicense);
            // A string without the expected fields is refused with ArgumentException.
            Assert.Throws<ArgumentException>(() => new GetLicensePLSResponse("no fields"));

            // The null version fields come back as null.
            var borrowed = new BorrowLicensePLSResponse(new BorrowLicensePLSResponse("SN", "MASTER", today, today.AddMonths(6), "1.0", null, null, null).GetAsString());
            Assert.Equal(today.AddMonths(6), borrowed.EndDate);
            Assert.Null(borrowed.HighestVersion);

            var info = new NetworkLicenseProductInfo("P", 5, 1, 1, new List<LicenseSubset> { new LicenseSubset { Count = 5 } },
                new List<BorrowedLicense> { new BorrowedLicense("P", "SN", "m", "u", today, today.AddMonths(6), "2.1", null) });
            info.AcquiredLicenses.Add(new AcquiredLicense("P", "host", "now", seat.License, "u", "m"));
            var status = new GetProductsLicensesStatusPLSResponse(new GetProductsLicensesStatusPLSResponse(
                PLSRequestVersion.PLSRequestVersion2, "MASTER", StatusCode.StatusNlsNotOk, new List<NetworkLicenseProductInfo> { info }).GetAsString());
            // StatusNlsNotOk is read back as NotActivated.
            Assert.Equal(StatusCode.NotActivated, status.MasterNetworkLiceseStatus);
            Assert.Equal(5, status.ProductsLicensesInfo.Single().TotalValidLicenses);
            Assert.Equal("SN", status.ProductsLicensesInfo.Single().BorrowedLicenses.Single().LicenseSN);
            Assert.Equal(seat.License, status.ProductsLicensesInfo.Single().AcquiredLicenses.Single().License);

            var check = new GetProductsLicensesUpdateCheckPLSResponse(new GetProductsLicensesUpdateCheckPLSResponse(true, PLSRequestVersion.PLSRequestVersion2).GetAsString());
            Assert.True(check.RunLicenseUpdateNow);
            // PLSRequestVersion2 is read back as V2.
            Assert.Equal(PLSRequestVersion.V2, check.CurrentServerVersion);
            Assert.False(new UpdateProductsLicensesNowPLSResponse(new UpdateProductsLicensesNowPLSResponse(false, PLSRequestVersion.ProtocolV2).GetAsString()).IsUpdated);
            Assert.Equal("host", new GetServiceHostNamePLSResponse(new GetServiceHostNamePLSResponse("host").GetAsString()).HostName);
        }

        [Fact]
        public void MasterLicenceIsStoredAndSentOnlyThroughThePlaceholderFileKeys() {
            string file = Path.Combine(Path.GetTempPath(), "SwpTests-" + Guid.NewGuid().ToString("N") + ".lic");
            try {
                var master = new MasterNetworkLicenseData { SerialNumber = "12345-12345-123456-1", Status = StatusCode.Activated };
                // A failed save returns false and leaves no file behind.
                Assert.False(master.SaveToFile(file));
                Assert.False(File.Exists(file));
                // The change notification cannot be built either; it throws FormatException.
                Assert.Throws<FormatException>(() => new LicenseChangedNotificationPLSRequest(master).GetAsString());
                File.WriteAllText(file, "not a licence");
                // An unreadable file gives null, not an exception.
                Assert.Null(MasterNetworkLicenseData.LoadFromFile(file));
            } finally {
                File.Delete(file);
            }
        }

        [Fact]
        public void ActivationRefusesAMalformedSerialNumber() {
            string dir = Path.Combine(Path.GetTempPath(), "SwpTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try {
                var communicator = new MasterNetworkLicensePTSCommunicator("http://127.0.0.1:9/Activation/", Path.Combine(dir, "license.lic"), null);
                var refused = Assert.Throws<SwpException>(() => communicator.Activate("x"));
                Assert.Equal(StatusCode.UnknownSerialNumber, refused.SwpExceptionCode);
            } finally {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void VersionIntervalRefusesLowOrMissingVersionsAndInvertedBounds() {
            // A version below the lower bound is refused.
            Assert.False(VersionsInterval.IsVersionValid("1.9.9", "2.0", null));
            // Missing version and bounds count as valid.
            Assert.True(VersionsInterval.IsVersionValid(null, null, null));
            // An empty version is refused once a lower bound is set.
            Assert.False(VersionsInterval.IsVersionValid("", "2.0", null));
            Assert.False(new VersionsInterval("3.0", "2.0", null, null).IsIntervalValid);
        }
    }

    /// <summary>The product licence, its dialogs and the software update.</summary>
    [Collection("WinForms")]
    public class SwpProductTests {
        static Control Find(Control form, string name) => form.Controls.Find(name, true).Single();

        /// <summary>
        /// The port is released again. The refusing server binds it afterwards.
        /// </summary>
        static int FreePort() {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void LicenseManagerOnAFreshLicenseFileEndsWithItsStartError() {
            string dir = Path.Combine(Path.GetTempPath(), "SwpTests-" + Guid.NewGuid().ToString("N"));
            string product = "SwpTestProduct" + Guid.NewGuid().ToString("N");
            // A per-run key. Cleanup deletes the whole SwpTests tree and does not throw if it is
            // missing.
            string key = @"HKEY_CURRENT_USER\Software\SwpTests\" + product;
            Directory.CreateDirectory(dir);
            try {
                string file = Path.Combine(dir, product + ".lic");
                // no licence file and no registry copy yet: the stored licence cannot be read
                var error = Assert.Throws<SwpExceptionX>(() => new LicenseManager("http://127.0.0.1:9/Activation/", product, "1.0.0.0", file, null, key));
                Assert.Equal(PlantToolsResources.Msg_AppCannotStart, error.Message);
                Assert.Null(LicenseManager.Instance);
            } finally {
                Directory.Delete(dir, true);
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\SwpTests", false);
            }
        }

        [Fact]
        public void UpdateCheckAgainstTheRefusingServerFailsAndTheFormOffersTryAgain() {
            // The test's own context is restored in finally.
            var context = SynchronizationContext.Current;
            var server = new RefusingLicenseWebServer(FreePort());
            server.Start();
            try {
                // With this context, UpdateManager's callbacks are posted to this thread, which
                // the loop below pumps.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                var manager = new UpdateManager(server.Url, "12345-12345-123456-1", "SwpTestProduct", "1.0.0.0", null);
                using (var form = new UpdateForm(manager)) {
                    form.Show();
                    manager.CheckUpdate();
                    // The loop pumps messages every 20 ms for at most 30 s, while the check is
                    // still running.
                    var deadline = DateTime.UtcNow.AddSeconds(30);
                    while (manager.State == StatusCode.CheckUpdateStarted && DateTime.UtcNow < deadline) {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    // A failed check turns the update button into "try again" and names the status
                    // in the label.
                    Assert.Equal(StatusCode.CheckUpdateFailed, manager.State);
                    Assert.Equal(PlantToolsResources.TryAgain, Find(form, "m_updateBtn").Text);
                    Assert.Contains(StatusCode.UnknownSerialNumber.ToString(), Find(form, "m_statusLbl").Text);
                    Assert.False(manager.IsNewVersionAvailable);
                }
            } finally {
                server.Stop();
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        [Fact]
        public void TheLicenceDialogsOpenWithTheirFields() {
            // as LicenseManager opens them; a manager made without licence data passes no check
            var manager = new LicenseManager();
            using (var form = new ActivationForm(manager)) {
                form.Show();
                Application.DoEvents();
                Assert.True(Find(form, "m_serialNumberTxt").Visible);
                Assert.Equal("localhost", Find(form, "m_serverAddressTxt").Text);
                Assert.True(Find(form, "m_continueBtn").Visible);
            }
            // the trial is over: the caller may hide the way to go on without a licence
            manager.CurrentLicenseData = new LicenseManager.LicenseData { ProductStatus = ProductStatus.TrialExpired };
            // Both hide flags only act on an expired trial.
            manager.HideContinueButtonOnTrialOver = true;
            manager.HideTrialExpiredMessage = true;
            using (var form = new ActivationForm(manager)) {
                form.Show();
                Application.DoEvents();
                Assert.False(Find(form, "m_continueBtn").Visible);
                Assert.False(Find(form, "m_licenseInfoLbl").Visible);
                Assert.True(Find(form, "m_activateBtn").Visible);
            }
            // With no licence data, borrowing is enabled and returning is not.
            manager.CurrentLicenseData = null;
            using (var form = new BorrowLicenseForm(manager)) {
                form.Show();
                Application.DoEvents();
                Assert.Equal("localhost", Find(form, "m_serverNameTxt").Text);
                Assert.True(Find(form, "m_borrowBtn").Enabled);
            }
            using (var form = new ReturnBorrowedLicenseForm(manager)) {
                form.Show();
                Application.DoEvents();
                Assert.False(Find(form, "m_returnBtn").Enabled);
            }
            using (var form = new NotSupportedVersionForm(manager)) {
                form.Show();
                Application.DoEvents();
                Assert.Equal(PlantToolsResources.CloseBtn, Find(form, "m_closeBtn").Text);
            }
        }
    }

    /// <summary>A product asks the licence server's (003) request handling for a network seat.</summary>
    [Collection("LicenseServerPort19801")]
    public class SwpNetworkLicenseTests : IClassFixture<LicenseServiceInProcess> {
        [Fact]
        public void ASeatIsRefusedByAServerWithoutAnActivatedMasterLicence() {
            // This port is served by LicenseServiceInProcess.
            var acquirer = new NetworkLicenseAcquirer("127.0.0.1", 19801, "SwpTestProduct", "1.0.0.0");
            // run apart: a failed update question would open a modal dialog instead of returning
            var acquiring = Task.Run(() => Assert.Throws<SwpException>(() => acquirer.AcquireLicense()));
            // The call runs on a task so a modal dialog cannot block the test. The task gets 60 s.
            Assert.True(acquiring.Wait(TimeSpan.FromSeconds(60)), "AcquireLicense did not return");
            // A server without an activated master licence refuses with NoMasterNwLicense.
            Assert.Equal(StatusCode.NoMasterNwLicense, acquiring.Result.SwpExceptionCode);
            Assert.False(acquirer.LicenseAcquired);
        }
    }
}
