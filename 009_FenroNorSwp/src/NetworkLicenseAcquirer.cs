/*
 * Holds one network license for an application from a license server over HTTP and keeps it alive
 * until Close. AcquireLicense first runs a license-update check, which may show a warning dialog
 * or trigger a server-side update, and then requests a license. The HTTP status is mapped to a
 * StatusCode, stored through UpdateInternalState, and every failure is thrown as SwpException.
 * After a successful acquire, a one-shot timer sends a confirm request every five seconds; two
 * failed pings in a row set State to AcquireLost and raise NetworkLicenseLostEvent through the
 * AsyncOperation created at acquire time. Close stops pinging, waits for any ping still running
 * and sends a release request, with State, Pinging and Closing shared between the caller's thread
 * and the timer thread, each behind its own lock.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using log4net;
using System.IO;
using System.ComponentModel;
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolsCommon;

namespace FenroNor.Swp
{
    public class NetworkLicenseAcquirer
    {
        static ILog Log
        {
            get { return LogHelper.Log(); }
        }

        /// <summary>
        /// Number of consecutive failed confirm pings that counts as losing the license; with 2,
        /// one failed ping is tolerated and a second one in a row ends the license.
        /// </summary>
        private const int PingRetryCount = 2;
        /// <summary>
        /// Delay in milliseconds before each ping. The timer is one-shot and is re-armed after each
        /// ping completes, so this is the gap from the end of one ping to the start of the next,
        /// not a fixed period.
        /// </summary>
        private const int PingIntervalDelay = 5000; //5 sec

        private readonly string _serverAddress;
        private readonly int _serverPort;
        private readonly string _appName;
        private readonly string _currentVersion;
        /// <summary>
        /// License key from the last parsed server body; it is sent back in confirm and release
        /// requests, whose constructors reject a null or empty value.
        /// </summary>
        private string _license;
        private string _masterLicense;
        /// <summary>
        /// Count of consecutive failed pings, touched only by the timer callback; it is reset to 0
        /// on each success and when the limit is reached.
        /// </summary>
        private int _retryCounter;
        /// <summary>
        /// Armed with Change(delay, Timeout.Infinite), so at most one OnPingTimer is scheduled at
        /// any time.
        /// </summary>
        private readonly Timer _pingTimer;
        /// <summary>
        /// True while OnPingTimer is running its request; Close polls it to wait for a ping already
        /// in progress.
        /// </summary>
        private bool _pinging;
        /// <summary>
        /// Set by Close and never cleared, so once set, the timer callback, re-arming and the lost
        /// notification all return early for the rest of this instance's life.
        /// </summary>
        private bool _closing;
        /// <summary>
        /// AsyncOperation used to post the lost notification to the context it was created for
        /// rather than raising it on the timer thread; it is completed and set to null when a loss
        /// is posted.
        /// </summary>
        private AsyncOperation _asyncOp;

        public string ProductName
        {
            get { return _appName; }
        }

        public string MasterLicense
        {
            get { return _masterLicense; }
        }

        /// <summary>
        /// DateTime.MinValue here and in the other date fields means the server sent no date;
        /// EvaluateLicensePLSResponse keeps that convention.
        /// </summary>
        private DateTime _expirationDate = DateTime.MinValue;
        public DateTime ExpirationDate
        {
            get { return _expirationDate; }
        }

        /// <summary>Expiration date info is shown on UI (Y/N)</summary>
        public bool ExpirationDateInfoShown
        {
            // Stored on the LicenseManager singleton rather than on this instance, so the flag is
            // shared with every reader of LicenseManager.Instance.
            get { return LicenseManager.Instance.NetworkLicenseExpirationDateInfoShown; }
            set { LicenseManager.Instance.NetworkLicenseExpirationDateInfoShown = value; }
        }

        private DateTime _rentalStartDate = DateTime.MinValue;

        public DateTime RentalStartDate
        {
            get { return _rentalStartDate; }
        }

        private DateTime _rentalEndDate = DateTime.MinValue;
        public DateTime RentalEndDate
        {
            get { return _rentalEndDate; }
        }

        /// <summary>
        /// Null until the first parsed server body; afterwards it holds whatever that body's
        /// property held, which may itself be null.
        /// </summary>
        private string _lowestVersion = null;

        public string LowestVersion
        {
            get { return _lowestVersion; }
        }

        private string _highestVersion = null;

        public string HighestVersion
        {
            get { return _highestVersion; }
        }

        private string _lowestVersionDescription = null;
        public string LowestVersionDescription
        {
            get { return _lowestVersionDescription; }
        }

        private string _highestVersionDescription = null;
        public string HighestVersionDescription
        {
            get { return _highestVersionDescription; }
        }

        /// <summary>
        /// Only stores the settings and builds a disarmed timer; no network request is made until
        /// AcquireLicense.
        /// </summary>
        public NetworkLicenseAcquirer(string serverIP, int serverPort, string appName, string currentVersion)
        {
            Log.Debug("[NetworkLicenseAcquirer] - " + serverIP + "/" + serverPort.ToString() + "/" + appName);
            _serverAddress = serverIP;
            _serverPort = serverPort;
            _appName = appName;
            _currentVersion = currentVersion;

            // The single-argument Timer constructor uses infinite due time and period, so the
            // timer does not fire until StartPingTimer arms it.
            _pingTimer = new Timer(OnPingTimer);
        }

        #region Event

        /// <summary>
        /// Raised through _asyncOp after two consecutive failed pings; it is not raised once Close
        /// has set Closing.
        /// </summary>
        public event EventHandler NetworkLicenseLostEvent;

        #endregion

        #region Property

        /// <summary>
        /// None doubles as the closed state. It is the initial value, Close sets it, and
        /// UpdateInternalState also stores it for results it does not map, such as
        /// NoMasterNwLicense.
        /// </summary>
        private StatusCode _state = StatusCode.None;
        /// <summary>
        /// Guards single reads and writes of _state, which the timer thread writes on loss while
        /// callers read it.
        /// </summary>
        private readonly object _stateJanitor = new object();

        public StatusCode State
        {
            get
            {
                lock (_stateJanitor)
                {
                    return _state;
                }
            }
            set
            {
                lock (_stateJanitor)
                {
                    _state = value;
                }
            }
        }

        /// <summary>
        /// True only between a successful acquire and either Close or a detected loss.
        /// </summary>
        public bool LicenseAcquired
        {
            get { return State == StatusCode.AcquireSucceeded; }
        }

        /// <summary>
        /// Also true before the first acquire and after an acquire that ended in NoMasterNwLicense,
        /// since both leave State at None.
        /// </summary>
        public bool Closed
        {
            get { return State == StatusCode.None; }
        }

        public string ServerAddress
        {
            get { return _serverAddress; }
        }

        #endregion

        #region Public

        /// <summary>
        /// Does nothing while a license is held, so repeated calls are cheap; after a loss or
        /// failure it tries again from scratch. runCheckImmediately skips the update-check request
        /// and goes straight to the update step in UpdateNetLicense.
        /// </summary>
        public void AcquireLicense(bool runCheckImmediately = false)
        {
            Log.Debug("[AcquireLicense] - state = " + State.ToString());
            if (!LicenseAcquired)
            {
                // Runs before the acquire so that a server-side license update can finish first;
                // its return value is ignored, and its request errors are caught inside it.
                UpdateNetLicense(runCheckImmediately);

                Exception exception;
                StatusCode result = AcquireLicenseInternal(out exception);
                // State is updated before the switch, so a caller that catches the SwpException
                // can still read the exact State, for example RentalExpired, together with the
                // rental dates filled from the response body.
                UpdateInternalState(result);
                Log.Debug("[AcquireLicense] - new state = " + State.ToString());

                switch (result)
                {
                    case StatusCode.Acquired:
                        // A new AsyncOperation is made for each successful acquire, because
                        // PostOperationCompleted completes the previous one when a loss is
                        // reported.
                        _asyncOp = AsyncOperationUtils.CreateOperation(new object());
                        // The first confirm ping runs five seconds after acquiring.
                        StartPingTimer(PingIntervalDelay);
                        return;
                    // Each non-success result becomes an SwpException with the same StatusCode and
                    // a localized message. The inner exception is null for outcomes the server
                    // reported by a known status, and set only for transport errors or unexpected
                    // statuses.
                    case StatusCode.NoLicenseAvailable:
                        throw new SwpException(StatusCode.NoLicenseAvailable, PlantToolsResources.Msg_NoLicenseAvailable, exception);
                    case StatusCode.ProductNotLicensed:
                        throw new SwpException(StatusCode.ProductNotLicensed, PlantToolsResources.Msg_ProductNotLicensed, exception);
                    case StatusCode.ProductVersionNotLicensed:
                        // The message is formatted with this client's version, so the user sees
                        // which version was refused.
                        throw new SwpException(StatusCode.ProductVersionNotLicensed, string.Format(PlantToolsResources.Msg_ProductVersionNotLicensed, _currentVersion), exception);
                    case StatusCode.ServerError:
                        throw new SwpException(StatusCode.ServerError, PlantToolsResources.Msg_AcquireFailed, exception);
                    case StatusCode.ServerUnreachable:
                        throw new SwpException(StatusCode.ServerUnreachable, PlantToolsResources.Msg_NwLicensesServerUnreachable, exception);
                    case StatusCode.Lost:
                        throw new SwpException(StatusCode.Lost, PlantToolsResources.Msg_NwLicenseLost, exception);
                    case StatusCode.NoMasterNwLicense:
                        throw new SwpException(StatusCode.NoMasterNwLicense, PlantToolsResources.Msg_NoMasterNwLicense, exception);
                    case StatusCode.RentalExpired:
                        throw new SwpException(StatusCode.RentalExpired, PlantToolsResources.Msg_LicenseRentalExpired, exception);
                }
            }
        }

        /// <summary>
        /// Only an acquired license is released; in any other state, including AcquireLost, Close
        /// does nothing and State stays as it was.
        /// </summary>
        public void Close()
        {
            Log.Debug("[Close] - state = " + State.ToString());
            if (State == StatusCode.AcquireSucceeded)
            {
                // The timer is disarmed first and Closing set next, so no new tick starts and any
                // tick already queued returns at its Closing check.
                _pingTimer.Change(Timeout.Infinite, 0);
                Closing = true;

                // Waits at most 15 seconds for a ping already running; past that it gives up
                // waiting and goes on to the release, so Close does not block forever on a ping.
                long start = DateTime.Now.Ticks;

                while (true)
                {
                    long current = DateTime.Now.Ticks;
                    long elapsed = current - start;
                    TimeSpan ts = TimeSpan.FromTicks(elapsed);
                    if (ts.TotalSeconds > 15)
                    {
                        Log.Error("[Close] - waiting for more the 15 seconds ...");
                        break;
                    }

                    // Polls every 10 ms. Pinging is cleared in OnPingTimer's finally block, so a
                    // ping that throws still lets this loop end.
                    if (Pinging)
                    {
                        Thread.Sleep(10);
                    }
                    else
                    {
                        // Disarms again in case a ping that was ending re-armed the timer just
                        // before Closing was set.
                        _pingTimer.Change(Timeout.Infinite, 0);
                        break;
                    }
                }

                // State becomes None before the release request, so the instance reports Closed
                // even when the release fails; release errors are only logged.
                State = StatusCode.None;
                ReleaseLicense();
            }
        }

        #endregion

        #region Private

        private readonly object _pingingJanitor = new object();
        private bool Pinging
        {
            get
            {
                lock (_pingingJanitor)
                {
                    return _pinging;
                }
            }
            set
            {
                lock (_pingingJanitor)
                {
                    _pinging = value;
                }
            }
        }

        private readonly object _closingJanitor = new object();
        private bool Closing
        {
            get
            {
                lock (_closingJanitor)
                {
                    return _closing;
                }
            }
            set
            {
                lock (_closingJanitor)
                {
                    _closing = value;
                }
            }
        }

        /// <summary>
        /// Re-arms the one-shot timer; it refuses once Closing is set, so a ping that finishes
        /// during Close does not schedule another one.
        /// </summary>
        private void StartPingTimer(int delay)
        {
            if (Closing)
                return;

            _pingTimer.Change(delay, Timeout.Infinite);
        }

        /// <summary>
        /// Runs through _asyncOp's posting and checks Closing again, because Close may have started
        /// between the post and this call.
        /// </summary>
        private void NotifyLicenseLostEvent(object operationState)
        {
            if (Closing)
                return;

            if (NetworkLicenseLostEvent != null)
            {
                NetworkLicenseLostEvent(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Timer callback on a thread-pool thread. Each tick ends either by re-arming the timer or
        /// by reporting a loss; after a loss nothing re-arms it, so pinging stops until the next
        /// successful AcquireLicense.
        /// </summary>
        private void OnPingTimer(object sender)
        {
            if (Closing)
                return;

            Pinging = true;

            try
            {
                // Any result other than Acquired counts as a failed ping, including
                // ServerUnreachable and the server's refusal codes.
                StatusCode result = ConfirmAcquiredLicense();
                if (result != StatusCode.Acquired)
                {
                    Log.Debug("[OnPingTimer] - cannot confirm: " + _retryCounter.ToString());
                    _retryCounter++;
                    // With PingRetryCount 2: a failure sets the counter to 1 and retries in 5 s,
                    // and a second failure sets it to 2 and reports the loss. A success in between
                    // resets the counter, so only consecutive failures count.
                    if (_retryCounter == PingRetryCount)
                    {
                        _retryCounter = 0;
                        State = StatusCode.AcquireLost;
                        // PostOperationCompleted runs the callback through the operation's
                        // synchronization context and ends the operation, so the field is cleared
                        // and a new operation is made on the next successful acquire.
                        _asyncOp.PostOperationCompleted(NotifyLicenseLostEvent, null);
                        _asyncOp = null;
                    }
                    else
                    {
                        StartPingTimer(PingIntervalDelay);
                    }
                }
                else
                {
                    _retryCounter = 0;
                    StartPingTimer(PingIntervalDelay);
                }
            }
            finally
            {
                Pinging = false;
            }
        }

        public LicenseManager.LicenseData LicenseData
        {
            get { return (LicenseManager.LicenseData)this; }
        }

        /// <summary>
        /// Copies the parsed server body into the fields behind the public properties. A missing
        /// date becomes DateTime.MinValue, the value the fields start with, so MinValue means no
        /// date.
        /// </summary>
        private void EvaluateLicensePLSResponse(GetLicensePLSResponse response)
        {
            _license = response.License;
            _masterLicense = response.MasterNetworkLicense;
            _expirationDate = !response.SubscriptionEndDate.HasValue ? DateTime.MinValue : response.SubscriptionEndDate.Value;
            _rentalStartDate = !response.RentalStartDate.HasValue ? DateTime.MinValue : response.RentalStartDate.Value;
            _rentalEndDate = !response.RentalEndDate.HasValue ? DateTime.MinValue : response.RentalEndDate.Value;
            _lowestVersion = response.LowestVersion;
            _highestVersion = response.HighestVersion;
            _lowestVersionDescription = response.LowestVersionDescription;
            _highestVersionDescription = response.HighestVersionDescription;
        }

        /// <summary>
        /// Sends one confirm request for the held license and maps the HTTP outcome to a
        /// StatusCode. It never throws: every exception becomes ServerUnreachable or ServerError.
        /// </summary>
        private StatusCode ConfirmAcquiredLicense()
        {
            try
            {
                // The request constructor throws when _license is null or empty; the general catch
                // turns that into ServerError, so the ping counts as failed.
                ConfirmLicensePLSRequest request = new ConfirmLicensePLSRequest(_appName, _license);
                Dictionary<string, string> headerValues = new Dictionary<string, string>();
                if (!String.IsNullOrEmpty(_currentVersion))
                {
                    headerValues.Add("CurrentVersion", _currentVersion); // Client version
                }
                // Headers are built the same way in each request method here except
                // ReleaseLicense, which sends none; CurrentVersion is left out when the client
                // version is null or empty.
                headerValues.Add("RequestVersion", 2.ToString());
                headerValues.Add("UserName", Environment.UserName);
                headerValues.Add("MachineName", Environment.MachineName);
                HttpWebRequest webRequest = HttpRequestHelper.PrepareHttpRequest(GetServerUri(), request, headerValues);
                // Statuses that HttpWebRequest treats as errors arrive as a WebException instead
                // of reaching this switch, and the catch blocks map them.
                using (HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse())
                {
                    switch ((int)webResponse.StatusCode)
                    {
                        case (int)PLSResponseStatusCodes.Ok:
                            {
                                return StatusCode.Acquired;
                            }
                        // Status 232 counts as a confirmed license whose response also carries a
                        // body; the body is parsed so the license key, dates and versions are
                        // refreshed while the license stays held.
                        case 232:
                            {
                                // Get response
                                string detailsStr;

                                using (StreamReader reader = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8))
                                {
                                    detailsStr = reader.ReadToEnd();
                                }
                                webResponse.Close();
 
                                GetLicensePLSResponse response = new GetLicensePLSResponse(detailsStr);
                                EvaluateLicensePLSResponse(response);
                                
                                return StatusCode.Acquired;
                            }
                        case (int)PLSResponseStatusCodes.NoLicenseAvailable:
                            {
                                return StatusCode.NoLicenseAvailable;
                            }
                        case (int)PLSResponseStatusCodes.ProductNotLicensed:
                            {
                                return StatusCode.ProductNotLicensed;
                            }
                        case (int)PLSResponseStatusCodes.ProductVersionNotLicensed:
                            {
                                return StatusCode.ProductVersionNotLicensed;
                            }
                        case (int)PLSResponseStatusCodes.RentalExpired:
                            {
                                return StatusCode.RentalExpired;
                            }
                        // Any status without a case here, including NoMasterNetworkLicense, which
                        // AcquireLicenseInternal does map, is reported as ServerError during
                        // pinging.
                        default:
                            {
                                return StatusCode.ServerError;
                            }
                    }
                }
            }
            catch (WebException ex)
            {
                // Only a failed connection counts as ServerUnreachable; timeouts, name resolution
                // failures and protocol errors all become ServerError.
                if (ex.Status == WebExceptionStatus.ConnectFailure)
                {
                    Log.Debug("[ConfirmAcquiredLicense] - web exception: " + ex.Message);
                    return StatusCode.ServerUnreachable;
                }
                else
                {
                    return StatusCode.ServerError;
                }
            }
            catch (Exception ex)
            {
                Log.Error("[ConfirmAcquiredLicense] - exception: ", ex);
                return StatusCode.ServerError;
            }
        }

        /// <summary>
        /// Sends the get-license request and maps the HTTP status to a StatusCode without throwing.
        /// exception is set for unexpected statuses and for thrown errors so that AcquireLicense
        /// can attach it as the inner exception; otherwise it stays null.
        /// </summary>
        private StatusCode AcquireLicenseInternal(out Exception exception)
        {
            exception = null;

            try
            {
                GetLicensePLSRequest request = new GetLicensePLSRequest(_appName);
                Dictionary<string, string> headerValues = new Dictionary<string, string>();
                if (!String.IsNullOrEmpty(_currentVersion))
                {
                    headerValues.Add("CurrentVersion", _currentVersion); // Client version
                }
                
                headerValues.Add("RequestVersion", 2.ToString());
                headerValues.Add("UserName", Environment.UserName);
                headerValues.Add("MachineName", Environment.MachineName);
                
                HttpWebRequest webRequest = HttpRequestHelper.PrepareHttpRequest(GetServerUri(), request, headerValues);
                using (var webResponse = (HttpWebResponse)webRequest.GetResponse())
                {
                    Log.Debug("[AcquireLicenseInternal] - status: " + webResponse.StatusCode.ToString());

                    switch ((int)webResponse.StatusCode)
                    {
                        // RentalExpired shares the Ok branch because its response also carries a
                        // body; parsing it first fills the rental dates before the expired result
                        // is returned.
                        case (int)PLSResponseStatusCodes.Ok:
                        case (int)PLSResponseStatusCodes.RentalExpired:
                            {
                                // Get response
                                string detailsStr;

                                using (StreamReader reader = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8))
                                {
                                    detailsStr = reader.ReadToEnd();
                                }
                                webResponse.Close();

                                GetLicensePLSResponse response = new GetLicensePLSResponse(detailsStr);
                                EvaluateLicensePLSResponse(response);
                                if (webResponse.StatusCode == (HttpStatusCode)PLSResponseStatusCodes.RentalExpired)
                                {
                                    return StatusCode.RentalExpired;
                                }
                                else
                                {
                                    return StatusCode.Acquired;
                                }
                            }
                        case (int)PLSResponseStatusCodes.NoLicenseAvailable:
                            {
                                return StatusCode.NoLicenseAvailable;
                            }
                        case (int)PLSResponseStatusCodes.ProductNotLicensed:
                            {
                                return StatusCode.ProductNotLicensed;
                            }
                        case (int)PLSResponseStatusCodes.ProductVersionNotLicensed:
                            {
                                return StatusCode.ProductVersionNotLicensed;
                            }
                        case (int)PLSResponseStatusCodes.NoMasterNetworkLicense:
                            {
                                return StatusCode.NoMasterNwLicense;
                            }
                        default:
                            {
                                // An unexpected status gets a new exception holding the status
                                // name, so the thrown SwpException still says what came back.
                                exception = new Exception(webResponse.StatusCode.ToString());
                                return StatusCode.ServerError;
                            }
                    }
                }
            }
            catch (WebException ex)
            {
                exception = ex;
                Log.Debug("[AcquireLicenseInternal] - web exception: " + ex.Message, ex);
                if (ex.Status == WebExceptionStatus.ConnectFailure)
                {
                    return StatusCode.ServerUnreachable;
                }
                else
                {
                    return StatusCode.ServerError;
                }
            }
            catch (Exception ex)
            {
                exception = ex;
                Log.Error("[AcquireLicenseInternal] - ex", ex);
                return StatusCode.ServerError;
            }
        }

        /// <summary>
        /// Asks the server whether a license update should run and triggers it through
        /// UpdateNetLicenseNow when nothing went wrong. A failed check or a server version below 2
        /// shows a warning dialog instead, and the update is skipped. Returns true only when that
        /// update reports IsUpdated.
        /// </summary>
        private bool UpdateNetLicense(bool runCheckImmediately = false)
        {
            bool isUpdated = false;
            bool runLicenseUpdateNow = runCheckImmediately;

            // Starts at V3 and is changed only by a server answer. With runCheckImmediately no
            // check is sent, no error occurs and runLicenseUpdateNow is true, so the finally block
            // calls UpdateNetLicenseNow directly unless the version test trips.
            PLSRequestVersion serverVersion = PLSRequestVersion.V3;
            bool exceptionOccurred = false;

            try
            {
                if (!runCheckImmediately)
                {
                    // The check request sends the current flag and the assumed server version; the
                    // server's answer replaces both.
                    GetProductsLicensesUpdateCheckPLSRequest request = new GetProductsLicensesUpdateCheckPLSRequest(runLicenseUpdateNow, serverVersion);

                    Dictionary<string, string> headerValues = new Dictionary<string, string>();
                    if (!String.IsNullOrEmpty(_currentVersion))
                    {
                        headerValues.Add("CurrentVersion", _currentVersion); // Client version
                    }

                    headerValues.Add("RequestVersion", 2.ToString());
                    headerValues.Add("UserName", Environment.UserName);
                    headerValues.Add("MachineName", Environment.MachineName);
                    
                    HttpWebRequest webRequest = HttpRequestHelper.PrepareHttpRequest(GetServerUri(), request, headerValues);
                    using (var webResponse = (HttpWebResponse)webRequest.GetResponse())
                    {
                        Log.Debug("[UpdateNetLicense] - status: " + webResponse.StatusCode.ToString());

                        switch ((int)webResponse.StatusCode)
                        {
                            case (int)PLSResponseStatusCodes.Ok:
                                {
                                    // Get response
                                    string detailsStr;

                                    using (StreamReader reader = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8))
                                    {
                                        detailsStr = reader.ReadToEnd();
                                    }
                                    webResponse.Close();

                                    GetProductsLicensesUpdateCheckPLSResponse response = new GetProductsLicensesUpdateCheckPLSResponse(detailsStr);
                                    runLicenseUpdateNow = response.RunLicenseUpdateNow;
                                    serverVersion = response.CurrentServerVersion;

                                    break;
                                }
                            default:
                                {
                                    // A non-Ok answer that was not thrown as a WebException means
                                    // no update and sets the version to V1.
                                    runLicenseUpdateNow = false;
                                    serverVersion = PLSRequestVersion.V1;
                                    break;
                                }
                        }
                    }
                }
            }
            catch (WebException)
            {
                exceptionOccurred = true;
            }
            catch (Exception)
            {
                exceptionOccurred = true;
            }
            finally
            {
                // The catch blocks only record the failure; the decision is made here, and this
                // block also runs on success. Example: a refused connection sets
                // exceptionOccurred, so the popup shows and no update runs. An Ok answer with
                // RunLicenseUpdateNow true and a version of 2 or more removes the stored result
                // and calls UpdateNetLicenseNow.
                bool showPopupInformation = exceptionOccurred;
                bool checkLicenseUpdates = !exceptionOccurred;

                // A server version whose numeric value is below 2 raises the popup as a failed
                // check would, even when the check itself succeeded, and the update is then
                // skipped.
                if ((int)serverVersion < 2)
                {
                    showPopupInformation = true;
                }

                int skipReminderErrorCode = (int)StoredMessageErrorCode.LicenseUpdateInformation;

                if (showPopupInformation)
                {
                    string mainInstruction = PlantToolsResources.LicenseUpdateInformation_MainInstruction;
                    string content = PlantToolsResources.LicenseUpdateInformation_Content;
                    // With a single item, Join returns content unchanged; the '|' only matters if
                    // more detail lines are added.
                    string extraDetailsStr = string.Join("|", new List<string>() { content });

                    GenericDialog.ShowInfo(skipReminderErrorCode, -1, null, null,
                        extraDetailsStr, mainInstruction, null, GenericDialogIcons.Warning, false,
                        SkipReminderFlagDefinition.SkipReminderFlag.DoNotShowAgain | SkipReminderFlagDefinition.SkipReminderFlag.ReminderAlwaysExpired);
                }
                else
                {
                    // Removes the dialog result stored under this code when the check went well,
                    // so the warning is not suppressed after the next failure.
                    DoNotShowAgainFlagDialogResultStorage.Remove(skipReminderErrorCode);
                }

                if (checkLicenseUpdates && !showPopupInformation)
                {
                    if (runLicenseUpdateNow)
                    {
                        isUpdated = UpdateNetLicenseNow();
                    }
                }
            }
            
            return isUpdated;
        }

        /// <summary>
        /// Asks the server to update product licenses now and returns its IsUpdated answer. Any
        /// non-Ok status or exception yields false, and nothing is logged.
        /// </summary>
        private bool UpdateNetLicenseNow()
        {
            bool isUpdated = false;
            PLSRequestVersion serverVersion = PLSRequestVersion.V3;

            try
            {
                UpdateProductsLicensesNowPLSRequest request = new UpdateProductsLicensesNowPLSRequest();

                Dictionary<string, string> headerValues = new Dictionary<string, string>();
                if (!String.IsNullOrEmpty(_currentVersion))
                {
                    headerValues.Add("CurrentVersion", _currentVersion); // Client version
                }

                headerValues.Add("RequestVersion", 2.ToString());
                headerValues.Add("UserName", Environment.UserName);
                headerValues.Add("MachineName", Environment.MachineName);

                HttpWebRequest webRequest = HttpRequestHelper.PrepareHttpRequest(GetServerUri(), request, headerValues);
                using (var webResponse = (HttpWebResponse)webRequest.GetResponse())
                {
                    Log.Debug("[UpdateNetLicense] - status: " + webResponse.StatusCode.ToString());

                    switch ((int)webResponse.StatusCode)
                    {
                        case (int)PLSResponseStatusCodes.Ok:
                            {
                                // Get response
                                string detailsStr;

                                using (StreamReader reader = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8))
                                {
                                    detailsStr = reader.ReadToEnd();
                                }
                                webResponse.Close();

                                UpdateProductsLicensesNowPLSResponse response = new UpdateProductsLicensesNowPLSResponse(detailsStr);
                                isUpdated = response.IsUpdated;
                                serverVersion = response.CurrentServerVersion;

                                break;
                            }
                        default:
                            {
                                isUpdated = false;
                                serverVersion = PLSRequestVersion.V3;
                                break;
                            }
                    }
                }
            }
            catch (WebException)
            {
            }
            catch (Exception)
            {
            }

            return isUpdated;
        }

        /// <summary>
        /// Best-effort release. A failed request, or a null or empty _license rejected by the
        /// request constructor, is only logged as a warning, and no headers are sent with this
        /// request.
        /// </summary>
        private void ReleaseLicense()
        {
            try
            {
                ReleaseLicensePLSRequest request = new ReleaseLicensePLSRequest(_appName, _license);
                HttpWebRequest webRequest = HttpRequestHelper.PrepareHttpRequest(GetServerUri(), request, null);
                using (var webResponse = (HttpWebResponse)webRequest.GetResponse())
                {
                    webResponse.Close();
                }
            }
            catch (Exception ex)
            {
                Log.Warn("[ReleaseLicense] - exception: ", ex);
            }
        }

        /// <summary>
        /// Maps a request result to the stored State. ServerError and ServerUnreachable both become
        /// AcquireFailed, and unlisted results such as NoMasterNwLicense become None.
        /// </summary>
        private void UpdateInternalState(StatusCode result)
        {
            switch (result)
            {
                case StatusCode.Acquired:
                    State = StatusCode.AcquireSucceeded;
                    break;
                case StatusCode.RentalExpired:
                    State = StatusCode.RentalExpired;
                    break;
                case StatusCode.NoLicenseAvailable:
                    State = StatusCode.NoLicenseAvailable;
                    break;
                case StatusCode.ProductNotLicensed:
                    State = StatusCode.ProductNotLicensed;
                    break;
                case StatusCode.ProductVersionNotLicensed:
                    State = StatusCode.ProductVersionNotLicensed;
                    break;
                case StatusCode.ServerError:
                case StatusCode.ServerUnreachable:
                    State = StatusCode.AcquireFailed;
                    break;
                case StatusCode.Lost:
                    State = StatusCode.AcquireLost;
                    break;
                default:
                    State = StatusCode.None;
                    break;
            }
        }

        /// <summary>
        /// Plain HTTP to the configured host and port with the fixed path NetworkLicense/; the
        /// address is inserted as given.
        /// </summary>
        private string GetServerUri()
        {
            return string.Format(@"http://{0}:{1}/NetworkLicense/", _serverAddress, _serverPort);
        }

        #endregion
    }
}
