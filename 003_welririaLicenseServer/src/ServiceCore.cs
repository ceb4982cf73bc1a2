/*
 * Runs a network license service over HTTP. Start arms a one-shot timer, and about a second later
 * Initialize sets up log4net, builds the NetworkLicenseHandler and the LicenseDispatcher it feeds,
 * and starts an HttpListener that keeps 30 accept calls pending. Each completed accept lands in
 * RequestHandler, which picks a Handle method from the RequestType header and then queues one new
 * accept to replace the one it used. If the listener cannot start, a retry timer tries again every
 * three seconds. Stop closes the listener and the dispatcher, then waits briefly for any handler
 * or retry still running; the lock object _stoppingJanitor guards the flags they share.
 */
using log4net;
using log4net.Config;
using log4net.Repository;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Reflection;
using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolsCommon;
using FenroNor.Swp;
using welriria.LicenseServer.Properties;
using System.Linq;

namespace welriria.LicenseServer
{
   internal class ServiceCore
   {
      #region [DefaultActivationServerURL] - the constant default server URL for the activated products

      /// <summary>
      /// Public compile-time constant, so any assembly that reads it gets its value copied in at
      /// build time.
      /// </summary>
      public const string DefaultActivationServerURL = "http://activation.example:80/Activation/";

      #endregion

      #region Log - physical log

      /// <summary>
      /// Expression-bodied, so LogHelper.Log() is called again on every access instead of being
      /// cached in a field.
      /// </summary>
      private static ILog Log => FenroNor.PlantToolLogger.LogHelper.Log();

      #endregion

      #region [_loggingRepository] - the log4Net repository

      /// <summary>
      /// Static and set only by ConfigureLog; the XML configuration is applied to this repository
      /// rather than to the default one.
      /// </summary>
      private static ILoggerRepository _loggingRepository;

      #endregion

      #region [_stopping, _insideRequestHandler, _insideRetryStart] - the state flags

      /// <summary>
      /// Lock object for the three flags below; Stop, RequestHandler and OnRetryStartTimer read and
      /// write them only while holding it.
      /// </summary>
      private readonly object _stoppingJanitor = new object();
      /// <summary>
      /// Set by Stop once the listener is closed; RequestHandler and OnRetryStartTimer return at
      /// once while it is true. Only Stop resets it, and only when its wait loop finds nothing in
      /// progress.
      /// </summary>
      private bool _stopping;
      /// <summary>
      /// True while a RequestHandler callback is between its entry check and its finally block;
      /// Stop polls it before it declares the service stopped.
      /// </summary>
      private bool _insideRequestHandler;
      /// <summary>
      /// True while OnRetryStartTimer is inside StartHttpListener, so Stop also waits for a
      /// listener restart that is under way.
      /// </summary>
      private bool _insideRetryStart;

      #endregion

      #region [_retryStartTimer, RetryStartInterval] - the retry start timer

      /// <summary>
      /// Created dormant by the constructor. StartHttpListener arms it for a single shot after each
      /// failed start, which makes the retries repeat until one succeeds.
      /// </summary>
      private readonly Timer _retryStartTimer;
      /// <summary>
      /// Delay in milliseconds before the next listener start attempt.
      /// </summary>
      private const int RetryStartInterval = 3000;

      #endregion


      #region [_serviceStartTimer, ServiceStartInterval] - the service start timer

      /// <summary>
      /// Defers Initialize off the caller's thread; Start arms it once, with no period.
      /// </summary>
      private readonly Timer _serviceStartTimer;
      /// <summary>
      /// Delay in milliseconds between Start and the run of Initialize.
      /// </summary>
      private const int ServiceStartInterval = 1000;

      #endregion
      #region [_networkLicenseHandler] - the network license handler

      /// <summary>
      /// Built in Initialize. Its Status gates the license-serving handlers, and its LicenseChanged
      /// event pushes new data into _licenseDispatcher.
      /// </summary>
      private NetworkLicenseHandler _networkLicenseHandler;

      #endregion
      #region [_licenseDispatcher] - the license data updater

      /// <summary>
      /// Takes _networkLicenseHandler in its constructor and does the license work for every
      /// request type that needs it. Stop closes it and sets the field to null.
      /// </summary>
      private LicenseDispatcher _licenseDispatcher;

      #endregion

      #region [HttpListener, MaxRequestHandlers, RequestAddress] - the HTTP server properties

      /// <summary>
      /// Replaced with a new instance on every StartHttpListener call, including each retry.
      /// </summary>
      private HttpListener _httpListener;
      /// <summary>
      /// Number of accepts kept pending at once. Each completed request queues exactly one
      /// replacement, so the count stays at 30 while the listener is listening.
      /// </summary>
      private const int MaxRequestHandlers = 30;
      /// <summary>
      /// The "+" host wildcard matches every host name sent to port 19801 under /NetworkLicense/.
      /// On Windows, registering such a prefix normally needs administrator rights or a URL
      /// reservation.
      /// </summary>
      private const string HttpListenerAddress = "http://+:19801/NetworkLicense/";

      #endregion

      #region AssemblyDef

      /// <summary>
      /// Lazily caches the executing assembly's name. There is no lock, so threads that read it at
      /// the same moment may each call GetName, but they all get the same values.
      /// </summary>
      internal static AssemblyName AssemblyDef
      {
         get
         {
            if (_assemblyDef == null)
            {
               _assemblyDef = Assembly.GetExecutingAssembly().GetName();
            }
            return _assemblyDef;
         }
      }

      /// <summary>
      /// Cache behind AssemblyDef; it stays null until the first read.
      /// </summary>
      internal static AssemblyName _assemblyDef;

      #endregion

      #region AssemblyName

      /// <summary>
      /// Comes from a resource string, not from assembly metadata, so it can differ from
      /// AssemblyName.
      /// </summary>
      internal static string AssemblyKey
      {
         get { return PlantToolsResources.ApplicationALS_Name; }
      }
      /// <summary>
      /// Simple name of the executing assembly; ConfigureLog writes it to the log at startup.
      /// </summary>
      internal static string AssemblyName
      {
         get { return AssemblyDef.Name; }
      }

      #endregion

      #region AssemblyVersion

      /// <summary>
      /// Version from the assembly metadata; ConfigureLog writes it to the log at startup.
      /// </summary>
      internal static Version AssemblyVersion
      {
         get { return AssemblyDef.Version; }
      }

      #endregion


      /// <summary>
      /// Both timers start dormant with infinite due time, so nothing runs until Start arms the
      /// service start timer.
      /// </summary>
      public ServiceCore()
      {
         _retryStartTimer = new Timer(OnRetryStartTimer);
         _serviceStartTimer = new Timer(OnServiceStartTimer);
      }

      #region Start / Stop - starts or stops the service

      #region Start

      /// <summary>
      /// Returns at once. Initialize runs on a thread-pool thread about 1000 ms later and runs only
      /// once, because the period is Timeout.Infinite. The caller therefore does not wait for log
      /// setup, license loading or the listener start.
      /// </summary>
      public void Start()
      {
         _serviceStartTimer.Change(ServiceStartInterval, Timeout.Infinite);
      }

      #endregion

      #region Stop

      /// <summary>
      /// The listener is torn down first so that no new requests are accepted. Only then is
      /// _stopping raised, the dispatcher closed and the retry timer disarmed, before Stop waits
      /// for work still running. Any exception in these steps is logged, and IsServiceStopped then
      /// stays as it was.
      /// </summary>
      public void Stop()
      {
         try
         {
            Log.Info("Service STOPPING ...");
            //------------------------------------------------------------------------------
            // stop the http listener
            try
            {
               // If Initialize never created a listener, this throws a NullReferenceException,
               // which the inner catch logs before the other shutdown steps continue.
               _httpListener.Prefixes.Remove(HttpListenerAddress);
               _httpListener.Abort();
               ((IDisposable)_httpListener).Dispose();
            }
            catch (Exception ex)
            {
               Log.Error("...... exception while closing the listener: ", ex);
            }
            //------------------------------------------------------------------------------
            // set the stopping flag in a thread safe way
            lock (_stoppingJanitor)
            {
               // From this point, RequestHandler and OnRetryStartTimer callbacks that start later
               // leave at once without touching the listener.
               _stopping = true;
            }
            //------------------------------------------------------------------------------
            // close the license dispatcher
            if (_licenseDispatcher != null)
            {
               // Setting the field to null means OnLicenseUpdated and the handlers would hit a
               // null dispatcher if they ran after this point.
               _licenseDispatcher.Close();
               _licenseDispatcher = null;
            }
            //------------------------------------------------------------------------------
            // stop the retry start timer
            _retryStartTimer.Change(Timeout.Infinite, Timeout.Infinite);
            //------------------------------------------------------------------------------
            // wait 10 seconds that the RequestHandler is finished, otherwise continue to unlock the file
            for (int i = 0; i < 10; i++)
            {
               // The loop polls at most ten times, 300 ms apart, so Stop waits about three seconds
               // at most. If work is still in progress on every poll, the loop ends with _stopping
               // still true.
               bool isDoingSomething;
               // check the stopping flags in a thread safe way
               lock (_stoppingJanitor)
               {
                  // A running request and a running listener restart both count as busy.
                  if (_insideRequestHandler || _insideRetryStart)
                  {
                     isDoingSomething = true;
                  }
                  else
                  {
                     isDoingSomething = false;
                  }
               }
               // is anyone doing something?
               if (isDoingSomething)
               {
                  Log.Debug("...... wait for the RequestHandler to finish");
                  // Blocks the stopping thread between polls; the flags are read again under the
                  // lock on the next pass.
                  Thread.Sleep(300);
               }
               // nobody is doing anything
               else
               {
                  // reset the stopping flags in a thread safe way and end the FOR loop
                  lock (_stoppingJanitor)
                  {
                     // Cleared only on this idle path. If all ten polls found work in progress,
                     // later request and retry callbacks keep returning early.
                     _stopping = false;
                  }
                  break;
               }
            }
            // windows service stopped
            Log.Info("... Service STOPPED");
            // Set only after the wait loop. RequestHandler reads it to keep quiet about errors
            // caused by the aborted listener.
            IsServiceStopped = true;
         }
         catch (Exception ex)
         {
            // Any failure in the shutdown sequence is only logged, and IsServiceStopped is then
            // not set.
            Log.Error(ex.Message, ex);
         }
      }

      #endregion

      #endregion

      #region IsServiceStopped - tells if the service was stopped

      /// <summary>
      /// Initialize sets it to false and Stop sets it to true; RequestHandler uses it only to
      /// decide whether to log errors.
      /// </summary>
      public bool IsServiceStopped { get; set; }

      #endregion

      #region StartHttpListener - starts the HTTP listener

      /// <summary>
      /// Builds a fresh listener, registers the prefix, starts it and queues MaxRequestHandlers
      /// accepts. If any step throws, it tears down the partly built listener, ignoring errors from
      /// that teardown, and arms the retry timer. The retry calls this method again, so attempts
      /// repeat every RetryStartInterval until one succeeds.
      /// </summary>
      private void StartHttpListener()
      {
         try
         {
            Log.Debug("[StartHttpListener] - about to start http listener");
            _httpListener = new HttpListener();
            _httpListener.Prefixes.Add(HttpListenerAddress);
            _httpListener.Start();
            // open the fix numer of queues
            for (int i = 0; i < MaxRequestHandlers; i++)
            {
               // RequestHandler ignores the state object; each call reserves one slot to accept
               // one request.
               _httpListener.BeginGetContext(
                  RequestHandler,
                  new object());
            }
            Log.Debug("[StartHttpListener] - http listener started");
         }
         catch (Exception ex)
         {
            Log.Error("[StartHttpListener] - exception: ", ex);
            // Cleanup errors are swallowed so that the retry is still scheduled below.
            try
            {
               _httpListener.Prefixes.Remove(HttpListenerAddress);
               _httpListener.Abort();
               ((IDisposable)_httpListener).Dispose();
            }
            catch { }
            // One-shot: OnRetryStartTimer runs after 3000 ms, and another failure arms it again.
            _retryStartTimer.Change(RetryStartInterval, Timeout.Infinite);
         }
      }

      #endregion

      #region Initialize - initializes the service

      /// <summary>
      /// Runs once on the service start timer thread. Logging is configured first so the later
      /// steps can log. The dispatcher is built from the handler, seeded only when the handler
      /// reports StatusNlsOk, and the listener starts last, so requests can arrive only after the
      /// dispatcher exists. An exception from the setup steps before StartHttpListener is logged
      /// and leaves no listener running and no retry.
      /// </summary>
      private void Initialize()
      {
         try
         {
            var ass = Assembly.GetExecutingAssembly();
            //------------------------------------------------------------------------------
            // Setup the LOG4NET logging
            ConfigureLog();
            // Reset here so that a service started again logs request errors again.
            IsServiceStopped = false;
            //------------------------------------------------------------------------------
            Log.Info("Service STARTING ...");
            //------------------------------------------------------------------------------
            // load the network licensed products
            _networkLicenseHandler = new NetworkLicenseHandler();
            // Subscribed before the dispatcher is built, so every later license change reaches it
            // through OnLicenseUpdated.
            _networkLicenseHandler.LicenseChanged += OnLicenseUpdated;

            _licenseDispatcher = new LicenseDispatcher(_networkLicenseHandler);
            // With any other status, the dispatcher starts without license data until a
            // LicenseChanged event supplies some.
            if (_networkLicenseHandler.Status == StatusCode.StatusNlsOk)
            {
               _licenseDispatcher.LicenseUpdate(_networkLicenseHandler.NetworkLicensedProducts, _networkLicenseHandler.BorrowedLicenses);
            }
            // and start the HTTP listener
            StartHttpListener();

            // Activation Broker started
            Log.Info("... Service STARTED");
         }
         catch (Exception ex)
         {
            Log.Error(ex.Message, ex);
         }
      }

      #endregion
      
      #region RequestHandler - http client request handler

      /// <summary>
      /// Runs on an I/O thread once for each completed accept. If _stopping is set, it returns
      /// without calling EndGetContext or queuing a new accept, so that slot is given up. Otherwise
      /// it reads the RequestType header, runs one Handle method, and in finally queues a
      /// replacement accept and clears _insideRequestHandler.
      /// </summary>
      private void RequestHandler(IAsyncResult result)
      {
         // check the stopping flags in a thread safe way
         lock (_stoppingJanitor)
         {
            if (_stopping)
               return;
            // Set under the same lock as the _stopping check, so Stop cannot miss a handler that
            // has already passed that check.
            _insideRequestHandler = true;
         }

         try
         {
            // get the context
            HttpListenerContext context = _httpListener.EndGetContext(result);

            // get the RequestType header
            string requestTypeString = context.Request.Headers.Get("RequestType");
            // Filled by the enum type converter below; a header value it cannot convert never
            // reaches the switch.
            PLSRequestType requestType;

            // check the request type exists
            try
            {
               // Converts the header text to a PLSRequestType member. A missing header (null) or a
               // name that is not in the enum throws, and the catch answers 400.
               requestType = (PLSRequestType)TypeDescriptor.GetConverter(typeof(PLSRequestType)).ConvertFrom(requestTypeString);
            }
            catch (Exception ex)
            {
               Log.Error($"[RequestHandler] - request type exception: {requestTypeString}", ex);
               // The return still passes through finally, so a replacement accept is queued even
               // for a rejected request.
               HandleUnknownRequest(context);
               return;
            }

            // check the request type is known
            switch (requestType)
            {
               #region [DataPLSRequestType.GetLicense] - handle get license request

               // Issues a license; see HandleGetLicenseRequest for how dispatcher codes map to
               // HTTP status.
               case PLSRequestType.GetLicense:
                  HandleGetLicenseRequest(context);
                  break;

               #endregion

               #region [DataPLSRequestType.UpdateNetworkLicenses] - handle update network licenses request

               // Despite its name, this request type only checks whether an update is needed; it
               // does not run one.
               case PLSRequestType.UpdateNetworkLicenses:
                  HandleGeLicensesUpdateIsNeeded(context);
                  break;

               #endregion

               #region [DataPLSRequestType.UpdateNetworkLicensesFile] - handle update network file request

               // This request type runs the license update at once against the configured server
               // URL.
               case PLSRequestType.UpdateNetworkLicensesFile:
                  HandleUpdateProductsLicensesNow(context);
                  break;

               #endregion

               #region [DataPLSRequestType.ConfirmLicense] - handle confirm license request

               // Confirms a license the client already holds and maps the dispatcher result to a
               // status code.
               case PLSRequestType.ConfirmLicense:
                  HandleConfirmLicenseRequest(context);
                  break;

               #endregion

               #region [DataPLSRequestType.ReleaseLicense] - handle release license request

               // Hands a license back to the dispatcher; the reply has no body.
               case PLSRequestType.ReleaseLicense:
                  HandleReleaseLicenseRequest(context);
                  break;

               #endregion
               #region [DataPLSRequestType.LendLicense] - handle lend license request

               // The request type named LendLicense is handled as a borrow.
               case PLSRequestType.LendLicense:
                  HandleBorrowLicenseRequest(context);
                  break;

               #endregion
               #region [DataPLSRequestType.RenewLendLicense] - handle renew lend license request

               // The request type named RenewLendLicense is handled as the return of a borrowed
               // license.
               case PLSRequestType.RenewLendLicense:
                  HandleReturnBorrowedLicenseRequest(context);
                  break;

               #endregion
               #region [DataPLSRequestType.MakeOfflineProduction] - handle offline production request

               // The request type named MakeOfflineProduction is handled as the confirmation of a
               // borrowed license.
               case PLSRequestType.MakeOfflineProduction:
                  HandleConfirmBorrowedLicenseRequest(context);
                  break;

               #endregion

               #region [DataPLSRequestType.LicenseChanged] - handle license changed notification
               // Merges license data pushed by another process into the handler.
               case PLSRequestType.LicenseChanged:
                  HandleLicenseChangedNotification(context);
                  break;
               #endregion

               #region [DataPLSRequestType.GetProductsLicensesStatus] - handle get products licenses status
               // Reports the status of every product plus the handler's master serial number and
               // status.
               case PLSRequestType.GetProductsLicensesStatus:
                  HandleGetProductsLicensesStatus(context);
                  break;

               #endregion
               
               #region [DataPLSRequestType.GetServiceHostName] - handle get service host name
               // Replies with this machine's DNS host name.
               case PLSRequestType.GetServiceHostName:
                  HandleGetServiceHostName(context);
                  break;

               #endregion

               // Reached by enum values the converter accepts but that have no case here; they get
               // the same 400 reply as a header that does not parse.
               default:
                  Log.WarnFormat("[HandleUnknownRequest] - {0}", requestTypeString);
                  HandleUnknownRequest(context);
                  break;
            }
         }
         catch (Exception ex)
         {
            // do not log exceptions, when we stop the service and the HttpListener.EndGetContext throws a aborted
            if (!IsServiceStopped)
            {
               // Once Stop has finished, failures here are expected from EndGetContext on the
               // aborted listener and are not logged.
               Log.Error(ex.Message, ex);
            }
         }
         finally
         {
            // let the service continue to listen if it is not stopped
            try
            {
               // IsListening turns false after Abort, so a listener that has been closed gets no
               // new accepts and the number pending drains to zero.
               if (_httpListener.IsListening)
               {
                  _httpListener.BeginGetContext(
                     RequestHandler,
                     new object());
               }
            }
            catch (Exception ex)
            {
               if (!IsServiceStopped)
               {
                  Log.Error(ex.Message, ex);
               }
            }
            // check the stopping flags in a thread safe way
            lock (_stoppingJanitor)
            {
               // Cleared last, so Stop's wait loop treats the handler as busy until the
               // replacement accept is queued.
               _insideRequestHandler = false;
            }
         }
      }

      #endregion

      #region HandleLicenseChangedNotification - handles the notification about a broadcasted License change

      /// <summary>
      /// Parses the request body, sets status 200, then merges the data into the handler. Because
      /// the status is already 200, a failure in the merge is only logged and the client still gets
      /// 200 with an empty body. finally closes the response on every path.
      /// </summary>
      private void HandleLicenseChangedNotification(HttpListenerContext context)
      {
         try
         {
            LicenseChangedNotificationPLSRequest request;

            // get the request from the HTTP POST and parse it as license changed notification
            try
            {
               using (var reader = new StreamReader(
                         context.Request.InputStream,
                         Encoding.UTF8))
               {
                  // Reads the whole body as UTF-8 text and hands it to the request parser; an
                  // empty or malformed body throws into the 400 branch.
                  request = new LicenseChangedNotificationPLSRequest(reader.ReadToEnd());
               }
            }
            catch (Exception ex)
            {
               Log.Error("[HandleGetLicenseRequest] - exception: ", ex);
               // No body is written; the close in finally sends the 400.
               context.Response.StatusCode = 400;
               return;
            }
            // set the response
            context.Response.ContentType = "text/html";
            context.Response.ContentEncoding = Encoding.UTF8;
            context.Response.StatusCode = 200;

            // Runs after the response status is set but before the response is closed, so the
            // client waits for the merge to finish.
            _networkLicenseHandler.MergeLicenseDataFromMonitorApp(request.LicenseData);
         }
         catch (Exception ex)
         {
            Log.Error("[HandleLicenseChangedNotification] - exception: ", ex);
         }
         finally
         {
            try
            {
               // Closing sends the status set above; errors from a client that is already gone are
               // ignored.
               context.Response.Close();
            }
            catch { }
         }
      }

      #endregion
      #region HandleGetProductsLicensesStatus - handles the request for getting the information about activated products license status

      /// <summary>
      /// Builds the status reply from the dispatcher's per-product information, the handler's
      /// master serial number and the handler's Status, in the format chosen by the client's
      /// RequestVersion header. It does not check Status first, so it answers even when the license
      /// data is not usable.
      /// </summary>
      private void HandleGetProductsLicensesStatus(HttpListenerContext context)
      {
         try
         {
            var requestVersion = GetRequestVersion(context);

            context.Response.ContentType = "text/html";
            context.Response.ContentEncoding = Encoding.UTF8;
            context.Response.StatusCode = 200;

            var licensesInfo = _licenseDispatcher.GetProductsLicensesInfo();
            GetProductsLicensesStatusPLSResponse response = new GetProductsLicensesStatusPLSResponse(requestVersion, _networkLicenseHandler.MasterSerialNumber, _networkLicenseHandler.Status, licensesInfo);
            try
            {
               // The response is serialized a second time just for the debug line; a failure there
               // is swallowed so it cannot stop the real reply.
               Log.Debug("[HandleGetProductsLicensesStatus]: " + response.GetAsString());
            }
            catch (Exception)
            {
            }
            // Closing the writer also closes the output stream, which finally closes again inside
            // its own try.
            using (var writer = new StreamWriter(context.Response.OutputStream, Encoding.UTF8))
            {
               writer.Write(response.GetAsString());
               writer.Flush();
               writer.Close();
            }
         }
         catch (Exception ex)
         {
            Log.Error("[HandleGetProductsLicensesStatus] - exception: ", ex);
            // Once part of the body has been sent, the 500 and its description can no longer reach
            // the client.
            context.Response.StatusCode = 500;
            context.Response.StatusDescription = ex.GetExceptionMessages();
         }
         finally
         {
            try
            {
               context.Response.OutputStream.Close();
               context.Response.Close();
            }
            catch { }
         }
      }

      #endregion

      #region HandleGetServiceHostName - handles the request for getting the service host name

      /// <summary>
      /// Gets the service host business key/name
      /// </summary>
      private static void HandleGetServiceHostName(HttpListenerContext context)
      {
         try
         {
            // Host name of the machine the service runs on, as reported by the local resolver; no
            // lookup of the client is made.
            string hostBusinessKey = Dns.GetHostName();

            Log.DebugFormat("[HandleGetServiceHostName] - HostName: {0}", hostBusinessKey);

            context.Response.ContentType = "text/html";
            context.Response.ContentEncoding = Encoding.UTF8;
            context.Response.StatusCode = 200;

            // Static like the rest of this method, so it needs no handler or dispatcher and works
            // even when license data failed to load.
            var response = new GetServiceHostNamePLSResponse(hostBusinessKey);

            using (var writer = new StreamWriter(context.Response.OutputStream, Encoding.UTF8))
            {
               writer.Write(response.GetAsString());
               writer.Flush();
               writer.Close();
            }
         }
         catch (Exception ex)
         {
            Log.Error("[HandleGetServiceHostName] - exception: ", ex);
            context.Response.StatusCode = 500;
            context.Response.StatusDescription = ex.GetExceptionMessages();
         }
         finally
         {
            try
            {
               context.Response.OutputStream.Close();
               context.Response.Close();
            }
            catch { }
         }
      }

      #endregion
      
      #region HandleUnknownRequest - handle unknown request

      /// <summary>
      /// Has no try block of its own, so an exception from Close propagates to RequestHandler's
      /// catch. The client gets 400 with no body.
      /// </summary>
      private static void HandleUnknownRequest(HttpListenerContext context)
      {
         // reject the request
         context.Response.ContentType = "text/html";
         context.Response.ContentEncoding = Encoding.UTF8;
         context.Response.StatusCode = 400;
         context.Response.Close();
      }

      #endregion

      #region HandleGeLicensesUpdateIsNeeded - handle the test for updating the licenses now

      /// <summary>
      /// Asks UpdateNetworkLicenses whether an update is due and returns the answer as a boolean.
      /// The reply always uses PLSRequestVersion2, whatever the client's RequestVersion header
      /// says.
      /// </summary>
      private void HandleGeLicensesUpdateIsNeeded(HttpListenerContext context)
      {
         try
         {
            bool licenseUpdateNow = UpdateNetworkLicenses.GeLicensesUpdateIsNeeded();
            Log.DebugFormat("[HandleGeLicensesUpdateIsNeeded] - RunLicenseUpdateNow: {0}",
            licenseUpdateNow);
            context.Response.ContentType = "text/html";
            context.Response.ContentEncoding = Encoding.UTF8;
            context.Response.StatusCode = 200;
            // The format version is fixed at PLSRequestVersion2 instead of coming from
            // GetRequestVersion.
            GetProductsLicensesUpdateCheckPLSResponse response = new GetProductsLicensesUpdateCheckPLSResponse(licenseUpdateNow, PLSRequestVersion.PLSRequestVersion2);
            using (var writer = new StreamWriter(context.Response.OutputStream, Encoding.UTF8))
            {
               writer.Write(response.GetAsString());
               writer.Flush();
               writer.Close();
            }
         }
         catch (Exception ex)
         {
            Log.Error("[HandleGeLicensesUpdateIsNeeded] - exception: ", ex);
            context.Response.StatusCode = 500;
            context.Response.StatusDescription = ex.GetExceptionMessages();
         }
         finally
         {
            try
            {
               context.Response.OutputStream.Close();
               context.Response.Close();
            }
            catch { }
         }
      }

      #endregion

      #region HandleUpdateProductsLicensesNow - handle update the product licenses now

      /// <summary>
      /// Runs the update synchronously inside the request. One of the 30 accept slots stays busy
      /// until the update returns, because the replacement accept is queued only after this method
      /// exits. The result is wrapped in a version 2 response.
      /// </summary>
      private void HandleUpdateProductsLicensesNow(HttpListenerContext context)
      {
         try
         {
            // Uses the server URL from application settings, not DefaultActivationServerURL.
            var result = UpdateNetworkLicenses.Instance.UpdateNetLicenseNow(Settings.Default.ServerURL, false);

            // Logged only after the update returns, so a failed update is logged by the catch
            // without this line.
            Log.DebugFormat("[HandleUpdateProductsLicensesNow] - RunLicenseUpdateNow: {0}",
                Settings.Default.ServerURL);
            context.Response.ContentType = "text/html";
            context.Response.ContentEncoding = Encoding.UTF8;
            context.Response.StatusCode = 200;

            // The result of the update is passed through to the client unchanged.
            UpdateProductsLicensesNowPLSResponse response = new UpdateProductsLicensesNowPLSResponse(result, PLSRequestVersion.PLSRequestVersion2);
            using (var writer = new StreamWriter(context.Response.OutputStream, Encoding.UTF8))
            {
               writer.Write(response.GetAsString());
               writer.Flush();
               writer.Close();
            }
         }
         catch (Exception ex)
         {
            Log.Error("[HandleUpdateProductsLicensesNow] - exception: ", ex);
            context.Response.StatusCode = 500;
            context.Response.StatusDescription = ex.GetExceptionMessages();
         }
         finally
         {
            try
            {
               context.Response.OutputStream.Close();
               context.Response.Close();
            }
            catch { }
         }
      }

      #endregion
      #region HandleGetLicenseRequest - handle get license request

      /// <summary>
      /// Reads the format version, the request body and three optional headers. It refuses service
      /// while the handler's data is not usable, asks the dispatcher for a license for the client's
      /// endpoint, and turns the dispatcher's code into an HTTP status. Only two of the codes
      /// produce a body.
      /// </summary>
      private void HandleGetLicenseRequest(HttpListenerContext context)
      {
         try
         {
            GetLicensePLSRequest request;

            string currentVersion = null;
            string userName = null;
            string machineName = null;

            var version = GetRequestVersion(context);

            // get the request from the HTTP POST and parse it as ACPLS license request
            try
            {
               using (var reader = new StreamReader(
                         context.Request.InputStream,
                         Encoding.UTF8))
               {
                  request = new GetLicensePLSRequest(reader.ReadToEnd());
               }

               // Headers.Get returns null for a header that is absent, and null is passed on to
               // the dispatcher as is.
               currentVersion = context.Request.Headers.Get("CurrentVersion");
               userName = context.Request.Headers.Get("UserName");
               machineName = context.Request.Headers.Get("MachineName");
            }
            catch (Exception ex)
            {
               Log.Error("[HandleGetLicenseRequest] - exception: ", ex);
               context.Response.StatusCode = 400;
               return;
            }

            // NotOk, FileLoaded and DataExpired all mean the data cannot serve licenses; the enum
            // value StatusNlsServiceNotOk is then sent as the HTTP status with no body.
            if ((_networkLicenseHandler.Status == StatusCode.StatusNlsNotOk) ||
                _networkLicenseHandler.Status == StatusCode.StatusNlsFileLoaded ||
                _networkLicenseHandler.Status == StatusCode.StatusNlsDataExpired)
            {
               context.Response.StatusCode = (int)StatusCode.StatusNlsServiceNotOk;
               return;
            }
            // handle the license request and return a correctly signed(singleton) license
            var clientIp = context.Request.RemoteEndPoint;
            // RemoteEndPoint holds both the client's IP address and its port.
            var code = _licenseDispatcher.GetLicense(clientIp, request.ProductName, currentVersion, userName, machineName, out var license, out var activationInformation, version);

            // return the license
            context.Response.ContentType = "text/html";
            context.Response.ContentEncoding = Encoding.UTF8;
            switch (code)
            {
               // The dispatcher's "active" result goes out under a different code,
               // ActivationFirstSerialNumberIssued, with no body.
               case StatusCode.ActivationLicenseActive:
                  context.Response.StatusCode = (int)StatusCode.ActivationFirstSerialNumberIssued;
                  break;
               case StatusCode.ActivationAskOther:
                  context.Response.StatusCode = (int)StatusCode.ActivationAskOther;
                  break;
               // Only this pair writes a body. ActivationProductAlreadyQueried keeps its own code,
               // and ActivationAskOtherValidateMaster goes out as ActivationOkay; both bodies
               // carry the license, the master serial number and the activation information.
               case StatusCode.ActivationProductAlreadyQueried:
               case StatusCode.ActivationAskOtherValidateMaster:
                  context.Response.StatusCode = code == StatusCode.ActivationProductAlreadyQueried ? (int)StatusCode.ActivationProductAlreadyQueried : (int)StatusCode.ActivationOkay;
                  GetLicensePLSResponse getLicensePLSResponse = new GetLicensePLSResponse(license, _networkLicenseHandler.MasterSerialNumber, activationInformation);
                  using (var writer = new StreamWriter(context.Response.OutputStream, Encoding.UTF8))
                  {
                     writer.Write(getLicensePLSResponse.GetAsString());
                     writer.Flush();
                     writer.Close();
                  }
                  break;
               // Answered with StatusNlsCriticalError and no body.
               case StatusCode.ActivationNoMoreLicenses:
                  GetLicensePLSResponse getLicensePLSResponse2 = new GetLicensePLSResponse(license, _networkLicenseHandler.MasterSerialNumber, activationInformation);
                  context.Response.StatusCode = (int)StatusCode.StatusNlsCriticalError;
                  break;
               // These codes and any other result become HTTP 500 with no body.
               case StatusCode.NetIdentityError:
               case StatusCode.ActivationServiceNotOkay:
               default:
                  {
                     context.Response.StatusCode = 500;
                     break;
                  }
            }
         }
         catch (Exception ex)
         {
            Log.Error("[HandleGetLicenseRequest] - exception: ", ex);
            context.Response.StatusCode = 500;
            context.Response.StatusDescription = ex.GetExceptionMessages();
         }
         finally
         {
            try
            {
               context.Response.OutputStream.Close();
               context.Response.Close();
            }
            catch { }
         }
      }

      #endregion

      #region HandleReleaseLicenseRequest - handle release license request

      /// <summary>
      /// Parses the body and passes the product name and the license to the dispatcher for the
      /// client's endpoint. There is no status check. The reply is 200 whenever the dispatcher call
      /// returns without throwing, and 400 or 500 otherwise, always with no body.
      /// </summary>
      private void HandleReleaseLicenseRequest(HttpListenerContext context)
      {
         try
         {
            ReleaseLicensePLSRequest request;

            // get the request from the HTTP POST and parse it as ACPLS license request
            try
            {
               using (var reader = new StreamReader(
                         context.Request.InputStream,
                         Encoding.UTF8))
               {
                  request = new ReleaseLicensePLSRequest(reader.ReadToEnd());
               }
            }
            catch (Exception ex)
            {
               Log.Error("[HandleReleaseLicenseRequest] - exception: ", ex);
               context.Response.StatusCode = 400;
               return;
            }

            // handle the release license request 
            var clientIp = context.Request.RemoteEndPoint;
            // Any value the call returns is not used; only an exception changes the reply.
            _licenseDispatcher.ReleaseLicense(clientIp, request.ProductName, request.License);

            // set the response
            context.Response.ContentType = "text/html";
            context.Response.ContentEncoding = Encoding.UTF8;
            context.Response.StatusCode = 200;
         }
         catch (Exception ex)
         {
            Log.Error("[HandleReleaseLicenseRequest] - exception: ", ex);
            context.Response.StatusCode = 500;
            context.Response.StatusDescription = ex.GetExceptionMessages();
         }
         finally
         {
            try
            {
               // No body is written on any path, so only the response is closed here.
               context.Response.Close();
            }
            catch { }
         }
      }

      #endregion
      #region HandleConfirmLicenseRequest - handle confirm license request

      /// <summary>
      /// Like HandleGetLicenseRequest, it reads the version, the body and three headers, but it
      /// also sends the client's license to the dispatcher and skips the handler status check. Its
      /// code mapping differs: NetIdentityError goes out as ActivationOkay,
      /// ActivationServiceNotOkay is the only case with a body, and
      /// ActivationAskOtherValidateMaster becomes 500.
      /// </summary>
      private void HandleConfirmLicenseRequest(HttpListenerContext context)
      {
         try
         {
            ConfirmLicensePLSRequest request;

            string currentVersion = null;
            string userName = null;
            string machineName = null;

            var version = GetRequestVersion(context);

            // get the request from the HTTP POST and parse it as ACPLS license request
            try
            {
               using (var reader = new StreamReader(
                         context.Request.InputStream,
                         Encoding.UTF8))
               {
                  request = new ConfirmLicensePLSRequest(reader.ReadToEnd());
               }

               currentVersion = context.Request.Headers.Get("CurrentVersion");
               userName = context.Request.Headers.Get("UserName");
               machineName = context.Request.Headers.Get("MachineName");
            }
            catch (Exception ex)
            {
               Log.Error("[HandleGetLicenseRequest] - exception: ", ex);
               context.Response.StatusCode = 400;
               return;
            }

            // handle the license request and return a correctly signed(singleton) license
            var clientIp = context.Request.RemoteEndPoint;
            // The license from the request body goes in; a possibly different license and the
            // activation information come out.
            var code = _licenseDispatcher.ConfirmLicense(clientIp, request.ProductName, request.License, currentVersion, userName, machineName, out var license, out var activationInformation, version);

            // return the license
            context.Response.ContentType = "text/html";
            context.Response.ContentEncoding = Encoding.UTF8;
            switch (code)
            {
               case StatusCode.ActivationLicenseActive:
                  context.Response.StatusCode = (int)StatusCode.ActivationFirstSerialNumberIssued;
                  break;
               case StatusCode.ActivationAskOther:
                  context.Response.StatusCode = (int)StatusCode.ActivationAskOther;
                  break;
               // Answered with StatusNlsCriticalError and no body, as in HandleGetLicenseRequest.
               case StatusCode.ActivationNoMoreLicenses:
                  context.Response.StatusCode = (int)StatusCode.StatusNlsCriticalError;
                  break;
               // The dispatcher's NetIdentityError goes out as ActivationOkay.
               case StatusCode.NetIdentityError:
                  context.Response.StatusCode = (int)StatusCode.ActivationOkay;
                  break;
               // This is the only branch that writes a body: the literal status 232 with the
               // license and the master serial number. The activation information is not included.
               case StatusCode.ActivationServiceNotOkay:
                  context.Response.StatusCode = 232;
                  ConfirmLicensePLSResponse response = new ConfirmLicensePLSResponse(license, _networkLicenseHandler.MasterSerialNumber);
                  using (var writer = new StreamWriter(context.Response.OutputStream, Encoding.UTF8))
                  {
                     writer.Write(response.GetAsString());
                     writer.Flush();
                     writer.Close();
                  }
                  break;
               case StatusCode.ActivationProductAlreadyQueried:
                  context.Response.StatusCode = (int)StatusCode.ActivationProductAlreadyQueried;
                  break;
               // Unlike HandleGetLicenseRequest, ActivationAskOtherValidateMaster ends in 500
               // here.
               case StatusCode.ActivationAskOtherValidateMaster:
               default:
                  {
                     context.Response.StatusCode = 500;
                     break;
                  }
            }
         }
         catch (Exception ex)
         {
            Log.Error("[HandleConfirmLicenseRequest] - exception: ", ex);
            context.Response.StatusCode = 500;
            context.Response.StatusDescription = ex.GetExceptionMessages();
         }
         finally
         {
            try
            {
               context.Response.OutputStream.Close();
               context.Response.Close();
            }
            catch { }
         }
      }

      #endregion
      #region HandleBorrowLicenseRequest - handle borrow license request

      /// <summary>
      /// Takes the product, machine and user from the request body and only CurrentVersion from the
      /// headers. It applies the same status check as HandleGetLicenseRequest, then asks the
      /// dispatcher to borrow a license for the client's endpoint. A body is written only when the
      /// result comes with a borrowed license.
      /// </summary>
      private void HandleBorrowLicenseRequest(HttpListenerContext context)
      {
         try
         {
            BorrowLicensePLSRequest request;
            string currentVersion = null;

            // get the request from the HTTP POST and parse it as ACPLS license request
            try
            {
               using (var reader = new StreamReader(
                         context.Request.InputStream,
                         Encoding.UTF8))
               {
                  request = new BorrowLicensePLSRequest(reader.ReadToEnd());
               }

               // Null when the header is absent; only this header is read, because the other
               // client details come from the body.
               currentVersion = context.Request.Headers.Get("CurrentVersion");
            }
            catch (Exception ex)
            {
               Log.Error("[HandleBorrowLicenseRequest] - exception: ", ex);
               context.Response.StatusCode = 400;
               return;
            }

            if ((_networkLicenseHandler.Status == StatusCode.StatusNlsNotOk) ||
                _networkLicenseHandler.Status == StatusCode.StatusNlsFileLoaded ||
                _networkLicenseHandler.Status == StatusCode.StatusNlsDataExpired)
            {
               context.Response.StatusCode = (int)StatusCode.StatusNlsServiceNotOk;
               return;
            }

            // handle the borrow license request
            var clientIp = context.Request.RemoteEndPoint;
            StatusCode code = _licenseDispatcher.BorrowLicense(clientIp, request.ProductName, request.MachineName, request.UserName, currentVersion, out var borrowedLicense);

            // return the license
            context.Response.ContentType = "text/html";
            context.Response.ContentEncoding = Encoding.UTF8;
            switch (code)
            {
               case StatusCode.ActivationProductAlreadyQueried:
               case StatusCode.ActivationAskOtherValidateMaster:
                  context.Response.StatusCode = code == StatusCode.ActivationProductAlreadyQueried ? (int)StatusCode.ActivationProductAlreadyQueried : (int)StatusCode.ActivationOkay;

                  // VersionsInterval is optional; when it is null, all four version fields are
                  // sent as null instead of failing.
                  var lowestVersion = borrowedLicense.VersionsInterval != null ? borrowedLicense.VersionsInterval.LowestVersion : null;
                  var highestVersion = borrowedLicense.VersionsInterval != null ? borrowedLicense.VersionsInterval.HighestVersion : null;
                  var lowestVersionDescription = borrowedLicense.VersionsInterval != null ? borrowedLicense.VersionsInterval.LowestVersionDescription : null;
                  var highestVersionDescription = borrowedLicense.VersionsInterval != null ? borrowedLicense.VersionsInterval.HighestVersionDescription : null;

                  // Carries the borrowed license's serial number, the master serial number, the
                  // start and end dates of the borrow period, and the version range.
                  BorrowLicensePLSResponse getLicensePLSResponse = new BorrowLicensePLSResponse(borrowedLicense.LicenseSN, _networkLicenseHandler.MasterSerialNumber, borrowedLicense.StartDate, borrowedLicense.EndDate, lowestVersion, highestVersion, lowestVersionDescription, highestVersionDescription);
                  using (var writer = new StreamWriter(context.Response.OutputStream, Encoding.UTF8))
                  {
                     writer.Write(getLicensePLSResponse.GetAsString());
                     writer.Flush();
                     writer.Close();
                  }
                  break;
               case StatusCode.ActivationLicenseActive:
                  context.Response.StatusCode = (int)StatusCode.ActivationFirstSerialNumberIssued;
                  break;
               case StatusCode.ActivationNoMoreLicenses:
                  context.Response.StatusCode = (int)StatusCode.StatusNlsCriticalError;
                  break;
               case StatusCode.ActivationAskOther:
                  context.Response.StatusCode = (int)StatusCode.ActivationAskOther;
                  break;
               // Passed through unchanged as the HTTP status.
               case StatusCode.ActivationInfoNoSuccess:
                  context.Response.StatusCode = (int)StatusCode.ActivationInfoNoSuccess;
                  break;
               // ActivationServiceNotOkay and any code not listed become 500 with no body.
               case StatusCode.ActivationServiceNotOkay:
               default:
                  context.Response.StatusCode = 500;
                  break;
            }
         }
         catch (Exception ex)
         {
            Log.Error("[HandleBorrowLicenseRequest] - exception: ", ex);
            context.Response.StatusCode = 500;
            context.Response.StatusDescription = ex.GetExceptionMessages();
         }
         finally
         {
            try
            {
               context.Response.OutputStream.Close();
               context.Response.Close();
            }
            catch { }
         }
      }

      #endregion

      #region HandleReturnBorrowedLicenseRequest - handle return borrowed license request

      /// <summary>
      /// Parses the body, applies the same status check, and asks the dispatcher to take back the
      /// license with the given serial number for this product, machine and user. ActivationNothing
      /// and StatusNlsClientRequestsNetwork both count as success and go out as ActivationOkay;
      /// every other code becomes 500. No body is written.
      /// </summary>
      private void HandleReturnBorrowedLicenseRequest(HttpListenerContext context)
      {
         try
         {
            ReturnBorrowedLicensePLSRequest request;

            // get the request from the HTTP POST and parse it as ACPLS license request
            try
            {
               using (var reader = new StreamReader(
                         context.Request.InputStream,
                         Encoding.UTF8))
               {
                  request = new ReturnBorrowedLicensePLSRequest(reader.ReadToEnd());
               }
            }
            catch (Exception ex)
            {
               Log.Error("[HandleReturnBorrowedLicenseRequest] - exception: ", ex);
               context.Response.StatusCode = 400;
               return;
            }
            if ((_networkLicenseHandler.Status == StatusCode.StatusNlsNotOk) ||
                _networkLicenseHandler.Status == StatusCode.StatusNlsFileLoaded ||
                _networkLicenseHandler.Status == StatusCode.StatusNlsDataExpired)
            {
               context.Response.StatusCode = (int)StatusCode.StatusNlsServiceNotOk;
               return;
            }

            // handle the return borrowed license request
            var clientIp = context.Request.RemoteEndPoint;
            StatusCode code = _licenseDispatcher.ReturnBorrowedLicense(clientIp, request.ProductName, request.MachineName, request.UserName, request.LicenseSN);

            // set the response
            context.Response.ContentType = "text/html";
            context.Response.ContentEncoding = Encoding.UTF8;
            // Both codes are treated as success here, whereas HandleConfirmBorrowedLicenseRequest
            // gives each its own reply.
            if (code == StatusCode.ActivationNothing || code == StatusCode.StatusNlsClientRequestsNetwork)
            {
               context.Response.StatusCode = (int)StatusCode.ActivationOkay;
            }
            else
            {
               context.Response.StatusCode = 500;
            }
         }
         catch (Exception ex)
         {
            Log.Error("[HandleReturnBorrowedLicenseRequest] - exception: ", ex);
            context.Response.StatusCode = 500;
            context.Response.StatusDescription = ex.GetExceptionMessages();
         }
         finally
         {
            try
            {
               context.Response.OutputStream.Close();
               context.Response.Close();
            }
            catch { }
         }
      }

      #endregion

      #region HandleConfirmBorrowedLicenseRequest - handle confirm borrowed license request for making offline production

      /// <summary>
      /// Parses the body, applies the same status check, and asks the dispatcher to confirm a
      /// borrowed license by its serial number. ActivationNothing goes out as
      /// ActivationBorrowedNotFound, StatusNlsClientRequestsNetwork as ActivationOkay, and anything
      /// else as 500, with no body.
      /// </summary>
      private void HandleConfirmBorrowedLicenseRequest(HttpListenerContext context)
      {
         try
         {
            ConfirmBorrowedLicensePLSRequest request;

            // get the request from the HTTP POST and parse it as ACPLS license request
            try
            {
               using (var reader = new StreamReader(
                         context.Request.InputStream,
                         Encoding.UTF8))
               {
                  request = new ConfirmBorrowedLicensePLSRequest(reader.ReadToEnd());
               }
            }
            catch (Exception ex)
            {
               Log.Error("[HandleConfirmBorrowedLicenseRequest] - exception: ", ex);
               context.Response.StatusCode = 400;
               return;
            }
            if ((_networkLicenseHandler.Status == StatusCode.StatusNlsNotOk) ||
                _networkLicenseHandler.Status == StatusCode.StatusNlsFileLoaded ||
                _networkLicenseHandler.Status == StatusCode.StatusNlsDataExpired)
            {
               context.Response.StatusCode = (int)StatusCode.StatusNlsServiceNotOk;
               return;
            }

            // handle the confirm borrowed license request
            var clientIp = context.Request.RemoteEndPoint;
            StatusCode code = _licenseDispatcher.ConfirmBorrowedLicense(clientIp, request.ProductName, request.MachineName, request.UserName, request.LicenseSN);

            // set the response context
            context.Response.ContentType = "text/html";
            context.Response.ContentEncoding = Encoding.UTF8;
            // ActivationNothing is reported to the client as ActivationBorrowedNotFound.
            if (code == StatusCode.ActivationNothing)
            {
               context.Response.StatusCode = (int)StatusCode.ActivationBorrowedNotFound;
            }
            else if (code == StatusCode.StatusNlsClientRequestsNetwork)
            {
               context.Response.StatusCode = (int)StatusCode.ActivationOkay;
            }
            else
            {
               context.Response.StatusCode = 500;
            }
         }
         catch (Exception ex)
         {
            Log.Error("[HandleConfirmBorrowedLicenseRequest] - exception: ", ex);
            context.Response.StatusCode = 500;
            context.Response.StatusDescription = ex.GetExceptionMessages();
         }
         finally
         {
            try
            {
               // No body is written on any path, so only the response is closed, as in
               // HandleReleaseLicenseRequest.
               context.Response.Close();
            }
            catch { }
         }
      }

      #endregion

      #region ConfigureLog - configures the Log4NET

      /// <summary>
      /// Creates a repository for this assembly and loads its settings from the XML file next to
      /// the assembly, then writes the start banner with name and version. A failure goes only to
      /// the console, since the log itself may not be usable.
      /// </summary>
      private static void ConfigureLog()
      {
         try
         {
            // create the service logging repository
            _loggingRepository = FenroNor.PlantToolLogger.LogHelper.CreateRepository(Assembly.GetExecutingAssembly());
            // configure log4Net
            string configFileName = Path.Combine(Path.GetDirectoryName(
               Assembly.GetExecutingAssembly().Location),
               "selvoTix.log4net.xml");
            // The directory comes from the assembly's location, not the working directory, which
            // for a Windows service is usually not the install folder.
            var logFileConfig = new FileInfo(configFileName);
            XmlConfigurator.Configure(_loggingRepository, logFileConfig);
            // Written after configuration, so these lines go to the configured appenders.
            Log.Info("Application start");
            Log.Info($"Name: <{AssemblyName}>");
            Log.Info(string.Format("Version: <{0}>", AssemblyVersion));
         }
         catch (Exception ex)
         {
            Console.WriteLine(ex.Message);
         }
      }

      #endregion

      #region OnLicenseUpdated - handle the license changed event

      /// <summary>
      /// Runs on whichever thread raises LicenseChanged and passes the handler's current products
      /// and borrowed licenses to the dispatcher.
      /// </summary>
      private void OnLicenseUpdated(object sender, EventArgs e)
      {
         Log.Debug("[OnLicenseUpdated]");
         _licenseDispatcher.LicenseUpdate(_networkLicenseHandler.NetworkLicensedProducts, _networkLicenseHandler.BorrowedLicenses);
      }

      #endregion

      #region Timers callbacks - handle the timers callbacks

      /// <summary>
      /// Called once, because Start arms this timer with no period; runs the whole of Initialize on
      /// a thread-pool thread.
      /// </summary>
      private void OnServiceStartTimer(Object sender)
      {
         Initialize();
      }

      /// <summary>
      /// Returns without doing anything if Stop has begun. Otherwise it marks itself busy so Stop
      /// waits for it, tries to start the listener, and clears the mark in finally, even if
      /// StartHttpListener throws.
      /// </summary>
      private void OnRetryStartTimer(Object sender)
      {
         Log.Debug("[OnRetryStartTimer] -- enter");
         //------------------------------------------------------------------------------
         // check the state flags in a thread safe mode
         lock (_stoppingJanitor)
         {
            if (_stopping)
            {
               Log.Debug("[OnRetryStartTimer] -- leave on stopping");
               return;
            }
            _insideRetryStart = true;
         }
         //------------------------------------------------------------------------------
         // try to start the http listener
         try
         {
            // On failure, StartHttpListener arms this timer again, so the next retry comes
            // RetryStartInterval later.
            StartHttpListener();
         }
         finally
         {
            // reset the state flag in a thread safe way
            lock (_stoppingJanitor)
            {
               _insideRetryStart = false;
            }
            Log.Debug("[OnRetryStartTimer] -- leave");
         }
      }

      #endregion

      #region GetRequestVersion - checks if the "RequestVersion" exist and got the version of the RequestVersion

      /// <summary>
      /// Reads the RequestVersion header as an integer and casts it to PLSRequestVersion. For
      /// example, "1" gives the member whose value is 1 and "99" gives the value 99 even if no
      /// member has it. A missing, empty or non-numeric header such as "abc" leaves the default,
      /// PLSRequestVersion2.
      /// </summary>
      private static PLSRequestVersion GetRequestVersion(HttpListenerContext context)
      {
         PLSRequestVersion requestVersion = PLSRequestVersion.PLSRequestVersion2;
         var clientRequestHeaderVersion = context.Request.Headers.Get("RequestVersion");
         if (!string.IsNullOrEmpty(clientRequestHeaderVersion) && int.TryParse(clientRequestHeaderVersion, out var clientRequestVersion))
         {
            try
            {
               requestVersion = (PLSRequestVersion)clientRequestVersion;
            }
            catch (Exception e)
            {
               Log.Error("[GetRequestVersion] - version not valid", e);
            }
         }

         return requestVersion;
      }

      #endregion
   }
}
