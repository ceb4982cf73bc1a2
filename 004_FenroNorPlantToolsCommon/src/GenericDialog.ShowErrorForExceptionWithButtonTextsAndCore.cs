#region

using FenroNor.PlantToolResources;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static FenroNor.PlantToolsCommon.SkipReminderFlagDefinition;

#endregion

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Viewer for questions, errors and messages
    /// 
    /// Like:
    /// MessageBox.Show();
    /// 
    /// </summary>
    public partial class GenericDialog
    {
        /// <summary>
        /// Display an error. Let it use default texts
        /// 
        /// Displays an modal Windows 7 style "Task dialog" Window
        /// <example>
        /// 
        /// GenericDialog.ShowError(e);
        /// 
        /// </example>
        /// </summary>
        /// <param name="owner"> Here you can set the owner window. Or null; To let stand in the middle. Set null</param> 
        /// <param name="formWidth"> Here you can set the width of the dialog. Set -1 to use the default width.</param>        
        /// <param name="content">Displays the main error where you normaly put the exception message in.</param>
        /// <param name="exception">Pass the exception and ad this will be shown at the bottom of the window in raw view. Default null here.</param>
        /// <returns></returns>
        public static DialogResult ShowError(IWin32Window owner, short formWidth, string content,
                                                       Exception exception, bool noMainInstraction = true, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {

            // This and every following DialogResult overload that takes an exception forward to
            // ShowExceptionMessageError with verification off and SkipReminderFlag.None. They keep
            // only DlgResult, so the caller never sees the stored "don't show again" state. Title
            // is always null in this group; no variant lets the caller set it.
            return ShowExceptionMessageError(exception, dialogID: -9, formWidth, owner, title: null, mainInstruction: null, content: content, footer: null, footerIcon: GenericDialogIcons.None,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// Display an error. Let it use default texts
        /// </summary>
        /// <returns></returns>
        public static DialogResult ShowError(string content,
                                                      Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // -9 is the shared ID used by every overload without its own, and -1 selects the
            // default width.
            return ShowExceptionMessageError(exception, dialogID: -9, -1, owner: null, title: null, mainInstruction: null, content: content, footer: null, footerIcon: GenericDialogIcons.None,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// Display an error. Let it use default texts
        /// </summary>
        /// <returns></returns>
        public static DialogResult ShowError(string content, short formWidth,
                                                       Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // formWidth is a short. A constant such as 500 converts implicitly, but an int
            // variable does not and needs a cast, otherwise a different overload or a compile
            // error results.
            return ShowExceptionMessageError(exception, dialogID: -9, formWidth, owner: null, title: null, mainInstruction: null, content: content, footer: null, footerIcon: GenericDialogIcons.None,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;

        }

        /// <summary>
        /// Display an error. Let it use default texts
        /// </summary>
        /// <returns></returns>
        public static DialogResult ShowError(IWin32Window owner, Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {

            // Content and mainInstruction are null here, so only the exception and the default
            // texts are forwarded.
            return ShowExceptionMessageError(exception, dialogID: -9, -1, owner, title: null, mainInstruction: null, content: null, footer: null, footerIcon: GenericDialogIcons.None,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// Display an error. Let it use default texts
        /// </summary>
        /// <returns></returns>
        public static DialogResult ShowError(IWin32Window owner, short formWidth,
                                                       Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {

            // Here the owner comes before the width. In the dialogID overloads further down, the
            // number comes first and is taken as dialogID, so the position of a number decides its
            // meaning.
            return ShowExceptionMessageError(exception, dialogID: -9, formWidth, owner, title: null, mainInstruction: null, content: null, footer: null, footerIcon: GenericDialogIcons.None,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// Display an error. Let it use default texts
        /// </summary>
        /// <returns></returns>
        public static DialogResult ShowError(Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return ShowExceptionMessageError(exception, dialogID: -9, -1, owner: null, title: null, mainInstruction: null, content: null, footer: null, footerIcon: GenericDialogIcons.None,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// Display an error. Let it use default texts
        /// </summary>
        /// <returns></returns>
        public static DialogResult ShowError(Exception exception, short formWidth, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // ShowError(ex, 600) sets the width to 600, while ShowError(600, ex) binds to the
            // dialogID overload and shows the default width under ID 600.
            return ShowExceptionMessageError(exception, dialogID: -9, formWidth, owner: null, title: null, mainInstruction: null, content: null, footer: null, footerIcon: GenericDialogIcons.None,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;

        }

        /// You should find already see IDs at PLTErrorData.DialogIDs from the Resources here you can deposite a new one.
        /// Also supports VerificationCheckBox
        /// <summary>
        /// "Footer" here you want to show the detail of exception. You can pass null here.
        /// </summary>
        /// <example>
        /// </example>
        /// <returns></returns>
        public static DialogResult ShowError(int dialogID, IWin32Window owner, string mainInstruction,
                                                     string content, string footer, GenericDialogIcons footerIcon, Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // From here on the caller's dialogID is forwarded, giving this dialog its own stored
            // record instead of the shared -9 one.
            return ShowExceptionMessageError(exception, dialogID: dialogID, -1, owner, title: null, mainInstruction, content, footer, footerIcon,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// "Footer" here you want to show the detail of exception. You can pass null here.
        /// </summary>
        /// <example>
        /// </example>
        /// <returns></returns>
        public static DialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string mainInstruction,
                                                     string content, string footer, GenericDialogIcons footerIcon, Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return ShowExceptionMessageError(exception, dialogID, formWidth, owner, title: null, mainInstruction: mainInstruction, content: content, footer: footer, footerIcon: footerIcon,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// Use this w/o owner Window or one of the already stated signatures is that is possible.
        /// This does not omit the default title we perhaps will provide.
        /// 
        /// You should find already see IDs at PLTErrorData.DialogIDs from the Resources here you can deposite a new one.
        /// 
        /// 
        public static DialogResult ShowError(int dialogID, string mainInstruction,
            string content,
            string footer,
            GenericDialogIcons footerIcon, Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Without an owner, the strings are read positionally as mainInstruction, content and
            // footer, with the exception after the icon.
            return ShowExceptionMessageError(exception, dialogID: dialogID, -1, owner: null, title: null, mainInstruction: mainInstruction,
                content: content, footer: footer, footerIcon: footerIcon,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }
        /// Use this w/o owner Window or one of the already stated signatures is that is possible.
        /// This does not omit the default title we perhaps will provide.
        /// 
        /// You should find already see IDs at PLTErrorData.DialogIDs from the Resources here you can deposite a new one.
        /// 
        /// 
        public static DialogResult ShowError(int dialogID, short formWidth, string mainInstruction,
            string content,
            string footer,
            GenericDialogIcons footerIcon, Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return ShowExceptionMessageError(exception, dialogID: dialogID, formWidth, owner: null, title: null, mainInstruction: mainInstruction,
                content: content, footer: footer, footerIcon: footerIcon,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// "Footer" here you want to show the detail of exception. You can pass null here.
        /// </summary>
        /// <example>
        /// </example>
        /// <returns></returns>
        public static DialogResult ShowError(int dialogID, IWin32Window owner, string mainInstruction,
                                                     string footer, GenericDialogIcons footerIcon, Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Its leading parameter types match the content overload further down. Name
            // mainInstruction: to be sure this one is chosen.
            return ShowExceptionMessageError(exception, dialogID: dialogID, -1, owner, title: null, mainInstruction: mainInstruction, content: null, footer, footerIcon,
                false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// "Footer" here you want to show the detail of exception. You can pass null here.
        /// </summary>
        /// <example>
        /// </example>
        /// <returns></returns>
        public static DialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string mainInstruction,
                                                     string footer, GenericDialogIcons footerIcon, Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return ShowExceptionMessageError(exception, dialogID, formWidth, owner, title: null, mainInstruction: mainInstruction, content: null,
                footer: footer, footerIcon: footerIcon,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// Use this w/o owner Window or one of the already stated signatures is that is possible.
        /// This does not omit the default title we perhaps will provide.
        /// 
        /// You should find already see IDs at PLTErrorData.DialogIDs from the Resources here you can deposite a new one.
        /// 
        /// 
        public static DialogResult ShowError(int dialogID, Exception exception, string mainInstruction,
            string footer,
            GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Here the exception comes before the strings, so the two strings are mainInstruction
            // and footer. In the similar overload above, the exception follows the icon.
            return ShowExceptionMessageError(exception, dialogID: dialogID, -1, owner: null, title: null, mainInstruction: mainInstruction,
                content: null, footer: footer, footerIcon: footerIcon, false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }
        /// Use this w/o owner Window or one of the already stated signatures is that is possible.
        /// This does not omit the default title we perhaps will provide.
        /// 
        /// You should find already see IDs at PLTErrorData.DialogIDs from the Resources here you can deposite a new one.
        /// 
        /// 
        public static DialogResult ShowError(int dialogID, short formWidth, Exception exception, string mainInstruction,
            string footer,
            GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return ShowExceptionMessageError(exception, dialogID, formWidth, owner: null, title: null, mainInstruction: mainInstruction,
                content: null, footer: footer, footerIcon: footerIcon, false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// "Footer" here you want to show the detail of exception. You can pass null here.
        /// </summary>
        /// <example>
        /// </example>
        /// <returns></returns>
        public static DialogResult ShowError(int dialogID, IWin32Window owner, string content,
                                                     string footer, GenericDialogIcons footerIcon, Exception exception,
            bool noMainInstraction = true, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Its leading parameter types match the mainInstruction overload above. Naming
            // content: or passing the bool argument selects this one without doubt.
            // mainInstruction is always null in this group.
            return ShowExceptionMessageError(exception, dialogID: dialogID, -1, owner, title: null, mainInstruction: null, content: content,
                footer: footer, footerIcon: footerIcon,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// "Footer" here you want to show the detail of exception. You can pass null here.
        /// </summary>
        /// <example>
        /// </example>
        /// <returns></returns>
        public static DialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string content,
                                                     string footer, GenericDialogIcons footerIcon, Exception exception,
            bool noMainInstraction = true, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // As above, name content: or pass the bool to reach this overload rather than the
            // mainInstruction variant with the same leading types.
            return ShowExceptionMessageError(exception, dialogID, formWidth, owner, title: null, mainInstruction: null, content: content,
                footer: footer, footerIcon: footerIcon,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// Use this w/o owner Window or one of the already stated signatures is that is possible.
        /// This does not omit the default title we perhaps will provide.
        /// 
        /// You should find already see IDs at PLTErrorData.DialogIDs from the Resources here you can deposite a new one.
        /// 
        /// 
        public static DialogResult ShowError(int dialogID, string content,
            string footer,
            GenericDialogIcons footerIcon, Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // With one string before footer it is taken as content. With two, as in the earlier
            // overload, they are mainInstruction and content.
            return ShowExceptionMessageError(exception, dialogID: dialogID, -1, owner: null, title: null, mainInstruction: null,
                content: content, footer: footer, footerIcon: footerIcon,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }
        /// Use this w/o owner Window or one of the already stated signatures is that is possible.
        /// This does not omit the default title we perhaps will provide.
        /// 
        /// You should find already see IDs at PLTErrorData.DialogIDs from the Resources here you can deposite a new one.
        /// 
        /// 
        public static DialogResult ShowError(int dialogID, short formWidth, string content,
            string footer,
            GenericDialogIcons footerIcon, Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return ShowExceptionMessageError(exception, dialogID, formWidth, owner: null, title: null, mainInstruction: null,
                content: content, footer: footer, footerIcon: footerIcon,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// "Footer" here you want to show the detail of exception. You can pass null here.
        /// </summary>
        /// <example>
        /// </example>
        /// <returns></returns>
        public static DialogResult ShowError(int dialogID, IWin32Window owner,
                                                     string footer, GenericDialogIcons footerIcon, Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Only the footer text and icon are forwarded besides the exception, so the main area
            // gets no caller text.
            return ShowExceptionMessageError(exception, dialogID: dialogID, -1, owner, title: null, mainInstruction: null, content: null, footer: footer, footerIcon,
                false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// "Footer" here you want to show the detail of exception. You can pass null here.
        /// </summary>
        /// <example>
        /// </example>
        /// <returns></returns>
        public static DialogResult ShowError(int dialogID, short formWidth, IWin32Window owner,
                                                     string footer, GenericDialogIcons footerIcon, Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return ShowExceptionMessageError(exception, dialogID, formWidth, owner, title: null, mainInstruction: null, content: null,
                footer: footer, footerIcon: footerIcon,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// Use this w/o owner Window or one of the already stated signatures is that is possible.
        /// This does not omit the default title we perhaps will provide.
        /// 
        /// You should find already see IDs at PLTErrorData.DialogIDs from the Resources here you can deposite a new one.
        /// 
        /// 
        public static DialogResult ShowError(int dialogID,
            string footer,
            GenericDialogIcons footerIcon, Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // One string followed by an icon is read as footer, not content.
            return ShowExceptionMessageError(exception, dialogID: dialogID, -1, owner: null, title: null, mainInstruction: null,
                content: null, footer: footer, footerIcon: footerIcon,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }
        /// Use this w/o owner Window or one of the already stated signatures is that is possible.
        /// This does not omit the default title we perhaps will provide.
        /// 
        /// You should find already see IDs at PLTErrorData.DialogIDs from the Resources here you can deposite a new one.
        /// 
        /// 
        public static DialogResult ShowError(int dialogID, short formWidth,
            string footer,
            GenericDialogIcons footerIcon, Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return ShowExceptionMessageError(exception, dialogID, formWidth, owner: null, title: null, mainInstruction: null,
                content: null, footer: footer, footerIcon: footerIcon,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// "Footer" here you want to show the detail of exception. You can pass null here.
        /// </summary>
        /// <example>
        /// </example>
        /// <returns></returns>
        public static DialogResult ShowError(int dialogID, IWin32Window owner,
                                                    string mainInstruction, string content, Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Two strings before the exception are read as mainInstruction then content.
            return ShowExceptionMessageError(exception, dialogID: dialogID, -1, owner, title: null, mainInstruction: mainInstruction, content: content, footer: null, footerIcon: GenericDialogIcons.None,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// "Footer" here you want to show the detail of exception. You can pass null here.
        /// </summary>
        /// <example>
        /// </example>
        /// <returns></returns>
        public static DialogResult ShowError(int dialogID, short formWidth, IWin32Window owner,
                                                    string mainInstruction, string content, Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return ShowExceptionMessageError(exception, dialogID: dialogID, formWidth, owner, title: null, mainInstruction: mainInstruction, content: content, footer: null, footerIcon: GenericDialogIcons.None,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// Use this w/o owner Window or one of the already stated signatures is that is possible.
        /// This does not omit the default title we perhaps will provide.
        /// 
        /// You should find already see IDs at PLTErrorData.DialogIDs from the Resources here you can deposite a new one.
        /// 
        /// 
        public static DialogResult ShowError(int dialogID,
            string mainInstruction,
            string content,
            Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Two strings before the exception are mainInstruction and content. A single string,
            // as in the overload further down, is content.
            return ShowExceptionMessageError(exception, dialogID: dialogID, -1, owner: null, title: null, mainInstruction: mainInstruction,
                content: content, footer: null, footerIcon: GenericDialogIcons.None,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }
        /// Use this w/o owner Window or one of the already stated signatures is that is possible.
        /// This does not omit the default title we perhaps will provide.
        /// 
        /// You should find already see IDs at PLTErrorData.DialogIDs from the Resources here you can deposite a new one.
        /// 
        /// 
        public static DialogResult ShowError(int dialogID, short formWidth,
            string mainInstruction,
            string content,
            Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return ShowExceptionMessageError(exception, dialogID: dialogID, formWidth, owner: null, title: null, mainInstruction: mainInstruction,
                content: content, footer: null, footerIcon: GenericDialogIcons.None,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// "Footer" here you want to show the detail of exception. You can pass null here.
        /// </summary>
        /// <example>
        /// </example>
        /// <returns></returns>
        public static DialogResult ShowError(int dialogID, IWin32Window owner,
                                                    string mainInstruction, Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Its leading parameter types match the content overload further down. Name
            // mainInstruction: to be sure this one is chosen.
            return ShowExceptionMessageError(exception, dialogID: dialogID, -1, owner, title: null, mainInstruction: mainInstruction, content: null, footer: null, footerIcon: GenericDialogIcons.None,
                false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// "Footer" here you want to show the detail of exception. You can pass null here.
        /// </summary>
        /// <example>
        /// </example>
        /// <returns></returns>
        public static DialogResult ShowError(int dialogID, short formWidth, IWin32Window owner,
                                                    string mainInstruction, Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return ShowExceptionMessageError(exception, dialogID, formWidth, owner, title: null, mainInstruction: mainInstruction, content: null,
                footer: null, footerIcon: GenericDialogIcons.None,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// Use this w/o owner Window or one of the already stated signatures is that is possible.
        /// This does not omit the default title we perhaps will provide.
        /// 
        /// You should find already see IDs at PLTErrorData.DialogIDs from the Resources here you can deposite a new one.
        /// 
        /// 
        public static DialogResult ShowError(int dialogID,
            Exception exception, string mainInstruction, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // With the exception first, the single string is mainInstruction. With the exception
            // last, the single string is content.
            return ShowExceptionMessageError(exception, dialogID: dialogID, -1, owner: null, title: null, mainInstruction: mainInstruction,
                content: null, footer: null, footerIcon: GenericDialogIcons.None, false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }
        /// Use this w/o owner Window or one of the already stated signatures is that is possible.
        /// This does not omit the default title we perhaps will provide.
        /// 
        /// You should find already see IDs at PLTErrorData.DialogIDs from the Resources here you can deposite a new one.
        /// 
        /// 
        public static DialogResult ShowError(int dialogID, short formWidth,
            Exception exception, string mainInstruction, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return ShowExceptionMessageError(exception, dialogID, formWidth, owner: null, title: null, mainInstruction: mainInstruction,
                content: null, footer: null, footerIcon: GenericDialogIcons.None, false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// "Footer" here you want to show the detail of exception. You can pass null here.
        /// </summary>
        /// <example>
        /// </example>
        /// <returns></returns>
        public static DialogResult ShowError(int dialogID, IWin32Window owner,
                                                    string content, Exception exception,
            bool noMainInstraction = true, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // As with the similar pair above, naming content: or passing the bool keeps the call
            // off the mainInstruction overload.
            return ShowExceptionMessageError(exception, dialogID: dialogID, -1, owner, title: null, mainInstruction: null, content: content,
                footer: null, footerIcon: GenericDialogIcons.None,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// "Footer" here you want to show the detail of exception. You can pass null here.
        /// </summary>
        /// <example>
        /// </example>
        /// <returns></returns>
        public static DialogResult ShowError(int dialogID, short formWidth, IWin32Window owner,
                                                    string content, Exception exception,
            bool noMainInstraction = true, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return ShowExceptionMessageError(exception, dialogID, formWidth, owner, title: null, mainInstruction: null, content: content,
                footer: null, footerIcon: GenericDialogIcons.None,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }


        /// Use this w/o owner Window or one of the already stated signatures is that is possible.
        /// This does not omit the default title we perhaps will provide.
        /// 
        /// You should find already see IDs at PLTErrorData.DialogIDs from the Resources here you can deposite a new one.
        /// 
        /// 
        public static DialogResult ShowError(int dialogID,
            string content, Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The single string before the exception is content, and mainInstruction stays null.
            return ShowExceptionMessageError(exception, dialogID: dialogID, -1, owner: null, title: null, mainInstruction: null,
                content: content, footer: null, footerIcon: GenericDialogIcons.None,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }
        /// Use this w/o owner Window or one of the already stated signatures is that is possible.
        /// This does not omit the default title we perhaps will provide.
        /// 
        /// You should find already see IDs at PLTErrorData.DialogIDs from the Resources here you can deposite a new one.
        /// 
        /// 
        public static DialogResult ShowError(int dialogID, short formWidth,
            string content, Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return ShowExceptionMessageError(exception, dialogID: dialogID, formWidth, owner: null, title: null, mainInstruction: null,
                content: content, footer: null, footerIcon: GenericDialogIcons.None,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// "Footer" here you want to show the detail of exception. You can pass null here.
        /// </summary>
        /// <example>
        /// </example>
        /// <returns></returns>
        public static DialogResult ShowError(int dialogID, IWin32Window owner,
             Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Only the exception and the ID are forwarded, so the shown texts are the defaults.
            return ShowExceptionMessageError(exception, dialogID: dialogID, -1, owner, title: null, mainInstruction: null, content: null,
                footer: null, footerIcon: GenericDialogIcons.None,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// "Footer" here you want to show the detail of exception. You can pass null here.
        /// </summary>
        /// <example>
        /// </example>
        /// <returns></returns>
        public static DialogResult ShowError(int dialogID, short formWidth, IWin32Window owner,
                                                    Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return ShowExceptionMessageError(exception, dialogID, formWidth, owner, title: null, mainInstruction: null, content: null,
                footer: null, footerIcon: GenericDialogIcons.None,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// Use this w/o owner Window or one of the already stated signatures is that is possible.
        /// This does not omit the default title we perhaps will provide.
        /// 
        /// You should find already see IDs at PLTErrorData.DialogIDs from the Resources here you can deposite a new one.
        /// 
        /// 
        public static DialogResult ShowError(int dialogID,
             Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The caller's dialogID keys the stored record even though no text is passed.
            return ShowExceptionMessageError(exception, dialogID: dialogID, -1, owner: null, title: null, mainInstruction: null,
                content: null, footer: null, footerIcon: GenericDialogIcons.None,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }
        /// Use this w/o owner Window or one of the already stated signatures is that is possible.
        /// This does not omit the default title we perhaps will provide.
        /// 
        /// You should find already see IDs at PLTErrorData.DialogIDs from the Resources here you can deposite a new one.
        /// 
        /// 
        public static DialogResult ShowError(int dialogID, short formWidth,
             Exception exception, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return ShowExceptionMessageError(exception, dialogID, formWidth, owner: null, title: null, mainInstruction: null,
                content: null, footer: null, footerIcon: GenericDialogIcons.None,
                useVerificationFlag: false, skipReminder: SkipReminderFlag.None, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// Central entry point; every overload that returns the full DoNotShowAgainFlagDialogResult
        /// ends here. Because all parameters are optional, ShowError() with no arguments binds to
        /// this overload. In positional order, content comes before mainInstruction, which is the
        /// reverse of the exception overloads, so call it with named arguments. The result is
        /// whatever GetDefinition yields for dialogID.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(
            int dialogID = -9,
            short formWidth = -1,
            IWin32Window owner = null,
            string title = null,
            string content = null,
            string mainInstruction = null,
            string footer = null,
            GenericDialogIcons footerIcon = GenericDialogIcons.None,
            bool useVerificationFlag = false,
            SkipReminderFlag skipReminder = SkipReminderFlag.None,
            bool reduceSkipReminder = false,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null,
            bool baseDlg = true
        )
        {
            string buttonTextReminder = null;

            // Null or empty content skips the split, so buttonTextReminder stays null and the form
            // gets no reminder button text.
            if (!String.IsNullOrEmpty(content))
            {
                // The content can be devided by the sign | to get a button text let this be PLTMessageDefinition.SkipReminderButtonText.CBNoMoreNotifications.
                var textSplit = content.Split('|');

                if (textSplit.Length > 1)
                {
                    // Only the first two pieces are used. "Disk full|Skip next time|x" gives
                    // content "Disk full" and button text "Skip next time", and "x" is dropped. A
                    // trailing bar, as in "Disk full|", gives an empty rather than null button
                    // text. A leading bar gives empty content.
                    content = textSplit[0];
                    buttonTextReminder = textSplit[1];
                }
            }

            // If no button Texts where passed forward the static instance
            if (buttonTexts == null)
            {
                // The shared c_buttonTexts instance goes to the form. The DoNotShowAgain overloads
                // below pass it explicitly, which has the same effect as passing null.
                buttonTexts = c_buttonTexts;
            }

            // NEW build without ownerHandle - with ownerHandle - dispose the form
            DialogResult dlgResult;

            // The form is disposed as soon as the modal loop returns, so anything needed from it
            // must be read before the closing brace. The title falls back to OverallTitle when it
            // is null or empty. The width falls back to FormWidth only for exactly -1, so 0 or any
            // other negative value is passed on unchanged. Buttons are always OK and the main icon
            // is always Error, whatever the caller wants.
            using (GenericDialogForm formDialog = new GenericDialogForm(
                                                   dialogID,
                                                   title: String.IsNullOrEmpty(title) ? OverallTitle : title,
                                                   mainInstruction: mainInstruction,
                                                   content: content,
                                                   buttons: GenericDialogButtons.OK,
                                                   mainIcon: GenericDialogIcons.Error,
                                                   expandedInfo: buttonTextReminder,
                                                   footer: footer,
                                                   footerIcon: footerIcon,
                                                   useVerificationFlag: useVerificationFlag,
                                                   taskButtons: null,
                                                   defaultTaskButtonIndex: 0,
                                                   radioButtons: null,
                                                   defaultRadioButtonIndex: 0,
                                                   useToolWindowOnXP: UseToolWindowStyle,
                                                   formWidth == -1 ? FormWidth : formWidth,
                                                   playSystemSounds: PlaySystemSounds,
                                                   formIcon: _imageFormIcon,
                                                   formImage: _imageFormImage,
                                                   skipReminder: skipReminder,
                                                   reduceSkipReminder: reduceSkipReminder,
                                                   buttonTexts: buttonTexts
                )
            )
            {

                // Handlers are attached to this form instance only, and the static handler values
                // are read at this moment. A handler assigned while the dialog is open does not
                // fire for it. The form holds the subscription and is disposed afterwards, so the
                // handlers do not stay attached to anything beyond this dialog.
                if (OnGenericDialogFormShown != null)
                {

                    formDialog.Shown += OnGenericDialogFormShown;
                }
                if (OnGenericDialogFormClosed != null)
                {
                    formDialog.FormClosed += OnGenericDialogFormClosed;
                }


                // With an owner, the dialog is tied to that window. Without one, ShowDialog() lets
                // Windows Forms use the thread's currently active window, if there is one.
                if (owner != null)
                {
                    dlgResult = formDialog.ShowDialog(owner);
                }
                else
                {
                    dlgResult = formDialog.ShowDialog();
                }

                // These values are read inside the using block because the form is disposed when
                // the block ends. They are static, so every call overwrites them and they reflect
                // the last dialog closed, including one that ended with Abort.
                VerificationChecked = formDialog.VerificationCheckBoxChecked;
                CurrentSkipReminderFlag = formDialog.CurrentSkipReminder;
            }

            // The record is keyed by dialogID alone. Every overload without an ID passes -9, so
            // all those dialogs read and write one shared record. A dialog that needs its own
            // remembered "don't show again" state must pass a distinct ID.
            DoNotShowAgainFlagDialogResult definition = DoNotShowAgainFlagDialogResultStorage.GetDefinition(dialogID);

            // An Abort result leaves the stored record and the registry untouched. The returned
            // definition then holds whatever GetDefinition supplied for this dialogID, not the
            // outcome of this dialog. Every other DialogResult overwrites the record and persists
            // it.
            if (dlgResult != DialogResult.Abort)
            {
                definition.DlgResult = dlgResult;
                definition.DoNotShowAgainFlag = VerificationChecked;
                definition.CurrentSkipReminderFlag = CurrentSkipReminderFlag;
                // The three fields above are assigned before ToRegistry so the persisted record
                // carries this dialog's values. Reversing the order would store the previous
                // state.
                DoNotShowAgainFlagDialogResultStorage.ToRegistry(dialogID);
            }

            return definition;
        }

        /// <summary>
        /// The simpliest version of the GenericDialog
        /// </summary>
        /// <param name="owner">the owner window handle</param>
        /// <param name="mainInstruction">a kind of 3 line addition for the dialog below the title. Like: Bitte w√§hlen Sie eine der angeboteben Varianten.</param>
        /// <param name="content"> Here the main content of your overall text. Like: Welche Sonderzeichen sind f√ºr die Suche von Bedeutung ?</param>
        /// <param name="footer"> A possible collapsible section of the dialog. E.g. Like: Bitte beachten Sie, dass alle Sonderzeichen betrachtbar bleiben.</param>
        /// <param name="footerIcon"> The footer icon to get the users attention in advance. Here e.g.: GenericDialogIcons.Warning</param>
        /// <param name="useVerificationFlag">This flag will display an ckechable "do-no-idea-again" flag - and return true as DoNotShowAgainFlag in the DoNotShowAgainFlagDialogResult</param>
        /// <returns></returns>
        public static DoNotShowAgainFlagDialogResult ShowError(IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag)
        {
            // This group returns the full stored record, so the caller can read
            // DoNotShowAgainFlag. That flag is taken from VerificationChecked after the dialog
            // closes. All of these overloads use ID -9 and therefore share one record.
            return ShowError(dialogID: -9, formWidth: -1, owner, title: null, content: content, mainInstruction: mainInstruction, footer: footer, footerIcon, useVerificationFlag,
                reduceSkipReminder: false, skipReminder: SkipReminderFlag.None, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// The width is a short in second position. An int variable needs a cast to reach this
        /// overload.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(IWin32Window owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag)
        {
            return ShowError(-9, formWidth, owner, title: null, content: content, mainInstruction: mainInstruction, footer: footer, footerIcon, useVerificationFlag,
                reduceSkipReminder: false, skipReminder: SkipReminderFlag.None, buttonTexts: c_buttonTexts);
        }

        public static DoNotShowAgainFlagDialogResult ShowError(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag)
        {
            return ShowError(dialogID: -9, formWidth: -1, owner: null, title: null, content: content, mainInstruction: mainInstruction, footer: footer, footerIcon, useVerificationFlag,
                reduceSkipReminder: false, skipReminder: SkipReminderFlag.None, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Both this overload and the content variant below take a string then a short. They are
        /// told apart only by the number of strings before the icon: three here, two below.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag)
        {
            return ShowError(-9, formWidth, owner: null, title: null, content: content, mainInstruction: mainInstruction, footer: footer, footerIcon, useVerificationFlag, 
                reduceSkipReminder: false, skipReminder: SkipReminderFlag.None, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Without mainInstruction, the first string after the owner is content. The overload above
        /// with one more string reads it as mainInstruction.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag)
        {
            return ShowError(dialogID: -9, formWidth: -1, owner, title: null, content: content, mainInstruction: null, footer: footer, footerIcon, useVerificationFlag,
                reduceSkipReminder: false, skipReminder: SkipReminderFlag.None, buttonTexts: c_buttonTexts);
        }

        public static DoNotShowAgainFlagDialogResult ShowError(IWin32Window owner, short formWidth, string content, string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag)
        {
            return ShowError(dialogID: -9, formWidth, owner, title: null, content: content, mainInstruction: null, footer: footer, footerIcon, useVerificationFlag,
                reduceSkipReminder: false, skipReminder: SkipReminderFlag.None, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Two strings then an icon are read as content and footer.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(string content, string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag)
        {
            return ShowError(dialogID: -9, formWidth: -1, owner: null, title: null, content: content, mainInstruction: null, footer: footer, footerIcon, useVerificationFlag,
                reduceSkipReminder: false, skipReminder: SkipReminderFlag.None, buttonTexts: c_buttonTexts);
        }

        public static DoNotShowAgainFlagDialogResult ShowError(string content, short formWidth, string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag)
        {
            return ShowError(-9, formWidth, owner: null, title: null, content: content, mainInstruction: null, footer: footer, footerIcon, useVerificationFlag,
                reduceSkipReminder: false, skipReminder: SkipReminderFlag.None, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Same texts as the record-returning overload but without the bool. Only DlgResult is
        /// returned and verification is off. Adding a bool argument switches the call to the
        /// overload that returns the full record.
        /// </summary>
        public static DialogResult ShowError(IWin32Window owner, string mainInstruction,
            string content,
            string footer,
            GenericDialogIcons footerIcon)
        {
            return ShowError(dialogID: -9, formWidth: -1, owner, title: null, content: content, mainInstruction: mainInstruction, footer: footer, footerIcon, useVerificationFlag: false,
                reduceSkipReminder: false, skipReminder: SkipReminderFlag.None, buttonTexts: c_buttonTexts).DlgResult;
        }
    }

}
