/*
 * Shows a modal OK/Cancel information dialog and records the user's answer per dialog ID. The
 * overloads only fill in defaults and forward the call. The full method splits the content on '|'
 * and builds a GenericDialogForm from the arguments and the class's static settings. It shows the
 * form modally, copies the check box and skip-reminder state into shared static properties, and
 * disposes the form. Unless the dialog was aborted, it then updates and persists the stored result
 * record for that ID. The ID-less overloads that reach the full method pass -9, so their answers
 * share one stored record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace FenroNor.PlantToolsCommon;

public partial class GenericDialog
{
    /// <summary>
    /// Shows an OK/Cancel dialog with an Information icon, whatever footerIcon is, and records the
    /// answer under dialogID. dialogID -9 is the slot that every overload without an ID uses. A
    /// formWidth of exactly -1 means FormWidth is used, and any other value, including other
    /// negatives, goes to the form as given. A null or empty title falls back to OverallTitle.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID = -9, short formWidth = -1, IWin32Window? owner = null, string? title = null, string? content = null, string? mainInstruction = null, string? footer = null,
        GenericDialogIcons footerIcon = GenericDialogIcons.None, bool useVerificationFlag = false, SkipReminderFlagDefinition.SkipReminderFlag skipReminder = SkipReminderFlagDefinition.SkipReminderFlag.None, bool reduceSkipReminder = false,
        Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
    {
        // Assigned only by ShowDialog inside the try. If showing throws, the exception leaves the
        // method after the finally has run, so the later read never sees an unassigned value.
        DialogResult result;
        // Stays null unless content carries a '|' separator. The form receives it as an argument
        // of its own, apart from the content text.
        string? dllString = null;
        if (!String.IsNullOrEmpty(content))
        {
            // Example: "Delete file?|extra" gives content "Delete file?" and dllString "extra".
            // For "a|b|c" everything after the second part is dropped, and "|x" leaves an empty
            // content with dllString "x". Content without '|' splits into one element and passes
            // through unchanged.
            string[] lines = content.Split('|');
            if (lines.Length > 1)
            {
                content = lines[0];
                dllString = lines[1];
            }
        }

        // A null dictionary is replaced by the shared static c_buttonTexts. The reference itself
        // is handed to the form, not a copy.
        if (buttonTexts == null)
        {
            buttonTexts = c_buttonTexts;
        }
        
        // Only the main icon is fixed to Information; footerIcon still reaches the form for the
        // footer. UseToolWindowStyle, PlaySystemSounds and the two image fields are static and
        // read at each call, so changing them affects every later dialog.
        GenericDialogForm verificationDialog = new GenericDialogForm(dialogID, String.IsNullOrEmpty(title) ? OverallTitle : title, mainInstruction, content, 
            GenericDialogButtons.OKCancel, GenericDialogIcons.Information, dllString, footer, footerIcon, useVerificationFlag,
            null, 0, null, 0, useToolWindowOnXP: UseToolWindowStyle, formWidth: formWidth == -1 ? FormWidth : formWidth, playSystemSounds: PlaySystemSounds, formIcon: _imageFormIcon, formImage: _imageFormImage, skipReminder: skipReminder,
            reduceSkipReminder: reduceSkipReminder, buttonTexts: buttonTexts, showDialogKey: "ShowOkCancelInfo");

        // The finally disposes the form whether ShowDialog returns normally or throws.
        try
        {
            // The static handlers are attached to this form only when they are set. They are never
            // detached, because the form is disposed right after it closes and is not used again.
            if (OnGenericDialogFormShown != null)
            {
                verificationDialog.Shown += OnGenericDialogFormShown;
            }
            if (OnGenericDialogFormClosed != null)
            {
                verificationDialog.FormClosed += OnGenericDialogFormClosed;
            }

            // ShowDialog blocks until the form closes; with an owner the dialog is modal to that
            // window.
            if (owner != null)
            {
                result = verificationDialog.ShowDialog(owner);
            }
            else
            {
                result = verificationDialog.ShowDialog();
            }
            // These reads must stay before the Dispose in the finally. They overwrite shared
            // static properties, so afterwards they hold the values from the most recent dialog,
            // whatever its ID. If ShowDialog throws, they keep their previous values.
            VerificationChecked = verificationDialog.VerificationCheckBoxChecked;
            CurrentSkipReminderFlag = verificationDialog.CurrentSkipReminder;
        }
        finally
        {
            verificationDialog?.Dispose();
        }
        // The record for dialogID is fetched even when the dialog was aborted; its fields change
        // only in the branch below.
        DoNotShowAgainFlagDialogResult dlgResult = DoNotShowAgainFlagDialogResultStorage.GetDefinition(dialogID);
        // On Abort nothing is written and the record is returned as fetched, so the caller sees
        // the answer stored earlier for this ID rather than Abort. Any other result, for example
        // OK with the box checked, sets DlgResult to OK and DoNotShowAgainFlag to true, then
        // persists them.
        if (result != DialogResult.Abort)
        {
            dlgResult.DlgResult = result;
            dlgResult.DoNotShowAgainFlag = VerificationChecked;
            dlgResult.CurrentSkipReminderFlag = CurrentSkipReminderFlag;

            // The write happens only after all three fields are set. Because it is keyed by ID,
            // every call made with -9 overwrites the same stored record.
            DoNotShowAgainFlagDialogResultStorage.ToRegistry(dialogID);
        }

        return dlgResult;
    }

    /// <summary>
    /// Forwards to the full method with ID -9, the default title and formWidth -1. Passing
    /// c_buttonTexts explicitly gives the same texts the full method would substitute for null.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(IWin32Window? owner, string? mainInstruction, string content, string? footer,
        GenericDialogIcons footerIcon,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(-9, owner: owner, content: content, mainInstruction: mainInstruction, footer: footer,
            footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, buttonTexts: c_buttonTexts);

    /// <summary>
    /// Same as the overload above, but formWidth is forwarded: -1 still selects FormWidth, and any
    /// other value, for example 400, is used as given.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(IWin32Window? owner, short formWidth, string? mainInstruction, string content, string? footer,
        GenericDialogIcons footerIcon,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(-9, owner: owner, formWidth: formWidth, content: content, mainInstruction: mainInstruction, footer: footer,
            footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, buttonTexts: c_buttonTexts);

    /// <summary>
    /// Passes a null owner and binds to the overload at the end of the file that takes buttonTexts,
    /// so the dialog is shown without an owner window.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(string? mainInstruction, string content, string? footer, GenericDialogIcons footerIcon,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(null, mainInstruction, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);
        
    /// <summary>
    /// No-owner variant that forwards formWidth along with the other arguments and passes null for
    /// the owner.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(string? mainInstruction, short formWidth, string content, string? footer, GenericDialogIcons footerIcon,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(null, formWidth, mainInstruction, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

    /// <summary>
    /// A null main instruction means the form gets none. Content is still split on '|' in the full
    /// method.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(IWin32Window? owner, string content, string? footer, GenericDialogIcons footerIcon,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(owner, null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(IWin32Window? owner, short formWidth, string content, string? footer, GenericDialogIcons footerIcon,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(owner, formWidth, null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

    /// <summary>
    /// Both owner and main instruction are null, so only content, footer and its icon come from the
    /// caller, and the record used is -9.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(string content, string? footer, GenericDialogIcons footerIcon,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(null, null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(string content, short formWidth, string? footer, GenericDialogIcons footerIcon,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(null, formWidth, null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

    /// <summary>
    /// Returns only DlgResult, and the verification flag is false. After an aborted dialog this is
    /// the value stored earlier in the -9 record, not Abort.
    /// </summary>
    public static DialogResult ShowOkCancelInfo(IWin32Window? owner, string? mainInstruction, string content, string? footer, GenericDialogIcons footerIcon) =>
        ShowOkCancelInfo(owner, mainInstruction, content, footer, footerIcon, false, c_buttonTexts).DlgResult;
    public static DialogResult ShowOkCancelInfo(IWin32Window? owner, short formWidth, string? mainInstruction, string content, string? footer, GenericDialogIcons footerIcon) =>
        ShowOkCancelInfo(owner, formWidth, mainInstruction, content, footer, footerIcon, false, c_buttonTexts).DlgResult;

    /// <summary>
    /// DialogResult form that takes no verification flag. It passes null for the missing owner and
    /// keeps footer and footerIcon.
    /// </summary>
    public static DialogResult ShowOkCancelInfo(string? mainInstruction, string content, string? footer,
        GenericDialogIcons footerIcon) =>
        ShowOkCancelInfo(null, mainInstruction, content, footer, footerIcon, c_buttonTexts);

    public static DialogResult ShowOkCancelInfo(string? mainInstruction, short formWidth, string content, string? footer,
        GenericDialogIcons footerIcon) =>
        ShowOkCancelInfo(null, formWidth, mainInstruction, content, footer, footerIcon, c_buttonTexts);

    public static DialogResult ShowOkCancelInfo(IWin32Window? owner, string content, string? footer, GenericDialogIcons footerIcon) =>
        ShowOkCancelInfo(owner, null, content, footer, footerIcon, c_buttonTexts);

    public static DialogResult ShowOkCancelInfo(IWin32Window? owner, short formWidth, string content, string? footer, GenericDialogIcons footerIcon) =>
        ShowOkCancelInfo(owner, formWidth, null, content, footer, footerIcon, c_buttonTexts);

    public static DialogResult ShowOkCancelInfo(string content, string? footer, GenericDialogIcons footerIcon) =>
        ShowOkCancelInfo(null, null, content, footer, footerIcon, c_buttonTexts);

    public static DialogResult ShowOkCancelInfo(string content, short formWidth, string? footer, GenericDialogIcons footerIcon) =>
        ShowOkCancelInfo(null, formWidth, null, content, footer, footerIcon, c_buttonTexts);

    /// <summary>
    /// No footer here. footer stays null and footerIcon takes the full method's default of None,
    /// with the ID fixed at -9.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(IWin32Window? owner, string? mainInstruction, string content,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(-9, owner: owner, content: content, mainInstruction: mainInstruction,
            useVerificationFlag: useVerificationFlag, buttonTexts: c_buttonTexts);
    
    /// <summary>
    /// As above, with formWidth forwarded, so -1 selects FormWidth.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(IWin32Window? owner, short formWidth, string? mainInstruction, string content,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(-9, owner: owner, formWidth: formWidth, content: content, mainInstruction: mainInstruction,
            useVerificationFlag: useVerificationFlag, buttonTexts: c_buttonTexts);
    
    /// <summary>
    /// Footer-less, owner-less forms: null fills the missing owner and main instruction, and the
    /// flag and content are passed through.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(string? mainInstruction, string content,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(null, mainInstruction, content, useVerificationFlag, c_buttonTexts);
    
    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(string? mainInstruction, short formWidth, string content,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(null, formWidth, mainInstruction, content, useVerificationFlag, c_buttonTexts);

    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(IWin32Window? owner, string content,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(owner, null, content, useVerificationFlag, c_buttonTexts);
    
    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(IWin32Window? owner, short formWidth, string content,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(owner, formWidth, null, content, useVerificationFlag, c_buttonTexts);
    
    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(string content,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(null, null, content, useVerificationFlag, c_buttonTexts);

    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(string content, short formWidth,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(null, formWidth, null, content, useVerificationFlag, c_buttonTexts);
    
    /// <summary>
    /// Verification is switched off by passing false, and only DlgResult is returned to the caller.
    /// </summary>
    public static DialogResult ShowOkCancelInfo(IWin32Window? owner, string? mainInstruction, string content) =>
        ShowOkCancelInfo(owner, mainInstruction, content, false, c_buttonTexts).DlgResult;
    
    public static DialogResult ShowOkCancelInfo(IWin32Window? owner, short formWidth, string? mainInstruction, string content) =>
        ShowOkCancelInfo(owner, formWidth, mainInstruction, content, false, c_buttonTexts).DlgResult;

    /// <summary>
    /// Shortest forms: every argument the caller omits is passed as null.
    /// </summary>
    public static DialogResult ShowOkCancelInfo(string? mainInstruction, string content) =>
        ShowOkCancelInfo(null, mainInstruction, content, c_buttonTexts);
    
    public static DialogResult ShowOkCancelInfo(string? mainInstruction, short formWidth, string content) =>
        ShowOkCancelInfo(null, formWidth, mainInstruction, content, c_buttonTexts);

    public static DialogResult ShowOkCancelInfo(IWin32Window? owner, string content) =>
        ShowOkCancelInfo(owner, null, content, c_buttonTexts);
    
    public static DialogResult ShowOkCancelInfo(IWin32Window? owner, short formWidth, string content) =>
        ShowOkCancelInfo(owner, formWidth, null, content, c_buttonTexts);

    /// <summary>
    /// Content only; owner and main instruction are both null.
    /// </summary>
    public static DialogResult ShowOkCancelInfo(string content) =>
        ShowOkCancelInfo(null, null, content, c_buttonTexts);
    
    public static DialogResult ShowOkCancelInfo(string content, short formWidth) =>
        ShowOkCancelInfo(null, formWidth, null, content, c_buttonTexts);

    /// <summary>
    /// With an explicit ID each dialog keeps its own stored record, so checking the box for one ID
    /// does not alter the answer stored for another.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, IWin32Window? owner, string? mainInstruction, string content, string? footer,
        GenericDialogIcons footerIcon,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(dialogID, owner: owner, content: content, mainInstruction: mainInstruction, footer: footer,
            footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, buttonTexts: c_buttonTexts);

    /// <summary>
    /// Forwards the ID, formWidth and the remaining arguments by name to the full method.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, short formWidth, IWin32Window? owner, string? mainInstruction, string content, string? footer,
        GenericDialogIcons footerIcon,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(dialogID, owner: owner, formWidth: formWidth, content: content, mainInstruction: mainInstruction, footer: footer,
            footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, buttonTexts: c_buttonTexts);

    /// <summary>
    /// ID forms without an owner pass null in its place; the rest is forwarded in order.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, string? mainInstruction, string content, string? footer,
        GenericDialogIcons footerIcon,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(dialogID, null, mainInstruction, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, short formWidth, string? mainInstruction, string content, string? footer,
        GenericDialogIcons footerIcon,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(dialogID, formWidth, null, mainInstruction, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

    /// <summary>
    /// A null main instruction is passed with the given ID, owner and footer.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, IWin32Window? owner, string content, string? footer,
        GenericDialogIcons footerIcon,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(dialogID, owner, null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);
    
    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, short formWidth, IWin32Window? owner, string content, string? footer,
        GenericDialogIcons footerIcon,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(dialogID, formWidth, owner, null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

    /// <summary>
    /// ID with content and footer only: owner and main instruction are null.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, string content, string? footer, GenericDialogIcons footerIcon,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(dialogID, null, null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, short formWidth, string content, string? footer, GenericDialogIcons footerIcon,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(dialogID, formWidth, null, null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

    /// <summary>
    /// DialogResult counterparts of the ID overloads pass false for the verification flag, or leave
    /// it out, and return just the result.
    /// </summary>
    public static DialogResult ShowOkCancelInfo(int dialogID, IWin32Window? owner, string? mainInstruction, string content, string? footer,
        GenericDialogIcons footerIcon) =>
        ShowOkCancelInfo(dialogID, owner, mainInstruction, content, footer, footerIcon, false, c_buttonTexts).DlgResult;

    public static DialogResult ShowOkCancelInfo(int dialogID, short formWidth, IWin32Window? owner, string? mainInstruction, string content, string? footer,
        GenericDialogIcons footerIcon) =>
        ShowOkCancelInfo(dialogID, formWidth, owner, mainInstruction, content, footer, footerIcon, false, c_buttonTexts).DlgResult;

    public static DialogResult ShowOkCancelInfo(int dialogID, string? mainInstruction, string content, string? footer,
        GenericDialogIcons footerIcon) =>
        ShowOkCancelInfo(dialogID, null, mainInstruction, content, footer, footerIcon, c_buttonTexts);

    public static DialogResult ShowOkCancelInfo(int dialogID, short formWidth, string? mainInstruction, string content, string? footer,
        GenericDialogIcons footerIcon) =>
        ShowOkCancelInfo(dialogID, formWidth, null, mainInstruction, content, footer, footerIcon, c_buttonTexts);

    /// <summary>
    /// The ID is kept, so an Abort here returns the value stored earlier under that same ID.
    /// </summary>
    public static DialogResult ShowOkCancelInfo(int dialogID, IWin32Window? owner, string content, string? footer, GenericDialogIcons footerIcon) =>
        ShowOkCancelInfo(dialogID, owner, null, content, footer, footerIcon, c_buttonTexts);

    public static DialogResult ShowOkCancelInfo(int dialogID, short formWidth, IWin32Window? owner, string content, string? footer, GenericDialogIcons footerIcon) =>
        ShowOkCancelInfo(dialogID, formWidth, owner, null, content, footer, footerIcon, c_buttonTexts);

    public static DialogResult ShowOkCancelInfo(int dialogID, string content, string? footer, GenericDialogIcons footerIcon) =>
        ShowOkCancelInfo(dialogID, null, null, content, footer, footerIcon, c_buttonTexts);

    public static DialogResult ShowOkCancelInfo(int dialogID, short formWidth, string content, string? footer, GenericDialogIcons footerIcon) =>
        ShowOkCancelInfo(dialogID, formWidth, null, null, content, footer, footerIcon, c_buttonTexts);

    /// <summary>
    /// Goes straight to the full method; footer is null and footerIcon defaults to None.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, IWin32Window? owner, string? mainInstruction, string content,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(dialogID, owner: owner, content: content, mainInstruction: mainInstruction,
            useVerificationFlag: useVerificationFlag, buttonTexts: c_buttonTexts);

    /// <summary>
    /// The ID and formWidth bind by position to the full method's first two parameters, and the
    /// rest are passed by name.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, short formWidth, IWin32Window? owner, string? mainInstruction, string content,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(dialogID, formWidth, owner: owner, content: content, mainInstruction: mainInstruction,
            useVerificationFlag: useVerificationFlag, buttonTexts: c_buttonTexts);

    /// <summary>
    /// Owner-less footer-free ID forms, with null in place of the owner.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, string? mainInstruction, string content,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(dialogID, null, mainInstruction, content, useVerificationFlag, c_buttonTexts);

    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, short formWidth, string? mainInstruction, string content,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(dialogID, formWidth, null, mainInstruction, content, useVerificationFlag, c_buttonTexts);

    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, IWin32Window? owner, string content,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(dialogID, owner, null, content, useVerificationFlag, c_buttonTexts);
    
    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, short formWidth, IWin32Window? owner, string content,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(dialogID, formWidth, owner, null, content, useVerificationFlag, c_buttonTexts);

    /// <summary>
    /// ID with content only; owner and main instruction are null.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, string content,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(dialogID, null, null, content, useVerificationFlag, c_buttonTexts);

    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(int dialogID, short formWidth, string content,
        bool useVerificationFlag) =>
        ShowOkCancelInfo(dialogID, formWidth, null, null, content, useVerificationFlag, c_buttonTexts);

    /// <summary>
    /// Returns DlgResult with verification off, for the given ID.
    /// </summary>
    public static DialogResult ShowOkCancelInfo(int dialogID, IWin32Window? owner, string? mainInstruction, string content) =>
        ShowOkCancelInfo(dialogID, owner, mainInstruction, content, false, c_buttonTexts).DlgResult;

    public static DialogResult ShowOkCancelInfo(int dialogID, short formWidth, IWin32Window? owner, string? mainInstruction, string content) =>
        ShowOkCancelInfo(dialogID, formWidth, owner, mainInstruction, content, false, c_buttonTexts).DlgResult;

    public static DialogResult ShowOkCancelInfo(int dialogID, string? mainInstruction, string content) =>
        ShowOkCancelInfo(dialogID, null, mainInstruction, content, c_buttonTexts);

    public static DialogResult ShowOkCancelInfo(int dialogID, short formWidth, string? mainInstruction, string content) =>
        ShowOkCancelInfo(dialogID, formWidth, null, mainInstruction, content, c_buttonTexts);

    /// <summary>
    /// Passes null for the main instruction, keeping the ID and owner.
    /// </summary>
    public static DialogResult ShowOkCancelInfo(int dialogID, IWin32Window? owner, string content) =>
        ShowOkCancelInfo(dialogID, owner, null, content, c_buttonTexts);
    
    public static DialogResult ShowOkCancelInfo(int dialogID, short formWidth, IWin32Window? owner, string content) =>
        ShowOkCancelInfo(dialogID, formWidth, owner, null, content, c_buttonTexts);

    /// <summary>
    /// Content-only forms keyed by an ID; every other argument is null or a default.
    /// </summary>
    public static DialogResult ShowOkCancelInfo(int dialogID, string content) =>
        ShowOkCancelInfo(dialogID, null, null, content, c_buttonTexts);
    
    public static DialogResult ShowOkCancelInfo(int dialogID, short formWidth, string content) =>
        ShowOkCancelInfo(dialogID, formWidth, null, null, content, c_buttonTexts);

    /// <summary>
    /// Shares its first six parameters with the first short overload. A call with exactly six
    /// arguments binds to that one, because C# prefers the candidate with no omitted optional
    /// parameters, so a seventh dictionary argument is needed to reach this one. A null dictionary
    /// still ends up as c_buttonTexts in the full method.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowOkCancelInfo(IWin32Window? owner, string? mainInstruction, string content, string? footer,
        GenericDialogIcons footerIcon,
        bool useVerificationFlag,
        Dictionary<GenericDialogButtonKey, string>? buttonTexts = null) =>
        ShowOkCancelInfo(-9, owner: owner, content: content, mainInstruction: mainInstruction, footer: footer,
            footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, buttonTexts: buttonTexts);
    
}
