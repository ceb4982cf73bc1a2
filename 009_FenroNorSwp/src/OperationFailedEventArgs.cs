using System;

namespace FenroNor.Swp
{
    /// <summary>
    /// Contains failed event args.
    /// </summary>
    public class OperationFailedEventArgs : EventArgs
    {
        #region Members
        /// <summary>
        /// Set only in the constructor and readonly. Not checked for null, so handlers should not
        /// assume an exception is present.
        /// </summary>
        private readonly SwpException _swpException;
        #endregion

        /// <summary>
        /// Initializes object with exception.
        /// </summary>
        /// <param name="ex">SWP exception.</param>
        public OperationFailedEventArgs(SwpException ex)
        {
            _swpException = ex;
        }

        /// <summary>
        /// Provides SWP exception.
        /// </summary>
        public SwpException Exception
        {
            get { return _swpException; }
        }
    }
}
