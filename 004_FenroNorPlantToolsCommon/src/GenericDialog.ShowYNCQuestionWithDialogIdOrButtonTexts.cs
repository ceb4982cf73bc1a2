using System.Collections.Generic;
using System.Windows.Forms;
using static FenroNor.PlantToolsCommon.SkipReminderFlagDefinition;

namespace FenroNor.PlantToolsCommon {
   public partial class GenericDialog {

      //  -------------------------------------------------------------------------------------------------
      //  -------------------------------------------------------------------------------------------------
      //  FUNCTIONS
      //
 
      #region Custom Functions

      //  ---- Y/N/Cancel ----
      #region Y/N/Cancel

      #region all optional parameters except buttonTexts

      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag) =>
         ShowYNCQuestion(dialogID, formWidth, null, mainInstruction, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

      /// <summary>
      /// The DoNotShowAgainFlagDialogResult overloads in this region take no button texts and
      /// always pass c_buttonTexts down. So the default labels are used even where the later
      /// overloads would take a caller's dictionary. Leaving out the mainInstruction here forwards
      /// null in its place.
      /// </summary>
      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag) =>
         ShowYNCQuestion(dialogID, owner, null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

      /// <summary>
      /// formWidth is a short so that it can sit beside the int dialogID. An int literal or int
      /// variable binds to dialogID, so callers must pass a short variable or cast to reach a width
      /// overload. For example, ShowYNCQuestion(400, "x") shows dialog 400, not a dialog 400 wide.
      /// </summary>
      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID, short formWidth, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag) =>
         ShowYNCQuestion(dialogID, formWidth, owner, null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

      /// <summary>
      /// Both owner and mainInstruction go on as null. The call resolves to the
      /// int/owner/mainInstruction overload further down because the bool and the dictionary fill
      /// the last two places.
      /// </summary>
      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag) =>
         ShowYNCQuestion(dialogID, null, null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);

      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID, short formWidth, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag) =>
         ShowYNCQuestion(dialogID, formWidth, null, null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);


      /// <summary>
      /// Overloads that return a plain DialogResult always pass false for the verification flag and
      /// keep only DlgResult. Any "don't show again" state is dropped, so callers that need it must
      /// use a DoNotShowAgainFlagDialogResult overload.
      /// </summary>
      public static DialogResult ShowYNCQuestion(int dialogID, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon) =>
         ShowYNCQuestion(dialogID, owner, mainInstruction, content, footer, footerIcon, false, c_buttonTexts).DlgResult;

      /// <summary>
      /// Same as the overload above, with a width. The flag is forced to false, and only the choice
      /// comes back.
      /// </summary>
      public static DialogResult ShowYNCQuestion(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon) =>
         ShowYNCQuestion(dialogID, formWidth, owner, mainInstruction, content, footer, footerIcon, false, c_buttonTexts).DlgResult;

      public static DialogResult ShowYNCQuestion(int dialogID, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon) =>
         ShowYNCQuestion(dialogID, null, mainInstruction, content, footer, footerIcon, c_buttonTexts);

      public static DialogResult ShowYNCQuestion(int dialogID, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon) =>
         ShowYNCQuestion(dialogID, formWidth, null, mainInstruction, content, footer, footerIcon, c_buttonTexts);

      public static DialogResult ShowYNCQuestion(int dialogID, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon) =>
         ShowYNCQuestion(dialogID, owner, null, content, footer, footerIcon, c_buttonTexts);

      public static DialogResult ShowYNCQuestion(int dialogID, short formWidth, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon) =>
         ShowYNCQuestion(dialogID, formWidth, owner, null, content, footer, footerIcon, c_buttonTexts);

      public static DialogResult ShowYNCQuestion(int dialogID, string content, string footer, GenericDialogIcons footerIcon) =>
         ShowYNCQuestion(dialogID, null, null, content, footer, footerIcon, c_buttonTexts);

      public static DialogResult ShowYNCQuestion(int dialogID, short formWidth, string content, string footer, GenericDialogIcons footerIcon) =>
         ShowYNCQuestion(dialogID, formWidth, null, null, content, footer, footerIcon, c_buttonTexts);

      #endregion ----


      #region most optional parameters except buttonTexts

      /// <summary>
      /// The main overload takes content before mainInstruction, so the two strings swap places on
      /// the way down. Keep that order if parameters are added here or in the overloads below. The
      /// literal null before content fills a slot none of these overloads expose. With no width
      /// given, -1 is passed as formWidth, and SkipReminderFlag.None and false are always sent for
      /// the last two settings.
      /// </summary>
      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID, IWin32Window owner, string mainInstruction, string content, bool useVerificationFlag) =>
         ShowYNCQuestion(dialogID, -1, owner, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlag.None, false, c_buttonTexts);


      /// <summary>
      /// Same as the overload above, but the caller's width is passed through instead of -1. There
      /// is no footer, so null and GenericDialogIcons.None go in its place.
      /// </summary>
      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, bool useVerificationFlag) =>
         ShowYNCQuestion(dialogID, formWidth, owner, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlag.None, false, c_buttonTexts);

      /// <summary>
      /// With no owner, this forwards null and still uses the default c_buttonTexts.
      /// </summary>
      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID, string mainInstruction, string content, bool useVerificationFlag) =>
         ShowYNCQuestion(dialogID, null, mainInstruction, content, useVerificationFlag, c_buttonTexts);

      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID, short formWidth, string mainInstruction, string content, bool useVerificationFlag) =>
         ShowYNCQuestion(dialogID, formWidth, null, mainInstruction, content, useVerificationFlag, c_buttonTexts);

      /// <summary>
      /// mainInstruction is forwarded as null. Only content is shown as the question text.
      /// </summary>
      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID, IWin32Window owner, string content, bool useVerificationFlag) =>
         ShowYNCQuestion(dialogID, owner, null, content, useVerificationFlag, c_buttonTexts);

      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID, short formWidth, IWin32Window owner, string content, bool useVerificationFlag) =>
         ShowYNCQuestion(dialogID, formWidth, owner, null, content, useVerificationFlag, c_buttonTexts);

      /// <summary>
      /// Neither owner nor mainInstruction is given, so both go on as null.
      /// </summary>
      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID, string content, bool useVerificationFlag) =>
         ShowYNCQuestion(dialogID, null, null, content, useVerificationFlag, c_buttonTexts);

      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID, short formWidth, string content, bool useVerificationFlag) =>
         ShowYNCQuestion(dialogID, formWidth, null, null, content, useVerificationFlag, c_buttonTexts);


      /// <summary>
      /// The flag is forced to false and dropped with .DlgResult, as in the footer variants above.
      /// </summary>
      public static DialogResult ShowYNCQuestion(int dialogID, IWin32Window owner, string mainInstruction, string content) =>
         ShowYNCQuestion(dialogID, owner, mainInstruction, content, false, c_buttonTexts).DlgResult;

      public static DialogResult ShowYNCQuestion(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content) =>
         ShowYNCQuestion(dialogID, formWidth, owner, mainInstruction, content, false, c_buttonTexts).DlgResult;

      /// <summary>
      /// Forwards null as owner, with the default c_buttonTexts.
      /// </summary>
      public static DialogResult ShowYNCQuestion(int dialogID, string mainInstruction, string content) =>
         ShowYNCQuestion(dialogID, null, mainInstruction, content, c_buttonTexts);

      public static DialogResult ShowYNCQuestion(int dialogID, short formWidth, string mainInstruction, string content) =>
         ShowYNCQuestion(dialogID, formWidth, null, mainInstruction, content, c_buttonTexts);

      public static DialogResult ShowYNCQuestion(int dialogID, IWin32Window owner, string content) =>
         ShowYNCQuestion(dialogID, owner, null, content, c_buttonTexts);

      public static DialogResult ShowYNCQuestion(int dialogID, short formWidth, IWin32Window owner, string content) =>
         ShowYNCQuestion(dialogID, formWidth, owner, null, content, c_buttonTexts);

      /// <summary>
      /// This is the shortest overload that takes a dialog ID: owner and mainInstruction both go on
      /// as null.
      /// </summary>
      public static DialogResult ShowYNCQuestion(int dialogID, string content) =>
         ShowYNCQuestion(dialogID, null, null, content, c_buttonTexts);

      public static DialogResult ShowYNCQuestion(int dialogID, short formWidth, string content) =>
         ShowYNCQuestion(dialogID, formWidth, null, null, content, c_buttonTexts);

      #endregion ----

      #region no optional parameters except buttonTexts

      /// <summary>
      /// The overloads without a dialogID always pass -9 as the ID, so every ID-less call shares
      /// that one value. buttonTexts defaults to null, and that null is passed down as it is rather
      /// than swapped for c_buttonTexts.
      /// </summary>
      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(-9, -1, owner, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlag.None, false, buttonTexts);

      /// <summary>
      /// formWidth comes second here, after owner, unlike the ID overloads where it follows
      /// dialogID. With no int before it, a short cannot be mistaken for an ID, but callers must
      /// still give a short.
      /// </summary>
      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(IWin32Window owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(-9, formWidth, owner, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlag.None, false, buttonTexts);

      /// <summary>
      /// In the ID-less overloads that start with strings, formWidth is placed after the first
      /// string. This keeps string-only argument lists from matching two overloads, so moving it
      /// can make existing calls ambiguous.
      /// </summary>
      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(null, mainInstruction, content, footer, footerIcon, useVerificationFlag, buttonTexts);

      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(null, formWidth, mainInstruction, content, footer, footerIcon, useVerificationFlag, buttonTexts);
      
      /// <summary>
      /// Forwards null as mainInstruction, with the caller's buttonTexts, or null.
      /// </summary>
      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(owner, null, content, footer, footerIcon, useVerificationFlag, buttonTexts);

      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(IWin32Window owner, short formWidth, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(owner, formWidth, null, content, footer, footerIcon, useVerificationFlag, buttonTexts);

      /// <summary>
      /// owner and mainInstruction both go on as null. The call binds to the owner-first overload
      /// because the first argument is a literal null.
      /// </summary>
      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(null, null, content, footer, footerIcon, useVerificationFlag, buttonTexts);

      /// <summary>
      /// The short sits second, after content, so a call with content and a width cannot be
      /// confused with the content-and-footer overload above.
      /// </summary>
      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(string content, short formWidth, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(null, formWidth, null, content, footer, footerIcon, useVerificationFlag, buttonTexts);

      /// <summary>
      /// The flag is forced to false and only DlgResult is kept. buttonTexts is still passed
      /// through unchanged.
      /// </summary>
      public static DialogResult ShowYNCQuestion(IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(owner, mainInstruction, content, footer, footerIcon, false, buttonTexts).DlgResult;

      public static DialogResult ShowYNCQuestion(IWin32Window owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(owner, formWidth, mainInstruction, content, footer, footerIcon, false, buttonTexts).DlgResult;

      /// <summary>
      /// Forwards a null owner. The result is already a plain DialogResult, so no unwrapping is
      /// needed.
      /// </summary>
      public static DialogResult ShowYNCQuestion(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(null, mainInstruction, content, footer, footerIcon, buttonTexts);

      public static DialogResult ShowYNCQuestion(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(null, formWidth, mainInstruction, content, footer, footerIcon, buttonTexts);

      public static DialogResult ShowYNCQuestion(IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(owner, null, content, footer, footerIcon, buttonTexts);

      public static DialogResult ShowYNCQuestion(IWin32Window owner, short formWidth, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(owner, formWidth, null, content, footer, footerIcon, buttonTexts);

      /// <summary>
      /// With neither owner nor mainInstruction, only content, footer and icon reach the dialog.
      /// </summary>
      public static DialogResult ShowYNCQuestion(string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(null, null, content, footer, footerIcon, buttonTexts);

      public static DialogResult ShowYNCQuestion(string content, short formWidth, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(null, formWidth, null, content, footer, footerIcon, buttonTexts);

      #endregion ----


      #region no optional parameters except buttonTexts

      /// <summary>
      /// There is no footer: null and GenericDialogIcons.None are passed, with -9 as the ID and -1
      /// as the width. As everywhere, content comes before mainInstruction in the main call.
      /// </summary>
      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(IWin32Window owner, string mainInstruction, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(-9, -1, owner, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlag.None, false, buttonTexts);

      /// <summary>
      /// Same as the overload above, with the caller's width in place of -1.
      /// </summary>
      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(IWin32Window owner, short formWidth, string mainInstruction, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(-9, formWidth, owner, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlag.None, false, buttonTexts);

      /// <summary>
      /// Forwards a null owner. buttonTexts goes through unchanged, even when null.
      /// </summary>
      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(string mainInstruction, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(null, mainInstruction, content, useVerificationFlag, buttonTexts);

      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(string mainInstruction, short formWidth, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(null, formWidth, mainInstruction, content, useVerificationFlag, buttonTexts);


      /// <summary>
      /// Forwards a null mainInstruction.
      /// </summary>
      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(IWin32Window owner, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(owner, null, content, useVerificationFlag, buttonTexts);

      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(IWin32Window owner, short formWidth, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(owner, formWidth, null, content, useVerificationFlag, buttonTexts);

      /// <summary>
      /// owner and mainInstruction both go on as null.
      /// </summary>
      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(null, null, content, useVerificationFlag, buttonTexts);

      /// <summary>
      /// The short comes after content, so ShowYNCQuestion("text", width) needs a short or a cast
      /// for width. An int variable will not convert.
      /// </summary>
      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(string content, short formWidth, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(null, formWidth, null, content, useVerificationFlag, buttonTexts);


      /// <summary>
      /// The verification flag is forced to false and only the choice is returned.
      /// </summary>
      public static DialogResult ShowYNCQuestion(IWin32Window owner, string mainInstruction, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(owner, mainInstruction, content, false, buttonTexts).DlgResult;

      public static DialogResult ShowYNCQuestion(IWin32Window owner, short formWidth, string mainInstruction, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(owner, formWidth, mainInstruction, content, false, buttonTexts).DlgResult;

      /// <summary>
      /// Forwards a null owner.
      /// </summary>
      public static DialogResult ShowYNCQuestion(string mainInstruction, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(null, mainInstruction, content, buttonTexts);

      public static DialogResult ShowYNCQuestion(string mainInstruction, short formWidth, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(null, formWidth, mainInstruction, content, buttonTexts);

      public static DialogResult ShowYNCQuestion(IWin32Window owner, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(owner, null, content, buttonTexts);

      public static DialogResult ShowYNCQuestion(IWin32Window owner, short formWidth, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(owner, formWidth, null, content, buttonTexts);

      /// <summary>
      /// This is the simplest call: only content, with an optional label dictionary that is passed
      /// down as it is.
      /// </summary>
      public static DialogResult ShowYNCQuestion(string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(null, null, content, buttonTexts);

      /// <summary>
      /// width must be a short. An int literal in range converts to short, but an int variable does
      /// not.
      /// </summary>
      public static DialogResult ShowYNCQuestion(string content, short formWidth, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(null, formWidth, null, content, buttonTexts);

      #endregion ----

      #region most optional paramers including buttonTexts

      /// <summary>
      /// This is the main overload with a dialog ID that every footer overload above funnels into.
      /// It supplies -1 for the width, swaps content ahead of mainInstruction, and sends
      /// SkipReminderFlag.None and false. Unlike the shortcut overloads, a null buttonTexts is not
      /// replaced with c_buttonTexts.
      /// </summary>
      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(dialogID, -1, owner, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlag.None, false, buttonTexts);

      /// <summary>
      /// Same as the overload above, but with the caller's formWidth instead of -1.
      /// </summary>
      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(dialogID, formWidth, owner, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlag.None, false, buttonTexts);

      /// <summary>
      /// Forwards a null owner. The ID and buttonTexts go through unchanged.
      /// </summary>
      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(dialogID, null, mainInstruction, content, footer, footerIcon, useVerificationFlag, buttonTexts);

      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(dialogID, formWidth, null, mainInstruction, content, footer, footerIcon, useVerificationFlag, buttonTexts);

      /// <summary>
      /// Forwards a null mainInstruction, so only content is shown as the question text.
      /// </summary>
      public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null) =>
         ShowYNCQuestion(dialogID, owner, null, content, footer, footerIcon, useVerificationFlag, buttonTexts);

      #endregion ----

      #endregion Y/N/Cancel


      #endregion Custom Functions
   }
}
