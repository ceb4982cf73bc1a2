using System;

namespace FenroNor.Swp
{
    /// <summary>
    /// Contains completed event args. 
    /// </summary>
    public class OperationCompletedEventArgs : EventArgs
    {
        #region Members
        /// <summary>
        /// Set only in the constructor and readonly. It is not checked, so handlers may receive
        /// null.
        /// </summary>
        private readonly ServerResponse _serverResponse;
        #endregion

        /// <summary>
        /// Initializes object with server response.
        /// </summary>
        /// <param name="serverResponse">Server response.</param>
        public OperationCompletedEventArgs(ServerResponse serverResponse)
        {
            _serverResponse = serverResponse;
        }

        /// <summary>
        /// Provides server response.
        /// </summary>
        public ServerResponse ServerResponse
        {
            get { return _serverResponse; }
        }
    }
}
