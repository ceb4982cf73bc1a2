using System.Runtime.InteropServices;

namespace FenroNor.Swp
{
    /// <summary>
    /// The product licence as COM clients see it: set up, check, activate, move and borrow.
    /// </summary>
    [ComVisible(true)]
    public interface ILicenseManager
    {
        /// <summary>
        /// hklmRegistryKeyPath is optional and defaults to null.
        /// </summary>
        void Init(string serverUrl, string productName, string productVersion, string licenseFile,
            FenroNor.PlantToolsCommon.IConnectionSettings connectionSettings, string hklmRegistryKeyPath = null);

        /// <summary>
        /// COM has no overloading, so COM clients see the second CheckLicense under a suffixed
        /// name.
        /// </summary>
        void CheckLicense(bool runCheckImmediately = false);

        void CheckLicense(bool silent, bool checkNow, bool runCheckImmediately = false);

        bool IsLicenseValid { get; }

        void Activate();

        void ImportLicense(string file);

        void ExportLicense(string file);

        void BorrowLicense();

        void ReturnBorrowedLicense();

        void ReleaseNetworkLicenseIfUsed();

        void ShowLicensingForm();

        bool EnableLogging(string xmlConfigFile);
    }
}
