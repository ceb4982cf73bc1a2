/*
 * Shows warning dialogs by passing control through a ladder of thin ShowWarning overloads, each of
 * which fills in defaults and hands off to a broader overload, heading toward a twelve-argument
 * form. Overloads that take an int dialogID pass it on, and the ones without it pass -9. Direct
 * calls into the twelve-argument form use -1 when no formWidth was given. The dialogID overloads
 * that lack a buttonTexts parameter supply the shared c_buttonTexts table, while the others
 * forward the caller's table, which is null when omitted. Overloads returning
 * DoNotShowAgainFlagDialogResult hand back the whole result, and those returning DialogResult read
 * only its DlgResult.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using System.Collections.Generic;

namespace FenroNor.PlantToolsCommon {
    public partial class GenericDialog {
        /// <summary>
        /// Calls the twelve-argument form directly with formWidth -1, then null in the fourth slot,
        /// then content ahead of mainInstruction, with SkipReminderFlag.None and false in the tenth
        /// and eleventh slots. Every direct call in this partial uses that
        /// content-then-mainInstruction order, so keep it when editing any of them.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag) => ShowWarning(dialogID, -1, owner, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        
        /// <summary>
        /// Same as the overload above but forwards the caller's formWidth. A constant such as 450
        /// converts to short implicitly, but an int variable needs an explicit cast to select this
        /// overload.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag) => ShowWarning(dialogID, formWidth, owner, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);

        /// <summary>
        /// The null is the owner. It can bind to the dialogID overload that takes owner,
        /// mainInstruction, content, footer, footerIcon, useVerificationFlag and buttonTexts, but
        /// not to its width-taking sibling, because null cannot become a short.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag) => ShowWarning(dialogID, null, mainInstruction, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);
        
        /// <summary>
        /// The null after formWidth is the owner, so this lands on the width-taking overload that
        /// takes an explicit buttonTexts, here c_buttonTexts.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag) => ShowWarning(dialogID, formWidth, null, mainInstruction, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

        /// <summary>
        /// Passes null as mainInstruction, so only content, footer and footerIcon text reach the
        /// dialog, together with dialogID and the shared button table.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag) => ShowWarning(dialogID, owner, null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

        /// <summary>
        /// Width-taking twin of the overload above; the null again stands for mainInstruction.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, short formWidth, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag) => ShowWarning(dialogID, formWidth, owner, null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

        /// <summary>
        /// Both owner and mainInstruction become null, but the call still carries dialogID, the
        /// caller's verification choice and c_buttonTexts.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag) => ShowWarning(dialogID, null, null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, short formWidth, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag) => ShowWarning(dialogID, formWidth, null, null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);



        /// <summary>
        /// Forces useVerificationFlag to false and returns only DlgResult, so callers of this group
        /// never see the rest of the DoNotShowAgainFlagDialogResult.
        /// </summary>
        public static DialogResult ShowWarning(int dialogID, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon) => ShowWarning(dialogID, owner, mainInstruction, content, footer, footerIcon, false, c_buttonTexts).DlgResult;
        
        /// <summary>
        /// Keeps the caller's formWidth and owner, and like the line above turns the flag-capable
        /// result into a plain DialogResult.
        /// </summary>
        public static DialogResult ShowWarning(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon) => ShowWarning(dialogID, formWidth, owner, mainInstruction, content, footer, footerIcon, false, c_buttonTexts).DlgResult;

        /// <summary>
        /// Forwards dialogID, a null owner, the texts, footerIcon and c_buttonTexts as seven
        /// arguments, without a verification flag.
        /// </summary>
        public static DialogResult ShowWarning(int dialogID, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon) => ShowWarning(dialogID, null, mainInstruction, content, footer, footerIcon, c_buttonTexts);
        
        public static DialogResult ShowWarning(int dialogID, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon) => ShowWarning(dialogID, formWidth, null, mainInstruction, content, footer, footerIcon, c_buttonTexts);

        /// <summary>
        /// Same seven-argument shape as above, with the caller's owner kept and mainInstruction set
        /// to null.
        /// </summary>
        public static DialogResult ShowWarning(int dialogID, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon) => ShowWarning(dialogID, owner, null, content, footer, footerIcon, c_buttonTexts);
        
        public static DialogResult ShowWarning(int dialogID, short formWidth, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon) => ShowWarning(dialogID, formWidth, owner,null, content, footer, footerIcon, c_buttonTexts);

        /// <summary>
        /// Owner and mainInstruction both null; only content, footer and footerIcon describe the
        /// warning.
        /// </summary>
        public static DialogResult ShowWarning(int dialogID, string content, string footer, GenericDialogIcons footerIcon) => ShowWarning(dialogID, null, null, content, footer, footerIcon, c_buttonTexts);
        
        public static DialogResult ShowWarning(int dialogID, short formWidth, string content, string footer, GenericDialogIcons footerIcon) => ShowWarning(dialogID, formWidth, null,null, content, footer, footerIcon, c_buttonTexts);



        /// <summary>
        /// Footer-less direct call: footer becomes null and footerIcon GenericDialogIcons.None,
        /// while dialogID, owner and the verification choice pass through with c_buttonTexts.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, IWin32Window owner, string mainInstruction, string content, bool useVerificationFlag) => ShowWarning(dialogID, -1, owner, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        
        /// <summary>
        /// Width-taking twin of the footer-less direct call above.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, bool useVerificationFlag) => ShowWarning(dialogID, formWidth, owner, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);

        /// <summary>
        /// Fills owner with null and appends c_buttonTexts; the bool keeps the caller's choice
        /// about showing the verification flag.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, string mainInstruction, string content, bool useVerificationFlag) => ShowWarning(dialogID, null, mainInstruction, content, useVerificationFlag, c_buttonTexts);
        
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, short formWidth, string mainInstruction, string content, bool useVerificationFlag) => ShowWarning(dialogID, formWidth, null, mainInstruction, content, useVerificationFlag, c_buttonTexts);

        /// <summary>
        /// mainInstruction becomes null, so the warning is described by content alone.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, IWin32Window owner,  string content, bool useVerificationFlag) => ShowWarning(dialogID, owner, null, content, useVerificationFlag, c_buttonTexts);
        
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, short formWidth, IWin32Window owner, string content, bool useVerificationFlag) => ShowWarning(dialogID, formWidth,owner, null, content, useVerificationFlag, c_buttonTexts);

        /// <summary>
        /// Example: ShowWarning(12, "Disk low", true) binds here and forwards dialogID 12 with null
        /// owner and null mainInstruction, while ShowWarning(12, 300, "Disk low", true) binds to
        /// the next overload with 300 as formWidth.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, string content, bool useVerificationFlag) => ShowWarning(dialogID, null, null, content, useVerificationFlag, c_buttonTexts);
        
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, short formWidth, string content, bool useVerificationFlag) => ShowWarning(dialogID, formWidth, null, null, content, useVerificationFlag, c_buttonTexts);



        /// <summary>
        /// Forces the verification flag off and keeps only DlgResult, turning the flag-capable path
        /// into a plain DialogResult call.
        /// </summary>
        public static DialogResult ShowWarning(int dialogID, IWin32Window owner, string mainInstruction, string content) => ShowWarning(dialogID, owner, mainInstruction, content, false, c_buttonTexts).DlgResult;
        
        public static DialogResult ShowWarning(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content) => ShowWarning(dialogID, formWidth, owner, mainInstruction, content, false, c_buttonTexts).DlgResult;

        /// <summary>
        /// Fills owner with null and adds c_buttonTexts, returning a DialogResult.
        /// </summary>
        public static DialogResult ShowWarning(int dialogID, string mainInstruction, string content) => ShowWarning(dialogID, null, mainInstruction, content, c_buttonTexts);

        public static DialogResult ShowWarning(int dialogID, short formWidth, string mainInstruction, string content) => ShowWarning(dialogID, formWidth, null, mainInstruction, content, c_buttonTexts);

        public static DialogResult ShowWarning(int dialogID, IWin32Window owner, string content) => ShowWarning(dialogID, owner, null, content, c_buttonTexts);
        
        public static DialogResult ShowWarning(int dialogID, short formWidth, IWin32Window owner, string content) => ShowWarning(dialogID, formWidth, owner, null, content, c_buttonTexts);

        /// <summary>
        /// Example: ShowWarning(3, "Saved") lands here, and ShowWarning(3, 250, "Saved") binds to
        /// the next overload with 250 as formWidth, because a string cannot fill a short.
        /// </summary>
        public static DialogResult ShowWarning(int dialogID, string content) => ShowWarning(dialogID, null, null, content, c_buttonTexts);
        
        public static DialogResult ShowWarning(int dialogID, short formWidth, string content) => ShowWarning(dialogID, formWidth, null, null, content, c_buttonTexts);

        

        /// <summary>
        /// From here on, overloads without a dialogID pass -9 as the dialog id and, where no width
        /// is given, -1 as formWidth. buttonTexts defaults to null and is forwarded unchanged,
        /// unlike the dialogID overloads above, which substitute c_buttonTexts.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(-9, -1, owner, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts);
        
        /// <summary>
        /// Keeps the caller's formWidth but still passes -9 as dialogID.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(IWin32Window owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(-9, formWidth,  owner, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts);

        /// <summary>
        /// The null owner sends this to the owner-first overload above; the width-taking one cannot
        /// match, because mainInstruction, a string, would land in its short slot.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(null, mainInstruction, content, footer, footerIcon, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Without an owner, formWidth sits second, after mainInstruction; the call moves it behind
        /// a null owner to match the owner-and-width overload.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(null, formWidth, mainInstruction, content, footer, footerIcon, useVerificationFlag, buttonTexts);

        /// <summary>
        /// mainInstruction becomes null, with the caller's owner and buttonTexts kept.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(owner, null, content, footer, footerIcon, useVerificationFlag, buttonTexts);

        public static DoNotShowAgainFlagDialogResult ShowWarning(IWin32Window owner, short formWidth, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(owner, formWidth, null, content, footer, footerIcon, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Owner and mainInstruction both become null, so only content, footer and footerIcon
        /// describe the warning.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(null, null, content, footer, footerIcon, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Here formWidth follows content. Example: ShowWarning("Low", 320, "See log",
        /// GenericDialogIcons.None, true) passes 320 as width and "See log" as footer.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(string content, short formWidth, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(null, formWidth, null, content, footer, footerIcon, useVerificationFlag, buttonTexts);



        /// <summary>
        /// Forces the flag to false and returns DlgResult only; buttonTexts, null unless given,
        /// passes through unchanged.
        /// </summary>
        public static DialogResult ShowWarning(IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(owner, mainInstruction, content, footer, footerIcon, false, buttonTexts).DlgResult;
        
        /// <summary>
        /// Width-taking twin of the overload above, also unwrapping DlgResult.
        /// </summary>
        public static DialogResult ShowWarning(IWin32Window owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(owner, formWidth, mainInstruction, content, footer, footerIcon, false, buttonTexts).DlgResult;

        /// <summary>
        /// A null owner routes this to the owner-first DialogResult overload above.
        /// </summary>
        public static DialogResult ShowWarning(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(null, mainInstruction, content, footer, footerIcon, buttonTexts);
        
        /// <summary>
        /// formWidth follows mainInstruction in this signature and is moved behind a null owner
        /// before forwarding.
        /// </summary>
        public static DialogResult ShowWarning(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(null, formWidth, mainInstruction, content, footer, footerIcon, buttonTexts);

        public static DialogResult ShowWarning(IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(owner, null, content, footer, footerIcon, buttonTexts);
        
        public static DialogResult ShowWarning(IWin32Window owner, short formWidth, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(owner, formWidth, null, content, footer, footerIcon, buttonTexts);

        /// <summary>
        /// Both owner and mainInstruction are null, leaving content, footer and icon.
        /// </summary>
        public static DialogResult ShowWarning(string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(null, null, content, footer, footerIcon, buttonTexts);
        
        /// <summary>
        /// Width sits after content, as in the flag-returning overload with the same layout.
        /// </summary>
        public static DialogResult ShowWarning(string content, short formWidth, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(null, formWidth, null, content, footer, footerIcon, buttonTexts);



        /// <summary>
        /// Footer-less direct call with -9 as dialog id, -1 as width, footer null,
        /// GenericDialogIcons.None and the caller's buttonTexts.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(IWin32Window owner, string mainInstruction, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(-9, -1, owner, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts);
        
        /// <summary>
        /// Same as above but forwards the caller's formWidth.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(IWin32Window owner, short formWidth, string mainInstruction, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(-9, formWidth, owner, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts);

        /// <summary>
        /// The null owner routes this to the footer-less owner-first overload, keeping the
        /// verification choice.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(string mainInstruction, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(null, mainInstruction, content, useVerificationFlag, buttonTexts);
        
        public static DoNotShowAgainFlagDialogResult ShowWarning(string mainInstruction, short formWidth, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(null, formWidth, mainInstruction, content, useVerificationFlag, buttonTexts);

        /// <summary>
        /// mainInstruction becomes null before forwarding to the owner-first form.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(IWin32Window owner, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(owner, null, content, useVerificationFlag, buttonTexts);
        
        public static DoNotShowAgainFlagDialogResult ShowWarning(IWin32Window owner, short formWidth, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(owner, formWidth, null, content, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Example: ShowWarning("Check input", true) binds here with null owner and mainInstruction
        /// and returns the full DoNotShowAgainFlagDialogResult.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(null, null, content, useVerificationFlag, buttonTexts);
        
        /// <summary>
        /// formWidth follows content here, and a constant width such as 300 converts to short.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(string content, short formWidth, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(null, formWidth, null, content, useVerificationFlag, buttonTexts);



        /// <summary>
        /// Forces the flag to false and unwraps DlgResult, passing the caller's buttonTexts along.
        /// </summary>
        public static DialogResult ShowWarning(IWin32Window owner, string mainInstruction, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(owner, mainInstruction, content, false, buttonTexts).DlgResult;

        public static DialogResult ShowWarning(IWin32Window owner, short formWidth, string mainInstruction, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(owner, formWidth, mainInstruction, content, false, buttonTexts).DlgResult;

        /// <summary>
        /// Example: ShowWarning("Title", "Done") binds here, treating "Title" as mainInstruction
        /// and "Done" as content.
        /// </summary>
        public static DialogResult ShowWarning(string mainInstruction, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(null, mainInstruction, content, buttonTexts);

        public static DialogResult ShowWarning(string mainInstruction, short formWidth, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(null, formWidth, mainInstruction, content, buttonTexts);

        /// <summary>
        /// mainInstruction becomes null while the owner is kept.
        /// </summary>
        public static DialogResult ShowWarning(IWin32Window owner, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(owner, null, content, buttonTexts);
        
        public static DialogResult ShowWarning(IWin32Window owner, short formWidth, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(owner, formWidth, null, content, buttonTexts);

        /// <summary>
        /// ShowWarning("Done") lands here with a null button table and null owner and
        /// mainInstruction.
        /// </summary>
        public static DialogResult ShowWarning(string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(null, null, content, buttonTexts);
        
        /// <summary>
        /// Width follows content. Example: ShowWarning("Done", 280) passes 280 as formWidth with
        /// null owner and mainInstruction.
        /// </summary>
        public static DialogResult ShowWarning(string content, short formWidth, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(null, formWidth, null, content, buttonTexts);

        /// <summary>
        /// Same parameters as the first overload in this partial plus an optional buttonTexts. A
        /// call that omits buttonTexts binds to that overload, which passes c_buttonTexts, because
        /// C# prefers a candidate that needs no default argument. Only a call that supplies a
        /// table, or an explicit null, reaches this body.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(dialogID, -1, owner, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts);
        
        /// <summary>
        /// Width-taking counterpart; the same binding rule sends calls without buttonTexts to its
        /// c_buttonTexts twin.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(dialogID, formWidth, owner, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts);

        /// <summary>
        /// The null owner routes this to the overload above with the caller's buttonTexts.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(dialogID, null, mainInstruction, content, footer, footerIcon, useVerificationFlag, buttonTexts);

        /// <summary>
        /// The null after formWidth is the owner, which selects the width-taking overload above.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(dialogID, formWidth, null, mainInstruction, content, footer, footerIcon, useVerificationFlag, buttonTexts);

        /// <summary>
        /// mainInstruction becomes null, and the caller's buttonTexts, possibly null, passes
        /// through to the twelve-argument form.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) => ShowWarning(dialogID, owner, null, content, footer, footerIcon, useVerificationFlag, buttonTexts);
    }
}
