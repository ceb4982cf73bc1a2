/*
 * Many static ShowMessageBox overloads on the partial GenericDialog class each accept a different
 * subset of width, owner window, buttons, main icon, expanded text, footer, footer icon,
 * verification flag and button texts, and fill the rest with fixed defaults. Overloads that take a
 * bool useVerificationFlag return DoNotShowAgainFlagDialogResult and each forwards to a
 * sixteen-argument ShowMessageBox with the same trailing values. Overloads without that bool
 * return a plain DialogResult and step down through other overloads, some of them in this file,
 * before anything is shown. No state is kept here; each call only rearranges arguments, so the
 * argument types and count a caller writes decide at compile time which chain runs.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{
    public partial class GenericDialog
    {
        #region ShowMessageBox with dialog result and with OK, YES, NO, CANCEL 

        /// <summary>
        /// Shows the messageBox, similar to Microsoft.TaskDialog
        /// </summary> 
        /// <param name="mainInstruction"> hyper-link is not supported </param>
        /// <param name="content">support hyper-link http://, https:// and mailto://</param> 
        /// <param name="footer">support hyper-link http://, https:// and mailto://</param>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth,
            IWin32Window owner,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Forwards with null in the fourth slot and null expanded text; SkipReminderFlag.None,
            // false and true are the fixed trailing values that every flag-returning overload in
            // this file passes after the flag.
            return ShowMessageBox(dialogID, formWidth, owner, null, mainInstruction, content,
                buttons, mainIcon, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// The bool useVerificationFlag is the only difference from the otherwise identical
        /// overload returning DialogResult, so leaving that argument out switches the caller to the
        /// plain-result path and changes the return type.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // With no width and no owner parameter, -1 goes where formWidth would go and null
            // where the owner would go; the footer and footer icon still pass through unchanged.
            return ShowMessageBox(dialogID, -1, null, null, mainInstruction, content, buttons, mainIcon, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Shows the messageBox, similar to Microsoft.TaskDialog
        /// </summary> 
        /// <param name="mainInstruction"> hyper-link is not supported </param>
        /// <param name="content">support hyper-link http://, https:// and mailto://</param> 
        /// <param name="footer">support hyper-link http://, https:// and mailto://</param>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            string footer, GenericDialogIcons footerIcon,
            bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // formWidth is a short, so a call such as ShowMessageBox(5, 400, "Title", "Text", ...)
            // binds to a width-taking overload: the constant 400 fits in a short and converts
            // implicitly.
            return ShowMessageBox(dialogID, formWidth, null, null, mainInstruction, content,
                buttons, mainIcon, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// No useVerificationFlag argument, so this overload and its siblings take the plain
        /// DialogResult path instead of the flag-returning one.
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID,
            IWin32Window owner,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            string footer, GenericDialogIcons footerIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Inserts null as the expanded information between the main icon and the footer, so
            // footer and footerIcon keep their positions in the longer call.
            return ShowMessageBox(dialogID, owner, mainInstruction, content, buttons, mainIcon, null, 
                footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// Width-and-owner form of the plain-result overload that takes a footer.
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID, short formWidth,
            IWin32Window owner,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            string footer, GenericDialogIcons footerIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The target takes the width before the owner and expanded text after the icon;
            // passing null there leaves the expandable section empty.
            return ShowMessageBox(dialogID, formWidth, owner, mainInstruction, content,
                    buttons, mainIcon, null, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// Neither owner nor width is supplied; the result is a plain DialogResult.
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            string footer, GenericDialogIcons footerIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The null literal in the second position binds to the IWin32Window owner parameter
            // because it cannot convert to a short width.
            return ShowMessageBox(dialogID, null, mainInstruction, content, buttons, mainIcon, null, 
                footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// Width but no owner; returns a plain DialogResult.
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID, short formWidth,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            string footer, GenericDialogIcons footerIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes formWidth unchanged, with null for both owner and expanded information; the
            // footer arguments keep their order.
            return ShowMessageBox(dialogID, formWidth, null, mainInstruction, content,
                    buttons, mainIcon, null, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// Shows the message box with DoNotShowAgain Flag, similar to Microsoft.TaskDialog
        /// </summary> 
        /// <param name="mainInstruction"> hyper-link is not supported </param>
        /// <param name="content">support hyper-link http://, https:// and mailto://</param> 

        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID,
            IWin32Window owner,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // With no footer parameters, this sends null footer text and GenericDialogIcons.None
            // as the footer icon, along with -1 for width.
            return ShowMessageBox(dialogID, -1, owner, null, mainInstruction, content,
                buttons, mainIcon, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Adds formWidth to the footer-less flag overload; the owner is passed through.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth,
            IWin32Window owner,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Same defaults as the owner-only footer-less overload, except that the caller's
            // formWidth replaces -1.
            return ShowMessageBox(dialogID, formWidth, owner, null, mainInstruction, content,
                buttons, mainIcon, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Smallest flag-returning form with caller-chosen buttons: only the id, texts, buttons,
        /// icon, flag and optional button texts come from the caller.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Everything absent is filled in: -1 width, null owner, null fourth argument, null
            // expanded and footer text, and no footer icon.
            return ShowMessageBox(dialogID, -1, null, null, mainInstruction, content, buttons, mainIcon, null, null, GenericDialogIcons.None,
                useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false , buttonTexts, true);
        }

        /// <summary>
        /// Width-only form of the footer-less flag overload.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            bool useVerificationFlag,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Forwards formWidth with a null owner; footer text is null and the footer icon is
            // None.
            return ShowMessageBox(dialogID, formWidth, null, null, mainInstruction, content,
                buttons, mainIcon, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Shows the messageBox
        /// </summary> 
        /// <param name="mainInstruction"> hyper-link is not supported </param>
        /// <param name="content">support hyper-link http://, https:// and mailto://</param>
        /// <returns> System.Windows.Forms.DialogResult</returns> 

        public static DialogResult ShowMessageBox(int dialogID,
            IWin32Window owner,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Reaches the same footer-capable overload as the footer-taking sibling, but with null
            // expanded text, null footer and GenericDialogIcons.None, so footer-less and footer
            // callers share one call shape.
            return ShowMessageBox(dialogID, owner, mainInstruction, content, buttons, mainIcon, null, null, GenericDialogIcons.None, buttonTexts);
        }

        /// <summary>
        /// Plain-result overload with width and owner but no footer.
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID, short formWidth,
            IWin32Window owner,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Fills the three display arguments after the icon with null, null and
            // GenericDialogIcons.None before the button texts.
            return ShowMessageBox(dialogID, formWidth, owner, mainInstruction, content, buttons, mainIcon, null,null, GenericDialogIcons.None, buttonTexts);
        }

        /// <summary>
        /// No width, owner or footer; returns a DialogResult.
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes a null owner and otherwise mirrors the owner-taking footer-less call: null
            // expanded text, null footer and no footer icon.
            return ShowMessageBox(dialogID, null, mainInstruction, content, buttons, mainIcon, null, null, GenericDialogIcons.None, buttonTexts);
        }
        
        /// <summary>
        /// Width without owner or footer.
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID, short formWidth,
            string mainInstruction, string content, 
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Supplies a null owner and null expanded text, a null footer and
            // GenericDialogIcons.None to the width-taking overload that accepts expanded text.
            return ShowMessageBox(dialogID, formWidth, null, mainInstruction, content, buttons, mainIcon, null, null, GenericDialogIcons.None, buttonTexts);
        }

        #endregion

        #region ShowMessageBox with dialog result and with OK Button only 

        /// <summary>
        /// Show the message box with a message and a expended section with an OK button
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID,
                                                  IWin32Window owner,
                                                  string mainInstruction, string content,
                                                  GenericDialogIcons mainIcon,
                                                  string expandedInfo,
                                                  string footer, GenericDialogIcons footerIcon,
                                                  bool useVerificationFlag,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The button set is fixed to GenericDialogButtons.OK, so callers in this region cannot
            // choose buttons; buttonTexts is still forwarded unchanged.
            return ShowMessageBox(dialogID, -1, owner, null, mainInstruction, content,
                GenericDialogButtons.OK, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// OK-only flag overload with width, owner, expanded text and footer.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth,
                                                  IWin32Window owner,
                                                  string mainInstruction, string content,
                                                  GenericDialogIcons mainIcon,
                                                  string expandedInfo,
                                                  string footer, GenericDialogIcons footerIcon,
                                                  bool useVerificationFlag,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Same argument shape as the owner-only OK overload with expanded text, with formWidth
            // in place of -1.
            return ShowMessageBox(dialogID, formWidth, owner, null, mainInstruction, content,
                GenericDialogButtons.OK, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Drops width and owner from the expanded-text OK overload.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, 
                                                  string mainInstruction, string content,
                                                  GenericDialogIcons mainIcon,
                                                  string expandedInfo,
                                                  string footer, GenericDialogIcons footerIcon,
                                                  bool useVerificationFlag,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // -1 and null supply width and owner; expandedInfo is forwarded in the slot that the
            // general overloads fill with null.
            return ShowMessageBox(dialogID, -1, null, null, mainInstruction, content,
                GenericDialogButtons.OK, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Width but no owner, OK button only, with expanded text and footer.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth,
                                                  string mainInstruction, string content,
                                                  GenericDialogIcons mainIcon,
                                                  string expandedInfo,
                                                  string footer, GenericDialogIcons footerIcon,
                                                  bool useVerificationFlag,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Forwards formWidth with a null owner; the main icon still comes from the caller.
            return ShowMessageBox(dialogID, formWidth, null, null, mainInstruction, content,
                GenericDialogButtons.OK, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Show the message box with a message 
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID,
                                                  IWin32Window owner,
                                                  string mainInstruction, string content,
                                                  GenericDialogIcons mainIcon,
                                                  string expandedInfo,
                                                  string footer, GenericDialogIcons footerIcon,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Calls the overload that also takes the verification flag, passing false, and returns
            // only the DlgResult property of what comes back, discarding the rest of the result.
            return ShowMessageBox(dialogID, owner, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, expandedInfo, footer, footerIcon, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// Width-and-owner form of the OK-only plain-result overload with expanded text.
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID, short formWidth,
                                                  IWin32Window owner,
                                                  string mainInstruction, string content,
                                                  GenericDialogIcons mainIcon,
                                                  string expandedInfo,
                                                  string footer, GenericDialogIcons footerIcon,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Like the owner-only form, this passes false for the flag and unwraps DlgResult;
            // formWidth is placed before the owner.
            return ShowMessageBox(dialogID, formWidth, owner, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, expandedInfo, footer, footerIcon, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// No owner or width, but takes expanded text and footer.
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID, 
                                                  string mainInstruction, string content,
                                                  GenericDialogIcons mainIcon,
                                                  string expandedInfo,
                                                  string footer, GenericDialogIcons footerIcon,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Unlike the owner-taking sibling, this neither passes false nor unwraps DlgResult; it
            // calls the ten-argument plain-result overload with a null owner, so the two siblings
            // reach the dialog by different routes.
            return ShowMessageBox(dialogID, null, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, expandedInfo, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// Width without owner, OK only, with expanded text and footer.
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID, short formWidth,
                                                  string mainInstruction, string content,
                                                  GenericDialogIcons mainIcon,
                                                  string expandedInfo,
                                                  string footer, GenericDialogIcons footerIcon,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes a null owner into the width-taking overload, which receives expandedInfo,
            // footer and footerIcon in that order.
            return ShowMessageBox(dialogID, formWidth, null, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, expandedInfo, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// Show the message box with a message and a checkBox
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID,
                                                  IWin32Window owner,
                                                  string mainInstruction, string content,
                                                  GenericDialogIcons mainIcon,
                                                  string footer, GenericDialogIcons footerIcon,
                                                  bool useVerificationFlag,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // OK-only flag overload without expanded text: null fills the expanded slot and the
            // caller's footer passes through.
            return ShowMessageBox(dialogID, -1, owner, null, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Adds formWidth to the OK-only flag overload that takes a footer.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth,
                                                  IWin32Window owner,
                                                  string mainInstruction, string content,
                                                  GenericDialogIcons mainIcon,
                                                  string footer, GenericDialogIcons footerIcon,
                                                  bool useVerificationFlag,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Same shape as the owner-only OK footer call, with formWidth instead of -1.
            return ShowMessageBox(dialogID, formWidth, owner, null, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// No width or owner parameter; OK button, footer and flag only.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID,
                                                  string mainInstruction, string content,
                                                  GenericDialogIcons mainIcon,
                                                  string footer, GenericDialogIcons footerIcon,
                                                  bool useVerificationFlag,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // -1 and null supply the width and owner; expanded text is null.
            return ShowMessageBox(dialogID, -1, null, null, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Width but no owner, OK only, with footer and flag.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth,
                                                  string mainInstruction, string content,
                                                  GenericDialogIcons mainIcon,
                                                  string footer, GenericDialogIcons footerIcon,
                                                  bool useVerificationFlag,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Forwards formWidth with a null owner and null expanded text.
            return ShowMessageBox(dialogID, formWidth, null, null, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }
        
        /// <summary>
        /// Show the message box with a message 
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID,
                                                  IWin32Window owner,
                                                  string mainInstruction, string content,
                                                  GenericDialogIcons mainIcon,
                                                  string footer, GenericDialogIcons footerIcon,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // OK-only plain result with footer: null expanded text keeps the footer in its slot.
            return ShowMessageBox(dialogID, owner, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, null, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// Width-and-owner form of the OK-only plain-result overload with a footer.
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID, short formWidth,
                                                  IWin32Window owner,
                                                  string mainInstruction, string content,
                                                  GenericDialogIcons mainIcon,
                                                  string footer, GenericDialogIcons footerIcon,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Inserts null as expanded text between mainIcon and footer.
            return ShowMessageBox(dialogID, formWidth, owner, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon,null, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// No width or owner; OK only, with footer.
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID,
                                                  string mainInstruction, string content,
                                                   GenericDialogIcons mainIcon,
                                                  string footer, GenericDialogIcons footerIcon,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes a null owner and null expanded text into the ten-argument plain-result
            // overload.
            return ShowMessageBox(dialogID, null, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, null, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// Width without owner; OK only, with footer.
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID, short formWidth,
                                                  string mainInstruction, string content,
                                                  GenericDialogIcons mainIcon,
                                                  string footer, GenericDialogIcons footerIcon,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Null owner and null expanded text go to the width-taking overload.
            return ShowMessageBox(dialogID, formWidth, null, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, null, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// Show the message box with a message and a checkBox
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID,
                                                  IWin32Window owner,
                                                  string mainInstruction, string content,
                                                  GenericDialogIcons mainIcon,
                                                  bool useVerificationFlag,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Minimal OK-only flag overload: null expanded text, null footer and
            // GenericDialogIcons.None as the footer icon.
            return ShowMessageBox(dialogID, -1, owner, null, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Adds formWidth to the minimal OK-only flag overload.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth,
                                                  IWin32Window owner,
                                                  string mainInstruction, string content,
                                                  GenericDialogIcons mainIcon,
                                                  bool useVerificationFlag,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Same defaults as the owner-only minimal overload, with the caller's formWidth in
            // place of -1.
            return ShowMessageBox(dialogID, formWidth, owner, null, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Only id, texts, icon and flag; everything else is defaulted.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID,
                                                  string mainInstruction, string content,
                                                  GenericDialogIcons mainIcon,
                                                  bool useVerificationFlag,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // -1 width and null owner on top of the minimal OK defaults.
            return ShowMessageBox(dialogID, -1, null, null, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Width without owner; minimal OK-only flag overload.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth,
                                                  string mainInstruction, string content,
                                                  GenericDialogIcons mainIcon,
                                                  bool useVerificationFlag,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Forwards formWidth and a null owner with the minimal OK defaults.
            return ShowMessageBox(dialogID, formWidth, null, null, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Show the message box with a message 
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID,
                                                  IWin32Window owner,
                                                  string mainInstruction, string content,
                                                  GenericDialogIcons mainIcon,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Does not jump straight to the longest overload; it calls the owner-taking
            // plain-result overload with buttons, which then adds null expanded text, null footer
            // and no footer icon, so changing those defaults also changes this one.
            return ShowMessageBox(dialogID, owner, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, buttonTexts);
        }

        /// <summary>
        /// Width and owner with OK only and no footer.
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID, short formWidth,
                                                  IWin32Window owner,
                                                  string mainInstruction, string content,
                                                  GenericDialogIcons mainIcon,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Fixes the buttons to OK and reuses the width-and-owner overload that takes buttons.
            return ShowMessageBox(dialogID, formWidth, owner, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, buttonTexts);
        }

        /// <summary>
        /// Shortest OK-only plain-result form: id, texts and icon.
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID,
                                                  string mainInstruction, string content,
                                                  GenericDialogIcons mainIcon,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The null owner binds to the IWin32Window-taking overload with buttons, since null
            // cannot convert to the short formWidth.
            return ShowMessageBox(dialogID, null, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, buttonTexts);
        }

        /// <summary>
        /// Width without owner; OK only.
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID, short formWidth,
                                                  string mainInstruction, string content,
                                                  GenericDialogIcons mainIcon,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passes a null owner into the width-and-owner overload with buttons.
            return ShowMessageBox(dialogID, formWidth, null, mainInstruction, content, GenericDialogButtons.OK,
                mainIcon, buttonTexts);
        }

        #endregion

        #region ShowMessageBox  with dialog result and without OK button 

        /// <summary>
        /// Shows the message box with a message and a expended section
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID,
                                                  IWin32Window owner,
                                                  string mainInstruction, string content,
                                                  GenericDialogButtons buttons,
                                                  string expandedInfo,
                                                  string footer, GenericDialogIcons footerIcon,
                                                  bool useVerificationFlag,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // This region has no mainIcon parameter: GenericDialogIcons.Information is always
            // passed as the main icon, while the caller still chooses the buttons.
            return ShowMessageBox(dialogID, -1, owner, null, mainInstruction, content, buttons,
                GenericDialogIcons.Information, expandedInfo, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Adds formWidth to the Information-icon overload with expanded text.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth,
                                                  IWin32Window owner,
                                                  string mainInstruction, string content,
                                                  GenericDialogButtons buttons,
                                                  string expandedInfo,
                                                  string footer, GenericDialogIcons footerIcon,
                                                  bool useVerificationFlag,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Same as the owner-only Information-icon overload, with formWidth replacing -1.
            return ShowMessageBox(dialogID, formWidth, owner, null, mainInstruction, content, buttons,
                GenericDialogIcons.Information, expandedInfo, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// No width or owner; Information icon with caller buttons, expanded text and footer.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, 
                                                  string mainInstruction, string content,
                                                  GenericDialogButtons buttons,
                                                  string expandedInfo,
                                                  string footer, GenericDialogIcons footerIcon,
                                                  bool useVerificationFlag,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // -1 width and null owner, with Information as the fixed main icon.
            return ShowMessageBox(dialogID, -1, null, null, mainInstruction, content, buttons,
                GenericDialogIcons.Information, expandedInfo, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }

        /// <summary>
        /// Width without owner; Information icon with expanded text and footer.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth,
                                                  string mainInstruction, string content,
                                                  GenericDialogButtons buttons,
                                                  string expandedInfo,
                                                  string footer, GenericDialogIcons footerIcon,
                                                  bool useVerificationFlag,
                                                  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Forwards formWidth with a null owner; the main icon stays Information and
            // expandedInfo keeps its slot.
            return ShowMessageBox(dialogID, formWidth, null, null, mainInstruction, content, buttons,
                GenericDialogIcons.Information, expandedInfo, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }
        #endregion
    }
}
