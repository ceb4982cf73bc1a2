using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTreeList.Nodes;
using FenroNor.DevExpressUtils;
using FenroNor.DevExpressUtils.Editors;
using FenroNor.DevExpressUtils.HelpViewer;
using FenroNor.PlantToolsAllModule;
using FenroNor.ElriTor;
using FenroNor.PlantToolResources.Resources;
using Xunit;
using Mode = FenroNor.DevExpressUtils.PropertyTransparencySlider.TransparencyMode;

namespace PlantTools.Tests {
    /// <summary>
    /// 007 DevExpressUtils controls on the DevExpress stand-in, shown under Xvfb and driven through
    /// their public members.
    /// </summary>
    [Collection("WinForms")]
    public class DevExpressUtilsTests {
        /// <summary>
        /// Depth-first: each control comes before its own children, so the first match is the
        /// outermost one.
        /// </summary>
        static IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>
        /// Returns the first match in the order of All, or any type match when name is null, and
        /// throws when nothing matches.
        /// </summary>
        static T Part<T>(Control parent, string name = null) where T : Control =>
            All(parent).OfType<T>().First(c => name == null || c.Name == name);

        /// <summary>
        /// Docking fills the client area, and DoEvents after Show creates the handles and runs
        /// layout before any state is read. Disposing the returned form also disposes the hosted
        /// control.
        /// </summary>
        static Form Host(Control c, int width, int height) {
            var form = new Form { ClientSize = new Size(width, height), StartPosition = FormStartPosition.CenterScreen };
            c.Dock = DockStyle.Fill;
            form.Controls.Add(c);
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void ProgressDialogShowsItsLinesAndCountsToTheEnd() {
            // OverallTitle is static, so it is cleared first to keep a value set by another test
            // out of the window text.
            ProgressDialog.OverallTitle = null;
            using (var dlg = new ProgressDialog("Exporting", "Drawings of unit 7", "Copying files", null, 10)) {
                dlg.Show(null, true);
                Assert.True(dlg.Visible && dlg.TopMost);
                Assert.Equal("ProgressDialog", dlg.Text);      // no title anywhere: the designer text without "ResXX:"
                Assert.False(Part<LabelControl>(dlg, "_message").Visible);
                // UpdateProgress(3, ...) sets 3, PerformStep gives 4, and UpdateProgress with only
                // a text steps again to 5.
                dlg.UpdateProgress(3, "P-101.dwg");
                dlg.PerformStep();
                dlg.UpdateProgress("P-102.dwg");
                Assert.Equal(5, dlg.Value);
                Assert.Equal("P-102.dwg", Part<LabelControl>(dlg, "_message").Text);
                Assert.Equal(5, Part<ProgressBarControl>(dlg).Value);
                dlg.Header = " ";                               // hides the header only: the description keeps the info panel
                Assert.False(Part<LabelControl>(dlg, "_header").Visible);
                Assert.True(Part<TableLayoutPanel>(dlg, "_lpInfo").Visible);
                // Stopping jumps the value to the maximum, 10 here, and hides the dialog.
                dlg.StopProgressBar();
                Assert.Equal(10, dlg.Value);
                Assert.False(dlg.Visible);
            }
            using (var owner = new Form { Text = "host" })
            using (var dlg = new ProgressDialog(maximum: 3)) {
                owner.Show();
                // Set after construction but before showing: with Title null, the shared title
                // becomes the window text.
                ProgressDialog.OverallTitle = "PlantTools";
                dlg.Title = null;
                dlg.ShowAsModeless(owner.Handle);
                Assert.True(dlg.Visible);
                Assert.Equal("PlantTools", dlg.Text);
                // Neither a header nor a description was given, so the info panel stays hidden.
                Assert.False(Part<TableLayoutPanel>(dlg, "_lpInfo").Visible);
                // Cleared again so later tests start without a shared title.
                ProgressDialog.OverallTitle = null;
            }
        }

        [Fact]
        public void TransparencySliderTakesTheValueFromSliderComboAndTextBox() {
            var slider = new PropertyTransparencySlider();
            using (var form = Host(slider, 420, 22)) {
                var track = Part<TrackBarControl>(slider);
                var combo = Part<ImageComboBoxEdit>(slider);
                var box = Part<ButtonEdit>(slider, "_bteSetInvisibilityEditor");
                // A new slider reports (None, 0) and shows neither the track nor the combo.
                slider.GetValue(out var mode, out var value);
                Assert.Equal((Mode.None, 0), (mode, value));
                Assert.False(track.Visible || combo.Visible);

                // Value mode shows both parts and mirrors the number into the track and the text
                // box.
                slider.SetValue(Mode.Value, 40);
                Assert.True(track.Visible && combo.Visible);
                Assert.Equal(40, track.Value);
                Assert.Equal(40, box.EditValue);

                track.Value = 70;                                // the slider
                slider.GetValue(out mode, out value);
                Assert.Equal((Mode.Value, 70), (mode, value));

                combo.EditValue = Mode.ByLayer;                  // the combo keeps the number for a switch back
                slider.GetValue(out mode, out value);
                Assert.Equal((Mode.ByLayer, 70), (mode, value));
                Assert.False(track.Visible);
                // In ByLayer mode the box shows the resource text, not the kept number.
                Assert.Equal(PlantToolsResources.Definition_ByLayer, box.EditValue);

                box.PerformClick(box.Properties.Buttons[0]);     // Delete: back to unset
                slider.GetValue(out mode, out value);
                Assert.Equal((Mode.None, 0), (mode, value));

                slider.SetValue(Mode.Value, 10);                 // typed text counts after a key press, clamped to 0..90
                box.Focus();
                // The key press comes before the text; without it the typed value is not taken.
                // 150 is then clamped to 90.
                SendKeyDown(box, Keys.D1);
                box.EditValue = "150";
                slider.GetValue(out mode, out value);
                Assert.Equal((Mode.Value, 90), (mode, value));
                // Text that is not a number leaves the last value, 90.
                box.EditValue = "abc";
                slider.GetValue(out mode, out value);
                Assert.Equal((Mode.Value, 90), (mode, value));
            }
        }

        /// <summary>
        /// OnKeyDown is protected, so it is called by reflection to raise KeyDown without a
        /// keyboard message.
        /// </summary>
        static void SendKeyDown(Control c, Keys key) =>
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(c, new object[] { new KeyEventArgs(key) });

        /// <summary>
        /// Counts dialog openings; Assign decides whether the dialog reports an assignment, and
        /// GetValue is the tag taken only then.
        /// </summary>
        class Launcher : IObjectTagEditorLauncher {
            public bool Assign;
            public int Opened;
            public bool OpenAssignTagDialog() { Opened++; return Assign; }
            public object GetValue() => "P-101";
        }

        [Fact]
        public void ObjectTagEditButtonOpensTheTagDialogAndTakesItsTag() {
            var edit = new ObjectTagEdit { EditValue = "P-?" };
            using (var form = Host(edit, 160, 24)) {
                var launcher = new Launcher();
                edit.PerformClick(edit.Properties.Buttons[0]);   // no launcher: nothing happens
                Assert.Equal("P-?", edit.EditValue);

                edit.Properties.TagEditorLauncher = launcher;
                edit.PerformClick(edit.Properties.Buttons[0]);   // dialog cancelled
                Assert.Equal((1, "P-?"), (launcher.Opened, edit.EditValue));
                // With Assign set, the edit takes "P-101" from GetValue.
                launcher.Assign = true;
                edit.PerformClick(edit.Properties.Buttons[0]);
                Assert.Equal((2, "P-101"), (launcher.Opened, edit.EditValue));
            }
        }

        [Fact]
        public void ToggleSwitchTextInsideDrawsItsCaptionOverTheSwitch() {
            var item = new RepositoryItemToggleSwitchTextInside();
            using (var bmp = new Bitmap(100, 20))
            using (var g = Graphics.FromImage(bmp))
            using (var cache = new GraphicsCache(g)) {
                // Both states are drawn because the caption moves with the thumb.
                foreach (var on in new[] { false, true }) {
                    var vi = (BaseCheckEditViewInfo)item.CreateViewInfo();
                    vi.Bounds = new Rectangle(0, 0, 100, 20);
                    vi.CheckInfo.CheckState = on ? CheckState.Checked : CheckState.Unchecked;
                    // The check and glyph rectangles are only filled in by CalcViewInfo, which
                    // runs before drawing.
                    vi.CalcViewInfo(g);
                    var r = (ToggleObjectInfoArgs)vi.CheckInfo;
                    item.CreatePainter().Draw(new ControlGraphicsInfoArgs(vi, cache, vi.Bounds));
                    Assert.Equal(HorzAlignment.Center, r.Appearance.TextOptions.HAlignment);
                    // thumb left (off): the caption box starts at the switch's right edge; thumb right (on): at the thumb
                    var expected = on ? new Rectangle(r.GlyphRect.X, r.GlyphRect.Y, r.SwitchRect.Width, r.SwitchRect.Height)
                                      : new Rectangle(r.SwitchRect.Right, r.SwitchRect.Y, r.SwitchRect.Width, r.SwitchRect.Height);
                    // The caption box is read after Draw, so it reflects what the painter laid
                    // out.
                    Assert.Equal(expected, r.CaptionRect);
                }
            }
        }

        [Fact]
        public void PopupContainerEditOKButtonShowsTheButtonsItsItemAsksFor() {
            // internal in 007: reached through its registered editor name
            var type = typeof(ProgressDialog).Assembly.GetType("FenroNor.DevExpressUtils.PopupContainerEditOKButton");
            // nonPublic is true because the type is internal; it lives in the assembly of
            // ProgressDialog.
            var edit = (PopupContainerEdit)Activator.CreateInstance(type, true);
            var content = new Panel { Size = new Size(200, 80), BackColor = Color.LightYellow };
            var props = edit.Properties;
            props.PopupControl = content;
            // Set by reflection since ShowOkButton is not reachable through the public properties
            // type.
            props.GetType().GetProperty("ShowOkButton").SetValue(props, true);
            using (var form = Host(edit, 200, 24)) {
                edit.ShowPopup();
                // Single throws unless exactly one popup form is owned; the same form is checked
                // again after the second ShowPopup.
                var popup = form.OwnedForms.OfType<PopupContainerForm>().Single();
                var buttons = All(popup).OfType<Button>().Select(b => b.Text).ToList();
                Assert.Equal(new[] { "OK", "Close" }, buttons);   // with OK, the close button is a caption
                All(popup).OfType<Button>().First(b => b.Text == "OK").PerformClick();
                // Pressing OK closes the popup.
                Assert.False(popup.Visible);

                props.GetType().GetProperty("ShowOkButton").SetValue(props, false);
                // OK, close button and sizing are all switched off, so the popup has no buttons.
                props.ShowPopupCloseButton = false;
                props.PopupSizeable = false;
                edit.ShowPopup();
                Assert.Empty(All(popup).OfType<Button>());
                Assert.False(popup.ViewInfo.ShowSizeBar);         // nothing left for the size bar
                edit.ClosePopup();
            }
        }

        [Fact]
        public void HelpViewerIsOneSharedWindowThatKeepsItsBounds() {
            // Deleted in finally so stored bounds never carry into the next run.
            const string key = @"Software\FenroNor\PlantTools\HelpViewer";
            HelpViewerDlg Open() {
                HelpViewer.ShowHelp("about:blank");                             // shown, no page loaded
                return Assert.IsType<HelpViewerDlg>(AllModuleSettings.HelpViewerObject);
            }
            try {
                var first = Open();
                Assert.True(first.Visible);
                Assert.Equal(PlantToolsResources.Help_Title, first.Text);
                // While the viewer is open, ShowHelp hands back the same window.
                Assert.Same(first, Open());
                first.ClientSize = new Size(640, 420);
                first.Close();                                                  // stores the bounds under HKCU

                var second = Open();                                            // the closed one is replaced
                Assert.NotSame(first, second);
                // The new window takes the size the closed one wrote under HKCU.
                Assert.Equal(new Size(640, 420), second.ClientSize);
                second.Close();
            } finally {
                // The shared viewer is static, so it is cleared for the next test.
                AllModuleSettings.HelpViewerObject = null;
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(key, false);
            }
        }

        /// <summary>Plant > (Unit 1 > P-101, V-1), (Unit 2 > P-201); each node's Tag has an Identifier.</summary>
        static TreeListFindControl Plant() {
            var tree = new TreeListFindControl();
            var column = tree.Columns.Add();
            column.FieldName = column.Caption = "Name";
            column.Visible = true;
            TreeListNode Add(TreeListNode parent, string name, string id) {
                // A null parent adds the node at the root.
                var node = (parent?.Nodes ?? tree.Nodes).Add(new object[] { name });
                // The saved and restored state uses these Identifier values, as the expected ids
                // show.
                node.Tag = new { Identifier = id };
                return node;
            }
            var plant = Add(null, "Plant", "plant");
            var unit1 = Add(plant, "Unit 1", "u1");
            Add(unit1, "Pump P-101", "p101");
            Add(unit1, "Valve V-1", "v1");
            Add(Add(plant, "Unit 2", "u2"), "Pump P-201", "p201");
            return tree;
        }

        /// <summary>
        /// Reads the TreeView inside the control, so it lists what is displayed, depth-first.
        /// </summary>
        static List<string> Shown(TreeListFindControl tree) {
            var names = new List<string>();
            void Walk(TreeNodeCollection nodes) { foreach (TreeNode n in nodes) { names.Add(n.Text); Walk(n.Nodes); } }
            Walk(Part<TreeView>(tree).Nodes);
            return names;
        }

        [Fact]
        public void TreeFindPanelSearchesKeepsHistoryAndClears() {
            var tree = Plant();
            // Keeps the find panel present before any search is run.
            tree.OptionsFind.AlwaysVisible = true;
            var events = new List<string>();
            tree.SearchStarting += (s, e) => events.Add("start");
            tree.SearchCleared += (s, e) => events.Add("cleared");
            using (var form = Host(tree, 300, 220)) {
                var panel = Part<TreeListFind_FindControl>(tree);
                Assert.Contains(All(panel), c => c is ToggleSwitchTextInside);
                var box = panel.FindEdit;
                tree.FindNow("P-2");
                // A match is shown together with its ancestors.
                Assert.Equal(new[] { "Plant", "Unit 2", "Pump P-201" }, Shown(tree));
                Assert.Equal("P-2", tree.SearchText);
                Assert.Contains("P-2", box.Properties.Items.Cast<object>());       // search history
                tree.UpdateColorTheme(ColorScheme.Dark);
                Assert.Equal(new PaletteColors(ColorScheme.Dark).BackColor, tree.Appearance.Row.BackColor);
                Assert.Equal(ColorScheme.Dark.GetSkinName(), panel.LookAndFeel.SkinName);

                // The Delete button clears the filter: all 6 nodes come back and the edit is
                // emptied.
                box.PerformClick(box.Properties.Buttons.Cast<EditorButton>().First(b => b.Kind == ButtonPredefines.Delete));
                Assert.Equal(6, Shown(tree).Count);
                Assert.Null(box.EditValue);
                box.Text = "V-";
                // Redo searches with the text typed into the box.
                box.PerformClick(box.Properties.Buttons.Cast<EditorButton>().First(b => b.Kind == ButtonPredefines.Redo));
                Assert.Equal(new[] { "Plant", "Unit 1", "Valve V-1" }, Shown(tree));
                tree.FindNow("");                                                 // empty text clears
                // FindNow("P-2") starts, Delete clears, Redo starts, and the empty FindNow clears
                // without a start of its own.
                Assert.Equal(new[] { "start", "cleared", "start", "cleared" }, events);

                Assert.True(tree.ExpandTreeBeforeSearch);                         // the toggle in the panel holds it
                Part<ToggleSwitchTextInside>(panel).IsOn = false;
                Assert.False(tree.ExpandTreeBeforeSearch);
                // Turning the switch off removes it from the panel.
                tree.UseOnOffToggle = false;
                Assert.DoesNotContain(All(panel), c => c is ToggleSwitchTextInside);
            }
        }

        [Fact]
        public void TreeStateIsSavedAndRestoredByIdentifier() {
            var tree = Plant();
            using (Host(tree, 300, 200)) {
                var plant = tree.Nodes[0];
                plant.Expanded = true;
                plant.Nodes[0].Expanded = true;                                   // Unit 1
                // P-201 has no children; only its collapsed state is set.
                plant.Nodes[1].Nodes[0].Expanded = false;
                tree.FocusedNode = plant.Nodes[0].Nodes[1];                      // Valve V-1
                tree.GetTreeExpandedAndSelectedNodes(out var expanded, out var selected);
                // Unit 2 is not expanded, so only plant and u1 are listed.
                Assert.Equal(new[] { "plant", "u1" }, expanded);
                Assert.Equal("v1", selected);

                plant.Expanded = false;                                          // a collapsed branch is not walked
                plant.Nodes[1].Expanded = true;
                tree.GetTreeExpandedAndSelectedNodes(out var none, out _);
                // Unit 2 is expanded but sits under a collapsed plant, so nothing is listed.
                Assert.Empty(none);

                tree.FocusedNode = plant;
                // An unknown id and a null id are passed to show they are skipped.
                tree.SetTreeExpandedAndSelectedNodes(new List<string>(expanded) { "gone", null }, selected);
                // Unit 2 was expanded before and is collapsed now: restoring also collapses nodes
                // missing from the list.
                Assert.Equal(new[] { true, true, false }, new[] { plant.Expanded, plant.Nodes[0].Expanded, plant.Nodes[1].Expanded });
                Assert.Same(plant.Nodes[0].Nodes[1], tree.FocusedNode);
                Assert.True(tree.FocusedNode.Selected);
                // One id per node, six in all.
                Assert.Equal(6, tree.NodeIds.Count);
            }
        }
    }
}
