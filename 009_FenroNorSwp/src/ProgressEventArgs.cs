using System;

namespace FenroNor.Swp
{
    /// <summary>
    /// Contains progress event data.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        #region Members
        /// <summary>
        /// ProgressInfo is a struct, so the getter returns a copy. Changing that copy leaves the
        /// stored value unchanged.
        /// </summary>
        private ProgressInfo _progressInfo;
        #endregion

        /// <summary>
        /// Initializes object with progress info.
        /// </summary>
        /// <param name="progInfo">Progress info</param>
        public ProgressEventArgs(ProgressInfo progInfo)
        {
            _progressInfo = progInfo;
        }

        /// <summary>
        /// Gets progress info.
        /// </summary>
        public ProgressInfo ProgressInfo
        {
            get { return _progressInfo; }
        }
    }
}
