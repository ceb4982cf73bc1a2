/*
 * Wraps a single RequestCode as a network license-update request whose text form is just the
 * request code's own string.
 */
using System;
using log4net;
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources.Resources;

namespace FenroNor.Swp
{
    public class NetworkLicenseCheckServerRequest : ServerRequest
    {
        #region Logger
        private static ILog Log
        {
            get { return LogHelper.Log(); }
        }
        #endregion

        private readonly RequestCode _requestCode;

        public NetworkLicenseCheckServerRequest(RequestCode requestCode)
        {
            if (requestCode == null)
            {
                throw new ArgumentNullException("requestCode", PlantToolsResources.Msg_NullOrEmptyParameter);
            }
            _requestCode = requestCode;
        }

        public NetworkLicenseCheckServerRequest(string request)
        {
            if (string.IsNullOrEmpty(request))
            {
                throw new ArgumentException(PlantToolsResources.Msg_NullOrEmptyParameter, "request");
            }
            // The whole string becomes the request code without splitting on '#', unlike the
            // activation requests. A null or empty string is rejected first.
            _requestCode = new RequestCode(request);
        }

        public RequestCode RequestCode
        {
            get { return _requestCode; }
        }

        public override RequestType RequestType
        {
            get { return RequestType.NetworkLicenseUpdate; }
        }

        /// <summary>
        /// Returns the request code text alone, so the result feeds straight back into the string
        /// constructor.
        /// </summary>
        public override string GetAsString()
        {
            return _requestCode.GetAsString();
        }


    }
}
