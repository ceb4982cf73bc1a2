/*
 * Provides GenericDialog's ShowInfo and ShowMessageBox entry points, which differ only in which
 * arguments the caller supplies. Each ShowInfo overload fills the arguments it lacks with fixed
 * values (null owner, null main instruction, formWidth -1, dialog ID -9, verification flag false)
 * and forwards to a fuller overload, so calls fan in step by step. The full ShowMessageBox
 * normalises its inputs and shows a GenericDialogForm modally. It then copies the checkbox and
 * skip-reminder state into the static VerificationChecked and CurrentSkipReminderFlag properties,
 * and updates the stored result for the dialog ID unless the dialog ended with Abort. Overloads
 * returning DialogResult wrap those returning DoNotShowAgainFlagDialogResult and keep only its
 * DlgResult.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon;

public partial class GenericDialog
{
    /// <summary>
    /// Returns only a DialogResult and takes no owner or main instruction, forwarding both as null
    /// together with the footer text and its icon. formWidth is a short, so an in-range integer
    /// literal such as 400 binds to it implicitly, but an int variable needs a cast.
    /// </summary>
    public static DialogResult ShowInfo(
        string content,
        short formWidth,
        string footer,
        GenericDialogIcons footerIcon,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(owner: null, formWidth, mainInstruction: null, content, footer, footerIcon, buttonTexts);
    }

    /* ShowInfo() shortcuts
     * ------------------------------------------------------------------------------------------------
     */
    public static DoNotShowAgainFlagDialogResult ShowInfo(
        IWin32Window owner,
        string mainInstruction,
        string content,
        bool useVerificationFlag,
        Dictionary<GenericDialogButtonKey, string>
        buttonTexts = null)
    {
        // Fills in what this overload lacks: dialog ID -9 (the same default ShowMessageBox uses),
        // formWidth -1 (the value ShowMessageBox maps to FormWidth), and no title, footer, footer
        // icon or skip reminder. The target takes content ahead of mainInstruction, the reverse of
        // this method's parameter order, so the two strings are swapped on purpose.
        return ShowInfo(
            -9,
            -1,
            owner,
            null,
            content,
            mainInstruction,
            null,
            GenericDialogIcons.None,
            useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None,
            false,
            buttonTexts);
    }

    public static DoNotShowAgainFlagDialogResult ShowInfo(
        IWin32Window owner, short formWidth, string mainInstruction, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        // Passes the caller's formWidth where the previous overload passes -1. All other fixed
        // values are the same.
        return ShowInfo(-9,     // BaseDialogToBeOverridden
        formWidth,     // formWidth
        owner,     // owner
            null,    // title
            content,     // content of the form
            mainInstruction,     // main instruction
            null,    // footer
            GenericDialogIcons.None,     // footer icon
            useVerificationFlag,   // verificationIsChecked
            SkipReminderFlagDefinition.SkipReminderFlag.None,     // skipReminder
            false,   // reduceSkipReminder
            buttonTexts);
    }

    /// <summary>
    /// Naming owner matters because a bare null converts to both IWin32Window and string. Naming it
    /// pins the call to the (owner, mainInstruction, content, useVerificationFlag) overload.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowInfo(
        string mainInstruction,
        string content, bool useVerificationFlag,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(owner: null, mainInstruction, content, useVerificationFlag, buttonTexts);
    }

    /// <summary>
    /// Takes mainInstruction before formWidth, unlike the owner-taking overloads. For example,
    /// ShowInfo("Title", 400, "Body", true) resolves here with 400 as the width.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowInfo(
        string mainInstruction, short formWidth,
        string content,
        bool useVerificationFlag,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(owner: null, formWidth, mainInstruction, content, useVerificationFlag, buttonTexts);
    }

    /// <summary>
    /// mainInstruction is passed as a named null so the remaining arguments line up with the
    /// (owner, mainInstruction, content, ...) overload. The dialog then carries content only.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowInfo(
        IWin32Window owner, string content,
            bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(owner, mainInstruction: null, content, useVerificationFlag, buttonTexts);
    }

    /// <summary>
    /// Width-taking form of the previous overload, forwarding to the (owner, formWidth,
    /// mainInstruction, content, flag) overload with no main instruction.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowInfo(
        IWin32Window owner, short formWidth, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(owner, formWidth, mainInstruction: null, content, useVerificationFlag, buttonTexts);
    }

    /// <summary>
    /// ShowInfo(text, true) resolves here, with both owner and main instruction null.
    /// ShowInfo(text) without the flag resolves instead to the DialogResult overload further down.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowInfo(
        string content,
        bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(owner: null, mainInstruction: null, content, useVerificationFlag, buttonTexts);
    }

    /// <summary>
    /// Here formWidth comes second, after content. ShowInfo(text, 400, true) binds here, while an
    /// int variable in that position must be cast to short.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowInfo(
        string content, short formWidth,
        bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(owner: null, formWidth, mainInstruction: null, content, useVerificationFlag, buttonTexts);
    }

    /// <summary>
    /// Forces the verification flag to false and reduces the DoNotShowAgainFlagDialogResult to its
    /// DlgResult. A caller of this overload therefore cannot read the checkbox state from the
    /// return value.
    /// </summary>
    public static DialogResult ShowInfo(
        IWin32Window owner,
        string mainInstruction,
        string content,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(owner, mainInstruction, content, false, buttonTexts).DlgResult;
    }

    /// <summary>
    /// Width-taking counterpart of the previous method, forwarding to the (owner, formWidth,
    /// mainInstruction, content, flag) overload with the flag off.
    /// </summary>
    public static DialogResult ShowInfo(
        IWin32Window owner, short formWidth,
        string mainInstruction,
        string content,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(owner, formWidth, mainInstruction, content, false, buttonTexts).DlgResult;
    }

    /// <summary>
    /// Two strings resolve here, while an IWin32Window plus a string resolves to the (owner,
    /// content) overload below. A literal null first argument is applicable to both, which is why
    /// the forwarding calls name owner explicitly.
    /// </summary>
    public static DialogResult ShowInfo(
        string mainInstruction, string content,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(owner: null, mainInstruction, content, buttonTexts);
    }

    /// <summary>
    /// ShowInfo("Title", 400, "Body") binds here. The width sits between the two texts, as in the
    /// flag-taking variant above.
    /// </summary>
    public static DialogResult ShowInfo(
        string mainInstruction, short formWidth, string content,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(owner: null, formWidth, mainInstruction, content, buttonTexts);
    }

    /// <summary>
    /// Adds a null main instruction and reaches the (owner, mainInstruction, content) DialogResult
    /// overload, so the verification flag is again false.
    /// </summary>
    public static DialogResult ShowInfo(
        IWin32Window owner,
        string content,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(owner, mainInstruction: null, content, buttonTexts);
    }

    /// <summary>
    /// Same as the previous overload but with formWidth, reaching the (owner, formWidth,
    /// mainInstruction, content) DialogResult overload.
    /// </summary>
    public static DialogResult ShowInfo(
        IWin32Window owner, short formWidth,
        string content,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(owner, formWidth, mainInstruction: null, content, buttonTexts);
    }

    /// <summary>
    /// ShowInfo(text) with a single string resolves here. ShowInfo(text, 400) instead reaches the
    /// next overload, because 400 cannot bind to the dictionary.
    /// </summary>
    public static DialogResult ShowInfo(
        string content,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(owner: null, mainInstruction: null, content, buttonTexts);
    }

    /// <summary>
    /// Ends in the width-taking DialogResult overload with both owner and main instruction null.
    /// </summary>
    public static DialogResult ShowInfo(
        string content, short formWidth,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(owner: null, formWidth, mainInstruction: null, content, buttonTexts);
    }

    /* ShowInfo() that have a based dialog ID number
     * ------------------------------------------------------------------------------------------------
     */
    public static DoNotShowAgainFlagDialogResult ShowInfo(
        int dialogID,
        IWin32Window owner,
        string mainInstruction,
        string content,
        string footer,
        GenericDialogIcons footerIcon,
        bool useVerificationFlag,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        // Each footer-taking dialog-ID overload without a width ends here. It passes formWidth -1
        // and no title or skip reminder, and puts content ahead of mainInstruction to match the
        // target's order. From here on dialogID travels unchanged, unlike the overloads above that
        // pin it to -9.
        return ShowInfo(dialogID,
            formWidth: -1,
            owner, 
            title: null,
            content,
            mainInstruction,
            footer,
            footerIcon,
            useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None,
            false,
            buttonTexts);
    }

    /// <summary>
    /// In the dialog-ID overloads formWidth sits right after dialogID and before owner, whereas the
    /// overloads without an ID put it after owner or after the first string. ShowInfo(7, 400, ...)
    /// therefore reads 7 as the ID and 400 as the width.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowInfo(
        int dialogID,
        short formWidth,
        IWin32Window owner,
        string mainInstruction,
        string content,
        string footer,
        GenericDialogIcons footerIcon,
        bool useVerificationFlag,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID,
            formWidth,
            owner,
            title: null,
            content,
            mainInstruction,
            footer,
            footerIcon,
            useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None,
            false,
            buttonTexts);
    }

    /// <summary>
    /// Owner-less variant. The named null owner keeps the call on the (dialogID, owner,
    /// mainInstruction, content, footer, ...) overload above.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowInfo(
        int dialogID,
        string mainInstruction,
        string content,
        string footer,
        GenericDialogIcons footerIcon,
        bool useVerificationFlag,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID,
            owner: null,
            mainInstruction,
            content,
            footer,
            footerIcon,
            useVerificationFlag,
            buttonTexts);
    }

    /// <summary>
    /// Width-taking owner-less variant, ending in the (dialogID, formWidth, owner, ...) footer
    /// overload.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowInfo(
        int dialogID,
        short formWidth,
        string mainInstruction,
        string content,
        string footer,
        GenericDialogIcons footerIcon,
        bool useVerificationFlag,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID,
            formWidth,
            owner: null,
            mainInstruction,
            content,
            footer,
            footerIcon,
            useVerificationFlag,
            buttonTexts);
    }

    /// <summary>
    /// A null main instruction leaves only content and footer in the dialog. The forwarded call
    /// reaches the footer overload without a width.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowInfo(
        int dialogID,
        IWin32Window owner,
        string content,
        string footer,
        GenericDialogIcons footerIcon,
        bool useVerificationFlag,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID,
            owner,
            mainInstruction: null,
            content,
            footer,
            footerIcon,
            useVerificationFlag,
            buttonTexts);
    }

    /// <summary>
    /// Same as the previous overload with the caller's width.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowInfo(
        int dialogID,
        short formWidth,
        IWin32Window owner,
        string content,
        string footer,
        GenericDialogIcons footerIcon,
        bool useVerificationFlag,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID,
            formWidth,
            owner,
            mainInstruction: null,
            content,
            footer,
            footerIcon,
            useVerificationFlag,
            buttonTexts);
    }

    /// <summary>
    /// Both owner and main instruction are null, leaving dialogID, content and the footer as the
    /// only caller-supplied texts.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowInfo(
        int dialogID,
        string content,
        string footer,
        GenericDialogIcons footerIcon,
        bool useVerificationFlag,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID,
            owner: null,
            mainInstruction: null,
            content,
            footer,
            footerIcon,
            useVerificationFlag,
            buttonTexts);
    }

    /// <summary>
    /// Width-taking counterpart of the previous overload.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowInfo(
        int dialogID,
        short formWidth,
        string content,
        string footer,
        GenericDialogIcons footerIcon,
        bool useVerificationFlag,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID,
            formWidth,
            owner: null,
            mainInstruction: null,
            content,
            footer,
            footerIcon,
            useVerificationFlag,
            buttonTexts);
    }

    /// <summary>
    /// Returns just the DialogResult. useVerificationFlag is named false so the boolean takes the
    /// flag position of the footer overload with an owner.
    /// </summary>
    public static DialogResult ShowInfo(
        int dialogID,
        IWin32Window owner,
        string mainInstruction,
        string content,
        string footer,
        GenericDialogIcons footerIcon,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID, owner, mainInstruction, content, footer, footerIcon, useVerificationFlag: false, buttonTexts).DlgResult;
    }

    /// <summary>
    /// Same reduction to DlgResult as the previous overload, through the width-taking footer
    /// overload.
    /// </summary>
    public static DialogResult ShowInfo(
        int dialogID,
        short formWidth,
        IWin32Window owner,
        string mainInstruction,
        string content,
        string footer,
        GenericDialogIcons footerIcon,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID, formWidth, owner, mainInstruction, content, footer, footerIcon, useVerificationFlag: false, buttonTexts).DlgResult;
    }

    /// <summary>
    /// Chains through the DialogResult overload above rather than straight to the flag-taking one,
    /// so the flag still ends up false.
    /// </summary>
    public static DialogResult ShowInfo(
        int dialogID,
        string mainInstruction,
        string content,
        string footer,
        GenericDialogIcons footerIcon,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID, owner: null, mainInstruction, content, footer, footerIcon, buttonTexts);
    }

    /// <summary>
    /// Width-taking counterpart, chaining through the (dialogID, formWidth, owner, ...)
    /// DialogResult overload.
    /// </summary>
    public static DialogResult ShowInfo(
        int dialogID,
        short formWidth,
        string mainInstruction,
        string content,
        string footer,
        GenericDialogIcons footerIcon,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID, formWidth, owner: null, mainInstruction, content, footer, footerIcon, buttonTexts);
    }

    /// <summary>
    /// Main instruction null; otherwise identical to the DialogResult footer overload it calls.
    /// </summary>
    public static DialogResult ShowInfo(
        int dialogID,
        IWin32Window owner,
        string content,
        string footer,
        GenericDialogIcons footerIcon,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID, owner, mainInstruction: null, content, footer, footerIcon, buttonTexts);
    }

    /// <summary>
    /// Width-taking counterpart of the previous overload.
    /// </summary>
    public static DialogResult ShowInfo(
        int dialogID,
        short formWidth,
        IWin32Window owner,
        string content,
        string footer,
        GenericDialogIcons footerIcon,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID, formWidth, owner, mainInstruction: null, content, footer, footerIcon, buttonTexts);
    }

    /// <summary>
    /// Owner and main instruction both null. Only dialogID, content and the footer reach the
    /// dialog.
    /// </summary>
    public static DialogResult ShowInfo(
        int dialogID,
        string content,
        string footer,
        GenericDialogIcons footerIcon,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID, owner: null, mainInstruction: null, content, footer, footerIcon, buttonTexts);
    }

    /// <summary>
    /// Width-taking counterpart of the previous overload.
    /// </summary>
    public static DialogResult ShowInfo(
        int dialogID,
        short formWidth,
        string content,
        string footer,
        GenericDialogIcons footerIcon,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID, formWidth, owner: null, mainInstruction: null, content, footer, footerIcon, buttonTexts);
    }

    /// <summary>
    /// Dialog-ID overloads without a footer end here. They pass footer null and footer icon None,
    /// along with formWidth -1 and no title or skip reminder, and content again precedes
    /// mainInstruction in the target.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowInfo(
        int dialogID,
        IWin32Window owner,
        string mainInstruction,
        string content,
        bool useVerificationFlag,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID,
            formWidth: -1,
            owner,
            title: null,
            content,
            mainInstruction,
            footer: null,
            GenericDialogIcons.None,
            useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None,
            false,
            buttonTexts);
    }

    /// <summary>
    /// Same as the previous overload but with the caller's formWidth.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowInfo(
        int dialogID,
        short formWidth,
        IWin32Window owner,
        string mainInstruction,
        string content,
        bool useVerificationFlag,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID,
            formWidth,
            owner,
            title: null,
            content,
            mainInstruction,
            footer: null,
            GenericDialogIcons.None,
            useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None,
            false,
            buttonTexts);
    }

    /// <summary>
    /// Owner-less form of the no-footer dialog-ID overload.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowInfo(
        int dialogID,
        string mainInstruction,
        string content,
        bool useVerificationFlag,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID,
            owner: null,
            mainInstruction,
            content,
            useVerificationFlag,
            buttonTexts);
    }

    /// <summary>
    /// Owner-less form with a width.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowInfo(
        int dialogID,
        short formWidth,
        string mainInstruction,
        string content,
        bool useVerificationFlag,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID,
            formWidth,
            owner: null,
            mainInstruction,
            content,
            useVerificationFlag,
            buttonTexts);
    }

    /// <summary>
    /// No main instruction; content alone is forwarded as the dialog text.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowInfo(
        int dialogID,
        IWin32Window owner,
        string content,
        bool useVerificationFlag,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID,
            owner,
            mainInstruction: null,
            content,
            useVerificationFlag,
            buttonTexts);
    }

    /// <summary>
    /// Width-taking counterpart of the previous overload.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowInfo(
        int dialogID,
        short formWidth,
        IWin32Window owner,
        string content,
        bool useVerificationFlag,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID,
            formWidth,
            owner,
            mainInstruction: null,
            content,
            useVerificationFlag,
            buttonTexts);
    }

    /// <summary>
    /// ShowInfo(5, text, true) binds here, with owner and main instruction null.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowInfo(
        int dialogID,
        string content,
        bool useVerificationFlag,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID,
            owner: null,
            mainInstruction: null,
            content,
            useVerificationFlag,
            buttonTexts);
    }

    /// <summary>
    /// Width-taking counterpart of the previous overload.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowInfo(
        int dialogID,
        short formWidth,
        string content,
        bool useVerificationFlag,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID,
            formWidth,
            owner: null,
            mainInstruction: null,
            content,
            useVerificationFlag,
            buttonTexts);
    }

    /// <summary>
    /// Fixes the flag to false and keeps only DlgResult of the no-footer dialog-ID result.
    /// </summary>
    public static DialogResult ShowInfo(
        int dialogID,
        IWin32Window owner,
        string mainInstruction,
        string content,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID, owner, mainInstruction, content, useVerificationFlag: false, buttonTexts).DlgResult;
    }

    /// <summary>
    /// Width-taking counterpart of the previous overload.
    /// </summary>
    public static DialogResult ShowInfo(
        int dialogID,
        short formWidth,
        IWin32Window owner,
        string mainInstruction,
        string content,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID, formWidth, owner, mainInstruction, content, useVerificationFlag: false, buttonTexts).DlgResult;
    }

    /// <summary>
    /// ShowInfo(5, "Title", "Body") binds here. Both strings are texts, and there is no owner.
    /// </summary>
    public static DialogResult ShowInfo(
        int dialogID,
        string mainInstruction,
        string content,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID, owner: null, mainInstruction, content, buttonTexts);
    }

    /// <summary>
    /// Width-taking counterpart of the previous overload.
    /// </summary>
    public static DialogResult ShowInfo(
        int dialogID,
        short formWidth,
        string mainInstruction,
        string content,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID, formWidth, owner: null, mainInstruction, content, buttonTexts);
    }

    /// <summary>
    /// An owner and content only, with a null main instruction.
    /// </summary>
    public static DialogResult ShowInfo(
        int dialogID,
        IWin32Window owner,
        string content,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID, owner, mainInstruction: null, content, buttonTexts);
    }

    /// <summary>
    /// Width-taking counterpart of the previous overload.
    /// </summary>
    public static DialogResult ShowInfo(
        int dialogID,
        short formWidth,
        IWin32Window owner,
        string content,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID, formWidth, owner, mainInstruction: null, content, buttonTexts);
    }

    /// <summary>
    /// ShowInfo(5, "text") binds here because 5 is taken as the dialog ID. ShowInfo("text", 5)
    /// instead reaches the content-and-width overload near the top.
    /// </summary>
    public static DialogResult ShowInfo(
        int dialogID,
        string content,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID, owner: null, mainInstruction: null, content, buttonTexts);
    }

    /// <summary>
    /// ShowInfo(5, 400, "text") binds here: the first literal becomes dialogID, and the second,
    /// being in range for short, becomes formWidth.
    /// </summary>
    public static DialogResult ShowInfo(
        int dialogID,
        short formWidth,
        string content,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
    {
        return ShowInfo(dialogID, formWidth, owner: null, mainInstruction: null, content, buttonTexts);
    }

    /* ShowMessageBox() - the version all others end up in
     * ------------------------------------------------------------------------------------------------
     */

    /// <summary>
    /// Shows the generic dialog modally and stores the result for the given dialog ID.
    /// A "|" in the content splits it into the content and the expanded info.
    /// A formWidth of -1 uses the default FormWidth; an empty title uses OverallTitle.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(
        int dialogID = -9,
        short formWidth = -1,
        IWin32Window owner = null,
        string title = null,
        string mainInstruction = null,
        string content = null,
        GenericDialogButtons buttons = GenericDialogButtons.None,
        GenericDialogIcons mainIcon = GenericDialogIcons.None,
        string expandedInfo = null,
        string footer = null,
        GenericDialogIcons footerIcon = GenericDialogIcons.None,
        bool useVerificationFlag = false,
        SkipReminderFlagDefinition.SkipReminderFlag skipReminder = SkipReminderFlagDefinition.SkipReminderFlag.None,
        bool reduceSkipReminder = false,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null,
        bool baseDialogMarker = true)
    {
        // Splits at '|' and replaces any expandedInfo argument. For example, "Saved|Details" gives
        // content "Saved" and expandedInfo "Details", and "|Details" gives empty content. Null,
        // empty or '|'-free content is left as passed.
        if (!string.IsNullOrEmpty(content))
        {
            string[] contentParts = content.Split('|');
            if (contentParts.Length > 1)
            {
                content = contentParts[0];
                expandedInfo = contentParts[1];
            }
        }

        // A null buttonTexts falls back to the class-level c_buttonTexts, the same dictionary the
        // shortcut overloads below pass explicitly.
        if (buttonTexts == null)
        {
            buttonTexts = c_buttonTexts;
        }

        // GenericDialogButtons.None is this parameter's default, so a caller that names no buttons
        // gets OK instead.
        if (buttons == GenericDialogButtons.None)
        {
            buttons = GenericDialogButtons.OK;
        }

        DialogResult dialogResult;
        // The form lives only inside this using block. Title and width are resolved here: a title
        // of "" becomes OverallTitle, formWidth -1 becomes FormWidth, and a width such as 500 is
        // passed unchanged. Style, sound and image settings come from the class-level members.
        using (GenericDialogForm form = new GenericDialogForm(
            dialogID,
            string.IsNullOrEmpty(title) ? OverallTitle : title,
            mainInstruction,
            content,
            buttons,
            mainIcon,
            expandedInfo,
            footer,
            footerIcon,
            useVerificationFlag,
            null,
            0,
            null,
            0,
            UseToolWindowStyle,
            formWidth == -1 ? FormWidth : formWidth,
            PlaySystemSounds,
            _imageFormIcon,
            _imageFormImage,
            skipReminder,
            reduceSkipReminder,
            buttonTexts,
            "ShowMessageBox"))
        {
            // The static handlers are added to this form instance only, before ShowDialog, so
            // Shown is observed. Nothing needs removing, because the form is disposed at the end
            // of the block.
            if (OnGenericDialogFormShown != null)
            {
                form.Shown += OnGenericDialogFormShown;
            }

            if (OnGenericDialogFormClosed != null)
            {
                form.FormClosed += OnGenericDialogFormClosed;
            }

            // With an owner the dialog is modal over that window. Without one, WinForms uses the
            // currently active window as owner.
            if (owner != null)
            {
                dialogResult = form.ShowDialog(owner);
            }
            else
            {
                dialogResult = form.ShowDialog();
            }

            // Read before the using block disposes the form. Because they are stored in static
            // properties, they describe the most recently shown dialog and are updated even when
            // that dialog ends with Abort.
            VerificationChecked = form.VerificationCheckBoxChecked;
            CurrentSkipReminderFlag = form.CurrentSkipReminder;
        }

        // The result object is looked up by dialogID, so every call left at the default -9 uses
        // the same ID.
        DoNotShowAgainFlagDialogResult result = DoNotShowAgainFlagDialogResultStorage.GetDefinition(dialogID);
        // On Abort the stored definition is left as it was and ToRegistry is skipped, so the
        // returned DlgResult is the stored one, not Abort. Any other result overwrites DlgResult,
        // the do-not-show-again flag and the skip-reminder flag, then calls ToRegistry for the ID.
        if (dialogResult != DialogResult.Abort)
        {
            result.DlgResult = dialogResult;
            result.DoNotShowAgainFlag = VerificationChecked;
            result.CurrentSkipReminderFlag = CurrentSkipReminderFlag;
            DoNotShowAgainFlagDialogResultStorage.ToRegistry(dialogID);
        }

        return result;
    }

    /* ShowMessageBox() shortcuts
     * ------------------------------------------------------------------------------------------------
     */

    /// <summary>
    /// Shows the generic dialog in a modal manner.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(
        IWin32Window owner,
        string mainInstruction,
        string content,
        GenericDialogButtons buttons,
        GenericDialogIcons mainIcon,
        string expandedInfo,
        string footer,
        GenericDialogIcons footerIcon,
        bool useVerificationFlag)
    {
        // Passes mainInstruction before content, in the core's own order, unlike the ShowInfo
        // forwards. buttonTexts is fixed to c_buttonTexts, so these shortcuts cannot relabel
        // buttons, and the -9 dialog ID gives them one shared stored ID.
        return ShowMessageBox(
            -9, // BaseDialogToBeOverridden left as -9.
            formWidth: -1,
            owner,
            null,
            mainInstruction,
            content,
            buttons,
            mainIcon,
            expandedInfo,
            footer,
            footerIcon,
            useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None,
            false,
            c_buttonTexts,
            true);
    }

    /// <summary>
    /// Shows the generic dialog in a modal manner, with the given form width.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(
        IWin32Window owner,
        short formWidth,
        string mainInstruction,
        string content,
        GenericDialogButtons buttons,
        GenericDialogIcons mainIcon,
        string expandedInfo,
        string footer,
        GenericDialogIcons footerIcon,
        bool useVerificationFlag)
    {
        // Identical to the previous shortcut except that formWidth comes from the caller; -1 still
        // maps to FormWidth in the core.
        return ShowMessageBox(-9, // BaseDialogToBeOverridden left as -9.
            formWidth: formWidth,
            owner,
            null,
            mainInstruction,
            content,
            buttons,
            mainIcon,
            expandedInfo,
            footer,
            footerIcon,
            useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None,
            false,
            c_buttonTexts,
            true);
    }

    /// <summary>
    /// Shows the generic dialog in a modal manner.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(
        string mainInstruction,
        string content,
        GenericDialogButtons buttons,
        GenericDialogIcons mainIcon,
        string expandedInfo,
        string footer,
        GenericDialogIcons footerIcon,
        bool useVerificationFlag)
    {
        // With owner null the core calls ShowDialog without an owner, and the null title becomes
        // OverallTitle.
        return ShowMessageBox(-9, // BaseDialogToBeOverridden left as -9.
            formWidth: -1,
            owner: null,
            null,
            mainInstruction,
            content,
            buttons,
            mainIcon,
            expandedInfo,
            footer,
            footerIcon,
            useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None,
            false,
            c_buttonTexts,
            true);
    }

    /// <summary>
    /// Takes formWidth between mainInstruction and content, mirroring the ShowInfo(mainInstruction,
    /// formWidth, content, ...) overloads.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(
        string mainInstruction,
        short formWidth,
        string content,
        GenericDialogButtons buttons,
        GenericDialogIcons mainIcon,
        string expandedInfo,
        string footer,
        GenericDialogIcons footerIcon,
        bool useVerificationFlag)
    {
        return ShowMessageBox(-9, // BaseDialogToBeOverridden left as -9.
            formWidth: formWidth, 
            owner: null,
            title: null,
            mainInstruction,
            content,
            buttons,
            mainIcon,
            expandedInfo,
            footer,
            footerIcon,
            useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None,
            false,
            c_buttonTexts,
            true);
    }

    /// <summary>
    /// Can be called when you only care which of the given buttons the user pressed,
    /// e.g. if you don't care about the verification checkbox.
    /// </summary>
    public static DialogResult ShowMessageBox(
        IWin32Window owner,
        string mainInstruction,
        string content,
        GenericDialogButtons buttons,
        GenericDialogIcons mainIcon,
        string expandedInfo,
        string footer,
        GenericDialogIcons footerIcon)
    {
        // Names the verification flag as false and the button texts as c_buttonTexts, then returns
        // only the DlgResult of the combined result, so the do-not-show-again part is dropped.
        return ShowMessageBox(owner,
            mainInstruction,
            content,
            buttons,
            mainIcon,
            expandedInfo,
            footer,
            footerIcon,
            useVerificationFlag: false,
            buttonTexts: c_buttonTexts).DlgResult;
    }

    /// <summary>
    /// Can be called when you only care which of the given buttons the user pressed,
    /// e.g. if you don't care about the verification checkbox.
    /// </summary>
    public static DialogResult ShowMessageBox(
        IWin32Window owner,
        short formWidth,
        string mainInstruction,
        string content,
        GenericDialogButtons buttons,
        GenericDialogIcons mainIcon,
        string expandedInfo,
        string footer,
        GenericDialogIcons footerIcon)
    {
        // Width-taking twin of the previous method. formWidth is passed by name so the short binds
        // to the width parameter rather than to a text.
        return ShowMessageBox(owner,
            formWidth: formWidth,
            mainInstruction,
            content,
            buttons,
            mainIcon,
            expandedInfo,
            footer,
            footerIcon,
            useVerificationFlag: false,
            buttonTexts: c_buttonTexts).DlgResult;
    }
}
