/*
 * Downloads a software update over HTTP into a local file named after the product, reporting
 * progress and completion through an AsyncOperation. SendRequest follows one of two paths. A
 * Download request streams the file straight from the first response; any other request type first
 * reads a download URL from the response body and then fetches that URL.
 * HandleBinaryStreamHttpResponse does the streaming and posts ProgressInfo values, which
 * OnOperationProgress turns into OperationProgressEvent. On any failure the partial file is
 * deleted, and the finally block detaches _asyncOp before posting completion or cancellation.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using FenroNor.PlantToolsCommon;
using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolLogger;
using log4net;

namespace FenroNor.Swp
{
    /// <summary>
    /// An asynchronous operation to download a SW update from an update server.
    /// </summary>
    internal class DownloadOperation : Operation
    {
        #region Logger
        private static ILog Log {
            get { return LogHelper.Log(); }
        }
        #endregion
        /// <summary>
        /// Cached callback passed to AsyncOperation.Post for progress updates; the constructor
        /// binds it to OnOperationProgress.
        /// </summary>
        protected SendOrPostCallback _onOperationProgressDelegate;
        private readonly string _productName; // for naming the SW update file downloaded

        internal DownloadOperation(
          string serverURL,
          ConnectionSettings connSettings,
          string productName
        )
          : base(serverURL, connSettings)
        {
           
            _productName = productName;
            _onOperationProgressDelegate = OnOperationProgress;
        }

        /// <summary>
        /// Raised by OnOperationProgress, which runs through AsyncOperation.Post, so handlers
        /// execute on the operation's synchronization context rather than directly on the thread
        /// reading the stream.
        /// </summary>
        internal event EventHandler<ProgressEventArgs> OperationProgressEvent;

        protected override ServerResponse SendRequest(ServerRequest serverRequest)
        {
            bool sucessCompleted = false;
            string localFileName = null;

            try
            {
                // Cancellation is checked and _httpRequest is assigned under the shared lock, so
                // holders of _httpRequestLocker see the two consistent with each other.
                lock (_httpRequestLocker)
                {
                    if (this.Canceled)
                    {
                        throw new SwpExceptionX(PlantToolsResources.DownloadCanceled);
                    }

                    _httpRequest = HttpRequestHelper.PrepareHttpRequest(_serverURL, serverRequest, _connSettings);
                }

                // The target file name is fixed before any response arrives, so the finally block
                // can delete the file whatever fails later.
                localFileName = UpdateManager.GetDownloadFileName(_productName);

                HttpWebResponse httpResponse;

                // if this is a direct download, just get the file.
                if (serverRequest.RequestType == RequestType.Download)
                {
                    httpResponse = null;
                    try
                    {
                        httpResponse = (HttpWebResponse)_httpRequest.GetResponse();
                        Log.Info("[DownloadOperation] - response status code: " + ((int)httpResponse.StatusCode).ToString());
                        // 210, 211 and 213 are 2xx codes, so GetResponse returns them normally and
                        // they are mapped here to serial-number and version errors.
                        switch ((int)httpResponse.StatusCode)
                        {
                            case 200:
                                HandleBinaryStreamHttpResponse(httpResponse, localFileName,
                                  _asyncOp, _onOperationProgressDelegate);
                                // Set only after HandleBinaryStreamHttpResponse returns, which
                                // happens only when the byte count matched. The finally block
                                // therefore keeps the file only for complete downloads.
                                sucessCompleted = true;
                                return (new DownloadServerResponse(localFileName));
                            case 210:
                                throw new SwpException(StatusCode.InvalidSerialNumber
                                  , httpResponse, String.Empty);
                            case 213:
                                throw new SwpException(StatusCode.UnknownSerialNumber
                                  , httpResponse, String.Empty);
                            case 211:
                                throw new SwpException(StatusCode.InvalidVersion, httpResponse, PlantToolsResources.Msg_InvalidVersion);
                            default:
                                throw new SwpExceptionX(
                                  string.Format(PlantToolsResources.DownloadErrorCode, httpResponse.StatusCode));
                        }
                    }
                    finally
                    {
                        if (httpResponse != null)
                        {
                            try { httpResponse.Close(); }
                            catch { }
                        }
                    }
                }
                // if this is a URL download, get the URL first.
                // The logic below only works if the URL is not protected.
                else
                {
                    string downloadURL;
                    HttpWebResponse URLResponse = null;
                    try
                    {
                        // In this path the first response body is the text of a download URL, not
                        // the file itself.
                        URLResponse = (HttpWebResponse)_httpRequest.GetResponse();

                        switch ((int)URLResponse.StatusCode)
                        {
                            case 200:
                                using (StreamReader reader = new StreamReader(
                                  URLResponse.GetResponseStream(),
                                  Encoding.UTF8
                                ))
                                {
                                    downloadURL = reader.ReadToEnd();
                                    if (string.IsNullOrEmpty(downloadURL))
                                    {
                                        throw new SwpExceptionX(PlantToolsResources.DownloadError);
                                    }
                                }
                                break;
                            case 210:
                                throw new SwpException(StatusCode.InvalidSerialNumber
                                  , URLResponse, String.Empty);
                            case 213:
                                throw new SwpException(StatusCode.UnknownSerialNumber
                                  , URLResponse, String.Empty);
                            case 211:
                                throw new SwpException(StatusCode.InvalidVersion, URLResponse, PlantToolsResources.Msg_InvalidVersion);
                            default:
                                throw new SwpExceptionX(
                                  string.Format(PlantToolsResources.DownloadErrorCode, URLResponse.StatusCode));
                        }
                        // The first response is closed and nulled before the second request, so
                        // the finally block closes only the second one.
                        URLResponse.Close();
                        URLResponse = null;
                        lock (_httpRequestLocker)
                        {
                            // Cancellation is checked again because it may have been set while the
                            // URL was being read. The second request is built from the converted
                            // URL with no server request.
                            if (this.Canceled)
                            {
                                throw new SwpExceptionX(PlantToolsResources.DownloadCanceled);
                            }

                            _httpRequest = HttpRequestHelper.PrepareHttpRequest(
                                ProductNameConverter.UpdateUrl(downloadURL), null, _connSettings);
                        }
                        URLResponse = (HttpWebResponse)_httpRequest.GetResponse();
                        Log.Info("[DownloadOperation] - response status code: " + ((int)URLResponse.StatusCode).ToString());
                        // The second response accepts only 200; any other status, including 210 to
                        // 213, becomes a generic download error.
                        switch ((int)URLResponse.StatusCode)
                        {
                            case 200:
                                HandleBinaryStreamHttpResponse(URLResponse, localFileName,
                                  _asyncOp, _onOperationProgressDelegate);
                                sucessCompleted = true;
                                return (new DownloadServerResponse(localFileName));
                            default:
                                throw new SwpExceptionX(
                                   string.Format(PlantToolsResources.DownloadErrorCode, URLResponse.StatusCode));
                        }
                    }
                    finally
                    {
                        if (URLResponse != null)
                        {
                            try { URLResponse.Close(); }
                            catch { }
                        }
                    }
                }
            }
            catch (WebException we)
            {
                Log.Error("[DownloadOperation] - web exception", we);
                // ConnectFailure maps to ServerNotAvailable and a 407 proxy reply to
                // ProxyAuthenticationRequired. Every other web failure becomes a generic download
                // error.
                if (we.Status == WebExceptionStatus.ConnectFailure)
                {
                    throw new SwpException(StatusCode.ServerNotAvailable
                      , PlantToolsResources.Msg_ServerNotAvailable, we);
                }
                if (we.Response != null)
                {
                    HttpWebResponse response = we.Response as HttpWebResponse;
                    if (response != null)
                    {
                        if (response.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                        {
                            throw new SwpException(StatusCode.ProxyAuthenticationRequired, response,
                              PlantToolsResources.Msg_ProxyAuthenticationRequired, we, null);
                        }
                    }
                }
                throw new SwpExceptionX(
                  PlantToolsResources.DownloadError, we);
            }
            catch (SwpException se)
            {
                Log.Error("[DownloadOperation] - swp exception", se);
                // Already-mapped SwpExceptions pass through unchanged, so the general catch below
                // does not rewrap them.
                throw;
            }
            catch (Exception ex)
            {
                Log.Error("[DownloadOperation] -  exception", ex);
                throw new SwpExceptionX(
                  PlantToolsResources.DownloadError, ex);
            }
            finally
            {
                //cancel response - once this operation is returned there is no need to cancel
                //Due to this upper layer can close dialog with the attached download operation
                //However this class can still continue upon return and hence delayed over
                //to attempt processing with the DialogForm for busy dialogs which have already
                //destroyed after the parent operation returns.
                AsyncOperation asyncOp;
                // Taking _asyncOp under _asyncOpJanitor and clearing the field leaves this block
                // as the only holder of the operation. Later readers of the field see null rather
                // than an operation that is already completed.
                lock (_asyncOpJanitor)
                {
                    asyncOp = _asyncOp;
                    _asyncOp = null;
                }


                //this means we just failed download.
                //delete the file if we have an existing file.
                if (!sucessCompleted && !string.IsNullOrEmpty(localFileName))
                {
                    try
                    {
                        if (File.Exists(localFileName))
                        {
                            File.Delete(localFileName);
                        }
                    }
                    catch
                    {
                        // do nothing. just a best-effort move.
                    }
                }

                // signal clients that our work is done
                if (this.Canceled)
                {
                    // Posted after the partial file is deleted, so a handler reacting to
                    // completion does not find a half-written file.
                    asyncOp.PostOperationCompleted(
                      this._onOperationCanceledDelegate
                      , null
                    );
                }
                else
                {
                    asyncOp.PostOperationCompleted(
                      this._onOperationCompletedDelegate
                      , null
                    );
                }
            }
        }

        /// <summary>
        /// Copies the response body into fileName in 64 KiB chunks and posts ProgressInfo(length,
        /// received) updates through asyncOp. The file counts as good only if the bytes received
        /// equal the Content-Length; otherwise it is deleted and SwpExceptionX is thrown.
        /// </summary>
        private static void HandleBinaryStreamHttpResponse(HttpWebResponse httpResponse,
          string fileName,
          AsyncOperation asyncOp,
          SendOrPostCallback progressDelegate)
        {
            long length = httpResponse.ContentLength;
            long receivedBytes = 0;

            // q is one two-hundredth of the length, and i counts the progress steps posted. With
            // length 20,000,000, q is 100,000. If reads return full 65,536-byte buffers, the first
            // read (65,536 total) lies between 0 and 100,000, so it posts and i becomes 1. The
            // second read (131,072 total) lies between 100,000 and 200,000, so it posts again.
            long q = length / 200;
            int i = 0;

            try
            {
                asyncOp.Post(
                    progressDelegate
                  , new ProgressInfo(length, 0)
                );

                // The BinaryWriter below takes over this stream and disposes it when its using
                // block ends.
                FileStream fs = new FileStream(
                  fileName,
                  FileMode.OpenOrCreate,
                  FileAccess.Write
                );

                using (BinaryWriter writer = new BinaryWriter(fs))
                {
                    using (BinaryReader reader = new BinaryReader(httpResponse.GetResponseStream()))
                    {
                        bool readComplete;
                        byte[] buf = new byte[65536];
                        do
                        {
                            try
                            {
                                int length_read = reader.Read(buf, 0, 65536);
                                receivedBytes += length_read;
                                if (length_read > 0)
                                {
                                    writer.Write(buf, 0, length_read);
                                }
                                // The loop ends on a zero-byte read, which means end of stream, or
                                // as soon as the announced length has arrived.
                                readComplete = (length_read == 0 || receivedBytes == length);
                                if (receivedBytes > (i * q)
                                    && receivedBytes < ((i + 1) * q))
                                {
                                    ++i;
                                    asyncOp.Post(
                                       progressDelegate
                                     , new ProgressInfo(length, receivedBytes)
                                    );
                                }
                            }
                            catch (EndOfStreamException)
                            {
                                // An EndOfStreamException is treated as the end of the data; the
                                // length check in finally then decides whether the download is
                                // complete.
                                readComplete = true;
                            }
                        } while (!readComplete);
                    }
                }
            }
            finally
            {
                // Runs even when the try block is already leaving with an exception, and the throw
                // here then replaces that exception.
                if (receivedBytes != length)
                {
                    try
                    {
                        if (File.Exists(fileName))
                        {
                            File.Delete(fileName);
                        }
                    }
                    catch
                    {
                        // do nothing. just a best-effort move.
                    }
                    Log.Error("[HandleBinaryStreamHttpResponse] - receivedBytes != length");
                    throw new SwpExceptionX(
                      PlantToolsResources.DownloadError);
                }
            }
        }

        /// <summary>
        /// Invoked through AsyncOperation.Post with a ProgressInfo as state. It wraps the value in
        /// ProgressEventArgs and raises the event only when there is a subscriber.
        /// </summary>
        protected void OnOperationProgress(object operationState)
        {
            ProgressInfo e = (ProgressInfo)operationState;
            if (OperationProgressEvent != null)
            {
                OperationProgressEvent(this, new ProgressEventArgs(e));
            }
        }

    }
}
