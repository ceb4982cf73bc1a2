/*
 * Streams an HTTP download into a file, reports progress through two events, and derives size,
 * speed and time figures for display. StartDownload reads the headers first.
 * DownloadFileFromHttpResponseMessage then opens the body stream, and ProcessContentStream copies
 * it in 8192-byte blocks, raising DownloadProgressChanged every 100 blocks and at end of stream,
 * then DownloadFileCompleted unless the copy was cancelled. The client, response, streams, byte
 * counters and stopwatch live in fields, so CancelDownload can close the streams while the copy
 * runs and CleanUp can release them and reset the counters. The properties read the same counters
 * and stopwatch live.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using FenroNor.PlantToolsCommon;

namespace FenroNor.PlantToolsCommon
{
    public class HttpClientDownloadWithProgress : IDisposable
    {
        /// <summary>
        /// totalFileSize and progressPercentage are null when the server sends no Content-Length,
        /// and moduleVersionInfo is null for instances built from a plain URL and path.
        /// </summary>
        public delegate void ProgressChangedHandler(long? totalFileSize, long totalBytesDownloaded, double? progressPercentage, ModuleVersionInfo moduleVersionInfo);
        public delegate void ProgressCompletedHandler(ModuleVersionInfo moduleVersionInfo);

        public ModuleVersionInfo ModuleVersionInfo => _moduleVersionInfo;

        public event ProgressChangedHandler DownloadProgressChanged;
        public event ProgressCompletedHandler DownloadFileCompleted;

        private readonly string _downloadUrl;
        private readonly string _destinationFilePath;
        private readonly ModuleVersionInfo _moduleVersionInfo;

        private HttpClient _httpClient;
        private long? _totalBytes;
        private long _totalBytesRead;
        private Stopwatch _timer;
        private HttpResponseMessage _response;
        private Stream _contentStream;
        private FileStream _fileStream;

        public HttpClientDownloadWithProgress(string downloadUrl, string destinationFilePath)
        {
            _downloadUrl = downloadUrl;
            _destinationFilePath = destinationFilePath;
        }

        /// <summary>
        /// Downloads into the module's partial destination file; after a cancel, CleanUp deletes
        /// that file and sets the module back to Download mode.
        /// </summary>
        public HttpClientDownloadWithProgress(ModuleVersionInfo moduleVersionInfo)
        {
            _moduleVersionInfo = moduleVersionInfo;
            _downloadUrl = moduleVersionInfo.DownloadUrl;
            _destinationFilePath = moduleVersionInfo.PartialDestinationFile;
        }

        public async Task StartDownload()
        {
            // A new client is created on each call, with a one-day timeout so that large downloads
            // are not cut off by the default 100 seconds; CleanUp disposes it again.
            _httpClient = new HttpClient { Timeout = TimeSpan.FromDays(1) };
            // An existing stopwatch is kept, so a restart without CleanUp continues from the
            // earlier elapsed time; CleanUp and a completed download set it to null.
            if (_timer is null)
            {
                _timer = new Stopwatch();
            }
            _timer?.Start();
            // ResponseHeadersRead returns once the headers arrive, so the body is read as a stream
            // instead of being buffered whole in memory.
            var response = await _httpClient.GetAsync(_downloadUrl, HttpCompletionOption.ResponseHeadersRead);
            using (_response = response)
                await DownloadFileFromHttpResponseMessage(_response);
        }

        /// <summary>
        /// Closing the streams makes a pending read or write in ProcessContentStream fail; CleanUp
        /// then nulls the client, which tells the catch block there to drop that error.
        /// </summary>
        public void CancelDownload()
        {
            _fileStream?.Close();
            _contentStream?.Close();
            CleanUp(true);
        }

        /// <summary>
        /// Resets the object so StartDownload can run again; passing true also deletes the partial
        /// file and resets the module's state.
        /// </summary>
        public void CleanUp(bool isCanceled = false)
        {
            _fileStream?.Dispose();
            _fileStream = null;
            _contentStream?.Dispose();
            _contentStream = null;
            _response?.Dispose();
            _response = null;
            _totalBytes = null;
            _totalBytesRead = 0;
            _httpClient?.CancelPendingRequests();
            _httpClient?.Dispose();
            _httpClient = null;
            _timer?.Stop();
            _timer = null;
            if (isCanceled)
            {
                if (File.Exists(ModuleVersionInfo.PartialDestinationFile))
                {
                    File.Delete(ModuleVersionInfo.PartialDestinationFile);
                }
                ModuleVersionInfo.Reset();
                ModuleVersionInfo.CurrentStatusMode = ModuleVersionInfo.StatusMode.Download;
            }
        }

        private async Task DownloadFileFromHttpResponseMessage(HttpResponseMessage response)
        {
            response.EnsureSuccessStatusCode();
            // Content-Length may be absent, leaving the total null and the percentage unknown.
            _totalBytes = response.Content.Headers.ContentLength;
            using (_contentStream = await response.Content.ReadAsStreamAsync())
                await ProcessContentStream(_totalBytes);
        }

        private async Task ProcessContentStream(long? totalDownloadSize)
        {
            long count = 0;
            var buffer = new byte[8192];
            bool isMoreToRead = true;
            var isCanceled = false;

            try
            {
                // FileMode.Create overwrites a partial file left by an earlier attempt, and
                // FileShare.None keeps other openers out during the copy.
                using (_fileStream = new FileStream(_destinationFilePath, FileMode.Create, FileAccess.Write, FileShare.None, 8192, true))
                {
                    do
                    {
                        var bytesRead = 0;
                        if (_contentStream != null)
                        {
                            bytesRead = await _contentStream.ReadAsync(buffer, 0, buffer.Length);
                            // A zero-byte read marks end of stream: one last progress event
                            // reports the exact total, and continue jumps to the loop test, which
                            // now ends the loop.
                            if (bytesRead == 0)
                            {
                                isMoreToRead = false;
                                TriggerProgressChanged(totalDownloadSize, _totalBytesRead);
                                continue;
                            }
                        }

                        // _fileStream becomes null when CleanUp runs during the copy; the loop
                        // then stops and the completion event is skipped.
                        if (_fileStream != null)
                        {
                            await _fileStream.WriteAsync(buffer, 0, bytesRead);
                            _totalBytesRead += bytesRead;
                            count++;

                            // Limits events to one per 100 blocks, at most 819,200 bytes apart, so
                            // listeners are not flooded.
                            if (count % 100 == 0)
                            { 
                                TriggerProgressChanged(totalDownloadSize, _totalBytesRead);
                            }
                        }
                        else
                        {
                            isMoreToRead = false;
                            isCanceled = true;
                        }
                    } while (isMoreToRead);
                }
                if (!isCanceled)
                {
                    _timer?.Stop();
                    _timer = null;
                    DownloadFileCompleted?.Invoke(ModuleVersionInfo);
                }
            }
            catch (Exception)
            {
                // The error is rethrown only while the client still exists; after a cancel,
                // CleanUp has nulled the client and the failure from the closed streams is
                // dropped.
                _timer?.Stop();
                _timer = null;
                if (_httpClient != null)
                {
                    throw;
                }
            }
        }

        private void TriggerProgressChanged(long? totalDownloadSize,
                                            long totalBytesRead)
        {
            if(DownloadProgressChanged is null)
            { 
                return;
            }
            double? progressPercentage = null;
            if (totalDownloadSize != null)
            {
                // Example: 3,000,000 of 8,000,000 bytes gives 37.5.
                progressPercentage = Math.Round((double)totalBytesRead / totalDownloadSize.Value * 100, 2);
            }

            DownloadProgressChanged(totalDownloadSize, totalBytesRead, progressPercentage, ModuleVersionInfo);
        }

        public void Dispose()
        {
            // Releases only the client; the streams and the response are released by their using
            // blocks or by CleanUp.
            _httpClient?.Dispose();
        }

        [System.Runtime.InteropServices.DllImport("Shlwapi.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern long StrFormatByteSize(long fileSize, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] StringBuilder buffer, int bufferSize);

        #region Properties
        /// <summary>
        /// -1 marks an unknown size.
        /// </summary>
        public long TotalBytesToReceive => _totalBytes ?? -1;

        public string TotalToReceive => StrFormatByteSize(TotalBytesToReceive);

        public long TotalBytesReceived
        {
            get => _totalBytesRead;
            set => _totalBytesRead = value;
        }

        public string TotalReceived => StrFormatByteSize(TotalBytesReceived);

        public TimeSpan ElapsedTimeSpan => _timer?.Elapsed ?? TimeSpan.Zero;

        public double ElapsedTimeInSeconds => ElapsedTimeSpan.TotalSeconds;

        public string ElapsedTime => FormatDurationSeconds((int)ElapsedTimeInSeconds);

        /// <summary>
        /// Scales elapsed time by total over received bytes: 10 s for 2 MB of 8 MB estimates 40 s
        /// overall, so RemainingTimeInSeconds gives 30.
        /// </summary>
        public double EstimatedTimeInSeconds => (ElapsedTimeSpan.TotalSeconds * TotalBytesToReceive) / TotalBytesReceived;

        public string EstimatedTime => FormatDurationSeconds((int)EstimatedTimeInSeconds);

        public double RemainingTimeInSeconds => EstimatedTimeInSeconds - ElapsedTimeSpan.TotalSeconds;

        public string RemainingTime => FormatDurationSeconds((int)RemainingTimeInSeconds);

        /// <summary>
        /// Average speed since the stopwatch started, not the current rate.
        /// </summary>
        public long ReceivedBytesPerSecond => (long)(TotalBytesReceived / ElapsedTimeSpan.TotalSeconds);

        public string ReceivedPerSecond => StrFormatByteSize(ReceivedBytesPerSecond) + "/sec";

        public string StatusInformation => $"{RemainingTime} left - {TotalReceived} of {TotalToReceive} ({ReceivedPerSecond})";

        #endregion

        #region Public Format Duration Function
        // Format the duration using Days, Hours, Minutes, and Seconds.
        //
        public static string FormatDurationSeconds(int seconds)
        {
            // Example: 3725 seconds gives "1 Hours, 2 Minutes, 5 Seconds", and 45 seconds gives
            // "45 Seconds"; hours are the whole total, so 90000 seconds gives "25 Hours, 0
            // Minutes, 0 Seconds".
            var duration = TimeSpan.FromSeconds(seconds);
            var result = string.Empty;
            if (duration.TotalHours >= 1)
            {
                result += $"{(int) duration.TotalHours} Hours, ";
            }
            if (duration.TotalMinutes >= 1)
            {
                result += $@"{duration:%m} Minutes, ";
            }
            result += $@"{duration:%s} Seconds";
            return result;
        }
        #endregion

        #region Public StrFormatByteSize Function
        // http://pinvoke.net/default.aspx/Shlwapi.StrFormatByteSize
        //
        public string StrFormatByteSize(long filesize)
        {
            // The native Shlwapi call writes the formatted size text into this 11-character
            // buffer, and its capacity is passed as the size limit.
            var sb = new StringBuilder(11);
            StrFormatByteSize(filesize, sb, sb.Capacity);
            return sb.ToString();
        }
        #endregion
    }
}
