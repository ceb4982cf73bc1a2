using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolsCommon;
using log4net;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using System.Text;

namespace FenroNor.Swp
{
    /// <summary>
    ///  Implements customer communication with server.
    /// </summary>
    public class MasterNetworkLicensePTSCommunicator
    {
        //
        // Some fields
        //
        private readonly string _fileName;
        private readonly MasterNetworkLicenseData _licData;
        private readonly string _serverUrl;
        private ConnectionSettings _connSettings;

        private static ILog Log => LogHelper.Log();

        /// <summary>
        ///  Create a License Manager object
        /// </summary>
        /// <param name="serverUrl">The server URL</param>
        /// <param name="fileName">License file path to read from or to save the license to</param>
        /// <param name="connectionSettings"></param>
        public MasterNetworkLicensePTSCommunicator(string serverUrl, string fileName, ConnectionSettings connectionSettings)
        {
            _serverUrl = serverUrl;
            _connSettings = connectionSettings;
            _fileName = fileName;

            // Read field data from file
            if (File.Exists(fileName))
            {
                _licData = MasterNetworkLicenseData.LoadFromFile(fileName);
            }
            // Covers both a missing file and a file LoadFromFile could not read; a fresh license
            // is created and written at once, so an unreadable file is overwritten with the
            // default state.
            if (_licData == null)
            {
                _licData = new MasterNetworkLicenseData();
                _licData.SaveToFile(_fileName);
            }
        }

        //
        // Getters fields
        //

        public string SerialNumber => _licData.SerialNumber;

        public StatusCode Status => _licData.Status;

        /// <summary>
        /// Return the products currently licensed
        /// </summary>
        public ReadOnlyCollection<ProductData> LicensedProducts => _licData.Products.AsReadOnly();

        //
        // Setters/getters
        //
        /// <summary>
        /// Get or set the connection settings
        /// </summary>
        public ConnectionSettings ConnectionSettings
        {
            set { _connSettings = value; }
            get { return _connSettings; }
        }

        /// <summary>
        /// Returns the license data handled by this object.
        /// </summary>
        public MasterNetworkLicenseData LicenseData => _licData;

        /// <summary>
        /// Import data of the session based on an exported session data file.
        /// This calls the see online activation.
        /// Throws exception if any error occurs.
        /// </summary>
        /// <param name="importPath">The fullname path of the exported session file.</param>
        public void ImportAndActivate(string importPath)
        {
            // Only NotActivated, Swapped and Disabled allow an import, so an already activated
            // machine cannot be overwritten by an imported license.
            if (!IsImportAllowedForStatus(_licData.Status))
            {
                throw new Exception("Import not allowed in current state: " + _licData.Status.ToString());
            }

            MasterNetworkLicenseData importData;
            // Step 1 - Decrypt import file and obtain session data
            try
            {
                // The file must have been written by Export with the same key and IV; any
                // decryption or deserialization failure is logged and rethrown unchanged, not
                // wrapped in SwpException.
                importData = (MasterNetworkLicenseData)CryptoHelper.SymDecrypt(importPath, typeof(MasterNetworkLicenseData), SwpKeys.ExportImportSymKey, SwpKeys.ExportImportSymIV);
            }
            catch (Exception ex)
            {
                Log.Error("[ImportAndActivate] - exception when importing", ex);
                throw;
            }
            // Step 2 - Check format of serial number - Look for illegal characters
            if (!LicensePattern.IsValidSerialNumberFormat(importData.SerialNumber))
            {
                // Illegal serial number
                throw new SwpException(StatusCode.InvalidSerialNumber, importData.SerialNumber);
            }

            // Step 3 - Configure the server request and server response.

            try
            {
                // rqIn describes this machine, while rq and ac are the codes stored in the
                // exported data, so the server receives both the old and the new machine's
                // request.
                RequestCode rqIn = new RequestCode(importData.SerialNumber, "welririaLicenseManager", "0.0.0.0");

                RequestCode rq = new RequestCode(importData.RequestCode);
                ActivationCode ac = new ActivationCode(importData.ActivationCode);
                NetworkSwappedActivationServerRequest swappedRequest = new NetworkSwappedActivationServerRequest(rqIn, rq, ac);
                // Step 4 - Contact server
                var headers = new Dictionary<string, string>
                {
                    { "RentalDates", "1"},
                    { "RequestVersion", 2.ToString() }
                };
                var httpWebRequest = HttpRequestHelper.PrepareHttpRequest(_serverUrl, swappedRequest, _connSettings, headers);
                using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    Log.Info("[ImportAndActivate] - activation status code: " + "" + (int)httpWebResponse.StatusCode);
                    // Successful activation, i.e. we get "HTTP/1.1 200 OK"
                    switch ((int)httpWebResponse.StatusCode)
                    {
                        case 200: // This is http ok
                            string result;
                            using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), System.Text.Encoding.UTF8))
                            {
                                result = streamReader.ReadToEnd();
                            }
                            httpWebResponse.Close();
                            // Get new licenses
                            SwappedNetworkActivationServerResponse serverResponse;
                            try
                            {
                                serverResponse = new SwappedNetworkActivationServerResponse(result); // This checks the validity of the response
                            }
                            catch (Exception ex)
                            {
                                Log.Warn("[ImportAndActivate] - exception when creating server response", ex);
                                throw new SwpException(StatusCode.ProductFailedLicensesToImport, PlantToolsResources.Msg_FailedToImportLicense, ex);
                            }

                            // Replace everything in old license info with the new license info otherwise simply update.
                            _licData.ActivationCode = serverResponse.ActivationCode.GetAsString();
                            _licData.RequestCode = swappedRequest.RequestCode.GetAsString();
                            _licData.SerialNumber = swappedRequest.RequestCode.SerialNumber;
                            _licData.Status = StatusCode.Activated;

                            // Update the product data
                            _licData.Products.Clear();
                            foreach (ProductData data in serverResponse.LicensedProducts)
                            {
                                _licData.Products.Add(data);
                            }

                            // Save updated license to disk.
                            _licData.SaveToFile(_fileName);
                            break;

                        case 210: // "Serial number wrong":
                            throw new SwpException(StatusCode.InvalidSerialNumber, httpWebResponse, importData.SerialNumber);

                        case 213: // "Serial number not found":
                            throw new SwpException(StatusCode.UnknownSerialNumber, httpWebResponse, importData.SerialNumber);

                        case 214: // "Hardware ID not valid":
                            throw new SwpException(StatusCode.InvalidHardwareId, httpWebResponse, PlantToolsResources.Msg_LicenseActivatedForAnotherHwd);

                        // 215 reuses the InvalidHardwareId status and message, and unlike 214 it
                        // does not pass the HTTP response into the exception.
                        case 215: // "Problem with sent license": This can occur if the crypto is not correct between client and server
                            throw new SwpException(StatusCode.InvalidHardwareId, PlantToolsResources.Msg_LicenseActivatedForAnotherHwd);

                        // Any other status, including other 2xx codes, is reported with its status
                        // code and description when one is present.
                        default:
                            string statusDesc = !string.IsNullOrEmpty(httpWebResponse.StatusDescription) ? string.Format("{0}:{1}", httpWebResponse.StatusCode, httpWebResponse.StatusDescription) : httpWebResponse.StatusCode.ToString();
                            throw new SwpExceptionX(statusDesc);
                    }
                }
            }
            catch (WebException wex)
            {
                Log.Warn("[ImportAndActivate] - web exception", wex);
                // Only a failed connection maps to ServerNotAvailable and only HTTP 407 maps to
                // ProxyAuthenticationRequired; timeouts, DNS errors and other HTTP errors all map
                // to the generic import failure.
                if (wex.Status == WebExceptionStatus.ConnectFailure)
                {
                    throw new SwpException(StatusCode.ServerNotAvailable, PlantToolsResources.Msg_ServerNotAvailable, wex);
                }
                else if (wex.Response != null && wex.Response is HttpWebResponse httpRes)
                {
                    if (httpRes.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                    {
                        throw new SwpException(StatusCode.ProxyAuthenticationRequired, PlantToolsResources.Msg_ProxyAuthenticationRequired, wex);
                    }
                }
                throw new SwpException(StatusCode.ProductFailedLicensesToImport, PlantToolsResources.Msg_FailedToImportLicense, wex);
            }
            catch (SwpException ex)
            {
                Log.Error("[ImportAndActivate] - swp exception", ex);
                throw;
            }
            catch (Exception ex)
            {
                Log.Error("[ImportAndActivate] - exception", ex);
                throw new SwpException(StatusCode.ProductFailedLicensesToImport, PlantToolsResources.Msg_FailedToImportLicense, ex);
            }
        }

        /// <summary>
        /// Export data of the session. Throws exception if any error occurs.
        /// </summary>
        /// <param name="exportFile"></param>
        public void Export(string exportFile)
        {
            if (!IsExportAllowedForStatus(_licData.Status))
            {
                throw new Exception("Export not allowed in current state");
            }
            // An export is refused while any license is borrowed, because the product list is
            // cleared below and the borrowed entries would leave with the exported data.
            if (_licData.BorrowedLicenses != null && _licData.BorrowedLicenses.Count > 0)
            {
                throw new Exception(PlantToolsResources.Msg_ExportWithBorrowedLicensesNotAllowed);
            }

            try
            {
                // Encrypt and write user information to file
                CryptoHelper.SymEncrypt(exportFile, _licData, SwpKeys.ExportImportSymKey, SwpKeys.ExportImportSymIV);

                // Update status and clear the products.
                _licData.Status = StatusCode.Swapped;
                _licData.Products = new List<ProductData>();
                _licData.SaveToFile(_fileName);
            }
            catch (Exception ex)
            {
                Log.Error("[Export] - exception", ex);
                throw new SwpException(StatusCode.FailedToExportLicense, PlantToolsResources.Msg_FailedToExportLicense, ex);
            }
        }

        /// <summary>
        /// Second half of the offline flow: reads the envelope produced from
        /// GenerateOfflineActivationFile and answered elsewhere, then applies it as if the server
        /// had answered directly. No status check is made before applying it.
        /// </summary>
        public void ImportOfflineActivationFile(string filePath, string expectedEnvelopeId)
        {
            try
            {
                Envelope envelope = Envelope.FromFile(filePath);

                // The envelope must carry the same id that was passed in for the request; a
                // response file meant for another request fails here before any of its content is
                // parsed.
                if(envelope.Id != expectedEnvelopeId)
                {
                    throw new SwpExceptionX(PlantToolsResources.Msg_InvalidActivationFile);
                }

                // The limit is counted in minutes: 60 * 24 * 10 = 14400 minutes, which is 10 days
                // from the response time stamped in the envelope. A file answered 10 days and 1
                // minute ago is rejected.
                if((DateTime.UtcNow - envelope.UtcResponseDateTime).TotalMinutes > 60 * 24 * 10)
                {
                    throw new SwpExceptionX("The imported activation file expired (it must be imported within 10 days after activation).");
                }

                NetworkActivationServerRequest sRequest = new NetworkActivationServerRequest(envelope.Request);
                NetworkActivationServerResponse serverResponse = new NetworkActivationServerResponse(envelope.Response);
                // Constructors never return null, so this check cannot be reached; invalid text
                // throws inside the constructors and ends in the generic catch below.
                if (sRequest == null || serverResponse == null)
                {
                    Log.Error("[ImportOfflineActivationFile] - invalid server response");
                    throw new SwpExceptionX(PlantToolsResources.Msg_InvalidActivationFile);
                }

                // Step 5 - Parse server response.
                switch (envelope.ResponseStatusCode)
                {
                    case 200: // This is http ok
                        // Update the available products. This will permit the user to access services from the server web application
                        _licData.SerialNumber = sRequest.RequestCode.SerialNumber;
                        _licData.ActivationCode = serverResponse.ActivationCode.GetAsString();
                        _licData.RequestCode = sRequest.RequestCode.GetAsString();
                        _licData.Status = StatusCode.Activated;

                        _licData.Products.Clear();
                        foreach (ProductData data in serverResponse.LicensedProducts)
                        {
                            _licData.Products.Add(data);
                        }

                        _licData.SaveToFile(_fileName);
                        break;

                    case 210: // "Serial number wrong":
                        throw new SwpException(StatusCode.InvalidSerialNumber, sRequest.RequestCode.SerialNumber);

                    case 213: // "Serial number not found":
                        throw new SwpException(StatusCode.UnknownSerialNumber, sRequest.RequestCode.SerialNumber);

                    case 214: // "Hardware ID not valid":
                        throw new SwpException(StatusCode.InvalidHardwareId, PlantToolsResources.Msg_LicenseActivatedForAnotherHwd);

                    case 215: // "Problem with sent license": This can occur if the crypto is not correct between client and server
                        throw new SwpException(StatusCode.InvalidHardwareId, PlantToolsResources.Msg_LicenseActivatedForAnotherHwd);

                    default:
                        string statusDesc = "Failed to activate: " + envelope.ResponseStatusCode.ToString();
                        throw new SwpExceptionX(statusDesc);
                }
            }
            catch(SwpException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new SwpExceptionX("Failed to import activation file", ex);
            }
        }

        /// <summary>
        /// Generate offline activation file file path (Used when a newly bought license is to be activated)
        /// </summary>
        /// <param name="serialNumber"></param>
        /// <param name="filePath"></param>
        /// <param name="envelopeUniqueId"></param>
        public void GenerateOfflineActivationFile(string serialNumber, string filePath, string envelopeUniqueId)
        {
            if (!LicensePattern.IsValidSerialNumberFormat(serialNumber))
            {
                // A badly formed serial number is reported as UnknownSerialNumber here, while
                // import reports the same problem as InvalidSerialNumber.
                throw new SwpException(StatusCode.UnknownSerialNumber, serialNumber);
            }

            // Refused only when this same serial number was exported from this machine; a
            // different serial number may be activated over a Swapped state.
            if (_licData.Status == StatusCode.Swapped && _licData.SerialNumber == serialNumber)
            {
                throw new SwpException(StatusCode.SerialNumberAlreadyExported, PlantToolsResources.Msg_SNAlreadyExported);
            }

            try
            {
                // Step 3 - Configure the server request and server response.
                RequestCode rq = new RequestCode(serialNumber, "welririaLicenseManager", "0.0.0.0");

                NetworkActivationServerRequest serverRequest = new NetworkActivationServerRequest(rq);

                Envelope envelope = new Envelope
                {
                    Id = envelopeUniqueId,
                    Request = serverRequest.GetAsString(),
                    UtcRequestDateTime = DateTime.UtcNow,
                    RequestHeaders = new SerializableDictionary<string, string>()
                };
                envelope.RequestHeaders.Add("RentalDates", "1");
                envelope.RequestHeaders.Add("RequestVersion", 2.ToString());
                envelope.RequestHeaders.Add("RequestType", serverRequest.RequestType.ToString());

                envelope.ToFile(filePath);
            }
            catch (Exception ex)
            {
                Log.Error("[GenerateOfflineActivationFile] - exception", ex);
                throw new SwpExceptionX("Failed to generate offline activation request file.", ex);
            }
        }

        /// <summary>
        /// Perform activation for the given serial number.
        /// </summary>
        /// <param name="serialNumber"></param>
        public void Activate(string serialNumber)
        {
            if (!LicensePattern.IsValidSerialNumberFormat(serialNumber))
            {
                throw new SwpException(StatusCode.UnknownSerialNumber, serialNumber);
            }

            if (_licData.Status == StatusCode.Swapped && _licData.SerialNumber == serialNumber)
            {
                throw new SwpException(StatusCode.SerialNumberAlreadyExported, PlantToolsResources.Msg_SNAlreadyExported);
            }

            try
            {
                // Step 3 - Configure the server request and server response.
                RequestCode rq = new RequestCode(serialNumber, "welririaLicenseManager", "0.0.0.0");

                NetworkActivationServerRequest serverRequest = new NetworkActivationServerRequest(rq);
                // Step 4 - Contact server
                var headers = new Dictionary<string, string>
                {
                    { "RentalDates", "1"},
                    { "RequestVersion", 2.ToString() }
                };
                var httpWebRequest = HttpRequestHelper.PrepareHttpRequest(_serverUrl, serverRequest, _connSettings, headers);
                using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    Log.Info("[Activate] - activation status code: " + "" + (int)httpWebResponse.StatusCode);
                    // Step 5 - Parse server response.
                    switch ((int)httpWebResponse.StatusCode)
                    {
                        case 200: // This is http ok
                                  // Update the available products. This will permit the user to access services from the server web application
                            string result;
                            using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), System.Text.Encoding.UTF8))
                            {
                                result = streamReader.ReadToEnd();
                            }
                            httpWebResponse.Close();
                            // Get new licenses
                            NetworkActivationServerResponse serverResponse;
                            try
                            {
                                serverResponse = new NetworkActivationServerResponse(result); // This checks the validity of the response
                            }
                            catch (Exception ex)
                            {
                                Log.Error("[Activate] - invalid server response", ex);
                                throw new SwpException(StatusCode.ActivationProblem, PlantToolsResources.Msg_ActivationProblem, ex);
                            }

                            // Replace everything in old license info with the new license info otherwise simply update.
                            _licData.SerialNumber = serverRequest.RequestCode.SerialNumber;
                            _licData.ActivationCode = serverResponse.ActivationCode.GetAsString();
                            _licData.RequestCode = serverRequest.RequestCode.GetAsString();
                            _licData.Status = StatusCode.Activated;

                            _licData.Products.Clear();
                            foreach (ProductData data in serverResponse.LicensedProducts)
                            {
                                _licData.Products.Add(data);
                            }

                            _licData.SaveToFile(_fileName);
                            break;

                        case 210: // "Serial number wrong":
                            throw new SwpException(StatusCode.InvalidSerialNumber, serverRequest.RequestCode.SerialNumber);

                        case 213: // "Serial number not found":
                            throw new SwpException(StatusCode.UnknownSerialNumber, serverRequest.RequestCode.SerialNumber);

                        case 214: // "Hardware ID not valid":
                            throw new SwpException(StatusCode.InvalidHardwareId, PlantToolsResources.Msg_LicenseActivatedForAnotherHwd);

                        case 215: // "Problem with sent license": This can occur if the crypto is not correct between client and server
                            throw new SwpException(StatusCode.InvalidHardwareId, PlantToolsResources.Msg_LicenseActivatedForAnotherHwd);

                        default:
                            string statusDesc = !string.IsNullOrEmpty(httpWebResponse.StatusDescription) ? string.Format("{0}:{1}", httpWebResponse.StatusCode, httpWebResponse.StatusDescription) : httpWebResponse.StatusCode.ToString();
                            throw new SwpExceptionX(statusDesc);
                    }
                }
            }
            catch (WebException wex)
            {
                Log.Warn("[Activation] - web exception", wex);
                if (wex.Status == WebExceptionStatus.ConnectFailure)
                {
                    throw new SwpException(StatusCode.ServerNotAvailable, PlantToolsResources.Msg_ServerNotAvailable, wex);
                }
                else if (wex.Response != null && wex.Response is HttpWebResponse httpRes)
                {
                    if (httpRes.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                    {
                        throw new SwpException(StatusCode.ProxyAuthenticationRequired, PlantToolsResources.Msg_ProxyAuthenticationRequired, wex);
                    }
                }
                throw new SwpException(StatusCode.ActivationProblem, PlantToolsResources.Msg_ActivationProblem, wex);
            }
            catch (SwpException ex)
            {
                Log.Error("[Activate] - swp exception", ex);
                throw;
            }
            catch (Exception ex)
            {
                Log.Error("[Activate] - exception", ex);
                throw new SwpException(StatusCode.ActivationProblem, PlantToolsResources.Msg_ActivationProblem, ex);
            }
        }





        // 
        //  License handling
        //				

        /// <summary>
        /// Perform a license check
        /// </summary>
        /// <param name="saveOnServerIfChanged">Not used.</param>
        /// <returns>True if licence check was success-ful.</returns>
        public bool LicenseCheck(bool saveOnServerIfChanged)
        {
            bool rtn = false;

            if (!IsUpdateLicenseAllowedForStatus(_licData.Status))
            {
                throw new Exception("License update not allowed in current state: " + _licData.Status.ToString());
            }

            try
            {
                RequestCode rq = new RequestCode(_licData.RequestCode);
                NetworkLicenseCheckServerRequest checkRequest = new NetworkLicenseCheckServerRequest(rq);

                // Step 4 - Contact server
                var headers = new Dictionary<string, string>
                {
                    { "RentalDates", "1"},
                    { "ResetBorrowedLicenses", "1"},
                    { "RequestVersion", 2.ToString() }
                };
                var httpWebRequest = HttpRequestHelper.PrepareHttpRequest(_serverUrl, checkRequest, _connSettings, headers);
                using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
                {
                    Log.InfoFormat("[LicenseCheck] - StatusCode: {0}", (int)httpWebResponse.StatusCode); // should be 200
                    // Step 5 - Parse server response.
                    switch ((int)httpWebResponse.StatusCode)
                    {
                        case 200: // This is http ok
                                  // Update the available products. This will permit the user to access services from the server web application
                            string result;
                            using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), System.Text.Encoding.UTF8))
                            {
                                result = streamReader.ReadToEnd();
                            }
                            httpWebResponse.Close();
                            // Get new licenses
                            NetworkLicenseUpdateServerResponse serverResponse;
                            try
                            {
                                serverResponse = new NetworkLicenseUpdateServerResponse(result); // This checks the validity of the response
                            }
                            catch (Exception ex)
                            {
                                Log.Error("[LicenseCheck] - invalid server response", ex);
                                throw new SwpExceptionX(PlantToolsResources.Msg_LicenseUpdateProblem, ex);
                            }

                            // Unlike activation and import, a successful check does not save the
                            // file here; the caller has to call SaveLicenseToFile for the
                            // refreshed products and BorrowedLicensesToReset to survive a restart.
                            _licData.Products.Clear();
                            _licData.Status = StatusCode.Activated;
                            foreach (ProductData data in serverResponse.LicensedProducts)
                            {
                                _licData.Products.Add(data);
                            }

                            // These come from the server's answer to the "ResetBorrowedLicenses"
                            // header sent with this check.
                            _licData.BorrowedLicensesToReset = serverResponse.BorrowedLicensesToReset;
                            rtn = true;
                            break;

                        // Clearing products and setting Disabled changes only the in-memory
                        // license, because nothing is saved before the throw. The state lasts only
                        // as long as this object unless SaveLicenseToFile is called later. Once
                        // Disabled, import and activation are allowed again, but LicenseCheck is
                        // not.
                        case 210: // "Serial number wrong":
                                  // Moved to disabled. The license is corrupt (changed) and would err in some unexpected places. 
                                  // Shutdown instead (and handle this on next start)
                            _licData.Products.Clear();
                            _licData.Status = StatusCode.Disabled;
                            throw new SwpException(StatusCode.InvalidSerialNumber, httpWebResponse, _licData.SerialNumber);

                        case 213: // "Serial number not found":
                                  // Moved to disabled. The license is corrupt (changed) and would err in some unexpected places. 
                                  // Shutdown instead (and handle this on next start)
                            _licData.Products.Clear();
                            _licData.Status = StatusCode.Disabled;
                            throw new SwpException(StatusCode.UnknownSerialNumber, httpWebResponse, _licData.SerialNumber);

                        // 214 and 217 leave the products and status unchanged, unlike 210 and 213.
                        case 214: // "Invalid Hardware Check":
                            throw new SwpExceptionX(PlantToolsResources.Msg_LicenseCheckInvalidHwdId);

                        case 217: // May occur if license is deactivated at server.
                            throw new SwpExceptionX(PlantToolsResources.Msg_NwLicenseNotActivated);

                        default:
                            string statusDesc = !string.IsNullOrEmpty(httpWebResponse.StatusDescription) ? string.Format("{0}:{1}", httpWebResponse.StatusCode, httpWebResponse.StatusDescription) : httpWebResponse.StatusCode.ToString();
                            throw new SwpExceptionX(statusDesc);
                    }
                }
            }
            catch (WebException wex)
            {
                Log.Warn("[LicenseCheck] - web exception", wex);
                if (wex.Status == WebExceptionStatus.ConnectFailure)
                {
                    throw new SwpException(StatusCode.ServerNotAvailable, PlantToolsResources.Msg_ServerNotAvailable, wex);
                }
                else if (wex.Response != null && wex.Response is HttpWebResponse httpRes)
                {
                    if (httpRes.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                    {
                        throw new SwpException(StatusCode.ProxyAuthenticationRequired, httpRes, PlantToolsResources.Msg_ProxyAuthenticationRequired, wex);
                    }
                }
                // Here failures become SwpExceptionX with a license update message, not an
                // SwpException with a status code.
                throw new SwpExceptionX(PlantToolsResources.Msg_LicenseUpdateProblem, wex);
            }
            catch (SwpException ex)
            {
                Log.Error("[LicenseCheck] - swp exception", ex);
                throw;
            }
            catch (Exception ex)
            {
                Log.Error("[LicenseCheck] - exception", ex);
                throw new SwpExceptionX(PlantToolsResources.Msg_LicenseUpdateProblem, ex);
            }

            return rtn;
        }

        /// <summary>
        /// Properly saves this license to file.
        /// </summary>
        public void SaveLicenseToFile()
        {
            _licData.SaveToFile(_fileName);
        }

        #region Status check methods

        /// <summary>
        /// Returns true if import is allowed for specified graceStatus.
        /// </summary>
        public static bool IsImportAllowedForStatus(StatusCode status)
        {
            switch (status)
            {
                case StatusCode.NotActivated:
                    return true;

                case StatusCode.Activated:
                    return false;

                case StatusCode.Swapped:
                    return true;

                case StatusCode.Disabled:
                    return true;
            }
            // Any status not listed here, like all other unlisted values in these checks, is
            // refused.
            return false;
        }

        /// <summary>
        /// Returns true if export is allowed for specified graceStatus.
        /// </summary>
        public static bool IsExportAllowedForStatus(StatusCode status)
        {
            switch (status)
            {
                case StatusCode.NotActivated:
                    return false;

                case StatusCode.Activated:
                    return true;

                case StatusCode.Swapped:
                    return false;

                case StatusCode.Disabled:
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Returns true if update license is allowed for specified graceStatus.
        /// </summary>
        public static bool IsUpdateLicenseAllowedForStatus(StatusCode status)
        {
            switch (status)
            {
                case StatusCode.NotActivated:
                    return false;

                case StatusCode.Activated:
                    return true;

                case StatusCode.Swapped:
                    return false;

                case StatusCode.Disabled:
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Returns true if activate is allowed for specified graceStatus.
        /// </summary>
        public static bool IsActivateAllowedForStatus(StatusCode status)
        {
            switch (status)
            {
                case StatusCode.NotActivated:
                    return true;

                case StatusCode.Activated:
                    return false;

                case StatusCode.Swapped:
                    return true;

                case StatusCode.Disabled:
                    return true;
            }
            return false;
        }
        #endregion
    }
}
