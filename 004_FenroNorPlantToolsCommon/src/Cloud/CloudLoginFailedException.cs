using System;

namespace FenroNor.PlantToolsCommon.Cloud
{
    /// <summary>
    /// Thrown by CloudCliConsole.LoadProject when the console answers "LoginFailed".
    /// </summary>
    public sealed class CloudLoginFailedException : Exception
    {
        public CloudLoginFailedException()
            : base("LoginFailed")
        {
        }
    }
}
