namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Outcome of fetching a remote version; members other than Success name the failure kind.
    /// </summary>
    public enum VersionFetchStatus
    {
        Success,          // Successfully fetched a remote version.
        NoConnection,     // No network or connection failed.
        HttpError,        // The server returned an unexpected HTTP status (e.g. 500).
        InvalidContent    // The content could be fetched but was not a valid/expected version string.
    }
}
