using System;
using System.Runtime.InteropServices;

namespace FenroNor.Swp
{
    /// <summary>
    /// A protection error without a status code of its own; its message is the caller's text.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    public class SwpExceptionX : SwpException
    {
        public SwpExceptionX(string message)
            : base(StatusCode.None, message)
        {
        }

        public SwpExceptionX(string message, Exception inner)
            : base(StatusCode.None, message, inner)
        {
        }

        public override string Message
        {
            get { return OriginalMessage ?? base.Message; }
        }
    }
}
