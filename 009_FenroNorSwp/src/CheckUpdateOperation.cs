/*
 * Sends one check-update request to the server and turns the HTTP outcome into either a
 * CheckUpdateServerResponse or an SwpException with a matching StatusCode. The request is built
 * under the inherited _httpRequestLocker and only if the operation is not already Canceled. Status
 * codes that reach the switch are mapped case by case. Transport failures arrive as WebException
 * and are classified separately. On every path, whether it returns or throws, the finally block
 * closes the response and posts either the canceled or the completed delegate through _asyncOp.
 */
using System;
using System.Net;
using System.IO;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Text;
using FenroNor.PlantToolsCommon;
using FenroNor.PlantToolLogger;
using log4net;
using FenroNor.PlantToolResources.Resources;
using System.Net.NetworkInformation;

namespace FenroNor.Swp
{
    /// <summary>
    /// Check update Server operation
    /// </summary>
    internal class CheckUpdateOperation : Operation
    {
        private static ILog Log
        {
            get
            {
                return LogHelper.Log();
            }
        }

        internal CheckUpdateOperation(string serverURL, ConnectionSettings connSettings)
            : base(serverURL, connSettings)
        {
        }

        /// <summary>
        /// Send request and wait for the response
        /// </summary>
        /// <param name="serverRequest">Request object</param>
        /// <returns>Response object</returns>
        protected override ServerResponse SendRequest(ServerRequest serverRequest)
        {
            // Declared outside the try so the catch blocks and finally can see it; it stays null
            // when GetResponse throws, so those exceptions carry a null response.
            HttpWebResponse httpResponse = null;

            // make sure we close the current response
            try
            {
                // prepare request
                lock (_httpRequestLocker)
                {
                    // Checking Canceled inside the same lock that assigns _httpRequest keeps a
                    // cancel and the creation of a new request from interleaving.
                    if (Canceled)
                    {
                        throw new SwpExceptionX(PlantToolsResources.CheckUpdateCanceled);
                    }
                    _httpRequest = HttpRequestHelper.PrepareHttpRequest(_serverURL, serverRequest, _connSettings);
                }

                // send request and retrieve response
                httpResponse = (HttpWebResponse)_httpRequest.GetResponse();

                Log.Info("[CheckUpdateOperation] - response status code: " + ((int)httpResponse.StatusCode));
                // GetResponse throws WebException for 4xx/5xx codes, so only codes below 400 reach
                // this switch, including the server-specific 210, 211 and 213.
                switch ((int)httpResponse.StatusCode)
                {
                    case 200:
                        using (var sr = new StreamReader(httpResponse.GetResponseStream(), Encoding.UTF8))
                        {
                            var strResp = sr.ReadToEnd();
                            // A 200 with an empty or missing body is treated as a failure rather
                            // than an empty result.
                            if (string.IsNullOrEmpty(strResp))
                            {
                                throw new SwpException(StatusCode.CheckUpdateError, PlantToolsResources.CheckUpdateError);
                            }
                            else
                            {
                                return new CheckUpdateServerResponse(strResp);
                            }
                        }

                    case 210: // invalid serial number
                        throw new SwpException(StatusCode.InvalidSerialNumber, httpResponse, string.Empty);
                    case 213: // unknown serial number
                        throw new SwpException(StatusCode.UnknownSerialNumber, httpResponse, string.Empty);
                    case 211: // invalid version
                        throw new SwpException(StatusCode.InvalidVersion, httpResponse, PlantToolsResources.Msg_InvalidVersion);
                    // For example, a 204 with no description yields the error text "NoContent"; a
                    // non-empty StatusDescription is appended after a space.
                    default:
                        // build error
                        var errorStr = httpResponse.StatusCode.ToString();
                        if (!string.IsNullOrEmpty(httpResponse.StatusDescription))
                        {
                            errorStr = errorStr + " " + httpResponse.StatusDescription;
                        }
                        throw new SwpExceptionX(string.Format(PlantToolsResources.CheckUpdateErrorWithDetails, errorStr));
                }
            }
            catch (WebException webEx)
            {
                Log.Error("[CheckUpdateOperation] -  exception", webEx);
                // A refused or unreachable connection is reported as ServerNotAvailable before any
                // response is inspected.
                if (webEx.Status == WebExceptionStatus.ConnectFailure)
                {
                    throw new SwpException(StatusCode.ServerNotAvailable, httpResponse,
                                           PlantToolsResources.Msg_ServerNotAvailable, webEx, null);
                }

                // A 407 is only visible on the exception's own Response, so that object, not the
                // null httpResponse, is passed on.
                if (webEx.Response != null)
                {
                    var response = webEx.Response as HttpWebResponse;
                    if (response != null)
                    {
                        if (response.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                        {
                            throw new SwpException(StatusCode.ProxyAuthenticationRequired, response, PlantToolsResources.Msg_ProxyAuthenticationRequired, webEx, null);
                        }
                    }
                }

                // Any other WebException, such as a timeout or another protocol error, becomes a
                // generic CheckUpdateError.
                throw new SwpException(StatusCode.CheckUpdateError, httpResponse,
                                       PlantToolsResources.CheckUpdateError, webEx, null);
            }
            catch (SwpException swpException)
            {
                // SwpException thrown from the switch is logged and rethrown unchanged, so the
                // generic catch below does not wrap it again.
                Log.Error("[CheckUpdateOperation] -  exception", swpException);
                throw;
            }
            catch (Exception ex)
            {
                throw new SwpException(StatusCode.CheckUpdateError, httpResponse,
                                       PlantToolsResources.CheckUpdateError, ex, null);
            }
            finally
            {

                // Closing is attempted even after a throw, and a failure while closing is
                // swallowed so it cannot replace the exception already in flight.
                if (httpResponse != null)
                {
                    try
                    {
                        httpResponse.Close();

                    }
                    catch
                    {
                    }
                }

                // Canceled is read again here because a cancel may arrive while the response is
                // being read.
                if (Canceled)
                {
                    // Design pattern for implementing task/event-based asynchronous programming pattern.
                    _asyncOp.PostOperationCompleted(_onOperationCanceledDelegate, null);
                }
                else
                {
                    // Design pattern for implementing task/event-based asynchronous programming pattern.
                    _asyncOp.PostOperationCompleted(_onOperationCompletedDelegate, null);
                }
            }
        }
    }
}
