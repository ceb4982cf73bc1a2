/*
 * Sends one license-info request to the update server over HTTP and turns the reply into a
 * CheckLicenseInfoServerResponse or an SwpException. SendRequest first checks for cancellation and
 * prepares the HTTP request under the shared _httpRequestLocker, optionally adding rental-date
 * parameters, then maps the status code. Transport failures are translated into status codes such
 * as ServerNotAvailable or ProxyAuthenticationRequired. Whatever the outcome, the response is
 * closed and completion or cancellation is posted through _asyncOp.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using FenroNor.PlantToolsCommon;
using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolLogger;
using log4net;

namespace FenroNor.Swp
{
    /// <summary>
    /// An asynchronous operation to check the license info.
    /// </summary>
    internal class CheckLicenseInfoOperation : Operation
    {
        #region Logger
        private static ILog Log
        {
            get { return LogHelper.Log(); }
        }
        #endregion

        /// <summary>
        /// When true, the request carries the extra RentalDates, ResetBorrowedLicenses and
        /// RequestVersion=2 parameters; when false, null is passed and no extra parameters are
        /// added.
        /// </summary>
        private readonly bool m_requestRentalDates;

        internal CheckLicenseInfoOperation(
          string serverURL,
          ConnectionSettings connSettings,
          bool requestRentalDates
        )
          : base(serverURL, connSettings)
        {
            m_requestRentalDates = requestRentalDates;
        }

        protected override ServerResponse SendRequest(ServerRequest serverRequest)
        {
            HttpWebResponse httpResponse = null;

            try
            {
                // The cancellation check and the assignment of _httpRequest share one lock, so
                // code holding _httpRequestLocker never sees a request created after Canceled was
                // set.
                lock (_httpRequestLocker)
                {
                    if (this.Canceled)
                    {
                        throw new SwpExceptionX(@"Check license info operation canceled");
                    }

                    Dictionary<string, string> dict = null;
                    if (m_requestRentalDates)
                    {
                        dict = new Dictionary<string, string>
                        {
                            {"RentalDates", "1"},
                            { "ResetBorrowedLicenses", "1"},
                            {"RequestVersion", 2.ToString()}
                        };
                    }

                    _httpRequest = HttpRequestHelper.PrepareHttpRequest(_serverURL, serverRequest, _connSettings, dict);
                }
                // GetResponse runs outside the lock, so other holders of _httpRequestLocker are
                // not blocked for the length of the network call.
                httpResponse = (HttpWebResponse)_httpRequest.GetResponse();
                Log.Info("[CheckLicenseInfoOperation] - response status code: " + ((int)httpResponse.StatusCode).ToString());
                // 210, 211 and 213 lie in the 2xx range, so HttpWebRequest returns them as normal
                // responses instead of throwing, and each maps to its own StatusCode.
                switch ((int)httpResponse.StatusCode)
                {
                    case 200:
                        using (StreamReader reader = new StreamReader(
                          httpResponse.GetResponseStream(),
                          Encoding.UTF8
                        ))
                        {
                            string response = reader.ReadToEnd();
                            // A 200 reply with an empty body is treated as a failure rather than
                            // as empty license info.
                            if (string.IsNullOrEmpty(response))
                            {
                                throw new SwpException(StatusCode.CheckUpdateError, PlantToolsResources.CheckUpdateError);
                            }
                            return new CheckLicenseInfoServerResponse(response);
                        }
                    case 210:
                        throw new SwpException(StatusCode.InvalidSerialNumber
                          , httpResponse, string.Empty);
                    case 213:
                        throw new SwpException(StatusCode.UnknownSerialNumber
                          , httpResponse, string.Empty);
                    case 211:
                        throw new SwpException(StatusCode.InvalidVersion, httpResponse, PlantToolsResources.Msg_InvalidVersion);
                    default:
                        {
                            // Joins the status name with the server's description, for example
                            // "Accepted" plus the description text for a 202, and puts the result
                            // into the formatted connection-error message.
                            string error = httpResponse.StatusCode.ToString();
                            if (!string.IsNullOrEmpty(httpResponse.StatusDescription))
                            {
                                error = error + " " + httpResponse.StatusDescription;
                            }
                            throw new SwpExceptionX(
                              string.Format(PlantToolsResources.ServerConnectionErrorWithDetails, error));
                        }
                }
            }
            catch (WebException we)
            {
                Log.Error("[CheckLicenseInfoOperation] -  web exception", we);
                // 4xx and 5xx replies arrive here as a WebException. ConnectFailure means the
                // server could not be reached at all.
                if (we.Status == WebExceptionStatus.ConnectFailure)
                {
                    throw new SwpException(StatusCode.ServerNotAvailable
                      , httpResponse, PlantToolsResources.Msg_ServerNotAvailable, we, null);
                }
                // A 407 reply from a proxy gets its own ProxyAuthenticationRequired code; every
                // other web failure becomes ServerConnectionError.
                if (we.Response != null)
                {
                    HttpWebResponse response = we.Response as HttpWebResponse;
                    if (response != null)
                    {
                        if (response.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                        {
                            throw new SwpException(StatusCode.ProxyAuthenticationRequired, response,
                              PlantToolsResources.Msg_ProxyAuthenticationRequired, we, null);
                        }
                    }
                }
                throw new SwpException(StatusCode.ServerConnectionError
                  , PlantToolsResources.ServerConnectionError, we);
            }
            catch (SwpException se)
            {
                Log.Error("[CheckLicenseInfoOperation] - swp exception", se);
                // Already-mapped SwpExceptions are logged and rethrown unchanged, so the general
                // catch below does not wrap them a second time.
                throw;
            }
            catch (Exception ex)
            {
                Log.Error("[CheckLicenseInfoOperation] -  exception", ex);
                // Any other failure is wrapped as ServerConnectionError, keeping the original as
                // the inner exception.
                throw new SwpException(StatusCode.ServerConnectionError
                  , httpResponse, PlantToolsResources.ServerConnectionError, ex, null);
            }
            finally
            {
                if (httpResponse != null)
                {
                    try
                    {
                        // Errors while closing are ignored, so they cannot hide the result or the
                        // exception already on its way out.
                        httpResponse.Close();
                    }
                    catch
                    {
                    }
                }

                // signal clients that our work is done
                if (this.Canceled)
                {
                    // Runs on every path, including returns and thrown exceptions. An
                    // AsyncOperation accepts only one completion post.
                    this._asyncOp.PostOperationCompleted(
                      this._onOperationCanceledDelegate
                      , null
                    );
                }
                else
                {
                    this._asyncOp.PostOperationCompleted(
                      this._onOperationCompletedDelegate
                      , null
                    );
                }
            }
        }
    }
}
