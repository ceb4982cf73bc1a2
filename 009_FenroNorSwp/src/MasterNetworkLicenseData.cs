using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using FenroNor.PlantToolsCommon;

namespace FenroNor.Swp
{
    /// <summary>
    /// The network master licence: the licence file of the licence server and the body of the
    /// LicenseChangedNotification request, both encrypted with the file keys like the product
    /// licence file. New data is not activated and has no products.
    /// </summary>
    [Serializable]
    [XmlRoot("MasterNetworkLicense")]
    public class MasterNetworkLicenseData
    {
        public MasterNetworkLicenseData()
        {
            Status = StatusCode.NotActivated;
            Products = new List<ProductData>();
        }

        public string SerialNumber { get; set; }

        public string RequestCode { get; set; }

        public string ActivationCode { get; set; }

        public StatusCode Status { get; set; }

        public List<ProductData> Products { get; set; }

        /// <summary>
        /// Licences lent out by the licence server; null when none was ever lent.
        /// </summary>
        public List<BorrowedLicense> BorrowedLicenses { get; set; }

        /// <summary>
        /// Serial numbers of borrowed licences the activation server asked to reset.
        /// </summary>
        public List<string> BorrowedLicensesToReset { get; set; }

        /// <summary>
        /// Returns null when the file cannot be read.
        /// </summary>
        public static MasterNetworkLicenseData LoadFromFile(string fileName)
        {
            try
            {
                return FromString(File.ReadAllText(fileName, Encoding.UTF8));
            }
            catch (Exception)
            {
                return null;
            }
        }

        public bool SaveToFile(string fileName)
        {
            try
            {
                File.WriteAllText(fileName, GetAsString(), Encoding.UTF8);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static MasterNetworkLicenseData FromString(string licenseData)
        {
            return XmlText.Deserialize<MasterNetworkLicenseData>(CryptoHelper.SymDecryptText(licenseData, SwpKeys.FileSymKey, SwpKeys.FileSymIV));
        }

        public string GetAsString()
        {
            return CryptoHelper.SymEncryptText(XmlText.Serialize(this), SwpKeys.FileSymKey, SwpKeys.FileSymIV);
        }
    }
}
