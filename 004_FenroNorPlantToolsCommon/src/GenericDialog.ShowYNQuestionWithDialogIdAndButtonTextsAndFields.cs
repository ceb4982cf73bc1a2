/*
 * Provides the Yes/No question dialogs as chains of ShowYNQuestion overloads, where each overload
 * fills the arguments it lacks (owner, main instruction, width, footer) with null and forwards to
 * a fuller overload. Overloads returning DialogResult call their DoNotShowAgainFlagDialogResult
 * counterpart with useVerificationFlag set to false and return only its DlgResult. The footer
 * family ends in a nine-argument overload taking formWidth. The footer-less family ends in a
 * twelve-argument overload that also receives a SkipReminderFlag and a further flag. The class
 * also declares static fields for settings and outcomes that are shared by every dialog shown in
 * the process.
 */
using FenroNor.PlantToolsCommon;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using static FenroNor.PlantToolsCommon.SkipReminderFlagDefinition;

namespace FenroNor.PlantToolsCommon
{
    public partial class GenericDialog
    {
        /// <summary>
        /// Footer variant with a verification flag and an explicit width. It forwards to the
        /// nine-argument overload and passes null as the main instruction.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, short formWidth, IWin32Window owner
            , string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag
            , Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowYNQuestion(dialogID, formWidth, owner, null, content, footer, footerIcon, useVerificationFlag, buttonTexts);
        /// <summary>
        /// The two nulls bind to owner and mainInstruction, since a short cannot take null. The
        /// call therefore resolves to the eight-argument overload that has no formWidth, and that
        /// overload decides the width.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag
            , Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowYNQuestion(dialogID, null, null, content, footer, footerIcon, useVerificationFlag, buttonTexts);
        /// <summary>
        /// Same as the width variant above, but with a null owner as well as a null main
        /// instruction.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, short formWidth
            , string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag
            , Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowYNQuestion(dialogID, formWidth, null, null, content, footer, footerIcon, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Shows a Yes/No dialog. 
        /// The caller must check the feature and/or enterprise settings and determine for itself if the dialog should be displayed or not.
        /// </summary>
        /// <param name="dialogID">Identifies the instance of this dialog</param>
        /// <param name="owner">Owner of the dialog</param>
        /// <param name="mainInstruction">Main instruction for the dialog</param>
        /// <param name="content">Detail contents of the dialog</param>
        /// <param name="footer">Contents at the bottom of the dialog</param>
        /// <param name="footerIcon">The icon displayed next to the footer</param>
        /// <param name="buttonTexts">Dictionary to specify button texts</param>
        /// <returns></returns>
        public static DialogResult ShowYNQuestion(int dialogID, IWin32Window owner
            , string mainInstruction, string content, string footer, GenericDialogIcons footerIcon
            , Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowYNQuestion(dialogID, owner, mainInstruction, content, footer, footerIcon, false, buttonTexts).DlgResult;
        /// <summary>
        /// Forwards with useVerificationFlag false, so no do-not-show-again option is requested.
        /// Everything in the returned DoNotShowAgainFlagDialogResult except DlgResult is discarded.
        /// </summary>
        public static DialogResult ShowYNQuestion(int dialogID, short formWidth, IWin32Window owner
            , string mainInstruction, string content, string footer, GenericDialogIcons footerIcon
            , Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowYNQuestion(dialogID, formWidth, owner, mainInstruction, content, footer, footerIcon, false, buttonTexts).DlgResult;
        /// <summary>
        /// A null owner selects the DialogResult overload with owner, main instruction, content,
        /// footer and icon, so the verification flag is again forced to false further down.
        /// </summary>
        public static DialogResult ShowYNQuestion(int dialogID
            , string mainInstruction, string content, string footer, GenericDialogIcons footerIcon
            , Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowYNQuestion(dialogID, null, mainInstruction, content, footer, footerIcon, buttonTexts);
        public static DialogResult ShowYNQuestion(int dialogID, short formWidth
            , string mainInstruction, string content, string footer, GenericDialogIcons footerIcon
            , Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowYNQuestion(dialogID, formWidth, null, mainInstruction, content, footer, footerIcon, buttonTexts);
        /// <summary>
        /// Passes null for the main instruction, so only content and footer text are supplied.
        /// </summary>
        public static DialogResult ShowYNQuestion(int dialogID, IWin32Window owner, string content
            , string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowYNQuestion(dialogID, owner, null, content, footer, footerIcon, buttonTexts);
        public static DialogResult ShowYNQuestion(int dialogID, short formWidth, IWin32Window owner, string content
            , string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowYNQuestion(dialogID, formWidth, owner, null, content, footer, footerIcon, buttonTexts);
        public static DialogResult ShowYNQuestion(int dialogID, string content
            , string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowYNQuestion(dialogID, null, null, content, footer, footerIcon, buttonTexts);
        /// <summary>
        /// Both owner and main instruction become null, and the call reaches the width-taking
        /// DialogResult overload above.
        /// </summary>
        public static DialogResult ShowYNQuestion(int dialogID, short formWidth, string content, string footer
            , GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowYNQuestion(dialogID, formWidth, null, null, content, footer, footerIcon, buttonTexts);

        /// <summary>
        /// Shows a Yes/No dialog. 
        /// The caller must check the feature and/or enterprise settings and determine for itself if the dialog should be displayed or not.
        /// </summary>
        /// <param name="dialogID">Identifies the instance of this dialog</param>
        /// <param name="owner">Owner of the dialog</param>
        /// <param name="mainInstruction">Main instruction for the dialog</param>
        /// <param name="content">Detail contents of the dialog</param>
        /// <param name="useVerificationFlag">"Do not show again" flag will be activated</param>
        /// <param name="buttonTexts">Dictionary to specify button texts</param>
        /// <returns></returns>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, IWin32Window owner
            , string mainInstruction, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
            ShowYNQuestion(dialogID, -1, owner, null, content, mainInstruction, null, GenericDialogIcons.None
                , useVerificationFlag, SkipReminderFlag.None, false, buttonTexts);
        /// <summary>
        /// Fills the remaining positions itself, in this order: null, content, mainInstruction, a
        /// null footer, GenericDialogIcons.None, the verification flag, SkipReminderFlag.None and
        /// false. Swapping the content and mainInstruction arguments would change which text lands
        /// in which target parameter. The owner-only sibling above sends -1 in the width position
        /// instead of a caller value.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, short formWidth, IWin32Window owner
            , string mainInstruction, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
            ShowYNQuestion(dialogID, formWidth, owner, null, content, mainInstruction, null, GenericDialogIcons.None
                , useVerificationFlag, SkipReminderFlag.None, false, buttonTexts);
        /// <summary>
        /// A null owner selects the owner overload above, which in turn supplies -1 as the width.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, string mainInstruction, string content
            , bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
            ShowYNQuestion(dialogID, null, mainInstruction, content, useVerificationFlag, buttonTexts);
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, short formWidth, string mainInstruction, string content, bool useVerificationFlag
            , Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowYNQuestion(dialogID, formWidth, null, mainInstruction, content, useVerificationFlag, buttonTexts);
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, IWin32Window owner, string content, bool useVerificationFlag
            , Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowYNQuestion(dialogID, owner, null, content, useVerificationFlag, buttonTexts);
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, short formWidth, IWin32Window owner, string content, bool useVerificationFlag
            , Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowYNQuestion(dialogID, formWidth, owner, null, content, useVerificationFlag, buttonTexts);
        /// <summary>
        /// With neither owner nor width, both nulls bind to owner and mainInstruction of the
        /// overload taking (owner, mainInstruction, content, useVerificationFlag).
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, string content, bool useVerificationFlag
            , Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowYNQuestion(dialogID, null, null, content, useVerificationFlag, buttonTexts);
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, short formWidth, string content, bool useVerificationFlag
            , Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowYNQuestion(dialogID, formWidth, null, null, content, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Shows a Yes/No dialog. 
        /// The caller must check the feature and/or enterprise settings and determine for itself if the dialog should be displayed or not.
        /// </summary>
        /// <param name="dialogID">Identifies the instance of this dialog</param>
        /// <param name="owner">Owner of the dialog</param>
        /// <param name="mainInstruction">Main instruction for the dialog</param>
        /// <param name="content">Detail contents of the dialog</param>
        /// <param name="buttonTexts">Dictionary to specify button texts</param>
        /// <returns></returns>
        public static DialogResult ShowYNQuestion(int dialogID, IWin32Window owner
            , string mainInstruction, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowYNQuestion(dialogID, owner, mainInstruction, content, false, buttonTexts).DlgResult;
        /// <summary>
        /// Calls the footer-less verification overload with false and keeps only DlgResult,
        /// mirroring the footer family.
        /// </summary>
        public static DialogResult ShowYNQuestion(int dialogID, short formWidth, IWin32Window owner
            , string mainInstruction, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowYNQuestion(dialogID, formWidth, owner, mainInstruction, content, false, buttonTexts).DlgResult;
        /// <summary>
        /// Passes a null owner, so the result comes from the owner-taking DialogResult overload
        /// and, through it, from the -1 width path.
        /// </summary>
        public static DialogResult ShowYNQuestion(int dialogID, string mainInstruction, string content
            , Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowYNQuestion(dialogID, null, mainInstruction, content, buttonTexts);
        public static DialogResult ShowYNQuestion(int dialogID, short formWidth, string mainInstruction, string content
            , Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowYNQuestion(dialogID, formWidth, null, mainInstruction, content, buttonTexts);
        public static DialogResult ShowYNQuestion(int dialogID, IWin32Window owner, string content
            , Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowYNQuestion(dialogID, owner, null, content, buttonTexts);
        public static DialogResult ShowYNQuestion(int dialogID, short formWidth, IWin32Window owner, string content
            , Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowYNQuestion(dialogID, formWidth, owner, null, content, buttonTexts);
        public static DialogResult ShowYNQuestion(int dialogID, string content
            , Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowYNQuestion(dialogID, null, null, content, buttonTexts);
        /// <summary>
        /// Shortest width-taking form: owner and main instruction are null, and only content and
        /// optional button texts are supplied.
        /// </summary>
        public static DialogResult ShowYNQuestion(int dialogID, short formWidth, string content
            , Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowYNQuestion(dialogID, formWidth, null, null, content, buttonTexts);

        /// <summary>
        /// Static flag, false by default, shared by all dialogs in the process rather than set per
        /// call.
        /// </summary>
        private static bool _isTestMode = false;
        /// <summary>
        /// Shared width value that starts at 550. As a short, it accepts values up to 32767.
        /// </summary>
        private static short _formWidth = 550;

        /// <summary>
        /// Static style switch, true by default; one value applies to every dialog in the process.
        /// </summary>
        private static bool _useToolWindowStyle = true;

        /// <summary>
        /// Static sound switch, off by default and shared across all dialogs.
        /// </summary>
        private static bool _playSystemSounds = false;
        /// <summary>
        /// Public and static, so any code can read or overwrite it. Its value is not tied to a
        /// particular dialog, so read it right after the call it belongs to.
        /// </summary>
        public static bool VerificationChecked = false;
        /// <summary>
        /// Starts at -1. Being static, the same value is seen by every caller until something
        /// assigns it.
        /// </summary>
        public static int RadioButtonResult = -1;
        /// <summary>
        /// Starts at -1 and is shared like RadioButtonResult, so a later dialog's value replaces an
        /// earlier one.
        /// </summary>
        public static int TaskButtonResult = -1;
        /// <summary>
        /// Starts at SkipReminderFlag.None, the same value the footer-less overloads pass down to
        /// the twelve-argument call.
        /// </summary>
        public static SkipReminderFlag CurrentSkipReminderFlag = SkipReminderFlag.None;

        /// <summary>
        /// One title string shared by every dialog in the class, rather than passed per call.
        /// </summary>
        private static string _overallTitle = "{Plant Tools Application Name}";

        /// <summary>
        /// Starts as null and is kept in a static field, so one instance serves all dialogs.
        /// </summary>
        private static IHelpViewerBase _helpViewerBase = null;

        /// <summary>
        /// Image and icon fields start as null and are shared by every dialog rather than supplied
        /// per call.
        /// </summary>
        private static Image _imageFormImage = null;
        private static Icon _imageFormIcon = null;

        /// <summary>
        /// These are public static delegate fields rather than events, so assigning with = replaces
        /// any handler already set. Use += to add a handler; any code can also invoke or clear
        /// them.
        /// </summary>
        public static EventHandler OnGenericDialogFormShown = null;
        public static FormClosedEventHandler OnGenericDialogFormClosed = null;

        /// <summary>
        /// Cache of Assembly objects keyed by string. It is created once when the class is
        /// initialized and shared by every caller in the process.
        /// </summary>
        private static Dictionary<string, Assembly> _loadedDll = new Dictionary<string, Assembly>();
    }
}
