using System;
using System.Text;
using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolLogger;
using log4net;

namespace FenroNor.Swp
{
    /// <summary>
    /// When slave calls server such as :
    /// http://domain.com/softwareupdate?SRTSClient&DE56324#FM-Client#3.0#3.1
    /// This class parses the domain.com/softwareupdate?...  part
    /// Any validation etc. are not performed.
    /// </summary>
    public class DownloadServerRequest : ServerRequest
    {
        #region Logger
        private static ILog Log
        {
            get { return LogHelper.Log(); }
        }
        #endregion
        #region private fields

        private readonly string _serialNumber;
        private readonly string _productName; // product name before a slash
        private readonly Version _currentVersion;
        private readonly Version _updateVersion;
        private readonly bool _requestURL;

        #endregion

        #region public constructors / destructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public DownloadServerRequest(
          string serialNumber,
          string productName,
          Version currentVersion,
          Version updateVersion)
        {
            // serialNumber is not checked. The product name must be non-empty and both versions
            // must be non-null.
            if (string.IsNullOrEmpty(productName))
            {
                throw new ArgumentNullException("productName");
            }
            if (currentVersion == null)
            {
                throw new ArgumentNullException("currentVersion");
            }
            if (updateVersion == null)
            {
                throw new ArgumentNullException("updateVersion");
            }

            _serialNumber = serialNumber;
            _productName = productName;
            _currentVersion = currentVersion;
            _updateVersion = updateVersion;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public DownloadServerRequest(
          string serialNumber,
          string productName,
          Version currentVersion,
          Version updateVersion,
          bool requestURL
        )
          : this(serialNumber, productName,
            (currentVersion), (updateVersion))
        {
            // Only this constructor can set _requestURL. The other constructors leave it false,
            // which gives RequestType.Download.
            _requestURL = requestURL;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public DownloadServerRequest(string str)
        {
            // Expects exactly "<serial>#<product>#<current>#<update>", as written by GetAsString.
            if (string.IsNullOrEmpty(str))
            {
                throw new ArgumentException(PlantToolsResources.Msg_NullOrEmptyParameter, "str");
            }

            // <Product Serial Number>#<Client or FM>#<Software Version>#<Update Version>
            string[] segments = str.Split(new char[] { '#' });

            // The string form does not carry the URL flag, so a parsed request always reports
            // RequestType.Download.
            if (segments.Length != 4)
            {
                throw new ArgumentException(PlantToolsResources.Msg_InvalidArgument, "str");
            }

            _serialNumber = segments[0];

            if (string.IsNullOrEmpty(segments[1]))
                throw new ArgumentException(PlantToolsResources.Msg_InvalidArgument, "str");
            _productName = segments[1];

            // Both versions must parse, for example "3.0" and "3.1". Any parse failure becomes
            // ArgumentException naming "str", and other exception types propagate.
            try
            {
                _currentVersion = new Version(segments[2]);
                _updateVersion = new Version(segments[3]);
            }
            catch (ArgumentException ex)
            {
                throw new ArgumentException(PlantToolsResources.Msg_InvalidArgument, "str", ex);
            }
            catch (FormatException ex)
            {
                throw new ArgumentException(PlantToolsResources.Msg_InvalidArgument, "str", ex);
            }
            catch (OverflowException ex)
            {
                throw new ArgumentException(PlantToolsResources.Msg_InvalidArgument, "str", ex);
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
            get
            {
                return _requestURL ? RequestType.DownloadURL : RequestType.Download;
            }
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
        }

        /// <summary>
        /// Version of update.
        /// </summary>
        /// <value>The update version.</value>
        public Version UpdateVersion
        {
            get { return _updateVersion; }
        }

        /// <summary>
        /// Current version.
        /// </summary>
        /// <value>The current version.</value>
        public Version CurrentVersion
        {
            get { return _currentVersion; }
        }

        /// <summary>
        /// Requests the URL.
        /// </summary>
        /// <value><c>true</c> if [request URL]; otherwise, <c>false</c>.</value>
        public bool RequestUrl
        {
            get { return _requestURL; }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Gets the object as string (to send to the server).
        /// </summary>
        /// <returns></returns>
        public override string GetAsString()
        {
            // Serial "AB12", product "Tool", current 3.0 and update 3.1 give "AB12#Tool#3.0#3.1".
            StringBuilder res = new StringBuilder();

            res.Append(_serialNumber);
            res.Append('#');
            res.Append(_productName);
            res.Append('#');
            res.Append(_currentVersion.ToString());
            res.Append('#');
            res.Append(_updateVersion.ToString());

            return (res.ToString());
        }
        #endregion
    }
}
