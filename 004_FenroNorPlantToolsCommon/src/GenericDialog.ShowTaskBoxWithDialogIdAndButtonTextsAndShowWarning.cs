/*
 * Shows task boxes and warnings through static GenericDialog overloads. Each ShowTaskBox overload
 * fills in the arguments it leaves out, such as formWidth -1, a null owner, the Question icon, no
 * footer, verification false, task index 0 and SkipReminderFlag.None, and hands off to a fuller
 * ShowTaskBox overload. The full ShowWarning does the real work. It splits content at '|' into
 * body and expandable text, builds a GenericDialogForm with one OK button and a Warning icon, and
 * shows it modally. It then copies the checkbox and skip-reminder state into static properties
 * and, unless the dialog was aborted, writes the outcome into
 * DoNotShowAgainFlagDialogResultStorage for the dialog ID and calls ToRegistry. The shorter
 * ShowWarning overloads supply c_buttonTexts and defaults, and return either the stored result
 * object or only its DialogResult.
 */
using FenroNor.PlantToolsCommon;
using log4net;
using static FenroNor.PlantToolsCommon.SkipReminderFlagDefinition;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{
    public partial class GenericDialog
    {
        /// <summary>
        /// Adds a default task button index to the width-without-owner form. It passes null right
        /// after formWidth, the slot the other overloads here use for the owner window, and
        /// forwards the rest in order.
        /// </summary>
        public static int ShowTaskBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string taskButtons, int defaultTaskButtonIndex, bool showCancelButton, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowTaskBox(dialogID, formWidth, null, mainInstruction, content, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, taskButtons, defaultTaskButtonIndex, showCancelButton, buttonTexts);

        /// <summary>
        /// Owner overload with an explicit main icon and expanded info. It sends formWidth -1, null
        /// in the slot between owner and mainInstruction, task index 0, SkipReminderFlag.None,
        /// false, then buttonTexts and true. A null buttonTexts is forwarded as it is rather than
        /// replaced here.
        /// </summary>
        public static int ShowTaskBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string taskButtons, bool showCancelButton, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowTaskBox(dialogID, -1, owner, null, mainInstruction, content, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, taskButtons, 0, showCancelButton, SkipReminderFlag.None, false, buttonTexts, true);

        /// <summary>
        /// Same as the overload above, but the caller's formWidth replaces -1.
        /// </summary>
        public static int ShowTaskBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string taskButtons, bool showCancelButton, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowTaskBox(dialogID, formWidth, owner, null, mainInstruction, content, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, taskButtons, 0, showCancelButton, SkipReminderFlag.None, false, buttonTexts, true);

        /// <summary>
        /// Forwards to the owner overload above with a null owner, so width -1, index 0 and the
        /// flags come from there.
        /// </summary>
        public static int ShowTaskBox(int dialogID, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string taskButtons, bool showCancelButton, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowTaskBox(dialogID, null, mainInstruction, content, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, taskButtons, showCancelButton, buttonTexts);



        /// <summary>
        /// Forwards to the width-and-owner overload with a null owner and keeps the caller's width.
        /// </summary>
        public static int ShowTaskBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string taskButtons, bool showCancelButton, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowTaskBox(dialogID, formWidth, null, mainInstruction, content, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, taskButtons, showCancelButton, buttonTexts);



        /// <summary>
        /// From here on the overloads drop mainIcon, expandedInfo and useVerificationFlag. They
        /// pass GenericDialogIcons.Question, null expanded info and false for verification, and
        /// otherwise mirror the owner, width and index variants above.
        /// </summary>
        public static int ShowTaskBox(int dialogID, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string taskButtons, int defaultTaskButtonIndex, bool showCancelButton, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowTaskBox(dialogID, -1, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, false, taskButtons, defaultTaskButtonIndex, showCancelButton, SkipReminderFlag.None, false, buttonTexts, true);

        /// <summary>
        /// Owner plus explicit width; the rest of the defaults match the previous overload.
        /// </summary>
        public static int ShowTaskBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string taskButtons, int defaultTaskButtonIndex, bool showCancelButton, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowTaskBox(dialogID, formWidth, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, false, taskButtons, defaultTaskButtonIndex, showCancelButton, SkipReminderFlag.None, false, buttonTexts, true);




        /// <summary>
        /// Without an owner, both the owner slot and the slot after it are null, and the width is
        /// -1.
        /// </summary>
        public static int ShowTaskBox(int dialogID, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string taskButtons, int defaultTaskButtonIndex, bool showCancelButton, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowTaskBox(dialogID, -1, null, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, false, taskButtons, defaultTaskButtonIndex, showCancelButton, SkipReminderFlag.None, false, buttonTexts, true);

        /// <summary>
        /// As above, but the caller's width is kept.
        /// </summary>
        public static int ShowTaskBox(int dialogID, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string taskButtons, int defaultTaskButtonIndex, bool showCancelButton, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
           => ShowTaskBox(dialogID, formWidth, null, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, false, taskButtons, defaultTaskButtonIndex, showCancelButton, SkipReminderFlag.None, false, buttonTexts, true);



        /// <summary>
        /// Same as the index overload with owner, but the default task button index is fixed at 0.
        /// </summary>
        public static int ShowTaskBox(int dialogID, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string taskButtons, bool showCancelButton, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowTaskBox(dialogID, -1, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, false, taskButtons, 0, showCancelButton, SkipReminderFlag.None, false, buttonTexts, true);

        /// <summary>
        /// Width, owner and index 0, with the Question icon and no expanded info.
        /// </summary>
        public static int ShowTaskBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string taskButtons, bool showCancelButton, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowTaskBox(dialogID, formWidth, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, false, taskButtons, 0, showCancelButton, SkipReminderFlag.None, false, buttonTexts, true);



        /// <summary>
        /// No owner, width -1 and index 0: the most defaulted form that still has a footer.
        /// </summary>
        public static int ShowTaskBox(int dialogID, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string taskButtons, bool showCancelButton, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowTaskBox(dialogID, -1, null, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, false, taskButtons, 0, showCancelButton, SkipReminderFlag.None, false, buttonTexts, true);

        /// <summary>
        /// Caller width, no owner, index 0.
        /// </summary>
        public static int ShowTaskBox(int dialogID, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string taskButtons, bool showCancelButton, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowTaskBox(dialogID, formWidth, null, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, false, taskButtons, 0, showCancelButton, SkipReminderFlag.None, false, buttonTexts, true);




        /// <summary>
        /// This group also drops the footer, passing footer null and footerIcon
        /// GenericDialogIcons.None. Only mainInstruction, content, taskButtons, the default index
        /// and the cancel choice stay under the caller's control.
        /// </summary>
        public static int ShowTaskBox(int dialogID, IWin32Window owner, string mainInstruction, string content, string taskButtons, int defaultTaskButtonIndex, bool showCancelButton, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowTaskBox(dialogID, -1, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, false, taskButtons, defaultTaskButtonIndex, showCancelButton, SkipReminderFlag.None, false, buttonTexts, true);




        /// <summary>
        /// Adds an explicit width to the owner overload above.
        /// </summary>
        public static int ShowTaskBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string taskButtons, int defaultTaskButtonIndex, bool showCancelButton, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowTaskBox(dialogID, formWidth, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, false, taskButtons, defaultTaskButtonIndex, showCancelButton, SkipReminderFlag.None, false, buttonTexts, true);




        /// <summary>
        /// No owner: null owner and null next slot, width -1.
        /// </summary>
        public static int ShowTaskBox(int dialogID, string mainInstruction, string content, string taskButtons, int defaultTaskButtonIndex, bool showCancelButton, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowTaskBox(dialogID, -1, null, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, false, taskButtons, defaultTaskButtonIndex, showCancelButton, SkipReminderFlag.None, false, buttonTexts, true);




        /// <summary>
        /// No owner, with the caller's width.
        /// </summary>
        public static int ShowTaskBox(int dialogID, short formWidth, string mainInstruction, string content, string taskButtons, int defaultTaskButtonIndex, bool showCancelButton, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowTaskBox(dialogID, formWidth, null, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, false, taskButtons, defaultTaskButtonIndex, showCancelButton, SkipReminderFlag.None, false, buttonTexts, true);




        /// <summary>
        /// Owner, width -1 and index 0: the fewest options that still set an owner.
        /// </summary>
        public static int ShowTaskBox(int dialogID, IWin32Window owner, string mainInstruction, string content, string taskButtons, bool showCancelButton, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowTaskBox(dialogID, -1, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, false, taskButtons, 0, showCancelButton, SkipReminderFlag.None, false, buttonTexts, true);

        /// <summary>
        /// Owner with an explicit width and index 0.
        /// </summary>
        public static int ShowTaskBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string taskButtons, bool showCancelButton, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowTaskBox(dialogID, formWidth, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, false, taskButtons, 0, showCancelButton, SkipReminderFlag.None, false, buttonTexts, true);


        /// <summary>
        /// Smallest ShowTaskBox form: dialog ID, texts, task buttons and the cancel choice;
        /// everything else is defaulted.
        /// </summary>
        public static int ShowTaskBox(int dialogID, string mainInstruction, string content, string taskButtons, bool showCancelButton, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowTaskBox(dialogID, -1, null, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, false, taskButtons, 0, showCancelButton, SkipReminderFlag.None, false, buttonTexts, true);

        /// <summary>
        /// As above, but the caller's formWidth is kept.
        /// </summary>
        public static int ShowTaskBox(int dialogID, short formWidth, string mainInstruction, string content, string taskButtons, bool showCancelButton, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowTaskBox(dialogID, formWidth, null, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, false, taskButtons, 0, showCancelButton, SkipReminderFlag.None, false, buttonTexts, true);





        /// <summary>
        /// Shows a modal warning with a single OK button and returns the
        /// DoNotShowAgainFlagDialogResult that storage holds for dialogID. dialogID defaults to -9.
        /// A formWidth of -1 means FormWidth, and a null or empty title means OverallTitle. content
        /// comes before mainInstruction in this parameter list, and the positional overloads below
        /// swap their arguments to match. Example: content "Disk low|Free space: 2 GB" shows "Disk
        /// low" as the body and "Free space: 2 GB" as expandable text.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(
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
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Stays null unless content holds a '|', so the form gets no expandable section for
            // plain text.
            string expandInfo = null;
            // Built with the fixed OK button and Warning icon, no task or radio buttons, and the
            // class-wide tool-window, sound and image settings; the using block disposes it once
            // it is closed.
            GenericDialogForm form;
            // Declared outside the using block so the abort check after disposal can still read
            // it.
            DialogResult dlgResult;

            //****************************************//
            //  Mögliche expandierbaren Text abtrennen //
            //****************************************//
            if (!string.IsNullOrEmpty(content))
            {
                // Split keeps every segment, but only the first two are used. "A|B|C" shows "A"
                // with "B" expandable and drops "C". "A|" gives an empty expandable string, and
                // "|B" an empty body.
                var warnMessage = content.Split('|');
                if (warnMessage.Length > 1)
                {
                    content = warnMessage[0];
                    expandInfo = warnMessage[1];
                }
            }

            // A null buttonTexts falls back to c_buttonTexts, so the form never gets null here; a
            // caller-supplied dictionary, even an empty one, passes through unchanged.
            buttonTexts = buttonTexts ?? c_buttonTexts;
            //******************//
            //  Form aufrufen   //
            //******************//
            using (form = new GenericDialogForm(
                dialogID,
                string.IsNullOrEmpty(title) ?
                                            OverallTitle :
                                            title,
                mainInstruction,
                content,
                GenericDialogButtons.OK,
                GenericDialogIcons.Warning,
                expandInfo,
                footer,
                footerIcon,
                useVerificationFlag,
                taskButtons: null, defaultTaskButtonIndex: 0, radioButtons: null, defaultRadioButtonIndex: 0,
                useToolWindowOnXP: UseToolWindowStyle,
                formWidth: (formWidth == -1)? FormWidth : formWidth,
                playSystemSounds: PlaySystemSounds,
                formIcon: _imageFormIcon,
                formImage: _imageFormImage,
                skipReminder: skipReminder, 
                reduceSkipReminder: reduceSkipReminder,
                buttonTexts: buttonTexts, 
                showDialogKey: "ShowWarning"))
                {

                // Handlers must be attached before ShowDialog, because Shown fires while the modal
                // loop runs. Invoke binds the delegate instance present at this moment, so
                // handlers added to or removed from OnGenericDialogFormShown or
                // OnGenericDialogFormClosed later do not affect this form.
                if (OnGenericDialogFormShown != null) { form.Shown += OnGenericDialogFormShown.Invoke; }
                if (OnGenericDialogFormClosed != null) { form.FormClosed += OnGenericDialogFormClosed.Invoke; }

                // With an owner the dialog is modal to that window. Otherwise ShowDialog with no
                // argument makes the currently active window its owner.
                if (owner != null)
                {


                    dlgResult = form.ShowDialog(owner);

                }
                else
                {

                    dlgResult = form.ShowDialog();
                }


                // Read inside the using block, before the form is disposed. These static
                // properties are overwritten on every call, aborted ones included, so they hold
                // only the latest warning's state and are shared by all callers.
                VerificationChecked = form.VerificationCheckBoxChecked;
                CurrentSkipReminderFlag = form.CurrentSkipReminder;
            }

            // war es ein Abbruch oder ein normales OKAY?
            var result = DoNotShowAgainFlagDialogResultStorage.GetDefinition(dialogID);
            // GetDefinition supplies the entry for dialogID. On DialogResult.Abort that entry is
            // returned untouched and ToRegistry is not called. Any other result, such as OK,
            // overwrites DlgResult, the do-not-show flag and the skip-reminder flag, and then
            // ToRegistry is called for the ID.
            if (dlgResult != DialogResult.Abort)
            {
                result.DlgResult = dlgResult;
                result.DoNotShowAgainFlag = VerificationChecked;
                result.CurrentSkipReminderFlag = CurrentSkipReminderFlag;

                // DoNotShow-Zustand der Dialog-ID zuordnen
                DoNotShowAgainFlagDialogResultStorage.ToRegistry(dialogID);
            }
            // After an abort, DlgResult is whatever the definition already held, not
            // DialogResult.Abort.
            return result;
        }
        /// <summary>
        /// Maps owner, instruction, content and footer onto the full form with dialogID -9, width
        /// -1, no title, SkipReminderFlag.None, false and c_buttonTexts. content and
        /// mainInstruction are passed in the full form's order.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
            => ShowWarning(-9, -1, owner, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlag.None, false, c_buttonTexts);

        /// <summary>
        /// As above, with the caller's formWidth instead of -1.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(IWin32Window owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
            => ShowWarning(-9, formWidth, owner, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlag.None, false, c_buttonTexts);


        /// <summary>
        /// Without an owner: passes null first and c_buttonTexts last, and keeps the other
        /// arguments in order.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
            => ShowWarning(null, mainInstruction, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

        /// <summary>
        /// In the no-owner forms formWidth follows mainInstruction; it is forwarded after the
        /// leading null.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
            => ShowWarning(null, formWidth, mainInstruction, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);


        /// <summary>
        /// Without mainInstruction: null takes its place after owner, and c_buttonTexts is
        /// appended.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
            => ShowWarning(owner, null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

        /// <summary>
        /// Owner, width and content only, plus footer and verification flag; null fills the
        /// instruction slot.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(IWin32Window owner, short formWidth, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
            => ShowWarning(owner, formWidth, null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

        /// <summary>
        /// Neither owner nor instruction: both leading arguments are null.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
            => ShowWarning(null, null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

        /// <summary>
        /// Content-first form with width: null, width, null, then the caller's arguments.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(string content, short formWidth, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
            => ShowWarning(null, formWidth, null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);




        /// <summary>
        /// DialogResult-returning overloads start here. This one passes false for
        /// useVerificationFlag and c_buttonTexts, then unwraps DlgResult from the returned object.
        /// </summary>
        public static DialogResult ShowWarning(IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon)
            => ShowWarning(owner, mainInstruction, content, footer, footerIcon, false, c_buttonTexts).DlgResult;

        /// <summary>
        /// As above, with an explicit width.
        /// </summary>
        public static DialogResult ShowWarning(IWin32Window owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon)
            => ShowWarning(owner, formWidth, mainInstruction, content, footer, footerIcon, false, c_buttonTexts).DlgResult;

        /// <summary>
        /// No owner: null first, c_buttonTexts last, and the forwarded call already yields a
        /// DialogResult.
        /// </summary>
        public static DialogResult ShowWarning(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon)
            => ShowWarning(null, mainInstruction, content, footer, footerIcon, c_buttonTexts);

        /// <summary>
        /// Width variant of the no-owner form; width is forwarded right after the leading null.
        /// </summary>
        public static DialogResult ShowWarning(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon)
            => ShowWarning(null, formWidth, mainInstruction, content, footer, footerIcon, c_buttonTexts);

        /// <summary>
        /// Owner without instruction: null fills the instruction slot.
        /// </summary>
        public static DialogResult ShowWarning(IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon)
            => ShowWarning(owner, null, content, footer, footerIcon, c_buttonTexts);

        /// <summary>
        /// Owner, width and content with a footer; the instruction slot is null.
        /// </summary>
        public static DialogResult ShowWarning(IWin32Window owner, short formWidth, string content, string footer, GenericDialogIcons footerIcon)
            => ShowWarning(owner, formWidth, null, content, footer, footerIcon, c_buttonTexts);

        /// <summary>
        /// Content and footer only: both leading arguments are null.
        /// </summary>
        public static DialogResult ShowWarning(string content, string footer, GenericDialogIcons footerIcon)
            => ShowWarning(null, null, content, footer, footerIcon, c_buttonTexts);

        /// <summary>
        /// Content-first width form: null, width, null, then content and footer.
        /// </summary>
        public static DialogResult ShowWarning(string content, short formWidth, string footer, GenericDialogIcons footerIcon)
            => ShowWarning(null, formWidth, null, content, footer, footerIcon, c_buttonTexts);







        /// <summary>
        /// Without a footer: footer null and footerIcon GenericDialogIcons.None; otherwise it
        /// forwards to the full form exactly like the footer overload at the top.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(IWin32Window owner, string mainInstruction, string content, bool useVerificationFlag)
            => ShowWarning(-9, -1, owner, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlag.None, false, c_buttonTexts);
        /// <summary>
        /// Same, with the caller's width.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(IWin32Window owner, short formWidth, string mainInstruction, string content, bool useVerificationFlag)
            => ShowWarning(-9, formWidth, owner, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlag.None, false, c_buttonTexts);

        /// <summary>
        /// No owner: null first, c_buttonTexts appended.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(string mainInstruction, string content, bool useVerificationFlag)
            => ShowWarning(null, mainInstruction, content, useVerificationFlag, c_buttonTexts);

        /// <summary>
        /// No owner with width: null, width, then instruction and content.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(string mainInstruction, short formWidth, string content, bool useVerificationFlag)
            => ShowWarning(null, formWidth, mainInstruction, content, useVerificationFlag, c_buttonTexts);



        /// <summary>
        /// Owner and content only: null fills the instruction slot.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(IWin32Window owner, string content, bool useVerificationFlag)
            => ShowWarning(owner, null, content, useVerificationFlag, c_buttonTexts);

        /// <summary>
        /// Owner, width and content, with a null instruction.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(IWin32Window owner, short formWidth, string content, bool useVerificationFlag)
            => ShowWarning(owner, formWidth, null, content, useVerificationFlag, c_buttonTexts);

        /// <summary>
        /// Content and verification flag only: both leading arguments are null.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(string content, bool useVerificationFlag)
            => ShowWarning(null, null, content, useVerificationFlag, c_buttonTexts);

        /// <summary>
        /// Content-first width form with the verification flag.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowWarning(string content, short formWidth, bool useVerificationFlag)
            => ShowWarning(null, formWidth, null, content, useVerificationFlag, c_buttonTexts);




        /// <summary>
        /// Simplest owner forms: no footer, verification false and c_buttonTexts; only DlgResult is
        /// returned.
        /// </summary>
        public static DialogResult ShowWarning(IWin32Window owner, string mainInstruction, string content)
            => ShowWarning(owner, mainInstruction, content, false, c_buttonTexts).DlgResult;

        /// <summary>
        /// As above, with an explicit width.
        /// </summary>
        public static DialogResult ShowWarning(IWin32Window owner, short formWidth, string mainInstruction, string content)
            => ShowWarning(owner, formWidth, mainInstruction, content, false, c_buttonTexts).DlgResult;

        /// <summary>
        /// No owner: null first, c_buttonTexts appended.
        /// </summary>
        public static DialogResult ShowWarning(string mainInstruction, string content)
            => ShowWarning(null, mainInstruction, content, c_buttonTexts);

        /// <summary>
        /// No owner with width: null, width, instruction, content.
        /// </summary>
        public static DialogResult ShowWarning(string mainInstruction, short formWidth, string content)
            => ShowWarning(null, formWidth, mainInstruction, content, c_buttonTexts);



        /// <summary>
        /// Owner and content only, with a null instruction.
        /// </summary>
        public static DialogResult ShowWarning(IWin32Window owner, string content)
            => ShowWarning(owner, null, content, c_buttonTexts);

        /// <summary>
        /// Owner, width and content, with a null instruction.
        /// </summary>
        public static DialogResult ShowWarning(IWin32Window owner, short formWidth, string content)
            => ShowWarning(owner, formWidth, null, content, c_buttonTexts);

        /// <summary>
        /// Content only: both leading arguments are null and every other setting takes its default.
        /// </summary>
        public static DialogResult ShowWarning(string content)
            => ShowWarning(null, null, content, c_buttonTexts);

        /// <summary>
        /// Here formWidth follows content, unlike the owner forms where it follows owner; it is
        /// forwarded as null, width, null, content.
        /// </summary>
        public static DialogResult ShowWarning(string content, short formWidth)
            => ShowWarning(null, formWidth, null, content, c_buttonTexts);
    }

}
