/*
 * Provides static ShowMessageBox shortcuts on the partial GenericDialog class. Each one fills in
 * default values and forwards to a fuller ShowMessageBox overload, so the caller names only the
 * texts it needs. Most overloads come in pairs that differ only by a short formWidth, and in sets
 * that differ by whether an owner window is given. Variants that take a bool useVerificationFlag
 * return DoNotShowAgainFlagDialogResult; the others return a plain DialogResult, in some cases by
 * reading DlgResult from the richer result. Overloads that take a dialog ID always use the
 * Information main icon and c_buttonTexts. The ID-less overloads let the caller pick the icon and
 * an optional button-text dictionary, and those that build the full call pass -9 as the ID.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{
    public partial class GenericDialog
    {
        //util
        public static DialogResult ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogButtons buttons, string footer, GenericDialogIcons footerIcon)
        {
            // Forwards with a null owner and null expanded info, so besides the chosen buttons
            // only the footer and its icon are added; the main icon is fixed to Information and
            // the button labels come from c_buttonTexts.
            return ShowMessageBox(dialogID, null, mainInstruction, content, buttons, GenericDialogIcons.Information, null, footer, footerIcon, c_buttonTexts);
        }
        /// <summary>
        /// Width twin of the overload above. Because formWidth is a short, an int literal within
        /// short range converts implicitly, but an int variable needs an explicit cast or this
        /// overload is not chosen.
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogButtons buttons, string footer, GenericDialogIcons footerIcon)
        {
            // Same forwarding as the width-less version, with formWidth inserted right after the
            // dialog ID and before the null owner.
            return ShowMessageBox(dialogID, formWidth, null, mainInstruction, content, buttons, GenericDialogIcons.Information, null, footer, footerIcon, c_buttonTexts);
        }


        /// <summary>
        /// Taking useVerificationFlag changes the return type to DoNotShowAgainFlagDialogResult,
        /// whose DlgResult holds the plain dialog result; callers that ignore the flag can use the
        /// DialogResult overloads further down.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, bool useVerificationFlag)
        {
            // Builds the full sixteen-argument call directly: width -1, null title, no expanded
            // info or footer, footer icon None, SkipReminderFlag.None, reduceSkipReminder false,
            // c_buttonTexts and a trailing true that every full call in this file passes.
            return ShowMessageBox(dialogID, -1, owner, null, mainInstruction, content, buttons, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
        }
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, bool useVerificationFlag)
        {
            // Identical to the previous full call except that the caller's formWidth takes the
            // place of -1.
            return ShowMessageBox(dialogID, formWidth, owner, null, mainInstruction, content, buttons, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
        }
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogButtons buttons, bool useVerificationFlag)
        {
            // The named arguments sit in their own positions, as C# requires when positional
            // arguments follow them. The call therefore passes the same values as the owner-taking
            // version, with owner and title both null.
            return ShowMessageBox(dialogID: dialogID, formWidth: -1, owner: null, title: null, mainInstruction: mainInstruction, content: content, buttons: buttons, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, useVerificationFlag: useVerificationFlag, skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts, true);
        }
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogButtons buttons, bool useVerificationFlag)
        {
            // Width twin of the call above; owner and title are passed positionally as null.
            return ShowMessageBox(dialogID, formWidth, null, null, mainInstruction, content, buttons, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
        }
        /// <summary>
        /// Plain-result form for a chosen button set. The caller gets the DialogResult without any
        /// verification flag handling.
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons)
        {
            // Delegates to the ten-argument owner overload with no expanded info, no footer and
            // footer icon None, and returns its DialogResult unchanged.
            return ShowMessageBox(dialogID, owner, mainInstruction, content, buttons, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, c_buttonTexts);
        }
        public static DialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons)
        {
            // Same as the owner form above, with formWidth placed between the ID and the owner.
            return ShowMessageBox(dialogID, formWidth, owner, mainInstruction, content, buttons, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, c_buttonTexts);
        }
        public static DialogResult ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogButtons buttons)
        {
            // Null owner; otherwise the same defaults as the owner form above.
            return ShowMessageBox(dialogID, null, mainInstruction, content, buttons, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, c_buttonTexts);
        }
        public static DialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogButtons buttons)
        {
            // Width twin of the null-owner call above.
            return ShowMessageBox(dialogID, formWidth, null, mainInstruction, content, buttons, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, c_buttonTexts);
        }
        
        //+expanded
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Full call with the caller's expanded info, footer and footer icon; width is -1, the
            // title is null and the skip reminder is None.
            return ShowMessageBox(dialogID, -1, owner, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
        }
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Same as above with the caller's formWidth in place of -1.
            return ShowMessageBox(dialogID, formWidth, owner, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
        }
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, string mainInstruction, string content, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Null owner and null title, with everything else matching the owner version.
            return ShowMessageBox(dialogID, -1, null, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
        }
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Width twin of the null-owner expanded call.
            return ShowMessageBox(dialogID, formWidth, null, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
        }
        public static DialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, string expandedInfo, string footer, GenericDialogIcons footerIcon)
        {
            // Calls an overload that takes an explicit useVerificationFlag of false, then reads
            // DlgResult. The plain DialogResult is thus taken out of the richer result instead of
            // coming from a DialogResult overload.
            return ShowMessageBox(dialogID, owner, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, false, c_buttonTexts).DlgResult;
        }
        public static DialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string expandedInfo, string footer, GenericDialogIcons footerIcon)
        {
            // Same extraction of DlgResult as above, with the caller's formWidth forwarded.
            return ShowMessageBox(dialogID, formWidth, owner, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, false,c_buttonTexts).DlgResult;
        }
        public static DialogResult ShowMessageBox(int dialogID, string mainInstruction, string content, string expandedInfo, string footer, GenericDialogIcons footerIcon)
        {
            // Unlike the owner variants just above, this forwards to a DialogResult overload
            // directly, passing null as the owner, so no DlgResult step is needed.
            return ShowMessageBox(dialogID, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, c_buttonTexts);
        }
        public static DialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, string expandedInfo, string footer, GenericDialogIcons footerIcon)
        {
            // Width twin of the null-owner call above.
            return ShowMessageBox(dialogID, formWidth, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, c_buttonTexts);
        }

        //+footer
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Full call: width -1, null title, null expanded info, the caller's footer, footer
            // icon and verification flag, SkipReminderFlag.None and c_buttonTexts.
            return ShowMessageBox(dialogID, -1, owner, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
        }
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Width twin of the footer call above.
            return ShowMessageBox(dialogID, formWidth, owner, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false,c_buttonTexts, true);

        }
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Null owner; otherwise the same as the owner footer call.
            return ShowMessageBox(dialogID, -1, null, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
        }
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Width twin of the null-owner footer call.
            return ShowMessageBox(dialogID, formWidth, null, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
        }

        /// <summary>
        /// Differs from the first overload in the file only by lacking the buttons parameter.
        /// Passing a GenericDialogButtons value after content selects that overload and its
        /// buttons; leaving it out lands here with OK.
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon)
        {
            // Forwards to the ten-argument owner overload with OK, Information, null expanded info
            // and the caller's footer.
            return ShowMessageBox(dialogID, owner, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, footer, footerIcon, c_buttonTexts);
        }
        public static DialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon)
        {
            // Width twin of the owner footer call above.
            return ShowMessageBox(dialogID, formWidth, owner, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, footer, footerIcon, c_buttonTexts);
        }
        public static DialogResult ShowMessageBox(int dialogID, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon)
        {
            // Null owner; the rest matches the owner footer call.
            return ShowMessageBox(dialogID, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, footer, footerIcon, c_buttonTexts);
        }
        public static DialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon)
        {
            // Width twin of the null-owner footer call.
            return ShowMessageBox(dialogID, formWidth, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, footer, footerIcon, c_buttonTexts);
        }


        /// <summary>
        /// Simplest form that still returns DoNotShowAgainFlagDialogResult: OK button, Information
        /// icon, no expanded info and no footer.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, bool useVerificationFlag)
        {
            // Full call with only the texts and the verification flag taken from the caller;
            // footer icon None, skip reminder None and reduceSkipReminder false.
            return ShowMessageBox(dialogID, -1, owner, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
        }
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, bool useVerificationFlag)
        {
            // Width twin of the call above.
            return ShowMessageBox(dialogID, formWidth, owner, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
        }
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, string mainInstruction, string content, bool useVerificationFlag)
        {
            // Null owner and null title; otherwise the same as the owner form.
            return ShowMessageBox(dialogID, -1, null, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
        }
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, bool useVerificationFlag)
        {
            // Width twin of the null-owner form.
            return ShowMessageBox(dialogID, formWidth, null, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
        }

        /// <summary>
        /// Shortest owner overload: only the ID and two texts, shown with an OK button and the
        /// Information icon.
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content)
        {
            // Forwards with no expanded info, footer or footer icon, and returns the DialogResult
            // unchanged.
            return ShowMessageBox(dialogID, owner, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, c_buttonTexts);
        }
        public static DialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content)
        {
            // Width twin of the owner call above.
            return ShowMessageBox(dialogID, formWidth, owner, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, c_buttonTexts);
        }
        public static DialogResult ShowMessageBox(int dialogID, string mainInstruction, string content)
        {
            // Null owner; the same defaults as the owner form.
            return ShowMessageBox(dialogID, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, c_buttonTexts);
        }
        public static DialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content)
        {
            // Width twin of the null-owner form.
            return ShowMessageBox(dialogID, formWidth, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, c_buttonTexts);
        }
        /// <summary>
        /// ID-less overloads start here. The caller chooses buttons, main icon, expanded info and
        /// footer. A buttonTexts of null, the default, is forwarded as null instead of being
        /// replaced by c_buttonTexts.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // -9 is passed as the dialog ID because none is supplied, together with width -1, a
            // null title and SkipReminderFlag.None.
            return ShowMessageBox(-9, -1, owner, null, mainInstruction, content, buttons, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner, short formWidth, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Same as the call above with the caller's formWidth.
            return ShowMessageBox(-9, formWidth, owner, null, mainInstruction, content, buttons, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }


        /// <summary>
        /// Like the owner form above but with no owner window, so owner and title are both null in
        /// the full call.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return ShowMessageBox(-9, -1, null, null, mainInstruction, content, buttons, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }
        /// <summary>
        /// Here formWidth comes after mainInstruction rather than first, so callers must place it
        /// second; the first argument stays the instruction text.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, short formWidth, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Forwards the width from the second parameter into the width slot of the full call,
            // with null owner and title.
            return ShowMessageBox(-9, formWidth, null, null, mainInstruction, content, buttons, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Plain-result form of the ID-less owner overload. It passes useVerificationFlag false to
        /// the overload above and returns only DlgResult.
        /// </summary>
        public static DialogResult ShowMessageBox(IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return ShowMessageBox(owner, mainInstruction, content, buttons, mainIcon, expandedInfo, footer, footerIcon, false, buttonTexts).DlgResult;
        }
        /// <summary>
        /// Width twin: forwards to the formWidth overload with useVerificationFlag false and
        /// returns its DlgResult.
        /// </summary>
        public static DialogResult ShowMessageBox(IWin32Window owner, short formWidth, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Argument order follows the width overload, with owner first and formWidth second.
            return ShowMessageBox(owner, formWidth, mainInstruction, content, buttons, mainIcon, expandedInfo, footer, footerIcon, false, buttonTexts).DlgResult;
        }
        public static DialogResult ShowMessageBox(string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes null in the owner position, so the dialog is shown without an owner window.
            return ShowMessageBox(null, mainInstruction, content, buttons, mainIcon, expandedInfo, footer, footerIcon, buttonTexts);
        }
        public static DialogResult ShowMessageBox(string mainInstruction, short formWidth, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Width twin of the null-owner call above; formWidth moves from the second parameter
            // to follow the null owner.
            return ShowMessageBox(null, formWidth, mainInstruction, content, buttons, mainIcon, expandedInfo, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// Footer-only ID-less variant: there is no expandedInfo parameter, and null is forwarded
        /// in its place.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Full call with -9 as the ID, width -1, null title and null expanded info; buttons,
            // icons and the verification flag come from the caller.
            return ShowMessageBox(-9, -1, owner, null, mainInstruction, content, buttons, mainIcon, null, footer, footerIcon, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner, short formWidth, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Width twin of the call above.
            return ShowMessageBox(-9, formWidth, owner, null, mainInstruction, content, buttons, mainIcon, null, footer, footerIcon, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }


        /// <summary>
        /// No owner: both owner and title are null in the full call.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Same values as the owner footer call except for the null owner.
            return ShowMessageBox(-9, -1, null, null, mainInstruction, content, buttons, mainIcon, null, footer, footerIcon, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }
        /// <summary>
        /// As with the other ID-less width overloads without an owner, formWidth is the second
        /// parameter.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, short formWidth, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Forwards the caller's width with null owner, title and expanded info.
            return ShowMessageBox(-9, formWidth, null, null, mainInstruction, content, buttons, mainIcon, null, footer, footerIcon, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Plain-result footer form with an owner.
        /// </summary>
        public static DialogResult ShowMessageBox(IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Inserts null for expanded info and forwards to the plain-result owner overload,
            // which supplies useVerificationFlag false.
            return ShowMessageBox(owner, mainInstruction, content, buttons, mainIcon, null, footer, footerIcon, buttonTexts);
        }
        public static DialogResult ShowMessageBox(IWin32Window owner, short formWidth, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Width twin: null expanded info goes into the width overload, with owner and
            // formWidth kept in front.
            return ShowMessageBox(owner, formWidth, mainInstruction, content, buttons, mainIcon, null, footer, footerIcon, buttonTexts);
        }
        /// <summary>
        /// Plain-result footer form without an owner.
        /// </summary>
        public static DialogResult ShowMessageBox(string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Supplies both a null owner and null expanded info, so the call lands on the same
            // forwarding path as the owner form above.
            return ShowMessageBox(null, mainInstruction, content, buttons, mainIcon, null, footer, footerIcon, buttonTexts);
        }
    }
}
