using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolsCommon.HelpViewer;

namespace FenroNor.PlantToolsCommon.HelpAuthoring
{
    /// <summary>
    /// The jump of a dialog's <b>?</b> button: turns the dialog's <see cref="Type"/> into
    /// its page address and opens that page in the built-in <see cref="HelpViewer"/>.
    /// </summary>
    public static class HelpContextJump
    {
        /// <summary>The key suffix of a control tool-tip, next to its <c>_HelpSource</c>.</summary>
        private const string ToolTipSuffix = "_ToolTip";

        /// <summary>The key suffix of a control page address.</summary>
        private const string HelpSourceSuffix = "_HelpSource";

        /// <summary>The dialog's own page address; <c>TypeName_Page_HelpSource</c>.</summary>
        private const string DialogPageName = "Page";

        /// <summary>
        /// Filled lazily by HasDialogPage and never cleared, so a type's answer stays fixed for the
        /// process even if the resources change later; every access goes through a lock on this
        /// dictionary.
        /// </summary>
        private static readonly Dictionary<Type, bool> _hasPageCache = new Dictionary<Type, bool>();

        /// <summary>
        /// Fetched anew on each use rather than held in a field, so the logger is whatever
        /// LogHelper returns at the time of the call.
        /// </summary>
        private static log4net.ILog Log => LogHelper.Log();

        /// <summary>
        /// The <b>?</b> button of a dialog: opens the page that belongs to the dialog itself,
        /// taken from its <see cref="Type"/>.
        /// </summary>
        public static void ShowDialogPage(Form owner)
        {
            // A null owner is ignored silently, without a log entry.
            if (owner == null)
            {
                return;
            }
            string typeName = owner.GetType().Name;

            string url = null;
            try
            {
                // A failure while resolving the address is logged and swallowed, so the ? button
                // never throws into the dialog.
                url = CalcDialogPageUrl(owner);
            }
            catch (Exception err)
            {
                Log.Error("HelpContextJump: the page of <" + typeName + "> could not be calculated", err);
                return;
            }
            // Whitespace counts as "no page", matching ReadResource, which turns blank values into
            // null.
            if (string.IsNullOrWhiteSpace(url))
            {
                Log.Warn("HelpContextJump: no help page for <" + typeName + ">");
                return;
            }

            Log.Info($"HelpContextJump: <{typeName}> -> <{url}>");
            ShowPage(url);
        }

        /// <summary>
        /// The page address of a control: its own page (its <c>_HelpSource</c>) when it carries
        /// one, otherwise the page of the nearest ancestor that does, combined with the anchor of
        /// the nearest tool tip, otherwise the page of the dialog itself.
        /// </summary>
        internal static string CalcUrl(string toolName, string formName, Control control)
        {
            // A control's own _HelpSource ends the search at once, before any tool tip is looked
            // at.
            string own = CalcOwnPageUrl(toolName, formName, control);
            if (own != null)
            {
                return own;
            }

            string toolTipLink = null;
            string ownPage = null;
            Control ownPageControl = null;

            // Walks from the control up through its parents to the form; the first tool tip found
            // and the first _HelpSource found are kept independently, even when they come from
            // different ancestors.
            for (Control cur = control; cur != null; cur = cur.Parent)
            {
                // Unnamed controls cannot form a key, so they are skipped but their parents are
                // still searched.
                if (string.IsNullOrEmpty(cur.Name))
                {
                    continue;
                }
                if (toolTipLink == null)
                {
                    string tooltip = ReadResource(CalcKey(toolName, formName, cur.Name, ToolTipSuffix));
                    if (tooltip != null)
                    {
                        toolTipLink = HelpAnchor.Calc(CalcFirstLine(tooltip));
                        ownPageControl = cur;
                    }
                }
                if (ownPage == null)
                {
                    // If the tool tip's control also has a page, the anchor is dropped because
                    // that control's page already points at the right spot.
                    ownPage = ReadResource(CalcKey(toolName, formName, cur.Name, HelpSourceSuffix));
                    if (ownPage != null && cur == ownPageControl)
                    {
                        // The tool tip's own control brings its own page: its own _HelpSource wins.
                        toolTipLink = null;
                    }
                }
                // Both parts are known, so climbing further could not change the result.
                if (toolTipLink != null && ownPage != null)
                {
                    break;
                }
            }

            // No ancestor has a page of its own, so the dialog's page is used.
            if (ownPage == null)
            {
                ownPage = CalcDialogPageUrl(toolName, formName);
                if (ownPageControl is Form)
                {
                    // The tool tip came from the dialog itself: its anchor is not pinned onto the dialog's page.
                    toolTipLink = null;
                }
            }
            return HelpAnchor.Combine(ownPage, toolTipLink);
        }

        /// <summary>
        /// The page address a control carries itself - its own <c>_HelpSource</c> - and
        /// <c>null</c> when it carries none (<see cref="CalcUrl(string,string,Control)"/>
        /// does the falling back).
        /// </summary>
        internal static string CalcOwnPageUrl(string toolName, string formName, Control control)
        {
            return control != null && !string.IsNullOrEmpty(control.Name)
                ? CalcOwnPageUrl(toolName, formName, control.Name)
                : null;
        }

        /// <summary>
        /// The page address a <b>hit-tested entry</b> carries itself (<c>_HelpSource</c>).
        /// </summary>
        internal static string CalcOwnPageUrl(string toolName, string formName, string entryName)
        {
            return string.IsNullOrEmpty(entryName)
                ? null
                : ReadResource(CalcKey(toolName, formName, entryName, HelpSourceSuffix));
        }

        /// <summary>
        /// The type whose name the help keys use: the dialog <paramref name="type"/> itself, or -
        /// when it has no page of its own - the nearest base class that has one, up to (but not
        /// including) the Windows Forms base classes.
        /// </summary>
        public static Type CalcHelpType(Type type)
        {
            // Climbs the base classes, so a derived dialog without entries of its own can use the
            // page of the dialog it derives from.
            for (Type cur = type; cur != null; cur = cur.BaseType)
            {
                // Matched by simple name only, so any class called Form or XtraForm in any
                // namespace also stops the climb.
                if (string.Equals(cur.Name, "XtraFormWithHelpButton", StringComparison.Ordinal)
                    || string.Equals(cur.Name, "XtraForm", StringComparison.Ordinal)
                    || string.Equals(cur.Name, "Form", StringComparison.Ordinal))
                {
                    break;
                }
                try
                {
                    // Each base class is looked up under its own tool, taken from its own
                    // namespace, which may differ from the derived dialog's tool.
                    if (!string.IsNullOrWhiteSpace(CalcDialogPageUrl(CalcToolName(cur), cur.Name)))
                    {
                        return cur;
                    }
                }
                catch (Exception err)
                {
                    Log.Warn("HelpContextJump: cannot tell whether <" + cur.Name + "> has a page: " + err.Message);
                }
            }
            // When no class has a page, the original type is returned, so callers still get a type
            // and then find no page.
            return type;
        }

        /// <summary>
        /// The page address of a dialog, taken from its help type.
        /// </summary>
        private static string CalcDialogPageUrl(Form owner)
        {
            Type type = CalcHelpType(owner.GetType());
            return CalcDialogPageUrl(CalcToolName(type), type.Name);
        }

        /// <summary>
        /// The page entry of the dialog (<c>&lt;FormName&gt;_Page_HelpSource</c>), falling back to
        /// <c>&lt;AbbreviatedTool&gt;&lt;FormName&gt;_HelpSource</c> and then <c>&lt;FormName&gt;_HelpSource</c>.
        /// </summary>
        internal static string CalcDialogPageUrl(string toolName, string formName)
        {
            // Order of lookup: the prefixed Page key, then abbreviation plus form name, then the
            // bare form name; the first value that is not blank wins.
            string url = ReadResource(CalcKey(toolName, formName, DialogPageName, HelpSourceSuffix));
            if (url != null)
            {
                return url;
            }
            string abbr = HelpToolAbbreviations.Find(toolName);
            if (abbr != null)
            {
                string inTool = ReadResource(abbr + formName + HelpSourceSuffix);
                if (inTool != null)
                {
                    return inTool;
                }
            }
            return ReadResource(formName + HelpSourceSuffix);
        }

        /// <summary>The page address of a dialog <see cref="Type"/>, without going through an instance.</summary>
        public static string CalcPageUrl(Type type)
        {
            // Unlike CalcDialogPageUrl, this checks only the Page key and does not climb to base
            // classes.
            return type == null
                ? null
                : ReadResource(CalcKey(CalcToolName(type), type.Name, DialogPageName, HelpSourceSuffix));
        }

        /// <summary>
        /// Opens a page in the built-in <see cref="HelpViewer"/>; a page the viewer cannot load
        /// falls back to the browser.
        /// </summary>
        internal static void ShowPage(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return;
            }
            try
            {
                // Returns only on success; any exception from the viewer falls through to the
                // shell.
                HelpViewer.HelpViewer.ShowHelp(url);
                return;
            }
            catch (Exception err)
            {
                Log.Warn("HelpContextJump: the built-in viewer refused <" + url + ">: " + err.Message);
            }
            try
            {
                // UseShellExecute must be true on .NET Core and later for a URL to open in the
                // default browser; without it Process.Start tries to run the URL as an executable.
                Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
            }
            catch (Exception err)
            {
                Log.Error("HelpContextJump: cannot open <" + url + ">", err);
            }
        }

        /// <summary>The first line of a control's <c>_ToolTip</c>: the text part, before its <c>@See:</c>.</summary>
        private static string CalcFirstLine(string tooltip)
        {
            HelpToolTips.Split(tooltip, out string text, out _);
            return text;
        }

        /// <summary>
        /// The key of a control entry, prefixed by the tool's abbreviation when the tool has one;
        /// leading underscores of the control name are dropped.
        /// </summary>
        private static string CalcKey(string toolName, string formName, string controlName, string suffix)
        {
            // A key missing either part is null, and ReadResource turns a null key into "no
            // entry".
            if (string.IsNullOrWhiteSpace(formName) || string.IsNullOrWhiteSpace(controlName))
            {
                return null;
            }
            // Tools without an abbreviation get no prefix, e.g. tool PlantSync, form Opts, control
            // _ok gives PSOpts_ok_HelpSource.
            string abbr = HelpToolAbbreviations.Find(toolName) ?? string.Empty;
            return abbr + formName + "_" + controlName.TrimStart('_') + suffix;
        }

        /// <summary>
        /// Whether the dialog has a help page; the answer is cached per dialog type.
        /// </summary>
        public static bool HasDialogPage(Form owner)
        {
            if (owner == null)
            {
                return false;
            }
            Type type = owner.GetType();
            // The lookup and the store happen under one lock, so two threads cannot compute the
            // same type at once.
            lock (_hasPageCache)
            {
                if (_hasPageCache.TryGetValue(type, out bool cached))
                {
                    return cached;
                }
                bool hasPage;
                try
                {
                    Type helpType = CalcHelpType(type);
                    hasPage = !string.IsNullOrWhiteSpace(CalcDialogPageUrl(CalcToolName(helpType), helpType.Name));
                }
                catch (Exception err)
                {
                    Log.Warn("HelpContextJump: cannot tell whether <" + type.Name + "> has a page: " + err.Message);
                    hasPage = false;
                }
                // A failure is cached as false too, so a lookup that threw is not tried again for
                // that type.
                _hasPageCache[type] = hasPage;
                return hasPage;
            }
        }

        /// <summary>
        /// Reads a string of the tool resources by key; <c>null</c> when the
        /// key is absent or empty.
        /// </summary>
        private static string ReadResource(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }
            try
            {
                string value = PlantToolsResources.ResourceManager.GetString(key, PlantToolsResources.Culture);
                // A blank resource value is treated like a missing one.
                return string.IsNullOrWhiteSpace(value) ? null : value;
            }
            catch (Exception)
            {
                // A missing resource entry is not an error.
                return null;
            }
        }

        /// <summary>
        /// The tool part of <c>FenroNor.&lt;Tool&gt;.&lt;Dialog&gt;</c>; the first namespace
        /// part when the namespace does not contain <c>FenroNor</c>.
        /// </summary>
        private static string CalcToolName(Type type)
        {
            string space = type.Namespace;
            if (string.IsNullOrEmpty(space))
            {
                return null;
            }
            string[] parts = space.Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                // The match ignores case, and the part right after it is taken as the tool; for
                // A.FenroNor.PlantSync.X that is PlantSync, and a namespace that ends in FenroNor
                // gives null.
                if (string.Equals(parts[i], "FenroNor", StringComparison.OrdinalIgnoreCase))
                {
                    return i + 1 < parts.Length ? parts[i + 1] : null;
                }
            }
            return parts[0];
        }
    }
}
