/*
 * Provides convenience overloads of GenericDialog.ShowMessageBox that fill in whatever the caller
 * leaves out and hand the call on to fuller overloads. Overloads that take a bool
 * useVerificationFlag return a DoNotShowAgainFlagDialogResult and call the sixteen-argument
 * overload directly, which takes dialog ID, width, owner and the skip-reminder settings. They use
 * dialog ID -9 unless a dialogID overload supplies one. The other overloads return a plain
 * DialogResult, either through an overload taking buttons and a main icon or by calling a flag
 * overload with false and reading DlgResult. Except in the dialogID overloads, the main icon is
 * always Information; a missing width becomes -1, a missing owner, expanded text or footer becomes
 * null, a missing footer icon becomes None, and buttonTexts, null by default, passes through
 * unchanged.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{
    public partial class GenericDialog
    {
        /// <summary>
        /// Here mainInstruction comes before formWidth, while in the sixteen-argument overload the
        /// width comes second after the dialog ID; the call below does the reordering, so changing
        /// this parameter order would break existing positional callers.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, short formWidth, string content, GenericDialogButtons buttons, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The call sends dialog ID -9, the caller's width, no owner, a null fourth argument
            // and Information as main icon. Expanded information is null, so the footer text goes
            // into the footer slot. The tail is fixed to SkipReminderFlag.None, false, buttonTexts
            // and true, the same tail every flag overload here uses.
            return ShowMessageBox(-9, formWidth, (IWin32Window)null, (string)null, mainInstruction, content, buttons, GenericDialogIcons.Information, (string)null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// This matches the flag-taking owner overload apart from the bool. Dropping
        /// useVerificationFlag changes the return type from DoNotShowAgainFlagDialogResult to
        /// DialogResult, so callers that need the checkbox state must use the bool form.
        /// </summary>
        public static DialogResult ShowMessageBox(IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Delegates to the overload that takes buttons and a main icon, fixing the icon to
            // Information. It passes null as expanded information so the footer and footerIcon
            // keep their positions in that overload.
            return ShowMessageBox(owner, mainInstruction, content, buttons, GenericDialogIcons.Information, (string)null, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// formWidth is a short, so an int variable needs an explicit cast. An int constant within
        /// short range converts implicitly.
        /// </summary>
        public static DialogResult ShowMessageBox(IWin32Window owner, short formWidth, string mainInstruction, string content, GenericDialogButtons buttons, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Uses the same mapping as the owner overload without a width, with formWidth
            // forwarded in second position to the width-taking buttons-and-icon overload.
            return ShowMessageBox(owner, formWidth, mainInstruction, content, buttons, GenericDialogIcons.Information, (string)null, footer, footerIcon, buttonTexts);
        }

        public static DialogResult ShowMessageBox(string mainInstruction, string content, GenericDialogButtons buttons, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The (IWin32Window) cast on null binds the call to the owner-taking overload. A bare
            // null in first position could also match overloads whose first parameter is a string,
            // making the call ambiguous or binding it elsewhere.
            return ShowMessageBox((IWin32Window)null, mainInstruction, content, buttons, GenericDialogIcons.Information, (string)null, footer, footerIcon, buttonTexts);
        }

        public static DialogResult ShowMessageBox(string mainInstruction, short formWidth, string content, GenericDialogButtons buttons, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes a null owner together with the caller's width. The typed null casts keep the
            // expanded-information slot distinct from the footer slot during overload resolution.
            return ShowMessageBox((IWin32Window)null, formWidth, mainInstruction, content, buttons, GenericDialogIcons.Information, (string)null, footer, footerIcon, buttonTexts);
        }

        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // With caller-chosen buttons and no footer, the call passes width -1, a null fourth
            // argument, null expanded information, a null footer and footer icon None, and
            // forwards the verification flag unchanged.
            return ShowMessageBox(-9, (short)-1, owner, (string)null, mainInstruction, content, buttons, GenericDialogIcons.Information, (string)null, (string)null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner, short formWidth, string mainInstruction, string content, GenericDialogButtons buttons, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Identical to the previous overload except that the caller's width replaces -1.
            return ShowMessageBox(-9, formWidth, owner, (string)null, mainInstruction, content, buttons, GenericDialogIcons.Information, (string)null, (string)null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, string content, GenericDialogButtons buttons, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes no owner and width -1. The dialog ID is still -9, so this dialog shares its
            // ID with every other overload here that takes no dialogID.
            return ShowMessageBox(-9, (short)-1, (IWin32Window)null, (string)null, mainInstruction, content, buttons, GenericDialogIcons.Information, (string)null, (string)null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, short formWidth, string content, GenericDialogButtons buttons, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes no owner, the caller's width and the fixed ID -9. The footer arguments are
            // null and None as in the other footer-less flag overloads.
            return ShowMessageBox(-9, formWidth, (IWin32Window)null, (string)null, mainInstruction, content, buttons, GenericDialogIcons.Information, (string)null, (string)null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// This is the shortest form with caller-chosen buttons: it takes no footer, no expanded
        /// information and no verification flag.
        /// </summary>
        public static DialogResult ShowMessageBox(IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Forwards with the Information icon, null expanded information, a null footer and
            // footer icon None to the buttons-and-icon overload, which returns the clicked result
            // as a DialogResult.
            return ShowMessageBox(owner, mainInstruction, content, buttons, GenericDialogIcons.Information, (string)null, (string)null, GenericDialogIcons.None, buttonTexts);
        }

        public static DialogResult ShowMessageBox(IWin32Window owner, short formWidth, string mainInstruction, string content, GenericDialogButtons buttons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Same as the owner variant, with the caller's width added in second position.
            return ShowMessageBox(owner, formWidth, mainInstruction, content, buttons, GenericDialogIcons.Information, (string)null, (string)null, GenericDialogIcons.None, buttonTexts);
        }

        public static DialogResult ShowMessageBox(string mainInstruction, string content, GenericDialogButtons buttons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The typed null owner keeps this call on the owner-taking overload; without the cast,
            // the first null could match a string parameter.
            return ShowMessageBox((IWin32Window)null, mainInstruction, content, buttons, GenericDialogIcons.Information, (string)null, (string)null, GenericDialogIcons.None, buttonTexts);
        }

        public static DialogResult ShowMessageBox(string mainInstruction, short formWidth, string content, GenericDialogButtons buttons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes no owner and the caller's width. Every other part of the call matches the
            // footer-less buttons variants.
            return ShowMessageBox((IWin32Window)null, formWidth, mainInstruction, content, buttons, GenericDialogIcons.Information, (string)null, (string)null, GenericDialogIcons.None, buttonTexts);
        }

        /// <summary>
        /// With four strings before footerIcon, the third string is expandedInfo and the fourth is
        /// footer. The overloads without expandedInfo take three strings, and there the third is
        /// the footer, so adding or dropping a string argument silently changes which slot a text
        /// lands in.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner, string mainInstruction, string content, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Buttons are fixed to OK. The caller's expanded information, footer and footer icon
            // pass straight through in the sixteen-argument overload's order.
            return ShowMessageBox(-9, (short)-1, owner, (string)null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner, short formWidth, string mainInstruction, string content, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Same as the previous overload, with the caller's width instead of -1.
            return ShowMessageBox(-9, formWidth, owner, (string)null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, string content, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes no owner, width -1 and dialog ID -9, with OK as the only button set and
            // Information as the icon.
            return ShowMessageBox(-9, (short)-1, (IWin32Window)null, (string)null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, short formWidth, string content, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes no owner, the caller's width and dialog ID -9; the remaining arguments match
            // the other expanded-information flag overloads.
            return ShowMessageBox(-9, formWidth, (IWin32Window)null, (string)null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        public static DialogResult ShowMessageBox(IWin32Window owner, string mainInstruction, string content, string expandedInfo, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Calls a flag-taking overload with useVerificationFlag false and returns only
            // DlgResult, discarding the rest of the returned DoNotShowAgainFlagDialogResult.
            return ShowMessageBox(owner, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, false, buttonTexts).DlgResult;
        }

        public static DialogResult ShowMessageBox(IWin32Window owner, short formWidth, string mainInstruction, string content, string expandedInfo, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Follows the same route as the previous overload, adding formWidth. The result is
            // again reduced to DlgResult.
            return ShowMessageBox(owner, formWidth, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, false, buttonTexts).DlgResult;
        }

        public static DialogResult ShowMessageBox(string mainInstruction, string content, string expandedInfo, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Unlike the owner variant, this goes through the DialogResult overload taking buttons
            // and icon rather than a flag overload called with false.
            return ShowMessageBox((IWin32Window)null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, buttonTexts);
        }

        public static DialogResult ShowMessageBox(string mainInstruction, short formWidth, string content, string expandedInfo, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes a null owner and the caller's width to the buttons-and-icon overload with OK
            // fixed. Expanded information, footer and footer icon pass through unchanged.
            return ShowMessageBox((IWin32Window)null, formWidth, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// With three strings before footerIcon, the third string is the footer, and the
        /// sixteen-argument overload receives null expanded information.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes OK, Information, null expanded information and the caller's footer. The
            // dialog ID is -9 and the width is -1.
            return ShowMessageBox(-9, (short)-1, owner, (string)null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, (string)null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Same as the previous overload, with the caller's width instead of -1.
            return ShowMessageBox(-9, formWidth, owner, (string)null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, (string)null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes no owner, width -1 and dialog ID -9, and forwards the footer text with its
            // footer icon.
            return ShowMessageBox(-9, (short)-1, (IWin32Window)null, (string)null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, (string)null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes no owner and the caller's width; the rest of the call matches the other
            // footer-only flag overloads.
            return ShowMessageBox(-9, formWidth, (IWin32Window)null, (string)null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, (string)null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        public static DialogResult ShowMessageBox(IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Forwards OK, Information and null expanded information to the buttons-and-icon
            // overload, so the clicked result comes back as a DialogResult.
            return ShowMessageBox(owner, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, (string)null, footer, footerIcon, buttonTexts);
        }

        public static DialogResult ShowMessageBox(IWin32Window owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Follows the same mapping as the owner footer variant, with the width forwarded in
            // second position.
            return ShowMessageBox(owner, formWidth, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, (string)null, footer, footerIcon, buttonTexts);
        }

        public static DialogResult ShowMessageBox(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The typed null owner and null expanded information keep the footer in its own slot
            // of the target overload.
            return ShowMessageBox((IWin32Window)null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, (string)null, footer, footerIcon, buttonTexts);
        }

        public static DialogResult ShowMessageBox(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes no owner and the caller's width; buttons and icon are fixed to OK and
            // Information.
            return ShowMessageBox((IWin32Window)null, formWidth, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, (string)null, footer, footerIcon, buttonTexts);
        }

        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner, string mainInstruction, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // This is the bare flag form. It shows only an OK button with the Information icon,
            // has no expanded information or footer, and sets footer icon None.
            return ShowMessageBox(-9, (short)-1, owner, (string)null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, (string)null, (string)null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner, short formWidth, string mainInstruction, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Same as the previous overload, with the caller's width instead of -1.
            return ShowMessageBox(-9, formWidth, owner, (string)null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, (string)null, (string)null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes no owner, width -1 and dialog ID -9. Only the two texts and the flag come
            // from the caller.
            return ShowMessageBox(-9, (short)-1, (IWin32Window)null, (string)null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, (string)null, (string)null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, short formWidth, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes no owner and the caller's width; every other argument matches the bare flag
            // form.
            return ShowMessageBox(-9, formWidth, (IWin32Window)null, (string)null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, (string)null, (string)null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// These are the overloads with the fewest arguments. They take only the two texts and
        /// optional button labels, and return the button clicked as a DialogResult.
        /// </summary>
        public static DialogResult ShowMessageBox(IWin32Window owner, string mainInstruction, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Forwards OK, Information, null expanded information, a null footer and footer icon
            // None to the buttons-and-icon overload.
            return ShowMessageBox(owner, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, (string)null, (string)null, GenericDialogIcons.None, buttonTexts);
        }

        public static DialogResult ShowMessageBox(IWin32Window owner, short formWidth, string mainInstruction, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Same as the previous overload, with the caller's width passed in second position.
            return ShowMessageBox(owner, formWidth, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, (string)null, (string)null, GenericDialogIcons.None, buttonTexts);
        }

        public static DialogResult ShowMessageBox(string mainInstruction, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The typed null owner selects the owner-taking overload; all other values match the
            // minimal form.
            return ShowMessageBox((IWin32Window)null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, (string)null, (string)null, GenericDialogIcons.None, buttonTexts);
        }

        public static DialogResult ShowMessageBox(string mainInstruction, short formWidth, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes no owner and the caller's width, with OK fixed as the buttons and Information
            // as the icon.
            return ShowMessageBox((IWin32Window)null, formWidth, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, (string)null, (string)null, GenericDialogIcons.None, buttonTexts);
        }

        /// <summary>
        /// Only the overloads taking dialogID let the caller choose the main icon. They pass that
        /// ID to the sixteen-argument overload in place of -9.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes width -1 with the same fixed tail as the other flag overloads: a null fourth
            // argument, SkipReminderFlag.None, false, buttonTexts and true.
            return ShowMessageBox(dialogID, (short)-1, owner, (string)null, mainInstruction, content, buttons, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Same as the previous overload, except that the caller's width goes into the second
            // slot instead of -1.
            return ShowMessageBox(dialogID, formWidth, owner, (string)null, mainInstruction, content, buttons, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes no owner and width -1; the dialog ID, buttons, main icon and both footers
            // come from the caller.
            return ShowMessageBox(dialogID, (short)-1, (IWin32Window)null, (string)null, mainInstruction, content, buttons, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes no owner and the caller's width; everything else is forwarded exactly as
            // given.
            return ShowMessageBox(dialogID, formWidth, (IWin32Window)null, (string)null, mainInstruction, content, buttons, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        public static DialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Calls the dialogID flag overload with useVerificationFlag false and returns its
            // DlgResult. For example, dialogID 5 with OK buttons goes from this overload to the
            // flag overload and then to the sixteen-argument overload with width -1, and only the
            // wrapper's DlgResult comes back.
            return ShowMessageBox(dialogID, owner, mainInstruction, content, buttons, mainIcon, expandedInfo, footer, footerIcon, false, buttonTexts).DlgResult;
        }

        public static DialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Calls the width-taking dialogID flag overload with false, so formWidth reaches the
            // sixteen-argument overload unchanged.
            return ShowMessageBox(dialogID, formWidth, owner, mainInstruction, content, buttons, mainIcon, expandedInfo, footer, footerIcon, false, buttonTexts).DlgResult;
        }

        public static DialogResult ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Chains to the owner-taking DialogResult overload with a null owner, which in turn
            // calls the flag overload with false.
            return ShowMessageBox(dialogID, (IWin32Window)null, mainInstruction, content, buttons, mainIcon, expandedInfo, footer, footerIcon, buttonTexts);
        }

        public static DialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Takes three steps: this overload, then the width-and-owner DialogResult overload,
            // then the width flag overload, and finally the sixteen-argument overload, with
            // formWidth passed through unchanged at each step.
            return ShowMessageBox(dialogID, formWidth, (IWin32Window)null, mainInstruction, content, buttons, mainIcon, expandedInfo, footer, footerIcon, buttonTexts);
        }

        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Works like the expanded-information dialogID overload but passes null expanded
            // information, so here the string after mainIcon is the footer.
            return ShowMessageBox(dialogID, (short)-1, owner, (string)null, mainInstruction, content, buttons, mainIcon, (string)null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }
    }
}
