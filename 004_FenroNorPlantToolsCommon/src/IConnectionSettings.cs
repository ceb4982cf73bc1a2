using System.Runtime.InteropServices;

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Interface that describes the advanced connection settings.
    /// </summary>
    [Guid("FCD5D807-3DA7-4452-9E67-49BDAF657EA9")]
    [ComVisible(true)]
    public interface IConnectionSettings
    {
        /// <summary>
        /// Custom Proxy user name
        /// </summary>
        string UserName { get; set; }

        /// <summary>
        /// Custom Proxy password
        /// </summary>
        string Password { get; set; }

        /// <summary>
        /// Encrypted password.
        /// </summary>
        string EncryptedPassword { get; set; }

        /// <summary>
        /// True to specify login and password, else false.
        /// </summary>
        bool UseSpecificCredentials { get; set; }

        /// <summary>
        /// The name of the server.
        /// </summary>
        string ProxyServerName { get; set; }

        /// <summary>
        /// The port used for the connection.
        /// </summary>
        int ProxyServerPort { get; set; }

        /// <summary>
        /// Proxy type (IE or custom).
        /// </summary>
        ProxySettingsType ProxySettingsType { get; set; }

        /// <summary>
        /// Validate the connection settings.
        /// </summary>
        void Validate();

        /// <summary>
        /// Clone connection settings.
        /// </summary>
        /// <returns>Connection settings.</returns>
        ConnectionSettings Clone();
    }
}
