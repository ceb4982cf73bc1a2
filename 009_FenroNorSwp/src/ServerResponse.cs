using System;
using System.Collections.Generic;

namespace FenroNor.Swp
{
    /// <summary>
    /// An answer of the activation and update web server. The body of a 200 answer is a list of
    /// fields, each escaped and separated by '#', in the order each subclass lists; an invalid
    /// body throws.
    /// </summary>
    public class ServerResponse
    {
        protected ServerResponse()
        {
        }

        protected static string[] GetFields(string response, int fieldCount)
        {
            return PLSResponseText.Split(response, fieldCount);
        }

        protected static DateTime? GetDate(string field)
        {
            return PLSResponseText.DateFromString(field);
        }

        protected static List<T> GetList<T>(string field)
        {
            return string.IsNullOrEmpty(field) ? new List<T>() : XmlText.Deserialize<List<T>>(field);
        }
    }

    /// <summary>
    /// Answer to LicenseInfo: expiration date#disabled#rental start#rental end#lowest version#
    /// highest version#lowest version description#highest version description.
    /// </summary>
    public class CheckLicenseInfoServerResponse : ServerResponse
    {
        private const int FieldCount = 8;

        public CheckLicenseInfoServerResponse(string response)
            : this(GetFields(response, FieldCount), 0)
        {
        }

        /// <summary>
        /// Reads the licence info fields starting at the given field.
        /// </summary>
        protected CheckLicenseInfoServerResponse(string[] fields, int first)
        {
            ExpirationDate = GetDate(fields[first]) ?? DateTime.MinValue;
            Disabled = bool.Parse(fields[first + 1] ?? bool.FalseString);
            RentalStartDate = GetDate(fields[first + 2]);
            RentalEndDate = GetDate(fields[first + 3]);
            LowestVersion = fields[first + 4];
            HighestVersion = fields[first + 5];
            LowestVersionDescription = fields[first + 6];
            HighestVersionDescription = fields[first + 7];
        }

        public DateTime ExpirationDate { get; private set; }
        public bool Disabled { get; private set; }
        public DateTime? RentalStartDate { get; private set; }
        public DateTime? RentalEndDate { get; private set; }
        public string LowestVersion { get; private set; }
        public string HighestVersion { get; private set; }
        public string LowestVersionDescription { get; private set; }
        public string HighestVersionDescription { get; private set; }
    }

    /// <summary>
    /// Answer to Activation: activation code#the licence info fields of CheckLicenseInfoServerResponse.
    /// </summary>
    public class ActivationServerResponse : CheckLicenseInfoServerResponse
    {
        public ActivationServerResponse(string response)
            : this(GetFields(response, 9))
        {
        }

        private ActivationServerResponse(string[] fields)
            : base(fields, 1)
        {
            ActivationCode = new ActivationCode(fields[0]);
        }

        public ActivationCode ActivationCode { get; private set; }
    }

    /// <summary>
    /// Answer to SwappedActivation, in the form of ActivationServerResponse.
    /// </summary>
    public class SwappedActivationServerResponse : ActivationServerResponse
    {
        public SwappedActivationServerResponse(string response)
            : base(response)
        {
        }
    }

    /// <summary>
    /// Body of a 218 answer (out of the rental period): rental start#rental end.
    /// </summary>
    public class RentalDatesServerResponse : ServerResponse
    {
        public RentalDatesServerResponse(string response)
        {
            string[] fields = GetFields(response, 2);
            RentalStartDate = GetDate(fields[0]);
            RentalEndDate = GetDate(fields[1]);
        }

        public DateTime? RentalStartDate { get; private set; }
        public DateTime? RentalEndDate { get; private set; }
    }

    /// <summary>
    /// Answer to CheckUpdate: new version available#new version#description.
    /// </summary>
    public class CheckUpdateServerResponse : ServerResponse
    {
        public CheckUpdateServerResponse(string response)
        {
            string[] fields = GetFields(response, 3);
            IsNewVersionAvailable = bool.Parse(fields[0] ?? bool.FalseString);
            if (!string.IsNullOrEmpty(fields[1]))
            {
                NewVersion = new Version(fields[1]);
            }
            if (IsNewVersionAvailable && NewVersion == null)
            {
                throw new ArgumentException("Invalid response: no version", "response");
            }
            Description = fields[2];
        }

        public bool IsNewVersionAvailable { get; private set; }
        public Version NewVersion { get; private set; }
        public string Description { get; private set; }
    }

    /// <summary>
    /// Result of a download: the local file the update was written to.
    /// </summary>
    public class DownloadServerResponse : ServerResponse
    {
        public DownloadServerResponse(string localFileName)
        {
            LocalFileName = localFileName;
        }

        public string LocalFileName { get; private set; }
    }

    /// <summary>
    /// Answer to NetworkActivation: activation code#licensed products (XML).
    /// </summary>
    public class NetworkActivationServerResponse : ServerResponse
    {
        public NetworkActivationServerResponse(string response)
        {
            string[] fields = GetFields(response, 2);
            ActivationCode = new ActivationCode(fields[0]);
            LicensedProducts = GetList<ProductData>(fields[1]);
        }

        public ActivationCode ActivationCode { get; private set; }
        public IEnumerable<ProductData> LicensedProducts { get; private set; }
    }

    /// <summary>
    /// Answer to NetworkSwappedActivation, in the form of NetworkActivationServerResponse.
    /// </summary>
    public class SwappedNetworkActivationServerResponse : NetworkActivationServerResponse
    {
        public SwappedNetworkActivationServerResponse(string response)
            : base(response)
        {
        }
    }

    /// <summary>
    /// Answer to NetworkLicenseUpdate: licensed products (XML)#serial numbers of the borrowed
    /// licences to reset (XML).
    /// </summary>
    public class NetworkLicenseUpdateServerResponse : ServerResponse
    {
        public NetworkLicenseUpdateServerResponse(string response)
        {
            string[] fields = GetFields(response, 2);
            LicensedProducts = GetList<ProductData>(fields[0]);
            BorrowedLicensesToReset = GetList<string>(fields[1]);
        }

        public IEnumerable<ProductData> LicensedProducts { get; private set; }
        public List<string> BorrowedLicensesToReset { get; private set; }
    }
}
