/*
 * Static convenience overloads that fill in default values and pass them on to fuller
 * ShowMessageBox variants, so a caller supplies only the pieces it needs. Overloads that return
 * DoNotShowAgainFlagDialogResult make one direct sixteen-argument call. That call always passes -9
 * first, a width second, the owner or null, then null, the texts and icons, the verification flag,
 * SkipReminderFlag.None, false, the button texts and true. Overloads that return DialogResult go
 * through variants taking nine, ten or eleven arguments instead. Most groups come as four shapes:
 * with or without an owner, and with or without a width.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Class that enables displaying a standardized dialog form with different preset button
    /// combinations. The usage is similar as with MessageBox class dialogs.
    /// </summary>
    public partial class GenericDialog
    {
        // Without owner forms

        // Width given
        /// <summary>
        /// Standardized dialog for showing messages without owning form. The given
        /// form witdh is used for the message box size.
        /// </summary>
        /// <param name="mainInstruction">Main instruction</param>
        /// <param name="formWidth">Width for message box</param>
        /// <param name="content">Content for the main message box content.</param>
        /// <param name="buttons">Button combination/configuration (OK only, OK & Cancel, etc.)</param>
        /// <param name="mainIcon">Icon to be shown next to the content</param>
        /// <param name="footer">Text that is shown in the footer. (optional)</param>
        /// <param name="footerIcon">Icon that is shown next to the footer.</param>
        /// <param name="buttonTexts">Optional user defined button texts</param>
        public static DialogResult ShowMessageBox(string mainInstruction, short formWidth,
            string content, GenericDialogButtons buttons,
            GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes a null owner into a ten-argument variant, with null in the slot between
            // mainIcon and footer. The public order puts mainInstruction before formWidth, but the
            // forwarded call puts formWidth first, right after the owner.
            return ShowMessageBox(null, formWidth, mainInstruction, content, buttons,
                mainIcon, null, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// Standardized dialog for showing messages with an owning form.
        /// </summary>
        /// <param name="owner">Owner form</param>
        /// <param name="mainInstruction">Main instruction</param>
        /// <param name="content">Content for the main message box content.</param>
        /// <param name="buttons">Button combination/configuration (OK only, OK & Cancel, etc.)</param>
        /// <param name="mainIcon">Icon to be shown next to the content</param>
        /// <param name="useVerificationFlag">If true, the "don't show again" flag is used</param>
        /// <param name="buttonTexts">Optional user defined button texts</param>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner,
            string mainInstruction, string content, GenericDialogButtons buttons,
            GenericDialogIcons mainIcon, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // This overload takes no width, so (short)-1 is passed in its place. Expanded info and
            // footer are null and the footer icon is None. The DoNotShowAgainFlagDialogResult from
            // the sixteen-argument call is returned unchanged.
            return ShowMessageBox(-9, (short)-1, owner, null,
                mainInstruction, content, buttons, mainIcon, null, null,
                GenericDialogIcons.None, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Same as the overload above except that the caller's formWidth is forwarded instead of
        /// (short)-1. In owner overloads the width comes right after the owner, before
        /// mainInstruction.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner,
            short formWidth, string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Every value except formWidth matches the no-width owner call, so the two overloads
            // differ only in the second argument.
            return ShowMessageBox(-9, formWidth, owner, null,
                mainInstruction, content, buttons, mainIcon, null, null,
                GenericDialogIcons.None, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Ownerless counterpart with no width: the owner slot receives null.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // With owner null and width (short)-1, the only inputs the caller controls are the
            // texts, the button set, the main icon, the flag and the button texts.
            return ShowMessageBox(-9, (short)-1, null, null,
                mainInstruction, content, buttons, mainIcon, null, null,
                GenericDialogIcons.None, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// In ownerless overloads formWidth sits after mainInstruction, unlike owner overloads
        /// where it comes before it. Argument order must therefore follow each overload's own
        /// parameter list.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(
            string mainInstruction, short formWidth, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Forwards formWidth unchanged; any short value, including zero or a negative number,
            // reaches the sixteen-argument call without checks here.
            return ShowMessageBox(-9, formWidth, null, null,
                mainInstruction, content, buttons, mainIcon, null, null,
                GenericDialogIcons.None, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        // With owner

        /// <summary>
        /// Standardized dialog for showing messages with the owning form on top
        /// of parent.
        /// </summary>
        /// <param name="owner">Owner form</param>
        /// <param name="mainInstruction">Main instruction</param>
        /// <param name="content">Content for the main message box content.</param>
        /// <param name="buttons">Button combination/configuration (OK only, OK & Cancel, etc.)</param>
        /// <param name="mainIcon">Icon to be shown next to the content</param>
        /// <param name="buttonTexts">Optional user defined button texts</param>
        public static DialogResult ShowMessageBox(IWin32Window owner, string mainInstruction,
            string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Returns a plain DialogResult by going through a nine-argument variant rather than
            // the sixteen-argument one. The two null strings and the trailing None fill the slots
            // that the ownerless expanded-info overload further down fills with expandedInfo,
            // footer and footerIcon.
            return ShowMessageBox(owner, mainInstruction, content, buttons,
                mainIcon, null, null, GenericDialogIcons.None, buttonTexts);
        }

        /// <summary>
        /// Width form of the owner overload above; formWidth again precedes mainInstruction.
        /// </summary>
        public static DialogResult ShowMessageBox(IWin32Window owner, short formWidth,
            string mainInstruction,
            string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Calls a ten-argument variant with formWidth after the owner; the null, null, None
            // defaults are the same as in the no-width call.
            return ShowMessageBox(owner, formWidth, mainInstruction, content, buttons,
                mainIcon, null, null, GenericDialogIcons.None, buttonTexts);
        }

        /// <summary>
        /// Ownerless and without a width: the owner slot of the nine-argument variant receives
        /// null.
        /// </summary>
        public static DialogResult ShowMessageBox(
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Example: ShowMessageBox("Title", "Body", buttons, GenericDialogIcons.Information)
            // binds here and becomes a nine-argument call with a null owner and no footer values.
            return ShowMessageBox(null, mainInstruction, content, buttons,
                mainIcon, null, null, GenericDialogIcons.None, buttonTexts);
        }

        /// <summary>
        /// Ownerless width overload; mainInstruction comes first and formWidth second.
        /// </summary>
        public static DialogResult ShowMessageBox(
            string mainInstruction, short formWidth, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Uses the same ten-argument variant as the owner width overload, with null in the
            // owner slot.
            return ShowMessageBox(null, formWidth, mainInstruction, content, buttons,
                mainIcon, null, null, GenericDialogIcons.None, buttonTexts);
        }

        /// <summary>
        /// The overloads from here have no buttons parameter, so GenericDialogButtons.OK is always
        /// passed and callers cannot choose another button set.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner, string mainInstruction, string content,
            GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Expanded info, footer and footer icon are forwarded as given, and the width is
            // (short)-1 because none is taken.
            return ShowMessageBox(-9, (short)-1, owner, null, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Owner plus width form of the expanded-info overload that keeps the verification flag.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner, short formWidth, string mainInstruction, string content,
    GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Matches the no-width call except that formWidth replaces (short)-1 in the second
            // argument.
            return ShowMessageBox(-9, formWidth, owner, null, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Ownerless expanded-info overload with the flag; the owner slot receives null.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(
    string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The remaining values match the owner call above: OK buttons, caller icons and texts,
            // and the fixed trailing values.
            return ShowMessageBox(-9, (short)-1, null, null, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Ownerless width form; formWidth follows mainInstruction as in every ownerless width
        /// overload here.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(
string mainInstruction, short formWidth, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Forwards formWidth together with the caller's expanded info and footer values.
            return ShowMessageBox(-9, formWidth, null, null, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// DialogResult form of the expanded-info overload. It calls a ten-argument variant that
        /// also takes the OK button set and false for the verification flag.
        /// </summary>
        public static DialogResult ShowMessageBox(IWin32Window owner, string mainInstruction, string content,
            GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Only DlgResult is taken from the richer result and returned to the caller.
            return ShowMessageBox(owner, mainInstruction, content, GenericDialogButtons.OK, mainIcon,
                expandedInfo, footer, footerIcon, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// Owner plus width: an eleven-argument variant is called with false for the flag, and its
        /// DlgResult is read.
        /// </summary>
        public static DialogResult ShowMessageBox(IWin32Window owner, short formWidth, string mainInstruction, string content,
            GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The OK button set is inserted after content, so the caller's mainIcon moves one
            // position to the right in the forwarded list.
            return ShowMessageBox(owner, formWidth, mainInstruction, content, GenericDialogButtons.OK, mainIcon,
                expandedInfo, footer, footerIcon, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// Unlike the owner form, this ownerless overload does not read DlgResult. It calls the
        /// nine-argument variant directly with a null owner.
        /// </summary>
        public static DialogResult ShowMessageBox(
    string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The caller's expandedInfo, footer and footerIcon are forwarded as given, together
            // with OK buttons.
            return ShowMessageBox(null, mainInstruction, content, GenericDialogButtons.OK, mainIcon,
                expandedInfo, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// Ownerless width form of the expanded-info overload.
        /// </summary>
        public static DialogResult ShowMessageBox(
string mainInstruction, short formWidth, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Calls the ten-argument variant with a null owner, formWidth and OK buttons.
            return ShowMessageBox(null, formWidth, mainInstruction, content, GenericDialogButtons.OK, mainIcon,
                expandedInfo, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// Footer-only group with the flag. The number of strings after mainIcon decides which
        /// overload binds: one string binds here as the footer, while two strings bind to the
        /// expanded-info overload as expandedInfo then footer.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner, string mainInstruction, string content,
             GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Expanded info is passed as null; footer and footerIcon come from the caller.
            return ShowMessageBox(-9, (short)-1, owner, null, mainInstruction, content,
                GenericDialogButtons.OK, mainIcon, null, footer, footerIcon,
                useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Owner plus width variant of the footer-only flag overload.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner, short formWidth, string mainInstruction, string content,
    GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Same values as the no-width owner call, with formWidth in the second position.
            return ShowMessageBox(-9, formWidth, owner, null, mainInstruction, content,
                GenericDialogButtons.OK, mainIcon, null, footer, footerIcon,
                useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Ownerless footer-only flag overload; the owner slot receives null.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(
     string mainInstruction, string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // With no width given, (short)-1 is passed, and expanded info stays null.
            return ShowMessageBox(-9, (short)-1, null, null, mainInstruction, content,
                GenericDialogButtons.OK, mainIcon, null, footer, footerIcon,
                useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Ownerless width form; mainInstruction comes before formWidth in the parameter list.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(
    string mainInstruction, short formWidth, string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Forwards formWidth, a null owner and the caller's footer values to the
            // sixteen-argument call.
            return ShowMessageBox(-9, formWidth, null, null, mainInstruction, content,
                GenericDialogButtons.OK, mainIcon, null, footer, footerIcon,
                useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// DialogResult footer-only overload without the flag; it uses the nine-argument variant
        /// with OK buttons.
        /// </summary>
        public static DialogResult ShowMessageBox(IWin32Window owner, string mainInstruction,
            string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Null is placed in the expanded-info slot so that footer and footerIcon land in their
            // own positions.
            return ShowMessageBox(owner, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, null, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// Owner plus width form of the footer-only DialogResult overload.
        /// </summary>
        public static DialogResult ShowMessageBox(IWin32Window owner, short formWidth,
            string mainInstruction,
            string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Calls the ten-argument variant, with formWidth second and null expanded info.
            return ShowMessageBox(owner, formWidth, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, null, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// Ownerless footer-only overload; owner is null.
        /// </summary>
        public static DialogResult ShowMessageBox(
    string mainInstruction, string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Example: ShowMessageBox("Title", "Body", GenericDialogIcons.Information, "Footer",
            // GenericDialogIcons.None) binds here, with null expanded info and OK buttons.
            return ShowMessageBox(null, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, null, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// Ownerless width form of the footer-only DialogResult overload.
        /// </summary>
        public static DialogResult ShowMessageBox(
    string mainInstruction, short formWidth, string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Forwards formWidth with a null owner to the ten-argument variant.
            return ShowMessageBox(null, formWidth, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, null, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// Smallest flag group: it takes only the texts, the main icon and the flag. Buttons are
        /// OK, and expanded info, footer and footer icon are null, null and None.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner, string mainInstruction, string content,
            GenericDialogIcons mainIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The caller's mainIcon is kept, while all footer-related slots receive their empty
            // defaults.
            return ShowMessageBox(-9, (short)-1, owner, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon,
                null, null, GenericDialogIcons.None,
                useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Owner plus width form of the smallest flag group.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner, short formWidth, string mainInstruction, string content,
    GenericDialogIcons mainIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Same call as the no-width owner form, with formWidth in place of (short)-1.
            return ShowMessageBox(-9, formWidth, owner, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon,
                null, null, GenericDialogIcons.None,
                useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Ownerless form; owner is null and the width is (short)-1.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(
    string mainInstruction, string content, GenericDialogIcons mainIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Because only the flag and the icon vary, this is the shortest way to get a
            // DoNotShowAgainFlagDialogResult with OK buttons.
            return ShowMessageBox(-9, (short)-1, null, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon,
                null, null, GenericDialogIcons.None,
                useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Ownerless width form; formWidth follows mainInstruction.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(
string mainInstruction, short formWidth, string content, GenericDialogIcons mainIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Forwards formWidth together with null footer values.
            return ShowMessageBox(-9, formWidth, null, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon,
                null, null, GenericDialogIcons.None,
                useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Smallest owner overload returning DialogResult: only the texts and the main icon are
        /// taken.
        /// </summary>
        public static DialogResult ShowMessageBox(IWin32Window owner, string mainInstruction, string content,
            GenericDialogIcons mainIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // OK buttons and null, null, None for the footer-related slots are added before
            // calling the nine-argument variant.
            return ShowMessageBox(owner, mainInstruction, content, GenericDialogButtons.OK, mainIcon,
                null, null, GenericDialogIcons.None, buttonTexts);
        }

        /// <summary>
        /// Owner plus width form of the smallest DialogResult overload.
        /// </summary>
        public static DialogResult ShowMessageBox(IWin32Window owner, short formWidth, string mainInstruction,
            string content, GenericDialogIcons mainIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Calls the ten-argument variant with formWidth after the owner.
            return ShowMessageBox(owner, formWidth, mainInstruction, content, GenericDialogButtons.OK, mainIcon,
                null, null, GenericDialogIcons.None, buttonTexts);
        }

        /// <summary>
        /// Example: ShowMessageBox("Saved", "Done", GenericDialogIcons.Information) binds here. It
        /// becomes a nine-argument call with a null owner and OK buttons.
        /// </summary>
        public static DialogResult ShowMessageBox(string mainInstruction, string content,
            GenericDialogIcons mainIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes a null owner and leaves buttonTexts null unless the caller supplies one.
            return ShowMessageBox(null, mainInstruction, content, GenericDialogButtons.OK, mainIcon,
                null, null, GenericDialogIcons.None, buttonTexts);
        }

        /// <summary>
        /// Ownerless width form of the smallest DialogResult overload.
        /// </summary>
        public static DialogResult ShowMessageBox(string mainInstruction, short formWidth, string content,
            GenericDialogIcons mainIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Forwards formWidth with a null owner and empty footer defaults.
            return ShowMessageBox(null, formWidth, mainInstruction, content, GenericDialogButtons.OK, mainIcon,
                null, null, GenericDialogIcons.None, buttonTexts);
        }

        /// <summary>
        /// This group takes buttons and expanded info but no main icon. The main icon is fixed to
        /// GenericDialogIcons.Information.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner,
            string mainInstruction, string content, GenericDialogButtons buttons,
            string expandedInfo, string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Expanded info, footer and footer icon come from the caller; width is (short)-1.
            return ShowMessageBox(-9, (short)-1, owner, null, mainInstruction, content, buttons,
                GenericDialogIcons.Information, expandedInfo, footer, footerIcon,
                useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Owner plus width form of the Information-icon group.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner, short formWidth,
            string mainInstruction, string content, GenericDialogButtons buttons,
            string expandedInfo, string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Same values as the no-width owner call, with formWidth second.
            return ShowMessageBox(-9, formWidth, owner, null, mainInstruction, content, buttons,
                GenericDialogIcons.Information, expandedInfo, footer, footerIcon,
                useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Ownerless form of the Information-icon group; owner is null.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(
            string mainInstruction, string content, GenericDialogButtons buttons,
            string expandedInfo, string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The fixed Information icon appears in the main icon position of the sixteen-argument
            // call.
            return ShowMessageBox(-9, (short)-1, null, null, mainInstruction, content, buttons,
                GenericDialogIcons.Information, expandedInfo, footer, footerIcon,
                useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Ownerless width form; mainInstruction precedes formWidth.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(
            string mainInstruction, short formWidth, string content, GenericDialogButtons buttons,
            string expandedInfo, string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Forwards formWidth, a null owner and the fixed Information icon.
            return ShowMessageBox(-9, formWidth, null, null, mainInstruction, content, buttons,
                GenericDialogIcons.Information, expandedInfo, footer, footerIcon,
                useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// DialogResult form of the Information-icon group; it passes false for the flag and keeps
        /// only DlgResult.
        /// </summary>
        public static DialogResult ShowMessageBox(IWin32Window owner, string mainInstruction,
            string content, GenericDialogButtons buttons,
            string expandedInfo, string footer,
            GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The ten-argument call receives the caller's button set, followed by Information as
            // the main icon.
            return ShowMessageBox(owner, mainInstruction, content, buttons,
                GenericDialogIcons.Information, expandedInfo, footer, footerIcon,
                false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// Owner plus width DialogResult form; it uses the eleven-argument variant and reads
        /// DlgResult.
        /// </summary>
        public static DialogResult ShowMessageBox(IWin32Window owner, short formWidth,
            string mainInstruction,
            string content, GenericDialogButtons buttons,
            string expandedInfo, string footer,
            GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // formWidth goes in the second position and false in the flag position.
            return ShowMessageBox(owner, formWidth, mainInstruction, content, buttons,
                GenericDialogIcons.Information, expandedInfo, footer, footerIcon,
                false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// Ownerless DialogResult form; it calls the nine-argument variant directly without reading
        /// DlgResult.
        /// </summary>
        public static DialogResult ShowMessageBox(string mainInstruction,
            string content, GenericDialogButtons buttons,
            string expandedInfo, string footer,
            GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes a null owner and the Information icon with the caller's expanded info and
            // footer values.
            return ShowMessageBox(null, mainInstruction, content, buttons,
                GenericDialogIcons.Information, expandedInfo, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// Ownerless width form of the Information-icon DialogResult overload.
        /// </summary>
        public static DialogResult ShowMessageBox(string mainInstruction, short formWidth,
            string content, GenericDialogButtons buttons,
            string expandedInfo, string footer,
            GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Calls the ten-argument variant with a null owner, formWidth and Information.
            return ShowMessageBox(null, formWidth, mainInstruction, content, buttons,
                GenericDialogIcons.Information, expandedInfo, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// Footer-with-buttons group without a main icon. Unlike the expanded-info group above,
        /// which fixes Information, this group passes GenericDialogIcons.None as the main icon. As
        /// with the other groups, one string after buttons binds here as the footer, while two bind
        /// to the expanded-info overload.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner,
            string mainInstruction, string content,
            GenericDialogButtons buttons, string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Expanded info is null, and footer and footerIcon are forwarded from the caller.
            return ShowMessageBox(-9, (short)-1, owner, null,
                mainInstruction, content, buttons, GenericDialogIcons.None, null, footer,
                footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Owner plus width form; formWidth precedes mainInstruction as in the other owner
        /// overloads.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner, short formWidth,
            string mainInstruction, string content,
            GenericDialogButtons buttons, string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // This width variant passes GenericDialogIcons.None as the main icon. The
            // expanded info is null.
            return ShowMessageBox(-9, formWidth, owner, null,
                mainInstruction, content, buttons, GenericDialogIcons.None, null, footer,
                footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Ownerless form of the footer-with-buttons group; owner is null and width is (short)-1.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(
    string mainInstruction, string content, GenericDialogButtons buttons, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Apart from the null owner, the values passed match the owner overload of this group.
            return ShowMessageBox(-9, (short)-1, null, null,
                mainInstruction, content, buttons, GenericDialogIcons.None, null, footer,
                footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }
    }
}
