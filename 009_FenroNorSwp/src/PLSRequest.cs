/*
 * Request payloads for the license server. Each concrete type names its kind through RequestType
 * and turns its data into body text with GetAsString; many also have a constructor that parses
 * that text back, so the same types can be built from either side of a round trip.
 * Product-and-license requests join their fields with '-' and split at the first '-'. Borrow
 * requests join with '#' and split on every '#'. Several constructors reject null or empty
 * required values, and the borrow parsers also reject too few or empty fields with
 * ArgumentException.
 */
using System.Text;

namespace FenroNor.Swp
{
    public abstract class PLSRequest
    {
        /// <summary>
        /// Identifies the request kind separately from the body, so different kinds can share the
        /// same body text, such as the empty one.
        /// </summary>
        public abstract PLSRequestType RequestType { get; }

        /// <summary>
        /// Body text sent to the server; it may be empty, and for
        /// UpdateProductsLicensesNowPLSRequest it is null.
        /// </summary>
        public abstract string GetAsString();
    }

    public class GetLicensePLSRequest : PLSRequest
    {
        public GetLicensePLSRequest(string productName)
        {
            if (string.IsNullOrEmpty(productName))
            {
                throw new System.ArgumentNullException(productName);
            }
            ProductName = productName;
        }

        public override PLSRequestType RequestType
        {
            get { return PLSRequestType.GetLicense; }
        }

        public string ProductName
        {
            get; private set;
        }

        /// <summary>
        /// The body is the product name alone.
        /// </summary>
        public override string GetAsString()
        {
            return ProductName;
        }
    }

    public class ReleaseLicensePLSRequest : PLSRequest
    {
        /// <summary>
        /// Joins product and license. Parsing splits at the first '-', so a '-' inside the license
        /// survives a round trip but one inside the product name does not.
        /// </summary>
        const char Separator = '-';

        public ReleaseLicensePLSRequest(string productName, string license)
        {
            if (string.IsNullOrEmpty(productName))
            {
                throw new System.ArgumentNullException(productName);
            }
            if (string.IsNullOrEmpty(license))
            {
                throw new System.ArgumentNullException(license);
            }
            ProductName = productName;
            License = license;
        }

        public ReleaseLicensePLSRequest(string request)
        {
            if (string.IsNullOrEmpty(request))
            {
                throw new System.ArgumentNullException("request");
            }
            // Example: 'Tool-AB-12' gives ProductName 'Tool' and License 'AB-12'. Text without '-'
            // gives -1 here, and Substring then throws ArgumentOutOfRangeException; a '-' as the
            // first character gives an empty ProductName without error.
            int separatorPos = request.IndexOf(Separator);

            ProductName = request.Substring(0, separatorPos);
            License = request.Substring(separatorPos + 1, request.Length - separatorPos - 1);
        }

        public override PLSRequestType RequestType
        {
            get { return PLSRequestType.ReleaseLicense; }
        }

        public string ProductName
        {
            get;
            private set;
        }

        public string License
        {
            get;
            private set;
        }
        
        public override string GetAsString()
        {
            StringBuilder request = new StringBuilder();
            request.Append(ProductName);
            request.Append(Separator);
            request.Append(License);

            return request.ToString();
        }
    }

    /// <summary>
    /// Same body format and parsing as the release request; NetworkLicenseAcquirer sends it on each
    /// ping with its product name and license key.
    /// </summary>
    public class ConfirmLicensePLSRequest : PLSRequest 
    {
        const char Separator = '-';

        public ConfirmLicensePLSRequest(string productName, string license)
        {
            if (string.IsNullOrEmpty(productName))
            {
                throw new System.ArgumentNullException(productName);
            }
            if (string.IsNullOrEmpty(license))
            {
                throw new System.ArgumentNullException(license);
            }
            ProductName = productName;
            License = license;
        }

        public ConfirmLicensePLSRequest(string request)
        {
            if (string.IsNullOrEmpty(request))
            {
                throw new System.ArgumentNullException("request");
            }
            // Same split rule, first '-' only; text without '-' makes Substring throw
            // ArgumentOutOfRangeException.
            int separatorPos = request.IndexOf(Separator);

            ProductName = request.Substring(0, separatorPos);
            License = request.Substring(separatorPos + 1, request.Length - separatorPos - 1);
        }

        public override PLSRequestType RequestType
        {
            get { return PLSRequestType.ConfirmLicense; }
        }

        public string ProductName
        {
            get;
            private set;
        }

        public string License
        {
            get;
            private set;
        }
        
        public override string GetAsString()
        {
            StringBuilder request = new StringBuilder();
            request.Append(ProductName);
            request.Append(Separator);
            request.Append(License);

            return request.ToString();
        }
    }

    public class LicenseChangedNotificationPLSRequest : PLSRequest
    {
        /// <summary>
        /// The body format belongs to MasterNetworkLicenseData: GetAsString and FromString hand the
        /// work to it unchanged.
        /// </summary>
        public LicenseChangedNotificationPLSRequest(MasterNetworkLicenseData licenseData)
        {
            LicenseData = licenseData;
        }

        public LicenseChangedNotificationPLSRequest(string licenseData)
        {
            LicenseData = MasterNetworkLicenseData.FromString(licenseData);
        }

        public override PLSRequestType RequestType
        {
            get { return PLSRequestType.LicenseChangedNotification; }
        }

        /// <summary>
        /// Has a public setter, and the field constructor accepts null; GetAsString needs a
        /// non-null value here.
        /// </summary>
        public MasterNetworkLicenseData LicenseData { get; set; }

        public override string GetAsString()
        {
            return LicenseData.GetAsString();
        }
    }

    /// <summary>
    /// Carries no data: the request type alone tells the server what is asked, and the body is
    /// empty.
    /// </summary>
    public class GetServiceHostNamePLSRequest : PLSRequest
    {
        public override PLSRequestType RequestType
        {
            get { return PLSRequestType.GetServiceHostName; }
        }

        public override string GetAsString()
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// Like the host-name request: empty body, with the meaning carried by the type.
    /// </summary>
    public class GetProductsLicensesStatusPLSRequest : PLSRequest
    {
        public override PLSRequestType RequestType
        {
            get { return PLSRequestType.GetProductsLicensesStatus; }
        }

        public override string GetAsString()
        {
            return string.Empty;
        }
    }

    public class GetProductsLicensesUpdateCheckPLSRequest : PLSRequest
    {
        /// <summary>
        /// The body is 'flag-version', with the flag written by bool.ToString and the version as
        /// its integer value; true with a value of 3 gives 'True-3'.
        /// </summary>
        const char Separator = '-';

        public GetProductsLicensesUpdateCheckPLSRequest(bool runLicenseUpdateNow, PLSRequestVersion currentServerVersion)
        {
            RunLicenseUpdateNow = runLicenseUpdateNow;
            CurrentServerVersion = currentServerVersion;
        }

        public GetProductsLicensesUpdateCheckPLSRequest(string request)
        {
            if (string.IsNullOrEmpty(request))
            {
                throw new System.ArgumentNullException("request");
            }
            // Example: '-2' has separatorPos 0, so the flag text is empty and reads as false, and
            // the version becomes 2. The version is cast without a range check, so any integer is
            // accepted; flag text other than true or false, in any case, makes Convert.ToBoolean
            // throw FormatException.
            int separatorPos = request.IndexOf(Separator);
            string strRunLicenseUpdateNow = request.Substring(0, separatorPos);
            RunLicenseUpdateNow = !string.IsNullOrWhiteSpace(strRunLicenseUpdateNow) ? System.Convert.ToBoolean(strRunLicenseUpdateNow) : false;
            string strCurrentServerVersion = request.Substring(separatorPos + 1, request.Length - separatorPos - 1);
            CurrentServerVersion = (PLSRequestVersion)System.Convert.ToInt32(strCurrentServerVersion);
        }

        public override PLSRequestType RequestType
        {
            get { return PLSRequestType.GeLicensesUpdateIsNeeded; }
        }

        public bool RunLicenseUpdateNow
        {
            get;
            private set;
        }

        public PLSRequestVersion CurrentServerVersion
        {
            get;
            private set;
        }

        public override string GetAsString()
        {
            StringBuilder request = new StringBuilder();
            request.Append(RunLicenseUpdateNow);
            request.Append(Separator);
            request.Append((int)CurrentServerVersion);

            return request.ToString();
        }
    }

    public class UpdateProductsLicensesNowPLSRequest : PLSRequest
    {
        const char Separator = '-';

        public UpdateProductsLicensesNowPLSRequest()
        {
        }

        /// <summary>
        /// Ignores its argument, because this request carries no data.
        /// </summary>
        public UpdateProductsLicensesNowPLSRequest(string request)
        {
        }

        public override PLSRequestType RequestType
        {
            get { return PLSRequestType.UpdateLicensesNow; }
        }

        public override string GetAsString()
        {
            // Returns null, unlike the other data-less requests, which return string.Empty.
            return null;
        }
    }

    public class BorrowLicensePLSRequest : PLSRequest
    {
        /// <summary>
        /// Field order is product#user#machine, unlike BorrowedLicensePLSRequest, which puts the
        /// machine before the user.
        /// </summary>
        const char Separator = '#';

        public BorrowLicensePLSRequest(string productName, string userName, string machineName)
        {
            if (string.IsNullOrEmpty(productName))
            {
                throw new System.ArgumentNullException(productName);
            }
            if (string.IsNullOrEmpty(userName))
            {
                throw new System.ArgumentNullException(userName);
            }
            if (string.IsNullOrEmpty(machineName))
            {
                throw new System.ArgumentNullException(machineName);
            }
            ProductName = productName;
            UserName = userName;
            MachineName = machineName;
        }

        public BorrowLicensePLSRequest(string requestAsString)
        {
            if (string.IsNullOrEmpty(requestAsString))
            {
                throw new System.ArgumentNullException("requestAsString");
            }
            // Example: 'App#user#host' fills all three fields. 'App#user#host#x' also parses and
            // drops 'x', and 'App##host' throws for the empty user name.
            var requestParts = requestAsString.Split(Separator);
            if (requestParts.Length < 3)
            {
                throw new System.ArgumentException("Invalid request", requestAsString);
            }
            if (string.IsNullOrEmpty(requestParts[0]))
            {
                throw new System.ArgumentException("Invalid product name in request string", requestAsString);
            }
            ProductName = requestParts[0];
            if (string.IsNullOrEmpty(requestParts[1]))
            {
                throw new System.ArgumentException("Invalid user name in request string", requestAsString);
            }
            UserName = requestParts[1];
            if (string.IsNullOrEmpty(requestParts[2]))
            {
                throw new System.ArgumentException("Invalid machine name in request string", requestAsString);
            }
            MachineName = requestParts[2];
        }

        public override PLSRequestType RequestType
        {
            get { return PLSRequestType.BorrowLicense; }
        }

        public string ProductName
        {
            get; private set;
        }

        public string UserName
        {
            get;
            private set;
        }
        
        public string MachineName
        {
            get;
            private set;
        }

        public override string GetAsString()
        {
            StringBuilder request = new StringBuilder();
            request.Append(ProductName);
            request.Append(Separator);
            request.Append(UserName);
            request.Append(Separator);
            request.Append(MachineName);

            return request.ToString();
        }
    }

    /// <summary>
    /// Common form of the requests about a borrowed licence: product#license#machine#user.
    /// </summary>
    public abstract class BorrowedLicensePLSRequest : PLSRequest
    {
        /// <summary>
        /// All four fields go into the text, but the field constructor requires only product and
        /// serial.
        /// </summary>
        const char Separator = '#';

        protected BorrowedLicensePLSRequest(string productName, string licenseSN, string machineName, string userName)
        {
            if (string.IsNullOrEmpty(productName))
            {
                throw new System.ArgumentNullException(productName);
            }
            if (string.IsNullOrEmpty(licenseSN))
            {
                throw new System.ArgumentNullException(licenseSN);
            }
            ProductName = productName;
            LicenseSN = licenseSN;
            // MachineName and UserName may be null here, and GetAsString then appends nothing for
            // them. ('App','SN1',null,null) becomes 'App#SN1##' and parses back with both set to
            // empty strings.
            MachineName = machineName;
            UserName = userName;
        }

        protected BorrowedLicensePLSRequest(string requestAsString)
        {
            if (string.IsNullOrEmpty(requestAsString))
            {
                throw new System.ArgumentNullException("requestAsString");
            }
            var requestParts = requestAsString.Split(Separator);
            // Only the first two parts must be non-empty; any parts beyond the fourth are ignored.
            if (requestParts.Length < 4 || string.IsNullOrEmpty(requestParts[0]) || string.IsNullOrEmpty(requestParts[1]))
            {
                throw new System.ArgumentException("Invalid request", requestAsString);
            }
            ProductName = requestParts[0];
            LicenseSN = requestParts[1];
            MachineName = requestParts[2];
            UserName = requestParts[3];
        }

        public string ProductName
        {
            get; private set;
        }

        public string LicenseSN
        {
            get; private set;
        }

        public string MachineName
        {
            get; private set;
        }

        public string UserName
        {
            get; private set;
        }

        public override string GetAsString()
        {
            StringBuilder request = new StringBuilder();
            request.Append(ProductName);
            request.Append(Separator);
            request.Append(LicenseSN);
            request.Append(Separator);
            request.Append(MachineName);
            request.Append(Separator);
            request.Append(UserName);

            return request.ToString();
        }
    }

    /// <summary>
    /// Differs from the confirm variant only in RequestType; the body and parsing come from the
    /// base class.
    /// </summary>
    public class ReturnBorrowedLicensePLSRequest : BorrowedLicensePLSRequest
    {
        public ReturnBorrowedLicensePLSRequest(string productName, string licenseSN, string machineName, string userName)
            : base(productName, licenseSN, machineName, userName)
        {
        }

        public ReturnBorrowedLicensePLSRequest(string requestAsString)
            : base(requestAsString)
        {
        }

        public override PLSRequestType RequestType
        {
            get { return PLSRequestType.ReturnBorrowedLicense; }
        }
    }

    public class ConfirmBorrowedLicensePLSRequest : BorrowedLicensePLSRequest
    {
        public ConfirmBorrowedLicensePLSRequest(string productName, string licenseSN, string machineName, string userName)
            : base(productName, licenseSN, machineName, userName)
        {
        }

        public ConfirmBorrowedLicensePLSRequest(string requestAsString)
            : base(requestAsString)
        {
        }

        public override PLSRequestType RequestType
        {
            get { return PLSRequestType.ConfirmBorrowedLicense; }
        }
    }

}
