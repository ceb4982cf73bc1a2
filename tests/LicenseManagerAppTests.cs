using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolsCommon;
using FenroNor.Swp;
using welriria.LicenseManager;
using Xunit;

namespace PlantTools.Tests {
    /// <summary>
    /// The licence manager's main window beside the licence service started as the README says (the server tests' fixture),
    /// whose start ends at its licence file; dialogs are answered through GenericDialog.OnGenericDialogFormShown, other
    /// forms by a timer, nothing stays open.
    /// </summary>
    [Collection("LicenseServerPort19801")]
    public class LicenseManagerAppTests : IClassFixture<LicenseServiceProcess> {
        /// <summary>
        /// Dialog ids the commands of this class can show. Dialogs answers only these, and
        /// WithSettings clears their stored answers.
        /// </summary>
        static readonly int[] DialogIds = { 1070, 1071, 1072, 1075, 1076, 1078, 1085, 1151, 1152, 1153 };

        static IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>
        /// Searches all descendants; Single throws when the name is missing or appears twice.
        /// </summary>
        static T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true).Single();

        /// <summary>
        /// Pumps messages while waiting so UI-thread updates such as label text can happen. Polls
        /// every 20 ms and fails after 20 s.
        /// </summary>
        static void WaitFor(Func<bool> condition) {
            for (var end = DateTime.UtcNow.AddSeconds(20); !condition(); Thread.Sleep(20)) {
                Assert.True(DateTime.UtcNow < end, "timed out");
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Runs act; returns (id, main instruction, content) of each of this class's GenericDialogs it showed, each
        /// closed with its button. The hook catches them when shown; as other test classes set the same static hook,
        /// a timer also answers them, so none stays open.
        /// </summary>
        static List<(int Id, string Main, string Content)> Dialogs(Action act) {
            var shown = new List<(int, string, string)>();
            // Hook and timer can both see the same form; the set makes sure each form is recorded
            // and clicked only once.
            var answered = new HashSet<GenericDialogForm>();
            void Answer(GenericDialogForm form) {
                if (!DialogIds.Contains(form.DialogID) || !answered.Add(form)) return;
                shown.Add((form.DialogID, form.MainInstruction, form.Content));
                form.BeginInvoke((Action)(() => {
                    // Clicks the first visible button with a result. Without one, First throws and
                    // the form is aborted so the modal call returns.
                    try { All(form).OfType<IButtonControl>().First(b => b.DialogResult != DialogResult.None && ((Control)b).Visible).PerformClick(); }
                    catch (InvalidOperationException) { form.DialogResult = DialogResult.Abort; }
                }));
            }
            // dialogs of other test classes running meanwhile go on to the hook that was set before
            EventHandler previous = GenericDialog.OnGenericDialogFormShown;
            EventHandler hook = (s, e) => {
                if (DialogIds.Contains(((GenericDialogForm)s).DialogID)) Answer((GenericDialogForm)s);
                else previous?.Invoke(s, e);
            };
            // Fallback for dialogs whose Shown event went to another class's hook.
            var timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) => {
                try { foreach (var f in Application.OpenForms.OfType<GenericDialogForm>().Where(f => f.Visible).ToList()) Answer(f); }
                catch (InvalidOperationException) { } // another thread opened or closed a form meanwhile
            };
            GenericDialog.OnGenericDialogFormShown = hook;
            timer.Start();
            try { act(); } finally {
                timer.Dispose();
                // Restored only if still ours, so a hook set meanwhile by another class is left in
                // place.
                if (GenericDialog.OnGenericDialogFormShown == hook) GenericDialog.OnGenericDialogFormShown = previous;
            }
            return shown;
        }

        /// <summary>Runs act once a form of type T is shown (a modal one opened by the command that follows); closes leftovers after 20 s.</summary>
        static void WhenShown<T>(Action<T> act) where T : Form {
            // Must be set up before the command, because PerformClick blocks in the modal loop
            // where these ticks run.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            var started = DateTime.UtcNow;
            timer.Tick += (s, e) => {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                // Keeps polling until a visible form appears or 20 s have passed. If none appears,
                // act never runs and the caller's asserts fail.
                if (form == null && DateTime.UtcNow - started < TimeSpan.FromSeconds(20)) return;
                // Disposed before act so act runs at most once.
                timer.Dispose();
                // an exception here would open Mono's modal exception dialog: close the form, the test's asserts fail
                if (form != null) try { act(form); } catch (Exception) { form.Close(); }
            };
            timer.Start();
        }

        /// <summary>Points the manager at the local service for the test, then puts the settings and licence files back.</summary>
        static void WithSettings(Action act) {
            string file = NetworkLicensesSettings.NetworkLicensesSettingsFileName;
            var files = new[] { file, NetworkLicensesSettings.NetworkLicensesLicenseFileName };
            // Snapshot of both files, null when absent, so the finally can rewrite them or delete
            // ones that did not exist.
            var before = files.Select(f => File.Exists(f) ? File.ReadAllBytes(f) : null).ToList();
            string appConfig = MainForm.AppConfigFileName;
            // GetTempFileName creates an empty file, so the real app config is never written.
            MainForm.AppConfigFileName = Path.GetTempFileName();
            try {
                new AppConfig { ServerURL = "http://127.0.0.1:18280/Activation/" }.ToXml(MainForm.AppConfigFileName);
                new NetworkLicensesSettings { FileName = file, ServerAddress = "127.0.0.1" }.Save();
                act();
            } finally {
                File.Delete(MainForm.AppConfigFileName);
                MainForm.AppConfigFileName = appConfig;
                for (int i = 0; i < files.Length; i++)
                    if (before[i] != null) File.WriteAllBytes(files[i], before[i]); else File.Delete(files[i]);
                foreach (int id in DialogIds) DoNotShowAgainFlagDialogResultStorage.Remove(id);
            }
        }

        static string Unreachable(string address) => address + ": " + PlantToolsResources.LicensesServiceUnreachable;

        static MainForm Start() {
            var form = new MainForm();
            form.Show();
            try {
                // Start only returns once the label reports the service unreachable at 127.0.0.1.
                WaitFor(() => Find<Label>(form, "_connectionLbl").Text == Unreachable("127.0.0.1"));
            } catch {
                form.Close();   // its link would go on polling into the next tests
                throw;
            }
            return form;
        }

        [Fact]
        public void MainWindowShowsTheServiceUnreachableAndEachCommandEndsInItsRefusal() {
            WithSettings(() => {
                var form = Start();
                // Random prefix; the finally deletes every temp file starting with it.
                string temp = Path.Combine(Path.GetTempPath(), "lm_" + Guid.NewGuid().ToString("N"));
                try {
                    Assert.Empty(Find<ListView>(form, "_productsListView").Items);

                    void Press(string button) => Find<Button>(form, button).PerformClick();
                    var serial = Find<TextBox>(form, "_serialNumberTxtBox");
                    string refusal = PlantToolsResources.LicensesServiceUnreachable;
                    // Order matters: the first two run with an empty serial, and the serial set in
                    // the third case stays set for the rest.
                    var cases = new (Action act, int id, string main, string content)[] {
                        (() => Press("_activateBtn"), 1070, PlantToolsResources.ErrorText, PlantToolsResources.Msg_EmptySerialNumber),
                        (() => Press("_requestFileBtn"), 1070, PlantToolsResources.ErrorText, PlantToolsResources.Msg_EmptySerialNumber),
                        (() => { serial.Text = "12345-12345-123456-1"; Press("_activateBtn"); }, 1151, PlantToolsResources.Msg_LicenseActivatedFailed, refusal),
                        (() => form.CreateActivationRequestFile(serial.Text, temp + ".req"), 1071, PlantToolsResources.Msg_FailedToGenerateActivationRequestFile, refusal),
                        (() => form.LoadActivationAnswerFile(temp + ".req"), 1072, PlantToolsResources.Msg_FailedToImportActivationFile, refusal),
                        (() => form.ImportLicense(temp + ".lic"), 1152, PlantToolsResources.Msg_FailedToImportLicense, refusal),
                        (() => form.ExportLicense(temp + ".lic"), 1153, PlantToolsResources.Msg_FailedToExportLicense, refusal),
                        (() => Press("_checkNowBtn"), 1078, PlantToolsResources.ErrorText, refusal),
                        (() => Press("_resetBtn"), 1075, PlantToolsResources.Msg_NoBorrowedProductLicense, PlantToolsResources.Msg_NoBorrowedProductLicense_Content0),  // nothing selected
                    };
                    foreach (var c in cases)
                        Assert.Equal((c.id, c.main, c.content), Dialogs(c.act).Single());
                    // The failed export must leave no licence file behind.
                    Assert.False(File.Exists(temp + ".lic"));
                } finally {
                    form.Close();
                    foreach (var f in Directory.GetFiles(Path.GetTempPath(), Path.GetFileName(temp) + "*")) File.Delete(f);
                }
            });
        }

        [Fact]
        public void SettingsAreSavedAndReloadedAboutShowsAndExitClosesTheLink() {
            WithSettings(() => {
                var form = Start();
                try {
                    WhenShown<SettingsForm>(f => { Find<TextBox>(f, "_serverAddressTxtBox").Text = "localhost"; Find<Button>(f, "_okBtn").PerformClick(); });
                    Find<Button>(form, "_settingsBtn").PerformClick();
                    // The new address is written to the settings file when the settings form is
                    // closed with OK.
                    Assert.Equal("localhost", NetworkLicensesSettings.FromXmlFile(NetworkLicensesSettings.NetworkLicensesSettingsFileName).ServerAddress);
                    WaitFor(() => Find<Label>(form, "_connectionLbl").Text == Unreachable("localhost"));

                    bool aboutShown = false;
                    WhenShown<AboutBox>(f => { aboutShown = true; f.Close(); });
                    Find<Button>(form, "_aboutBtn").PerformClick();
                    Assert.True(aboutShown);

                    // Read before exit, because the form is disposed afterwards.
                    var link = typeof(MainForm).GetField("_serverLink", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    var connectivity = (ServerConnectivity)link.GetType().GetProperty("ServerConnectivity").GetValue(link);
                    Find<Button>(form, "_exitBtn").PerformClick();
                    Assert.True(form.IsDisposed);
                    Assert.True((bool)typeof(ServerConnectivity).GetField("_closed", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(connectivity));
                } finally {
                    if (!form.IsDisposed) form.Close();
                }
            });
        }

        [Fact]
        public void ResetRequestFileListsTheChosenBorrowedLicenses() {
            var requests = new RequestsToRest();
            // With nothing added, no file is written and null comes back.
            Assert.Null(requests.ToXmlFile());
            foreach (var sn in new[] { "SN-1", "SN-2" })
                requests.Add("12345-12345-123456-1", new BorrowedLicense("PlantDesigner", sn, "m", "u", DateTime.Today, DateTime.Today.AddMonths(6), "1.0", null));
            string file = requests.ToXmlFile();
            try {
                // TrimEnd because GetTempPath ends with a separator and GetDirectoryName does not.
                Assert.Equal(Path.GetTempPath().TrimEnd('/', '\\'), Path.GetDirectoryName(file));
                // The file name holds the product name and fourteen digits, with the extension
                // ".xlm".
                Assert.Matches(@"RequestsToRest_PlantDesigner_\d{14}\.xlm$", file);
                RequestsToRest back;
                // Read back with XmlSerializer to check that the order and the network serial of
                // each entry survive.
                using (var reader = File.OpenRead(file)) back = (RequestsToRest)new XmlSerializer(typeof(RequestsToRest)).Deserialize(reader);
                Assert.Equal(new[] { "SN-1", "SN-2" }, back.BorrowedLicensesToRest.Select(r => r.BorrowedLicense));
                Assert.All(back.BorrowedLicensesToRest, r => Assert.Equal("12345-12345-123456-1", r.NetworkLicense));
            } finally {
                File.Delete(file);
            }
        }
    }
}
