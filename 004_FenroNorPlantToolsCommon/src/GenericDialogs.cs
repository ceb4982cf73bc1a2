/*
 * Provides a family of static ShowMessageBox overloads on the partial GenericDialog class. None of
 * them builds a dialog; each fills in defaults and forwards to one of a few fuller ShowMessageBox
 * forms defined elsewhere in the class. Overloads returning DialogResult forward to a form taking
 * owner, optional formWidth, texts, buttons, icons, expandedInfo, footer and c_buttonTexts.
 * Overloads returning DoNotShowAgainFlagDialogResult forward to a sixteen-argument form whose
 * first argument is -9 and which passes -1 when no width is given. Every flag-returning overload
 * ends with bool useVerificationFlag and no DialogResult overload takes a bool, so that trailing
 * bool is what makes the compiler choose the flag-returning family.
 */
namespace FenroNor.PlantToolsCommon;

using System.Windows.Forms;

/// <summary>
/// Generic dialog boxes with common properties and behaviors, for all projects
/// </summary>
public partial class GenericDialog
{
    #region ShowMessageBox() ========================================================

    #region ... Overload 1 -- w/ expandedInfo

    // --- shortfall overrides that call this
    public static DialogResult ShowMessageBox(string mainInstruction, string content, GenericDialogButtons buttons,
        GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon) 
        { return ShowMessageBox(null, mainInstruction, content, buttons, mainIcon, expandedInfo, footer, footerIcon, c_buttonTexts); }
    /// <summary>
    /// Adds formWidth to the overload above and forwards null as owner while keeping expandedInfo.
    /// In owner-less signatures formWidth sits right after mainInstruction, because there is no
    /// owner for it to follow. Since the parameter is short, an in-range integer literal converts
    /// implicitly, but an int variable needs an explicit (short) cast or the call will not compile
    /// against this overload.
    /// </summary>
    public static DialogResult ShowMessageBox(string mainInstruction, short formWidth, string content, GenericDialogButtons buttons,
        GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon) 
        { return ShowMessageBox(null, formWidth, mainInstruction, content, buttons, mainIcon, expandedInfo, footer, footerIcon, c_buttonTexts); }

    #endregion

    #region ... Overload 11 -- with returned DoNotShowAgain Flag

    /// <summary>
    /// [New] Shows a generic dialog box to prompt user about something, to get some input, or to show information;
    /// allows "Don't show again" (i.e., remind again) flag to be used; requires WinForm libaries.
    /// </summary>
    /// <param name="owner">Owner of the messagebox</param>
    /// <param name="formWidth">Width of dialog box, in pixels</param>
    /// <param name="mainInstruction">Instruction Text, in bold at the top of content area</param>
    /// <param name="content">Message content, or explanation text of the dialog box</param>
    /// <param name="buttons">Buttons on the dialog box</param>
    /// <param name="mainIcon">Icon associated with the content</param>
    /// <param name="footer">Additional Footer Text at teh bottom</param>
    /// <param name="footerIcon">Icon associated with teh footer text</param>
    /// <param name="useVerificationFlag">True if should show "do not show again" as option on dialog box</param>
    /// <returns>Data structure whose DlgResult is the WinForm DialogResult</returns>
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(
        IWin32Window? owner,
        short formWidth,
        string mainInstruction, string content,
        GenericDialogButtons buttons,
        GenericDialogIcons mainIcon,
        string footer,
        GenericDialogIcons footerIcon,
        bool useVerificationFlag){                // version with formWidth
        // The core form takes formWidth before owner, the reverse of this method's parameter
        // order. Every slot is filled by position: the null after owner, the null expandedInfo,
        // SkipReminderFlag.None, false and the closing true are fixed here. If the core's
        // parameter order changes, every forwarding call in this class must be updated to match,
        // or values of matching types will land in the wrong slots.
        return ShowMessageBox(
            -9,
            formWidth, owner, null, mainInstruction, content,
            buttons, mainIcon, null, footer, footerIcon,
            useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
    }
    /// <summary>
    /// Same as the overload above without formWidth. The forwarded call puts -1 in the formWidth
    /// slot, so any width handling is left to the core form.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(
        IWin32Window? owner,
        string mainInstruction, string content,
        GenericDialogButtons buttons,
        GenericDialogIcons mainIcon,
        string footer,
        GenericDialogIcons footerIcon,
        bool useVerificationFlag)               // version with no formWidth
        {
        // Only the second argument differs from the formWidth version: -1 replaces the caller's
        // width. All the other fixed values match.
        return ShowMessageBox(
            -9,
            -1, owner, null, mainInstruction, content, buttons, mainIcon, 
            null, footer, footerIcon,
            useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
    }
    /// <summary>
    /// Owner-less variant with no width. Both reference slots after formWidth get null, and -1 is
    /// passed as the width.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(
        string mainInstruction, string content, GenericDialogButtons buttons,
        GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon,
        bool useVerificationFlag)                // version with no WinForm owner
    {
        // Identical to the owner-taking call above except that the owner slot is a literal null.
        return ShowMessageBox(
            -9,
            -1, null,  null, mainInstruction, content, buttons,
            mainIcon, null, footer, footerIcon,
            useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
    } 
    /// <summary>
    /// Owner-less with formWidth. Here formWidth follows mainInstruction, while owner-taking
    /// overloads place it after owner, so moving it would change which overload a positional call
    /// binds to.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(
        string mainInstruction, short formWidth,
        string content, GenericDialogButtons buttons,
        GenericDialogIcons mainIcon, 
        string footer, GenericDialogIcons footerIcon,
        bool useVerificationFlag){ // version with no owner and w/ formWidth
        // Forwards the caller's width with a null owner and null expandedInfo. This matches the
        // owner-less call above in every slot but the second.
        return ShowMessageBox(
            -9,
            formWidth, null,  null, mainInstruction, content, buttons,
            mainIcon, null, footer, footerIcon,
            useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true
);
    }


    #endregion

    #region ... Overload 21 - 26 -- no returned DoNotShowAgain Flag

    // --- shortfall overrides that call this
    // formWidth shortfall values
    public static DialogResult ShowMessageBox(IWin32Window? owner, 
        string mainInstruction, string content, GenericDialogButtons buttons,
        GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon) 
        { return ShowMessageBox(owner, mainInstruction, content, buttons, mainIcon, null, footer, footerIcon, c_buttonTexts); }
    /// <summary>
    /// DialogResult counterpart of the flag-returning overloads with footer but no expandedInfo. It
    /// forwards owner and formWidth, passes null expandedInfo and ends with c_buttonTexts, and it
    /// takes no bool, so no verification flag is involved.
    /// </summary>
    public static DialogResult ShowMessageBox(IWin32Window? owner, short formWidth, 
        string mainInstruction, string content, GenericDialogButtons buttons,
        GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon) 
        { return ShowMessageBox(owner, formWidth, mainInstruction, content, buttons, mainIcon, null, footer, footerIcon, c_buttonTexts); }
    /// <summary>
    /// Owner-less, width-less version. It passes null as owner to the nine-argument DialogResult
    /// form, with null again for expandedInfo.
    /// </summary>
    public static DialogResult ShowMessageBox(string mainInstruction, string content, GenericDialogButtons buttons,
        GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon) 
        { return ShowMessageBox(null, mainInstruction, content, buttons, mainIcon, null,footer, footerIcon, c_buttonTexts); }
    /// <summary>
    /// Same as the overload above plus formWidth, forwarded to the ten-argument form that takes
    /// owner and width first.
    /// </summary>
    public static DialogResult ShowMessageBox(string mainInstruction, short formWidth, 
        string content, GenericDialogButtons buttons,
        GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon)
        { return ShowMessageBox(null, formWidth, mainInstruction, content, buttons, mainIcon, null, footer, footerIcon, c_buttonTexts);}

    #endregion

    #region ... Overload 41 -- with returned DoNotShowAgain Flag

    // --- shortfall overrides that call this; formWidth shortfall values
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window? owner, string mainInstruction, string content, 
        GenericDialogButtons buttons, GenericDialogIcons mainIcon, 
        bool useVerificationFlag) 
        { return ShowMessageBox(-9, -1, owner, null,mainInstruction, content, buttons, mainIcon, null, null, GenericDialogIcons.None, useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true); }
    /// <summary>
    /// Flag-returning without a footer. Footer becomes null and footerIcon becomes
    /// GenericDialogIcons.None, expandedInfo is null, and the caller's formWidth is forwarded.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window? owner, short formWidth, string mainInstruction, string content, 
        GenericDialogButtons buttons, GenericDialogIcons mainIcon,
        bool useVerificationFlag) 
        { return ShowMessageBox(-9, formWidth, owner, null, mainInstruction, content, buttons, mainIcon, null, null, GenericDialogIcons.None, useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true); }
    /// <summary>
    /// Owner-less, width-less, no footer. Owner, the slot after it, expandedInfo and footer are all
    /// null, -1 is passed for the width, and footerIcon is None.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, string content, 
        GenericDialogButtons buttons, GenericDialogIcons mainIcon, bool useVerificationFlag) 
        { return ShowMessageBox(-9, -1, null, null,mainInstruction, content, buttons, mainIcon, null, null, GenericDialogIcons.None, useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true); }
    /// <summary>
    /// As above but with the caller's formWidth. Both the owner-less pattern (mainInstruction, then
    /// short) and the no-footer defaults apply.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, short formWidth, 
        string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, bool useVerificationFlag) 
        { return ShowMessageBox(-9, formWidth, null, null, mainInstruction, content, buttons, mainIcon, null,null, GenericDialogIcons.None, useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);}

    #endregion

    #region ... Overload -- no returned DoNotShowAgain Flag; no footer

    // --- shortfall overrides that call this
    // formWidth shortfall values
    public static DialogResult ShowMessageBox(IWin32Window? owner, 
        string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon) 
        { return ShowMessageBox(owner, mainInstruction, content, buttons, mainIcon, null, null, GenericDialogIcons.None, c_buttonTexts); }
    /// <summary>
    /// DialogResult, no footer. It forwards owner and formWidth and fills expandedInfo and footer
    /// with null and footerIcon with GenericDialogIcons.None.
    /// </summary>
    public static DialogResult ShowMessageBox(IWin32Window? owner, short formWidth, 
        string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon) 
        { return ShowMessageBox(owner, formWidth, mainInstruction, content, buttons, mainIcon, null, null, GenericDialogIcons.None, c_buttonTexts); }
    /// <summary>
    /// Shortest owner-less DialogResult form with buttons. Only the two texts, buttons and mainIcon
    /// come from the caller; everything else is null or None.
    /// </summary>
    public static DialogResult ShowMessageBox(string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon) 
        { return ShowMessageBox(null, mainInstruction, content, buttons, mainIcon, null, null, GenericDialogIcons.None, c_buttonTexts); }
    /// <summary>
    /// The owner-less, width-taking version of the call above, with the same null and None
    /// defaults.
    /// </summary>
    public static DialogResult ShowMessageBox(string mainInstruction, short formWidth, 
        string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon) 
        { return ShowMessageBox(null, formWidth, mainInstruction, content, buttons, mainIcon, null, null, GenericDialogIcons.None, c_buttonTexts); }

    #endregion

    #region ... Overload -- with returned DoNotShowAgain Flag; w/ expandedInfo; defaults to OK

    // --- shortfall overrides that call this
    // formWidth shortfall values
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window? owner,
        string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, 
        bool useVerificationFlag) 
        { return ShowMessageBox(-9, -1, owner, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true); }
    /// <summary>
    /// Flag-returning with buttons fixed to GenericDialogButtons.OK. expandedInfo, footer and
    /// footerIcon are kept, and formWidth is forwarded.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window? owner, short formWidth, 
        string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag) 
        { return ShowMessageBox(-9, formWidth, owner, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true); }
    /// <summary>
    /// OK-button flag version with no owner or width. Two nulls and -1 fill those slots, and the
    /// remaining fixed values match its siblings.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, string content, 
        GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag) 
        { return ShowMessageBox(-9, -1, null, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true); }
    /// <summary>
    /// OK-button, owner-less, width-taking flag version. It differs from the overload above only in
    /// forwarding formWidth instead of -1.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, short formWidth, string content, 
        GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag) 
        { return ShowMessageBox(-9, formWidth, null, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true); }

    #endregion

    #region ... Overload 51 - 56 -- no returned DoNotShowAgain Flag but w/ expandedInfo

    // --- dialog overloads, shortfall, can call just by skipping a few parameters, e.g., footer and footerIcon, and giving values using named items
    // formWidth shortfall values
    public static DialogResult ShowMessageBox(IWin32Window? owner, 
        string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon) 
        { return ShowMessageBox(owner, mainInstruction, content, GenericDialogButtons.OK, mainIcon, expandedInfo, footer, footerIcon, false, c_buttonTexts).DlgResult; }
    /// <summary>
    /// Like the width-less overload above it, this calls a ten-argument form with false before
    /// c_buttonTexts and returns the .DlgResult member of that call's result, forcing
    /// GenericDialogButtons.OK.
    /// </summary>
    public static DialogResult ShowMessageBox(IWin32Window? owner, short formWidth, 
        string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon) 
        { return ShowMessageBox(owner, formWidth, mainInstruction, content, GenericDialogButtons.OK, mainIcon, expandedInfo, footer, footerIcon, false, c_buttonTexts).DlgResult; }
    /// <summary>
    /// Unlike the two owner-taking overloads above, this calls the nine-argument DialogResult form
    /// directly, with no extra false and no .DlgResult, passing null owner and OK buttons.
    /// </summary>
    public static DialogResult ShowMessageBox(string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon) 
        { return ShowMessageBox(null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, expandedInfo, footer, footerIcon, c_buttonTexts);  }
    /// <summary>
    /// Owner-less, width-taking OK version. Like the overload above it, it goes straight to the
    /// DialogResult form that ends with c_buttonTexts.
    /// </summary>
    public static DialogResult ShowMessageBox(string mainInstruction, short formWidth, string content, 
        GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon) 
        { return ShowMessageBox(null, formWidth, mainInstruction, content, GenericDialogButtons.OK, mainIcon, expandedInfo, footer, footerIcon, c_buttonTexts); }

    #endregion

    #region ... Overload 61 - 66 -- with returned DoNotShowAgain Flag but w/o expandedInfo 

    // --- shortfall overrides that call this
    // formWidth shortfall values
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window? owner,
        string mainInstruction, string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon, 
        bool useVerificationFlag) 
        { return ShowMessageBox(-9, -1, owner, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, footer, footerIcon, useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true); }
    /// <summary>
    /// Flag-returning with OK buttons and footer but no expandedInfo. Null fills the expandedInfo
    /// slot between mainIcon and footer.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window? owner, short formWidth, 
        string mainInstruction, string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag) 
        { return ShowMessageBox(-9, formWidth, owner, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, footer, footerIcon, useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true); }
    /// <summary>
    /// Owner-less, width-less. The owner slot and the slot after it are null, -1 is the width, and
    /// OK and null expandedInfo are fixed.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, string content, 
        GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag) 
        { return ShowMessageBox(-9, -1, null, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, footer, footerIcon,  useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true); }
    /// <summary>
    /// Same as the overload above but forwarding the caller's formWidth.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, short formWidth, string content, 
        GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag) 
        { return ShowMessageBox(-9, formWidth, null, null, mainInstruction, content,GenericDialogButtons.OK, mainIcon, null, footer, footerIcon, useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true); }

    #endregion

    #region ... Overload 71 - 72 -- no returned DoNotShowAgain Flag; defaults to OK

    // --- shortfall overrides that call this
    public static DialogResult ShowMessageBox(IWin32Window? owner, 
        string mainInstruction, string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon) 
        { return ShowMessageBox(owner, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, footer, footerIcon, c_buttonTexts); }
    /// <summary>
    /// DialogResult with OK buttons, a footer and null expandedInfo. owner and formWidth are
    /// forwarded unchanged.
    /// </summary>
    public static DialogResult ShowMessageBox(IWin32Window? owner, short formWidth, 
        string mainInstruction, string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon) 
        { return ShowMessageBox(owner, formWidth, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, footer, footerIcon, c_buttonTexts); }
    /// <summary>
    /// Owner-less, width-less OK version. It passes null owner and null expandedInfo to the
    /// nine-argument form.
    /// </summary>
    public static DialogResult ShowMessageBox(string mainInstruction, string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon)
        { return ShowMessageBox(null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, footer, footerIcon, c_buttonTexts); }
    /// <summary>
    /// Owner-less OK version that keeps formWidth. It sends the width to the ten-argument form.
    /// </summary>
    public static DialogResult ShowMessageBox(string mainInstruction, short formWidth, 
        string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon) 
        {return ShowMessageBox(null, formWidth, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, footer, footerIcon, c_buttonTexts);}

    #endregion

    #region ... Overload -- with returned DoNotShowAgain Flag; defaults to OK, no footer

    // --- shortfall overrides that call this
    // formWidth shortfall values
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window? owner, 
        string mainInstruction, string content, GenericDialogIcons mainIcon, bool useVerificationFlag) 
        { return ShowMessageBox(-9, -1, owner, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, null, GenericDialogIcons.None, useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true); }
    /// <summary>
    /// Flag-returning, OK buttons, nothing beyond texts and mainIcon. expandedInfo and footer are
    /// null and footerIcon is None.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window? owner, short formWidth, 
        string mainInstruction, string content, GenericDialogIcons mainIcon, bool useVerificationFlag) 
        { return ShowMessageBox(-9, formWidth, owner, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, null, GenericDialogIcons.None, useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true); }
    /// <summary>
    /// Smallest flag-returning signature: two strings, an icon and the bool. Every other slot is a
    /// fixed default, with -1 for the width.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, string content, 
        GenericDialogIcons mainIcon, bool useVerificationFlag) 
        { return ShowMessageBox(-9, -1, null, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, null, GenericDialogIcons.None, useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true); }
    /// <summary>
    /// As above with formWidth after mainInstruction, forwarded in place of -1.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, short formWidth, string content, 
        GenericDialogIcons mainIcon, bool useVerificationFlag) 
        { return ShowMessageBox(-9, formWidth, null, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, null, GenericDialogIcons.None, useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true); }

    #endregion

    #region ... Overload -- no returned DoNotShowAgain Flag; defaults to OK, no footer

    // --- shortfall overrides that call this
    // formWidth shortfall values
    public static DialogResult ShowMessageBox(IWin32Window? owner, 
        string mainInstruction, string content, GenericDialogIcons mainIcon) 
        { return ShowMessageBox(owner, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, null, GenericDialogIcons.None, c_buttonTexts); }
    /// <summary>
    /// DialogResult with OK buttons and no footer or expandedInfo. It forwards owner and width with
    /// null, null and None after mainIcon.
    /// </summary>
    public static DialogResult ShowMessageBox(IWin32Window? owner, short formWidth, 
        string mainInstruction, string content, GenericDialogIcons mainIcon) 
        { return ShowMessageBox(owner, formWidth, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, null, GenericDialogIcons.None, c_buttonTexts); }
    /// <summary>
    /// Fewest arguments of any overload here: just the texts and mainIcon. Owner, expandedInfo and
    /// footer are null, footerIcon is None, and buttons are OK.
    /// </summary>
    public static DialogResult ShowMessageBox(string mainInstruction, string content, GenericDialogIcons mainIcon) 
        { return ShowMessageBox(null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, null, GenericDialogIcons.None, c_buttonTexts); }
    /// <summary>
    /// Width-taking counterpart of the three-argument overload above, with the same defaults.
    /// </summary>
    public static DialogResult ShowMessageBox(string mainInstruction, short formWidth, 
        string content, GenericDialogIcons mainIcon) 
        { return ShowMessageBox(null, formWidth, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, null, GenericDialogIcons.None, c_buttonTexts); }

    #endregion

    #region ... Overload 81 - 86 -- with returned DoNotShowAgain Flag; defaults to Information icon

    // --- shortfall overrides that call this
    // formWidth shortfall values
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window? owner, string mainInstruction, string content, 
        GenericDialogButtons buttons, string expandedInfo, string footer, GenericDialogIcons footerIcon,
        bool useVerificationFlag)
            {
                // Flag-returning overloads in this group take no mainIcon and always forward
                // GenericDialogIcons.Information in that slot, keeping buttons, expandedInfo,
                // footer and footerIcon from the caller.
                return ShowMessageBox(-9, -1, owner, null,
                    mainInstruction, content, buttons, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, useVerificationFlag,
                    SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true); 
            }
    /// <summary>
    /// Information-icon flag version with owner and formWidth. The caller's width replaces -1 in
    /// the core call.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window? owner, short formWidth, string mainInstruction, string content, 
        GenericDialogButtons buttons, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag) 
        { return ShowMessageBox(-9, formWidth, owner, null, mainInstruction, content, buttons, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true); }
    /// <summary>
    /// Owner-less, width-less Information-icon flag version. Two nulls follow -1 in the core call.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, string content, 
        GenericDialogButtons buttons, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag) 
        { return ShowMessageBox(-9, -1, null,null, mainInstruction, content, buttons, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true); }
    /// <summary>
    /// Owner-less Information-icon flag version with formWidth forwarded.
    /// </summary>
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, short formWidth, string content, 
        GenericDialogButtons buttons, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        { return ShowMessageBox(-9, formWidth, null, null, mainInstruction, content, buttons, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);}

    #endregion

    #region ... Overload 91 - 96 -- no returned DoNotShowAgain Flag; w/ expandedInfo; defaults to Information icon

    // --- shortfall overrides that call this
    // formWidth shortfall values
    public static DialogResult ShowMessageBox(IWin32Window? owner, 
        string mainInstruction, string content, 
        GenericDialogButtons buttons, string expandedInfo, 
        string footer, GenericDialogIcons footerIcon)
        { 
            // Like the OK-default owner overloads earlier, this uses the ten-argument form with
            // false before c_buttonTexts and returns its .DlgResult, forcing the Information main
            // icon.
            return ShowMessageBox(
                owner, mainInstruction, content, buttons, 
                GenericDialogIcons.Information, expandedInfo, footer, footerIcon, 
                false, c_buttonTexts).DlgResult; 
        }
    /// <summary>
    /// Width-taking version of the call above. It uses the same false argument and .DlgResult path,
    /// with the width placed after owner.
    /// </summary>
    public static DialogResult ShowMessageBox(IWin32Window? owner, short formWidth,
        string mainInstruction, string content, GenericDialogButtons buttons, 
        string expandedInfo, string footer, GenericDialogIcons footerIcon) 
        { return ShowMessageBox(owner, formWidth, mainInstruction, content, buttons, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, false, c_buttonTexts).DlgResult; }
    /// <summary>
    /// This owner-less version calls the nine-argument DialogResult form directly, passing null
    /// owner and the Information icon, with no false argument and no .DlgResult.
    /// </summary>
    public static DialogResult ShowMessageBox(string mainInstruction, string content, GenericDialogButtons buttons, 
        string expandedInfo, string footer, GenericDialogIcons footerIcon) 
        { return ShowMessageBox(null, mainInstruction, content, buttons, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, c_buttonTexts);}
    /// <summary>
    /// Owner-less, width-taking Information-icon DialogResult overload. formWidth follows
    /// mainInstruction, as in every owner-less signature here.
    /// </summary>
    public static DialogResult ShowMessageBox(
        string mainInstruction, short formWidth, 
        string content, GenericDialogButtons buttons, 
        string expandedInfo, string footer, GenericDialogIcons footerIcon) 
        {
            // Forwards to the ten-argument DialogResult form, so the result type is returned
            // directly with no .DlgResult step.
            return ShowMessageBox(null, formWidth, 
            mainInstruction, content, buttons, 
            GenericDialogIcons.Information, expandedInfo, footer, footerIcon, 
            c_buttonTexts);
        }

    #endregion

    #region ... Overload 101 -- with returned DoNotShowAgain Flag; w/o expandedInfo; defaults to Information icon

    // --- shortfall overrides that call this
    public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window? owner, 
        string mainInstruction, string content, GenericDialogButtons buttons, 
        string footer, GenericDialogIcons footerIcon, bool useVerificationFlag) 
        { return ShowMessageBox(-9, -1, owner, null, mainInstruction, content, buttons, GenericDialogIcons.Information, null, footer, footerIcon, useVerificationFlag,
            SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true); }

    #endregion

    #endregion
}
