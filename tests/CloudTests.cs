using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using FenroNor.PlantToolsCommon;
using FenroNor.PlantToolsCommon.Cloud;
using Microsoft.Win32;
using Xunit;

namespace PlantTools.Tests
{
    /// <summary>
    /// Installs the AcCoreConsole stand-in (stubs/AcCoreConsole) as an AutoCAD Plant 3D 2027 for
    /// the test run: a temp install folder with accoreconsole.exe, the HKLM keys CloudCliConsole
    /// reads (Mono's registry), and the plug-in file beside this library, where the netload script
    /// finds it.
    /// </summary>
    public sealed class CloudConsoleFixture : IDisposable
    {
        /// <summary>
        /// Both the constructor and Dispose delete this whole tree, so the keys only ever hold
        /// paths of the current run.
        /// </summary>
        private const string ReleaseKey = @"SOFTWARE\Autodesk\AutoCAD\R26.0";

        public CloudConsoleFixture()
        {
            // A fresh GUID folder per fixture keeps concurrent runs from sharing one install
            // folder. File.Copy below also relies on it, because it throws on an existing target.
            Root = Path.Combine(Path.GetTempPath(), "CloudTests_" + Guid.NewGuid().ToString("N"));
            string install = Path.Combine(Root, "AutoCAD 2027");
            Directory.CreateDirectory(install);
            // Only the top level of the build folder is copied; GetFiles does not recurse.
            foreach (string file in Directory.GetFiles(FindStandInFolder()))
            {
                File.Copy(file, Path.Combine(install, Path.GetFileName(file)));
            }

            // Removes what an earlier run left when it ended before Dispose. With false, a missing
            // key is not an error.
            Registry.LocalMachine.DeleteSubKeyTree(ReleaseKey, false);
            using (RegistryKey acad = Registry.LocalMachine.CreateSubKey(ReleaseKey + @"\ACAD-A101:409"))
            {
                acad.SetValue("UPILocation", Path.Combine(install, "en-US"));
            }

            using (RegistryKey plant = Registry.LocalMachine.CreateSubKey(ReleaseKey + @"\ACAD-A117:409"))
            {
                plant.SetValue("AcadLocation", install);
                plant.SetValue("GlobUPILocation", Path.Combine(install, "PLNT3D"));
                plant.SetValue("UPILocation", Path.Combine(install, "PLNT3D", "en-US"));
            }

            // The stand-in console has the plug-in's commands built in; _netload only needs the file.
            // It stays beside the library, so a concurrent test run keeps finding it.
            string plugInFile = Path.Combine(Path.GetDirectoryName(typeof(CloudCliConsole).Assembly.Location),
                "PelberaPlantCloudCLI" + AutoCADVersionHelper.GetAutoCADVersionDisplayName(AutoCADVersion.v2027) + ".dll");
            File.WriteAllBytes(plugInFile, new byte[0]);
        }

        public string Root { get; }

        /// <summary>
        /// Consoles are listed under the id of the process that started them. Dispose and Close use
        /// this id to find the ones this test run owns.
        /// </summary>
        public static int AppId => Process.GetCurrentProcess().Id;

        /// <summary>
        /// Each call makes its own project folder under Root, so tests sharing the fixture do not
        /// see each other's files.
        /// </summary>
        public string NewProject()
        {
            string folder = Path.Combine(Root, "Projects", "P" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(folder);
            string project = Path.Combine(folder, "project.xml");
            File.WriteAllText(project, "<Project/>");
            return project;
        }

        public void Dispose()
        {
            // Load may return null, which counts as no consoles. A console still running from the
            // install folder could keep its files in use and make the deletion of Root fail.
            foreach (CloudCliProcess console in (CloudCliProcessList.Load()?.Items ?? new List<CloudCliProcess>()).Where(o => o.App == AppId))
            {
                try
                {
                    // GetProcessById throws ArgumentException when the process has already exited,
                    // so that case is skipped.
                    Process.GetProcessById(console.Cli).Kill();
                }
                catch (ArgumentException)
                {
                }
            }

            // Runs after the consoles are stopped, so their temporary files are no longer being
            // written.
            CloudCliConsole.CleanTemporaryCloudCliFiles(AppId);
            Registry.LocalMachine.DeleteSubKeyTree(ReleaseKey, false);
            Directory.Delete(Root, true);
        }

        /// <summary>
        /// The stand-in's build output of the same configuration as this test assembly.
        /// </summary>
        private static string FindStandInFolder()
        {
            // BaseDirectory ends with a separator, and without TrimEnd GetFileName would return
            // "". For example ".../bin/Debug/" gives "Debug".
            string configuration = Path.GetFileName(AppContext.BaseDirectory.TrimEnd('/', '\\'));
            // Walks up from the test output towards the root. The first ancestor with a built
            // console of the same configuration wins.
            for (DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string folder = Path.Combine(dir.FullName, "stubs", "AcCoreConsole", "bin", configuration);
                if (File.Exists(Path.Combine(folder, "accoreconsole.exe")))
                {
                    return folder;
                }
            }

            throw new FileNotFoundException("Build stubs/AcCoreConsole first.");
        }
    }

    public class CloudTests : IClassFixture<CloudConsoleFixture>
    {
        private readonly CloudConsoleFixture _fixture;

        public CloudTests(CloudConsoleFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Ends the session and waits until its console has quit; false if it is still running.
        /// </summary>
        private static bool Close(CollaborationUtilsCli utils)
        {
            // The record is read before Close, because the list may no longer hold it afterwards.
            CloudCliProcess console = CloudCliProcessList.Load()?.Items.FirstOrDefault(o => o.App == CloudConsoleFixture.AppId);
            utils.Close();
            try
            {
                // With no recorded console the result is false. Otherwise the wait is at most 10
                // s.
                return console != null && Process.GetProcessById(console.Cli).WaitForExit(10000);
            }
            catch (ArgumentException)
            {
                // The process is already gone, which counts as closed.
                return true;
            }
        }

        [Fact]
        public void StartsAndEndsAConsoleSessionForAProject()
        {
            CollaborationUtilsCli utils = new CollaborationUtilsCli(_fixture.NewProject(), true);

            utils.Start(AutoCADVersion.v2027);
            Assert.True(CloudCliConsole.IsReady(CloudConsoleFixture.AppId));

            // NotifyConsoleClosed ends the plug-in's command, and the script's _quit the console.
            Assert.True(Close(utils));
            Assert.False(CloudCliConsole.IsReady(CloudConsoleFixture.AppId));
        }

        [Fact]
        public void ChecksOutAFileThenChecksItIn()
        {
            string project = _fixture.NewProject();
            string drawing = Path.Combine(Path.GetDirectoryName(project), "P-101.dwg");
            File.WriteAllText(drawing, "v1");
            CollaborationUtilsCli utils = new CollaborationUtilsCli(project, true);
            utils.Start(AutoCADVersion.v2027);
            // The finally block closes the console even when an assert fails, rather than leaving
            // it for Dispose to kill.
            try
            {
                utils.AddFileToServer(drawing);
                Assert.True(utils.FileExistsOnServer(drawing));
                // A file that was never added reports false.
                Assert.False(utils.FileExistsOnServer(Path.Combine(Path.GetDirectoryName(project), "P-102.dwg")));

                utils.CheckOut(drawing, "");
                DocFileInfo info = utils.GetDocFileInfo(drawing);
                Assert.True(info.CheckedOut);
                Assert.Equal(Environment.UserName, info.CheckedOutBy);
                Assert.Equal(Environment.MachineName, info.CheckOutMachine);

                // The local content changes before check-in, so the download below can tell "v2"
                // from "v1".
                File.WriteAllText(drawing, "v2");
                utils.CheckIn(drawing, "", false);
                Assert.False(utils.IsFileCheckedOutByMe(drawing));
                Assert.Empty(utils.CheckedOutFiles);

                // The checked-in version is what a download brings back.
                File.Delete(drawing);
                utils.Download(drawing);
                Assert.Equal("v2", File.ReadAllText(drawing));
            }
            finally
            {
                Close(utils);
            }
        }

        [Fact]
        public void ProgressFileReachesTheProgressCallback()
        {
            string project = _fixture.NewProject();
            string tools = Path.Combine(Path.GetDirectoryName(project), "ACPlantTools");
            Directory.CreateDirectory(tools);
            File.WriteAllText(Path.Combine(tools, "a.xml"), "a");
            File.WriteAllText(Path.Combine(tools, "b.xml"), "b");
            // A concurrent queue, since the progress callback may be called on a thread other than
            // the test's.
            ConcurrentQueue<string> shown = new ConcurrentQueue<string>();
            CollaborationUtilsCli utils = new CollaborationUtilsCli(project, true);
            utils.Start(AutoCADVersion.v2027);
            try
            {
                utils.AddFileToServer(Path.Combine(tools, "a.xml"));
                utils.AddFileToServer(Path.Combine(tools, "b.xml"));
                // Set only after the two adds, so every recorded line comes from MigrateToZip and
                // the Assert.All below holds.
                CloudCliConsole.CliProgressHandler = text => shown.Enqueue(text);

                utils.MigrateToZip();

                // "(2/2)" is the second of two files. The path is relative to the project folder
                // and uses forward slashes.
                Assert.Contains("MigrateToZip (2/2): ACPlantTools/b.xml", shown);
                Assert.All(shown, text => Assert.StartsWith("MigrateToZip (", text));
                Assert.True(utils.HasPTFilesOnServer());
            }
            finally
            {
                // CliProgressHandler is static. Resetting it keeps later tests from feeding this
                // queue.
                CloudCliConsole.CliProgressHandler = null;
                Close(utils);
            }
        }

        [Fact]
        public void CommandFileCarriesAddedAndEndedLines()
        {
            // A key of its own, so no console answers on this file.
            int appId = 1000000000 + CloudConsoleFixture.AppId;
            // TrySetResult keeps the first command and ignores further events without throwing.
            // The blocking collection hands over each ended command in turn.
            TaskCompletionSource<CloudCliCommand> added = new TaskCompletionSource<CloudCliCommand>();
            BlockingCollection<CloudCliResponse> ended = new BlockingCollection<CloudCliResponse>();
            using (CloudCliCommandFile file = new CloudCliCommandFile(appId))
            {
                file.CommandAdded += (sender, command) => added.TrySetResult(command);
                file.CommandEnded += (sender, response) => ended.Add(response);

                file.AddCommand("CheckInFile", "/p/project.xml", "a.dwg|b.dwg", true, 3);
                // Wait returns false after 5 s instead of blocking the run.
                Assert.True(added.Task.Wait(5000));
                Assert.Equal("CheckInFile", added.Task.Result.Name);
                // Every parameter comes back as text, in order; "|" stays inside its parameter.
                Assert.Equal(new object[] { "/p/project.xml", "a.dwg|b.dwg", "True", "3" }, added.Task.Result.Parameters);

                // The empty result is kept as its own element, as the assert below shows.
                file.EndCommand(new[] { "True", "", "vm" });
                Assert.True(ended.TryTake(out CloudCliResponse response, 5000));
                Assert.Equal(new[] { "True", "", "vm" }, response.Results);

                // An empty file also ends a command, with no results.
                file.EndCommand();
                Assert.True(ended.TryTake(out response, 5000));
                Assert.Empty(response.Results);
            }

            // The command file still exists after the object is disposed, so it is removed here.
            File.Delete(CloudCliCommandFile.GetFilePath(appId));
        }
    }
}
