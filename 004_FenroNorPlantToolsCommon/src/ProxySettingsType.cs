using System.Runtime.InteropServices;

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Enum that describes proxy options.
    /// </summary>
    [ComVisible(true)]
    [Guid("CA9326E1-627B-458b-B78E-98561D012D00")]
    public enum ProxySettingsType
    {
        /// <summary>None proxy using for connection.</summary>
        None,

        /// <summary>Internet Explorer proxy settings uses for connection.</summary>
        IE,

        /// <summary>Private proxy settings for connection.</summary>
        Custom
    }
}
