using DevExpress.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon.HelpAuthoring
{
    /// <summary>
    /// The tooltips of a window, read from <c>PlantToolsResources</c>.
    ///
    /// A tooltip is a resource named after the dialog field with a <c>_ToolTip</c> suffix, prefixed with the tool abbreviation and the form name:
    /// <c>{abbreviation}{FormName}_{controlName}_ToolTip</c>; failing that the same key without the abbreviation.
    ///
    /// A text split by a blank line has a TITLE (the part before it, rendered Bold) and a body; a text without one is all body.
    ///
    /// FOUR SURFACES:
    ///   1. THE DIALOG's own controls ..................... <see cref="Apply(System.Windows.Forms.Control)"/>
    ///      per dialog control,  by Name.  An exact key wins;  failing that the one a CONTAINER declares stands in for its children.
    ///   2. A RIBBON COMMAND ............................... <see cref="ApplyToCommands"/>
    ///   3. A TOOLBAR ITEM .................................. <see cref="ApplyToStripItems"/>
    ///   4. A CONTEXT-MENU ENTRY ............................ <see cref="ApplyToContextMenus"/>
    /// </summary>
    public static class HelpToolTips
    {
        private const string KeySuffix = "_ToolTip";
        private const string HelpLineTag = "PT5536.ContextMenuHelpLine";

        private static log4net.ILog Log
        {
            get
            {
                return PlantToolLogger.LogHelper.Log();
            }
        }

        public static void Apply(Control owner)
        {
            if (owner == null)
            {
                return;
            }

            try
            {
                // The help type, not the runtime type, names the form, so the keys follow the type
                // CalcHelpType picks.
                var cType = HelpContextJump.CalcHelpType(owner.GetType());
                var cForm = cType.Name;
                var cTool = CalcToolName(cType);
                var cDialogs = 0;
                var cCommands = 0;
                var cContextMenus = 0;
                var cStripItems = 0;
                // Owner is passed twice: once as the window whose controller and extender tooltips
                // are used, once as the parent whose children are walked.
                Apply(owner, owner, cTool, cForm, ref cDialogs);
                ApplyToCommands(owner, cTool, cForm, ref cCommands);
                // Context menus count their own lines; the other three surfaces bump a counter
                // passed by reference.
                cContextMenus = ApplyToContextMenus(owner);
                ApplyToStripItems(owner, cTool, cForm, ref cStripItems);
                // Nothing is logged for a window with no tooltip at all, so windows without
                // authored help stay quiet.
                if (cDialogs + cCommands + cContextMenus + cStripItems > 0)
                {
                    Log.Info($"HelpToolTips: <{cDialogs}> tooltip(s), <{cCommands}> command tooltip(s), "
                           + $"<{cStripItems}> toolbar item tooltip(s) and <{cContextMenus}> context-menu "
                           + $"help line(s) attached on <{cForm}>");
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, so a tooltip problem never stops a window
                // from opening.
                Log.Error("HelpToolTips: attaching the tooltips of <" + owner.GetType().Name + "> failed", ex);
            }
        }

        /// <summary> The text an entry holds while it is PREVIEWING, or null. </summary>
        private static string? FindPreviewText(string entryName)
        {
            return null;
        }

        /// <summary> The MD page the preview route cites for a control, or null. </summary>
        private static string? FindPreviewUrl(string entryName)
        {
            return null;
        }

        private static bool IsPreviewing
        {
            get
            {
                return false;
            }
        }

        private static void RememberApplied(Control control)
        {
        }

        /// <summary>
        /// Hangs one <c>SuperTip</c> apiece on the bar items of every bar manager the window hosts.
        /// </summary>
        /// <param name="toolName">The abbreviation of the tool;<c>null</c> when unknown.</param>
        /// <param name="formName">The name of the ribbon's container.</param>
        /// <param name="applied">A COUNTER to bump once per item given a tooltip.</param>
        private static void ApplyToCommands(Control owner, string? toolName, string formName, ref int applied)
        {
            try
            {
                // Bar managers are found and used by reflection only, through property names, so
                // no XtraBars type is referenced here.
                foreach (object manager in FindBarManagers(owner)) // ! DevExpress.XtraBars.BarManager
                {
                    if (!(ReadProperty(manager, "Items") is IEnumerable items))
                    {
                        continue;
                    }

                    var wired = 0;
                    foreach (object item in items)
                    {
                        if (TryApplyToCommand(item, toolName, formName))
                        {
                            wired++;
                        }
                    }

                    // A manager is configured only when at least one of its items got a tooltip,
                    // so managers without authored help keep their settings.
                    if (wired > 0)
                    {
                        applied += wired;
                        ConfigureBarManager(manager);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warn($"HelpToolTips: the commands of <{formName}> were skipped: {ex.Message}");
            }
        }

        /// <summary>
        /// Makes the bar manager SHOW a command's tooltip in menus, and routes the clicked links of its tooltips.
        /// </summary>
        /// <param name="manager">The bar manager.</param>
        private static void ConfigureBarManager(object manager)
        {
            try
            {
                // Set only when the property exists, is writable and is a bool; otherwise the
                // manager is left as it is.
                var menus = manager.GetType().GetProperty("ShowScreenTipsInMenus");
                if (menus != null && menus.CanWrite && menus.PropertyType == typeof(bool))
                {
                    menus.SetValue(manager, true, null);
                }

                // Without a controller of its own the manager's tooltips go through the default
                // controller, so that one gets the link handler.
                HookHyperlinkClick(ReadProperty(manager, "ToolTipController") as ToolTipController
                                   ?? ToolTipController.DefaultController);
            }
            catch (Exception ex)
            {
                Log.Warn("HelpToolTips: cannot configure a bar manager: " + ex.Message);
            }
        }

        /// <summary>
        /// Gives the items of the window's <c>ToolStrip</c>s their tooltips - title and body as plain text.
        /// </summary>
        /// <param name="owner">The form or user control whose toolbars are to be tooltipped.</param>
        private static void ApplyToStripItems(Control owner, string? toolName, string formName, ref int applied)
        {
            try
            {
                foreach (ToolStrip strip in FindToolStrips(owner))
                {
                    foreach (ToolStripItem item in AllStripItems(strip.Items))
                    {
                        // An unnamed item cannot form a key and is skipped.
                        if (string.IsNullOrEmpty(item.Name))
                        {
                            continue;
                        }

                        var text = FindPreviewText(item.Name)
                                   ?? (IsPreviewing
                                       ? null
                                       : ReadToolTip(toolName, formName, item.Name));
                        if (text == null)
                        {
                            continue;
                        }

                        Split(text, out var title, out var body);
                        // A ToolStrip tooltip is plain text, so the title is joined to the body by
                        // one blank line; with only one part, that part alone is shown.
                        item.ToolTipText = string.IsNullOrEmpty(title) ? body
                            : string.IsNullOrEmpty(body) ? title : title + Environment.NewLine + Environment.NewLine + body;
                        applied++;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warn($"HelpToolTips: the toolbar items of <{formName}> could not be given tooltips: {ex.Message}");
            }
        }

        /// <summary> The toolbars under a control,  i.e. NOT the drop-downs. </summary>
        private static IEnumerable<ToolStrip> FindToolStrips(Control owner)
        {
            var found = new List<ToolStrip>();
            Collect(owner, found);
            return found;

            static void Collect(Control? control, List<ToolStrip> found)
            {
                if (control == null)
                {
                    return;
                }

                // A drop-down is itself a ToolStrip; it is left out here because AllStripItems
                // already reaches its items through the owning item.
                if (control is ToolStrip strip && !(control is ToolStripDropDown))
                {
                    found.Add(strip);
                }

                foreach (Control child in control.Controls)
                {
                    Collect(child, found);
                }
            }
        }

        /// <summary> The items of a strip, including those of its drop-downs. </summary>
        private static IEnumerable<ToolStripItem> AllStripItems(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                // The walk is depth first: an item comes before the items of its own drop-down.
                if (item is ToolStripDropDownItem dropDown && dropDown.HasDropDownItems)
                {
                    foreach (ToolStripItem inner in AllStripItems(dropDown.DropDownItems))
                    {
                        yield return inner;
                    }
                }
            }
        }

        private static bool TryApplyToCommand(object? item, string? toolName, string formName)
        {
            var cNameProperty = item?.GetType().GetProperty("Name");
            var cCommandName = cNameProperty?.GetValue(item, null) as string;
            if (string.IsNullOrEmpty(cCommandName))
            {
                return false;
            }
            var cText = FindPreviewText(cCommandName)
                        ?? (IsPreviewing ? null : ReadToolTip(toolName, formName, cCommandName!));
            if (cText == null)
            {
                return false;
            }

            var cCommandProperty = item!.GetType().GetProperty("SuperTip");
            // Only a writable property of exactly SuperToolTip type is set; an item without one
            // gets no tooltip and is not counted.
            if (cCommandProperty == null || cCommandProperty.PropertyType != typeof(SuperToolTip) || !cCommandProperty.CanWrite)
            {
                return false;
            }

            Split(cText, out var cTitle, out var cBody);
            var cPreviewUrl = FindPreviewUrl(cCommandName);
            if (cPreviewUrl == null && !IsPreviewing)
            {
                // A page of the command's own wins; failing that the dialog page, with the title's
                // anchor when there is a title.
                cPreviewUrl = HelpContextJump.CalcOwnPageUrl(toolName, formName, cCommandName!)
                              ?? HelpAnchor.Combine(HelpContextJump.CalcDialogPageUrl(toolName, formName),
                                                    string.IsNullOrEmpty(cTitle) ? null : HelpAnchor.Calc(cTitle));
            }
            var cLinkUrl = cPreviewUrl;
            cCommandProperty.SetValue(item, (object)BuildSuperTip(cTitle, cBody, cLinkUrl), null);
            return true;
        }

        /// <summary>
        /// Appends a help line to every <c>ContextMenuStrip</c> the window's own controls hold in a field.
        /// </summary>
        private static int ApplyToContextMenus(Control owner)
        {
            var cAdded = 0;
            try
            {
                // A STRIP MAY BE REACHED MORE THAN ONCE - AT MOST ONE entry PER STRIP OBJECT.
                var visitedStrips = new HashSet<object>();
                // Depth starts at 0; the walk stops below 24 levels.
                CollectAndWireStrips(owner, visitedStrips, ref cAdded, 0);
            }
            catch (Exception ex)
            {
                Log.Warn($"HelpToolTips: the context menus of <{owner.GetType().Name}> were skipped: {ex.Message}");
            }
            return cAdded;
        }

        private static void CollectAndWireStrips(Control control, HashSet<object> visited, ref int added, int depth)
        {
            // The depth limit bounds the walk on deeply nested or cyclic parent chains.
            if (control == null || depth > 24)
            {
                return;
            }

            // STOCK FRAMEWORK AND COMPONENT CONTROLS ARE SKIPPED.
            var cNamespace = control.GetType().Namespace ?? string.Empty;
            // Strips in fields of System or DevExpress controls are not searched; their children
            // still are.
            if (!cNamespace.StartsWith("System", StringComparison.Ordinal)
                && !cNamespace.StartsWith("DevExpress", StringComparison.Ordinal))
            {
                foreach (var cStrip in FindContextMenuStrips(control))
                {
                    // Add runs first, so a strip already seen is not looked at again, even if no
                    // line was added to it before.
                    if (visited.Add(cStrip.Key) && TryAddHelpLine(cStrip.Key, cStrip.Value, control))
                    {
                        added++;
                    }
                }
            }

            foreach (Control child in control.Controls)
            {
                CollectAndWireStrips(child, visited, ref added, depth + 1);
            }
        }

        /// <summary>
        /// Every <c>ContextMenuStrip</c> held in a field of a control, with the name of that field.
        /// </summary>
        private static List<KeyValuePair<ContextMenuStrip, string>> FindContextMenuStrips(Control control)
        {
            var found = new List<KeyValuePair<ContextMenuStrip, string>>();
            try
            {
                // Fields are read up the class chain, stopping at Control, so strips declared by a
                // base form or user control are found too.
                for (var cType = control.GetType(); cType != null && cType != typeof(Control); cType = cType.BaseType)
                {
                    // DeclaredOnly keeps each level to its own fields, so a field is not read
                    // twice across the chain.
                    foreach (var cField in cType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!typeof(ContextMenuStrip).IsAssignableFrom(cField.FieldType))
                        {
                            continue;
                        }
                        if (cField.GetValue(control) is ContextMenuStrip cStrip)
                        {
                            found.Add(new KeyValuePair<ContextMenuStrip, string>(cStrip, cField.Name));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warn($"HelpToolTips: cannot read the strips of <{control.GetType().Name}>: {ex.Message}");
            }
            return found;
        }

        /// <summary>
        /// Appends a separator and a "Help on this menu" entry to a context menu.
        /// </summary>
        /// <param name="stripOwner">The control holding the strip in a field.</param>
        private static bool TryAddHelpLine(ContextMenuStrip strip, string fieldName, Control stripOwner)
        {
            // AT MOST ONE - a strip shared by more than one control still gets one line.
            foreach (ToolStripItem item in strip.Items)
            {
                // The tag marks both lines added here; finding it means the strip already has its
                // help line, also from an earlier window.
                if (Equals(item.Tag, HelpLineTag))
                {
                    return false;
                }
            }

            // The tool and form come from the control holding the strip in a field, which may be a
            // user control rather than the window.
            var cToolName = CalcToolName(stripOwner.GetType());
            var cFormName = stripOwner.GetType().Name;

            var url = HelpContextJump.CalcOwnPageUrl(cToolName, cFormName, fieldName);
            if (url == null)
            {
                var cPageUrl = HelpContextJump.CalcDialogPageUrl(cToolName, cFormName);
                if (string.IsNullOrWhiteSpace(cPageUrl))
                {
                    // With no page at all no line is added, so the menu never offers help that
                    // leads nowhere.
                    return false;
                }

                string? cAnchor = null;
                var cText = ReadToolTip(cToolName, cFormName, fieldName);
                if (cText != null)
                {
                    Split(cText, out var cTitle, out _);
                    cAnchor = string.IsNullOrEmpty(cTitle) ? null : HelpAnchor.Calc(cTitle);
                }
                url = HelpAnchor.Combine(cPageUrl, cAnchor);
            }

            // Ampersands are removed so a translated text does not turn into a mnemonic.
            var helpItem = new ToolStripMenuItem((ReadResource("HelpToolTips_HelpOnThisMenu") ?? "Help on this menu").Replace("&", string.Empty))
            {
                Tag = HelpLineTag
            };
            // The URL is captured once, when the line is added.
            helpItem.Click += (sender, e) =>
            {
                Log.Info("HelpToolTips: context-menu help -> <" + url + ">");
                HelpContextJump.ShowPage(url);
            };
            strip.Items.Add(new ToolStripSeparator() { Tag = HelpLineTag });
            strip.Items.Add(helpItem);
            return true;
        }

        /// <summary> Every bar manager a window hosts. </summary>
        private static List<object> FindBarManagers(Control root)
        {
            var cManagers = new List<object>();
            CollectBarManagers(root, cManagers, 0);
            return cManagers;
        }

        private static void CollectBarManagers(Control? parent, List<object> managers, int depth)
        {
            if (parent == null || depth > 16)
            {
                return;
            }
            foreach (Control child in parent.Controls)
            {
                // Matched by type name, so BarDockControl needs no reference to the XtraBars
                // assembly.
                if (string.Equals(child.GetType().Name, "BarDockControl", StringComparison.Ordinal))
                {
                    var manager = ReadProperty(child, "Manager");
                    // A manager docks through several dock controls; it is kept only once.
                    if (manager != null && !managers.Contains(manager))
                    {
                        managers.Add(manager);
                    }
                }
                CollectBarManagers(child, managers, depth + 1);
            }
        }

        private static object? ReadProperty(object? instance, string propertyName)
        {
            try
            {
                if (instance == null)
                {
                    return null;
                }

                var property = instance.GetType().GetProperty(propertyName);
                return property != null && property.CanRead ? property.GetValue(instance, null) : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static void Apply(Control owner, Control parent, string? toolName, string formName, ref int applied)
        {
            foreach (Control control in parent.Controls)
            {
                if (TryApply(owner, control, toolName, formName))
                {
                    applied++;
                }

                // Recursion continues below every control, even one that just got a tooltip, so
                // children can have keys of their own.
                if (control.HasChildren)
                {
                    Apply(owner, control, toolName, formName, ref applied);
                }
            }
        }

        private static bool TryApply(Control owner, Control control, string? toolName, string formName)
        {
            // A tooltip set in the designer is never overwritten.
            if (string.IsNullOrEmpty(control.Name) || HasToolTipAlready(control))
            {
                return false;
            }

            var text = FindText(control, toolName, formName, out var inherited);
            if (text == null)
            {
                return false;
            }

            Split(text, out var title, out var body);

            // A control that shows its own caption takes the heading of its container as title.
            if (!inherited && DisplaysItsCaption(control) && !IsGroupBox(control))
            {
                title = FindContainerHeading(control, toolName, formName);
            }

            var helpUrl = FindPreviewUrl(control.Name)
                          ?? (IsPreviewing ? null : HelpContextJump.CalcUrl(toolName, formName, control));
            var superTip = BuildSuperTip(title, body, helpUrl);

            RememberApplied(control);

            // An inherited text belongs to the container; the control's own plain tooltip is left
            // in place.
            if (!inherited)
            {
                ClearExtenderToolTip(owner, control);
            }

            if (control is DevExpress.XtraEditors.BaseControl editor)     // DevEx editors route tooltips through a controller
            {
                editor.SuperTip = superTip;
                if (editor.ToolTipController == null)
                {
                    // A DevExpress editor without a controller shows no SuperTip, so the owner's
                    // shared controller is given to it.
                    editor.ToolTipController = FindController(owner);
                }
                else
                {
                    HookHyperlinkClick(editor.ToolTipController);
                }
                return true;
            }

            if (TrySetSuperTipProperty(control, superTip))
            {
                // The control's own controller is tried first, then the parent's; with neither,
                // the default controller shows the tip and needs the link handler.
                if (!TryAssignToolTipController(control, owner) && !TryAssignToolTipController(control.Parent, owner))
                {
                    HookHyperlinkClick(ToolTipController.DefaultController);
                }
                return true;
            }

            // A control without a SuperTip property gets the tip through a controller's
            // SetSuperTip instead.
            TryAssignToolTipController(control, owner);
            (ReadProperty(control, "ToolTipController") as ToolTipController ?? FindController(owner)).SetSuperTip(control, superTip);
            return true;
        }

        /// <summary>
        /// Drops the plain WinForms <c>ToolTip</c> the components of the control, its parent or the owner hold for the control.
        /// </summary>
        private static void ClearExtenderToolTip(Control owner, Control control)
        {
            // The designer keeps ToolTip components in a field named components of the form or
            // user control, so the control, its parent and the owner are each searched.
            var containers = new[] { control, control.Parent, owner };
            foreach (var container in containers)
            {
                if (container == null)
                {
                    continue;
                }

                try
                {
                    var field = container.GetType().GetField("components", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                    if (!(field?.GetValue(container) is IContainer store) || store.Components == null)
                    {
                        continue;
                    }

                    foreach (object component in store.Components)
                    {
                        if (component is ToolTip tip && !string.IsNullOrEmpty(tip.GetToolTip(control)))
                        {
                            // Left in place, the plain tooltip would show together with the
                            // authored one.
                            tip.SetToolTip(control, string.Empty);
                            Log.Info($"HelpToolTips: the plain tooltip of <{control.Name}> was dropped - the authored one serves it now");
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Warn($"HelpToolTips: cannot drop the plain tooltip of <{control.Name}>: {ex.Message}");
                }
            }
        }

        /// <summary>The text of a control, looked for on it, then up its parent chain - a CONTAINER tooltip answers for everything inside it.</summary>
        private static string? FindText(Control control, string? toolName, string formName, out bool inherited)
        {
            Control? cCursor = control;
            inherited = false;
            // The walk stops after 16 levels; unnamed controls are passed over but still count
            // toward that limit.
            for (var cDepth = 0; cDepth < 16 && cCursor != null; cCursor = cCursor.Parent, cDepth++)
            {
                if (string.IsNullOrEmpty(cCursor.Name))
                {
                    continue;
                }
                var cText = FindPreviewText(cCursor.Name)
                            ?? (IsPreviewing ? null : ReadToolTip(toolName, formName, cCursor.Name));
                if (cText != null)
                {
                    // A text found on an ancestor marks the result as inherited.
                    inherited = !ReferenceEquals(cCursor, control);
                    return cText;
                }
            }
            return null;
        }

        /// <summary>
        /// Does a control DISPLAY its <c>Text</c> itself - as a caption, a check's own label,  or a bare string?
        /// </summary>
        private static bool DisplaysItsCaption(Control control)
        {
            if (string.IsNullOrWhiteSpace(control.Text))
            {
                return false;
            }
            // The nearest matching base type decides; an unknown control that shows text counts as
            // showing its caption.
            for (var cType = control.GetType(); cType != null && cType != typeof(object); cType = cType.BaseType!)
            {
                switch (cType.Name)
                {
                    case "CheckEdit":
                    case "ToggleSwitch":
                    case "CheckButton":
                        return true;
                    case "TextBoxBase": // TextBox and MaskedTextBox
                    case "ListControl": // ListBox and ComboBox
                    case "GridControl":
                    case "BaseEdit":
                    case "TreeList":
                    case "UpDownBase": // NumericUpDown and DomainUpDown
                        return false;
                }
            }
            return true; // a Label, a LinkLabel, a Button: the Text IS what is shown
        }

        /// <summary>A GroupBox, a group control or a tab page owns its Text as caption.</summary>
        private static bool IsGroupBox(Control control)
        {
            for (var type = control.GetType(); type != null && type != typeof(object); type = type.BaseType!)
            {
                switch (type.Name)
                {
                    case "GroupControl":
                    case "GroupBox":
                    case "XtraTabPage":
                    case "TabPage":
                        return true;
                }
            }
            return false;
        }

        private static string? FindContainerHeading(Control control, string? toolName, string formName)
        {
            if (control.Parent == null)
            {
                return null;
            }
            var text = FindText(control.Parent, toolName, formName, out _);
            if (text == null)
            {
                return null;
            }
            Split(text, out var title, out _);
            return title;
        }

        /// <summary>The resource key of a dialog control's tooltip - <c>{abbreviation}{FormName}_{controlName}_ToolTip</c>.</summary>
        private static string? CalcKey(string? toolName, string formName, string controlName)
        {
            if (string.IsNullOrWhiteSpace(formName) || string.IsNullOrWhiteSpace(controlName))
            {
                return null;
            }
            var cAbbreviation = HelpToolAbbreviations.Find(toolName) ?? string.Empty;
            // A leading underscore of the field name is dropped, so a field named _okButton in
            // form Foo for tool abbreviation AB gives ABFoo_okButton_ToolTip.
            return cAbbreviation + formName + "_" + controlName.TrimStart('_') + KeySuffix;
        }

        /// <summary>The tooltip of a dialog control, read from the plant tools resources.</summary>
        private static string? ReadToolTip(string? toolName, string formName, string controlName)
        {
            // {Abbreviation}{FormName}_{controlName}_ToolTip, then WITHOUT the abbreviation.
            return ReadResource(CalcKey(toolName, formName, controlName)) ?? ReadResource(CalcKey(null, formName, controlName));
        }

        private static string? ReadResource(string? key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }
            try
            {
                var text = PlantToolResources.Resources.PlantToolsResources.ResourceManager.GetString(key, PlantToolResources.Resources.PlantToolsResources.Culture);
                // A key present but blank counts as missing, so the next lookup can still answer.
                return string.IsNullOrWhiteSpace(text) ? null : text;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// A title and a body out of one text - the part before the first blank line is the title,  everything after it the body.
        /// </summary>
        public static void Split(string? value, out string? title, out string body)
        {
            title = null;
            // Line ends are normalised first so texts with Windows line ends split the same way.
            body = (value ?? string.Empty).Replace("\r\n", "\n").Trim();
            var cSeparator = body.IndexOf("\n\n", StringComparison.Ordinal);
            if (cSeparator < 0)
            {
                return;   // a text without a blank line is all body
            }
            title = body.Substring(0, cSeparator).Trim();
            body = body.Substring(cSeparator + 2).Trim();
            // A title with no text after the blank line becomes the body, so a tooltip always has
            // a body.
            if (string.IsNullOrEmpty(body))
            {
                body = title;
                title = null;
            }
        }

        /// <summary>A tooltip with a BOLD title, a body and an optional "learn more" link.</summary>
        private static SuperToolTip BuildSuperTip(string? title, string body, string? linkUrl)
        {
            var tip = new SuperToolTip();
            if (!string.IsNullOrEmpty(title))
            {
                tip.Items.Add(new ToolTipTitleItem() { Text = title });
                tip.Items.AddSeparator();
            }
            tip.Items.Add(new ToolTipItem() { Text = body });
            if (!string.IsNullOrWhiteSpace(linkUrl))
            {
                // HTML is turned on only for the link, so body text without a link is shown as
                // written.
                tip.AllowHtmlText = DefaultBoolean.True;
                tip.Items.AddSeparator();
                tip.Items.Add(new ToolTipItem() { Text = $"<a href=\"{linkUrl}\"><b>{PlantToolResources.Resources.PlantToolsResources.HelpToolTips_LearnMore}</b></a>" });
            }
            return tip;
        }

        /// <summary>
        /// Routes the links clicked in a controller's tooltips to the help page - once per controller.
        /// </summary>
        private static void HookHyperlinkClick(ToolTipController controller)
        {
            // Each controller is subscribed once; a second subscription would open the page twice
            // per click.
            if (controller == null || _hooked.Contains(controller))
            {
                return;
            }
            _hooked.Add(controller);
            controller.HyperlinkClick += OnHyperlinkClick;
        }

        private static void OnHyperlinkClick(object? sender, HyperlinkClickEventArgs? e)
        {
            var cHref = e?.Link;
            // Only http and https links are opened.
            if (cHref == null || !cHref.StartsWith("http", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            Log.Info($"HelpToolTips: learn-more -> <{cHref}>");
            HelpContextJump.ShowPage(cHref);
        }

        /// <summary>
        /// Sets ToolTipController by REFLECTION - or hooks the one the control already has.
        /// </summary>
        private static bool TryAssignToolTipController(Control control, Control owner)
        {
            if (control == null)
            {
                return false;
            }
            try
            {
                for (Type? cType = control.GetType(); cType != null; cType = cType.BaseType)
                {
                    // The nearest type declaring the property wins; a type declaring it with
                    // another type is passed over.
                    var cProperty = cType.GetProperty("ToolTipController", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                    if (cProperty == null || cProperty.PropertyType != typeof(ToolTipController))
                    {
                        continue;
                    }
                    var cExisting = cProperty.CanRead ? cProperty.GetValue(control, null) as ToolTipController : null;
                    if (cExisting != null)
                    {
                        HookHyperlinkClick(cExisting);
                        return true;
                    }
                    if (!cProperty.CanWrite)
                    {
                        return false;
                    }
                    // The owner's controller is shared by every control of the window.
                    cProperty.SetValue(control, (object?)FindController(owner), null);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.Warn($"HelpToolTips: cannot assign a controller to <{control.Name}>: {ex.Message}");
            }
            return false;
        }

        /// <summary>
        /// Sets SuperTip by REFLECTION.
        /// </summary>
        private static bool TrySetSuperTipProperty(Control control, SuperToolTip tip)
        {
            try
            {
                for (Type? cType = control.GetType(); cType != null; cType = cType.BaseType)
                {
                    var cProperty = cType.GetProperty("SuperTip", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                    if (cProperty != null && cProperty.PropertyType == typeof(SuperToolTip) && cProperty.CanWrite)
                    {
                        cProperty.SetValue(control, (object?)tip, null);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warn($"HelpToolTips: cannot set SuperTip on <{control.Name}>: {ex.Message}");
            }
            return false;
        }

        /// <summary>Tooltip already set by the designer? Such a control is left as it is.</summary>
        private static bool HasToolTipAlready(Control control)
        {
            if (control is DevExpress.XtraEditors.BaseControl editor)
            {
                if (editor.SuperTip != null && editor.SuperTip.Items.Count > 0)
                {
                    return true;
                }
                if (!string.IsNullOrEmpty(editor.ToolTip))
                {
                    return true;
                }
                return false;
            }
            return HasNonEmptySuperTip(control) || HasNonEmptyStringProperty(control, "Tooltip") || HasNonEmptyStringProperty(control, "ToolTip");
        }

        private static bool HasNonEmptySuperTip(Control control)
        {
            try
            {
                for (var cType = control.GetType(); cType != null; cType = cType.BaseType)
                {
                    var cProperty = cType.GetProperty("SuperTip", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                    if (cProperty != null && cProperty.PropertyType == typeof(SuperToolTip) && cProperty.CanRead)
                    {
                        var cTip = cProperty.GetValue(control, null) as SuperToolTip;
                        return cTip != null && cTip.Items.Count > 0;
                    }
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        private static bool HasNonEmptyStringProperty(object instance, string name)
        {
            try
            {
                for (var cType = instance.GetType(); cType != null; cType = cType.BaseType)
                {
                    var cProperty = cType.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                    if (cProperty != null && cProperty.PropertyType == typeof(string) && cProperty.CanRead)
                    {
                        var cText = cProperty.GetValue(instance, null) as string;
                        return !string.IsNullOrEmpty(cText);
                    }
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        private static ToolTipController FindController(Control owner)
        {
            // One controller per owner, made when first needed.
            if (!_controllers.TryGetValue(owner, out var controller))
            {
                controller = new ToolTipController()
                {
                    ToolTipType = ToolTipType.SuperTip,
                    KeepWhileHovered = true,
                    ReshowDelay = 800
                };
                _controllers.Add(owner, controller);
                HookHyperlinkClick(controller);

                // On disposal the owner's controller is removed from both sets and disposed, so
                // the static sets do not keep closed windows alive.
                owner.Disposed += (s, e) =>
                {
                    _controllers.Remove(owner);
                    _hooked.Remove(controller);
                    controller.Dispose();
                };
            }
            return controller;
        }

        /// <summary>
        /// The tool a type belongs to - the namespace part following the root namespace, else the first part.
        /// </summary>
        private static string? CalcToolName(Type type)
        {
            var cNamespace = type.Namespace;
            if (string.IsNullOrEmpty(cNamespace))
            {
                return null;
            }
            var cParts = cNamespace!.Split('.');
            for (var cIndex = 0; cIndex < cParts.Length; cIndex++)
            {
                // For FenroNor.PlantTools.Foo the tool is PlantTools; a namespace ending at FenroNor
                // gives null.
                if (string.Equals(cParts[cIndex], "FenroNor", StringComparison.OrdinalIgnoreCase))
                {
                    return cIndex + 1 < cParts.Length ? cParts[cIndex + 1] : null;
                }
            }
            // A namespace without FenroNor falls back to its first part.
            return cParts.Length > 0 ? cParts[0] : null;
        }

        private static readonly Dictionary<Control, ToolTipController> _controllers = new Dictionary<Control, ToolTipController>();

        /// <summary>
        /// Controllers already subscribed - so a shared controller gets one handler, not one more with every window opened.
        /// </summary>
        private static readonly HashSet<ToolTipController> _hooked = new HashSet<ToolTipController>();
    }
}
