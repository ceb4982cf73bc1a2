/*
 * Activation request that reuses all of ActivationServerRequest's building and parsing and differs
 * only by reporting RequestType.NetworkActivation.
 */
using System.Management;
using FenroNor.PlantToolLogger;
using log4net;

namespace FenroNor.Swp
{
    public class NetworkActivationServerRequest : ActivationServerRequest
    {
        #region Logger
        private static ILog Log
        {
            get { return LogHelper.Log(); }
        }
        #endregion
        public NetworkActivationServerRequest(RequestCode requestCode)
            : base(requestCode)
        {
        }

        public NetworkActivationServerRequest(string request)
            : base(request)
        {
        }


        /// <summary>
        /// The type is the only thing that sets this request apart from a plain activation request;
        /// its text form is identical.
        /// </summary>
        public override RequestType RequestType
        {
            get { return RequestType.NetworkActivation; }
        }

    }
}
