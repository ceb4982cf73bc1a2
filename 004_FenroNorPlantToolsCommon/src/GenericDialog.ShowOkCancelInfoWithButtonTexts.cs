/*
 * Exposes the OK/Cancel info dialog of GenericDialog as a ladder of one-line overloads. Each
 * overload fills in the arguments its caller left out and passes the call to a more complete
 * overload, until it reaches the twelve-argument ShowOkCancelInfo. Where these overloads fill
 * values in, owner and mainInstruction become default (null) and formWidth becomes -1. Calls
 * without a dialogID get -9, and footer-less calls get a null footer with GenericDialogIcons.None.
 * Overloads that take useVerificationFlag return the whole DoNotShowAgainFlagDialogResult; those
 * without it pass false and return only its DlgResult.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using FenroNor.PlantToolResources;
using Microsoft.Win32;
using static FenroNor.PlantToolsCommon.GenericDialog;

namespace FenroNor.PlantToolsCommon
{
    public partial class GenericDialog
    {


        #region ShowOkCancelInfo overload versions

        /// <summary>
        /// Calls the twelve-argument overload with the fixed ID -9, a null fourth argument,
        /// SkipReminderFlag.None and false as the eleventh argument. That call takes content before
        /// mainInstruction, so the two strings are swapped relative to this signature. Both are
        /// string, so a wrong order would still compile. Example: (form, 400, "Save?", "Changes
        /// pending", ...) arrives as (-9, 400, form, null, "Changes pending", "Save?", ...).
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(IWin32Window owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(-9, formWidth, owner, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts);

        /// <summary>
        /// Passes owner as default, which is null for the IWin32Window interface, and keeps the
        /// other arguments in order. Naming owner gives the typeless default a parameter to bind to
        /// and rules out the string-first overloads, which have no owner parameter.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner: default, mainInstruction, content, footer, footerIcon, useVerificationFlag, buttonTexts);

        /// <summary>
        /// String-first overloads put formWidth second and then forward it right after owner. A
        /// short parameter accepts an int constant in range, such as 400, but an int variable needs
        /// a cast.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner: default, formWidth, mainInstruction, content, footer, footerIcon, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Sets mainInstruction to null and passes owner, content, footer and footerIcon through in
        /// order.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner, mainInstruction: default, content, footer, footerIcon, useVerificationFlag, buttonTexts);

        /// <summary>
        /// The width variant of the overload above: it lands on the -9 overload with
        /// mainInstruction null.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(IWin32Window owner, short formWidth, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner, formWidth, mainInstruction: default, content, footer, footerIcon, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Both owner and mainInstruction are null here. The two named arguments sit in their own
        /// positions, so C# lets the remaining arguments stay positional.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner: default, mainInstruction: default, content, footer, footerIcon, useVerificationFlag, buttonTexts);

        /// <summary>
        /// This differs from the mainInstruction-first width overload only by having one string
        /// fewer, so the number of strings after formWidth decides what the first string means.
        /// With one string after formWidth (the footer), the first string is content; with two, it
        /// is mainInstruction.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(string content, short formWidth, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner: default, formWidth, mainInstruction: default, content, footer, footerIcon, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Passes false, the bool default, for the verification flag and returns only DlgResult
        /// from the flag-aware result. C# cannot overload on return type, so the missing bool
        /// parameter is what separates this from the flag-returning overload with the same leading
        /// parameters.
        /// </summary>
        public static DialogResult ShowOkCancelInfo(IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner, mainInstruction, content, footer, footerIcon, useVerificationFlag: default, buttonTexts).DlgResult;

        /// <summary>
        /// Unwraps DlgResult in the same way, after going through the -9 overload that opens this
        /// region.
        /// </summary>
        public static DialogResult ShowOkCancelInfo(IWin32Window owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner, formWidth, mainInstruction, content, footer, footerIcon, useVerificationFlag: default, buttonTexts).DlgResult;

        /// <summary>
        /// Defaults owner to null; the owner-first DialogResult overload then adds the false flag.
        /// </summary>
        public static DialogResult ShowOkCancelInfo(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner: default, mainInstruction, content, footer, footerIcon, buttonTexts);

        /// <summary>
        /// Moves formWidth behind the null owner on its way to the width-taking DialogResult
        /// overload.
        /// </summary>
        public static DialogResult ShowOkCancelInfo(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner: default, formWidth, mainInstruction, content, footer, footerIcon, buttonTexts);

        /// <summary>
        /// Sets mainInstruction to null; content, footer and footerIcon keep their order.
        /// </summary>
        public static DialogResult ShowOkCancelInfo(IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner, mainInstruction: default, content, footer, footerIcon, buttonTexts);

        public static DialogResult ShowOkCancelInfo(IWin32Window owner, short formWidth, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner, formWidth, mainInstruction: default, content, footer, footerIcon, buttonTexts);

        /// <summary>
        /// The smallest footer-bearing DialogResult form: owner and mainInstruction are both null,
        /// with no width and no verification flag.
        /// </summary>
        public static DialogResult ShowOkCancelInfo(string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner: default, mainInstruction: default, content, footer, footerIcon, buttonTexts);

        /// <summary>
        /// A call such as ("Done", 350, "See log", GenericDialogIcons.None) binds here. It reaches
        /// the core as (-9, 350, null, null, "Done", null, "See log", None, false,
        /// SkipReminderFlag.None, false, null).
        /// </summary>
        public static DialogResult ShowOkCancelInfo(string content, short formWidth, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner: default, formWidth, mainInstruction: default, content, footer, footerIcon, buttonTexts);

        /// <summary>
        /// Footer-less overloads start here. When no width is given, formWidth is set to -1 and the
        /// call moves to the width-taking overload below.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(IWin32Window owner, string mainInstruction, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner, formWidth: -1, mainInstruction, content, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Puts null in the footer slot and GenericDialogIcons.None in the footer icon slot, then
        /// calls the twelve-argument overload with ID -9, again with content ahead of
        /// mainInstruction. Example: (form, -1, "Title", "Body", true) becomes (-9, -1, form, null,
        /// "Body", "Title", null, None, true, SkipReminderFlag.None, false, null).
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(IWin32Window owner, short formWidth, string mainInstruction, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(-9, formWidth, owner, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts);

        /// <summary>
        /// Passes a null owner; the width ends up as -1 because the call goes through the
        /// width-less owner-first overload.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(string mainInstruction, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner: default, mainInstruction, content, useVerificationFlag, buttonTexts);

        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(string mainInstruction, short formWidth, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner: default, formWidth, mainInstruction, content, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Sets mainInstruction to null and keeps the caller's owner.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(IWin32Window owner, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner, mainInstruction: default, content, useVerificationFlag, buttonTexts);

        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(IWin32Window owner, short formWidth, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner, formWidth, mainInstruction: default, content, useVerificationFlag, buttonTexts);

        /// <summary>
        /// The smallest flag-returning form. ("Body", true) binds here, because the bool argument
        /// rules out the DialogResult overloads.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner: default, mainInstruction: default, content, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Because formWidth is short, ("Body", 300, true) binds here; a width held in an int
        /// variable must be cast to short.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(string content, short formWidth, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner: default, formWidth, mainInstruction: default, content, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Passes false for the flag and returns only DlgResult, in the footer-less family.
        /// </summary>
        public static DialogResult ShowOkCancelInfo(IWin32Window owner, string mainInstruction, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner, mainInstruction, content, useVerificationFlag: default, buttonTexts).DlgResult;

        public static DialogResult ShowOkCancelInfo(IWin32Window owner, short formWidth, string mainInstruction, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner, formWidth, mainInstruction, content, useVerificationFlag: default, buttonTexts).DlgResult;

        /// <summary>
        /// Nulls the owner before the footer-less DialogResult overload.
        /// </summary>
        public static DialogResult ShowOkCancelInfo(string mainInstruction, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner: default, mainInstruction, content, buttonTexts);

        public static DialogResult ShowOkCancelInfo(string mainInstruction, short formWidth, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner: default, formWidth, mainInstruction, content, buttonTexts);

        /// <summary>
        /// Sets mainInstruction to null and keeps owner.
        /// </summary>
        public static DialogResult ShowOkCancelInfo(IWin32Window owner, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner, mainInstruction: default, content, buttonTexts);

        public static DialogResult ShowOkCancelInfo(IWin32Window owner, short formWidth, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner, formWidth, mainInstruction: default, content, buttonTexts);

        /// <summary>
        /// ("Body") binds here. It reaches the core as (-9, -1, null, null, "Body", null, null,
        /// None, false, SkipReminderFlag.None, false, null), passing through the DialogResult, flag
        /// and width steps.
        /// </summary>
        public static DialogResult ShowOkCancelInfo(string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner: default, mainInstruction: default, content, buttonTexts);

        /// <summary>
        /// ("Body", 420) follows the width-taking chain and keeps 420 in place of -1.
        /// </summary>
        public static DialogResult ShowOkCancelInfo(string content, short formWidth, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(owner: default, formWidth, mainInstruction: default, content, buttonTexts);

        /// <summary>
        /// Overloads from here on take a leading int dialogID and otherwise follow the pattern
        /// above; this one sets formWidth to -1. The leading int is what selects them: (7, "Body",
        /// true) binds to an ID overload, while ("Body", true) gets -9.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, formWidth: -1, owner, mainInstruction, content, footer, footerIcon, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Passes the caller's dialogID where the non-ID version uses -9. Every other argument
        /// matches that version, including content placed ahead of mainInstruction. In the ID
        /// overloads, formWidth comes before owner rather than after it.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, formWidth, owner, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts);

        /// <summary>
        /// Sets owner to null; formWidth becomes -1 through the overload above.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, owner: default, mainInstruction, content, footer, footerIcon, useVerificationFlag, buttonTexts);

        /// <summary>
        /// With two integer constants, as in (5, 300, ...), the first is the dialog ID and the
        /// second must fit in a short.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, formWidth, owner: default, mainInstruction, content, footer, footerIcon, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Sets mainInstruction to null and keeps owner and the dialog ID.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, owner, mainInstruction: default, content, footer, footerIcon, useVerificationFlag, buttonTexts);

        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, short formWidth, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, formWidth, owner, mainInstruction: default, content, footer, footerIcon, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Owner and mainInstruction are both null, and the width will be -1.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, owner: default, mainInstruction: default, content, footer, footerIcon, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Owner and mainInstruction are both null, and the caller's width is kept.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, short formWidth, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, formWidth, owner: default, mainInstruction: default, content, footer, footerIcon, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Passes false for the flag and unwraps DlgResult while keeping the dialog ID.
        /// </summary>
        public static DialogResult ShowOkCancelInfo(int dialogID, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, owner, mainInstruction, content, footer, footerIcon, useVerificationFlag: default, buttonTexts).DlgResult;

        /// <summary>
        /// Passes false for the flag with an explicit width, then returns only DlgResult.
        /// </summary>
        public static DialogResult ShowOkCancelInfo(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, formWidth, owner, mainInstruction, content, footer, footerIcon, useVerificationFlag: default, buttonTexts).DlgResult;

        /// <summary>
        /// Nulls the owner before the ID-based DialogResult overload.
        /// </summary>
        public static DialogResult ShowOkCancelInfo(int dialogID, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, owner: default, mainInstruction, content, footer, footerIcon, buttonTexts);

        public static DialogResult ShowOkCancelInfo(int dialogID, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, formWidth, owner: default, mainInstruction, content, footer, footerIcon, buttonTexts);

        /// <summary>
        /// Sets mainInstruction to null; footer and footerIcon pass through.
        /// </summary>
        public static DialogResult ShowOkCancelInfo(int dialogID, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, owner, mainInstruction: default, content, footer, footerIcon, buttonTexts);

        public static DialogResult ShowOkCancelInfo(int dialogID, short formWidth, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, formWidth, owner, mainInstruction: default, content, footer, footerIcon, buttonTexts);

        /// <summary>
        /// The smallest ID-based footer form that returns a DialogResult.
        /// </summary>
        public static DialogResult ShowOkCancelInfo(int dialogID, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, owner: default, mainInstruction: default, content, footer, footerIcon, buttonTexts);

        /// <summary>
        /// Carries the width through, with null owner and null mainInstruction.
        /// </summary>
        public static DialogResult ShowOkCancelInfo(int dialogID, short formWidth, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, formWidth, owner: default, mainInstruction: default, content, footer, footerIcon, buttonTexts);

        /// <summary>
        /// Footer-less overloads with an ID start here; formWidth is set to -1.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, IWin32Window owner, string mainInstruction, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, formWidth: -1, owner, mainInstruction, content, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Uses a null footer and GenericDialogIcons.None with the caller's ID, in the same
        /// argument order as the non-ID footer-less call.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, formWidth, owner, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts);

        /// <summary>
        /// Nulls the owner before the ID-based flag overload.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, string mainInstruction, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, owner: default, mainInstruction, content, useVerificationFlag, buttonTexts);

        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, short formWidth, string mainInstruction, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, formWidth, owner: default, mainInstruction, content, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Sets mainInstruction to null and keeps owner.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, IWin32Window owner, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, owner, mainInstruction: default, content, useVerificationFlag, buttonTexts);

        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, short formWidth, IWin32Window owner, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, formWidth, owner, mainInstruction: default, content, useVerificationFlag, buttonTexts);

        /// <summary>
        /// (7, "Body", true) binds here and ends with ID 7, width -1, null owner and null
        /// mainInstruction.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, owner: default, mainInstruction: default, content, useVerificationFlag, buttonTexts);

        /// <summary>
        /// The same as above but keeps the given width.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, short formWidth, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, formWidth, owner: default, mainInstruction: default, content, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Passes false for the flag and unwraps DlgResult in the footer-less ID family.
        /// </summary>
        public static DialogResult ShowOkCancelInfo(int dialogID, IWin32Window owner, string mainInstruction, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, owner, mainInstruction, content, useVerificationFlag: default, buttonTexts).DlgResult;

        public static DialogResult ShowOkCancelInfo(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, formWidth, owner, mainInstruction, content, useVerificationFlag: default, buttonTexts).DlgResult;

        /// <summary>
        /// Nulls the owner. Unlike the non-ID set, there is no content-only overload taking just
        /// (int, string) here.
        /// </summary>
        public static DialogResult ShowOkCancelInfo(int dialogID, string mainInstruction, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, owner: default, mainInstruction, content, buttonTexts);

        public static DialogResult ShowOkCancelInfo(int dialogID, short formWidth, string mainInstruction, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, formWidth, owner: default, mainInstruction, content, buttonTexts);

        /// <summary>
        /// Sets mainInstruction to null. The second parameter is IWin32Window, so passing a string
        /// there does not match this overload.
        /// </summary>
        public static DialogResult ShowOkCancelInfo(int dialogID, IWin32Window owner, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, owner, mainInstruction: default, content, buttonTexts);

        /// <summary>
        /// The last rung: the caller's ID and width are kept, with mainInstruction null and the
        /// verification flag false.
        /// </summary>
        public static DialogResult ShowOkCancelInfo(int dialogID, short formWidth, IWin32Window owner, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowOkCancelInfo(dialogID, formWidth, owner, mainInstruction: default, content, buttonTexts);
        #endregion
    }
}
