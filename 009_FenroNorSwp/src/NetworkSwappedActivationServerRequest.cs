/*
 * Swapped activation request that keeps SwappedActivationServerRequest's constructors and text
 * format and reports RequestType.NetworkSwappedActivation instead.
 */
using FenroNor.PlantToolLogger;
using log4net;

namespace FenroNor.Swp
{
    public class NetworkSwappedActivationServerRequest : SwappedActivationServerRequest
    {
        #region Logger
        private static ILog Log
        {
            get { return LogHelper.Log(); }
        }
        #endregion
        public NetworkSwappedActivationServerRequest(RequestCode requestCode, RequestCode oldRequestCode, ActivationCode oldActivationCode)
            : base(requestCode, oldRequestCode, oldActivationCode)
        {
        }

        public NetworkSwappedActivationServerRequest(string request)
            : base(request)
        {
        }


        /// <summary>
        /// Only the request type changes; the base class handles the request code, the old request
        /// code and the old activation code.
        /// </summary>
        public override RequestType RequestType
        {
            get { return RequestType.NetworkSwappedActivation; }
        }
    }
}
