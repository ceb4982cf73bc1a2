using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using FenroNor.PlantToolResources;
using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolsAllModule;
using FenroNor.PlantToolsCommon;
using FenroNor.PlantToolsCommon.HelpViewer;
using Microsoft.Win32;
using Xunit;

namespace PlantTools.Tests {
    /// <summary>
    /// The module update check against a folder served by python3 -m http.server on 127.0.0.1 (the
    /// modules "installed" through Uninstall keys in Mono's registry), and the help viewer window.
    /// Timers press the buttons of the modal dialogs; a watchdog closes what stays open.
    /// </summary>
    [Collection("WinForms")]
    public class UpdateHelpTests {
        const string Uninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\";
        const string ModuleKey = @"SOFTWARE\FenroNor\PlantTools\";

        static IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        static string NewDir() {
            string dir = Path.Combine(Path.GetTempPath(), "uh_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Port 0 lets the system pick a free loopback port. The listener is stopped before
        /// returning, so the caller binds the port itself; in UnreachableServerWarnsOnce nothing
        /// binds it at all.
        /// </summary>
        static int FreePort() {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Serves folder with python3 -m http.server on 127.0.0.1; returns the process and the base URL.
        /// The server runs under sh, which stops it when its stdin closes: in Stop, or when the test
        /// process dies.
        /// </summary>
        static Process Serve(string folder, out string url) {
            int port = FreePort();
            // The folder goes in as $0 so its path is never part of the script text. The server
            // runs in the background while read blocks; once stdin reaches end of file, kill $!
            // stops the server, so no python process outlives the test.
            var p = Process.Start(new ProcessStartInfo("sh", $"-c 'python3 -m http.server {port} --bind 127.0.0.1 --directory \"$0\" & read x; kill $!' \"{folder}\"") {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true });
            url = $"http://127.0.0.1:{port}/";
            // Polls every 50 ms for up to 10 s until the port accepts a connection. Returning
            // earlier would let a check fail with a refused connection instead of reaching the
            // folder.
            for (var sw = Stopwatch.StartNew(); sw.ElapsedMilliseconds < 10000; Thread.Sleep(50)) {
                try { using (new TcpClient("127.0.0.1", port)) return p; } catch (SocketException) { }
            }
            Stop(p);
            throw new TimeoutException("http.server did not start");
        }

        static void Stop(Process server) {
            // Closing stdin ends the read in the sh script, which then kills the server. The wait
            // is capped at 5 s so cleanup cannot hang the run.
            server.StandardInput.Close();
            server.WaitForExit(5000);
        }

        /// <summary>An Uninstall entry for the module and its UpdateServerUrl setting.</summary>
        static void Install(string name, string version, string serverUrl) {
            using (var k = Registry.LocalMachine.CreateSubKey(Uninstall + "UpdateHelpTests_" + name)) {
                k.SetValue("DisplayName", name);
                k.SetValue("DisplayVersion", version);
                k.SetValue("InstallDate", "20240115");
            }
            using (var k = Registry.LocalMachine.CreateSubKey(ModuleKey + name))
                k.SetValue("UpdateServerUrl", serverUrl);
        }

        static void Uninstall_(params string[] names) {
            foreach (var name in names) {
                // With throwOnMissingSubKey false, removing a module that was never installed does
                // nothing.
                Registry.LocalMachine.DeleteSubKeyTree(Uninstall + "UpdateHelpTests_" + name, false);
                using (var k = Registry.LocalMachine.OpenSubKey(ModuleKey + name, true)) {
                    k?.DeleteValue("UpdateServerUrl", false);
                    // The module key is deleted only when this value was the last thing in it, so
                    // other settings under it survive.
                    if (k != null && k.ValueCount == 0 && k.SubKeyCount == 0) Registry.LocalMachine.DeleteSubKey(ModuleKey + name);
                }
            }
        }

        /// <summary>
        /// CheckInstalledModules skips everything in a Debug build (the tests' build); the flag is
        /// cleared before the method is first compiled.
        /// </summary>
        static void AllowCheckInDebugBuild() =>
            typeof(ModuleVersion).GetField("s_isDebugBuild", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);

        /// <summary>Open forms of type T created on this thread (other test classes may show forms at the same time).</summary>
        static List<T> Mine<T>() where T : Form => Application.OpenForms.OfType<T>().Where(f => !f.InvokeRequired).ToList();

        /// <summary>
        /// Runs check() while a timer drives the open forms every 100 ms: each GenericDialog is closed
        /// (its texts recorded), then tick() runs. After 30 s every form left open is closed. What may
        /// open a modal dialog is posted, so the timer keeps ticking inside that dialog.
        /// </summary>
        static void Drive(Action check, Action tick, List<string> dialogs) {
            Exception failure = null;
            var seen = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            var watchdog = Stopwatch.StartNew();
            timer.Tick += (s, e) => {
                try {
                    // seen.Add keeps each dialog from being recorded twice. The Visible filter
                    // skips a dialog that exists but is not shown yet.
                    foreach (var form in Mine<GenericDialogForm>().Where(f => f.Visible && seen.Add(f))) {
                        dialogs.Add(string.Join("\n", All(form).Select(c => c.Text)));
                        // Setting DialogResult on a modal form closes it and lets ShowDialog
                        // return.
                        form.DialogResult = DialogResult.Abort;
                    }
                    // Thrown inside the tick, so the catch below records it like any other
                    // failure.
                    if (watchdog.ElapsedMilliseconds > 30000) throw new TimeoutException("dialog left open");
                    tick();
                } catch (Exception ex) {
                    // Only the first failure is kept; later ones are usually caused by it.
                    failure = failure ?? ex;
                    // Everything still open is closed so the modal loops unwind and check()
                    // returns; otherwise the test would block forever.
                    foreach (var f in Mine<GenericDialogForm>()) f.DialogResult = DialogResult.Abort;
                    foreach (var f in Mine<ModuleVersionToUpdateDlg>().Where(seen.Add)) f.BeginInvoke((Action)f.Close);
                }
            };
            timer.Start();
            try {
                check();
            } finally {
                // Disposing stops the timer, so it cannot tick into a later test on this thread.
                timer.Dispose();
            }
            // Rethrown on the test thread. An exception escaping the Tick handler would go to the
            // message loop, not to xunit.
            if (failure != null) throw failure;
        }

        [Fact]
        public void UpdateCheckListsTheModulesDownloadsTheNewerOneAndStartsTheInstaller() {
            string site = NewDir(), downloads = NewDir(), lib = NewDir();
            File.WriteAllText(Path.Combine(site, "PlantBatch.version"), "2.0.0.0\n");
            File.WriteAllText(Path.Combine(site, "PlantLink.version"), "1.0.0.0\n");
            // Fixed seed, so the same 300000 bytes are served every run; they are compared byte
            // for byte after the download.
            var setup = new byte[300000];
            new Random(7).NextBytes(setup);
            File.WriteAllBytes(Path.Combine(site, "PlantBatch_Update.exe"), setup);
            // The installer is looked up in GeneralDllPath, which points at lib below. The args
            // record it writes is read from lib as well.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateInstaller.exe"), Path.Combine(lib, "UpdateInstaller.exe"));

            const string shellFolders = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders";
            // The Downloads entry of Shell Folders is pointed at a temp folder, so the file lands
            // where the test can check it.
            const string downloadsId = "{374DE290-123F-4565-9164-39C4925E467B}";
            // Saved so the finally block can restore the shared static.
            string oldLib = AllModuleStaticVariableStorage.GeneralDllPath;
            var server = Serve(site, out string url);
            try {
                Install("PlantBatch", "1.0.0.0", url);
                Install("PlantLink", "1.0.0.0", url);
                Registry.SetValue(shellFolders, downloadsId, downloads);
                AllModuleStaticVariableStorage.GeneralDllPath = lib;
                // Clears state from earlier runs: the handed-over module list, the started flag
                // and any stored "do not show again" answer for 1177. Otherwise the dialog count
                // could differ.
                File.Delete(UpdateInstallerModules.FilePath);
                UpdateInstallerModules.HasProcessStarted = false;
                DoNotShowAgainFlagDialogResultStorage.Remove(1177);
                AllowCheckInDebugBuild();

                var listed = new List<string>();
                var dialogs = new List<string>();
                ModuleVersionInfo batch = null;
                bool clicked = false, pressed = false;
                Drive(() => ModuleVersion.CheckInstalledModules(true, "PB"), () => {
                    var dlg = Mine<ModuleVersionToUpdateDlg>().FirstOrDefault();
                    if (dlg == null) return;
                    var tree = All(dlg).OfType<TreeList>().Single();
                    var nodes = tree.Nodes.Cast<TreeListNode>().ToList();
                    // Filled only on the first tick that finds the dialog, so later status changes
                    // do not alter the list.
                    if (listed.Count == 0) listed.AddRange(nodes.Select(n => ((ModuleVersionInfo)n.Tag).Name + " " + ((ModuleVersionInfo)n.Tag).StatusInfo));
                    var node = nodes.Single(n => ((ModuleVersionInfo)n.Tag).Name == "PlantBatch");
                    batch = (ModuleVersionInfo)node.Tag;
                    // clicked and pressed make each action happen once. The module passes from
                    // Download to Final as the download completes.
                    if (!clicked && batch.CurrentStatusMode == ModuleVersionInfo.StatusMode.Download) {
                        // A click in the status cell of the module starts its download.
                        tree.FocusedNode = node;
                        tree.FocusedColumn = tree.Columns.Cast<TreeListColumn>().Single(c => c.FieldName == "Status");
                        // OnClick is protected, so it is called through reflection. The tree sees
                        // a click on the focused Status cell.
                        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { EventArgs.Empty });
                        clicked = true;
                    } else if (!pressed && batch.CurrentStatusMode == ModuleVersionInfo.StatusMode.Final) {
                        pressed = true;
                        var ok = All(dlg).OfType<SimpleButton>().Single(b => b.DialogResult == DialogResult.OK);
                        dlg.BeginInvoke((Action)ok.PerformClick);
                    }
                }, dialogs);

                // Sorted, so the test does not depend on the order of the tree nodes.
                Assert.Equal(new[] { "PlantBatch", "PlantLink" }, listed.Select(l => l.Split(' ')[0]).OrderBy(n => n));
                Assert.Contains(listed, l => l.StartsWith("PlantBatch") && l.Contains("2.0.0.0"));
                Assert.True(batch.PossibleUpdate && batch.HasValidDownload);
                Assert.False(ModuleVersion.GetModuleVersionInfo("PL").UpdateAvailable);
                Assert.Equal(Path.Combine(downloads, "PlantBatch_Update_2.0.0.0.exe"), batch.DestinationFile);
                Assert.Equal(setup, File.ReadAllBytes(batch.DestinationFile));
                Assert.Single(dialogs);     // "the installer will update ..." notice

                // The list handed over and the stand-in installer started with the process id and launch key.
                Assert.Equal(batch.DestinationFile, UpdateInstallerModules.Load().Modules.Single(m => m.Name == "PlantBatch").FilePath);
                string record = Path.Combine(lib, "UpdateInstaller.args.txt");
                // the stand-in writes all its lines at once: wait until the module line is there
                var lines = new string[0];
                for (var sw = Stopwatch.StartNew(); !lines.Any(l => l.StartsWith("module:")) && sw.ElapsedMilliseconds < 20000; Thread.Sleep(100)) {
                    try { if (File.Exists(record)) lines = File.ReadAllLines(record); } catch (IOException) { }
                }
                // The first line holds the arguments: this process's id, then the launch key.
                Assert.Equal($"args: {Process.GetCurrentProcess().Id} UPDATE_INSTALLER_LAUNCH_KEY", lines[0]);
                Assert.Contains($"module: PlantBatch = {batch.DestinationFile}", lines);
            } finally {
                Stop(server);
                Uninstall_("PlantBatch", "PlantLink");
                // Only the value this test added is removed; the Shell Folders key itself stays.
                using (var k = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", true))
                    k?.DeleteValue(downloadsId, false);
                AllModuleStaticVariableStorage.GeneralDllPath = oldLib;
                UpdateInstallerModules.HasProcessStarted = false;
                File.Delete(UpdateInstallerModules.FilePath);
                foreach (var d in new[] { site, downloads, lib }) Directory.Delete(d, true);
            }
        }

        [Fact]
        public void UnreachableServerWarnsOnce() {
            string url = $"http://127.0.0.1:{FreePort()}/";    // nothing listens there
            try {
                Install("PlantLink", "1.0.0.0", url);
                // Both flags are reset so the warning is allowed to show in this test.
                AllModuleSettings.IsServerUnreachableDialogShown = false;
                DoNotShowAgainFlagDialogResultStorage.Remove(1396);
                File.Delete(UpdateInstallerModules.FilePath);
                AllowCheckInDebugBuild();
                var dialogs = new List<string>();
                var closed = new HashSet<Form>();
                Action tick = () => {
                    // closed keeps each list dialog from being closed twice.
                    foreach (var f in Mine<ModuleVersionToUpdateDlg>().Where(closed.Add)) f.BeginInvoke((Action)f.Close);
                };
                // A manual check warns and lists the module; the automatic check of the same launch does not warn again.
                Drive(() => ModuleVersion.CheckInstalledModules(true), tick, dialogs);
                // Cleared so the second call runs a check again. What stops a second warning is
                // then IsServerUnreachableDialogShown.
                AllModuleSettings.IsModuleVersionChecked = false;
                Drive(() => ModuleVersion.CheckInstalledModules(false), tick, dialogs);

                Assert.Single(dialogs);
                Assert.Contains(url, dialogs[0]);
                var link = ModuleVersion.GetModuleVersionInfo("PL");
                Assert.Equal(VersionFetchStatus.NoConnection, link.LastFetchResult.Status);
                // The fetched URL is the UpdateServerUrl setting followed by the module's .version
                // file name.
                Assert.Equal(url + "PlantLink.version", link.LastFetchResult.Url);
            } finally {
                Uninstall_("PlantLink");
                DoNotShowAgainFlagDialogResultStorage.Remove(1396);
            }
        }

        [Fact]
        public void VersionAndUrlRules() {
            ModuleVersionInfo Info(string installed, string minimum) =>
                new ModuleVersionInfo("UpdateHelpTestsModule", "Test", null, installed, "20240115", "T_Setup.exe", "T_Update.exe", "T.version", new Version(minimum));

            // Missing version parts count below zero: 10.0 is under a minimum of 10.0.0.
            Assert.True(Info("10.0", "10.0.0").RequiredUpdate);
            Assert.False(Info("10.0.0", "10.0.0").RequiredUpdate);
            // Without a setting the fixed server is used (not called here).
            Assert.Equal("https://documentation.example/PlantTools/T.version", Info("1.0", "1.0").ReleasedVersionUrl);

            string site = NewDir();
            File.WriteAllText(Path.Combine(site, "T.version"), "not a version\n");
            var server = Serve(site, out string url);
            try {
                Install("UpdateHelpTestsModule", "1.0", url);
                // Building the info fetches the version file, so each new Info reflects the
                // current state of the folder.
                var info = Info("1.0", "1.0");
                Assert.Equal(url + "T_Update.exe", info.DownloadUrl);
                // Unparsable content gives no released version and is reported as InvalidContent
                // rather than as a connection problem.
                Assert.Null(info.ReleasedVersion);
                Assert.Equal(VersionFetchStatus.InvalidContent, info.LastFetchResult.Status);
                File.Delete(Path.Combine(site, "T.version"));
                info = Info("1.0", "1.0");
                Assert.Null(info.ReleasedVersion);
                // A missing file shows up as an HTTP 404 in the fetch result.
                Assert.Equal(404, info.LastFetchResult.HttpStatusCode);
                File.WriteAllText(Path.Combine(site, "T.version"), "1.0.0\n");
                info = Info("1.0.9995", "1.0");
                Assert.True(info.IsNewer);      // above the released 1.0.0, but reported as a developer build
                Assert.Equal(string.Format(PlantToolsResources.ModuleVersion_Status_Developer, "1.0.9995"), info.StatusInfo);
            } finally {
                Stop(server);
                Uninstall_("UpdateHelpTestsModule");
                Directory.Delete(site, true);
            }
            // Only the URI form is checked, not the scheme.
            Assert.True(HttpUtils.ValidHttpURL("ftp://127.0.0.1/x", out _));    // any absolute URI
            Assert.False(HttpUtils.ValidHttpURL("help/page.html", out _));
            // 3725 s = 3600 + 120 + 5, so 1 hour, 2 minutes, 5 seconds.
            Assert.Equal("1 Hours, 2 Minutes, 5 Seconds", HttpClientDownloadWithProgress.FormatDurationSeconds(3725));
        }

        [Fact]
        public void HelpViewerOpensOneWindowGoesHomeAndKeepsItsBounds() {
            var errors = new List<Exception>();
            ThreadExceptionEventHandler onError = (s, e) => errors.Add(e.Exception);
            // Exceptions raised in message handlers during DoEvents reach this handler instead of
            // ending the test.
            Application.ThreadException += onError;
            string oldHome = HelpViewer.HomeLink;
            // Stored viewer settings from earlier runs are removed so the saved-bounds check
            // starts from nothing.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\FenroNor\PlantTools\HelpViewer", false);
            // 007's older HelpViewerDlg shares this slot (and casts it to its own type): start and end empty.
            AllModuleSettings.HelpViewerObject = null;
            // Processes messages for ms milliseconds so the window can be created, shown and
            // closed on this thread.
            void Pump(int ms) { for (var sw = Stopwatch.StartNew(); sw.ElapsedMilliseconds < ms; Thread.Sleep(10)) Application.DoEvents(); }
            try {
                HelpViewer.HomeLink = "http://127.0.0.1:9/home.html";
                new HelpViewerBase().ShowHelp("http://127.0.0.1:9/page1.html");
                Pump(500);
                var dlg = Assert.IsType<HelpViewerDlg>(AllModuleSettings.HelpViewerObject);
                Assert.True(dlg.Visible);
                var buttons = All(dlg).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).ToList();
                // With no history yet, Back starts disabled.
                Assert.False(buttons.Single(b => b.Text == PlantToolsResources.Help_Btn_Back_Caption).Enabled);

                // Home navigates to HomeLink (without the WebView2 runtime that ends at its loader,
                // see the notes) and keeps the hover image of the pressed button.
                var home = ((BarItemLink)buttons.Single(b => b.Text == PlantToolsResources.Help_Btn_Home_Caption).Tag).Item;
                int normalImage = home.ImageOptions.ImageIndex;
                buttons.Single(b => b.Text == PlantToolsResources.Help_Btn_Home_Caption).PerformClick();
                Pump(300);
                // The pressed button keeps the image next to its normal one.
                Assert.Equal(normalImage + 1, home.ImageOptions.ImageIndex);
                Assert.Null(All(dlg).OfType<Microsoft.Web.WebView2.WinForms.WebView2>().Single().CoreWebView2);
                // The WebView2 control paints through user32 BeginPaint, which Mono lacks.
                Assert.All(errors, e => Assert.IsType<EntryPointNotFoundException>(e));

                // A URL without a scheme still goes to the open window rather than a new one.
                HelpViewer.ShowHelp("127.0.0.1:9/page2.html");
                Pump(200);
                Assert.Same(dlg, AllModuleSettings.HelpViewerObject);
                Assert.Single(Mine<HelpViewerDlg>());

                // Relocalised on a language change.
                dlg.Text = "x";
                // The culture is restored after the switch so later tests keep their resources;
                // the title must still be re-read.
                var culture = PlantToolsResources.Culture;
                PlantToolResources.SetResourcesLanguage(Language.English, false);
                PlantToolsResources.Culture = culture;
                Assert.Equal(PlantToolsResources.Help_Title, dlg.Text);

                // The size set here must come back in the next window after this one is closed.
                dlg.ClientSize = new System.Drawing.Size(700, 500);
                dlg.Close();
                Pump(200);
                HelpViewer.ShowHelp(null);
                Pump(300);
                var second = Assert.IsType<HelpViewerDlg>(AllModuleSettings.HelpViewerObject);
                Assert.NotSame(dlg, second);
                Assert.Equal(new System.Drawing.Size(700, 500), second.ClientSize);
                second.Close();
            } finally {
                // Lets pending close messages run while errors are still collected.
                Pump(100);
                Application.ThreadException -= onError;
                // Cleared as at the start, because the slot is shared.
                AllModuleSettings.HelpViewerObject = null;
                HelpViewer.HomeLink = oldHome;
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\FenroNor\PlantTools\HelpViewer", false);
            }
        }
    }
}
