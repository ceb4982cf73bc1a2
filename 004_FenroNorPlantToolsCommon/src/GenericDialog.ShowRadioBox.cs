/*
 * Shows a modal dialog with a list of radio buttons plus OK and Cancel, and returns the chosen
 * option. The full ShowRadioBox builds a GenericDialogForm from its arguments and from class-wide
 * settings (OverallTitle, FormWidth, UseToolWindowStyle, PlaySystemSounds and the form images). It
 * hooks the optional class-level Shown and FormClosed handlers, shows the form modally and
 * disposes it. Once the form has closed, it copies the checkbox state, the radio index and the
 * skip reminder into static properties. Unless the result is Abort, it also saves them under the
 * dialog ID through DoNotShowAgainFlagDialogResultStorage. Every other ShowRadioBox overload only
 * forwards named arguments to that method, and each call overwrites the static results of the
 * previous one.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// can be used like this:
    ///
    ///Dictionary buttonTexts = new Dictionary< GenericDialogButtonKey, String>();
    ///buttonTexts.Add(GenericDialogButtonKey.OK, "Ok, dann los");
    ///buttonTexts.Add(GenericDialogButtonKey.Cancel, "Nein, vorerst lieber nicht");
    /// GenericDialog.ShowRadioBox(dialogID: GenericDialog.DialogIDs.END_OF_INITIAL_LOADING, 
    ///				formWidth: 1100,
    ///				mainInstruction: LNG.DlgMessages.b001_0040,
    ///              content: LNG.DlgMessages.b001_0041,
    ///              mainIcon: Question,
    ///              expandedInfo: LNG.DlgMessages.b001_0042,
    ///              footer: LNG.DlgMessages.b001_0043,
    ///              footerIcon: None,
    ///              useVerificationFlag: true,
    ///				radioButtons: "",
    ///				defaultRadioButtonIndex: 0,
    ///              skipReminder: SkipReminderFlag.CannotSkipAnymore,
    ///              reduceSkipReminder: false,
    ///              buttonTexts: buttonTexts);
    /// </summary> 
    public partial class GenericDialog
    {
        #region ShowOkCancel
        /// <summary>
        /// Passes -1 in the width position, the same marker the full ShowRadioBox replaces with
        /// FormWidth. It also passes two nulls ahead of content and hands buttonTexts on unchanged,
        /// so a null dictionary still reaches the wider ShowOkCancelInfo as null.
        /// </summary>
        public static DialogResult ShowOkCancelInfo(int dialogID, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return ShowOkCancelInfo(dialogID, -1, null, null, content, buttonTexts: buttonTexts);
        }

        /// <summary>
        /// Forwards exactly like the overload above but with the caller's width, so calling this
        /// one with -1 produces the same call as the one without a width.
        /// </summary>
        public static DialogResult ShowOkCancelInfo(int dialogID, short formWidth, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return ShowOkCancelInfo(dialogID, formWidth, null, null, content, buttonTexts: buttonTexts);
        }

        #endregion

        #region ShowRadioBox

        /// <summary>
        /// shows a dialog with radio buttons and OK / Cancel buttons
        /// </summary>
        /// <param name="reduceSkipReminder">
        /// if true, the amount of the skip reminder time counter will be reduced by one </param>
        /// <returns>
        /// returns the index of the selected radio button if the dialog was closed with OK,
        /// otherwise -1; the radio button result is also kept in the property GenericDialog.RadioButtonResult
        /// </returns>
        public static int ShowRadioBox
            (int dialogID = -9,
            short formWidth = -1,
            IWin32Window owner = null,
            string title = null,
            string mainInstruction = null,
            string content = null,
            GenericDialogIcons mainIcon = GenericDialogIcons.None,
            string expandedInfo = null,
            string footer = null,
            GenericDialogIcons footerIcon = GenericDialogIcons.None,
            bool useVerificationFlag = false,
            string radioButtons = null,
            int defaultRadioButtonIndex = 0,
            SkipReminderFlagDefinition.SkipReminderFlag skipReminder = SkipReminderFlagDefinition.SkipReminderFlag.None,
            bool reduceSkipReminder = false,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null,
            bool baseDialogMarker = true)
        {
            // A null dictionary is replaced with the class-level c_buttonTexts, so the form always
            // receives a button text map. A caller-supplied dictionary is passed on as it is and
            // is not merged with the defaults.
            if (buttonTexts == null)
            {
                buttonTexts = c_buttonTexts;
            }
            // The button set is fixed to OKCancel and task buttons are switched off, so only the
            // radio buttons and the two buttons take input. A null or empty title falls back to
            // OverallTitle, and a width of -1 falls back to FormWidth. For example, a call that
            // leaves formWidth at its default gets FormWidth, while a formWidth of 1100 is passed
            // on as 1100. Icons, sounds and the tool-window style are read from class-wide members
            // at this point, so changing those members affects every later dialog.
            GenericDialogForm genericDialogForm = new(
                dialogID: dialogID,
                title: string.IsNullOrEmpty(title) ? OverallTitle : title,
                mainInstruction: mainInstruction,
                content: content,
                buttons: GenericDialogButtons.OKCancel,
                mainIcon: mainIcon,
                expandedInfo: expandedInfo,
                footer: footer,
                footerIcon: footerIcon,
                useVerificationFlag: useVerificationFlag,
                taskButtons: null,
                defaultTaskButtonIndex: 0,
                radioButtons: radioButtons,
                defaultRadioButtonIndex: defaultRadioButtonIndex,
                useToolWindowOnXP: UseToolWindowStyle,
                formWidth: formWidth == -1 ? FormWidth : formWidth,
                playSystemSounds: PlaySystemSounds,
                formIcon: _imageFormIcon,
                formImage: _imageFormImage,
                skipReminder: skipReminder,
                reduceSkipReminder: reduceSkipReminder,
                buttonTexts: buttonTexts,
                showDialogKey: "ShowRadioBox");

            // Left unassigned here because both ShowDialog branches assign it. If ShowDialog
            // throws, the exception leaves the method through finally before the later read is
            // reached.
            DialogResult result;

            try
            {
                // The class-level handlers are added only to this newly created form, which is
                // disposed at the end. They therefore fire once per shown dialog and do not pile
                // up across calls.
                if (OnGenericDialogFormShown != null)
                {
                    genericDialogForm.Shown += OnGenericDialogFormShown;
                }
                if (OnGenericDialogFormClosed != null)
                {
                    genericDialogForm.FormClosed += OnGenericDialogFormClosed;
                }
                // Without an owner, WinForms ShowDialog uses the currently active window as the
                // owner. With one, the dialog is modal to the given window.
                if (owner != null)
                {
                    result = genericDialogForm.ShowDialog(owner);
                }
                else
                {
                    result = genericDialogForm.ShowDialog();
                }
                // These reads have to happen after ShowDialog returns and before the finally block
                // disposes the form. They are written to the static properties on every outcome,
                // including Cancel and Abort, so VerificationChecked and CurrentSkipReminderFlag
                // also describe a cancelled dialog.
                VerificationChecked = genericDialogForm.VerificationCheckBoxChecked;
                RadioButtonResult = genericDialogForm.RadioButtonIndex;
                CurrentSkipReminderFlag = genericDialogForm.CurrentSkipReminder;

                // The entry is looked up by dialogID. Every overload that takes no dialogID passes
                // the default -9, so all of those calls share one stored entry and overwrite each
                // other's saved result and flags.
                DoNotShowAgainFlagDialogResult flagDialogResult = DoNotShowAgainFlagDialogResultStorage.GetDefinition(dialogID);
                // On OK or Cancel the entry is updated and written out. On Abort nothing is saved,
                // so storage keeps the values from the last showing that did not end in Abort.
                if (result != DialogResult.Abort) //abort can be idfentified as a dialog canceled using ESC or the X in the window header
                {
                    // The entry returned by GetDefinition is changed in place, and then ToRegistry
                    // is called with the same dialogID to write it.
                    flagDialogResult.DlgResult = result;
                    flagDialogResult.DoNotShowAgainFlag = VerificationChecked;
                    flagDialogResult.CurrentSkipReminderFlag = CurrentSkipReminderFlag;
                    DoNotShowAgainFlagDialogResultStorage.ToRegistry(dialogID);
                }
            }
            finally
            {
                // A form shown with ShowDialog is not disposed by WinForms when it closes, so it
                // is disposed here. The finally block runs even if showing the form, a handler or
                // the storage write throws.
                if (genericDialogForm != null)
                    genericDialogForm.Dispose();
            }


            // Only OK returns the index the form reported; Cancel and Abort both return -1, so the
            // return value alone cannot tell them apart. For example, picking the option at index
            // 2 and pressing OK returns 2. Picking it and pressing Cancel returns -1, while
            // RadioButtonResult still holds whatever the form reported.
            if (result == DialogResult.OK)
            {
                return RadioButtonResult;
            }
            else
            {
                return -1; //cancel will return a -1
            }
        }

        /// <summary>
        /// Leaves dialogID at its default of -9 and formWidth at -1, so the shared stored entry is
        /// used and the width is FormWidth. Passing c_buttonTexts explicitly gives the same buttons
        /// as passing null.
        /// </summary>
        public static int ShowRadioBox(IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string radioButtons, int defaultRadioButtonIndex)
        {
            return ShowRadioBox(owner: owner, mainInstruction: mainInstruction, content: content, mainIcon: mainIcon, expandedInfo: expandedInfo, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, radioButtons: radioButtons, defaultRadioButtonIndex: defaultRadioButtonIndex, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Identical to the overload above except that the caller's width reaches the form; passing
        /// -1 here still yields FormWidth.
        /// </summary>
        public static int ShowRadioBox(IWin32Window owner, short formWidth, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string radioButtons, int defaultRadioButtonIndex)
        {
            return ShowRadioBox(formWidth: formWidth, owner: owner, mainInstruction: mainInstruction, content: content, mainIcon: mainIcon, expandedInfo: expandedInfo, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, radioButtons: radioButtons, defaultRadioButtonIndex: defaultRadioButtonIndex, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Owner-less counterpart of the first overload; the full method then calls ShowDialog
        /// without an owner.
        /// </summary>
        public static int ShowRadioBox(string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string radioButtons, int defaultRadioButtonIndex)
        {
            return ShowRadioBox(owner: null, mainInstruction: mainInstruction, content: content, mainIcon: mainIcon, expandedInfo: expandedInfo, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, radioButtons: radioButtons, defaultRadioButtonIndex: defaultRadioButtonIndex, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// In the owner-less overloads formWidth comes second, after mainInstruction, whereas in
        /// the owner overloads it directly follows owner. Callers have to match that order.
        /// </summary>
        public static int ShowRadioBox(string mainInstruction, short formWidth, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string radioButtons, int defaultRadioButtonIndex)
        {
            return ShowRadioBox(formWidth: formWidth, owner: null, mainInstruction: mainInstruction, content: content, mainIcon: mainIcon, expandedInfo: expandedInfo, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, radioButtons: radioButtons, defaultRadioButtonIndex: defaultRadioButtonIndex, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Omits defaultRadioButtonIndex, so the full method's default of 0 is passed to the form.
        /// The groups that follow repeat this pairing of overloads with and without an index.
        /// </summary>
        public static int ShowRadioBox(IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string radioButtons)
        {
            return ShowRadioBox(owner: owner, mainInstruction: mainInstruction, content: content, mainIcon: mainIcon, expandedInfo: expandedInfo, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, radioButtons: radioButtons, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Same as the overload above with an explicit width; -1 still means FormWidth.
        /// </summary>
        public static int ShowRadioBox(IWin32Window owner, short formWidth, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string radioButtons)
        {
            return ShowRadioBox(formWidth: formWidth, owner: owner, mainInstruction: mainInstruction, content: content, mainIcon: mainIcon, expandedInfo: expandedInfo, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, radioButtons: radioButtons, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Every parameter not named here takes the full method's default. The title therefore
        /// falls back to OverallTitle, skipReminder is None and reduceSkipReminder is false.
        /// </summary>
        public static int ShowRadioBox(string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string radioButtons)
        {
            return ShowRadioBox(owner: null, mainInstruction: mainInstruction, content: content, mainIcon: mainIcon, expandedInfo: expandedInfo, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, radioButtons: radioButtons, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Owner-less overload with a width and without an index; the index sent to the form is 0.
        /// </summary>
        public static int ShowRadioBox(string mainInstruction, short formWidth, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string radioButtons)
        {
            return ShowRadioBox(formWidth: formWidth, owner: null, mainInstruction: mainInstruction, content: content, mainIcon: mainIcon, expandedInfo: expandedInfo, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, radioButtons: radioButtons, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// This group fixes mainIcon to Question and leaves expandedInfo null and
        /// useVerificationFlag false. The saved do-not-show-again flag then comes from a form built
        /// without the verification flag.
        /// </summary>
        public static int ShowRadioBox(IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons, int defaultRadioButtonIndex)
        {
            return ShowRadioBox(owner: owner, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, footer: footer, footerIcon: footerIcon, radioButtons: radioButtons, defaultRadioButtonIndex: defaultRadioButtonIndex, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Same as above with the caller's width passed through.
        /// </summary>
        public static int ShowRadioBox(IWin32Window owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons, int defaultRadioButtonIndex)
        {
            return ShowRadioBox(formWidth: formWidth, owner: owner, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, footer: footer, footerIcon: footerIcon, radioButtons: radioButtons, defaultRadioButtonIndex: defaultRadioButtonIndex, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Owner-less version of the footer overload; the owner is null, so the active window
        /// becomes the owner.
        /// </summary>
        public static int ShowRadioBox(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons, int defaultRadioButtonIndex)
        {
            return ShowRadioBox(owner: null, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, footer: footer, footerIcon: footerIcon, radioButtons: radioButtons, defaultRadioButtonIndex: defaultRadioButtonIndex, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Owner-less footer overload with a width, placed after mainInstruction like the other
        /// owner-less width overloads.
        /// </summary>
        public static int ShowRadioBox(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon, string radioButtons, int defaultRadioButtonIndex)
        {
            return ShowRadioBox(formWidth: formWidth, owner: null, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, footer: footer, footerIcon: footerIcon, radioButtons: radioButtons, defaultRadioButtonIndex: defaultRadioButtonIndex, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Footer overload without an index, so the form receives 0 as the default index.
        /// </summary>
        public static int ShowRadioBox(IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons)
        {
            return ShowRadioBox(owner: owner, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, footer: footer, footerIcon: footerIcon, radioButtons: radioButtons, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Footer overload with an owner and a width but no index.
        /// </summary>
        public static int ShowRadioBox(IWin32Window owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons)
        {
            return ShowRadioBox(formWidth: formWidth, owner: owner, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, footer: footer, footerIcon: footerIcon, radioButtons: radioButtons, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Owner-less footer overload without an index; everything except the texts, the footer and
        /// its icon comes from defaults.
        /// </summary>
        public static int ShowRadioBox(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons)
        {
            return ShowRadioBox(owner: null, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, footer: footer, footerIcon: footerIcon, radioButtons: radioButtons, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Owner-less footer overload with a width and without an index.
        /// </summary>
        public static int ShowRadioBox(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon, string radioButtons)
        {
            return ShowRadioBox(formWidth: formWidth, owner: null, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, footer: footer, footerIcon: footerIcon, radioButtons: radioButtons, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// This group also drops footer and footerIcon, leaving the footer null and its icon None.
        /// Only the texts, the radio buttons and, optionally, the owner, width and index remain,
        /// and the main icon is still Question.
        /// </summary>
        public static int ShowRadioBox(IWin32Window owner, string mainInstruction, string content, string radioButtons, int defaultRadioButtonIndex)
        {
            return ShowRadioBox(owner: owner, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, radioButtons: radioButtons, defaultRadioButtonIndex: defaultRadioButtonIndex, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Same as above with the caller's width passed through.
        /// </summary>
        public static int ShowRadioBox(IWin32Window owner, short formWidth, string mainInstruction, string content, string radioButtons, int defaultRadioButtonIndex)
        {
            return ShowRadioBox(formWidth: formWidth, owner: owner, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, radioButtons: radioButtons, defaultRadioButtonIndex: defaultRadioButtonIndex, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Owner-less minimal overload with a default index.
        /// </summary>
        public static int ShowRadioBox(string mainInstruction, string content, string radioButtons, int defaultRadioButtonIndex)
        {
            return ShowRadioBox(owner: null, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, radioButtons: radioButtons, defaultRadioButtonIndex: defaultRadioButtonIndex, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Owner-less minimal overload with a width, given after mainInstruction.
        /// </summary>
        public static int ShowRadioBox(string mainInstruction, short formWidth, string content, string radioButtons, int defaultRadioButtonIndex)
        {
            return ShowRadioBox(formWidth: formWidth, owner: null, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, radioButtons: radioButtons, defaultRadioButtonIndex: defaultRadioButtonIndex, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Minimal overload with an owner; the index falls back to 0.
        /// </summary>
        public static int ShowRadioBox(IWin32Window owner, string mainInstruction, string content, string radioButtons)
        {
            return ShowRadioBox(owner: owner, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, radioButtons: radioButtons, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Minimal overload with an owner and a width; the index falls back to 0.
        /// </summary>
        public static int ShowRadioBox(IWin32Window owner, short formWidth, string mainInstruction, string content, string radioButtons)
        {
            return ShowRadioBox(formWidth: formWidth, owner: owner, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, radioButtons: radioButtons, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Smallest overload, with texts and radio buttons only. Its dialog is saved under the
        /// shared -9 entry, with the title taken from OverallTitle and the width from FormWidth.
        /// </summary>
        public static int ShowRadioBox(string mainInstruction, string content, string radioButtons)
        {
            return ShowRadioBox(owner: null, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, radioButtons: radioButtons, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Smallest overload plus a width.
        /// </summary>
        public static int ShowRadioBox(string mainInstruction, short formWidth, string content, string radioButtons)
        {
            return ShowRadioBox(formWidth: formWidth, owner: null, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, radioButtons: radioButtons, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// From here on the overloads take a dialogID, so the result and flags are saved under that
        /// ID instead of the shared -9 entry. Otherwise they mirror the overloads above, keeping
        /// the caller's mainIcon, expandedInfo and verification flag.
        /// </summary>
        public static int ShowRadioBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string radioButtons, int defaultRadioButtonIndex)
        {
            return ShowRadioBox(dialogID: dialogID, owner: owner, mainInstruction: mainInstruction, content: content, mainIcon: mainIcon, expandedInfo: expandedInfo, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, radioButtons: radioButtons, defaultRadioButtonIndex: defaultRadioButtonIndex, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// In the dialogID width overloads, formWidth comes right after dialogID and before owner.
        /// </summary>
        public static int ShowRadioBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string radioButtons, int defaultRadioButtonIndex)
        {
            return ShowRadioBox(dialogID: dialogID, formWidth: formWidth, owner: owner, mainInstruction: mainInstruction, content: content, mainIcon: mainIcon, expandedInfo: expandedInfo, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, radioButtons: radioButtons, defaultRadioButtonIndex: defaultRadioButtonIndex, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Owner-less version with a dialogID; the persisted entry is keyed by the given ID.
        /// </summary>
        public static int ShowRadioBox(int dialogID, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string radioButtons, int defaultRadioButtonIndex)
        {
            return ShowRadioBox(dialogID: dialogID, owner: null, mainInstruction: mainInstruction, content: content, mainIcon: mainIcon, expandedInfo: expandedInfo, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, radioButtons: radioButtons, defaultRadioButtonIndex: defaultRadioButtonIndex, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Owner-less dialogID overload with a width; -1 still selects FormWidth.
        /// </summary>
        public static int ShowRadioBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string radioButtons, int defaultRadioButtonIndex)
        {
            return ShowRadioBox(dialogID: dialogID, formWidth: formWidth, owner: null, mainInstruction: mainInstruction, content: content, mainIcon: mainIcon, expandedInfo: expandedInfo, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, radioButtons: radioButtons, defaultRadioButtonIndex: defaultRadioButtonIndex, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// DialogID overload without an index, so the form receives 0.
        /// </summary>
        public static int ShowRadioBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string radioButtons)
        {
            return ShowRadioBox(dialogID: dialogID, owner: owner, mainInstruction: mainInstruction, content: content, mainIcon: mainIcon, expandedInfo: expandedInfo, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, radioButtons: radioButtons, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// DialogID overload with a width and an owner but no index.
        /// </summary>
        public static int ShowRadioBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string radioButtons)
        {
            return ShowRadioBox(dialogID: dialogID, formWidth: formWidth, owner: owner, mainInstruction: mainInstruction, content: content, mainIcon: mainIcon, expandedInfo: expandedInfo, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, radioButtons: radioButtons, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Owner-less dialogID overload without an index.
        /// </summary>
        public static int ShowRadioBox(int dialogID, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string radioButtons)
        {
            return ShowRadioBox(dialogID: dialogID, owner: null, mainInstruction: mainInstruction, content: content, mainIcon: mainIcon, expandedInfo: expandedInfo, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, radioButtons: radioButtons, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Owner-less dialogID overload with a width and without an index.
        /// </summary>
        public static int ShowRadioBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string radioButtons)
        {
            return ShowRadioBox(dialogID: dialogID, formWidth: formWidth, owner: null, mainInstruction: mainInstruction, content: content, mainIcon: mainIcon, expandedInfo: expandedInfo, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, radioButtons: radioButtons, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// DialogID counterpart of the footer group: mainIcon is fixed to Question, with no
        /// expandedInfo and no verification flag.
        /// </summary>
        public static int ShowRadioBox(int dialogID, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons, int defaultRadioButtonIndex)
        {
            return ShowRadioBox(dialogID: dialogID, owner: owner, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, footer: footer, footerIcon: footerIcon, radioButtons: radioButtons, defaultRadioButtonIndex: defaultRadioButtonIndex, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Same as above with the caller's width, which follows dialogID.
        /// </summary>
        public static int ShowRadioBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons, int defaultRadioButtonIndex)
        {
            return ShowRadioBox(dialogID: dialogID, formWidth: formWidth, owner: owner, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, footer: footer, footerIcon: footerIcon, radioButtons: radioButtons, defaultRadioButtonIndex: defaultRadioButtonIndex, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Owner-less dialogID footer overload.
        /// </summary>
        public static int ShowRadioBox(int dialogID, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons, int defaultRadioButtonIndex)
        {
            return ShowRadioBox(dialogID: dialogID, owner: null, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, footer: footer, footerIcon: footerIcon, radioButtons: radioButtons, defaultRadioButtonIndex: defaultRadioButtonIndex, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Owner-less dialogID footer overload with a width.
        /// </summary>
        public static int ShowRadioBox(int dialogID, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons, int defaultRadioButtonIndex)
        {
            return ShowRadioBox(dialogID: dialogID, formWidth: formWidth, owner: null, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, footer: footer, footerIcon: footerIcon, radioButtons: radioButtons, defaultRadioButtonIndex: defaultRadioButtonIndex, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// DialogID footer overload without an index, so 0 is passed.
        /// </summary>
        public static int ShowRadioBox(int dialogID, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons)
        {
            return ShowRadioBox(dialogID: dialogID, owner: owner, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, footer: footer, footerIcon: footerIcon, radioButtons: radioButtons, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// DialogID footer overload with a width and an owner but no index.
        /// </summary>
        public static int ShowRadioBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons)
        {
            return ShowRadioBox(dialogID: dialogID, formWidth: formWidth, owner: owner, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, footer: footer, footerIcon: footerIcon, radioButtons: radioButtons, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Owner-less dialogID footer overload without an index.
        /// </summary>
        public static int ShowRadioBox(int dialogID, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons)
        {
            return ShowRadioBox(dialogID: dialogID, owner: null, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, footer: footer, footerIcon: footerIcon, radioButtons: radioButtons, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Owner-less dialogID footer overload with a width and without an index.
        /// </summary>
        public static int ShowRadioBox(int dialogID, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons)
        {
            return ShowRadioBox(dialogID: dialogID, formWidth: formWidth, owner: null, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, footer: footer, footerIcon: footerIcon, radioButtons: radioButtons, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// DialogID counterpart of the minimal group: no footer, Question icon, and an explicit
        /// index.
        /// </summary>
        public static int ShowRadioBox(int dialogID, IWin32Window owner, string mainInstruction, string content, string radioButtons, int defaultRadioButtonIndex)
        {
            return ShowRadioBox(dialogID: dialogID, owner: owner, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, radioButtons: radioButtons, defaultRadioButtonIndex: defaultRadioButtonIndex, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Minimal dialogID overload with a width and an owner.
        /// </summary>
        public static int ShowRadioBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string radioButtons, int defaultRadioButtonIndex)
        {
            return ShowRadioBox(dialogID: dialogID, formWidth: formWidth, owner: owner, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, radioButtons: radioButtons, defaultRadioButtonIndex: defaultRadioButtonIndex, buttonTexts: c_buttonTexts);
        }

        /// <summary>
        /// Owner-less minimal dialogID overload; only the ID, the texts, the radio buttons and the
        /// index are set by the caller.
        /// </summary>
        public static int ShowRadioBox(int dialogID, string mainInstruction, string content, string radioButtons, int defaultRadioButtonIndex)
        {
            return ShowRadioBox(dialogID: dialogID, owner: null, mainInstruction: mainInstruction, content: content, mainIcon: GenericDialogIcons.Question, radioButtons: radioButtons, defaultRadioButtonIndex: defaultRadioButtonIndex, buttonTexts: c_buttonTexts);
        }

        #endregion
    }
}
