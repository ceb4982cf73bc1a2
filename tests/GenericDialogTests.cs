/*
 * Tests GenericDialog's static show calls end to end on real WinForms forms. Answer installs a
 * shown hook that queues a press onto each form's message loop with BeginInvoke, and starts a
 * 20-second UI timer that aborts any GenericDialogForm still open. A failure inside the press, or
 * the timeout, is stored and rethrown once show() returns, and the hook is cleared in finally.
 * Each test takes its own ids above IdBase and removes their stored results afterwards, because
 * that storage outlives a single test.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using FenroNor.PlantToolsCommon;
using FenroNor.PlantToolResources.Resources;
using Xunit;

namespace PlantTools.Tests {
    /// <summary>
    /// GenericDialog through its public calls: a hook on OnGenericDialogFormShown presses the
    /// buttons of the shown form; a watchdog aborts a form that stays open.
    /// </summary>
    [Collection("WinForms")]
    public class GenericDialogTests {
        /// <summary>
        /// Each test uses ids in its own band of ten above this base (0–7, 10, 20–21, 30–31, 40,
        /// 50), so a result stored by one test is not read by another.
        /// </summary>
        const int IdBase = 90500;

        /// <summary>
        /// Yields every descendant depth-first, each parent before its children, so buttons nested
        /// inside panels are found as well.
        /// </summary>
        static IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>
        /// Takes the first visible button with the wanted DialogResult; if there is none, First
        /// throws, and Answer turns that into an abort and a rethrow.
        /// </summary>
        static void Press(GenericDialogForm form, DialogResult button) =>
            All(form).OfType<IButtonControl>().First(b => b.DialogResult == button && ((Control)b).Visible).PerformClick();

        /// <summary>Runs show(); each form it opens is handed to press once the form is shown.</summary>
        static T Answer<T>(Func<T> show, Action<GenericDialogForm> press, List<GenericDialogForm> shown = null) {
            // The callbacks run on this thread's message loop while show() blocks in the modal
            // loop, so failure is set there and read after show() returns.
            Exception failure = null;
            // Overwrites any earlier hook; the finally block sets it back to null.
            GenericDialog.OnGenericDialogFormShown = (s, e) => {
                var form = (GenericDialogForm)s;
                shown?.Add(form);
                // BeginInvoke defers press until the message loop picks it up, after the shown
                // handler has returned.
                form.BeginInvoke((Action)(() => {
                    // Setting Abort ends the modal loop so show() returns; the caught exception is
                    // rethrown afterwards.
                    try { press(form); } catch (Exception ex) { failure = ex; form.DialogResult = DialogResult.Abort; }
                }));
            };
            // A WinForms timer ticks on the UI thread, so it still fires while a dialog's modal
            // loop is running.
            var watchdog = new Timer { Interval = 20000 };
            watchdog.Tick += (s, e) => {
                failure = new TimeoutException("dialog left open");
                // A snapshot is taken with ToList because closing forms changes
                // Application.OpenForms.
                foreach (var f in Application.OpenForms.OfType<GenericDialogForm>().ToList()) f.DialogResult = DialogResult.Abort;
            };
            watchdog.Start();
            try {
                T result = show();
                // The value from show() is discarded if the press failed or the timer fired.
                if (failure != null) throw failure;
                return result;
            } finally {
                // Disposing stops the timer, so it cannot abort a dialog in a later test.
                watchdog.Dispose();
                GenericDialog.OnGenericDialogFormShown = null;
            }
        }

        [Fact]
        public void EachFamilyReturnsThePressedButton() {
            int id = IdBase;
            // Each case pairs a show call with the button to press; the ids id+1 to id+7 match the
            // cleanup loop below.
            var cases = new (Func<DialogResult> show, DialogResult press)[] {
                (() => GenericDialog.ShowInfo(id + 1, "info", "content|details"), DialogResult.No),
                (() => GenericDialog.ShowWarning(id + 2, "warning", "content"), DialogResult.OK),
                (() => GenericDialog.ShowMessageBox(id + 3, "message", "content", GenericDialogButtons.YesNoCancel), DialogResult.Cancel),
                (() => GenericDialog.ShowOkCancelInfo(id + 4, "ok or cancel", "content"), DialogResult.OK),
                (() => GenericDialog.ShowYNQuestion(id + 5, "yes or no", "content"), DialogResult.Yes),
                (() => GenericDialog.ShowYNCQuestion(id + 6, "yes, no or cancel", "content"), DialogResult.No),
                (() => GenericDialog.ShowGenericDialog(id + 7, mainInstruction: "generic", buttons: GenericDialogButtons.OKCancel), DialogResult.Cancel),
            };
            var shown = new List<GenericDialogForm>();
            try {
                foreach (var c in cases)
                    Assert.Equal(c.press, Answer(c.show, f => Press(f, c.press), shown));
                // shown[3] is the form from the fourth case, ShowOkCancelInfo, which is expected
                // to carry the Information icon.
                Assert.Equal(GenericDialogIcons.Information, shown[3].MainIcon);
            } finally {
                // Runs even when an assertion fails, so no stored result is left behind.
                for (int i = 1; i <= 7; i++) DoNotShowAgainFlagDialogResultStorage.Remove(id + i);
            }
        }

        [Fact]
        public void ShowErrorPutsTheExceptionIntoTheDetails() {
            int id = IdBase + 10;
            Exception ex;
            // Throwing and catching gives the exception a stack trace that names this test method,
            // which the last assertion looks for.
            try { throw new InvalidOperationException("disk on fire"); } catch (Exception e) { ex = e; }
            string details = null, content = null;
            try {
                // Content and ExpandedInfo are read inside the press callback, while the form is
                // still open.
                var result = Answer(() => GenericDialog.ShowError(id, null, "Could not save", null, ex),
                    f => { details = f.ExpandedInfo; content = f.Content; Press(f, DialogResult.OK); });
                Assert.Equal(DialogResult.OK, result);
                Assert.Contains("disk on fire", content);
                Assert.Contains("InvalidOperationException", details);
                Assert.Contains(nameof(ShowErrorPutsTheExceptionIntoTheDetails), details);
            } finally {
                DoNotShowAgainFlagDialogResultStorage.Remove(id);
            }
        }

        [Fact]
        public void RadioAndTaskBoxesReturnTheChosenIndex() {
            int id = IdBase + 20;
            try {
                // The radio controls carry their index in Tag; checking the one tagged 2 (the
                // third of "a|b|c") makes the dialog return 2.
                int radio = Answer(() => GenericDialog.ShowRadioBox(id, null, "pick", "content", "a|b|c", 0), f => {
                    All(f).OfType<DevExpress.XtraEditors.CheckEdit>().Single(r => Equals(r.Tag, 2)).Checked = true;
                    Press(f, DialogResult.OK);
                });
                Assert.Equal(2, radio);
                // Cancel yields -1 whatever the default index was, here 0.
                Assert.Equal(-1, Answer(() => GenericDialog.ShowRadioBox(id, null, "pick", "content", "a|b|c", 0),
                    f => Press(f, DialogResult.Cancel)));

                // Task buttons are split on '|', and each holds a caption and an explanation after
                // '\n'; clicking the one tagged 1 closes the dialog with 1 without any OK press.
                int task = Answer(() => GenericDialog.ShowTaskBox(id + 1, -1, null, null, "choose", "content",
                        taskButtons: "First\nexplained|Second\nexplained"),
                    f => All(f).OfType<GenericDialog_Form_TaskButton>().Single(b => Equals(b.Tag, 1)).PerformClick());
                Assert.Equal(1, task);
            } finally {
                DoNotShowAgainFlagDialogResultStorage.Remove(id);
                DoNotShowAgainFlagDialogResultStorage.Remove(id + 1);
            }
        }

        [Fact]
        public void VerificationCheckBoxIsStoredPerDialogId() {
            int id = IdBase + 30;
            try {
                // The final true shows the verification check box; this overload returns a
                // DoNotShowAgainFlagDialogResult instead of a bare DialogResult.
                var result = Answer(() => GenericDialog.ShowYNQuestion(id, -1, null, null, "content", "ask", null,
                        GenericDialogIcons.None, true),
                    f => { f.VerificationCheckBoxChecked = true; Press(f, DialogResult.Yes); });
                Assert.Equal(DialogResult.Yes, result.DlgResult);
                Assert.True(result.DoNotShowAgainFlag);

                // Reloading from the registry shows the flag was persisted and not only kept in
                // memory.
                DoNotShowAgainFlagDialogResultStorage.FromRegistry();
                Assert.True(DoNotShowAgainFlagDialogResultStorage.GetDefinition(id).DoNotShowAgainFlag);
                // id+1 was never shown, and its definition reads as not flagged.
                Assert.False(DoNotShowAgainFlagDialogResultStorage.GetDefinition(id + 1).DoNotShowAgainFlag);
            } finally {
                DoNotShowAgainFlagDialogResultStorage.Remove(id);
                DoNotShowAgainFlagDialogResultStorage.Remove(id + 1);
            }
        }

        [Fact]
        public void RemindMeLaterSuppressesTheDialogAndKeepsTheAnswer() {
            int id = IdBase + 40;
            // as 009 passes them for the subscription reminder
            var flags = SkipReminderFlagDefinition.SkipReminderFlag.Next1Day | SkipReminderFlagDefinition.SkipReminderFlag.Next2Days;
            Func<DoNotShowAgainFlagDialogResult> show = () =>
                GenericDialog.ShowInfo(id, -1, null, null, "content", "later?", null, GenericDialogIcons.None, false, flags, false, null);
            var shown = new List<GenericDialogForm>();
            try {
                // Only this first call opens a form; after Yes is pressed, the current skip flag
                // is Next1Day.
                var first = Answer(show, f => Press(f, DialogResult.Yes), shown);
                Assert.Equal(DialogResult.Yes, first.DlgResult);
                Assert.Equal(SkipReminderFlagDefinition.SkipReminderFlag.Next1Day, first.CurrentSkipReminderFlag);

                // within the day the dialog stays hidden and answers with the stored result
                Assert.Equal(DialogResult.Yes, Answer(show, f => Press(f, DialogResult.No), shown).DlgResult);
                // also once the storage is read back from the registry (which keeps no DlgResult)
                DoNotShowAgainFlagDialogResultStorage.FromRegistry();
                // After the reload only the skip flag is compared, since the registry keeps no
                // DlgResult.
                Assert.Equal(SkipReminderFlagDefinition.SkipReminderFlag.Next1Day, Answer(show, f => Press(f, DialogResult.No), shown).CurrentSkipReminderFlag);
                // Both suppressed calls opened no form, so shown still holds only the first one.
                Assert.Single(shown);

                // Removing the stored entry makes the next call show the dialog again and return
                // the new press, No.
                DoNotShowAgainFlagDialogResultStorage.Remove(id);
                Assert.Equal(DialogResult.No, Answer(show, f => Press(f, DialogResult.No), shown).DlgResult);
                Assert.Equal(2, shown.Count);
            } finally {
                DoNotShowAgainFlagDialogResultStorage.Remove(id);
            }
        }

        [Fact]
        public void AReducingReminderDropsItsLongestSpanOnceThatSpanHasPassed() {
            // With TwoWeeks|OneWeek and a first access 13 days ago, both spans stay; at 14 days
            // the two-week span has passed, so the getter drops TwoWeeks, leaving OneWeek, and
            // reports IsSkipReminderReduced.
            var stored = new DoNotShowAgainFlagDialogResult {
                ReduceSkipReminder = true,
                SkipReminder = SkipReminderFlagDefinition.SkipReminderFlag.TwoWeeks | SkipReminderFlagDefinition.SkipReminderFlag.OneWeek,
                SkipReminderFirstAccessDate = DateTime.UtcNow.AddDays(-13)
            };
            Assert.Equal(SkipReminderFlagDefinition.SkipReminderFlag.TwoWeeks | SkipReminderFlagDefinition.SkipReminderFlag.OneWeek, stored.SkipReminder);
            stored.SkipReminderFirstAccessDate = DateTime.UtcNow.AddDays(-14);
            Assert.Equal(SkipReminderFlagDefinition.SkipReminderFlag.OneWeek, stored.SkipReminder);
            Assert.True(stored.IsSkipReminderReduced);
        }

        /// <summary>
        /// Records each requested help link instead of opening it.
        /// </summary>
        class Viewer : IHelpViewerBase {
            public readonly List<string> Shown = new List<string>();
            public void ShowHelp(string helpLink) => Shown.Add(helpLink);
            public string HomeLink { get; set; }
        }

        /// <summary>The resources with a help page for one dialog key.</summary>
        class HelpPages : ResourceManager {
            readonly ResourceManager _inner;
            readonly string _key, _page;
            public HelpPages(ResourceManager inner, string key, string page) { _inner = inner; _key = key; _page = page; }
            /// <summary>
            /// Only the one help key is answered here; every other string and object lookup goes to
            /// the wrapped manager.
            /// </summary>
            public override string GetString(string name, CultureInfo culture) => name == _key ? _page : _inner.GetString(name, culture);
            public override object GetObject(string name, CultureInfo culture) => _inner.GetObject(name, culture);
        }

        [Fact]
        public void F1AsksTheHelpViewerForThePageOfTheDialogId() {
            int id = IdBase + 50;
            var viewer = new Viewer();
            var oldViewer = GenericDialog.HelpViewerBase;
            var oldCulture = PlantToolsResources.Culture;
            // The private static resourceMan field is written by reflection to swap in HelpPages,
            // and the saved manager is put back in finally.
            var resources = typeof(PlantToolsResources).GetField("resourceMan", BindingFlags.Static | BindingFlags.NonPublic);
            var oldResources = PlantToolsResources.ResourceManager;
            GenericDialog.HelpViewerBase = viewer;
            GenericDialogForm.HelpViewerBase = null; // the form takes GenericDialog's viewer
            // Fixes the culture passed to resource lookups; the old culture is restored
            // afterwards.
            PlantToolsResources.Culture = CultureInfo.InvariantCulture;
            // The key pads the id to five digits, so id 90550 gives
            // GenericDialog_90550_HelpSource.
            resources.SetValue(null, new HelpPages(oldResources, $"GenericDialog_{id:00000}_HelpSource", "dialogs/90550.html"));
            try {
                Answer(() => GenericDialog.ShowWarning(id, "help?", "content"), f => {
                    // OnHelpRequested is protected, so reflection calls it to raise the help
                    // request that F1 would raise.
                    typeof(Control).GetMethod("OnHelpRequested", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(f, new object[] { new HelpEventArgs(default) });
                    Press(f, DialogResult.OK);
                });
            } finally {
                resources.SetValue(null, oldResources);
                GenericDialog.HelpViewerBase = oldViewer;
                // Reset to null again so later forms take GenericDialog's viewer.
                GenericDialogForm.HelpViewerBase = null;
                PlantToolsResources.Culture = oldCulture;
                DoNotShowAgainFlagDialogResultStorage.Remove(id);
            }
            // Checked after the shared settings are restored: exactly one help request, for the
            // substituted page.
            Assert.Equal(new[] { "dialogs/90550.html" }, viewer.Shown);
        }
    }
}
