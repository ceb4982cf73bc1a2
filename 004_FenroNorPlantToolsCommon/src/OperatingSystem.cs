using System;

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Stands in for the .NET 5+ System.OperatingSystem.IsWindows() on net48.
    /// </summary>
    internal static class OperatingSystem
    {
        public static bool IsWindows()
        {
            return Environment.OSVersion.Platform == PlatformID.Win32NT;
        }
    }
}
