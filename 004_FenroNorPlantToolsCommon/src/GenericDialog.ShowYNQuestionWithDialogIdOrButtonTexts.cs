/*
 * Builds yes/no question dialogs through a long set of overloads, each filling in the arguments
 * its caller left out and handing on to a fuller overload until a twelve-argument ShowYNQuestion
 * call is reached. Overloads without a buttonTexts parameter supply the class field c_buttonTexts,
 * while those that take one pass the caller's value on unchanged, so it may still be null. Each
 * overload without a dialog ID ends in a call that passes -9 as the ID. The terminal calls shown
 * here pass -1 when no form width was given, put content ahead of mainInstruction, and fill the
 * remaining slots with null, SkipReminderFlag.None and false. Overloads returning a plain
 * DialogResult run a DoNotShowAgainFlagDialogResult variant with the verification flag off and
 * keep just its DlgResult.
 */
using System.Collections.Generic;
using System.Windows.Forms;


namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    ///     Hns GenericDialog ist dafür zuständig herstellerspezifische MessageBox Dialoge aufzurufen,
    ///     indem hier herstellerspezifische PopUps, mit Hilfe der
    ///     DevExpress Dialog Box Klasse, erzeugt
    ///     und aufgerufen werden.
    ///     Daneben werden beispielsweise auch DialogPopUps definiert, die keine Aktivitäten außerhalb
    ///     ihrer Abfrage haben und
    ///     lediglich "entweder - oder" Antworten ermöglichen.
    /// </summary>
    public partial class GenericDialog
    {
#region Methods

        /// <summary>
        /// Calls the twelve-argument overload directly, passing -1 as formWidth. The named argument
        /// formWidth: -1 is followed by positional arguments, which C# allows only while the named
        /// argument sits in its own parameter position, so reordering the arguments will stop this
        /// from compiling.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, IWin32Window? owner,
            string? mainInstruction, string? content, bool useVerificationFlag)
        {
            // The twelve-argument overload receives content in the fifth slot and mainInstruction
            // in the sixth, the reverse of this method's own order. Swapping them when copying
            // this call would swap the two texts in the dialog.
            return ShowYNQuestion(dialogID, formWidth: -1, owner, null, content, mainInstruction, null,
                GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None,
                false, c_buttonTexts);
        }

        /// <summary>
        /// This mirrors the overload above but passes the caller's width. formWidth is a short, so
        /// a constant such as 400 converts implicitly, but an int variable does not and needs a
        /// cast to select this overload.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, short formWidth,
            IWin32Window? owner, string? mainInstruction, string? content, bool useVerificationFlag)
        {
            return ShowYNQuestion(dialogID, formWidth, owner, null, content, mainInstruction, null,
                GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None,
                false, c_buttonTexts);
        }

        /// <summary>
        /// The cast fixes the type of the null as IWin32Window?, so only an overload with an owner
        /// in the second slot can bind to this call, not one expecting a string there.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, string? mainInstruction,
            string? content,
            bool useVerificationFlag)
        {
            return ShowYNQuestion(dialogID, (IWin32Window?)null, mainInstruction, content, useVerificationFlag,
                c_buttonTexts);
        }

        /// <summary>
        /// The null-forgiving operator on mainInstruction only silences the nullable warning. A
        /// null value is still passed on at run time.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, short formWidth,
            string? mainInstruction, string? content, bool useVerificationFlag)
        {
            return ShowYNQuestion(dialogID, formWidth, null, mainInstruction!, content, useVerificationFlag,
                c_buttonTexts);
        }

        /// <summary>
        /// content is non-nullable here, while mainInstruction goes on as null, leaving the dialog
        /// with body text and no heading.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, IWin32Window? owner,
            string content, bool useVerificationFlag)
        {
            return ShowYNQuestion(dialogID, owner, null, content, useVerificationFlag, c_buttonTexts);
        }

        /// <summary>
        /// This is the same as the overload above with a caller-supplied width inserted after the
        /// dialog ID.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, short formWidth,
            IWin32Window? owner,
            string content, bool useVerificationFlag)
        {
            return ShowYNQuestion(dialogID, formWidth, owner, null, content, useVerificationFlag,
                c_buttonTexts);
        }

        /// <summary>
        /// Both owner and mainInstruction go on as null, so just the dialog ID, the content and the
        /// flag come from the caller.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, string content,
            bool useVerificationFlag)
        {
            return ShowYNQuestion(dialogID, null, null, content, useVerificationFlag, c_buttonTexts);
        }

        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, short formWidth, string content,
            bool useVerificationFlag)
        {
            return ShowYNQuestion(dialogID, formWidth, null, null, content, useVerificationFlag,
                c_buttonTexts);
        }

        /// <summary>
        /// The verification flag is forced to false and only DlgResult is returned. Whatever else
        /// the DoNotShowAgainFlagDialogResult carries is dropped, so callers that need the
        /// do-not-show-again state must use a bool overload.
        /// </summary>
        public static DialogResult ShowYNQuestion(int dialogID, IWin32Window? owner, string? mainInstruction,
            string? content)
        {
            return ShowYNQuestion(dialogID, owner, mainInstruction, content, false, c_buttonTexts).DlgResult;
        }

        /// <summary>
        /// This is the width variant of the DialogResult form above. It forwards with false and
        /// unwraps DlgResult in the same way.
        /// </summary>
        public static DialogResult ShowYNQuestion(int dialogID, short formWidth, IWin32Window? owner,
            string? mainInstruction, string? content)
        {
            return ShowYNQuestion(dialogID, formWidth, owner, mainInstruction, content, false, c_buttonTexts)
                .DlgResult;
        }

        /// <summary>
        /// For example, ShowYNQuestion(7, "Title", "Body") binds here. It forwards 7, a null owner,
        /// "Title", "Body" and c_buttonTexts.
        /// </summary>
        public static DialogResult ShowYNQuestion(int dialogID, string? mainInstruction, string content)
        {
            return ShowYNQuestion(dialogID, null, mainInstruction, content, c_buttonTexts);
        }

        public static DialogResult ShowYNQuestion(int dialogID, short formWidth, string? mainInstruction,
            string? content)
        {
            return ShowYNQuestion(dialogID, formWidth, null, mainInstruction, content, c_buttonTexts);
        }

        /// <summary>
        /// A call such as ShowYNQuestion(7, form, "Body") binds here because of the owner type in
        /// the second slot. mainInstruction is then passed on as null.
        /// </summary>
        public static DialogResult ShowYNQuestion(int dialogID, IWin32Window? owner, string content)
        {
            return ShowYNQuestion(dialogID, owner, null, content, c_buttonTexts);
        }

        public static DialogResult ShowYNQuestion(int dialogID, short formWidth, IWin32Window? owner,
            string content)
        {
            return ShowYNQuestion(dialogID, formWidth, owner, null, content, c_buttonTexts);
        }

        /// <summary>
        /// ShowYNQuestion(7, "Body") binds here rather than to the string-first overload further
        /// down, because its first argument is an int.
        /// </summary>
        public static DialogResult ShowYNQuestion(int dialogID, string content)
        {
            return ShowYNQuestion(dialogID, null, null, content, c_buttonTexts);
        }

        /// <summary>
        /// ShowYNQuestion(7, 400, "Body") binds here because the constant 400 fits a short. It
        /// forwards with a null owner and a null mainInstruction.
        /// </summary>
        public static DialogResult ShowYNQuestion(int dialogID, short formWidth, string content)
        {
            return ShowYNQuestion(dialogID, formWidth, null, null, content, c_buttonTexts);
        }

        /// <summary>
        /// Without a dialog ID, -9 is passed in its place. buttonTexts defaults to null and is
        /// passed on unchanged, so what a null produces is decided by the receiving overload.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(IWin32Window? owner, string? mainInstruction,
            string? content,
            string? footer, GenericDialogIcons footerIcon, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            // The argument order matches the other terminal calls: the caller's mainInstruction
            // lands after content, and footer with footerIcon follow it.
            return ShowYNQuestion(-9, formWidth: -1, owner, null, content, mainInstruction, footer,
                footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false,
                buttonTexts);
        }

        /// <summary>
        /// This is the width counterpart of the overload above. It differs only in forwarding the
        /// caller's formWidth instead of -1.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(IWin32Window? owner, short formWidth,
            string? mainInstruction, string? content, string? footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(-9, formWidth, owner, null, content, mainInstruction, footer, footerIcon,
                useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts);
        }

        /// <summary>
        /// It forwards with a null owner to the owner-first overload above, keeping the caller's
        /// footer, icon, flag and buttonTexts.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(string? mainInstruction, string? content,
            string? footer,
            GenericDialogIcons footerIcon, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(null, mainInstruction, content, footer, footerIcon, useVerificationFlag,
                buttonTexts);
        }

        /// <summary>
        /// formWidth comes second here, after mainInstruction, so a call such as ("Title", 400,
        /// ...) is told apart from the owner-first width overloads by the type of its first
        /// argument.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(string? mainInstruction, short formWidth,
            string? content, string? footer, GenericDialogIcons footerIcon, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(null, formWidth, mainInstruction, content, footer, footerIcon,
                useVerificationFlag, buttonTexts);
        }

        /// <summary>
        /// A call that starts with an IWin32Window binds here and treats the next string as
        /// content. If it starts with a string, it binds to the earlier overload instead and takes
        /// that string as mainInstruction.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(IWin32Window? owner, string? content,
            string? footer,
            GenericDialogIcons footerIcon, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(owner, null, content, footer, footerIcon, useVerificationFlag, buttonTexts);
        }

        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(IWin32Window? owner, short formWidth,
            string? content, string? footer, GenericDialogIcons footerIcon, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(owner, formWidth, null, content, footer, footerIcon, useVerificationFlag,
                buttonTexts);
        }

        /// <summary>
        /// It passes null for both owner and mainInstruction to the owner-first overload, leaving
        /// content, footer and icon as the visible text.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(string? content, string? footer,
            GenericDialogIcons footerIcon, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(null, null, content, footer, footerIcon, useVerificationFlag, buttonTexts);
        }

        /// <summary>
        /// Here formWidth sits between content and footer. It forwards with a null owner and a null
        /// mainInstruction to the owner-first width overload.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(string? content, short formWidth,
            string? footer,
            GenericDialogIcons footerIcon, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(null, formWidth, null, content, footer, footerIcon, useVerificationFlag,
                buttonTexts);
        }

        /// <summary>
        /// footer is declared non-nullable in this DialogResult family, unlike the flag-taking
        /// overloads. The verification flag is forced to false before DlgResult is unwrapped.
        /// </summary>
        public static DialogResult
            ShowYNQuestion(IWin32Window? owner, string? mainInstruction, string? content, string footer,
                GenericDialogIcons footerIcon,
                Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(owner, mainInstruction, content, footer, footerIcon, false, buttonTexts)
                .DlgResult;
        }

        /// <summary>
        /// This is the width counterpart of the overload above. It forwards with false to the
        /// owner-first width overload and returns DlgResult.
        /// </summary>
        public static DialogResult ShowYNQuestion(IWin32Window? owner, short formWidth, string? mainInstruction,
            string? content, string footer, GenericDialogIcons footerIcon,
            Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(owner, formWidth, mainInstruction, content, footer, footerIcon, false,
                buttonTexts).DlgResult;
        }

        /// <summary>
        /// For example, ShowYNQuestion("T", "B", "F", icon) goes on to the owner-first DialogResult
        /// overload and from there to the twelve-argument call as (-9, -1, null, null, "B", "T",
        /// "F", icon, false, None, false, null).
        /// </summary>
        public static DialogResult
            ShowYNQuestion(string? mainInstruction, string? content, string footer, GenericDialogIcons footerIcon,
                Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(null, mainInstruction, content, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// It forwards with a null owner to the owner-first width overload that returns
        /// DialogResult.
        /// </summary>
        public static DialogResult ShowYNQuestion(string? mainInstruction, short formWidth, string? content,
            string footer,
            GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(null, formWidth, mainInstruction, content, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// mainInstruction is passed as null, so the dialog shows content and footer without a
        /// heading.
        /// </summary>
        public static DialogResult
            ShowYNQuestion(IWin32Window? owner, string? content, string footer, GenericDialogIcons footerIcon,
                Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(owner, null, content, footer, footerIcon, buttonTexts);
        }

        public static DialogResult ShowYNQuestion(IWin32Window? owner, short formWidth, string? content,
            string footer,
            GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(owner, formWidth, null, content, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// The two leading nulls bind to the owner and mainInstruction slots of the owner-first
        /// DialogResult overload, and this overload's nullable footer is passed into its
        /// non-nullable footer parameter.
        /// </summary>
        public static DialogResult
            ShowYNQuestion(string? content, string? footer, GenericDialogIcons footerIcon,
                Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(null, null, content, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// It forwards with a null owner and a null mainInstruction to the owner-first width
        /// overload.
        /// </summary>
        public static DialogResult ShowYNQuestion(string? content, short formWidth, string? footer,
            GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(null, formWidth, null, content, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// This terminal call has no footer: it passes null for the footer and
        /// GenericDialogIcons.None for its icon. The dialog ID is -9 and the width is -1.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(IWin32Window? owner, string? mainInstruction,
            string? content,
            bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(-9, formWidth: -1, owner, null, content, mainInstruction, null,
                GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None,
                false, buttonTexts);
        }

        /// <summary>
        /// This is the same as the overload above, except that the caller's formWidth replaces -1.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(IWin32Window? owner, short formWidth,
            string? mainInstruction, string? content, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(-9, formWidth, owner, null, content, mainInstruction, null,
                GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None,
                false, buttonTexts);
        }

        /// <summary>
        /// It forwards with a null owner to the footer-less terminal overload.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(string? mainInstruction, string? content,
            bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(null, mainInstruction, content, useVerificationFlag, buttonTexts);
        }

        /// <summary>
        /// Here formWidth follows mainInstruction. It forwards with a null owner to the footer-less
        /// width overload.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(string? mainInstruction, short formWidth,
            string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(null, formWidth, mainInstruction, content, useVerificationFlag, buttonTexts);
        }

        /// <summary>
        /// mainInstruction goes on as null, so only owner, content, flag and buttonTexts come from
        /// the caller.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(IWin32Window? owner, string content,
            bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(owner, null, content, useVerificationFlag, buttonTexts);
        }

        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(IWin32Window? owner, short formWidth,
            string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(owner, formWidth, null, content, useVerificationFlag, buttonTexts);
        }

        /// <summary>
        /// For example, ShowYNQuestion("Body", true) becomes the twelve-argument call (-9, -1,
        /// null, null, "Body", null, null, None, true, None, false, null).
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(string content, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(null, null, content, useVerificationFlag, buttonTexts);
        }

        /// <summary>
        /// The string first argument keeps this apart from the dialog-ID overloads, whose first
        /// parameter is an int.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(string content, short formWidth,
            bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(null, formWidth, null, content, useVerificationFlag, buttonTexts);
        }

        /// <summary>
        /// The verification flag is forced to false, and only DlgResult is returned from the
        /// footer-less terminal overload.
        /// </summary>
        public static DialogResult ShowYNQuestion(IWin32Window? owner, string? mainInstruction, string content,
            Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(owner, mainInstruction, content, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// This is the width counterpart of the overload above. It forwards with false and unwraps
        /// DlgResult.
        /// </summary>
        public static DialogResult ShowYNQuestion(IWin32Window? owner, short formWidth, string? mainInstruction,
            string content, Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(owner, formWidth, mainInstruction, content, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// It forwards with a null owner. The trailing buttonTexts keeps its null default unless
        /// the caller supplies it.
        /// </summary>
        public static DialogResult ShowYNQuestion(string? mainInstruction, string content,
            Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(null, mainInstruction, content, buttonTexts);
        }

        public static DialogResult ShowYNQuestion(string? mainInstruction, short formWidth, string content,
            Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(null, formWidth, mainInstruction, content, buttonTexts);
        }

        /// <summary>
        /// mainInstruction goes on as null to the owner-first DialogResult overload.
        /// </summary>
        public static DialogResult ShowYNQuestion(IWin32Window? owner, string content,
            Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(owner, null, content, buttonTexts);
        }

        public static DialogResult ShowYNQuestion(IWin32Window? owner, short formWidth, string content,
            Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(owner, formWidth, null, content, buttonTexts);
        }

        /// <summary>
        /// ShowYNQuestion("Body") ends up as a footer-less terminal call with -9, -1, every text
        /// but content null, and the verification flag false.
        /// </summary>
        public static DialogResult ShowYNQuestion(string content,
            Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(null, null, content, buttonTexts);
        }

        /// <summary>
        /// It forwards with a null owner and a null mainInstruction to the owner-first width
        /// overload.
        /// </summary>
        public static DialogResult ShowYNQuestion(string content, short formWidth,
            Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(null, formWidth, null, content, buttonTexts);
        }

        /// <summary>
        /// The cast types the null as an owner, so the call binds to the dialog-ID overload that
        /// takes owner and buttonTexts. The caller's dialogID is kept.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, string? mainInstruction,
            string? content,
            string? footer, GenericDialogIcons footerIcon, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(dialogID, (IWin32Window?)null, mainInstruction, content, footer, footerIcon,
                useVerificationFlag, buttonTexts);
        }

        /// <summary>
        /// The cast on the null owner selects the width variant that takes owner, footer and
        /// buttonTexts.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, short formWidth,
            string? mainInstruction, string? content, string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(dialogID, formWidth, (IWin32Window?)null, mainInstruction, content, footer,
                footerIcon, useVerificationFlag, buttonTexts);
        }

        /// <summary>
        /// Unlike the ID-less overloads, this passes the caller's dialogID through to the
        /// twelve-argument call. The width is -1, and buttonTexts is passed on as given.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, IWin32Window? owner,
            string? mainInstruction, string? content,
            string? footer, GenericDialogIcons footerIcon, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(dialogID, formWidth: -1, owner, null, content, mainInstruction, footer,
                footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false,
                buttonTexts);
        }

        /// <summary>
        /// This is the same as the overload above with the caller's formWidth in place of -1.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, short formWidth,
            IWin32Window? owner, string? mainInstruction, string? content,
            string? footer, GenericDialogIcons footerIcon, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(dialogID, formWidth, owner, null, content, mainInstruction, footer,
                footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false,
                buttonTexts);
        }

        /// <summary>
        /// mainInstruction goes on as null, so a call that passes owner, content and footer here
        /// shows no heading.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, IWin32Window? owner,
            string? content, string? footer, GenericDialogIcons footerIcon, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
        {
            return ShowYNQuestion(dialogID, owner, null, content, footer, footerIcon, useVerificationFlag,
                buttonTexts);
        }

#region YES/NO

        /// <summary>
        /// The overloads in this region have no buttonTexts parameter. They supply c_buttonTexts
        /// and otherwise forward to the dialog-ID overloads above, with a null owner where none was
        /// given.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, string? mainInstruction,
            string? content, string? footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            return ShowYNQuestion(dialogID, null, mainInstruction, content, footer, footerIcon,
                useVerificationFlag, c_buttonTexts);
        }

        /// <summary>
        /// It forwards with a null owner to the dialog-ID width overload, adding c_buttonTexts.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, short formWidth,
            string? mainInstruction, string? content, string? footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag)
        {
            return ShowYNQuestion(dialogID, formWidth, null, mainInstruction, content, footer, footerIcon,
                useVerificationFlag, c_buttonTexts);
        }

        /// <summary>
        /// As with mainInstruction earlier, the null-forgiving operator on content does not stop a
        /// null from being passed.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, string? content, string? footer,
            GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            return ShowYNQuestion(dialogID, null, null, content!, footer, footerIcon, useVerificationFlag,
                c_buttonTexts);
        }

        /// <summary>
        /// It forwards with a null owner and a null mainInstruction to the dialog-ID width
        /// overload, with c_buttonTexts.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, short formWidth, string? content,
            string? footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            return ShowYNQuestion(dialogID, formWidth, null, null, content, footer, footerIcon,
                useVerificationFlag, c_buttonTexts);
        }

        /// <summary>
        /// It forwards with a null mainInstruction and c_buttonTexts to the dialog-ID overload that
        /// takes an owner.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, IWin32Window? owner,
            string? content, string? footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            return ShowYNQuestion(dialogID, owner, null, content, footer, footerIcon, useVerificationFlag,
                c_buttonTexts);
        }

        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID, short formWidth,
            IWin32Window? owner,
            string? content, string? footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            return ShowYNQuestion(dialogID, formWidth, owner, null, content, footer, footerIcon,
                useVerificationFlag, c_buttonTexts);
        }

        /// <summary>
        /// The verification flag is forced to false, and DlgResult is returned, discarding the rest
        /// of the result.
        /// </summary>
        public static DialogResult ShowYNQuestion(int dialogID, IWin32Window? owner, string? mainInstruction,
            string? content, string? footer, GenericDialogIcons footerIcon)
        {
            return ShowYNQuestion(dialogID, owner, mainInstruction, content, footer, footerIcon, false,
                c_buttonTexts).DlgResult;
        }

        /// <summary>
        /// This is the width counterpart of the overload above. It forwards with false and
        /// c_buttonTexts and unwraps DlgResult.
        /// </summary>
        public static DialogResult ShowYNQuestion(int dialogID, short formWidth, IWin32Window? owner,
            string? mainInstruction, string? content, string? footer, GenericDialogIcons footerIcon)
        {
            return ShowYNQuestion(dialogID, formWidth, owner, mainInstruction, content, footer, footerIcon,
                false, c_buttonTexts).DlgResult;
        }

        /// <summary>
        /// It forwards with a null owner, passing c_buttonTexts positionally after footerIcon
        /// without a flag argument.
        /// </summary>
        public static DialogResult ShowYNQuestion(int dialogID, string? mainInstruction, string? content,
            string? footer,
            GenericDialogIcons footerIcon)
        {
            return ShowYNQuestion(dialogID, null, mainInstruction, content, footer, footerIcon, c_buttonTexts);
        }

        public static DialogResult ShowYNQuestion(int dialogID, short formWidth, string? mainInstruction,
            string? content,
            string? footer, GenericDialogIcons footerIcon)
        {
            return ShowYNQuestion(dialogID, formWidth, null, mainInstruction, content, footer, footerIcon,
                c_buttonTexts);
        }

        /// <summary>
        /// mainInstruction goes on as null together with c_buttonTexts.
        /// </summary>
        public static DialogResult ShowYNQuestion(int dialogID, IWin32Window? owner, string? content,
            string? footer,
            GenericDialogIcons footerIcon)
        {
            return ShowYNQuestion(dialogID, owner, null, content, footer, footerIcon, c_buttonTexts);
        }

        /// <summary>
        /// It forwards the caller's owner and width with a null mainInstruction and c_buttonTexts.
        /// </summary>
        public static DialogResult ShowYNQuestion(int dialogID, short formWidth, IWin32Window? owner,
            string? content,
            string? footer, GenericDialogIcons footerIcon)
        {
            return ShowYNQuestion(dialogID, formWidth, owner, null, content, footer, footerIcon, c_buttonTexts);
        }

        /// <summary>
        /// For example, ShowYNQuestion(7, "Body", "Foot", icon) forwards 7, a null owner, a null
        /// mainInstruction, "Body", "Foot", icon and c_buttonTexts.
        /// </summary>
        public static DialogResult ShowYNQuestion(int dialogID, string? content, string? footer,
            GenericDialogIcons footerIcon)
        {
            return ShowYNQuestion(dialogID, null, null, content, footer, footerIcon, c_buttonTexts);
        }

        /// <summary>
        /// This is the width counterpart of the overload above. It passes nulls for owner and
        /// mainInstruction.
        /// </summary>
        public static DialogResult ShowYNQuestion(int dialogID, short formWidth, string? content, string? footer,
            GenericDialogIcons footerIcon)
        {
            return ShowYNQuestion(dialogID, formWidth, null, null, content, footer, footerIcon, c_buttonTexts);
        }
#endregion
#endregion
    }
}
