using System.Collections.Generic;
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// This class provides static methods designed to simplify the use of the GenericDialog dialogs.
    /// On each call a separated instance of GenericDialogForm will be created.
    /// The parameters are set to reproduce "standard" behavior of dialogs.
    /// The general intention of this class is:
    /// - provide possibility of specify current controls and buttons without/with translations;
    /// - provide variants of ShowError method and use overloaded methods for defining the text of dialog instead of switch/if-else;
    /// - return DialogResult as result of the method ShowError,
    ///   but where necessary, the values of special flags are returned as well:
    ///   - value of DoNotShowAgainFlag must be taken into account by the PlantTools program
    ///     in the same way as it is done for the "generic error messages":
    ///     when repeating a certain operation, its value determined in ShowError should be used instead of showing again the dialog,
    ///     and display the dialog only if this flag is false;
    ///   - value of the CurrentSkipReminderFlagDefinition will be defined also;
    /// </summary>    
    public partial class GenericDialog
    {
        #region Error Dialogs

        /* Without any parameters, id = -9. */

        /// <summary>
        /// Shows a generic error dialog with the specified content, footer, and footer icon.
        /// </summary>
        /// <param name="content">Content, also known as the instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="footer">The text displayed in the footer (also known as the expansion) area of the dialog.</param>
        /// <param name="footerIcon">The icon to display in the footer. We don't specify footerIcon at the dialogID = -9, because None is required.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>DialogResult of the shown dialog.</returns>
        public static DialogResult ShowError(string content, string footer, GenericDialogIcons footerIcon, 
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The cast gives the leading null a type, so the call binds to an overload whose first
            // parameter is IWin32Window. A bare null could match several reference-typed first
            // parameters and make the call ambiguous.
            return ShowError((IWin32Window)null, null, content, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content, footer, and footer icon, and specified width of form.
        /// </summary>
        /// <param name="content">Content, also known as the instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.GenericDialog.DEF_FORM_WIDTH is used.</param>
        /// <param name="footer">The text displayed in the footer (also known as the expansion) area of the dialog.</param>
        /// <param name="footerIcon">The icon to display in the footer. We don't specify footerIcon at the dialogID = -9, because None is required.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>DialogResult of the shown dialog.</returns>
        public static DialogResult ShowError(string content, short formWidth, string footer, GenericDialogIcons footerIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Same cast as above. formWidth is short, so a caller holding an int variable has to
            // cast it, while a constant in range such as 480 converts by itself.
            return ShowError((IWin32Window)null, formWidth, null, content, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified instruction, content, and checkbox flag.
        /// </summary>
        /// <param name="owner">Owner window of the dialog.</param>
        /// <param name="mainInstruction">Main instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="useVerificationFlag">If true, checkbox will be shown. Checkbox is checked if the user refuses to show error dialog again.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result - logical Or combination of DialogResult of the shown dialog and bool CheckBoxChecked.</returns>
        public static DoNotShowAgainFlagDialogResult ShowError(IWin32Window owner, string mainInstruction, string content, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Named arguments bind to the full overload taking dialogID and formWidth. -9 is the
            // ID shared by all dialogs without their own, and -1 means no width was given; the int
            // constant -1 converts to the short parameter because it is in range. footer null with
            // icon None leaves the footer area empty.
            return ShowError(
                dialogID: -9,
                formWidth: -1,
                owner: owner,
                footer: null,
                content: content,
                mainInstruction: mainInstruction,
                footerIcon: GenericDialogIcons.None,
                useVerificationFlag: useVerificationFlag,
                buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified instruction, content, checkbox flag, and specified width of form.
        /// </summary>
        /// <param name="owner">Owner window of the dialog.</param>
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.GenericDialog.DEF_FORM_WIDTH is used.</param>
        /// <param name="mainInstruction">Main instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="useVerificationFlag">If true, checkbox will be shown. Checkbox is checked if the user refuses to show error dialog again.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result - logical Or combination of DialogResult of the shown dialog and bool CheckBoxChecked.</returns>
        public static DoNotShowAgainFlagDialogResult ShowError(IWin32Window owner, short formWidth, string mainInstruction, string content, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Same routing with the caller's width. Passing -1 as formWidth gives the same call as
            // the overload without a width.
            return ShowError(
                dialogID: -9,
                formWidth: formWidth,
                owner: owner,
                footer: null,
                content: content,
                mainInstruction: mainInstruction,
                footerIcon: GenericDialogIcons.None,
                useVerificationFlag: useVerificationFlag,
                buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified instruction, content, and checkbox flag.
        /// </summary>
        /// <param name="mainInstruction">Main instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="useVerificationFlag">If true, checkbox will be shown. Checkbox is checked if the user refuses to show error dialog again.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result - logical Or combination of DialogResult of the shown dialog and bool CheckBoxChecked.</returns>
        public static DoNotShowAgainFlagDialogResult ShowError(string mainInstruction, string content, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Same as the owner overload with owner null, so no owner reaches the dialog from
            // here.
            return ShowError(
                dialogID: -9,
                formWidth: -1,
                owner: null,
                footer: null,
                content: content,
                mainInstruction: mainInstruction,
                footerIcon: GenericDialogIcons.None,
                useVerificationFlag: useVerificationFlag,
                buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified instruction, content, checkbox flag, and specified width of form.
        /// </summary>
        /// <param name="mainInstruction">Main instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.GenericDialog.DEF_FORM_WIDTH is used.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="useVerificationFlag">If true, checkbox will be shown. Checkbox is checked if the user refuses to show error dialog again.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result - logical Or combination of DialogResult of the shown dialog and bool CheckBoxChecked.</returns>
        public static DoNotShowAgainFlagDialogResult ShowError(string mainInstruction, short formWidth, string content, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Same as the line-122 routing with the caller's width. The parameter order
            // (mainInstruction, formWidth, content) is what tells this overload apart from the one
            // taking two strings and a bool.
            return ShowError(
                dialogID: -9,
                formWidth: formWidth,
                owner: null,
                footer: null,
                content: content,
                mainInstruction: mainInstruction,
                footerIcon: GenericDialogIcons.None,
                useVerificationFlag: useVerificationFlag,
                buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content and checkbox flag.
        /// </summary>
        /// <param name="owner">Owner window of the dialog.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="useVerificationFlag">If true, checkbox will be shown. Checkbox is checked if the user refuses to show error dialog again.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result - logical Or combination of DialogResult of the shown dialog and bool CheckBoxChecked.</returns>
        public static DoNotShowAgainFlagDialogResult ShowError(IWin32Window owner, string content, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // mainInstruction is null, so no bold heading is passed and the whole text goes in
            // content.
            return ShowError(
                dialogID: -9,
                formWidth: -1,
                owner: owner,
                footer: null,
                content: content,
                mainInstruction: null,
                footerIcon: GenericDialogIcons.None,
                useVerificationFlag: useVerificationFlag,
                buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content, checkbox flag, and specified width of form.
        /// </summary>
        /// <param name="owner">Owner window of the dialog.</param>
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.GenericDialog.DEF_FORM_WIDTH is used.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="useVerificationFlag">If true, checkbox will be shown. Checkbox is checked if the user refuses to show error dialog again.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result - logical Or combination of DialogResult of the shown dialog and bool CheckBoxChecked.</returns>
        public static DoNotShowAgainFlagDialogResult ShowError(IWin32Window owner, short formWidth, string content, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // As above with the caller's width. The short type of formWidth keeps this from
            // clashing with (owner, mainInstruction, content, flag).
            return ShowError(
                dialogID: -9,
                formWidth: formWidth,
                owner: owner,
                footer: null,
                content: content,
                mainInstruction: null,
                footerIcon: GenericDialogIcons.None,
                useVerificationFlag: useVerificationFlag,
                buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content and checkbox flag.
        /// </summary>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="useVerificationFlag">If true, checkbox will be shown. Checkbox is checked if the user refuses to show error dialog again.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result - logical Or combination of DialogResult of the shown dialog and bool CheckBoxChecked.</returns>
        public static DoNotShowAgainFlagDialogResult ShowError(string content, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Neither owner nor heading is passed. This is the shortest checkbox variant and still
            // returns the full DoNotShowAgainFlagDialogResult under ID -9.
            return ShowError(
                dialogID: -9,
                formWidth: -1,
                owner: null,
                footer: null,
                content: content,
                mainInstruction: null,
                footerIcon: GenericDialogIcons.None,
                useVerificationFlag: useVerificationFlag,
                buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content, checkbox flag, and specified width of form.
        /// </summary>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.GenericDialog.DEF_FORM_WIDTH is used.</param>
        /// <param name="useVerificationFlag">If true, checkbox will be shown. Checkbox is checked if the user refuses to show error dialog again.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result - logical Or combination of DialogResult of the shown dialog and bool CheckBoxChecked.</returns>
        public static DoNotShowAgainFlagDialogResult ShowError(string content, short formWidth, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // As above with the caller's width.
            return ShowError(
                dialogID: -9,
                formWidth: formWidth,
                owner: null,
                footer: null,
                content: content,
                mainInstruction: null,
                footerIcon: GenericDialogIcons.None,
                useVerificationFlag: useVerificationFlag,
                buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified instruction and content.
        /// This dialog has no additional actions - deprecated settings or saved DialogResult-s.
        /// </summary>
        /// <param name="owner">Owner window of the dialog.</param>
        /// <param name="mainInstruction">Main instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result of the shown dialog.</returns>
        public static DialogResult ShowError(IWin32Window owner, string mainInstruction, string content,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Binds to the checkbox overload with useVerificationFlag false, so no "don't show
            // again" checkbox is requested. Only DlgResult is kept and the rest of the result is
            // dropped. The call still goes through ID -9.
            return ShowError(owner: owner, mainInstruction: mainInstruction, content: content, useVerificationFlag: false, buttonTexts: buttonTexts).DlgResult;
        }

        /// <summary>
        /// Shows a generic error dialog with the specified instruction and content.
        /// This dialog has no additional actions - deprecated settings or saved DialogResult-s.
        /// </summary>
        /// <param name="owner">Owner window of the dialog.</param>
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.GenericDialog.DEF_FORM_WIDTH is used.</param>
        /// <param name="mainInstruction">Main instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result of the shown dialog.</returns>
        public static DialogResult ShowError(IWin32Window owner, short formWidth, string mainInstruction, string content,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // useVerificationFlag is named in its own position, which is what lets buttonTexts
            // follow positionally. Moving it changes binding or stops the call compiling.
            return ShowError(owner, formWidth, mainInstruction, content, useVerificationFlag: false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// Shows a generic error dialog with the specified instruction and content.
        /// This dialog has no additional actions - deprecated settings or saved DialogResult-s.
        /// </summary>
        /// <param name="mainInstruction">Main instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result of the shown dialog.</returns>
        public static DialogResult ShowError(string mainInstruction, string content,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The named owner: null binds to the owner overload just above, with no owner.
            return ShowError(owner: null, mainInstruction: mainInstruction, content: content, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified instruction, content, and specified width of form.
        /// This dialog has no additional actions - deprecated settings or saved DialogResult-s.
        /// </summary>
        /// <param name="mainInstruction">Main instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.GenericDialog.DEF_FORM_WIDTH is used.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result of the shown dialog.</returns>
        public static DialogResult ShowError(string mainInstruction, short formWidth, string content,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Binds to the owner-and-width overload above. formWidth stays short, so the width
            // overload is chosen and not the two-string one.
            return ShowError(owner: null, formWidth, mainInstruction, content, buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content.
        /// This dialog has no additional actions - deprecated settings or saved DialogResult-s.
        /// </summary>
        /// <param name="owner">Owner window of the dialog.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result of the shown dialog.</returns>
        public static DialogResult ShowError(IWin32Window owner, string content,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // A named null heading binds to the heading overload with only content set, so all
            // text appears in content.
            return ShowError(owner: owner, mainInstruction: null, content: content, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content, and specified width of form.
        /// This dialog has no additional actions - deprecated settings or saved DialogResult-s.
        /// </summary>
        /// <param name="owner">Owner window of the dialog.</param>
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.GenericDialog.DEF_FORM_WIDTH is used.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result of the shown dialog.</returns>
        public static DialogResult ShowError(IWin32Window owner, short formWidth, string content,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // As above with the caller's width, binding to the owner-width-heading overload.
            return ShowError(owner: owner, formWidth: formWidth, mainInstruction: null, content: content, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content.
        /// This dialog has no additional actions - deprecated settings or saved DialogResult-s.
        /// </summary>
        /// <param name="content">Content, also known as the expansion or content. The expansion contains details about the instruction.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result of the shown dialog.</returns>
        public static DialogResult ShowError(string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Both owner and heading are null. Content is the only text, and the checkbox stays
            // off through the overload at 262.
            return ShowError(owner: null, mainInstruction: null, content: content, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content, and specified width of form.
        /// This dialog has no additional actions - deprecated settings or saved DialogResult-s.
        /// </summary>
        /// <param name="content">Content, also known as the expansion or content. The expansion contains details about the instruction.</param>
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.GenericDialog.DEF_FORM_WIDTH is used.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result of the shown dialog.</returns>
        public static DialogResult ShowError(string content, short formWidth,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // As above with the caller's width.
            return ShowError(owner: null, formWidth: formWidth, mainInstruction: null, content: content, buttonTexts: buttonTexts);
        }

        #endregion

        #region Dialogs with dialogID
        #region Для ошибок

        /// <summary>
        /// Shows a generic error dialog with the specified content, footer, and footer icon.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="owner">Owner window of the dialog.</param>
        /// <param name="mainInstruction">Main instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="content">Content, also known as the expansion content. The expansion contains details about the instruction.</param>
        /// <param name="footer">The text displayed in the footer (also known as the expansion) area of the dialog.</param>
        /// <param name="footerIcon">The icon to display in the footer.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>DialogResult of the shown dialog.</returns>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon,
             bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // formWidth -1 binds to the width overload, which is the only one that goes on to the
            // hub. A caller's -1 width there means the same as calling this method.
            return ShowError(dialogID: dialogID, formWidth: -1, owner: owner, mainInstruction: mainInstruction, content: content, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content, footer, footer icon, and specified width of form.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.GenericDialog.DEF_FORM_WIDTH is used.</param>
        /// <param name="owner">Owner window of the dialog.</param>
        /// <param name="mainInstruction">Main instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="content">Content, also known as the expansion content. The expansion contains details about the instruction.</param>
        /// <param name="footer">The text displayed in the footer (also known as the expansion) area of the dialog.</param>
        /// <param name="footerIcon">The icon to display in the footer.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>DialogResult of the shown dialog.</returns>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // All error overloads with a dialogID below end here, and so do the ID-less checkbox
            // overloads above through their -9 calls. The call is positional: after owner comes a
            // null, then content, then mainInstruction, the reverse of this method's own parameter
            // order, so any reordering must follow the target's parameter list. Reminder handling
            // is fixed to SkipReminderFlag.None with reduce false, so no error dialog routed
            // through here gets a reminder period; among the methods here only ShowInfo takes one.
            return ShowError(dialogID, formWidth, owner, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content, footer, and footer icon.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="mainInstruction">Main instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="content">Content, also known as the expansion content. The expansion contains details about the instruction.</param>
        /// <param name="footer">The text displayed in the footer (also known as the expansion) area of the dialog.</param>
        /// <param name="footerIcon">The icon to display in the footer.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>DialogResult of the shown dialog.</returns>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon,
             bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // As the overload above but with no owner passed.
            return ShowError(dialogID: dialogID, formWidth: -1, owner: null, mainInstruction: mainInstruction, content: content, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content, footer, footer icon, and specified width of form.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.GenericDialog.DEF_FORM_WIDTH is used.</param>
        /// <param name="mainInstruction">Main instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="content">Content, also known as the expansion content. The expansion contains details about the instruction.</param>
        /// <param name="footer">The text displayed in the footer (also known as the expansion) area of the dialog.</param>
        /// <param name="footerIcon">The icon to display in the footer.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>DialogResult of the shown dialog.</returns>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // No owner and the caller's width go straight to the hub overload.
            return ShowError(dialogID: dialogID, formWidth: formWidth, owner: null, mainInstruction: mainInstruction, content: content, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content, footer, and footer icon.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="owner">Owner window of the dialog.</param>
        /// <param name="content">Content, also known as the expansion content. The expansion contains details about the instruction.</param>
        /// <param name="footer">The text displayed in the footer (also known as the expansion) area of the dialog.</param>
        /// <param name="footerIcon">The icon to display in the footer.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>DialogResult of the shown dialog.</returns>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon,
             bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // mainInstruction is null, so only content and footer texts reach the hub.
            return ShowError(dialogID: dialogID, formWidth: -1, owner: owner, mainInstruction: null, content: content, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content, footer, footer icon, and specified width of form.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.GenericDialog.DEF_FORM_WIDTH is used.</param>
        /// <param name="owner">Owner window of the dialog.</param>
        /// <param name="content">Content, also known as the expansion content. The expansion contains details about the instruction.</param>
        /// <param name="footer">The text displayed in the footer (also known as the expansion) area of the dialog.</param>
        /// <param name="footerIcon">The icon to display in the footer.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>DialogResult of the shown dialog.</returns>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // As above with the caller's width.
            return ShowError(dialogID: dialogID, formWidth: formWidth, owner: owner, mainInstruction: null, content: content, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content and footer.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="content">Content, also known as the expansion content. The expansion contains details about the instruction.</param>
        /// <param name="footer">The text displayed in the footer (also known as the expansion) area of the dialog.</param>
        /// <param name="footerIcon">The icon to display in the footer.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>DialogResult of the shown dialog.</returns>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, string content, string footer, GenericDialogIcons footerIcon,
             bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Owner and heading are both null. dialogID, footer and checkbox flag are kept.
            return ShowError(dialogID: dialogID, formWidth: -1, owner: null, mainInstruction: null, content: content, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content, footer and footer icon, and specified form width.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.GenericDialog.DEF_FORM_WIDTH is used.</param>
        /// <param name="content">Content, also known as the expansion content. The expansion contains details about the instruction.</param>
        /// <param name="footer">The text displayed in the footer (also known as the expansion) area of the dialog.</param>
        /// <param name="footerIcon">The icon to display in the footer.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>DialogResult of the shown dialog.</returns>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, short formWidth, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // As above with the caller's width.
            return ShowError(dialogID: dialogID, formWidth: formWidth, owner: null, mainInstruction: null, content: content, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified instruction, content and footer,
        /// and this dialog has no additional actions - deprecated settings or saved DoNotShowAgainFlagDialogResult-s.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="owner">Owner window of the dialog.</param>
        /// <param name="mainInstruction">Main instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="content">Content, also known as the expansion content. The expansion contains details about the instruction.</param>
        /// <param name="footer">The text displayed in the footer (also known as the expansion) area of the dialog.</param>
        /// <param name="footerIcon">The icon to display in the footer.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result of the shown dialog.</returns>
        public static DialogResult ShowError(int dialogID, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Checkbox off and only DlgResult returned. The caller's dialogID still goes on to the
            // hub, unlike the ID-less overloads, which always use -9.
            return ShowError(dialogID, owner, mainInstruction, content, footer, footerIcon, useVerificationFlag: false, buttonTexts: buttonTexts).DlgResult;
        }

        /// <summary>
        /// Shows a generic error dialog with the specified instruction, content, footer, footer icon, and specified form width,
        /// and this dialog has no additional actions - deprecated settings or saved DoNotShowAgainFlagDialogResult-s.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.GenericDialog.DEF_FORM_WIDTH is used.</param>
        /// <param name="owner">Owner window of the dialog.</param>
        /// <param name="mainInstruction">Main instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="content">Content, also known as the expansion content. The expansion contains details about the instruction.</param>
        /// <param name="footer">The text displayed in the footer (also known as the expansion) area of the dialog.</param>
        /// <param name="footerIcon">The icon to display in the footer.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result of the shown dialog.</returns>
        public static DialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Binds to the width overload with footer and checkbox, with the checkbox fixed off.
            return ShowError(dialogID, formWidth, owner, mainInstruction, content, footer, footerIcon, useVerificationFlag: false, buttonTexts: buttonTexts).DlgResult;
        }

        /// <summary>
        /// Shows a generic error dialog with the specified instruction, content and footer,
        /// and this dialog has no additional actions - deprecated settings or saved DoNotShowAgainFlagDialogResult-s.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="mainInstruction">Main instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="content">Content, also known as the expansion content. The expansion contains details about the instruction.</param>
        /// <param name="footer">The text displayed in the footer (also known as the expansion) area of the dialog.</param>
        /// <param name="footerIcon">The icon to display in the footer.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result of the shown dialog.</returns>
        public static DialogResult ShowError(int dialogID, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // With no useVerificationFlag argument, this binds to the DialogResult overload at 517
            // with no owner.
            return ShowError(dialogID: dialogID, owner: null, mainInstruction: mainInstruction, content: content, footer: footer, footerIcon: footerIcon, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified instruction, content, footer, footer icon, and specified form width,
        /// and this dialog has no additional actions - deprecated settings or saved DoNotShowAgainFlagDialogResult-s.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.GenericDialog.DEF_FORM_WIDTH is used.</param>
        /// <param name="mainInstruction">Main instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="content">Content, also known as the expansion content. The expansion contains details about the instruction.</param>
        /// <param name="footer">The text displayed in the footer (also known as the expansion) area of the dialog.</param>
        /// <param name="footerIcon">The icon to display in the footer.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result of the shown dialog.</returns>
        public static DialogResult ShowError(int dialogID, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Binds to the width DialogResult overload at 536 with no owner.
            return ShowError(dialogID: dialogID, formWidth: formWidth, owner: null, mainInstruction: mainInstruction, content: content, footer: footer, footerIcon: footerIcon, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content and footer,
        /// and this dialog has no additional actions - deprecated settings or saved DoNotShowAgainFlagDialogResult-s.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="owner">Owner window of the dialog.</param>
        /// <param name="content">Content, also known as the expansion content. The expansion contains details about the instruction.</param>
        /// <param name="footer">The text displayed in the footer (also known as the expansion) area of the dialog.</param>
        /// <param name="footerIcon">The icon to display in the footer.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result of the shown dialog.</returns>
        public static DialogResult ShowError(int dialogID, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Heading null: the footer variant at 517 with content only.
            return ShowError(dialogID: dialogID, owner: owner, mainInstruction: null, content: content, footer: footer, footerIcon: footerIcon, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content, footer, footer icon, and specified form width,
        /// and this dialog has no additional actions - deprecated settings or saved DoNotShowAgainFlagDialogResult-s.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.GenericDialog.DEF_FORM_WIDTH is used.</param>
        /// <param name="owner">Owner window of the dialog.</param>
        /// <param name="content">Content, also known as the expansion content. The expansion contains details about the instruction.</param>
        /// <param name="footer">The text displayed in the footer (also known as the expansion) area of the dialog.</param>
        /// <param name="footerIcon">The icon to display in the footer.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result of the shown dialog.</returns>
        public static DialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // As above with the caller's width, through 536.
            return ShowError(dialogID: dialogID, formWidth: formWidth, owner: owner, mainInstruction: null, content: content, footer: footer, footerIcon: footerIcon, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content and footer,
        /// and this dialog has no additional actions - deprecated settings or saved DoNotShowAgainFlagDialogResult-s.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="content">Content, also known as the expansion content. The expansion contains details about the instruction.</param>
        /// <param name="footer">The text displayed in the footer (also known as the expansion) area of the dialog.</param>
        /// <param name="footerIcon">The icon to display in the footer.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result of the shown dialog.</returns>
        public static DialogResult ShowError(int dialogID, string content, string footer, GenericDialogIcons footerIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Neither owner nor heading is passed. The footer and its icon are still shown,
            // through 517.
            return ShowError(dialogID: dialogID, owner: null, mainInstruction: null, content: content, footer: footer, footerIcon: footerIcon, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content and footer, and specified form width,
        /// and this dialog has no additional actions - deprecated settings or saved DoNotShowAgainFlagDialogResult-s.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.GenericDialog.DEF_FORM_WIDTH is used.</param>
        /// <param name="content">Content, also known as the expansion content. The expansion contains details about the instruction.</param>
        /// <param name="footer">The text displayed in the footer (also known as the expansion) area of the dialog.</param>
        /// <param name="footerIcon">The icon to display in the footer.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result of the shown dialog.</returns>
        public static DialogResult ShowError(int dialogID, short formWidth, string content, string footer, GenericDialogIcons footerIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // As above with the caller's width, through 536.
            return ShowError(dialogID: dialogID, formWidth: formWidth, owner: null, mainInstruction: null, content: content, footer: footer, footerIcon: footerIcon, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified instruction, content, and checkbox flag.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="owner">Owner window of the dialog.</param>
        /// <param name="mainInstruction">Main instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="useVerificationFlag">If true, checkbox will be shown. Checkbox is checked if the user refuses to show error dialog again.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result - logical Or combination of DialogResult of the shown dialog and bool CheckBoxChecked.</returns>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, IWin32Window owner, string mainInstruction, string content, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The footer is fixed empty with icon None. The caller's dialogID reaches the hub with
            // the checkbox flag unchanged.
            return ShowError(dialogID: dialogID, formWidth: -1, owner: owner, mainInstruction: mainInstruction, content: content, footer: null, footerIcon: GenericDialogIcons.None, useVerificationFlag: useVerificationFlag, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified instruction, content, checkbox flag, and specified width of form.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>  
        /// <param name="owner">Owner window of the dialog.</param>
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.GenericDialog.DEF_FORM_WIDTH is used.</param>
        /// <param name="mainInstruction">Main instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="useVerificationFlag">If true, checkbox will be shown. Checkbox is checked if the user refuses to show error dialog again.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result - logical Or combination of DialogResult of the shown dialog and bool CheckBoxChecked.</returns>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // As above with the caller's width.
            return ShowError(dialogID: dialogID, formWidth: formWidth, owner: owner, mainInstruction: mainInstruction, content: content, footer: null, footerIcon: GenericDialogIcons.None, useVerificationFlag: useVerificationFlag, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified instruction, content, and checkbox flag.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="mainInstruction">Main instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="useVerificationFlag">If true, checkbox will be shown. Checkbox is checked if the user refuses to show error dialog again.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result - logical Or combination of DialogResult of the shown dialog and bool CheckBoxChecked.</returns>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, string mainInstruction, string content, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Same as 655 with no owner.
            return ShowError(dialogID: dialogID, formWidth: -1, owner: null, mainInstruction: mainInstruction, content: content, footer: null, footerIcon: GenericDialogIcons.None, useVerificationFlag: useVerificationFlag, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic dialog with the specified instruction, content, checkbox flag, and specified width of form.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>  
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.GenericDialog.DEF_FORM_WIDTH is used.</param>
        /// <param name="mainInstruction">Main instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="useVerificationFlag">If true, checkbox will be shown. Checkbox is checked if the user refuses to show error dialog again.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result - logical Or combination of DialogResult of the shown dialog and bool CheckBoxChecked.</returns>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, short formWidth, string mainInstruction, string content, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // As above with the caller's width.
            return ShowError(dialogID: dialogID, formWidth: formWidth, owner: null, mainInstruction: mainInstruction, content: content, footer: null, footerIcon: GenericDialogIcons.None, useVerificationFlag: useVerificationFlag, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content and checkbox flag.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="owner">Owner window of the dialog.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="useVerificationFlag">If true, checkbox will be shown. Checkbox is checked if the user refuses to show error dialog again.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result - logical Or combination of DialogResult of the shown dialog and bool CheckBoxChecked.</returns>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, IWin32Window owner, string content, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // No heading and no footer. Only content and the checkbox flag are kept.
            return ShowError(dialogID: dialogID, formWidth: -1, owner: owner, mainInstruction: null, content: content, footer: null, footerIcon: GenericDialogIcons.None, useVerificationFlag: useVerificationFlag, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content, checkbox flag, and specified width of form.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.GenericDialog.DEF_FORM_WIDTH is used.</param>
        /// <param name="owner">Owner window of the dialog.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="useVerificationFlag">If true, checkbox will be shown. Checkbox is checked if the user refuses to show error dialog again.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result - logical Or combination of DialogResult of the shown dialog and bool CheckBoxChecked.</returns>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string content, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // As above with the caller's width.
            return ShowError(dialogID: dialogID, formWidth: formWidth, owner: owner, mainInstruction: null, content: content, footer: null, footerIcon: GenericDialogIcons.None, useVerificationFlag: useVerificationFlag, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content and checkbox flag.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="useVerificationFlag">If true, checkbox will be shown. Checkbox is checked if the user refuses to show error dialog again.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result - logical Or combination of DialogResult of the shown dialog and bool CheckBoxChecked.</returns>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, string content, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The minimal ID variant with a checkbox: content only, no owner and no footer.
            return ShowError(dialogID: dialogID, formWidth: -1, owner: null, mainInstruction: null, content: content, footer: null, footerIcon: GenericDialogIcons.None, useVerificationFlag: useVerificationFlag, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content, checkbox flag, and specified width of form.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.GenericDialog.DEF_FORM_WIDTH is used.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="useVerificationFlag">If true, checkbox will be shown. Checkbox is checked if the user refuses to show error dialog again.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result - logical Or combination of DialogResult of the shown dialog and bool CheckBoxChecked.</returns>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, short formWidth, string content, bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // As above with the caller's width.
            return ShowError(dialogID: dialogID, formWidth: formWidth, owner: null, mainInstruction: null, content: content, footer: null, footerIcon: GenericDialogIcons.None, useVerificationFlag: useVerificationFlag, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified instruction and content.
        /// This dialog has no additional actions - deprecated settings or saved DialogResult-s.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="owner">Owner window of the dialog.</param>
        /// <param name="mainInstruction">Main instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result of the shown dialog.</returns>
        public static DialogResult ShowError(int dialogID, IWin32Window owner, string mainInstruction, string content,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Binds to the checkbox overload at 655 with the flag off and returns only DlgResult.
            return ShowError(dialogID, owner, mainInstruction, content, useVerificationFlag: false, buttonTexts: buttonTexts).DlgResult;
        }

        /// <summary>
        /// Shows a generic error dialog with the specified instruction, content, and specified width of form,
        /// and this dialog has no additional actions - deprecated settings or saved DoNotShowAgainFlagDialogResult-s.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="owner">Owner window of the dialog.</param>
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.GenericDialog.DEF_FORM_WIDTH is used.</param>
        /// <param name="mainInstruction">Main instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result of the shown dialog.</returns>
        public static DialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Binds to 672 with the flag off and returns only DlgResult.
            return ShowError(dialogID, formWidth, owner, mainInstruction, content, useVerificationFlag: false, buttonTexts: buttonTexts).DlgResult;
        }

        /// <summary>
        /// Shows a generic error dialog with the specified instruction and content.
        /// This dialog has no additional actions - deprecated settings or saved DoNotShowAgainFlagDialogResult-s.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="mainInstruction">Main instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result of the shown dialog.</returns>
        public static DialogResult ShowError(int dialogID, string mainInstruction, string content,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Owner null through the DialogResult overload at 779.
            return ShowError(dialogID: dialogID, owner: null, mainInstruction: mainInstruction, content: content, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified instruction, content, and specified width of form,
        /// and this dialog has no additional actions - deprecated settings or saved DoNotShowAgainFlagDialogResult-s.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.GenericDialog.DEF_FORM_WIDTH is used.</param>
        /// <param name="mainInstruction">Main instruction. The instruction is a short, bold string placed at the top of the window.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result of the shown dialog.</returns>
        public static DialogResult ShowError(int dialogID, short formWidth, string mainInstruction, string content,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The named arguments are given out of declaration order, but they still bind to the
            // width-and-owner DialogResult overload at 796.
            return ShowError(dialogID: dialogID, owner: null, formWidth: formWidth, mainInstruction: mainInstruction, content: content, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content,
        /// and this dialog has no additional actions - deprecated settings or saved DoNotShowAgainFlagDialogResult-s.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="owner">Owner window of the dialog.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result of the shown dialog.</returns>
        public static DialogResult ShowError(int dialogID, IWin32Window owner, string content,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Heading null through 779. Content is the only text.
            return ShowError(dialogID: dialogID, owner: owner, mainInstruction: null, content: content, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content, and specified form width,
        /// and this dialog has no additional actions - deprecated settings or saved DoNotShowAgainFlagDialogResult-s.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.GenericDialog.DEF_FORM_WIDTH is used.</param>
        /// <param name="owner">Owner window of the dialog.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result of the shown dialog.</returns>
        public static DialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string content,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // As above with the caller's width, through 796.
            return ShowError(dialogID: dialogID, formWidth: formWidth, owner: owner, mainInstruction: null, content: content, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content,
        /// and this dialog has no additional actions - deprecated settings or saved DoNotShowAgainFlagDialogResult-s.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result of the shown dialog.</returns>
        public static DialogResult ShowError(int dialogID, string content,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The minimal ID variant with no checkbox: content only, through 779.
            return ShowError(dialogID: dialogID, owner: null, mainInstruction: null, content: content, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Shows a generic error dialog with the specified content, and specified width of form,
        /// and this dialog has no additional actions - deprecated settings or saved DoNotShowAgainFlagDialogResult-s.
        /// </summary>
        /// <param name="dialogID">ID возвращается в результат DialogResult как функция параметра useVerificationFlag.</param>
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.GenericDialog.DEF_FORM_WIDTH is used.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the instruction.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result of the shown dialog.</returns>
        public static DialogResult ShowError(int dialogID, short formWidth, string content,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // As above with the caller's width, through 796.
            return ShowError(dialogID: dialogID, owner: null, formWidth: formWidth, mainInstruction: null, content: content, buttonTexts: buttonTexts);
        }

        #endregion
        #endregion
        #region Info Dialogs
        // здесь - для Dialogs с информационными сообщениями
        /// <summary>
        /// Shows a generic info dialog with specified parameters.
        /// </summary>
        /// <param name="dialogID">If equal -9 (None), then dialog will always reproduced.</param>
        /// <param name="formWidth">Optional. Determines the width of form without borders, if not defined GenericDialog.FormWidth is used.</param>
        /// <param name="owner">Owner window of the dialog.</param>
        /// <param name="title">Optional. Determines the title of form, if not defined GenericDialog.OverallTitle is used.</param>
        /// <param name="content">Content, also known as the expansion. The expansion contains details about the mainInstruction. 
        /// A part after the '|' character is shown as the expansion text.</param>
        /// <param name="mainInstruction">Main instruction. The mainInstruction is a short, bold string placed at the top of the window.</param>
        /// <param name="footer">The text displayed in the footer (also known as the expansion) area of the dialog.</param>
        /// <param name="footerIcon">The icon to display in the footer.</param>
        /// <param name="useVerificationFlag">If true, verificationCheckBox should be shown.</param>
        /// <param name="skipReminder">Skip remainder flag is specified to hide the dialog</param>
        /// <param name="reduceSkipReminder">If true, the reminder period is reduced. If false, the reminder period is enlarged.</param>
        /// <param name="buttonTexts">Are optional for others languages. If null, then default values will be replaced.</param>
        /// <returns>Result - logical Or combination of CheckBoxChecked and 
        /// DialogResult of the shown dialog (in the set of values passed to this method).</returns>
        public static DoNotShowAgainFlagDialogResult ShowInfo(int dialogID = -9, short formWidth = -1, IWin32Window owner = null, string title = null,
            string content = null, string mainInstruction = null, string footer = null, GenericDialogIcons footerIcon = GenericDialogIcons.None, bool useVerificationFlag = false,
            SkipReminderFlagDefinition.SkipReminderFlag skipReminder = SkipReminderFlagDefinition.SkipReminderFlag.None, bool reduceSkipReminder = false,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            DialogResult result;
            string expansionText = null;
            DoNotShowAgainFlagDialogResult resultFlag;

            // Null or empty content skips the split: expansionText stays null and content is
            // passed to the form as it came in.
            if (!string.IsNullOrEmpty(content))
            {
                // Only the first two parts are used: "A|B|C" gives content "A" and expansion "B",
                // and "C" is dropped. The parts are not trimmed, so "A | B" keeps the spaces
                // around the separator in both texts.
                string[] partOfContent = content.Split('|');
                // Without a '|' the array has one element and content stays whole. A leading '|'
                // ("|B") leaves content empty and puts all text in the expansion. A trailing '|'
                // ("A|") gives an empty expansion string rather than null.
                if (partOfContent.Length > 1)
                {
                    content = partOfContent[0];
                    expansionText = partOfContent[1];
                }
            }

            // Null is replaced by the shared static c_buttonTexts before the form is built, so the
            // form never gets null from this method. The overloads below that pass c_buttonTexts
            // explicitly end up with the same dictionary.
            if (buttonTexts == null)
            {
                buttonTexts = c_buttonTexts;
            }

            // ShowDialog does not dispose a modal form when it closes, so the using block is what
            // releases each form after one call. Buttons are always YesNo, with no main icon, no
            // radio buttons and default button 0; ShowInfo callers cannot change them. A null or
            // empty title falls back to OverallTitle. formWidth -1 becomes FormWidth, and any
            // other value, including 0 or another negative, goes to the form unchanged: 480 gives
            // 480, -1 gives FormWidth. callingMethodName is "ShowInfo" for every overload, since
            // all of them reach this one.
            using (var form = new GenericDialogForm(
                dialogID: dialogID,
                title: (string.IsNullOrEmpty(title)) ? OverallTitle : title,
                mainInstruction: mainInstruction,
                content: content,
                buttons: GenericDialogButtons.YesNo,
                mainIcon: GenericDialogIcons.None,
                expandedInfo: expansionText,
                footer: footer,
                footerIcon: footerIcon,
                useVerificationFlag: useVerificationFlag,
                taskButtons: null,
                defaultTaskButtonIndex: 0,
                radioButtons: null,
                defaultRadioButtonIndex: 0,
                useToolWindowOnXP: UseToolWindowStyle,
                formWidth: (formWidth == -1) ? FormWidth : formWidth,
                playSystemSounds: PlaySystemSounds,
                formIcon: _imageFormIcon,
                formImage: _imageFormImage,
                skipReminder: skipReminder,
                reduceSkipReminder: reduceSkipReminder,
                buttonTexts: buttonTexts,
                showDialogKey: nameof(ShowInfo)))
            {
                // The handler is attached to this form only. The form holds the delegate, not the
                // other way round, so disposal at the end of using is enough and no removal is
                // needed. The delegate is read now, so a handler added to the static member while
                // the dialog is open does not reach it.
                if (OnGenericDialogFormShown != null)
                {
                    form.Shown += OnGenericDialogFormShown;
                }

                // Same as for Shown: attached only to this instance and read at this moment.
                // FormClosed fires before the values below are copied from the form.
                if (OnGenericDialogFormClosed != null)
                {
                    form.FormClosed += OnGenericDialogFormClosed;
                }

                // With an owner, the dialog is owned by that window. A null owner takes the
                // parameterless ShowDialog, where Windows Forms uses the currently active window
                // as owner.
                if (owner != null)
                {
                    result = form.ShowDialog(owner);
                }
                else
                {
                    result = form.ShowDialog();
                }

                // Read inside the using block, while the form is not yet disposed. These are
                // static members, so every ShowInfo call overwrites them, also when the result is
                // Abort, and a later call replaces values an earlier caller may still want to
                // read.
                VerificationChecked = form.VerificationCheckBoxChecked;
                // Same rule as the line above. After the call, CurrentSkipReminderFlag reflects
                // the last shown or aborted form, not a particular dialogID.
                CurrentSkipReminderFlag = form.CurrentSkipReminder;
            }

            // Preparation of result
            resultFlag = DoNotShowAgainFlagDialogResultStorage.GetDefinition(dialogID);
            // The check is on the form's result, not on the stored one. On Abort the definition
            // from GetDefinition is returned with no field set from this call and no registry
            // write, so DlgResult then holds whatever that definition already had, not Abort.
            if (result != DialogResult.Abort) // Abort happens when dialog was not shown due to flag values
            {
                // ToRegistry below is given only dialogID, not resultFlag, so these three
                // assignments stay ahead of it. A call of ShowInfo with the default dialogID of -9
                // is looked up, updated and written under -9 like any other ID; this method treats
                // -9 no differently.
                resultFlag.DlgResult = result;
                // VerificationChecked is the static copy taken from this form just above, so the
                // stored flag is the state of this dialog's checkbox.
                resultFlag.DoNotShowAgainFlag = VerificationChecked;
                // CurrentSkipReminderFlag likewise comes from the static copy of
                // form.CurrentSkipReminder. The skipReminder argument itself is never stored here,
                // only what the form reports after closing.
                resultFlag.CurrentSkipReminderFlag = CurrentSkipReminderFlag;

                // сохранение в реестр
                DoNotShowAgainFlagDialogResultStorage.ToRegistry(dialogID);
            }

            // Callers that skip the dialog on DoNotShowAgainFlag must read it from this object. On
            // Abort it is the previously stored value for the ID, not anything the user chose now.
            return resultFlag;
        }

        /// <summary>
        /// An info dialog under ID -9 with no title, so OverallTitle is used. It has no buttonTexts
        /// parameter: c_buttonTexts is always passed, so callers of this overload cannot supply
        /// other texts.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowInfo(IWin32Window owner,
            string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Named arguments bind to the full ShowInfo with no reminder period. The explicit
            // c_buttonTexts gives the same result as leaving it null.
            return ShowInfo(
                dialogID: -9,
                formWidth: -1,
                owner: owner,
                content: content,
                mainInstruction: mainInstruction,
                footer: footer,
                footerIcon: footerIcon,
                useVerificationFlag: useVerificationFlag,
                skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None,
                reduceSkipReminder: false,
                buttonTexts: c_buttonTexts);

        }

        /// <summary>
        /// Same as the overload above with the caller's width. -1 maps to FormWidth in the full
        /// ShowInfo.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowInfo(IWin32Window owner, short formWidth,
            string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            return ShowInfo(
                formWidth: formWidth,
                dialogID: -9,
                owner: owner,
                content: content,
                mainInstruction: mainInstruction,
                footer: footer,
                footerIcon: footerIcon,
                useVerificationFlag: useVerificationFlag,
                skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None,
                reduceSkipReminder: false,
                buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// This call passes seven positional arguments beginning with a bare null and ending with
        /// c_buttonTexts. Its binding depends on the parameter types of the target, so changing
        /// argument order or types here can change which ShowInfo is chosen.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowInfo(string mainInstruction,
            string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            return ShowInfo(null, mainInstruction, content,
                footer, footerIcon, useVerificationFlag, c_buttonTexts);
        }

        public static DoNotShowAgainFlagDialogResult ShowInfo(string mainInstruction, short formWidth,
            string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // As above with formWidth in second place. Its short type is part of what selects the
            // target.
            return ShowInfo(null, formWidth, mainInstruction, content,
                footer, footerIcon, useVerificationFlag, c_buttonTexts);
        }

        public static DoNotShowAgainFlagDialogResult ShowInfo(IWin32Window owner,
            string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // The second argument is a bare null, with content, footer and flag following
            // positionally. c_buttonTexts is always passed, so callers cannot supply other button
            // texts.
            return ShowInfo(owner, null, content,
                footer, footerIcon, useVerificationFlag, c_buttonTexts);
        }
        #endregion
    }
}
