using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using FenroNor.Swp;
using welriria.LicenseServer;
using Xunit;

namespace PlantTools.Tests {
    /// <summary>The seat rules of the licence server, on its seat table itself.</summary>
    public class LicenseServerSeatRuleTests {
        /// <summary>
        /// Two clients on different addresses, so a seat taken by one is not free for the other.
        /// </summary>
        static readonly IPEndPoint A = new IPEndPoint(IPAddress.Parse("10.0.0.1"), 50001);
        static readonly IPEndPoint B = new IPEndPoint(IPAddress.Parse("10.0.0.2"), 50002);

        /// <summary>
        /// Product "P" with the given subsets. Its seat total is the sum of the subsets that are
        /// currently valid.
        /// </summary>
        static ProductLicense Product(params LicenseSubset[] subsets) => new ProductLicense("P", subsets.ToList(), null);

        /// <summary>
        /// The address and the full endpoint are passed separately. Seats are counted by the
        /// address, as SeatsAreCountedPerClientAddress shows.
        /// </summary>
        static StatusCode Get(ProductLicense p, IPEndPoint client, string version, out ClientLicense seat) =>
            p.GetLicense(client.Address, client, version, "user", "machine", out seat);

        // a seat last confirmed longer ago than ClientLicense.ExpirationTimeout
        internal static void Age(ClientLicense seat) =>
            typeof(ClientLicense).GetField("_lastConfirmationUtc", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(seat, DateTime.UtcNow - ClientLicense.ExpirationTimeout - TimeSpan.FromSeconds(1));

        [Fact]
        public void SeatsAreCountedPerClientAddress() {
            // One seat only. A second request from A must not take another.
            var p = Product(new LicenseSubset { Count = 1 });
            Assert.Equal(StatusCode.LockGranted, Get(p, A, "1.0", out var first));
            Assert.Equal(StatusCode.LockGranted, Get(p, A, "1.0", out var second));
            // A already holds the only seat under its address, so B is refused even though A asked
            // twice.
            Assert.Equal(StatusCode.NoLocksAvailable, Get(p, B, "1.0", out _));
            // A's two grants count as one acquired seat.
            Assert.Equal(1, p.AcquiredLicensesCount);
            p.ReleaseLicense(A, first.License);
            p.ReleaseLicense(A, second.License);
            // Once both of A's grants are released, the seat is free for B.
            Assert.Equal(StatusCode.LockGranted, Get(p, B, "1.0", out _));
        }

        [Fact]
        public void VersionMustLieInTheInterval() {
            // The interval runs from 2.0 to 3.0, with the descriptions "2" and "3".
            var p = Product(new LicenseSubset { Count = 2, VersionsInterval = new VersionsInterval("2.0", "3.0", "2", "3") });
            Assert.Equal(StatusCode.LockFailedVersionValidityExpired, Get(p, A, "4.1", out _));
            // 3.0.1234 is accepted although it is above "3.0" by its build part. The seat carries
            // the interval's descriptions.
            Assert.Equal(StatusCode.LockGranted, Get(p, A, "3.0.1234", out var seat));
            Assert.Equal("3", seat.VersionsInterval.HighestVersionDescription);
        }

        [Fact]
        public void RentalPeriodLimitsSeatsAndTheSeatCarriesItsDates() {
            DateTime today = DateTime.Now.Date;
            // This rental ended yesterday. Its 3 seats no longer count.
            var over = new LicenseSubset { Count = 3, RentalStartDate = today.AddDays(-60), RentalEndDate = today.AddDays(-1) };
            var current = new LicenseSubset { Count = 1, RentalStartDate = today, RentalEndDate = today.AddDays(30), SubscriptionEndDate = today.AddDays(90) };
            // An ended rental answers with the same code as a version outside the interval.
            Assert.Equal(StatusCode.LockFailedVersionValidityExpired, Get(Product(over), A, "1.0", out _));
            var p = Product(over, current);
            // Only the current subset counts: 1, not 3 + 1.
            Assert.Equal(1, p.TotalValidLicenses);
            Assert.Equal(StatusCode.LockGranted, Get(p, A, "1.0", out var seat));
            // The seat takes its rental and subscription ends from the subset that granted it.
            Assert.Equal(today.AddDays(30), seat.RentalEndDate);
            Assert.Equal(today.AddDays(90), seat.SubscriptionEndDate);
        }

        [Fact]
        public void UnconfirmedSeatsExpire() {
            var p = Product(new LicenseSubset { Count = 2 });
            Get(p, A, "1.0", out var stale);
            Get(p, B, "1.0", out var live);
            // Both seats are aged past the timeout. Only B is confirmed again afterwards.
            Age(stale);
            Age(live);
            // Confirming resets B's confirmation time, so the sweep keeps it.
            Assert.True(p.ConfirmLicense(B, live.License));
            p.RemoveExpiredClientLicenses();
            Assert.Equal(1, p.AcquiredLicensesCount);
            // A seat removed by the sweep can no longer be confirmed.
            Assert.False(p.ConfirmLicense(A, stale.License));
        }

        [Fact]
        public void ABorrowedLicenseTakesASeatForSixMonths() {
            var p = Product(new LicenseSubset { Count = 1 });
            Assert.Equal(StatusCode.LockGranted, p.BorrowLicense("1.0", "m", "u", out var borrowed));
            // A loan ends on today's date plus 6 months.
            Assert.Equal(DateTime.Now.Date.AddMonths(6), borrowed.EndDate);
            // The lower-cased serial number is still recognised.
            Assert.True(p.IsValidBorrowLicense(borrowed.LicenseSN.ToLower()));
            // The loan holds the only seat, so network seats and further loans are both refused.
            Assert.Equal(StatusCode.NoLocksAvailable, Get(p, A, "1.0", out _));
            Assert.Equal(StatusCode.NoLocksAvailable, p.BorrowLicense("1.0", "m2", "u2", out _));
        }
    }


    /// <summary>The seat table as the service drives it, behind the licence check: the licence data is handed to the handler in memory.</summary>
    public class LicenseServerDispatcherTests : IDisposable {
        static readonly IPEndPoint A = new IPEndPoint(IPAddress.Parse("10.0.0.1"), 50001);
        readonly string _file = Path.GetTempFileName();
        readonly NetworkLicenseHandler _handler;
        readonly LicenseDispatcher _dispatcher;

        /// <summary>The handler as its constructor would leave it with this licence data, on a temp file instead of the shared-documents one.</summary>
        internal static NetworkLicenseHandler InMemoryHandler(string file, MasterNetworkLicenseData data) {
            // GetUninitializedObject skips the constructor, so no licence file is read. Every
            // field not set below keeps its default value.
            var handler = (NetworkLicenseHandler)FormatterServices.GetUninitializedObject(typeof(NetworkLicenseHandler));
            void Set(string field, object value) =>
                typeof(NetworkLicenseHandler).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(handler, value);
            Set("_networkLicenseFileName", file);
            // A lock on a null reference throws, so the locker must be a real object.
            Set("_networkLicenseDataLocker", new object());
            Set("_networkLicenseData", data);
            return handler;
        }

        public LicenseServerDispatcherTests() {
            DateTime today = DateTime.Now.Date;
            // "Rent" has a rental that ended yesterday. "Own" has one seat and no rental dates.
            _handler = InMemoryHandler(_file, new MasterNetworkLicenseData { Products = new List<ProductData> {
                new ProductData { ProductName = "Rent", Count = 2, RentalStartDate = today.AddDays(-60), RentalEndDate = today.AddDays(-1) },
                new ProductData { ProductName = "Own", Count = 1 } } });
            _dispatcher = new LicenseDispatcher(_handler);
            // The dispatcher is handed the handler's products and loans.
            _dispatcher.LicenseUpdate(_handler.NetworkLicensedProducts, _handler.BorrowedLicenses);
        }

        public void Dispose() {
            // The dispatcher is closed before its temp file is deleted.
            _dispatcher.Close();
            File.Delete(_file);
        }

        [Fact]
        public void RentalOverUnknownProductAndBorrowing() {
            // An ended rental still returns a seat, and the response is that seat's licence. Only
            // the status tells the client the rental is over.
            Assert.Equal(StatusCode.PRODUCT_RENTAL_EXPIRED, _dispatcher.GetLicense(A, "Rent", "1.0", "u", "m", out var response, out var seat, PLSRequestVersion.V2));
            Assert.Equal(seat.License, response);
            Assert.Equal(DateTime.Now.Date.AddDays(-1), seat.RentalEndDate);
            Assert.Equal(StatusCode.NETWORK_PRODUCT_NOT_LICENSED, _dispatcher.GetLicense(A, "Other", "1.0", "u", "m", out _, out _, PLSRequestVersion.V2));
            // A product whose rental has ended cannot be lent.
            Assert.Equal(StatusCode.NETWORK_NO_LICENSE_TO_BORROW, _dispatcher.BorrowLicense(A, "Rent", "m", "u", "1.0", out _));
            Assert.Equal(StatusCode.NETWORK_LICENSE_GRANTED, _dispatcher.BorrowLicense(A, "Own", "m", "u", "1.0", out var borrowed));
            Assert.Equal(borrowed.LicenseSN, _handler.BorrowedLicenses.Single().LicenseSN);
            // Confirming and returning a loan both answer BORROWED_LICENSE_UPDATED. Only the
            // return removes the loan.
            Assert.Equal(StatusCode.NETWORK_BORROWED_LICENSE_UPDATED, _dispatcher.ConfirmBorrowedLicense(A, "Own", "m", "u", borrowed.LicenseSN));
            Assert.Equal(StatusCode.NETWORK_BORROWED_LICENSE_UPDATED, _dispatcher.ReturnBorrowedLicense(A, "Own", "m", "u", borrowed.LicenseSN));
            Assert.Equal(StatusCode.NETWORK_BORROWED_LICENSE_NOT_FOUND, _dispatcher.ConfirmBorrowedLicense(A, "Own", "m", "u", borrowed.LicenseSN));
        }

        [Fact]
        public void ConfirmRegrantsALostSeatAndTheSweepDropsExpiredSeatsAndLoans() {
            // A confirm with a licence the server does not know grants a new seat instead of
            // failing.
            Assert.Equal(StatusCode.NETWORK_NEW_LICENSE_GRANTED, _dispatcher.ConfirmLicense(A, "Own", "lost-seat", "1.0", "u", "m", out _, out var seat, PLSRequestVersion.V2));
            // Confirming the newly granted licence reports that the client already holds it.
            Assert.Equal(StatusCode.NETWORK_CLIENT_ALREADY_HAS_LICENSE, _dispatcher.ConfirmLicense(A, "Own", seat.License, "1.0", "u", "m", out _, out _, PLSRequestVersion.V2));
            DateTime today = DateTime.Now.Date;
            // This loan began 6 months and 1 day ago and ended yesterday.
            _handler.AddBorrowedLicense(new BorrowedLicense("Own", "OLD-LOAN", "m", "u", today.AddMonths(-6).AddDays(-1), today.AddDays(-1), "1.0", null));
            LicenseServerSeatRuleTests.Age(seat);
            // the 5 s sweep, run now
            typeof(LicenseDispatcher).GetMethod("OnLicenseCheckTimer", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_dispatcher, new object[] { null });
            // One run of the sweep drops the aged seat and the ended loan together.
            Assert.Equal(0, _dispatcher.GetProductsLicensesInfo().Single(p => p.ApplicationName == "Own").AcquiredLicensesCount);
            Assert.Empty(_handler.BorrowedLicenses);
        }
    }

    /// <summary>
    /// The licence service started as a user starts it (mono-service, its own working folder that it shares with the
    /// manager's settings file) and stopped the same way (kill of the lock pid). Its start ends at its licence file,
    /// which the placeholder file keys cannot write: the fixture waits for that end in its log.
    /// </summary>
    public sealed class LicenseServiceProcess : IDisposable {
        /// <summary>
        /// A fresh folder per fixture, so no earlier run's files or lock file are met.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "wls-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The path is relative to the service's working folder. The log reports it in the same
        /// relative form.
        /// </summary>
        public string LicenseFile => Path.Combine(Dir, "welriria", "welririaLicenseManager", "license.lic");
        readonly string _lock;
        readonly Process _process;
        readonly StringBuilder _output = new StringBuilder();

        public LicenseServiceProcess() {
            // Port 19801 must be free before the service starts.
            LicenseServiceInProcess.WaitForFreePort();
            // the service and what it loads, in the folder it also works in (mono-service's application base is its working folder)
            Directory.CreateDirectory(Dir);
            // Everything the service loads is copied, because mono-service looks for it in its
            // working folder.
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(new Uri(typeof(ServiceCore).Assembly.CodeBase).LocalPath)))
                if (new[] { ".dll", ".exe", ".config", ".xml" }.Contains(Path.GetExtension(file)))
                    File.Copy(file, Path.Combine(Dir, Path.GetFileName(file)));
            // the activation server on this machine, on a port nobody listens on: it refuses
            var probe = new TcpListener(IPAddress.Loopback, 0);
            // The port is freed again straight away, so nothing listens on it.
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string config = Path.Combine(Dir, "welririaLicenseServer.exe.config");
            // Every URL value in the config is pointed at that port.
            File.WriteAllText(config, Regex.Replace(File.ReadAllText(config), "<value>http://[^<]*</value>", $"<value>http://127.0.0.1:{port}/Activation/</value>"));
            // the manager's settings file, beside the licence file
            new NetworkLicensesSettings { FileName = Path.Combine(Dir, "welriria", "welririaLicenseManager", "welririaLicenseManager.xml") }.Save();

            // mono-service in the foreground (as --no-daemon), so its output can be shown when it fails
            _lock = Path.Combine(Dir, "wls.lock");
            // mono-service.exe is taken from the folder of the running runtime's core library.
            string monoService = Path.Combine(Path.GetDirectoryName(typeof(object).Assembly.Location), "mono-service.exe");
            // -l names the lock file that Dispose reads the pid from. -d sets the working folder.
            _process = Process.Start(new ProcessStartInfo("mono", $"\"{monoService}\" -l:\"{_lock}\" -d:\"{Dir}\" \"{Path.Combine(Dir, "welririaLicenseServer.exe")}\"") {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            _process.OutputDataReceived += (s, e) => _output.AppendLine(e.Data);
            _process.ErrorDataReceived += (s, e) => _output.AppendLine(e.Data);
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            // This waits at most 60 × 500 ms = 30 s. Either log message ends the wait, and the
            // test checks which one appeared.
            for (int i = 0; i < 60; i++) {
                string log = Log;
                if (log.Contains("Failed to create license file") || log.Contains("Service STARTED"))
                    return;
                Thread.Sleep(500);
            }
            // A constructor that throws leaves no object to dispose, so the process and the folder
            // are cleaned up here.
            Dispose();
            throw new Exception("The licence service did not end its start: " + _output);
        }

        /// <summary>The service's log so far (Logs/ under its working folder).</summary>
        public string Log {
            get {
                string file = Path.Combine(Dir, "Logs", "welririaLicenseServer.log");
                if (!File.Exists(file))
                    return "";
                // FileShare.ReadWrite lets the log be read while the service still holds it open
                // for writing.
                using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// The lock file only exists if the service wrote it.
        /// </summary>
        public void Dispose() {
            // stopped as a user stops it: kill <pid in the lock file> (SIGTERM, then OnStop)
            if (File.Exists(_lock))
                Process.Start("kill", File.ReadAllText(_lock).Trim()).WaitForExit();
            // The service gets 15 s to stop after SIGTERM, then it is killed.
            if (_process != null && !_process.WaitForExit(15000))
                _process.Kill();
            try {
                // An IOException from the delete is ignored.
                Directory.Delete(Dir, true);
            } catch (IOException) { }
        }
    }

    /// <summary>
    /// The service's request handling behind its licence check: ServiceCore as Initialize leaves it, with a master
    /// licence (never activated) handed to its handler in memory, listening on port 19801 in this process, with the
    /// manager's settings file in the working folder.
    /// </summary>
    public sealed class LicenseServiceInProcess : IDisposable {
        public const string Url = "http://127.0.0.1:19801/NetworkLicense/";
        readonly string _file = Path.GetTempFileName();
        readonly ServiceCore _core = new ServiceCore();
        /// <summary>
        /// This is evaluated before the constructor runs. Dispose deletes the settings file only if
        /// this fixture created it.
        /// </summary>
        readonly bool _settingsMade = !File.Exists(NetworkLicensesSettings.NetworkLicensesSettingsFileName);

        public LicenseServiceInProcess() {
            WaitForFreePort();
            if (_settingsMade)
                new NetworkLicensesSettings { FileName = NetworkLicensesSettings.NetworkLicensesSettingsFileName }.Save();
            var handler = LicenseServerDispatcherTests.InMemoryHandler(_file, new MasterNetworkLicenseData { SerialNumber = "12345-67890-123456-1" });
            // These fields are set as Initialize would set them. Then only the HTTP listener is
            // started.
            typeof(ServiceCore).GetField("_networkLicenseHandler", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(_core, handler);
            typeof(ServiceCore).GetField("_licenseDispatcher", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(_core, new LicenseDispatcher(handler));
            typeof(ServiceCore).GetMethod("StartHttpListener", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_core, null);
        }

        /// <summary>A service of an earlier test class may still be ending.</summary>
        internal static void WaitForFreePort() {
            // Only a WebException without a response reaches the catch, because Answer turns error
            // statuses into answers. An HTTP answer of any kind means the port is still taken.
            for (int i = 0; ; i++) {
                try {
                    Send("GetServiceHostName");
                } catch (WebException) {
                    return;
                }
                // This gives 21 attempts with 20 sleeps of 500 ms, about 10 s.
                if (i == 20)
                    throw new InvalidOperationException("Port 19801 is already taken by another licence service.");
                Thread.Sleep(500);
            }
        }

        /// <summary>A request with only the RequestType header (also one the server does not know).</summary>
        public static (int Code, string Body) Send(string requestType) {
            var request = (HttpWebRequest)WebRequest.Create(Url);
            request.Headers.Add("RequestType", requestType);
            return Answer(request);
        }

        /// <summary>A request as the 009 clients send it (HttpRequestHelper), headers given as name, value, ...</summary>
        public static (int Code, string Body) Send(PLSRequest request, params string[] headers) {
            // Headers come in name/value pairs. An odd count throws IndexOutOfRangeException, and
            // a repeated name throws from Dictionary.Add.
            var values = new Dictionary<string, string>();
            for (int i = 0; i < headers.Length; i += 2)
                values.Add(headers[i], headers[i + 1]);
            return Answer(HttpRequestHelper.PrepareHttpRequest(Url, request, values));
        }

        static (int Code, string Body) Answer(HttpWebRequest request) {
            request.Timeout = 60000;
            HttpWebResponse response;
            try {
                response = (HttpWebResponse)request.GetResponse();
            } catch (WebException ex) when (ex.Response != null) {
                response = (HttpWebResponse)ex.Response;
            }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                return ((int)response.StatusCode, reader.ReadToEnd());
        }

        public void Dispose() {
            // The settings file is deleted only if this fixture made it.
            _core.Stop();
            File.Delete(_file);
            if (_settingsMade)
                File.Delete(NetworkLicensesSettings.NetworkLicensesSettingsFileName);
        }
    }

    /// <summary>The test classes that run a licence service on port 19801, one after the other.</summary>
    [CollectionDefinition("LicenseServerPort19801")]
    public class LicenseServerPort19801 { }

    /// <summary>The service started as the README says: its start ends at its licence file, and nothing answers on 19801.</summary>
    [Collection("LicenseServerPort19801")]
    public class LicenseServerStartTests : IClassFixture<LicenseServiceProcess> {
        readonly LicenseServiceProcess _service;

        public LicenseServerStartTests(LicenseServiceProcess service) {
            _service = service;
        }

        [Fact]
        public void StartEndsAtTheLicenceFileThatThePlaceholderKeysCannotWrite() {
            string log = _service.Log;
            // The log holds the licence path as it is relative to the working folder.
            Assert.Contains("ERROR welriria.LicenseServer.ServiceCore - Failed to create license file: welriria/welririaLicenseManager/license.lic", log);
            Assert.DoesNotContain("Service STARTED", log);
            Assert.False(File.Exists(_service.LicenseFile));
            // The service never reached its listener, so the connection is refused rather than
            // answered.
            var refused = Assert.Throws<WebException>(() => LicenseServiceInProcess.Send("GetServiceHostName"));
            Assert.Equal(WebExceptionStatus.ConnectFailure, refused.Status);
        }
    }

    /// <summary>Each request type sent over HTTP to the service's request handling, whose master licence was never activated.</summary>
    [Collection("LicenseServerPort19801")]
    public class LicenseServerServiceTests : IClassFixture<LicenseServiceInProcess> {
        static (int Code, string Body) Send(PLSRequest request, params string[] headers) => LicenseServiceInProcess.Send(request, headers);

        [Fact]
        public void StatusHostNameAndALicenceThatIsNotEncryptedIsRefused() {
            // The service answers with this machine's DNS host name.
            Assert.Equal(Dns.GetHostName(), new GetServiceHostNamePLSResponse(Send(new GetServiceHostNamePLSRequest()).Body).HostName);
            // a licence change whose body the file keys do not decrypt
            Assert.Equal(400, LicenseServiceInProcess.Send("LicenseChanged").Code);
            // RequestVersion 2 selects the reply format that the response parser reads.
            var status = Send(new GetProductsLicensesStatusPLSRequest(), "RequestVersion", "2");
            Assert.Equal(200, status.Code);
            var parsed = new GetProductsLicensesStatusPLSResponse(status.Body);
            // The serial number is echoed even though it was never activated.
            Assert.Equal("12345-67890-123456-1", parsed.MasterNetworkLicese);
            Assert.Equal(StatusCode.NotActivated, parsed.MasterNetworkLiceseStatus);
            Assert.Empty(parsed.ProductsLicensesInfo);
        }

        [Fact]
        public void WithoutAnActivatedMasterLicenceSeatsAndBorrowingAreRefused() {
            string[] client = { "CurrentVersion", "1.0", "RequestVersion", "2", "UserName", "u", "MachineName", "m" };
            // GetLicense and the loan requests answer 238, and a confirm answers 230.
            Assert.Equal(238, Send(new GetLicensePLSRequest("P"), client).Code);
            Assert.Equal(230, Send(new ConfirmLicensePLSRequest("P", Guid.NewGuid().ToString()), client).Code);
            // A release answers 200 even for a licence the server never granted.
            Assert.Equal(200, Send(new ReleaseLicensePLSRequest("P", Guid.NewGuid().ToString())).Code);
            Assert.Equal(238, Send(new BorrowLicensePLSRequest("P", "u", "m"), "CurrentVersion", "1.0").Code);
            Assert.Equal(238, Send(new ReturnBorrowedLicensePLSRequest("P", "SN", "m", "u")).Code);
            Assert.Equal(238, Send(new ConfirmBorrowedLicensePLSRequest("P", "SN", "m", "u")).Code);
        }

        [Fact]
        public void OnlineLicenceCheckAndUnknownRequest() {
            // A V3 update check against an unactivated master licence is not due.
            var due = Send(new GetProductsLicensesUpdateCheckPLSRequest(false, PLSRequestVersion.V3));
            Assert.Equal(200, due.Code);
            Assert.False(new GetProductsLicensesUpdateCheckPLSResponse(due.Body).RunLicenseUpdateNow);
            // the check itself: a master licence that was never activated is not updated
            var now = Send(new UpdateProductsLicensesNowPLSRequest());
            Assert.Equal(200, now.Code);
            Assert.False(new UpdateProductsLicensesNowPLSResponse(now.Body).IsUpdated);
            // An unknown RequestType is answered with 400.
            Assert.Equal(400, LicenseServiceInProcess.Send("NoSuchRequest").Code);
        }
    }
}
