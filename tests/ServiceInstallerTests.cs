using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Xunit;

namespace PlantTools.Tests {
    public class ServiceInstallerTests {
        static readonly Assembly Installer = Assembly.Load("welririaServiceInstaller");

        static int Run(params string[] args) =>
            (int)Installer.GetType("welriria.ServiceInstaller.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { args });

        [Fact]
        public void NoArgumentsGivesMinusOne() => Assert.Equal(-1, Run());

        [Fact]
        public void BadPathGivesMinusTwo() => Assert.Equal(-2, Run("bad\0path.exe"));

        [Fact]
        public void RunsInstallUtilOnTheGivenExe() {
            string exe = Installer.Location;
            Assert.Equal(0, Run(exe, "/help"));
        }
    }
}
