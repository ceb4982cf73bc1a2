/*
 * Shows a custom modal WinForms dialog (GenericDialogForm), either as a general prompt through
 * ShowGenericDialog or as an exception report through the many ShowError overloads. Each entry
 * point builds the form inside a using block and fills a missing title or width from shared static
 * settings. It then attaches any registered Shown and FormClosed handlers, shows the form modally,
 * and copies the user's choices into static result members before the form is disposed. Every
 * ShowError overload funnels into ShowExceptionMessageError, which puts the exception trace in the
 * expandable section. Unless the dialog was aborted, it also updates the stored record for the
 * dialog ID and persists it through DoNotShowAgainFlagDialogResultStorage.ToRegistry. Settings and
 * results are static, so concurrent or nested calls share and overwrite them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon;

public partial class GenericDialog
{
    #region default value
    /// <summary>
    /// Defaults for ShowGenericDialog's optional parameters. Optional parameter defaults are
    /// compiled into each call site, so changing one here only affects callers after they are
    /// recompiled.
    /// </summary>
    public const IWin32Window c_Owner_Default = null;
    public const string c_Title_Default = null;
    public const string c_MainInstruction_Default = null;
    public const string c_Content_Default = null;
    public const GenericDialogButtons c_Buttons_Default = GenericDialogButtons.None;
    public const GenericDialogIcons c_MainIcon_Default = GenericDialogIcons.None;
    public const string c_ExpandedInfo_Default = null;
    public const string c_Footer_Default = null;
    public const GenericDialogIcons c_FooterIcon_Default = GenericDialogIcons.None;
    public const bool c_UseVerificationFlag_Default = false;
    public const string c_TaskButtons_Default = null;
    public const int c_DefaultTaskButtonIndex_Default = 0;
    public const string c_RadioButtons_Default = null;
    public const int c_DefaultRadioButtonIndex_Default = 0;
    public const bool c_UseToolWindowOnXP_Default = true;
    /// <summary>
    /// Constant width value. When formWidth is passed as -1, the show methods fall back to the
    /// static FormWidth property, not to this constant.
    /// </summary>
    public const short c_FormWidth_Default = 550;
    public const bool c_PlaySystemSounds_Default = false;
    public const System.Drawing.Icon c_FormIcon_Default = null;
    public const System.Drawing.Image c_FormIconImage_Default = null;
    public const string c_FormIconPath_Default = null;
    public const bool c_ShowCancelButton = false;
    public const bool c_FocusCancelButton_Default = false;


    /// <summary>
    /// Defaults for the exception path: no verification checkbox and no skip-reminder behaviour
    /// unless a ShowError overload asks for them.
    /// </summary>
    public const bool c_useVerificationFlag = false;
    public const SkipReminderFlagDefinition.SkipReminderFlag c_skipReminder = SkipReminderFlagDefinition.SkipReminderFlag.None;
    public const bool c_reduceSkipReminder = false;

    /// <summary>
    /// Default dialog ID for every overload that does not take one. Stored results are keyed by
    /// dialog ID, so all such calls read and write one shared stored record.
    /// </summary>
    public const int c_DialogID = -9;
    #endregion default value

    /// <summary>
    /// Despite the constant-style name this is a property that returns
    /// GenericDialogForm.DefaultButtonTexts on each read. It is the fallback whenever a caller
    /// passes null button texts.
    /// </summary>
    public static Dictionary<GenericDialogButtonKey, string> c_buttonTexts => GenericDialogForm.DefaultButtonTexts;

    /// <summary>
    /// Show key passed to GenericDialogForm by ShowGenericDialog by default; the exception path
    /// passes its own fixed key ShowErrorException instead.
    /// </summary>
    public const string c_ShowDialogKey_Default = "GenericDialogForm";

    /// <summary>
    /// These settings live in static backing fields, so a value set here affects every later dialog
    /// from any caller in the same process.
    /// </summary>
    public static bool IsTestMode
    {
        get { return _isTestMode; }
        set { _isTestMode = value; }
    }

    /// <summary>
    /// Used as the width whenever a show method receives the sentinel formWidth -1. Example: after
    /// FormWidth = 600, ShowError(ex) builds a 600-wide form, while ShowError(ex, (short)480)
    /// builds a 480-wide one.
    /// </summary>
    public static short FormWidth
    {
        get { return _formWidth; }
        set { _formWidth = value; }
    }

    /// <summary>
    /// In this file only the exception path reads this and PlaySystemSounds; ShowGenericDialog
    /// takes its own useToolWindowOnXP and playSystemSounds parameters instead.
    /// </summary>
    public static bool UseToolWindowStyle
    {
        get { return _useToolWindowStyle; }
        set { _useToolWindowStyle = value; }
    }

    public static bool PlaySystemSounds
    {
        get { return _playSystemSounds; }
        set { _playSystemSounds = value; }
    }

    /// <summary>
    /// Substituted whenever a show method gets a null or empty title. Every short ShowError wrapper
    /// passes title null, so those dialogs always show this value.
    /// </summary>
    public static string OverallTitle
    {
        get { return _overallTitle; }
        set { _overallTitle = value; }
    }

    public static IHelpViewerBase HelpViewerBase
    {
        get { return _helpViewerBase; }
        set { _helpViewerBase = value; }
    }


    /// <summary>
    /// FormImage and FormIcon exclude each other: assigning a non-null value to one clears the
    /// other, while assigning null clears only itself. The exception path hands both backing fields
    /// to the form.
    /// </summary>
    public static System.Drawing.Image FormImage
    {
        get { return _imageFormImage; }
        set
        {
            _imageFormImage = value;
            if (_imageFormImage != null) _imageFormIcon = null;
        }
    }

    public static System.Drawing.Icon FormIcon
    {
        get { return _imageFormIcon; }
        set
        {
            _imageFormIcon = value;
            if (_imageFormIcon != null) _imageFormImage = null;
        }
    }

    /// <summary>
    /// Pass-through to GenericDialogForm.GetSysIcon, so callers can get the image for an icon kind
    /// at a given pixel size without referencing the form class.
    /// </summary>
    public static System.Drawing.Image GetSysIcon(GenericDialogIcons mainIcon, int size)
    {
        return GenericDialogForm.GetSysIcon(mainIcon, size);
    }

    /// <summary>
    /// Localized default caption for the verification checkbox, read from the resource class on
    /// every access.
    /// </summary>
    public static string DefaultVerificationText => PlantToolResources.Resources.PlantToolsResources.VerificationText;


    public static Dictionary<GenericDialogButtonKey, string> DefaultButtonTexts => c_buttonTexts;

    // For Example: ChangeButtonText(GenericDialogButton.Abort, "Cancel", ref genericDialogButtons);
    public static void ChangeButtonText(GenericDialogButtonKey buttonKey, string buttonText, ref Dictionary<GenericDialogButtonKey, string> buttonTexts)
    {
        // buttonTexts is passed by ref so that, when the caller's variable is null, the dictionary
        // created here replaces it and later calls keep adding to the same instance.
        if (buttonTexts == null)
        {
            buttonTexts = new Dictionary<GenericDialogButtonKey, string>();
        }

        // The indexer adds the key or overwrites its text in place. Calling twice for the same key
        // keeps only the last text.
        buttonTexts[buttonKey] = buttonText;
    }

    /// <summary>
    /// Shows a fully configurable modal dialog and returns the button result. Task button index,
    /// radio button index and checkbox state come back only through the static TaskButtonResult,
    /// RadioButtonResult and VerificationChecked, which the next dialog overwrites. Unlike the
    /// ShowError path, nothing is stored per dialog ID. Tool window style, sounds and icons come
    /// from the parameters rather than the static settings.
    /// </summary>
    public static System.Windows.Forms.DialogResult ShowGenericDialog(
        int dialogID = c_DialogID,
        short formWidth = -1,
        IWin32Window owner = c_Owner_Default,
        string title = c_Title_Default,
        string mainInstruction = c_MainInstruction_Default,
        string content = c_Content_Default,
        GenericDialogButtons buttons = c_Buttons_Default,
        GenericDialogIcons mainIcon = c_MainIcon_Default,
        string expandedInfo = c_ExpandedInfo_Default,
        string footer = c_Footer_Default,
        GenericDialogIcons footerIcon = c_FooterIcon_Default,
        bool useVerificationFlag = c_UseVerificationFlag_Default,
        string taskButtons = c_TaskButtons_Default,
        int defaultTaskButtonIndex = c_DefaultTaskButtonIndex_Default,
        string radioButtons = c_RadioButtons_Default,
        int defaultRadioButtonIndex = c_DefaultRadioButtonIndex_Default,
        bool useToolWindowOnXP = c_UseToolWindowOnXP_Default,
        bool playSystemSounds = c_PlaySystemSounds_Default,
        System.Drawing.Icon formIcon = c_FormIcon_Default,
        System.Drawing.Image formImage = c_FormIconImage_Default,
        SkipReminderFlagDefinition.SkipReminderFlag skipReminder = c_skipReminder,
        bool reduceSkipReminder = c_reduceSkipReminder,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null,
        string showDialogKey = c_ShowDialogKey_Default)

    {
        // Null button texts fall back to the shared default dictionary before the form is built.
        buttonTexts = buttonTexts ?? c_buttonTexts;

        DialogResult dlgRslt;
        // A null or empty title takes OverallTitle, and formWidth -1 takes FormWidth. Any other
        // width, including 0 or other negatives, is passed through unchanged.
        using (
            GenericDialogForm gdf = new GenericDialogForm(dialogID,
                string.IsNullOrEmpty(title) ? OverallTitle : title,
                mainInstruction, content,
                buttons, mainIcon, expandedInfo,
                footer, footerIcon, useVerificationFlag,
                taskButtons, defaultTaskButtonIndex,
                radioButtons, defaultRadioButtonIndex,
                useToolWindowOnXP,
                formWidth == -1 ? FormWidth : formWidth,
                playSystemSounds,
                formIcon, formImage,
                skipReminder, reduceSkipReminder,
                buttonTexts, showDialogKey)
        )
        {
            if (OnGenericDialogFormShown != null)
            {
                // Binding the method group OnGenericDialogFormShown.Invoke captures the delegate
                // instance present right now, so handlers added or removed later do not reach this
                // form. The null check matters because binding to a null delegate instance throws.
                gdf.Shown += OnGenericDialogFormShown.Invoke;
            }

            if (OnGenericDialogFormClosed != null)
            {
                gdf.FormClosed += OnGenericDialogFormClosed.Invoke;
            }

            // ShowDialog blocks until the form closes; the using block disposes the form right
            // after the results below are read.
            dlgRslt = gdf.ShowDialog(owner);
            // Results are read while the form still exists inside the using block. After disposal
            // they are available only through these static members.
            RadioButtonResult = gdf.RadioButtonIndex;
            TaskButtonResult = gdf.TaskButtonIndex;
            VerificationChecked = gdf.VerificationCheckBoxChecked;
        }
        return ((dlgRslt));
    }

    /// <summary>
    /// Fills the cache of loaded assemblies.
    /// </summary>
    internal static void GetAssemblyInformation(System.Reflection.AssemblyName assembly = null)
    {
        // Walks every assembly loaded in the current AppDomain and caches it by simple name.
        // Assemblies sharing a simple name overwrite each other, so the last one enumerated wins;
        // entries are added or replaced but never removed.
        foreach (var ass in System.AppDomain.CurrentDomain.GetAssemblies())
        {
            var key = ass.GetName().Name;
            // A Dictionary rejects a null key, so an assembly whose name has no simple name is
            // skipped rather than making the indexer throw.
            if (key != null)
            {
                _loadedDll[key] = ass;
            }

        }
    }

    /// <summary>
    /// Refreshes the assembly cache, then builds a readable report sorted by name with case
    /// ignored. Each assembly gets one block: name, version, full name and file location, then an
    /// 80-dash separator line.
    /// </summary>
    public static string LoadedAssembliesStr
    {
        get
        {
            // Starts as null and grows by concatenation; string concatenation treats null as
            // empty, so an empty cache yields null rather than an empty string.
            string res = null;
            string separatorLine = new string('-', 80);

            GenericDialog.GetAssemblyInformation();

            foreach (var n in _loadedDll.Keys.ToList().OrderBy(x => x, StringComparer.OrdinalIgnoreCase))
            {
                var ass = _loadedDll[n];

                var name = ass.GetName();
                // Dynamic assemblies have no file behind them, and Assembly.Location is not
                // supported for them, so an empty CodeBase is printed instead.
                res +=
                    $"{n}{Environment.NewLine}" +
                    $"    Assembly Version: {name.Version}{Environment.NewLine}" +
                    $"    Details: {name.FullName}{Environment.NewLine}" +
                    $"    CodeBase: {(ass.IsDynamic ? string.Empty : ass.Location)}{Environment.NewLine}" +
                    $"{separatorLine}{Environment.NewLine}";

            }

            return (res);
        }
    }


    /// <summary>
    /// Core of every ShowError overload: shows a modal error dialog with a single OK button and the
    /// exception icon. It then merges the outcome into the stored record for dialogID and returns
    /// that record. Tool window style, sounds and form icon always come from the static settings;
    /// width does too unless formWidth is given.
    /// </summary>
    internal static DoNotShowAgainFlagDialogResult ShowExceptionMessageError(
                Exception exception, int dialogID = c_DialogID,
                short formWidth = -1,
                IWin32Window owner = c_Owner_Default, string title = c_Title_Default,
                string mainInstruction = null,
                string content = null,
                string footer = c_Footer_Default,
                GenericDialogIcons footerIcon = c_FooterIcon_Default,
                bool useVerificationFlag = c_useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag skipReminder = c_skipReminder,
                bool reduceSkipReminder = c_reduceSkipReminder,
                Dictionary<GenericDialogButtonKey, string> buttonTexts = null
        )
    {
        ExceptionTraceHelper exTraceHelper = new ExceptionTraceHelper(exception);
        // When no content is given, the exception's main message becomes the body, so
        // ShowError(ex) alone still shows a meaningful text.
        content = string.IsNullOrEmpty(content) ? exTraceHelper.GetMainExceptionMessage() : content;

        // The full trace from ExceptionTraceHelper goes into the expandable section under a fixed
        // banner line, which keeps the collapsed view to the main message.
        string expandedInfo =
            Environment.NewLine +
            "==================== Exception Text ====================" +
            Environment.NewLine +
            exTraceHelper.ToString() +
            Environment.NewLine;

        // Null texts fall back to the shared default dictionary, so every wrapper can simply pass
        // null.
        buttonTexts = buttonTexts ?? c_buttonTexts;
        DialogResult result;
        // Task and radio buttons are switched off by passing null lists with index 0. The fixed
        // show key ShowErrorException replaces the caller-chosen key that ShowGenericDialog
        // accepts.
        using (
            GenericDialogForm d = new GenericDialogForm(dialogID,
                string.IsNullOrEmpty(title) ? OverallTitle : title,
                mainInstruction, content,
                GenericDialogButtons.OK, GenericDialogIcons.Exception, expandedInfo,
                footer, footerIcon, useVerificationFlag,
                null, 0,
                null, 0,
                useToolWindowOnXP: UseToolWindowStyle,
                formWidth: formWidth == -1 ? FormWidth : formWidth,
                playSystemSounds: PlaySystemSounds,
                formIcon: _imageFormIcon, formImage: _imageFormImage,
                skipReminder: skipReminder, reduceSkipReminder: reduceSkipReminder,
                buttonTexts: buttonTexts, showDialogKey: "ShowErrorException")
        )
        {
            if (OnGenericDialogFormShown != null)
            {
                d.Shown += OnGenericDialogFormShown.Invoke;
            }

            if (OnGenericDialogFormClosed != null)
            {
                d.FormClosed += OnGenericDialogFormClosed.Invoke;
            }

            // A null owner uses the parameterless ShowDialog overload.
            result = (owner != null) ? d.ShowDialog(owner) : d.ShowDialog();
            // Only checkbox and skip-reminder state are captured here; TaskButtonResult and
            // RadioButtonResult keep whatever the last ShowGenericDialog left.
            VerificationChecked = d.VerificationCheckBoxChecked;
            CurrentSkipReminderFlag = d.CurrentSkipReminder;
        }

        // The stored record is fetched first, so an Abort returns the earlier values untouched.
        // Example: on dialog -9 the user ticks the checkbox and clicks OK, so the record becomes
        // DlgResult OK with DoNotShowAgainFlag true and is written out; a later Abort on -9
        // returns that same OK record.
        var dormrlt = DoNotShowAgainFlagDialogResultStorage.GetDefinition(dialogID: dialogID); // Get Stored DialogResult
        if (result != DialogResult.Abort) // Only new click will be stored.
        {
            dormrlt.DlgResult = result;
            dormrlt.DoNotShowAgainFlag = VerificationChecked;
            dormrlt.CurrentSkipReminderFlag = CurrentSkipReminderFlag;
            // Persisting comes after the in-memory record is updated, so ToRegistry writes the new
            // values.
            DoNotShowAgainFlagDialogResultStorage.ToRegistry(dialogID); // Store it
        }
        return (dormrlt);
    }

    public static System.Windows.Forms.DialogResult ShowError(
        Exception exception, int dialogID = c_DialogID,
        short formWidth = -1,
        IWin32Window owner = c_Owner_Default, string title = c_Title_Default,
        string mainInstruction = null,
        string content = null,
        string footer = c_Footer_Default,
        GenericDialogIcons footerIcon = c_FooterIcon_Default
    )
    {
        // Forces the checkbox off and skip reminder None, and returns only DlgResult from the
        // stored record. That is the result of this click unless the dialog was aborted, in which
        // case it is the previously stored result.
        return (
            ShowExceptionMessageError(exception, dialogID, formWidth, owner, title, mainInstruction, content, footer, footerIcon, useVerificationFlag: false, skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false).DlgResult
        );
    }

    /// <summary>
    /// Show Exception Error MessageBox
    /// </summary>
    /// <param name="exception"></param>
    /// <param name="owner"></param>
    /// <param name="mainInstruction"></param>
    /// <param name="content"></param>
    /// <param name="footer"></param>
    /// <param name="footerIcon"></param>
    /// <returns></returns>
    public static System.Windows.Forms.DialogResult ShowError(
        Exception exception, int dialogID = c_DialogID,
        short formWidth = -1,
        IWin32Window owner = c_Owner_Default, string title = c_Title_Default,
        string mainInstruction = null,
        string content = null,
        string footer = c_Footer_Default,
        GenericDialogIcons footerIcon = c_FooterIcon_Default,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null
    )
    {

        // Same as the previous overload, but lets the caller replace the button captions.
        DialogResult result = ShowExceptionMessageError(exception, dialogID, formWidth, owner, title, mainInstruction, content, footer, footerIcon, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false,
            buttonTexts: buttonTexts
            ).DlgResult;
        return (result);
    }

    public static DoNotShowAgainFlagDialogResult ShowError(
        Exception exception, int dialogID = c_DialogID,
        short formWidth = -1,
        IWin32Window owner = c_Owner_Default, string title = c_Title_Default,
        string mainInstruction = null,
        string content = null,
        string footer = c_Footer_Default,
        GenericDialogIcons footerIcon = c_FooterIcon_Default,
        bool useVerificationFlag = c_useVerificationFlag,
        SkipReminderFlagDefinition.SkipReminderFlag skipReminder = c_skipReminder,
        bool reduceSkipReminder = c_reduceSkipReminder
    )
    {
        // Returns the whole stored record, so callers can read DoNotShowAgainFlag and the
        // skip-reminder state besides the button result.
        var result = ShowExceptionMessageError(exception, dialogID, formWidth, owner, title, mainInstruction, content, footer, footerIcon, useVerificationFlag,
            skipReminder, reduceSkipReminder);
        return (result);
    }

    public static DoNotShowAgainFlagDialogResult ShowError(
        Exception exception, int dialogID = c_DialogID,
        short formWidth = -1,
        IWin32Window owner = c_Owner_Default, string title = c_Title_Default,
        string mainInstruction = null,
        string content = null,
        string footer = c_Footer_Default,
        GenericDialogIcons footerIcon = c_FooterIcon_Default,
        bool useVerificationFlag = c_useVerificationFlag,
        SkipReminderFlagDefinition.SkipReminderFlag skipReminder = c_skipReminder,
        bool reduceSkipReminder = c_reduceSkipReminder,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        buttonTexts = buttonTexts ?? c_buttonTexts;

        // Like the record-returning overload above, plus custom button captions.
        var result = ShowExceptionMessageError(exception, dialogID, formWidth, owner, title, mainInstruction, content,
            footer, footerIcon, useVerificationFlag: useVerificationFlag, skipReminder: skipReminder, reduceSkipReminder: reduceSkipReminder,
            buttonTexts: buttonTexts);
        return (result);
    }

    public static System.Windows.Forms.DialogResult ShowError(IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Exception exception)
    {
        // From here on, every wrapper except the last passes title null, so OverallTitle is shown.
        // They all use the default dialog ID -9 and therefore share one stored record. Those
        // without a formWidth argument fall back to FormWidth; each pair differs only by an
        // explicit short width.
        return (ShowExceptionMessageError(exception, title: null, mainInstruction: mainInstruction, content: content, footer: footer, footerIcon: footerIcon, owner: owner).DlgResult);
    }

    public static System.Windows.Forms.DialogResult ShowError(
        IWin32Window owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Exception exception)
    {
        return (ShowExceptionMessageError(exception, formWidth: formWidth, title: null, mainInstruction: mainInstruction, content: content, footer: footer, footerIcon: footerIcon, owner: owner).DlgResult);
    }

    public static System.Windows.Forms.DialogResult ShowError(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Exception exception)
    {
        return (ShowExceptionMessageError(exception, title: null, mainInstruction: mainInstruction, content: content, footer: footer, footerIcon: footerIcon).DlgResult);
    }

    public static System.Windows.Forms.DialogResult ShowError(
        string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon, Exception exception)
    {
        return (ShowExceptionMessageError(exception, formWidth: formWidth, title: null, mainInstruction: mainInstruction, content: content, footer: footer, footerIcon: footerIcon).DlgResult);
    }

    public static System.Windows.Forms.DialogResult ShowError(IWin32Window owner, string mainInstruction, string footer, GenericDialogIcons footerIcon, Exception exception)
    {
        return (ShowExceptionMessageError(exception, title: null, mainInstruction: mainInstruction, footer: footer, footerIcon: footerIcon, owner: owner).DlgResult);
    }

    public static System.Windows.Forms.DialogResult ShowError(IWin32Window owner, short formWidth, string mainInstruction, string footer, GenericDialogIcons footerIcon, Exception exception)
    {
        return (ShowExceptionMessageError(exception, formWidth: formWidth, title: null, mainInstruction: mainInstruction, footer: footer, footerIcon: footerIcon, owner: owner).DlgResult);
    }

    public static System.Windows.Forms.DialogResult ShowError(Exception exception, string mainInstruction, string footer, GenericDialogIcons footerIcon)
    {
        return (ShowExceptionMessageError(exception, title: null, mainInstruction: mainInstruction, footer: footer, footerIcon: footerIcon).DlgResult);
    }

    public static System.Windows.Forms.DialogResult ShowError(Exception exception, short formWidth, string mainInstruction, string footer, GenericDialogIcons footerIcon)
    {
        return (ShowExceptionMessageError(exception, formWidth: formWidth, title: null, mainInstruction: mainInstruction, footer: footer, footerIcon: footerIcon).DlgResult);
    }
    public static System.Windows.Forms.DialogResult ShowError(IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, Exception exception, bool noMainInstraction = true)
    {
        // Passes mainInstruction null, so only the content, footer and trace appear under the
        // title.
        return (ShowExceptionMessageError(exception, title: null, mainInstruction: null, content: content, footer: footer, footerIcon: footerIcon, owner: owner).DlgResult);
    }
    public static System.Windows.Forms.DialogResult ShowError(IWin32Window owner, short formWidth, string content, string footer, GenericDialogIcons footerIcon, Exception exception, bool noMainInstraction = true)
    {
        return (ShowExceptionMessageError(exception, formWidth: formWidth, title: null, mainInstruction: null, content: content, footer: footer, footerIcon: footerIcon, owner: owner).DlgResult);
    }
    /// <summary>
    /// Here the leading arguments are content, footer and footer icon; no main instruction is
    /// shown.
    /// </summary>
    public static System.Windows.Forms.DialogResult ShowError(string content, string footer, GenericDialogIcons footerIcon, Exception exception)
    {
        return (ShowExceptionMessageError(exception, title: null, mainInstruction: null, content: content, footer: footer, footerIcon: footerIcon).DlgResult);
    }
    public static System.Windows.Forms.DialogResult ShowError(string content, short formWidth, string footer, GenericDialogIcons footerIcon, Exception exception)
    {
        return (ShowExceptionMessageError(exception, formWidth: formWidth, title: null, mainInstruction: null, content: content, footer: footer, footerIcon: footerIcon).DlgResult);
    }
    public static System.Windows.Forms.DialogResult ShowError(IWin32Window owner, string footer, GenericDialogIcons footerIcon, Exception exception)
    {
        return (ShowExceptionMessageError(exception, title: null, mainInstruction: null, footer: footer, footerIcon: footerIcon, owner: owner).DlgResult);
    }
    public static System.Windows.Forms.DialogResult ShowError(IWin32Window owner, short formWidth, string footer, GenericDialogIcons footerIcon, Exception exception)
    {
        return (ShowExceptionMessageError(exception, formWidth: formWidth, title: null, mainInstruction: null, footer: footer, footerIcon: footerIcon, owner: owner).DlgResult);
    }
    /// <summary>
    /// Only footer and icon are given, so the body falls back to the exception's main message.
    /// </summary>
    public static System.Windows.Forms.DialogResult ShowError(string footer, GenericDialogIcons footerIcon, Exception exception)
    {
        return (ShowExceptionMessageError(exception, title: null, mainInstruction: null, footer: footer, footerIcon: footerIcon).DlgResult);
    }
    public static System.Windows.Forms.DialogResult ShowError(string footer, short formWidth, GenericDialogIcons footerIcon, Exception exception)
    {
        return (ShowExceptionMessageError(exception, formWidth: formWidth, title: null, mainInstruction: null, footer: footer, footerIcon: footerIcon).DlgResult);
    }
    public static System.Windows.Forms.DialogResult ShowError(IWin32Window owner, string mainInstruction, string content, Exception exception)
    {
        return (ShowExceptionMessageError(exception, title: null, mainInstruction: mainInstruction, content: content, owner: owner).DlgResult);
    }
    public static System.Windows.Forms.DialogResult ShowError(IWin32Window owner, short formWidth, string mainInstruction, string content, Exception exception)
    {
        return (ShowExceptionMessageError(exception, formWidth: formWidth, title: null, mainInstruction: mainInstruction, content: content, owner: owner).DlgResult);
    }
    public static System.Windows.Forms.DialogResult ShowError(string mainInstruction, string content, Exception exception)
    {
        return (ShowExceptionMessageError(exception, title: null, mainInstruction: mainInstruction, content: content).DlgResult);
    }
    public static System.Windows.Forms.DialogResult ShowError(string mainInstruction, short formWidth, string content, Exception exception)
    {
        return (ShowExceptionMessageError(exception, formWidth: formWidth, title: null, mainInstruction: mainInstruction, content: content).DlgResult);
    }
    public static System.Windows.Forms.DialogResult ShowError(IWin32Window owner, string mainInstruction, Exception exception)
    {
        return (ShowExceptionMessageError(exception, title: null, mainInstruction: mainInstruction, owner: owner).DlgResult);
    }
    public static System.Windows.Forms.DialogResult ShowError(IWin32Window owner, short formWidth, string mainInstruction, Exception exception)
    {
        return (ShowExceptionMessageError(exception, formWidth: formWidth, title: null, mainInstruction: mainInstruction, owner: owner).DlgResult);
    }
    public static System.Windows.Forms.DialogResult ShowError(Exception exception, string mainInstruction)
    {
        // The string after the exception is the main instruction. By contrast, ShowError(string,
        // Exception) treats a leading string as content, so argument order decides where the text
        // lands.
        return (ShowExceptionMessageError(exception, title: null, mainInstruction: mainInstruction).DlgResult);
    }
    public static System.Windows.Forms.DialogResult ShowError(Exception exception, short formWidth, string mainInstruction)
    {
        return (ShowExceptionMessageError(exception, formWidth: formWidth, title: null, mainInstruction: mainInstruction).DlgResult);
    }
    public static System.Windows.Forms.DialogResult ShowError(IWin32Window owner, string content, Exception exception, bool noMainInstraction = true)
    {
        // The single string here is content, not main instruction, so it replaces the exception's
        // main message in the body.
        return (ShowExceptionMessageError(exception, title: null, content: content, owner: owner).DlgResult);
    }
    public static System.Windows.Forms.DialogResult ShowError(IWin32Window owner, short formWidth, string content, Exception exception, bool noMainInstraction = true)
    {
        return (ShowExceptionMessageError(exception, formWidth: formWidth, title: null, content: content, owner: owner).DlgResult);
    }
    public static System.Windows.Forms.DialogResult ShowError(string content, Exception exception)
    {
        // Leading string is content; compare ShowError(exception, text), which uses the same text
        // as main instruction instead.
        return (ShowExceptionMessageError(exception, title: null, content: content).DlgResult);
    }
    public static System.Windows.Forms.DialogResult ShowError(string content, short formWidth, Exception exception)
    {
        return (ShowExceptionMessageError(exception, formWidth: formWidth, title: null, content: content).DlgResult);
    }
    public static System.Windows.Forms.DialogResult ShowError(IWin32Window owner, Exception exception)
    {
        // Minimal form: title from OverallTitle, body from the exception's main message, and the
        // trace in the expandable section.
        return (ShowExceptionMessageError(exception, title: null, owner: owner).DlgResult);
    }
    public static System.Windows.Forms.DialogResult ShowError(IWin32Window owner, short formWidth, Exception exception)
    {
        return (ShowExceptionMessageError(exception, formWidth: formWidth, title: null, owner: owner).DlgResult);
    }
    public static System.Windows.Forms.DialogResult ShowError(Exception exception)
    {
        // Same minimal dialog without an owner, so the parameterless ShowDialog is used.
        return (ShowExceptionMessageError(exception, title: null).DlgResult);
    }
    public static System.Windows.Forms.DialogResult ShowError(Exception exception, short formWidth)
    {
        return (ShowExceptionMessageError(exception, formWidth: formWidth, title: null).DlgResult);
    }
    /// <summary>
    /// Shows an exception error dialog with a given dialog ID.
    /// </summary>
    /// <param name="dialogID"></param>
    /// <param name="owner"></param>
    /// <param name="mainInstruction"></param>
    /// <param name="content"></param>
    /// <param name="footer"></param>
    /// <param name="footerIcon"></param>
    /// <param name="exception"></param>
    /// <returns></returns>
    public static System.Windows.Forms.DialogResult ShowError(int dialogID, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Exception exception)
    {
        // The only short wrapper that takes a dialog ID, so its outcome goes into that ID's own
        // stored record instead of the shared -9 record. Passing -9 makes it behave like the
        // wrapper without an ID.
        return (ShowExceptionMessageError(exception, dialogID: dialogID, title: null, mainInstruction: mainInstruction, content: content, footer: footer, footerIcon: footerIcon, owner: owner).DlgResult);
    }
}
