/*
 * Offers many overloads of ShowYNCQuestion and ShowYNQuestion that fill in defaults and pass the
 * call on to a fuller overload, so a caller supplies only the arguments it needs. The defaults
 * used are a null owner, a null main instruction, a width of -1, dialog ID -9, c_buttonTexts and
 * verification off. The ShowYNQuestion chain ends in the implementation at the bottom. It splits
 * content on '|' into content and expanded text, builds a GenericDialogForm with Yes/No buttons,
 * attaches the class-level Shown and FormClosed handlers, and shows the form modally. After the
 * form closes it copies the checkbox and skip-reminder state into static members and loads the
 * stored record for the dialog ID. Unless the result was Abort, it writes the result and flags
 * into that record and commits it with ToRegistry; overloads returning DialogResult hand back only
 * .DlgResult.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{
    //this is going to be the new be-all, do-all class for Yes/No/Ok/Cancel and all required varients.  At least that's
    //the hope.

    //well, we better create all the overloads in here.  There should be an enough of them to take into account all change
    //you'd ever want to throw to it, and every possible combination.  I'm assuming it's more than 8.

    public partial class GenericDialog
    {
        #region --- ACSHOWYNCQUESTION metod signatures ---

        #region --- WIN32 WINDOW OVERLOADS --

        /// <summary>
        /// Passes the call on with a null main instruction and keeps the caller's width, owner and
        /// verification flag, so the returned record still carries the do-not-show-again flag for
        /// this dialog ID.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID
                                              , short formWidth
                                              , IWin32Window owner
                                              , string content
                                              , string footer
                                              , GenericDialogIcons footerIcon
                                              , bool useVerificationFlag
                                              , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowYNCQuestion(dialogID, formWidth, owner, mainInstruction: null, content, footer, footerIcon , useVerificationFlag, buttonTexts);

        /// <summary>
        /// Passes both owner and main instruction as named nulls and gives no width, which leaves
        /// only content, footer, footer icon, verification flag and button texts to the caller.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID
                                                                   , string content
                                                                   , string footer
                                                                   , GenericDialogIcons footerIcon
                                                                   , bool useVerificationFlag
                                                                   , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowYNCQuestion(dialogID, owner: null, mainInstruction: null, content, footer, footerIcon, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Same as the overload above but keeps the caller's width; the named nulls for owner and
        /// main instruction keep the width argument bound to formWidth.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID
                                                                   , short formWidth
                                                                   , string content
                                                                   , string footer
                                                                   , GenericDialogIcons footerIcon
                                                                   , bool useVerificationFlag
                                                                   , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowYNCQuestion(dialogID, formWidth, owner: null, mainInstruction: null, content, footer, footerIcon, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Calls the flag-returning overload with the verification flag turned off and returns only
        /// its DlgResult, so a caller of this form never sees DoNotShowAgainFlag or the
        /// skip-reminder state.
        /// </summary>
        public static DialogResult ShowYNCQuestion(int dialogID
                                                 , IWin32Window owner
                                                 , string mainInstruction
                                                 , string content
                                                 , string footer
                                                 , GenericDialogIcons footerIcon
                                                 , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowYNCQuestion(dialogID, owner, mainInstruction, content, footer, footerIcon, useVerificationFlag: false, buttonTexts).DlgResult;

        /// <summary>
        /// Width variant of the overload above: verification is turned off and only DlgResult comes
        /// back.
        /// </summary>
        public static DialogResult ShowYNCQuestion(int dialogID
                                                 , short formWidth
                                                 , IWin32Window owner
                                                 , string mainInstruction
                                                 , string content
                                                 , string footer
                                                 , GenericDialogIcons footerIcon
                                                 , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowYNCQuestion(dialogID, formWidth, owner, mainInstruction, content, footer, footerIcon, useVerificationFlag: false, buttonTexts).DlgResult;

        /// <summary>
        /// Passes owner as a named null and lands on the DialogResult overload that takes an owner
        /// and a main instruction, which turns verification off.
        /// </summary>
        public static DialogResult ShowYNCQuestion(int dialogID
                                                 , string mainInstruction
                                                 , string content
                                                 , string footer
                                                 , GenericDialogIcons footerIcon
                                                 , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowYNCQuestion(dialogID, owner: null, mainInstruction, content, footer, footerIcon, buttonTexts);

        /// <summary>
        /// Passes owner as a named null and lands on the width overload with owner, main
        /// instruction, footer and footer icon.
        /// </summary>
        public static DialogResult ShowYNCQuestion(int dialogID
                                                 , short formWidth
                                                 , string mainInstruction
                                                 , string content
                                                 , string footer
                                                 , GenericDialogIcons footerIcon
                                                 , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowYNCQuestion(dialogID, formWidth, owner: null, mainInstruction, content, footer, footerIcon, buttonTexts);

        /// <summary>
        /// Drops the main instruction to null while keeping the owner. A call with an owner, two
        /// strings and an icon binds here rather than to the three-string main-instruction
        /// overload.
        /// </summary>
        public static DialogResult ShowYNCQuestion(int dialogID
                                                 , IWin32Window owner
                                                 , string content
                                                 , string footer
                                                 , GenericDialogIcons footerIcon
                                                 , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowYNCQuestion(dialogID, owner, mainInstruction: null, content, footer, footerIcon, buttonTexts);

        public static DialogResult ShowYNCQuestion(int dialogID
                                                 , short formWidth
                                                 , IWin32Window owner
                                                 , string content
                                                 , string footer
                                                 , GenericDialogIcons footerIcon
                                                 , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowYNCQuestion(dialogID, formWidth, owner, mainInstruction: null, content, footer, footerIcon, buttonTexts);

        /// <summary>
        /// The named owner: null is what makes this call resolve to the owner-taking overload just
        /// above rather than to the main-instruction overload of the same shape. A bare positional
        /// null would fit both parameter types.
        /// </summary>
        public static DialogResult ShowYNCQuestion(int dialogID
                                                 , string content
                                                 , string footer
                                                 , GenericDialogIcons footerIcon
                                                 , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowYNCQuestion(dialogID, owner: null, content, footer, footerIcon, buttonTexts);

        /// <summary>
        /// Width variant of the call above: the named null owner steers it to the width overload
        /// that takes owner, content, footer and footer icon.
        /// </summary>
        public static DialogResult ShowYNCQuestion(int dialogID
                                                 , short formWidth
                                                 , string content
                                                 , string footer
                                                 , GenericDialogIcons footerIcon
                                                 , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowYNCQuestion(dialogID, formWidth, owner: null, content, footer, footerIcon, buttonTexts);

        /// <summary>
        /// Calls the full ShowYNCQuestion directly with -1 as width, no title, no footer,
        /// GenericDialogIcons.None, SkipReminderFlag.None and reduceSkipReminder false. The full
        /// signature takes content before mainInstruction, which is the reverse of this overload's
        /// parameter order, so the two are swapped at the call.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID
                                              , IWin32Window owner
                                              , string mainInstruction
                                              , string content
                                              , bool useVerificationFlag
                                              , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowYNCQuestion(dialogID, formWidth: -1, owner, title: null, content, mainInstruction, footer: null
                                    , footerIcon: GenericDialogIcons.None, useVerificationFlag, skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, buttonTexts);

        /// <summary>
        /// Same as the overload above but hands on the caller's width instead of -1. Content and
        /// main instruction are swapped again to match the full signature.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID
                                                                   , short formWidth
                                                                   , IWin32Window owner
                                                                   , string mainInstruction
                                                                   , string content
                                                                   , bool useVerificationFlag
                                                                   , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowYNCQuestion(dialogID, formWidth, owner, title: null, content, mainInstruction, footer: null
                                    , footerIcon: GenericDialogIcons.None, useVerificationFlag, skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, buttonTexts);

        /// <summary>
        /// Fills in a null owner and lands on the overload just above the width variant, which
        /// calls the full ShowYNCQuestion with -1 as width.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID
                                                                   , string mainInstruction
                                                                   , string content
                                                                   , bool useVerificationFlag
                                                                   , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowYNCQuestion(dialogID, owner: null, mainInstruction, content, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Fills in a null owner and lands on the width overload that calls the full
        /// ShowYNCQuestion with the caller's width.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID
                                                                   , short formWidth
                                                                   , string mainInstruction
                                                                   , string content
                                                                   , bool useVerificationFlag
                                                                   , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowYNCQuestion(dialogID, formWidth, owner: null, mainInstruction, content, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Sets the main instruction to null, so the dialog shows only content, and lands on the
        /// overload that calls the full signature with -1 as width.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID
                                                                   , IWin32Window owner
                                                                   , string content
                                                                   , bool useVerificationFlag
                                                                   , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowYNCQuestion(dialogID, owner, mainInstruction: null, content, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Width variant of the call above; the main instruction is null and the caller's width is
        /// kept.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID
                                                                   , short formWidth
                                                                   , IWin32Window owner
                                                                   , string content
                                                                   , bool useVerificationFlag
                                                                   , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowYNCQuestion(dialogID, formWidth, owner, mainInstruction: null, content, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Fills in a null owner and reaches the content-only overload with an owner, so both owner
        /// and main instruction end up null.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID
                                                                   , string content
                                                                   , bool useVerificationFlag
                                                                   , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowYNCQuestion(dialogID, owner: null, content, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Width variant of the call above: owner and main instruction both end up null and the
        /// caller's width is kept.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID
                                                                   , short formWidth
                                                                   , string content
                                                                   , bool useVerificationFlag
                                                                   , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
                    => ShowYNCQuestion(dialogID, formWidth, owner: null, content, useVerificationFlag, buttonTexts);

        /// <summary>
        /// Hard-wires useVerificationFlag to false and returns only DlgResult from the
        /// flag-returning overload with owner and main instruction.
        /// </summary>
        public static DialogResult ShowYNCQuestion(int dialogID
                                                 , IWin32Window owner
                                                 , string mainInstruction
                                                 , string content
                                                 , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowYNCQuestion(dialogID, owner, mainInstruction, content, useVerificationFlag: false, buttonTexts).DlgResult;

        /// <summary>
        /// Width variant of the call above: verification is false and only DlgResult is returned.
        /// </summary>
        public static DialogResult ShowYNCQuestion(int dialogID
                                                 , short formWidth
                                                 , IWin32Window owner
                                                 , string mainInstruction
                                                 , string content
                                                 , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowYNCQuestion(dialogID, formWidth, owner, mainInstruction, content, useVerificationFlag: false, buttonTexts).DlgResult;

        /// <summary>
        /// Fills in a null owner and reaches the DialogResult overload that takes owner, main
        /// instruction and content.
        /// </summary>
        public static DialogResult ShowYNCQuestion(int dialogID
                                                 , string mainInstruction
                                                 , string content
                                                 , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowYNCQuestion(dialogID, owner: null, mainInstruction, content, buttonTexts);

        /// <summary>
        /// Fills in a null owner and reaches the width DialogResult overload that takes owner, main
        /// instruction and content.
        /// </summary>
        public static DialogResult ShowYNCQuestion(int dialogID
                                                 , short formWidth
                                                 , string mainInstruction
                                                 , string content
                                                 , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowYNCQuestion(dialogID, formWidth, owner: null, mainInstruction, content, buttonTexts);

        /// <summary>
        /// Sets the main instruction to null and reaches the DialogResult overload with owner, main
        /// instruction and content.
        /// </summary>
        public static DialogResult ShowYNCQuestion(int dialogID
                                                 , IWin32Window owner
                                                 , string content
                                                 , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
                    => ShowYNCQuestion(dialogID, owner, mainInstruction: null, content, buttonTexts);

        /// <summary>
        /// Width variant of the call above: the main instruction is null and the result is a plain
        /// DialogResult.
        /// </summary>
        public static DialogResult ShowYNCQuestion(int dialogID
                                                 , short formWidth
                                                 , IWin32Window owner
                                                 , string content
                                                 , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowYNCQuestion(dialogID, formWidth, owner, mainInstruction: null, content, buttonTexts);

        /// <summary>
        /// The shortest YNC form: dialog ID and content only. It resolves through the owner
        /// overload, so owner and main instruction both become null and verification is off.
        /// </summary>
        public static DialogResult ShowYNCQuestion(int dialogID
                                                 , string content
                                                 , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowYNCQuestion(dialogID, owner: null, content, buttonTexts);

        /// <summary>
        /// Width variant of the shortest form: owner and main instruction become null, verification
        /// is off, and the caller's width is kept.
        /// </summary>
        public static DialogResult ShowYNCQuestion(int dialogID
                                                 , short formWidth
                                                 , string content
                                                 , Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
            => ShowYNCQuestion(dialogID, formWidth, owner: null, content, buttonTexts);

        #endregion

        #region --- YN question method signatures ---

        //just shortcuts to free standing methods
        #region ---- --by owning object ---
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(IWin32Window owner
                                              , string mainInstruction
                                              , string content
                                              , string footer
                                              , GenericDialogIcons footerIcon
                                              , bool useVerificationFlag)
          => ShowYNQuestion(dialogID: -9, formWidth: -1, owner, title: null, content, mainInstruction
                            , footer, footerIcon, useVerificationFlag);

        /// <summary>
        /// Calls the implementation directly with dialog ID -9 and no title, and leaves buttonTexts
        /// unset, so the implementation falls back to c_buttonTexts. The stored record read and
        /// written is the one for -9, shared with any other call that uses that ID.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(IWin32Window owner
                                              , short formWidth
                                              , string mainInstruction
                                              , string content
                                              , string footer
                                              , GenericDialogIcons footerIcon
                                              , bool useVerificationFlag)
          => ShowYNQuestion(dialogID: -9, formWidth, owner, title: null, content, mainInstruction
                            , footer, footerIcon, useVerificationFlag);

        /// <summary>
        /// Hands on a null owner and c_buttonTexts explicitly to the overload that also takes
        /// button texts.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(string mainInstruction
                                            , string content
                                            , string footer
                                            , GenericDialogIcons footerIcon
                                            , bool useVerificationFlag)
          => ShowYNQuestion(owner: null, mainInstruction, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

        /// <summary>
        /// formWidth here is the second parameter, after mainInstruction, whereas the owner
        /// overloads take it right after owner. The call puts it back after owner, so argument
        /// order differs from overload to overload.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(string mainInstruction
                                    , short formWidth
                                    , string content
                                    , string footer
                                    , GenericDialogIcons footerIcon
                                    , bool useVerificationFlag)
          => ShowYNQuestion(owner: null, formWidth, mainInstruction, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

        /// <summary>
        /// Sets the main instruction to null and passes c_buttonTexts explicitly; the footer and
        /// footer icon are kept.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(IWin32Window owner
                                          , string content
                                          , string footer
                                          , GenericDialogIcons footerIcon
                                          , bool useVerificationFlag)
            => ShowYNQuestion(owner, mainInstruction: null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

        /// <summary>
        /// Width variant of the call above: the main instruction is null and c_buttonTexts is
        /// passed explicitly.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(IWin32Window owner
                                  , short formWidth
                                  , string content
                                    , string footer
                                  , GenericDialogIcons footerIcon
                                  , bool useVerificationFlag)
            => ShowYNQuestion(owner, formWidth, mainInstruction: null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

        /// <summary>
        /// Content-only form with footer: owner and main instruction are both null, and
        /// c_buttonTexts supplies the captions.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(string content
                                          , string footer
                                          , GenericDialogIcons footerIcon
                                          , bool useVerificationFlag)
          => ShowYNQuestion(owner: null, mainInstruction: null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

        /// <summary>
        /// formWidth follows content here; it is moved back behind the null owner when the call is
        /// passed on.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(string content
                                  , short formWidth
                                  , string footer
                                  , GenericDialogIcons footerIcon
                                  , bool useVerificationFlag)
      => ShowYNQuestion(owner: null, formWidth, mainInstruction: null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

        /// <summary>
        /// Turns verification off and returns just DlgResult, so callers get a plain DialogResult
        /// with no stored flag to inspect.
        /// </summary>
        public static DialogResult ShowYNQuestion(IWin32Window owner
                                              , string mainInstruction
                                              , string content
                                              , string footer
                                              , GenericDialogIcons footerIcon)
            => ShowYNQuestion(owner, mainInstruction, content, footer, footerIcon, useVerificationFlag: false, c_buttonTexts).DlgResult;

        /// <summary>
        /// Width variant of the call above: verification is off and only DlgResult is returned.
        /// </summary>
        public static DialogResult ShowYNQuestion(IWin32Window owner
                                              , short formWidth
                                              , string mainInstruction
                                              , string content
                                              , string footer
                                              , GenericDialogIcons footerIcon)
            => ShowYNQuestion(owner, formWidth, mainInstruction, content, footer, footerIcon, useVerificationFlag: false, c_buttonTexts).DlgResult;

        /// <summary>
        /// Fills in a null owner and passes c_buttonTexts; the result is a plain DialogResult.
        /// </summary>
        public static DialogResult ShowYNQuestion(string mainInstruction
                                                , string content
                                                , string footer
                                                , GenericDialogIcons footerIcon)
            => ShowYNQuestion(owner: null, mainInstruction, content, footer, footerIcon, c_buttonTexts);

        /// <summary>
        /// formWidth sits between mainInstruction and content here, then moves back behind the null
        /// owner when the call is passed on.
        /// </summary>
        public static DialogResult ShowYNQuestion(string mainInstruction
                                        , short formWidth
                                        , string content
                                        , string footer
                                        , GenericDialogIcons footerIcon)
            => ShowYNQuestion(owner: null, formWidth, mainInstruction, content, footer, footerIcon, c_buttonTexts);

        /// <summary>
        /// Sets the main instruction to null; with an owner, content, footer and icon this is the
        /// shortest footer form that still has an owner.
        /// </summary>
        public static DialogResult ShowYNQuestion(IWin32Window owner
                                              , string content
                                              , string footer
                                              , GenericDialogIcons footerIcon)
          => ShowYNQuestion(owner, mainInstruction: null, content, footer, footerIcon, c_buttonTexts);

        /// <summary>
        /// Width variant of the call above: the main instruction is null and c_buttonTexts supplies
        /// the captions.
        /// </summary>
        public static DialogResult ShowYNQuestion(IWin32Window owner
                                          , short formWidth
                                          , string content
                                          , string footer
                                          , GenericDialogIcons footerIcon)
      => ShowYNQuestion(owner, formWidth, mainInstruction: null, content, footer, footerIcon, c_buttonTexts);

        /// <summary>
        /// Owner and main instruction are both null; only content, footer and footer icon come from
        /// the caller.
        /// </summary>
        public static DialogResult ShowYNQuestion(string content
                                                , string footer
                                                , GenericDialogIcons footerIcon)
              => ShowYNQuestion(owner: null, mainInstruction: null, content, footer, footerIcon, c_buttonTexts);

        /// <summary>
        /// formWidth comes after content; owner and main instruction are null.
        /// </summary>
        public static DialogResult ShowYNQuestion(string content
                                        , short formWidth
                                        , string footer
                                        , GenericDialogIcons footerIcon)
          => ShowYNQuestion(owner: null, formWidth, mainInstruction: null, content, footer, footerIcon, c_buttonTexts);

        /// <summary>
        /// Calls the implementation directly with dialog ID -9, width -1, no title, no footer and
        /// footer icon None. No button texts are passed, so the implementation substitutes
        /// c_buttonTexts.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(IWin32Window owner
                                              , string mainInstruction
                                              , string content
                                              , bool useVerificationFlag)
          => ShowYNQuestion(dialogID: -9, formWidth: -1, owner, title: null, content, mainInstruction
                            , footer: null, footerIcon: GenericDialogIcons.None, useVerificationFlag);

        /// <summary>
        /// Same as the call above with the caller's width instead of -1; dialog ID stays -9 and
        /// there is no footer.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(IWin32Window owner
                                          , short formWidth
                                          , string mainInstruction
                                          , string content
                                          , bool useVerificationFlag)
          => ShowYNQuestion(dialogID: -9, formWidth, owner, title: null, content, mainInstruction
                            , footer: null, footerIcon: GenericDialogIcons.None, useVerificationFlag);

        /// <summary>
        /// Fills in a null owner and passes c_buttonTexts to the overload that also takes button
        /// texts.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(string mainInstruction
                                            , string content
                                            , bool useVerificationFlag)
          => ShowYNQuestion(owner: null, mainInstruction, content, useVerificationFlag, c_buttonTexts);

        /// <summary>
        /// formWidth follows mainInstruction here and is moved behind the null owner when the call
        /// is passed on.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(string mainInstruction
                                    , short formWidth
                                    , string content
                                    , bool useVerificationFlag)
          => ShowYNQuestion(owner: null, formWidth, mainInstruction, content, useVerificationFlag, c_buttonTexts);

        /// <summary>
        /// Sets the main instruction to null while keeping the owner and the verification flag.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(IWin32Window owner
                                          , string content
                                          , bool useVerificationFlag)
            => ShowYNQuestion(owner, mainInstruction: null, content, useVerificationFlag, c_buttonTexts);

        /// <summary>
        /// Width variant of the call above: the main instruction is null, and the owner and
        /// verification flag are kept.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(IWin32Window owner
                                  , short formWidth
                                  , string content
                                  , bool useVerificationFlag)
            => ShowYNQuestion(owner, formWidth, mainInstruction: null, content, useVerificationFlag, c_buttonTexts);

        /// <summary>
        /// Content plus verification flag only: owner and main instruction are null, and the full
        /// record comes back so the caller can read the flag.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(string content
                                          , bool useVerificationFlag)
          => ShowYNQuestion(owner: null, mainInstruction: null, content, useVerificationFlag, c_buttonTexts);

        /// <summary>
        /// Width variant of the call above: owner and main instruction are null and the caller's
        /// width is kept.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(string content
                                  , short formWidth
                                  , bool useVerificationFlag)
      => ShowYNQuestion(owner: null, formWidth, mainInstruction: null, content, useVerificationFlag, c_buttonTexts);

        /// <summary>
        /// Verification is off and only DlgResult is returned.
        /// </summary>
        public static DialogResult ShowYNQuestion(IWin32Window owner
                                              , string mainInstruction
                                              , string content)
            => ShowYNQuestion(owner, mainInstruction, content, useVerificationFlag: false, c_buttonTexts).DlgResult;

        /// <summary>
        /// Width variant of the call above: verification is off and only DlgResult comes back.
        /// </summary>
        public static DialogResult ShowYNQuestion(IWin32Window owner
                                  , short formWidth
                                  , string mainInstruction
                                  , string content)
            => ShowYNQuestion(owner, formWidth, mainInstruction, content, useVerificationFlag: false, c_buttonTexts).DlgResult;

        /// <summary>
        /// With two strings the first is taken as the main instruction and the second as content.
        /// Pass a single string to ShowYNQuestion(string) for content alone.
        /// </summary>
        public static DialogResult ShowYNQuestion(string mainInstruction
                                                , string content)
            => ShowYNQuestion(owner: null, mainInstruction, content, c_buttonTexts);

        /// <summary>
        /// A string, a short and a string bind here, reading as main instruction, width and
        /// content.
        /// </summary>
        public static DialogResult ShowYNQuestion(string mainInstruction
                                                , short formWidth
                                                , string content)
            => ShowYNQuestion(owner: null, formWidth, mainInstruction, content, c_buttonTexts);

        /// <summary>
        /// Owner plus one string: the string is content and the main instruction is null.
        /// </summary>
        public static DialogResult ShowYNQuestion(IWin32Window owner
                                              , string content)
          => ShowYNQuestion(owner, mainInstruction: null, content, c_buttonTexts);

        /// <summary>
        /// Width variant of the call above: the string is content and the main instruction is null.
        /// </summary>
        public static DialogResult ShowYNQuestion(IWin32Window owner
                                        , short formWidth
                                        , string content)
          => ShowYNQuestion(owner, formWidth, mainInstruction: null, content, c_buttonTexts);

        /// <summary>
        /// The simplest entry point: content only, no owner, no main instruction, plain
        /// DialogResult. A string containing '|' still gets split by the implementation.
        /// </summary>
        public static DialogResult ShowYNQuestion(string content)
              => ShowYNQuestion(owner: null, mainInstruction: null, content, c_buttonTexts);

        /// <summary>
        /// Content followed by width; everything else is null or default and the result is a plain
        /// DialogResult.
        /// </summary>
        public static DialogResult ShowYNQuestion(string content
                                    , short formWidth)
          => ShowYNQuestion(owner: null, formWidth, mainInstruction: null, content, c_buttonTexts);
        #endregion

        #region --- --by dialog ID ---
        /// <summary>
        /// Lets the caller pick the dialog ID, so the stored result and do-not-show-again flag are
        /// kept under that ID rather than the shared -9. Width -1 makes the implementation use
        /// FormWidth.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID
                                              , IWin32Window owner
                                              , string mainInstruction
                                              , string content
                                              , string footer
                                              , GenericDialogIcons footerIcon
                                              , bool useVerificationFlag)
          => ShowYNQuestion(dialogID, formWidth: -1, owner, title: null, content, mainInstruction
                            , footer, footerIcon, useVerificationFlag);

        /// <summary>
        /// Same as the call above with the caller's width; the ID still selects which stored record
        /// is loaded and committed.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID
                                                                  , short formWidth
                                                                  , IWin32Window owner
                                                                  , string mainInstruction
                                                                  , string content
                                                                  , string footer
                                                                  , GenericDialogIcons footerIcon
                                                                  , bool useVerificationFlag)
          => ShowYNQuestion(dialogID, formWidth, owner, title: null, content, mainInstruction
                            , footer, footerIcon, useVerificationFlag);
        #endregion
        #endregion

        #endregion

        #region --Method implementations --

        /// <summary>
        /// Every parameter is optional, so a call with no arguments binds here and shows a Yes/No
        /// dialog with dialog ID -9 under OverallTitle. It returns the record held by
        /// DoNotShowAgainFlagDialogResultStorage for the dialog ID, updated with this run's result
        /// unless the form returned Abort.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowYNQuestion(int dialogID = -9
                                                                  , short formWidth = -1
                                                                  , IWin32Window owner = null
                                                                  , string title = null
                                                                  , string content = null
                                                                  , string mainInstruction = null
                                                                  , string footer = null
                                                                  , GenericDialogIcons footerIcon = GenericDialogIcons.None
                                                                  , bool useVerificationFlag = false
                                                                  , SkipReminderFlagDefinition.SkipReminderFlag skipReminder = SkipReminderFlagDefinition.SkipReminderFlag.None
                                                                  , bool reduceSkipReminder = false
                                                                  , Dictionary<GenericDialogButtonKey, string> buttonTexts = null
            )
        {
            //used a var here so we don't have to care.
            var dResult = DialogResult.None;
            
            // Stays null unless content carries a '|' separator; when set, it is handed to the
            // form as expandedInfo.
            string verificationText = null;
            // Assigned only after the form is disposed, from storage, so it is the stored record
            // and not an object built from the form.
            DoNotShowAgainFlagDialogResult InfoDRs;

            // Null content gives a null array, and the lifted comparison below then evaluates to
            // false, leaving content null and no expanded text.
            var SplitContent = content?.Split('|');

            // Example: "Save changes?|Edits will be lost" splits into two parts, so content
            // becomes "Save changes?" and the rest becomes the expanded text. Content with no '|'
            // gives one part and is left as it is.
            if (SplitContent?.Length > 1)
            {
                // Only the first two parts are used, so "a|b|c" yields content "a" and expanded
                // text "b", and "c" is dropped. A leading '|' gives empty content.
                content = SplitContent[0];
                verificationText = SplitContent[1];
            }

            // Lets callers pass null, the default, and still get the class's standard captions
            // from c_buttonTexts.
            if (buttonTexts == null)
            {
                buttonTexts = c_buttonTexts;
            }

            // Buttons are fixed to YesNo, with no main icon, task buttons or radio buttons. A null
            // or empty title falls back to OverallTitle, and only a width of exactly -1 is
            // replaced by FormWidth, so 0 or other negative widths reach the form as given. The
            // using block disposes the form after the modal call returns.
            using (GenericDialogForm frmGenericInfo = new GenericDialogForm(dialogID: dialogID
                                                                          , title: string.IsNullOrEmpty(title) ? OverallTitle : title
                                                                          , mainInstruction: mainInstruction
                                                                          , content: content
                                                                          , buttons: GenericDialogButtons.YesNo
                                                                          , mainIcon: GenericDialogIcons.None
                                                                          , expandedInfo: verificationText
                                                                          , footer: footer
                                                                          , footerIcon: footerIcon
                                                                          , useVerificationFlag: useVerificationFlag
                                                                          , taskButtons: null
                                                                          , defaultTaskButtonIndex: 0
                                                                          , radioButtons: null
                                                                          , defaultRadioButtonIndex: 0
                                                                          , useToolWindowOnXP: UseToolWindowStyle
                                                                          , formWidth: formWidth == -1 ? FormWidth : formWidth
                                                                          , playSystemSounds: PlaySystemSounds
                                                                          , formIcon: _imageFormIcon
                                                                          , formImage: _imageFormImage
                                                                          , skipReminder: skipReminder
                                                                          , reduceSkipReminder: reduceSkipReminder
                                                                          , buttonTexts: buttonTexts
                                                                          , showDialogKey: "ShowYNQuestion")
            )
            {
                // The class-level Shown handler is attached to this new form only, so handlers do
                // not pile up across calls. It is wrapped in a new EventHandler for the Shown
                // event.
                if (OnGenericDialogFormShown != null)
                {
                    frmGenericInfo.Shown += new System.EventHandler(OnGenericDialogFormShown);
                }

                // Attached directly without wrapping, so OnGenericDialogFormClosed has to be of a
                // delegate type the FormClosed event accepts.
                if (OnGenericDialogFormClosed != null)
                {
                    frmGenericInfo.FormClosed += OnGenericDialogFormClosed;
                }
                
                // With an owner the dialog is modal to that window; with a null owner the
                // parameterless ShowDialog is used instead.
                if (owner != null)
                {
                    dResult = frmGenericInfo.ShowDialog(owner);
                }
                else
                {
                    dResult = frmGenericInfo.ShowDialog();
                }

                // Read inside the using block, before the form is disposed. These are static
                // members of GenericDialog, so each call overwrites them, Abort included, and they
                // describe only the most recent dialog.
                VerificationChecked = frmGenericInfo.VerificationCheckBoxChecked;
                CurrentSkipReminderFlag = frmGenericInfo.CurrentSkipReminder;
            }

            // Fetched after the dialog has closed, keyed by the same dialogID passed to the form;
            // owner-based calls all use -9 here.
            InfoDRs = DoNotShowAgainFlagDialogResultStorage.GetDefinition(dialogID);

            //only do this if we get a result that isn't abort.  saves some code.
            if (dResult != DialogResult.Abort)
            {
                //and now I need what I came here for
                InfoDRs.DlgResult = dResult;
                // The verification checkbox state becomes the record's DoNotShowAgainFlag, so the
                // checkbox is what lets a caller skip this dialog next time.
                InfoDRs.DoNotShowAgainFlag = VerificationChecked;
                // ToRegistry below receives only the dialog ID, not InfoDRs, and runs only in this
                // non-Abort branch, so an aborted dialog commits nothing.
                InfoDRs.CurrentSkipReminderFlag = CurrentSkipReminderFlag;

                //commit it
                DoNotShowAgainFlagDialogResultStorage.ToRegistry(dialogID);
            }

            // On Abort this returns the record as fetched from storage. Its DlgResult is whatever
            // was stored before, not Abort, so callers cannot tell an aborted dialog from the
            // returned value alone.
            return InfoDRs;
        }
        #endregion
    }
}
