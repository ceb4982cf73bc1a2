using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace FenroNor.Swp
{
    /// <summary>
    /// Text of the licence server's answers: the fields, each escaped, separated by '#'. Dates are
    /// written in the round-trip format; an empty field is a null value.
    /// </summary>
    internal static class PLSResponseText
    {
        /// <summary>
        /// A field can never contain a raw '#', because Join percent-encodes it, so Split never
        /// breaks inside a field.
        /// </summary>
        private const char Separator = '#';

        internal static string Join(params string[] fields)
        {
            // Null and empty both become an empty field, which Split reads back as null, so an
            // empty string does not round-trip. Example: Join("a#b", null, "") gives "a%23b##".
            return string.Join(Separator.ToString(), fields.Select(f => Uri.EscapeDataString(f ?? string.Empty)));
        }

        /// <summary>
        /// A null or empty response throws ArgumentNullException, and a wrong field count throws
        /// ArgumentException. Example: "x##" with fieldCount 3 gives { "x", null, null }.
        /// </summary>
        internal static string[] Split(string response, int fieldCount)
        {
            if (string.IsNullOrEmpty(response))
            {
                throw new ArgumentNullException("response");
            }
            string[] fields = response.Split(Separator);
            if (fields.Length != fieldCount)
            {
                throw new ArgumentException("Invalid response", "response");
            }
            return fields.Select(f => f.Length == 0 ? null : Uri.UnescapeDataString(f)).ToArray();
        }

        internal static string DateToString(DateTime? date)
        {
            // The "o" format writes the Kind (Utc ends in Z, Local carries its offset), and
            // RoundtripKind in DateFromString restores the same Kind.
            return date.HasValue ? date.Value.ToString("o", CultureInfo.InvariantCulture) : null;
        }

        internal static DateTime? DateFromString(string date)
        {
            if (string.IsNullOrEmpty(date))
            {
                return null;
            }
            // Malformed text throws FormatException rather than returning null.
            return DateTime.Parse(date, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }
    }

    /// <summary>
    /// Answer to GetLicense: the seat id, the master licence and the data of the seat's subset.
    /// </summary>
    public class GetLicensePLSResponse
    {
        /// <summary>
        /// A null clientLicense leaves the dates and version fields null. A null VersionsInterval
        /// leaves only the four version fields null.
        /// </summary>
        public GetLicensePLSResponse(string license, string masterNetworkLicense, ClientLicense clientLicense)
        {
            License = license;
            MasterNetworkLicense = masterNetworkLicense;
            if (clientLicense != null)
            {
                SubscriptionEndDate = clientLicense.SubscriptionEndDate;
                RentalStartDate = clientLicense.RentalStartDate;
                RentalEndDate = clientLicense.RentalEndDate;
                if (clientLicense.VersionsInterval != null)
                {
                    LowestVersion = clientLicense.VersionsInterval.LowestVersion;
                    HighestVersion = clientLicense.VersionsInterval.HighestVersion;
                    LowestVersionDescription = clientLicense.VersionsInterval.LowestVersionDescription;
                    HighestVersionDescription = clientLicense.VersionsInterval.HighestVersionDescription;
                }
            }
        }

        public GetLicensePLSResponse(string response)
        {
            // The nine fields are read in the order GetAsString writes them. Only License is
            // required; every other field may be null.
            string[] fields = PLSResponseText.Split(response, 9);
            License = fields[0];
            MasterNetworkLicense = fields[1];
            SubscriptionEndDate = PLSResponseText.DateFromString(fields[2]);
            RentalStartDate = PLSResponseText.DateFromString(fields[3]);
            RentalEndDate = PLSResponseText.DateFromString(fields[4]);
            LowestVersion = fields[5];
            HighestVersion = fields[6];
            LowestVersionDescription = fields[7];
            HighestVersionDescription = fields[8];
            if (string.IsNullOrEmpty(License))
            {
                throw new ArgumentException("Invalid response: no license", "response");
            }
        }

        public string License { get; private set; }
        public string MasterNetworkLicense { get; private set; }
        public DateTime? SubscriptionEndDate { get; private set; }
        public DateTime? RentalStartDate { get; private set; }
        public DateTime? RentalEndDate { get; private set; }
        public string LowestVersion { get; private set; }
        public string HighestVersion { get; private set; }
        public string LowestVersionDescription { get; private set; }
        public string HighestVersionDescription { get; private set; }

        /// <summary>
        /// This order must stay in step with the string constructor, or clients will read fields
        /// into the wrong properties.
        /// </summary>
        public string GetAsString()
        {
            return PLSResponseText.Join(License, MasterNetworkLicense,
                PLSResponseText.DateToString(SubscriptionEndDate), PLSResponseText.DateToString(RentalStartDate), PLSResponseText.DateToString(RentalEndDate),
                LowestVersion, HighestVersion, LowestVersionDescription, HighestVersionDescription);
        }
    }

    /// <summary>
    /// Answer to ConfirmLicense when the server granted a new seat (status 232); clients read it as
    /// a GetLicensePLSResponse.
    /// </summary>
    public class ConfirmLicensePLSResponse : GetLicensePLSResponse
    {
        /// <summary>
        /// Passing no client licence leaves the dates and version bounds null, which the
        /// GetLicensePLSResponse string constructor accepts because only License is required.
        /// </summary>
        public ConfirmLicensePLSResponse(string license, string masterNetworkLicense)
            : base(license, masterNetworkLicense, null)
        {
        }
    }

    /// <summary>
    /// Answer to BorrowLicense.
    /// </summary>
    public class BorrowLicensePLSResponse
    {
        public BorrowLicensePLSResponse(string borrowedLicense, string masterNetworkLicense, DateTime startDate, DateTime endDate,
            string lowestVersion, string highestVersion, string lowestVersionDescription, string highestVersionDescription)
        {
            BorrowedLicense = borrowedLicense;
            MasterNetworkLicense = masterNetworkLicense;
            StartDate = startDate;
            EndDate = endDate;
            LowestVersion = lowestVersion;
            HighestVersion = highestVersion;
            LowestVersionDescription = lowestVersionDescription;
            HighestVersionDescription = highestVersionDescription;
        }

        public BorrowLicensePLSResponse(string response)
        {
            // The eight fields are read in GetAsString order. Unlike GetLicense, both dates are
            // required here; the version fields may be null.
            string[] fields = PLSResponseText.Split(response, 8);
            BorrowedLicense = fields[0];
            MasterNetworkLicense = fields[1];
            DateTime? startDate = PLSResponseText.DateFromString(fields[2]);
            DateTime? endDate = PLSResponseText.DateFromString(fields[3]);
            if (string.IsNullOrEmpty(BorrowedLicense) || !startDate.HasValue || !endDate.HasValue)
            {
                throw new ArgumentException("Invalid response", "response");
            }
            StartDate = startDate.Value;
            EndDate = endDate.Value;
            LowestVersion = fields[4];
            HighestVersion = fields[5];
            LowestVersionDescription = fields[6];
            HighestVersionDescription = fields[7];
        }

        public string BorrowedLicense { get; private set; }
        public string MasterNetworkLicense { get; private set; }
        public DateTime StartDate { get; private set; }
        public DateTime EndDate { get; private set; }
        public string LowestVersion { get; private set; }
        public string HighestVersion { get; private set; }
        public string LowestVersionDescription { get; private set; }
        public string HighestVersionDescription { get; private set; }

        /// <summary>
        /// StartDate and EndDate are non-nullable, so both date fields are always written and the
        /// string constructor's date check passes on its own output.
        /// </summary>
        public string GetAsString()
        {
            return PLSResponseText.Join(BorrowedLicense, MasterNetworkLicense,
                PLSResponseText.DateToString(StartDate), PLSResponseText.DateToString(EndDate),
                LowestVersion, HighestVersion, LowestVersionDescription, HighestVersionDescription);
        }
    }

    /// <summary>
    /// Answer to GetProductsLicensesStatus: the master licence, its state and the seat usage per
    /// product.
    /// </summary>
    public class GetProductsLicensesStatusPLSResponse
    {
        public GetProductsLicensesStatusPLSResponse(PLSRequestVersion version, string masterNetworkLicense, StatusCode masterNetworkLicenseStatus,
            List<NetworkLicenseProductInfo> productsLicensesInfo)
        {
            Version = version;
            MasterNetworkLicese = masterNetworkLicense;
            MasterNetworkLiceseStatus = masterNetworkLicenseStatus;
            ProductsLicensesInfo = productsLicensesInfo;
        }

        public GetProductsLicensesStatusPLSResponse(string response)
        {
            string[] fields = PLSResponseText.Split(response, 4);
            // An empty version or status field becomes null and makes int.Parse throw. Any number
            // casts to the enum without a range check.
            Version = (PLSRequestVersion)int.Parse(fields[0], CultureInfo.InvariantCulture);
            MasterNetworkLicese = fields[1];
            MasterNetworkLiceseStatus = (StatusCode)int.Parse(fields[2], CultureInfo.InvariantCulture);
            // The list travels as XML text in the fourth field. Join escapes its reserved
            // characters, so they cannot disturb the split. A null list gives an empty field,
            // which reads back as null.
            ProductsLicensesInfo = string.IsNullOrEmpty(fields[3]) ? null : XmlText.Deserialize<List<NetworkLicenseProductInfo>>(fields[3]);
        }

        /// <summary>
        /// The protocol version the answer was written for.
        /// </summary>
        public PLSRequestVersion Version { get; private set; }
        public string MasterNetworkLicese { get; private set; }
        public StatusCode MasterNetworkLiceseStatus { get; private set; }
        public List<NetworkLicenseProductInfo> ProductsLicensesInfo { get; private set; }

        public string GetAsString()
        {
            return PLSResponseText.Join(((int)Version).ToString(CultureInfo.InvariantCulture), MasterNetworkLicese,
                ((int)MasterNetworkLiceseStatus).ToString(CultureInfo.InvariantCulture),
                ProductsLicensesInfo == null ? null : XmlText.Serialize(ProductsLicensesInfo));
        }
    }

    /// <summary>
    /// Answer to GetServiceHostName: the body is the host name.
    /// </summary>
    public class GetServiceHostNamePLSResponse
    {
        public GetServiceHostNamePLSResponse(string hostName)
        {
            HostName = hostName;
        }

        public string HostName { get; private set; }

        public string GetAsString()
        {
            // The host name is sent raw, with no escaping or separators.
            return HostName;
        }
    }

    /// <summary>
    /// Answer to GeLicensesUpdateIsNeeded: whether an online licence check is due, and the
    /// server's protocol version ("True-2").
    /// </summary>
    public class GetProductsLicensesUpdateCheckPLSResponse
    {
        /// <summary>
        /// Only the first '-' splits the text, so the flag must not contain one. Example: "True-2"
        /// gives true and 2, and "True--1" gives true and -1.
        /// </summary>
        private const char Separator = '-';

        public GetProductsLicensesUpdateCheckPLSResponse(bool runLicenseUpdateNow, PLSRequestVersion currentServerVersion)
        {
            RunLicenseUpdateNow = runLicenseUpdateNow;
            CurrentServerVersion = currentServerVersion;
        }

        public GetProductsLicensesUpdateCheckPLSResponse(string response)
        {
            bool value;
            PLSRequestVersion version;
            ParseFlagAndVersion(response, out value, out version);
            RunLicenseUpdateNow = value;
            CurrentServerVersion = version;
        }

        public bool RunLicenseUpdateNow { get; private set; }
        public PLSRequestVersion CurrentServerVersion { get; private set; }

        public string GetAsString()
        {
            // bool.ToString writes "True" or "False", which Convert.ToBoolean reads back
            // regardless of case.
            return RunLicenseUpdateNow.ToString() + Separator + ((int)CurrentServerVersion).ToString(CultureInfo.InvariantCulture);
        }

        internal static void ParseFlagAndVersion(string response, out bool value, out PLSRequestVersion version)
        {
            if (string.IsNullOrEmpty(response))
            {
                throw new ArgumentNullException("response");
            }
            int separatorPos = response.IndexOf(Separator);
            if (separatorPos < 0)
            {
                throw new ArgumentException("Invalid response", "response");
            }
            // Any text other than true or false, including an empty flag, throws FormatException.
            // An empty version part throws as well.
            value = Convert.ToBoolean(response.Substring(0, separatorPos), CultureInfo.InvariantCulture);
            version = (PLSRequestVersion)Convert.ToInt32(response.Substring(separatorPos + 1), CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Answer to UpdateLicensesNow: whether the licences were updated, and the server's protocol
    /// version.
    /// </summary>
    public class UpdateProductsLicensesNowPLSResponse
    {
        public UpdateProductsLicensesNowPLSResponse(bool isUpdated, PLSRequestVersion currentServerVersion)
        {
            IsUpdated = isUpdated;
            CurrentServerVersion = currentServerVersion;
        }

        public UpdateProductsLicensesNowPLSResponse(string response)
        {
            bool value;
            PLSRequestVersion version;
            GetProductsLicensesUpdateCheckPLSResponse.ParseFlagAndVersion(response, out value, out version);
            IsUpdated = value;
            CurrentServerVersion = version;
        }

        public bool IsUpdated { get; private set; }
        public PLSRequestVersion CurrentServerVersion { get; private set; }

        public string GetAsString()
        {
            // Both answers use the same flag-version text, so the string constructor can parse
            // this through ParseFlagAndVersion.
            return new GetProductsLicensesUpdateCheckPLSResponse(IsUpdated, CurrentServerVersion).GetAsString();
        }
    }
}
