namespace FenroNor.Swp
{
    /// <summary>
    /// Requests to the activation and update web server; the name is sent in the RequestType header.
    /// </summary>
    public enum RequestType
    {
        Activation,
        SwappedActivation,
        NetworkActivation,
        NetworkSwappedActivation,
        NetworkLicenseUpdate,
        LicenseInfo,
        CheckUpdate,
        Download,
        DownloadURL
    }
}
