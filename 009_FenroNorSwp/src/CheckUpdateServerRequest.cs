using System;
using System.Text;
using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolLogger;
using log4net;

namespace FenroNor.Swp
{
    /// <summary>
    /// This class serves parsing from a domain.com/softwareupdate?SRTSClient&DE56324#FM-Client#3.0
    /// </summary>
    public class CheckUpdateServerRequest : ServerRequest
    {
        #region Logger
        private static ILog Log
        {
            get { return LogHelper.Log(); }
        }
        #endregion
        #region private fields

        private readonly string _serialNumber;
        private string _productName; // product name before a slash
        private readonly Version _currentVersion;

        #endregion

        #region public constructors/destructors
        /// <summary>
        /// Only productName and currentVersion are checked. serialNumber may be null or empty.
        /// </summary>
        public CheckUpdateServerRequest(
          string serialNumber,
          string productName,
          Version currentVersion
        )
        {
            if (string.IsNullOrEmpty(productName))
            {
                throw new ArgumentNullException("productName");
            }
            if (currentVersion == null)
            {
                throw new ArgumentNullException("currentVersion");
            }

            _serialNumber = serialNumber;
            _productName = productName;
            _currentVersion = currentVersion;
        }


        /// <summary>
        /// creates a message from a GET request on the server. for example,
        /// http://domain.com/softwareupdate?SRTSClient&DE56324#FM-Client#3.0
        /// </summary>
        public CheckUpdateServerRequest(string request)
        {
            // Expects exactly "<serial>#<product>#<version>", as written by GetAsString.
            if (string.IsNullOrEmpty(request))
            {
                throw new ArgumentException(PlantToolsResources.Msg_NullOrEmptyParameter, "request");
            }

            // set values from the strings
            // <Product Serial Number>#<Client or FM>#<Software Version>
            string[] strarray = request.Split(new char[] { '#' });

            // A '#' inside any value changes the field count and is rejected.
            if (strarray.Length != 3)
            {
                throw new ArgumentException(PlantToolsResources.Msg_InvalidArgument, "request");
            }

            _serialNumber = strarray[0];

            if (string.IsNullOrEmpty(strarray[1]))
                throw new ArgumentException(PlantToolsResources.Msg_InvalidArgument, "request");
            _productName = strarray[1];

            // Version needs two to four numeric parts. "3.0" parses, "3" throws ArgumentException,
            // "3.a" throws FormatException and a part above int.MaxValue throws OverflowException.
            try
            {
                _currentVersion = new Version(strarray[2]);
            }
            catch (Exception ex)
            {
                // These three parse failures become ArgumentException naming "request". Any other
                // exception propagates unchanged.
                if (ex is ArgumentException || ex is FormatException || ex is OverflowException)
                {
                    throw new ArgumentException(PlantToolsResources.Msg_InvalidArgument, "request", ex);
                }
                else
                {
                    throw;
                }
            }
        }

        #endregion

        #region public properties
        /// <summary>
        /// Type of request, main way to discriminate.
        /// </summary>
        /// <value>The type of the request.</value>
        public override RequestType RequestType
        {
            get { return RequestType.CheckUpdate; }
        }

        /// <summary>
        /// Serial number.
        /// </summary>
        /// <value>The serial number.</value>
        public string SerialNumber
        {
            get { return _serialNumber; }
        }

        /// <summary>
        /// Product name.
        /// </summary>
        /// <value>The name of the product.</value>
        public string ProductName
        {
            get { return _productName; }
            // Unlike the constructors, the setter accepts any value. GetAsString writes whatever
            // value is current at call time.
            set { _productName = value; }
        }

        /// <summary>
        /// Current version.
        /// </summary>
        /// <value>The current version.</value>
        public Version CurrentVersion
        {
            get { return _currentVersion; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Gets the object as string (to send to the server).
        /// </summary>
        /// <returns></returns>
        public override string GetAsString()
        {
            StringBuilder res = new StringBuilder();

            res.Append(_serialNumber);
            res.Append('#');
            res.Append(_productName);
            res.Append('#');
            res.Append(_currentVersion.ToString());

            return (res.ToString());
        }
        #endregion
    }
}
