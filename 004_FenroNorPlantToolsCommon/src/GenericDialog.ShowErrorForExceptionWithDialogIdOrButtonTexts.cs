/*
 * Shows an error dialog for an exception through a large family of ShowError overloads. Each
 * overload forwards straight to ShowExceptionMessageError and returns only the DlgResult of the
 * object it gets back. The overloads differ in which of these the caller supplies: owner window,
 * form width, main instruction, content text, and footer with its icon. Anything left out goes in
 * as null, as GenericDialogIcons.None for the footer icon, or as -1 for the width. The first group
 * takes a caller-chosen dialog ID and always uses the class's c_buttonTexts; the second passes the
 * fixed ID -9 and forwards the caller's own button texts. Apart from reading c_buttonTexts, the
 * overloads hold no state, so calls can come in any order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using FenroNor.PlantToolResources;

namespace FenroNor.PlantToolsCommon
{
    public partial class GenericDialog
    {
        //-------------------------------------------------------------------------------------------------
        // 1
        //-------------------------------------------------------------------------------------------------
        public static DialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content,
            string footer, GenericDialogIcons footerIcon, Exception exception)
            {
            // This is the fullest dialog-ID form, where every text, the footer icon, the width and
            // the owner come from the caller. Arguments reach ShowExceptionMessageError in a fixed
            // order: exception, dialog ID, width, owner, a null fifth argument, main instruction,
            // content, footer, icon, then false, SkipReminderFlag.None and false, and last the
            // button texts. Every overload in this file keeps that order and those three fixed
            // values.
            return ShowExceptionMessageError(exception, dialogID, formWidth, owner, null, mainInstruction, content, footer, footerIcon,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 2
        public static DialogResult ShowError(int dialogID, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Exception exception)
            {
            // This is overload 1 without owner and width. The owner goes in as null and the width
            // as -1, which is the value every overload here passes when the caller gives no width.
            return ShowExceptionMessageError(exception, dialogID, -1, null, null, mainInstruction, content, footer, footerIcon,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 3
        public static DialogResult ShowError(int dialogID, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Exception exception)
            {
            // This adds a width to overload 2. A literal int such as 400 binds to the short
            // parameter because a constant in short range converts implicitly, so ShowError(7,
            // 400, "a", "b", "c", icon, ex) lands here.
            return ShowExceptionMessageError(exception, dialogID, formWidth, null, null, mainInstruction, content, footer, footerIcon,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 4
        public static DialogResult ShowError(int dialogID, IWin32Window owner, string mainInstruction, string footer, GenericDialogIcons footerIcon, Exception exception)
            {
            // This takes a main instruction without content, so content is passed as null. A
            // six-argument call with a string third binds here rather than to overload 8, because
            // overload 8 would need its optional bool filled in and C# prefers the candidate that
            // needs no default.
            return ShowExceptionMessageError(exception, dialogID, -1, owner, null, mainInstruction, null, footer, footerIcon,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 5
        public static DialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string footer, GenericDialogIcons footerIcon, Exception exception)
            {
            // This is the width form of overload 4. The same tie-break against overload 9 sends a
            // seven-argument call here, so the first string is read as the main instruction and
            // the second as the footer.
            return ShowExceptionMessageError(exception, dialogID, formWidth, owner, null, mainInstruction, null, footer, footerIcon,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 6
        public static DialogResult ShowError(int dialogID, Exception exception, string mainInstruction, string footer, GenericDialogIcons footerIcon)
            {
            // The exception comes second in this parameter list, ahead of the texts, yet it is
            // still passed first to the callee. Owner is null and width is -1.
            return ShowExceptionMessageError(exception, dialogID, -1, null, null, mainInstruction, null, footer, footerIcon,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 7
        public static DialogResult ShowError(int dialogID, short formWidth, Exception exception, string mainInstruction, string footer, GenericDialogIcons footerIcon)
            {
            // This matches overload 6 plus a width; the short sits right after the dialog ID and
            // before the exception.
            return ShowExceptionMessageError(exception, dialogID, formWidth, null, null, mainInstruction, null, footer, footerIcon,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 8
        public static DialogResult ShowError(int dialogID, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, Exception exception, bool noMainInstraction = true)
            {
            // The main instruction goes in as null and the first string is sent as content. The
            // bool parameter is what sets this signature apart from overload 4, so a call must
            // pass it as the seventh argument to reach here. Without it, overload 4 wins and the
            // same string becomes the main instruction.
            return ShowExceptionMessageError(exception, dialogID, -1, owner, null, null, content, footer, footerIcon,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 9
        public static DialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, Exception exception, bool noMainInstraction = true)
            {
            // This is the width form of overload 8. As there, the trailing bool must be passed, or
            // overload 5 takes the call and treats the first string as the main instruction.
            return ShowExceptionMessageError(exception, dialogID, formWidth, owner, null, null, content, footer, footerIcon,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 10
        public static DialogResult ShowError(int dialogID, string content, string footer, GenericDialogIcons footerIcon, Exception exception)
            {
            // This passes content and footer only, with main instruction and owner null and width
            // -1. The exception comes last here, unlike overload 6, and that order is what
            // separates the two.
            return ShowExceptionMessageError(exception, dialogID, -1, null, null, null, content, footer, footerIcon,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 11
        public static DialogResult ShowError(int dialogID, short formWidth, string content, string footer, GenericDialogIcons footerIcon, Exception exception)
            {
            // This is overload 10 with a width in second position.
            return ShowExceptionMessageError(exception, dialogID, formWidth, null, null, null, content, footer, footerIcon,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 12
        public static DialogResult ShowError(int dialogID, IWin32Window owner, string footer, GenericDialogIcons footerIcon, Exception exception)
            {
            // This takes a footer and icon with an owner; both main instruction and content go in
            // as null.
            return ShowExceptionMessageError(exception, dialogID, -1, owner, null, null, null, footer, footerIcon,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 13
        public static DialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string footer, GenericDialogIcons footerIcon, Exception exception)
            {
            // This is overload 12 plus the width, with the short placed before the owner.
            return ShowExceptionMessageError(exception, dialogID, formWidth, owner, null, null, null, footer, footerIcon,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 14
        public static DialogResult ShowError(int dialogID, string footer, GenericDialogIcons footerIcon, Exception exception)
            {
            // This is the smallest footer form: just the footer text, its icon and the exception.
            // Owner, main instruction and content are null, and width is -1.
            return ShowExceptionMessageError(exception, dialogID, -1, null, null, null, null, footer, footerIcon,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 15
        public static DialogResult ShowError(int dialogID, short formWidth, string footer, GenericDialogIcons footerIcon, Exception exception)
            {
            // This is overload 14 with a width.
            return ShowExceptionMessageError(exception, dialogID, formWidth, null, null, null, null, footer, footerIcon,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 16
        public static DialogResult ShowError(int dialogID, IWin32Window owner, string mainInstruction, string content, Exception exception)
            {
            // From here through overload 31, no footer is taken: the footer goes in as null and
            // its icon as GenericDialogIcons.None. So these signatures cannot set a footer icon.
            return ShowExceptionMessageError(exception, dialogID, -1, owner, null, mainInstruction, content, null, GenericDialogIcons.None,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 17
        public static DialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, Exception exception)
            {
            // This is overload 16 with a width placed before the owner.
            return ShowExceptionMessageError(exception, dialogID, formWidth, owner, null, mainInstruction, content, null, GenericDialogIcons.None,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 18
        public static DialogResult ShowError(int dialogID, string mainInstruction, string content, Exception exception)
            {
            // This passes main instruction and content with no owner, a null footer and a -1
            // width.
            return ShowExceptionMessageError(exception, dialogID, -1, null, null, mainInstruction, content, null, GenericDialogIcons.None,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 19
        public static DialogResult ShowError(int dialogID, short formWidth, string mainInstruction, string content, Exception exception)
            {
            // This is overload 18 with a width.
            return ShowExceptionMessageError(exception, dialogID, formWidth, null, null, mainInstruction, content, null, GenericDialogIcons.None,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 20
        public static DialogResult ShowError(int dialogID, IWin32Window owner, string mainInstruction, Exception exception)
            {
            // ShowError(id, owner, "text", ex) binds here, with the text as main instruction.
            // Overload 24 has the same leading types and is reached only by also passing its bool,
            // since the candidate needing no default is preferred.
            return ShowExceptionMessageError(exception, dialogID, -1, owner, null, mainInstruction, null, null, GenericDialogIcons.None,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 21
        public static DialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, Exception exception)
            {
            // This is the width form of overload 20; overload 25 needs its bool passed to take the
            // call instead.
            return ShowExceptionMessageError(exception, dialogID, formWidth, owner, null, mainInstruction, null, null, GenericDialogIcons.None,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 22
        public static DialogResult ShowError(int dialogID, Exception exception, string mainInstruction)
            {
            // ShowError(id, ex, "text") binds here and sends the text as main instruction. The
            // same call with the text before the exception goes to overload 26 as content instead,
            // so parameter order alone picks the slot.
            return ShowExceptionMessageError(exception, dialogID, -1, null, null, mainInstruction, null, null, GenericDialogIcons.None,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 23
        public static DialogResult ShowError(int dialogID, short formWidth, Exception exception, string mainInstruction)
            {
            // This is overload 22 with a width between dialog ID and exception.
            return ShowExceptionMessageError(exception, dialogID, formWidth, null, null, mainInstruction, null, null, GenericDialogIcons.None,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 24
        public static DialogResult ShowError(int dialogID, IWin32Window owner, string content, Exception exception, bool noMainInstraction = true)
            {
            // This sends the string as content with main instruction null. Pass the bool to reach
            // this overload; otherwise overload 20 takes the call.
            return ShowExceptionMessageError(exception, dialogID, -1, owner, null, null, content, null, GenericDialogIcons.None,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 25
        public static DialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string content, Exception exception, bool noMainInstraction = true)
            {
            // This is the width form of overload 24, and it likewise needs the bool to be chosen
            // over overload 21.
            return ShowExceptionMessageError(exception, dialogID, formWidth, owner, null, null, content, null, GenericDialogIcons.None,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 26
        public static DialogResult ShowError(int dialogID, string content, Exception exception)
            {
            // This passes content only. The text comes before the exception, which is what
            // separates it from overload 22.
            return ShowExceptionMessageError(exception, dialogID, -1, null, null, null, content, null, GenericDialogIcons.None,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 27
        public static DialogResult ShowError(int dialogID, short formWidth, string content, Exception exception)
            {
            // This is overload 26 with a width; overload 23 takes the exception before the text
            // and sends that text as main instruction.
            return ShowExceptionMessageError(exception, dialogID, formWidth, null, null, null, content, null, GenericDialogIcons.None,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 28
        public static DialogResult ShowError(int dialogID, IWin32Window owner, Exception exception)
            {
            // This is an owner-only call, so all four text slots are null and the icon is None.
            return ShowExceptionMessageError(exception, dialogID, -1, owner, null, null, null, null, GenericDialogIcons.None,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 29
        public static DialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, Exception exception)
            {
            // This is overload 28 plus a width.
            return ShowExceptionMessageError(exception, dialogID, formWidth, owner, null, null, null, null, GenericDialogIcons.None,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 30
        public static DialogResult ShowError(int dialogID, Exception exception)
            {
            // This is the minimal dialog-ID call: every text and the owner are null, width is -1,
            // and button texts still come from c_buttonTexts.
            return ShowExceptionMessageError(exception, dialogID, -1, null, null, null, null, null, GenericDialogIcons.None,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }
        // 31
        public static DialogResult ShowError(int dialogID, short formWidth, Exception exception)
            {
            // This is overload 30 with a width; the short must come before the exception.
            return ShowExceptionMessageError(exception, dialogID, formWidth, null, null, null, null, null, GenericDialogIcons.None,
                    false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts).DlgResult;
            }

        //-------------------------------------------------------------------------------------------------
        // 32
        public static DialogResult ShowError(IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon,
            Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            {
            // This starts the second group. Here the dialog ID is the fixed value -9 rather than a
            // caller value, and the caller's buttonTexts is passed as given, null included,
            // instead of c_buttonTexts. These overloads begin with a window, a string or an
            // exception, never an int, so they do not compete with the first group.
            DialogResult dlgResult = ShowExceptionMessageError(exception, -9, -1, owner, null, mainInstruction,
                    content, footer, footerIcon, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts).DlgResult;
            // Only DlgResult is taken from the result object; everything else it carries is
            // dropped here, as in every overload.
            return dlgResult;
            }
        // 33
        public static DialogResult ShowError(IWin32Window owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon,
            Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            {
            // This is overload 32 with a width; the short comes right after the owner, not first.
            DialogResult dlgResult = ShowExceptionMessageError(exception, -9, formWidth, owner, null, mainInstruction,
                    content, footer, footerIcon, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts).DlgResult;
            return dlgResult;
            }
        // 34
        public static DialogResult ShowError(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon,
            Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            {
            // This has no owner, so null goes in that slot. A call like ShowError("a", "b", "c",
            // icon, ex) binds here, mapping the strings to main instruction, content and footer in
            // turn.
            DialogResult dlgResult = ShowExceptionMessageError(exception, -9, -1, null, null, mainInstruction,
                    content, footer, footerIcon, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts).DlgResult;
            return dlgResult;
            }
        // 35
        public static DialogResult ShowError(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon,
            Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            {
            // The width sits after the main instruction in this signature, yet it still lands in
            // the callee's third slot with the ID still -9.
            DialogResult dlgResult = ShowExceptionMessageError(exception, -9, formWidth, null, null, mainInstruction,
                    content, footer, footerIcon, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts).DlgResult;
            return dlgResult;
            }
        // 36
        public static DialogResult ShowError(IWin32Window owner, string mainInstruction, string footer, GenericDialogIcons footerIcon,
            Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            {
            // This passes a main instruction and footer with null content. A five-argument call
            // with no trailing bool can reach here. Overload 40's extra bool is what sends the
            // first string to content instead.
            DialogResult dlgResult = ShowExceptionMessageError(exception, -9, -1, owner, null, mainInstruction,
                    null, footer, footerIcon, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts).DlgResult;
            return dlgResult;
            }
        // 37
        public static DialogResult ShowError(IWin32Window owner, short formWidth, string mainInstruction, string footer, GenericDialogIcons footerIcon,
            Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            {
            // This is overload 36 with a width after the owner.
            DialogResult dlgResult = ShowExceptionMessageError(exception, -9, formWidth, owner, null, mainInstruction,
                    null, footer, footerIcon, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts).DlgResult;
            return dlgResult;
            }
        // 38
        public static DialogResult ShowError(Exception exception, string mainInstruction, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            {
            // This returns the callee's DlgResult directly; the outcome is the same as the
            // local-variable form used by its neighbours.
            return ShowExceptionMessageError(exception, -9, -1, null, null, mainInstruction,
                    null, footer, footerIcon, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts).DlgResult;
            }
        // 39
        public static DialogResult ShowError(Exception exception, short formWidth, string mainInstruction, string footer, GenericDialogIcons footerIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            {
            // This is overload 38 with the width second, between the exception and the main
            // instruction.
            return ShowExceptionMessageError(exception, -9, formWidth, null, null, mainInstruction,
                    null, footer, footerIcon, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts).DlgResult;
            }
        // 40
        public static DialogResult ShowError(IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, Exception exception,
            bool noMainInstraction = true, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            {
            // Passing a bool after the exception selects this overload, because overload 36 has
            // the dictionary in that slot and a bool does not convert to it. The first string then
            // goes in as content, with main instruction null.
            DialogResult dlgResult = ShowExceptionMessageError(exception, -9, -1, owner, null, null,
                    content, footer, footerIcon, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts).DlgResult;
            return dlgResult;
            }
        // 41
        public static DialogResult ShowError(IWin32Window owner, short formWidth, string content, string footer, GenericDialogIcons footerIcon,
            Exception exception, bool noMainInstraction = true, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            {
            // This is the width form of overload 40. The bool after the exception again steers the
            // call away from overload 37, which has the dictionary in that position.
            DialogResult dlgResult = ShowExceptionMessageError(exception, -9, formWidth, owner, null, null,
                    content, footer, footerIcon, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts).DlgResult;
            return dlgResult;
            }
        // 42
        public static DialogResult ShowError(string content, string footer, GenericDialogIcons footerIcon, Exception exception,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            {
            // This passes content and footer with owner and main instruction null. The exception
            // comes fourth, after the icon.
            DialogResult dlgResult = ShowExceptionMessageError(exception, -9, -1, null, null, null,
                    content, footer, footerIcon, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts).DlgResult;
            return dlgResult;
            }
        // 43
        public static DialogResult ShowError(string content, short formWidth, string footer, GenericDialogIcons footerIcon, Exception exception,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            {
            // The width follows the content here, unlike the dialog-ID group, where it follows the
            // ID.
            DialogResult dlgResult = ShowExceptionMessageError(exception, -9, formWidth, null, null, null,
                    content, footer, footerIcon, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts).DlgResult;
            return dlgResult;
            }
        // 44
        public static DialogResult ShowError(IWin32Window owner, string footer, GenericDialogIcons footerIcon, Exception exception,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            {
            // This passes an owner with a footer only; main instruction and content are both null.
            DialogResult dlgResult = ShowExceptionMessageError(exception, -9, -1, owner, null, null,
                    null, footer, footerIcon, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts).DlgResult;
            return dlgResult;
            }
        // 45
        public static DialogResult ShowError(IWin32Window owner, short formWidth, string footer, GenericDialogIcons footerIcon, Exception exception,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            {
            // This is overload 44 plus the width after the owner.
            DialogResult dlgResult = ShowExceptionMessageError(exception, -9, formWidth, owner, null, null,
                    null, footer, footerIcon, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts).DlgResult;
            return dlgResult;
            }
        // 46
        public static DialogResult ShowError(string footer, GenericDialogIcons footerIcon, Exception exception,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            {
            // This takes footer, icon and exception only. Every other text slot is null and width
            // is -1.
            DialogResult dlgResult = ShowExceptionMessageError(exception, -9, -1, null, null, null,
                    null, footer, footerIcon, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts).DlgResult;
            return dlgResult;
            }
        // 47
        public static DialogResult ShowError(string footer, short formWidth, GenericDialogIcons footerIcon, Exception exception,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            {
            // The width sits between the footer and its icon in this signature, but it is still
            // forwarded to the width slot.
            DialogResult dlgResult = ShowExceptionMessageError(exception, -9, formWidth, null, null, null,
                    null, footer, footerIcon, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts).DlgResult;
            return dlgResult;
            }
        // 48
        public static DialogResult ShowError(IWin32Window owner, string mainInstruction, string content, Exception exception,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            {
            // This takes no footer, so null and GenericDialogIcons.None are passed for footer and
            // icon, as in overloads 48 to 56.
            DialogResult dlgResult = ShowExceptionMessageError(exception, -9, -1, owner, null, mainInstruction,
                    content, null, GenericDialogIcons.None, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts).DlgResult;
            return dlgResult;
            }
        // 49
        public static DialogResult ShowError(IWin32Window owner, short formWidth, string mainInstruction, string content, Exception exception,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            {
            // This is overload 48 with a width after the owner.
            DialogResult dlgResult = ShowExceptionMessageError(exception, -9, formWidth, owner, null, mainInstruction,
                    content, null, GenericDialogIcons.None, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts).DlgResult;
            return dlgResult;
            }
        // 50
        public static DialogResult ShowError(string mainInstruction, string content, Exception exception,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            {
            // This passes main instruction and content without an owner, using ID -9 and the
            // caller's button texts.
            DialogResult dlgResult = ShowExceptionMessageError(exception, -9, -1, null, null, mainInstruction,
                    content, null, GenericDialogIcons.None, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts).DlgResult;
            return dlgResult;
            }
        // 51
        public static DialogResult ShowError(string mainInstruction, short formWidth, string content, Exception exception,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            {
            // The width comes after the main instruction here, mirroring overload 35.
            DialogResult dlgResult = ShowExceptionMessageError(exception, -9, formWidth, null, null, mainInstruction,
                    content, null, GenericDialogIcons.None, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts).DlgResult;
            return dlgResult;
            }
        // 52
        public static DialogResult ShowError(IWin32Window owner, string mainInstruction, Exception exception,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            {
            // A call like ShowError(owner, "text", ex) lands here with the text as main
            // instruction, unless a bool is added, which selects overload 56.
            DialogResult dlgResult = ShowExceptionMessageError(exception, -9, -1, owner, null, mainInstruction,
                    null, null, GenericDialogIcons.None, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts).DlgResult;
            return dlgResult;
            }
        // 53
        public static DialogResult ShowError(IWin32Window owner, short formWidth, string mainInstruction, Exception exception,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            {
            // This is overload 52 with a width after the owner.
            DialogResult dlgResult = ShowExceptionMessageError(exception, -9, formWidth, owner, null, mainInstruction,
                    null, null, GenericDialogIcons.None, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts).DlgResult;
            return dlgResult;
            }
        // 54
        public static DialogResult ShowError(Exception exception, string mainInstruction,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            {
            // The exception comes first in this signature. The text goes in as main instruction,
            // and the result is returned directly.
            return ShowExceptionMessageError(exception, -9, -1, null, null, mainInstruction,
                    null, null, GenericDialogIcons.None, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts).DlgResult;
            }
        // 55
        public static DialogResult ShowError(Exception exception, short formWidth, string mainInstruction,
                    Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            {
            // This is overload 54 with the width between the exception and the text.
            return ShowExceptionMessageError(exception, -9, formWidth, null, null, mainInstruction,
                    null, null, GenericDialogIcons.None, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts).DlgResult;
            }
        // 56
        public static DialogResult ShowError(IWin32Window owner, string content, Exception exception, bool noMainInstraction = true,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            {
            // A bool in the fourth position picks this over overload 52, whose fourth parameter is
            // the dictionary. The string is then sent as content, with main instruction null.
            DialogResult dlgResult = ShowExceptionMessageError(exception, -9, -1, owner, null, null,
                    content, null, GenericDialogIcons.None, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts).DlgResult;
            // As in every overload, the caller gets only the DlgResult.
            return dlgResult;
            }
        }
    }
