using System;
using System.Text;
using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolLogger;
using log4net;

namespace FenroNor.Swp
{
    /// <summary>
    /// This class serves parsing from a domain.com/softwareupdate?LicenseInfo&DE56324#SmartRemote
    /// </summary>
    public class CheckLicenseInfoServerRequest : ServerRequest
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

        #endregion

        #region public constructors/destructors
        /// <summary>
        /// Only productName is checked. A null serialNumber appends nothing, so the wire form
        /// becomes "#&lt;product&gt;".
        /// </summary>
        public CheckLicenseInfoServerRequest(
          string serialNumber,
          string productName
        )
        {
            if (string.IsNullOrEmpty(productName))
            {
                throw new ArgumentNullException("productName");
            }

            _serialNumber = serialNumber;
            _productName = productName;
        }

        /// <summary>
        /// creates a message from a GET request on the server. for example,
        /// http://domain.com/softwareupdate?LicenseInfo&DE56324#SmartRemote
        /// </summary>
        public CheckLicenseInfoServerRequest(string request)
        {
            // Expects exactly "<serial>#<product>", as written by GetAsString.
            if (string.IsNullOrEmpty(request))
            {
                throw new ArgumentException(PlantToolsResources.Msg_NullOrEmptyParameter, "request");
            }

            // set values from the strings
            // <Product Serial Number>#<Product Name>
            string[] strarray = request.Split(new char[] { '#' });

            // A '#' inside either value produces more than two fields and is rejected.
            if (strarray.Length != 2)
            {
                throw new ArgumentException(PlantToolsResources.Msg_InvalidArgument, "request");
            }

            // The serial number may be empty. Only the product name must be non-empty.
            _serialNumber = strarray[0];

            if (string.IsNullOrEmpty(strarray[1]))
                throw new ArgumentException(PlantToolsResources.Msg_InvalidArgument, "request");
            _productName = strarray[1];
        }

        #endregion

        #region public properties
        /// <summary>
        /// Type of request, main way to discriminate.
        /// </summary>
        /// <value>The type of the request.</value>
        public override RequestType RequestType
        {
            get { return RequestType.LicenseInfo; }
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

        #endregion

        #region methods
        /// <summary>
        /// Gets the object as string (to send to the server).
        /// </summary>
        /// <returns></returns>
        public override string GetAsString()
        {
            // Inverse of the parsing constructor. Serial "AB12" and product "Tool" give
            // "AB12#Tool".
            StringBuilder res = new StringBuilder();

            res.Append(_serialNumber);
            res.Append('#');
            res.Append(_productName);

            return (res.ToString());
        }
        #endregion
    }
}
