/*
 * Supplies the ShowError overloads of GenericDialog. Each method fills in defaults for the
 * arguments its caller left out and passes the rest on, so none of them builds or shows a dialog
 * itself. Calls end either directly in the thirteen-argument ShowError(dialogID, formWidth, owner,
 * …) or after one or more hops through sibling overloads. The direct calls here use dialog ID -9
 * when the caller gives none and (short)-1 when no width is given. Overloads without a buttonTexts
 * parameter supply the shared c_buttonTexts, while those with an optional buttonTexts pass the
 * caller's value, null included. DialogResult overloads that call a richer overload keep only its
 * DlgResult, and the others return the whole DoNotShowAgainFlagDialogResult.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{

    public partial class GenericDialog
    {

        #region fields

        #endregion

        #region properties
        #endregion

        #region methods
        #region ShowError
        #region ShowError(IWin32Window owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon)
        /// <summary>
        /// Takes owner, width, main instruction and footer but no button texts, so it goes straight
        /// to the thirteen-argument overload with the shared c_buttonTexts and keeps only
        /// DlgResult. A six-argument call of these types binds here rather than to the twin further
        /// down that adds an optional buttonTexts. C# prefers the candidate that needs no default
        /// value filled in, so the twin is picked only when a dictionary is written out.
        /// </summary>
        public static DialogResult ShowError(IWin32Window owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon)
        {
            // The thirteen-argument ShowError takes content fifth and mainInstruction sixth, the
            // reverse of the public parameter order, so every direct call must keep that swap or
            // each text lands in the other's parameter. Dialog ID is -9, the fourth argument is
            // null, the skip-reminder flag is None and useVerificationFlag is false. The eleventh
            // and last arguments are false and true, as in every direct call in this file.
            return GenericDialog.ShowError(-9, formWidth, owner, null, content, mainInstruction, footer, footerIcon, false, SkipReminderFlagDefinition.SkipReminderFlag.None, false, GenericDialog.c_buttonTexts, true).DlgResult;
		}
		#endregion

		#region ShowError(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon)
		/// <summary>
		/// A four-argument call of these types binds here instead of the overload further down with
		/// an optional buttonTexts, because that one would need its default filled in.
		/// </summary>
		public static DialogResult ShowError(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon)
        {
            // Passing c_buttonTexts explicitly makes six arguments, which fit the (owner,
            // mainInstruction, content, footer, footerIcon, buttonTexts) overload with owner null.
            // That overload adds useVerificationFlag false and forwards to the one that calls the
            // core with dialog ID -9 and width (short)-1.
            return GenericDialog.ShowError(null, mainInstruction, content, footer, footerIcon, GenericDialog.c_buttonTexts);
        }
        #endregion

        #region ShowError(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon)
        /// <summary>
        /// formWidth sits second here, after mainInstruction. In the content-only overload below it
        /// is also second but follows content, so the count of strings tells which text the first
        /// string is.
        /// </summary>
        public static DialogResult ShowError(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon)
        {
            // With owner null this reaches the width-taking overload with an optional buttonTexts.
            // That overload sets useVerificationFlag false and carries this width on to the core
            // in place of -1.
            return GenericDialog.ShowError(null, formWidth, mainInstruction, content, footer, footerIcon, GenericDialog.c_buttonTexts);
        }
        #endregion

        #region ShowError(IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon)
        /// <summary>
        /// Four arguments of these types bind here rather than to the twin with an optional
        /// buttonTexts, for the same reason as the mainInstruction overload above.
        /// </summary>
        public static DialogResult ShowError(IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon)
        {
            // mainInstruction becomes null while owner is kept. The six arguments reach the same
            // buttonTexts-taking overload as above and end at the core with dialog ID -9 and width
            // -1.
            return GenericDialog.ShowError(owner, null, content, footer, footerIcon, GenericDialog.c_buttonTexts);
        }
        #endregion

        #region ShowError(IWin32Window owner, short formWidth, string content, string footer, GenericDialogIcons footerIcon)
        /// <summary>
        /// Mirrors the overload above, except that the caller's width reaches the core in place of
        /// -1.
        /// </summary>
        public static DialogResult ShowError(IWin32Window owner, short formWidth, string content, string footer, GenericDialogIcons footerIcon)
        {
            // The null fills the mainInstruction slot, so the seven arguments land in the
            // width-taking overload with an optional buttonTexts.
            return GenericDialog.ShowError(owner, formWidth, null, content, footer, footerIcon, GenericDialog.c_buttonTexts);
        }
        #endregion

        #region ShowError(string content, string footer, GenericDialogIcons footerIcon)
        /// <summary>
        /// With a single string before the footer, that string is content. In the four-argument
        /// mainInstruction overload above, the first of three strings is the instruction instead.
        /// </summary>
        public static DialogResult ShowError(string content, string footer, GenericDialogIcons footerIcon)
        {
            // The two leading nulls become owner and mainInstruction in the buttonTexts-taking
            // overload, and from there the path to the core is the one traced for the
            // mainInstruction overload.
            return GenericDialog.ShowError(null, null, content, footer, footerIcon, GenericDialog.c_buttonTexts);
        }
        #endregion

        #region ShowError(string content, short formWidth, string footer, GenericDialogIcons footerIcon)
        /// <summary>
        /// A constant int width such as 400 converts to short implicitly, so a literal binds here;
        /// a non-constant int needs a cast first.
        /// </summary>
        public static DialogResult ShowError(string content, short formWidth, string footer, GenericDialogIcons footerIcon)
        {
            // owner and mainInstruction go on as null so that this width reaches the core through
            // the width-taking buttonTexts overload.
            return GenericDialog.ShowError(null, formWidth, null, content, footer, footerIcon, GenericDialog.c_buttonTexts);
        }

        #endregion

        #region ShowError(IWin32Window owner, string mainInstruction, string content, bool useVerificationFlag)
        /// <summary>
        /// From here the overloads return the whole DoNotShowAgainFlagDialogResult rather than
        /// DlgResult alone, and they forward useVerificationFlag as given. Footer is sent as null
        /// and footerIcon as None, because these signatures take no footer.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(IWin32Window owner, string mainInstruction, string content, bool useVerificationFlag)
        {
            // Width is (short)-1 and dialog ID -9, the defaults used wherever a caller supplies
            // neither. mainInstruction still goes in the sixth position, after content.
            return GenericDialog.ShowError(-9,(short)-1, owner, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, GenericDialog.c_buttonTexts, true);
        }
        #endregion

        #region ShowError(IWin32Window owner, short formWidth, string mainInstruction, string content, bool useVerificationFlag)
        /// <summary>
        /// Same call as the overload above with formWidth in place of -1.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(IWin32Window owner, short formWidth, string mainInstruction, string content, bool useVerificationFlag)
        {
            return GenericDialog.ShowError(-9, formWidth, owner, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, GenericDialog.c_buttonTexts, true);
        }
        #endregion

        #region ShowError(string mainInstruction, string content, bool useVerificationFlag)
        /// <summary>
        /// Two strings followed by a bool are read as mainInstruction, then content.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(string mainInstruction, string content, bool useVerificationFlag)
        {
            // With no owner, the third and fourth core arguments are both null.
            return GenericDialog.ShowError(-9, (short)-1, null, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, GenericDialog.c_buttonTexts, true);
        }
        #endregion

        #region ShowError(string mainInstruction, short formWidth, string content, bool useVerificationFlag)
        /// <summary>
        /// formWidth follows mainInstruction here and replaces the default -1 at the core.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(string mainInstruction, short formWidth, string content, bool useVerificationFlag)
        {
            return GenericDialog.ShowError(-9, formWidth, null, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, GenericDialog.c_buttonTexts, true);
        }
        #endregion

        #region ShowError(IWin32Window owner, string content, bool useVerificationFlag)
        /// <summary>
        /// With one string, that string is content, and mainInstruction is sent as null.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(IWin32Window owner, string content, bool useVerificationFlag)
        {
            return GenericDialog.ShowError(-9, (short)-1, owner, null, content, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, GenericDialog.c_buttonTexts, true);
        }
        #endregion

        #region ShowError(IWin32Window owner, short formWidth, string content, bool useVerificationFlag)
        /// <summary>
        /// Same as the overload above with the caller's width forwarded.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(IWin32Window owner, short formWidth, string content, bool useVerificationFlag)
        {
            return GenericDialog.ShowError(-9, formWidth, owner, null, content, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, GenericDialog.c_buttonTexts, true);
        }
        #endregion

        #region ShowError(string content, bool useVerificationFlag)
        /// <summary>
        /// Only content and useVerificationFlag come from the caller; every other piece is null or
        /// None, with dialog ID -9 and width -1.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(string content, bool useVerificationFlag)
        {
            return GenericDialog.ShowError(-9, (short)-1, null, null, content, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, GenericDialog.c_buttonTexts, true);
        }
        #endregion

        #region ShowError(string content, short formWidth, bool useVerificationFlag)
        /// <summary>
        /// ShowError("text", 400, true) binds here, because the constant 400 converts to short
        /// implicitly.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(string content, short formWidth, bool useVerificationFlag)
        {
            // The width is the only change from the overload above.
            return GenericDialog.ShowError(-9, formWidth, null, null, content, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, GenericDialog.c_buttonTexts, true);
		}
		#endregion

		#region ShowError(IWin32Window owner, string mainInstruction, string content)
		/// <summary>
		/// Adds useVerificationFlag false and the shared c_buttonTexts, then reads DlgResult from
		/// the result of the five-argument call.
		/// </summary>
		public static DialogResult ShowError(IWin32Window owner, string mainInstruction, string content)
		{
			return GenericDialog.ShowError(owner, mainInstruction, content, false, GenericDialog.c_buttonTexts).DlgResult;
		}
        #endregion

        #region ShowError(IWin32Window owner, short formWidth, string mainInstruction, string content)
		/// <summary>
		/// As above, with formWidth passed on right after owner.
		/// </summary>
		public static DialogResult ShowError(IWin32Window owner, short formWidth, string mainInstruction, string content)
		{
			return GenericDialog.ShowError(owner, formWidth, mainInstruction, content, false, GenericDialog.c_buttonTexts).DlgResult;
		}
		#endregion

		#region ShowError(string mainInstruction, string content)
		/// <summary>
		/// With two strings, the first is mainInstruction and the second content. owner is passed
		/// as null along with the shared texts.
		/// </summary>
		public static DialogResult ShowError(string mainInstruction, string content)
		{
			return GenericDialog.ShowError(null, mainInstruction, content, GenericDialog.c_buttonTexts);
		}
        #endregion

        #region ShowError(string mainInstruction, short formWidth, string content)
        /// <summary>
        /// The width sits between the two strings here, and the forwarded call moves it to second
        /// place after the null owner.
        /// </summary>
        public static DialogResult ShowError(string mainInstruction, short formWidth, string content)
		{
			return GenericDialog.ShowError(null, formWidth, mainInstruction, content, GenericDialog.c_buttonTexts);
		}
		#endregion

		#region ShowError(IWin32Window owner, string content)
		/// <summary>
		/// mainInstruction is passed as null, leaving content as the only text.
		/// </summary>
		public static DialogResult ShowError(IWin32Window owner, string content)
		{
			return GenericDialog.ShowError(owner, null, content, GenericDialog.c_buttonTexts);
		}
        #endregion

        #region ShowError(IWin32Window owner, short formWidth, string content)
		/// <summary>
		/// Same as the overload above, with the caller's width forwarded in second place.
		/// </summary>
		public static DialogResult ShowError(IWin32Window owner, short formWidth, string content)
		{
			return GenericDialog.ShowError(owner, formWidth, null, content, GenericDialog.c_buttonTexts);
		}
		#endregion

		#region ShowError(string content)
		/// <summary>
		/// Content alone is forwarded, with null owner, null mainInstruction and c_buttonTexts.
		/// </summary>
		public static DialogResult ShowError(string content)
		{
			return GenericDialog.ShowError(null, null, content, GenericDialog.c_buttonTexts);
		}
        #endregion

        #region ShowError(string content, short formWidth)
        /// <summary>
        /// Content comes first, then width. ShowError("text", 5) binds here with 5 converted to
        /// short, while ShowError(5, "text") binds to the dialog-ID overload further down.
        /// </summary>
        public static DialogResult ShowError(string content, short formWidth)
		{
			return GenericDialog.ShowError(null, formWidth, null, content, GenericDialog.c_buttonTexts);
		}
		#endregion

		#region ShowError(int dialogID, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		/// <summary>
		/// From here the overloads take a caller-chosen dialogID in place of the -9 above;
		/// otherwise they mirror the overloads without an ID.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // dialogID goes first unchanged. Width defaults to (short)-1, and content precedes
            // mainInstruction as in every direct call.
            return GenericDialog.ShowError(dialogID, (short)-1, owner, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, GenericDialog.c_buttonTexts, true);
        }
        #endregion

        #region ShowError(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        /// <summary>
        /// dialogID precedes formWidth in this signature, the same order the core uses for its
        /// first two arguments.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            return GenericDialog.ShowError(dialogID, formWidth, owner, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, GenericDialog.c_buttonTexts, true);
        }
        #endregion

        #region ShowError(int dialogID, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        /// <summary>
        /// With no owner, the third core argument is null, and the fourth is null as in every
        /// direct call.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            return GenericDialog.ShowError(dialogID, (short)-1, null, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, GenericDialog.c_buttonTexts, true);
        }
        #endregion

        #region ShowError(int dialogID, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        /// <summary>
        /// The width is forwarded in second place, right after dialogID.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            return GenericDialog.ShowError(dialogID, formWidth, null, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, GenericDialog.c_buttonTexts, true);
        }
        #endregion

        #region ShowError(int dialogID, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        /// <summary>
        /// mainInstruction is sent as null in the sixth position, so content is the only text
        /// besides the footer.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            return GenericDialog.ShowError(dialogID, (short)-1, owner, null, content, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, GenericDialog.c_buttonTexts,true);
        }
        #endregion

        #region ShowError(int dialogID, short formWidth, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        /// <summary>
        /// Same as the overload above with the caller's width instead of -1.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            return GenericDialog.ShowError(dialogID, formWidth, owner, null, content, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, GenericDialog.c_buttonTexts, true);
        }
        #endregion

        #region ShowError(int dialogID, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        /// <summary>
        /// Owner and mainInstruction are both null; dialogID, content, footer, footerIcon and the
        /// flag come from the caller.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            return GenericDialog.ShowError(dialogID, (short)-1, null, null, content, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, GenericDialog.c_buttonTexts, true);
        }
        #endregion

        #region ShowError(int dialogID, short formWidth, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        /// <summary>
        /// The width is the only change from the overload above.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, short formWidth, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            return GenericDialog.ShowError(dialogID, formWidth, null, null, content, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, GenericDialog.c_buttonTexts, true);
        }
        #endregion

        #region ShowError(int dialogID, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon)
        /// <summary>
        /// Forwards eight arguments with useVerificationFlag false and c_buttonTexts, then keeps
        /// only DlgResult of what comes back.
        /// </summary>
        public static DialogResult ShowError(int dialogID, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon)
        {
            return GenericDialog.ShowError(dialogID, owner, mainInstruction, content, footer, footerIcon, false, GenericDialog.c_buttonTexts).DlgResult;
        }
        #endregion

        #region ShowError(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon)
        /// <summary>
        /// As above, with formWidth placed right after dialogID.
        /// </summary>
        public static DialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon)
        {
            return GenericDialog.ShowError(dialogID, formWidth, owner, mainInstruction, content, footer, footerIcon, false, GenericDialog.c_buttonTexts).DlgResult;
        }
		#endregion

		#region ShowError(int dialogID, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon)
		/// <summary>
		/// owner is sent as null, and dialogID stays first in the seven-argument call.
		/// </summary>
		public static DialogResult ShowError(int dialogID, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon)
        {
            return GenericDialog.ShowError(dialogID, null, mainInstruction, content, footer, footerIcon, GenericDialog.c_buttonTexts);
        }
        #endregion

        #region ShowError(int dialogID, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon)
        /// <summary>
        /// The width follows dialogID, and the null after it fills the owner slot.
        /// </summary>
        public static DialogResult ShowError(int dialogID, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon)
        {
            return GenericDialog.ShowError(dialogID, formWidth, null, mainInstruction, content, footer, footerIcon, GenericDialog.c_buttonTexts);
        }
        #endregion

        #region ShowError(int dialogID, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon)
        /// <summary>
        /// mainInstruction is passed as null, leaving content and footer as the texts.
        /// </summary>
        public static DialogResult ShowError(int dialogID, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon)
        {
            return GenericDialog.ShowError(dialogID, owner, null, content, footer, footerIcon, GenericDialog.c_buttonTexts);
        }
        #endregion

        #region ShowError(int dialogID, short formWidth, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon)
        /// <summary>
        /// Same as the overload above with the width forwarded after dialogID.
        /// </summary>
        public static DialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon)
        {
            return GenericDialog.ShowError(dialogID, formWidth, owner, null, content, footer, footerIcon, GenericDialog.c_buttonTexts);
        }
		#endregion

		#region ShowError(int dialogID, string content, string footer, GenericDialogIcons footerIcon)
		/// <summary>
		/// Both owner and mainInstruction are null; only dialogID, content, footer and footerIcon
		/// come from the caller.
		/// </summary>
		public static DialogResult ShowError(int dialogID, string content, string footer, GenericDialogIcons footerIcon)
        {
            return GenericDialog.ShowError(dialogID, null, null, content, footer, footerIcon, GenericDialog.c_buttonTexts);
        }
        #endregion

        #region ShowError(int dialogID, short formWidth, string content, string footer, GenericDialogIcons footerIcon)
        /// <summary>
        /// The width is the only change from the overload above.
        /// </summary>
        public static DialogResult ShowError(int dialogID, short formWidth, string content, string footer, GenericDialogIcons footerIcon)
        {
            return GenericDialog.ShowError(dialogID, formWidth, null, null, content, footer, footerIcon, GenericDialog.c_buttonTexts);
        }
		#endregion

		#region ShowError(int dialogID, IWin32Window owner, string mainInstruction, string content, bool useVerificationFlag)
		/// <summary>
		/// The dialog-ID form of the verification overloads returns the whole result, with footer
		/// null and footerIcon None.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, IWin32Window owner, string mainInstruction, string content, bool useVerificationFlag)
        {
            // dialogID replaces -9, while width stays at the default (short)-1.
            return GenericDialog.ShowError(dialogID, (short)-1, owner, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, GenericDialog.c_buttonTexts, true);
        }
        #endregion

        #region ShowError(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, bool useVerificationFlag)
        /// <summary>
        /// formWidth replaces the default -1 and is forwarded in second place.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, bool useVerificationFlag)
        {
            return GenericDialog.ShowError(dialogID, formWidth, owner, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, GenericDialog.c_buttonTexts, true);
        }
        #endregion

        #region ShowError(int dialogID, string mainInstruction, string content, bool useVerificationFlag)
        /// <summary>
        /// With no owner, the third core argument is null.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, string mainInstruction, string content, bool useVerificationFlag)
        {
            return GenericDialog.ShowError(dialogID, (short)-1, null, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, GenericDialog.c_buttonTexts, true);
        }
        #endregion

        #region ShowError(int dialogID, short formWidth, string mainInstruction, string content, bool useVerificationFlag)
        /// <summary>
        /// Same as the overload above, with the caller's width.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, short formWidth, string mainInstruction, string content, bool useVerificationFlag)
        {
            return GenericDialog.ShowError(dialogID, formWidth, null, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, GenericDialog.c_buttonTexts, true);
        }
        #endregion

        #region ShowError(int dialogID, IWin32Window owner, string content, bool useVerificationFlag)
        /// <summary>
        /// mainInstruction goes as null in the sixth position.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, IWin32Window owner, string content, bool useVerificationFlag)
        {
            return GenericDialog.ShowError(dialogID, (short)-1, owner, null, content, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, GenericDialog.c_buttonTexts, true);
        }
        #endregion

        #region ShowError(int dialogID, short formWidth, IWin32Window owner, string content, bool useVerificationFlag)
        /// <summary>
        /// The width is the only change from the overload above.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string content, bool useVerificationFlag)
        {
            return GenericDialog.ShowError(dialogID, formWidth, owner, null, content, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, GenericDialog.c_buttonTexts, true);
        }
        #endregion

        #region ShowError(int dialogID, string content, bool useVerificationFlag)
        /// <summary>
        /// Only dialogID, content and useVerificationFlag come from the caller; all else is null,
        /// None or the usual fixed values.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, string content, bool useVerificationFlag)
        {
            return GenericDialog.ShowError(dialogID, (short)-1, null, null, content, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, GenericDialog.c_buttonTexts, true);
        }
        #endregion

        #region ShowError(int dialogID, short formWidth, string content, bool useVerificationFlag)
        /// <summary>
        /// Same as the overload above with the width forwarded.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(int dialogID, short formWidth, string content, bool useVerificationFlag)
        {
            return GenericDialog.ShowError(dialogID, formWidth, null, null, content, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, GenericDialog.c_buttonTexts, true);
        }
		#endregion

		#region ShowError(int dialogID, IWin32Window owner, string mainInstruction, string content)
		/// <summary>
		/// Adds useVerificationFlag false and c_buttonTexts, then keeps only DlgResult.
		/// </summary>
		public static DialogResult ShowError(int dialogID, IWin32Window owner, string mainInstruction, string content)
        {
            return GenericDialog.ShowError(dialogID, owner, mainInstruction, content, false, GenericDialog.c_buttonTexts).DlgResult;
		}
		#endregion

		#region ShowError(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content)
		/// <summary>
		/// As above, with formWidth placed after dialogID.
		/// </summary>
		public static DialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content)
		{
			return GenericDialog.ShowError(dialogID, formWidth, owner, mainInstruction, content, false, GenericDialog.c_buttonTexts).DlgResult;
		}
		#endregion

		#region ShowError(int dialogID, string mainInstruction, string content)
		/// <summary>
		/// owner is passed as null between dialogID and mainInstruction.
		/// </summary>
		public static DialogResult ShowError(int dialogID, string mainInstruction, string content)
		{
			return GenericDialog.ShowError(dialogID, null, mainInstruction, content, GenericDialog.c_buttonTexts);
		}
        #endregion

        #region ShowError(int dialogID, short formWidth, string mainInstruction, string content)
        /// <summary>
        /// The width follows dialogID, and owner is null.
        /// </summary>
        public static DialogResult ShowError(int dialogID, short formWidth, string mainInstruction, string content)
		{
			return GenericDialog.ShowError(dialogID, formWidth, null, mainInstruction, content, GenericDialog.c_buttonTexts);
		}
		#endregion

		#region ShowError(int dialogID, IWin32Window owner, string content)
		/// <summary>
		/// mainInstruction is null, so content is the only text.
		/// </summary>
		public static DialogResult ShowError(int dialogID, IWin32Window owner, string content)
		{
			return GenericDialog.ShowError(dialogID, owner, null, content, GenericDialog.c_buttonTexts);
		}
        #endregion

        #region ShowError(int dialogID, short formWidth, IWin32Window owner, string content)
        /// <summary>
        /// Same as the overload above with the caller's width.
        /// </summary>
        public static DialogResult ShowError(int dialogID, short formWidth, IWin32Window owner, string content)
        {
            return GenericDialog.ShowError(dialogID, formWidth, owner, null, content, GenericDialog.c_buttonTexts);
        }
        #endregion

        #region ShowError(int dialogID, string content)
        /// <summary>
        /// An int first binds here as dialogID, while a string first with a small integer second
        /// binds to the content-then-width overload.
        /// </summary>
        public static DialogResult ShowError(int dialogID, string content)
		{
			// Owner and mainInstruction are both null, and c_buttonTexts is supplied.
			return GenericDialog.ShowError(dialogID, null, null, content, GenericDialog.c_buttonTexts);
		}
		#endregion

		#region ShowError(int dialogID, short formWidth, string content)
		/// <summary>
		/// The width sits between dialogID and content, the reverse of the content-then-width
		/// overload without an ID.
		/// </summary>
		public static DialogResult ShowError(int dialogID, short formWidth, string content)
		{
			return GenericDialog.ShowError(dialogID, formWidth, null, null, content, GenericDialog.c_buttonTexts);
		}
		#endregion

		#region ShowError(IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
		/// <summary>
		/// buttonTexts is optional and passed on as is, so a caller who leaves it out sends null to
		/// the core instead of c_buttonTexts. The DialogResult overload taking owner,
		/// mainInstruction, content, footer and footerIcon reaches the core through here.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowError(IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The caller's footer, footerIcon, useVerificationFlag and buttonTexts are carried
            // through, with dialog ID -9 and width (short)-1.
            return GenericDialog.ShowError(-9, (short)-1, owner, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }
        #endregion

        #region ShowError(IWin32Window owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        /// <summary>
        /// Target of the width-taking DialogResult overload below, which fixes useVerificationFlag
        /// to false. formWidth and buttonTexts reach the core unchanged.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(IWin32Window owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return GenericDialog.ShowError(-9, formWidth, owner, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }
        #endregion

        #region ShowError(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        /// <summary>
        /// No owner: the third core argument is null, and the caller's buttonTexts, null included,
        /// is passed on.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return GenericDialog.ShowError(-9, (short)-1, null, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }
        #endregion

        #region ShowError(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        /// <summary>
        /// Same as the overload above, with the caller's width forwarded in place of -1.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return GenericDialog.ShowError(-9, formWidth, null, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }
        #endregion

        #region ShowError(IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        /// <summary>
        /// mainInstruction is sent as null in the sixth position.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return GenericDialog.ShowError(-9, (short)-1, owner, null, content, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }
        #endregion

        #region ShowError(IWin32Window owner, short formWidth, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        /// <summary>
        /// The width is the only change from the overload above.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(IWin32Window owner, short formWidth, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return GenericDialog.ShowError(-9, formWidth, owner, null, content, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }
        #endregion

        #region ShowError(string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        /// <summary>
        /// Only content, footer, footerIcon, the flag and buttonTexts come from the caller.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return GenericDialog.ShowError(-9, (short)-1, null, null, content, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }
        #endregion

        #region ShowError(string content, short formWidth, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        /// <summary>
        /// Content comes before the width here, as in the other content-first overloads.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowError(string content, short formWidth, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return GenericDialog.ShowError(-9, formWidth, null, null, content, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
        }
        #endregion

        #region ShowError(IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        /// <summary>
        /// Leaving buttonTexts out passes null along. The four-string overloads above instead call
        /// this one with c_buttonTexts written out.
        /// </summary>
        public static DialogResult ShowError(IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // useVerificationFlag is forced false. The seven arguments match the overload that
            // reaches the core with dialog ID -9 and width -1, and only DlgResult is kept.
            return GenericDialog.ShowError(owner, mainInstruction, content, footer, footerIcon, false, buttonTexts).DlgResult;
        }
        #endregion

        #region ShowError(IWin32Window owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        /// <summary>
        /// A six-argument call binds to the first overload in this file instead, so this one is
        /// chosen when buttonTexts is written out. Passing null here reaches the core as null.
        /// </summary>
        public static DialogResult ShowError(IWin32Window owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The eight arguments match the width-taking overload with useVerificationFlag and
            // buttonTexts, which passes formWidth to the core.
            return GenericDialog.ShowError(owner, formWidth, mainInstruction, content, footer, footerIcon, false, buttonTexts).DlgResult;
        }
        #endregion

        #region ShowError(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        /// <summary>
        /// Chosen over the four-parameter twin only when a dictionary is passed; owner goes on as
        /// null.
        /// </summary>
        public static DialogResult ShowError(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The six arguments fit the owner-first buttonTexts overload above, with the
            // dictionary unchanged.
            return GenericDialog.ShowError(null, mainInstruction, content, footer, footerIcon, buttonTexts);
        }
        #endregion

        #region ShowError(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        /// <summary>
        /// Chosen over the five-parameter twin only when a dictionary is passed.
        /// </summary>
        public static DialogResult ShowError(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // owner is inserted as null ahead of the width, matching the owner-first width
            // overload.
            return GenericDialog.ShowError(null, formWidth, mainInstruction, content, footer, footerIcon, buttonTexts);
        }
        #endregion

        #region ShowError(IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        /// <summary>
        /// mainInstruction is forwarded as null, and the caller's dictionary follows.
        /// </summary>
        public static DialogResult ShowError(IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return GenericDialog.ShowError(owner, null, content, footer, footerIcon, buttonTexts);
        }
        #endregion

        #region ShowError(IWin32Window owner, short formWidth, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        /// <summary>
        /// Chosen over the twin without buttonTexts only when a dictionary is passed;
        /// mainInstruction goes on as null.
        /// </summary>
        public static DialogResult ShowError(IWin32Window owner, short formWidth, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            return GenericDialog.ShowError(owner, formWidth, null, content, footer, footerIcon, buttonTexts);
        }
        #endregion
        #endregion
        #endregion
    }



}
