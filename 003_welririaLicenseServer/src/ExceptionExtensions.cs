using System;
using FenroNor.PlantToolsCommon;

namespace welriria.LicenseServer
{
    internal static class ExceptionExtensions
    {
        /// <summary>
        /// The messages of the exception and its first inner exceptions on one line, as
        /// HttpListenerResponse.StatusDescription takes no line breaks.
        /// </summary>
        internal static string GetExceptionMessages(this Exception exception)
        {
            return ExceptionTraceHelper.GetExceptionMessages(exception, " - ", 3).Replace('\r', ' ').Replace('\n', ' ');
        }
    }
}
