using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

namespace PlantTools.Tests {
    public class ServiceInstallerTests {
        /// <summary>
        /// The assembly is loaded by name, so it must be found beside the tests.
        /// </summary>
        static readonly Assembly Installer = Assembly.Load("welririaServiceInstaller");

        /// <summary>
        /// args is wrapped in an object array so that the string[] is passed as Main's single
        /// parameter.
        /// </summary>
        static int Run(params string[] args) =>
            (int)Installer.GetType("welriria.ServiceInstaller.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { args });

        [Fact]
        public void NoArgumentsGivesMinusOne() => Assert.Equal(-1, Run());

        [Fact]
        public void BadPathGivesMinusTwo() => Assert.Equal(-2, Run("bad\0path.exe"));

        [Fact]
        public void InstallingTheLicenseServerReachesItsInstaller() {
            // As a user runs it: the installer program on the server exe of the build; installutil,
            // its child, writes to the same output.
            string dir = Path.GetDirectoryName(new Uri(Installer.CodeBase).LocalPath);
            var start = new ProcessStartInfo("mono", $"\"{Path.Combine(dir, "welririaServiceInstaller.exe")}\" \"{Path.Combine(dir, "welririaLicenseServer.exe")}\"") {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (Process process = Process.Start(start)) {
                // The output is read to the end before waiting, so a full pipe cannot block the
                // child.
                string output = process.StandardOutput.ReadToEnd();
                // There is a 120 s limit on the installer and its installutil child together.
                Assert.True(process.WaitForExit(120000));
                Assert.Equal(0, process.ExitCode);
                Assert.Contains("OnBeforeInstall", output);
            }
        }
    }
}
