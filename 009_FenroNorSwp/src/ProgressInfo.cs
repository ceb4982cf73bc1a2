namespace FenroNor.Swp
{
    /// <summary>
    /// Contains download progress info.
    /// </summary>
    public struct ProgressInfo
    {
        /// <summary>
        /// Download size.
        /// </summary>
        public long DownloadedSize { get; set; }

        /// <summary>
        /// Total download size.
        /// </summary>
        public long TotalSize { get; set; }

        /// <summary>
        /// Initializes progress info with total size and downloaded size.
        /// </summary>
        /// <param name="totalSize">Total size.</param>
        /// <param name="downloadedSize">Already downloaded size.</param>
        public ProgressInfo(long totalSize, long downloadedSize) : this()
        {
            // No check that sizes are non-negative or that downloadedSize does not exceed
            // totalSize. The ": this()" zero-initialises the struct before its auto-properties are
            // assigned.
            TotalSize = totalSize;
            DownloadedSize = downloadedSize;
        }
    }
}
