/*
 * Base for a single asynchronous server request. Start runs the subclass's SendRequest through a
 * delegate BeginInvoke on the thread pool and creates an AsyncOperation for later posting. The
 * completion and cancel handlers are kept as SendOrPostCallback delegates so they can be posted
 * through that AsyncOperation and raise their events there. An instance can start only once, and
 * Cancel marks it canceled and aborts the HTTP request held in _httpRequest.
 */
using System.ComponentModel;
using System.Net;
using FenroNor.PlantToolsCommon;
using System.Threading;

namespace FenroNor.Swp
{
    internal abstract class Operation
    {
        internal event System.EventHandler OperationStarted;
        internal event System.EventHandler<OperationCompletedEventArgs> OperationCompleted;
        internal event System.EventHandler<OperationFailedEventArgs> OperationFailed;
        internal event System.EventHandler OperationCanceled;

        internal delegate ServerResponse SendRequestDelegate(ServerRequest request);

        protected object _asyncOpJanitor = new object();
        private readonly object _canceledLocker = new object();
        private readonly object _isStartedLocker = new object();
        /// <summary>
        /// Guards _httpRequest, so Cancel's null check and Abort see the same request object.
        /// </summary>
        protected object _httpRequestLocker = new object();

        protected SendOrPostCallback _onOperationCompletedDelegate;
        protected SendOrPostCallback _onOperationCanceledDelegate;
        protected AsyncOperation _asyncOp;
        protected SendRequestDelegate _sendRequestDelegate;
        protected System.IAsyncResult _asyncResult;
        protected string _serverURL;

        private bool _canceled;
        private bool _isStarted;

        protected HttpWebRequest _httpRequest;

        protected PlantToolsCommon.ConnectionSettings _connSettings;

        protected Operation(string serverURL, PlantToolsCommon.ConnectionSettings connectionSettings)
        {
            _serverURL = serverURL;
            _connSettings = connectionSettings;
            // Stored once as SendOrPostCallback, so the same delegate instances can be handed to
            // AsyncOperation posting calls.
            _onOperationCompletedDelegate = OnOperationCompleted;
            _onOperationCanceledDelegate = OnOperationCanceled;
        }

        /// <summary>
        /// Throws InvalidOperationException on a second call; IsStarted is set only here and never
        /// reset, so each instance serves one request.
        /// </summary>
        internal virtual void Start(ServerRequest serverRequest)
        {
            if (IsStarted)
            {
                throw new System.InvalidOperationException("Operation already started");
            }
            IsStarted = true;

            _asyncOp = AsyncOperationUtils.CreateOperation(new object());
            _sendRequestDelegate = SendRequest;
            // BeginInvoke runs SendRequest on a thread-pool thread and returns at once;
            // OperationStarted is then raised on the caller's thread, possibly while the request
            // is already running.
            _asyncResult = _sendRequestDelegate.BeginInvoke(serverRequest, null, null);

            if (OperationStarted != null)
            {
                OperationStarted(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// Does nothing before Start. Canceled is set before the abort, so it is already true when
        /// the aborted request fails; exceptions from Abort are swallowed.
        /// </summary>
        internal virtual void Cancel()
        {
            if (IsStarted)
            {
                Canceled = true;
                lock (_httpRequestLocker)
                {
                    try
                    {
                        if (_httpRequest != null)
                        {
                            _httpRequest.Abort();
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
        }

        internal bool IsStarted
        {
            get
            {
                lock (_isStartedLocker)
                {
                    return _isStarted;
                }
            }
            private set
            {
                lock (_isStartedLocker)
                {
                    _isStarted = value;
                }
            }
        }

        protected bool Canceled
        {
            get
            {
                lock (_canceledLocker)
                {
                    return _canceled;
                }
            }
            set
            {
                lock (_canceledLocker)
                {
                    _canceled = value;
                }
            }
        }

        protected abstract ServerResponse SendRequest(ServerRequest serverRequest);

        protected virtual void OnOperationCompleted(object operationState)
        {
            try
            {
                // EndInvoke rethrows whatever SendRequest threw. An SwpException becomes
                // OperationFailed, and any other exception leaves this method uncaught; after a
                // throw, the delegate and result fields stay set.
                ServerResponse response = _sendRequestDelegate.EndInvoke(_asyncResult);
                _sendRequestDelegate = null;
                _asyncResult = null;

                if (OperationCompleted != null)
                {
                    OperationCompletedEventArgs eventArgs = new OperationCompletedEventArgs(response);
                    OperationCompleted(this, eventArgs);
                }
            }
            catch (SwpException ex)
            {
                if (OperationFailed != null)
                {
                    OperationFailed(this, new OperationFailedEventArgs(ex));
                }
            }
        }

        /// <summary>
        /// Does not call EndInvoke; it only drops the references and raises OperationCanceled.
        /// </summary>
        protected virtual void OnOperationCanceled(object operationState)
        {
            _sendRequestDelegate = null;
            _asyncResult = null;

            if (OperationCanceled != null)
            {
                OperationCanceled(this, System.EventArgs.Empty);
            }
        }
    }
}
