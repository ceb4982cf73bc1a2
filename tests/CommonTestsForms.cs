using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FenroNor.PlantToolsCommon.Sort;
using FenroNor.PlantToolsCommon.Wizard;
using Xunit;

namespace FenroNor.PlantToolsCommon.Tests
{
    /// <summary>
    /// 004 PlantToolsCommon forms and controls, shown under Xvfb and driven through their buttons,
    /// check boxes and editors.
    /// </summary>
    [Collection("WinForms")]
    public class CommonTestsForms
    {
        /// <summary>
        /// Reads a private instance field by name. GetField returns null for a wrong name or for a
        /// private field declared on a base class, which shows up here as a NullReferenceException;
        /// a wrong T gives an InvalidCastException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Raises Leave as focus moving away would.</summary>
        private static void Leave(Control control)
        {
            // OnLeave is protected, so it is invoked by reflection. This raises Leave without
            // depending on focus really moving.
            typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void ConnectionSettingsControl_MarksMissingValuesAndWritesEdits()
        {
            using (var form = new Form())
            {
                var control = new ConnectionSettingsControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                Assert.False(control.HasErrors);

                var settings = new ConnectionSettings { ProxySettingsType = ProxySettingsType.Custom, ProxyServerName = "", UseSpecificCredentials = true };
                int changes = 0;
                control.ConnectionSettingsChanged += (s, e) => changes++;
                control.ConnectionSettings = settings;
                Assert.True(control.HasErrors);

                var server = Field<Control>(control, "_txbServerName");
                server.Text = " proxy.local ";
                // The typed server name is only written to the settings on Leave, trimmed of
                // surrounding spaces.
                Leave(server);
                Assert.Equal("proxy.local", settings.ProxyServerName);
                // A server name alone does not clear the errors; switching to Windows credentials
                // below does.
                Assert.True(control.HasErrors);

                Field<DevExpress.XtraEditors.CheckEdit>(control, "_chkWindowsCredentials").Checked = true;
                Assert.False(settings.UseSpecificCredentials);
                Assert.False(control.HasErrors);

                Field<DevExpress.XtraEditors.CheckEdit>(control, "_chkUseProxyServer").Checked = false;
                Assert.Equal(ProxySettingsType.None, settings.ProxySettingsType);
                // Each of the three edits raises ConnectionSettingsChanged at least once; extra
                // raises are allowed.
                Assert.True(changes >= 3);
                // Validate is expected not to throw for the settings as last written.
                settings.Validate();
            }
        }

        [Fact]
        public void ProgressForm_StepsAndCancels()
        {
            using (var form = new ProgressForm(3, "start"))
            {
                form.Show();
                form.Step();
                form.Step("second");
                var bar = Field<ProgressBar>(form, "m_progressBar");
                // With a maximum of 3, two steps leave the bar at 2.
                Assert.Equal(2, bar.Value);
                Assert.Equal("second", Field<Label>(form, "m_statusLbl").Text);
                Assert.False(form.IsCanceled);

                var cancel = Field<Button>(form, "m_cancelBtn");
                cancel.PerformClick();
                Assert.True(form.IsCanceled);
                // The cancel button is disabled once pressed.
                Assert.False(cancel.Enabled);
            }
        }

        [Fact]
        public void FindReplaceForm_RaisesFindAndReplaceWithTheEnteredText()
        {
            using (var form = new FindReplaceForm(null))
            {
                var raised = new List<string>();
                form.FindNextEvent += (s, e) => raised.Add("find:" + form.FindInfo.FindString);
                form.ReplaceAllEvent += (s, e) => raised.Add("all:" + form.FindInfo.ReplaceString);
                form.Show();
                Assert.True(form.Width >= form.MinimumSize.Width && form.Height >= form.MinimumSize.Height, form.Size.ToString());
                foreach (var name in new[] { "m_findTextBox", "m_findNextBtn", "m_cancelBtn" })
                {
                    var c = Field<Control>(form, name);
                    // Child bounds are mapped through screen coordinates into the form's client
                    // area, because the controls may sit in nested containers such as tabs.
                    var bounds = form.RectangleToClient(c.Parent.RectangleToScreen(c.Bounds));
                    Assert.True(!bounds.IsEmpty && form.ClientRectangle.Contains(bounds), name + " " + bounds);
                }

                Field<Control>(form, "m_findTextBox").Text = "P-10*";
                Field<DevExpress.XtraEditors.CheckEdit>(form, "m_usingWildcardsCheckBox").Checked = true;
                Field<Button>(form, "m_findNextBtn").PerformClick();

                form.SelectReplaceTab();
                // Switching to the replace tab carries the find text over.
                Assert.Equal("P-10*", Field<Control>(form, "m_replaceFindTextBox").Text);
                Field<Control>(form, "m_replaceWithTextBox").Text = "P-20";
                Field<Button>(form, "m_replaceAllBtn").PerformClick();

                // Each button raises exactly one event, in this order, reading the text entered at
                // that moment.
                Assert.Equal(new[] { "find:P-10*", "all:P-20" }, raised);
                // The wildcard pattern matches regardless of case, and only from the start of the
                // text: "xp-101" fails.
                Assert.True(FindUtils.IsMatch("p-101", form.FindInfo));
                Assert.False(FindUtils.IsMatch("xp-101", form.FindInfo));
            }
        }

        [Fact]
        public void SortColumnsForm_ReordersLevelsAndAccepts()
        {
            var info = new SortInfo(new Dictionary<string, string> { { "Tag", "Tag no." }, { "Size", "Size" } });
            info.AddLevel().Column = "Tag";
            var size = info.AddLevel();
            size.Column = "Size";
            size.SortOrder = SortOrderType.Descending;

            using (var form = new SortColumnsForm(info))
            {
                form.Show();
                var grid = Field<DataGridView>(form, "m_dataGridView");
                Assert.Equal(2, grid.Rows.Count);

                grid.CurrentCell = grid.Rows[1].Cells[0];
                Field<Button>(form, "m_upBtn").PerformClick();
                Assert.Same(size, info.SortLevels[0]);
                // Ascending levels get no suffix; only descending ones get " DESC".
                Assert.Equal("[Size] DESC,[Tag]", FilterUtils.CreateSortString(info.SortLevels));

                Field<Button>(form, "m_addLevelBtn").PerformClick();
                Assert.Equal(3, info.SortLevels.Count);
                Field<Button>(form, "m_deleteLevelBtn").PerformClick();
                Assert.Equal(2, info.SortLevels.Count);

                Field<Button>(form, "_okBtn").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }

        /// <summary>
        /// Minimal two-page wizard. GetPage returns First for 1 and Second for every other number.
        /// </summary>
        private sealed class TwoPageWizard : IWizard
        {
            public readonly BaseWizardPage First = new BaseWizardPage();
            public readonly BaseWizardPage Second = new BaseWizardPage();
            public event EventHandler PageCompletedStatusChanged;
            public event EventHandler RequestNextPage;
            public event EnableNextButtonHandler EnableNextButtonEvent;
            public IWizardPage GetStartupPage() => First;
            public IWizardPage GetNextPage(IWizardPage currentPage) => currentPage == First ? Second : null;
            public IWizardPage GetPreviousPage(IWizardPage currentPage) => currentPage == Second ? First : null;
            public IWizardPage GetPage(int pageNumber) => pageNumber == 1 ? First : Second;
            public List<string> GetDeveloperPageList() => null;
            public void GoToNextPage() => RequestNextPage?.Invoke(this, EventArgs.Empty);
            public string WizardName => "Import";
            public void Dispose() { }
        }

        [Fact]
        public void WizardForm_StepsThroughThePagesToFinish()
        {
            var wizard = new TwoPageWizard();
            using (var form = new WizardForm(wizard))
            {
                form.Show();
                Assert.Equal("Import", form.Text);
                var next = Field<Button>(form, "_nextBtn");
                var prev = Field<Button>(form, "_prevBtn");
                // Previous is disabled on the startup page because GetPreviousPage(First) is null.
                Assert.False(prev.Enabled);

                next.PerformClick();
                Assert.Same(wizard.Second, Field<IWizardPage>(form, "_currentPage"));
                Assert.True(prev.Enabled);
                // On the last page, where GetNextPage returns null, the next button shows the
                // finish text.
                Assert.Equal(FenroNor.PlantToolResources.Resources.PlantToolsResources.Wizard_Finish, next.Text);

                prev.PerformClick();
                Assert.Same(wizard.First, Field<IWizardPage>(form, "_currentPage"));
                // GoToNextPage raises RequestNextPage, which moves the form to the second page, so
                // the following click finishes.
                wizard.GoToNextPage();
                next.PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }

        [Fact]
        public void ValidationInfoForm_ListsTheValidationInfos()
        {
            var ex = new ValidationException("invalid");
            ex.AddValidationExceptionInfo(new ValidationExceptionInfo("Tag", "is empty"));
            ex.AddValidationExceptionInfo(new ValidationExceptionInfo("Size", "is negative", "size=-1"));

            using (var form = new ValidationInfoForm(ex))
            {
                form.Show();
                var list = Field<ListBox>(form, "m_errorListBox");
                // Each line is "column: message"; the third constructor argument is not listed.
                Assert.Equal(new object[] { "Tag: is empty", "Size: is negative" }, list.Items.Cast<object>().ToArray());
            }
        }

        [Fact]
        public void SignIn_ReturnsTheEnteredCredentialsOnOk()
        {
            string user = "old", password = "", shownUser = null;
            var timer = new Timer { Interval = 50 };
            // SignIn.Do blocks in a modal dialog, so this Forms timer ticks inside that dialog's
            // message loop on the test thread, finds the visible sign-in form and fills it in. It
            // is stopped first so a later tick cannot handle the same form twice.
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open is SignInForm signIn && signIn.Visible)
                    {
                        timer.Stop();
                        try
                        {
                            var boxes = new List<TextBox>();
                            // The text boxes are collected in the order of the first child
                            // container's Controls collection; the test takes the first as the
                            // user name and the second as the password.
                            foreach (Control c in signIn.Controls[0].Controls)
                            {
                                if (c is TextBox box) boxes.Add(box);
                            }
                            // Records what the form shows before editing, to check that the
                            // incoming user name was filled in.
                            shownUser = boxes[0].Text;
                            boxes[0].Text = "jane";
                            boxes[1].Text = "pw";
                            ((Button)signIn.AcceptButton).PerformClick();
                        }
                        catch (Exception)
                        {
                            // thrown on, it would open Mono's modal exception dialog: close the sign-in form, Do fails
                            signIn.DialogResult = DialogResult.Abort;
                        }
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                Assert.True(new SignIn().Do("Plant A", ref user, ref password));
            }
            finally
            {
                // Disposed in finally so the timer cannot tick into a later test if Do throws.
                timer.Dispose();
            }
            Assert.Equal("old", shownUser);
            Assert.Equal("jane", user);
            Assert.Equal("pw", password);
        }

        [Fact]
        public void AboutBox_ShowsTheProductAndHidesEmptyLines()
        {
            using (var box = new AboutBox("About", "ElriTor", "3.1", "SN-1", "Tag editor", null, "30 days"))
            {
                box.Show();
                Assert.Equal("ElriTor", Field<Control>(box, "_LblProductName").Text);
                Assert.Contains("3.1", Field<Control>(box, "_LblVersion").Text);
                Assert.True(Field<Control>(box, "_LblRentalPeriod").Visible);
                // The expiration argument is null, so its label is hidden while the rental period
                // is shown.
                Assert.False(Field<Control>(box, "_LblExpirationDate").Visible);
                Assert.NotNull(Field<DevExpress.XtraEditors.PictureEdit>(box, "_pedLogoImage").Image);
            }
        }

        [Fact]
        public void PlainControls_HideEmptyColumnsAndPropagateChecks()
        {
            using (var form = new Form())
            {
                var grid = new DataGridViewEx { AllowUserToAddRows = false };
                var tree = new CustomDrawTreeView { CheckBoxes = true };
                form.Controls.Add(grid);
                form.Controls.Add(tree);
                form.Show();

                var table = new System.Data.DataTable();
                table.Columns.Add("Tag");
                table.Columns.Add("Note");
                table.Rows.Add("P-101", "");
                grid.DataSource = table;
                grid.HideEmptyColumns = true;
                Assert.True(grid.Columns["Tag"].Visible);
                // A column whose only value is an empty string counts as empty.
                Assert.False(grid.Columns["Note"].Visible);

                var root = tree.Nodes.Add("Plant");
                var a = root.Nodes.Add("A");
                var b = root.Nodes.Add("B");
                tree.SetNodeCheckState(a, true, true);
                // A parent becomes checked only once all of its children are checked.
                Assert.False(root.Checked);
                tree.SetNodeCheckState(b, true, true);
                Assert.True(root.Checked);
                tree.SetAllNodesCheckState(false);
                Assert.False(a.Checked || b.Checked || root.Checked);
                // A node that is not in this tree is rejected.
                Assert.Throws<ArgumentException>(() => tree.SetNodeCheckState(new TreeNode("x"), true, false));
            }
        }

        [Fact]
        public void AsyncOperationUtils_GivesAThreadWithoutContextAWindowsFormsContext()
        {
            System.ComponentModel.AsyncOperation operation = null;
            // A new thread has no SynchronizationContext; CreateOperation is expected to install a
            // Windows Forms one. Join makes the result visible before asserting.
            var thread = new System.Threading.Thread(() => operation = AsyncOperationUtils.CreateOperation("state"));
            thread.Start();
            thread.Join();
            Assert.Equal("state", operation.UserSuppliedState);
            Assert.IsType<WindowsFormsSynchronizationContext>(operation.SynchronizationContext);
        }

        [Fact]
        public void ExceptionDetailForm_ShowsTheException()
        {
            Exception ex;
            // Thrown rather than just constructed, so the exception has a stack trace containing
            // this test method.
            try { throw new InvalidOperationException("broken pump"); }
            catch (Exception e) { ex = e; }

            using (var form = new ExceptionDetailForm(ex))
            {
                form.Show();
                // Type.ToString gives the namespace-qualified name.
                Assert.Equal(typeof(InvalidOperationException).ToString(), Field<TextBox>(form, "m_exceptionTypeTxtBox").Text);
                Assert.Equal("broken pump", Field<TextBox>(form, "m_exceptionMessageTxtBox").Text);
                Assert.Contains(nameof(ExceptionDetailForm_ShowsTheException), Field<TextBox>(form, "m_callStackTxtBox").Text);
            }
        }

        [Fact]
        public void ImageProcessing_LoadsPalettedImagesAndDrawsWithTheGivenOpacity()
        {
            using (var source = new System.Drawing.Bitmap(8, 8))
            {
                using (var g = System.Drawing.Graphics.FromImage(source)) g.Clear(System.Drawing.Color.Red);
                using (var bitmap = ImageProcessing.CreateTransparentBitmap(source, 0.25))
                {
                    // Opaque red at opacity 0.25 gives alpha 0.25 × 255 ≈ 64; the range allows for
                    // rounding.
                    Assert.InRange(bitmap.GetPixel(4, 4).A, 60, 68);
                }
            }
            // An image with a palette loads too.
            string gif = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".gif");
            try
            {
                // An 8bpp indexed bitmap is saved as GIF so the file carries a palette.
                using (var indexed = new System.Drawing.Bitmap(8, 8, System.Drawing.Imaging.PixelFormat.Format8bppIndexed)) indexed.Save(gif, System.Drawing.Imaging.ImageFormat.Gif);
                using (var loaded = ImageProcessing.LoadImageSafeMode(gif)) Assert.Equal(8, loaded.Width);
            }
            finally
            {
                // File.Delete does not throw when the file was never written.
                System.IO.File.Delete(gif);
            }
        }
    }
}
