/*
 * Provides a large set of ShowMessageBox overloads that each fill in default values and forward to
 * a fuller overload of the same class; none of them keeps state. Overloads ending in
 * useVerificationFlag return DoNotShowAgainFlagDialogResult from the sixteen-argument form, always
 * with a null title, SkipReminderFlag.None, reduceSkipReminder false and true in the last slot.
 * The others return a plain DialogResult. Most reach it through a ten-argument form (no width) or
 * an eleven-argument form (with width), both ending in expandedInfo, footer, footerIcon and
 * c_buttonTexts. Four instead call a form that takes a bool before the texts, pass false, and read
 * DlgResult. Overloads without a buttons parameter always pass GenericDialogButtons.OK, and every
 * call passes c_buttonTexts as the button texts.
 */
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.Layout;
using FenroNor.PlantToolResources;

namespace FenroNor.PlantToolsCommon
{
	public partial class GenericDialog
	{
		#region Methods

		#region ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon)
		/// <summary>
		/// Keeps the caller's width, owner, buttons, icon and footer, and passes null for the
		/// expanded information. In the eleven-argument form that slot sits between mainIcon and
		/// footer. All three are strings or null, so moving an argument would still compile but
		/// would put the footer text in the wrong place.
		/// </summary>
		public static DialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon)
		{
			return ShowMessageBox(dialogID, formWidth, owner, mainInstruction, content, buttons, mainIcon, null, footer, footerIcon, c_buttonTexts);
		}
		#endregion

		#region ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon)
		/// <summary>
		/// Neither width nor owner is given here. The call goes to the ten-argument form, which has
		/// no width slot at all, so no -1 is supplied, and owner goes in as null.
		/// </summary>
		public static DialogResult ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon)
		{
			return ShowMessageBox(dialogID, null, mainInstruction, content, buttons, mainIcon, null, footer, footerIcon, c_buttonTexts);
		}
		#endregion

		#region ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon)
		/// <summary>
		/// Keeps the width but passes a null owner. Because formWidth is a short, a call such as
		/// ShowMessageBox(7, 400, "a", "b", buttons, icon, "f", footerIcon) binds here: the
		/// constant 400 fits in short and converts implicitly. An int variable in that position
		/// needs an explicit (short) cast to reach this overload.
		/// </summary>
		public static DialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon)
		{
			return ShowMessageBox(dialogID, formWidth, null, mainInstruction, content, buttons, mainIcon, null, footer, footerIcon, c_buttonTexts);
		}
		#endregion

		#region ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, bool useVerificationFlag)
		/// <summary>
		/// First of the verification-flag overloads. The returned object carries more than a
		/// DialogResult, and DlgResult is one of its members. Width -1, a null title, no expanded
		/// text, no footer and footerIcon None are filled in, and useVerificationFlag is passed
		/// through unchanged.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, bool useVerificationFlag)
		{
			// The arguments are positional, so their order must match the sixteen-parameter form
			// exactly. The two adjacent nulls after mainIcon are expandedInfo and then footer.
			return ShowMessageBox(dialogID, -1, owner, null, mainInstruction, content, buttons, mainIcon, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
		}
		#endregion

		#region ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, bool useVerificationFlag)
		/// <summary>
		/// Same as the overload above but keeps formWidth. The named arguments label each slot. The
		/// trailing c_buttonTexts and true are positional, and C# accepts them only because every
		/// named argument before them stands in its own position.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, bool useVerificationFlag)
		{
			return ShowMessageBox(dialogID: dialogID, formWidth: formWidth, owner: owner, title: null, mainInstruction: mainInstruction, content: content, buttons: buttons, mainIcon: mainIcon, expandedInfo: null, footer: null, footerIcon: GenericDialogIcons.None, useVerificationFlag: useVerificationFlag, skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts, true);
		}
		#endregion

		#region ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, bool useVerificationFlag)
		/// <summary>
		/// Has neither owner nor width, so owner is null and formWidth is -1; the other defaults
		/// match the two overloads above. Calling it with useVerificationFlag false still returns
		/// the flag-carrying result type, not a DialogResult.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, bool useVerificationFlag)
		{
			return ShowMessageBox(dialogID: dialogID, formWidth: -1, owner: null, title: null, mainInstruction: mainInstruction, content: content, buttons: buttons, mainIcon: mainIcon, expandedInfo: null, footer: null, footerIcon: GenericDialogIcons.None, useVerificationFlag: useVerificationFlag, skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, buttonTexts: c_buttonTexts, true);
		}
		#endregion

		#region ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, bool useVerificationFlag)
		/// <summary>
		/// Width given, owner null. The DialogResult overload further down has the same leading
		/// parameters. Only this trailing bool decides which of the two is chosen, and so which
		/// return type the caller receives.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon, bool useVerificationFlag)
		{
			return ShowMessageBox(dialogID: dialogID, formWidth: formWidth, owner: null, title: null, mainInstruction: mainInstruction, content: content, buttons: buttons, mainIcon: mainIcon, expandedInfo: null, footer: null, footerIcon: GenericDialogIcons.None, useVerificationFlag: useVerificationFlag, skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, buttonTexts: c_buttonTexts, true);
		}
		#endregion

		#region ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon)
		/// <summary>
		/// Plain-result counterpart of the verification-flag overload with an owner. It uses the
		/// ten-argument form with null expanded information, a null footer and footerIcon None, so
		/// no flag value is chosen here at all.
		/// </summary>
		public static DialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon)
		{
			return ShowMessageBox(dialogID, owner, mainInstruction, content, buttons, mainIcon, null, null, GenericDialogIcons.None, c_buttonTexts);
		}
		#endregion

		#region ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon)
		/// <summary>
		/// Adds formWidth to the previous overload and goes to the eleven-argument form. The same
		/// three defaults fill expandedInfo, footer and footerIcon.
		/// </summary>
		public static DialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon)
		{
			return ShowMessageBox(dialogID, formWidth, owner, mainInstruction, content, buttons, mainIcon, null, null, GenericDialogIcons.None, c_buttonTexts);
		}
		#endregion

		#region ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon)
		/// <summary>
		/// Shortest overload that still lets the caller pick both buttons and icon. Owner becomes
		/// null and the ten-argument form is used, so no width value is passed.
		/// </summary>
		public static DialogResult ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon)
		{
			return ShowMessageBox(dialogID, null, mainInstruction, content, buttons, mainIcon, null, null, GenericDialogIcons.None, c_buttonTexts);
		}
		#endregion

		#region ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon)
		/// <summary>
		/// Width given, owner null, then the eleven-argument form with no expanded text and no
		/// footer.
		/// </summary>
		public static DialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogButtons buttons, GenericDialogIcons mainIcon)
		{
			return ShowMessageBox(dialogID, formWidth, null, mainInstruction, content, buttons, mainIcon, null, null, GenericDialogIcons.None, c_buttonTexts);
		}
		#endregion

		#region ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		/// <summary>
		/// Begins the overloads without a buttons parameter, which always show
		/// GenericDialogButtons.OK. Owner, expanded information, footer and footer icon come from
		/// the caller. The full form is called with width -1 and returns the verification-flag
		/// result.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			return ShowMessageBox(dialogID, -1, owner, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
		}
		#endregion

		#region ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		/// <summary>
		/// Same as the overload above with an explicit width. Only title, buttons, skipReminder,
		/// reduceSkipReminder and the final true are fixed here.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			return ShowMessageBox(dialogID: dialogID, formWidth: formWidth, owner: owner, title: null, mainInstruction: mainInstruction, content: content, buttons: GenericDialogButtons.OK, mainIcon: mainIcon, expandedInfo: expandedInfo, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts, true);
		}
		#endregion

		#region ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		/// <summary>
		/// No owner: passes null for owner and -1 for width, and keeps every other caller value,
		/// including expandedInfo.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			return ShowMessageBox(dialogID: dialogID, formWidth: -1, owner: null, title: null, mainInstruction: mainInstruction, content: content, buttons: GenericDialogButtons.OK, mainIcon: mainIcon, expandedInfo: expandedInfo, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, buttonTexts: c_buttonTexts, true);
		}
		#endregion

		#region ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		/// <summary>
		/// Width kept, owner null; apart from that it matches the three overloads before it.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			return ShowMessageBox(dialogID: dialogID, formWidth: formWidth, owner: null, title: null, mainInstruction: mainInstruction, content: content, buttons: GenericDialogButtons.OK, mainIcon: mainIcon, expandedInfo: expandedInfo, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, buttonTexts: c_buttonTexts, true);
		}
		#endregion

		#region ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon)
		/// <summary>
		/// Returns only the dialog result. It calls the overload that takes a bool before the
		/// button texts, passes false there, and reads DlgResult from the richer object it gets
		/// back. Unlike the footer-only overloads below, it passes expandedInfo on.
		/// </summary>
		public static DialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon)
		{
			// The call has eleven arguments but is not the eleven-argument form used elsewhere
			// here. It has no width, and false goes into the bool slot, so any other member of the
			// returned object is dropped once DlgResult is read.
			return ShowMessageBox(dialogID, owner, mainInstruction, content, GenericDialogButtons.OK, mainIcon, expandedInfo , footer, footerIcon, false, c_buttonTexts).DlgResult;
		}
		#endregion

		#region ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon)
		/// <summary>
		/// Width variant of the previous overload. It uses the same false flag and DlgResult step,
		/// with formWidth inserted after dialogID.
		/// </summary>
		public static DialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon)
		{
			return ShowMessageBox(dialogID, formWidth, owner, mainInstruction, content, GenericDialogButtons.OK, mainIcon, expandedInfo, footer, footerIcon, false, c_buttonTexts).DlgResult;
		}
		#endregion

		#region ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon)
		/// <summary>
		/// Without an owner, this overload takes a different route. It calls the ten-argument form
		/// with a null owner and returns that DialogResult directly, with no false flag and no
		/// DlgResult step.
		/// </summary>
		public static DialogResult ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon)
		{
			return ShowMessageBox(dialogID, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, expandedInfo, footer, footerIcon, c_buttonTexts);
		}
		#endregion

		#region ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon)
		/// <summary>
		/// Width given, owner null. Like the previous overload it forwards straight to the
		/// eleven-argument form and passes expandedInfo through.
		/// </summary>
		public static DialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon)
		{
			return ShowMessageBox(dialogID, formWidth, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, expandedInfo, footer, footerIcon, c_buttonTexts);
		}
		#endregion

		#region ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		/// <summary>
		/// Footer without expanded information: expandedInfo is null and buttons are OK. The full
		/// form returns the verification-flag result, with width -1.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			return ShowMessageBox(dialogID, -1, owner, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
		}
		#endregion

		#region ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		/// <summary>
		/// Keeps the width. In this positional call the null title sits fourth, between owner and
		/// mainInstruction, so any added argument has to respect that order.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			return ShowMessageBox(dialogID, formWidth, owner, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
		}
		#endregion

		#region ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		/// <summary>
		/// Neither owner nor width is given. After dialogID come -1 for the width, null for the
		/// owner and a second null for the title.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			return ShowMessageBox(dialogID, -1, null, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
		}
		#endregion

		#region ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		/// <summary>
		/// Width given. Owner, title and expanded information are all null, and the footer and its
		/// icon come from the caller.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			return ShowMessageBox(dialogID, formWidth, null, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
		}
		#endregion

		#region ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon)
		/// <summary>
		/// Plain-result footer overload with an owner. It uses the ten-argument form with OK
		/// buttons and a null expandedInfo.
		/// </summary>
		public static DialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon)
		{
			return ShowMessageBox(dialogID, owner, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, footer, footerIcon, c_buttonTexts);
		}
		#endregion

		#region ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon)
		/// <summary>
		/// Same as the previous overload with a width, through the eleven-argument form.
		/// </summary>
		public static DialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon)
		{
			return ShowMessageBox(dialogID, formWidth, owner, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, footer, footerIcon, c_buttonTexts);
		}
		#endregion

		#region ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon)
		/// <summary>
		/// Owner passed as null; uses the ten-argument form with OK buttons and no expanded text.
		/// </summary>
		public static DialogResult ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon)
		{
			return ShowMessageBox(dialogID, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, footer, footerIcon, c_buttonTexts);
		}
		#endregion

		#region ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon)
		/// <summary>
		/// Width kept, owner null; uses the eleven-argument form with OK buttons and no expanded
		/// text.
		/// </summary>
		public static DialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogIcons mainIcon, string footer, GenericDialogIcons footerIcon)
		{
			return ShowMessageBox(dialogID, formWidth, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, footer, footerIcon, c_buttonTexts);
		}
		#endregion

		#region ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, bool useVerificationFlag)
		/// <summary>
		/// Smallest verification-flag overload with an owner. Only mainInstruction, content,
		/// mainIcon and the flag come from the caller. Every other slot of the full-form call is a
		/// fixed default: width -1, OK buttons, no expanded text, no footer.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, bool useVerificationFlag)
		{
			return ShowMessageBox(dialogID, -1, owner, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
		}
		#endregion

		#region ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, bool useVerificationFlag)
		/// <summary>
		/// Width variant of the previous overload. The named arguments fix the same defaults.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon, bool useVerificationFlag)
		{
			return ShowMessageBox(dialogID: dialogID, formWidth: formWidth, owner: owner, title: null, mainInstruction: mainInstruction, content: content, buttons: GenericDialogButtons.OK, mainIcon: mainIcon, expandedInfo: null, footer: null, footerIcon: GenericDialogIcons.None, useVerificationFlag: useVerificationFlag, skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, buttonTexts: c_buttonTexts, true);
		}
		#endregion

		#region ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogIcons mainIcon, bool useVerificationFlag)
		/// <summary>
		/// Neither owner nor width: passes null and -1, with OK buttons and no footer.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogIcons mainIcon, bool useVerificationFlag)
		{
			return ShowMessageBox(dialogID: dialogID, formWidth: -1, owner: null, title: null, mainInstruction: mainInstruction, content: content, buttons: GenericDialogButtons.OK, mainIcon: mainIcon, expandedInfo: null, footer: null, footerIcon: GenericDialogIcons.None, useVerificationFlag: useVerificationFlag, skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, buttonTexts: c_buttonTexts, true);
		}
		#endregion

		#region ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogIcons mainIcon, bool useVerificationFlag)
		/// <summary>
		/// Width kept, owner null, OK buttons, and no expanded text or footer.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogIcons mainIcon, bool useVerificationFlag)
		{
			return ShowMessageBox(dialogID: dialogID, formWidth: formWidth, owner: null, title: null, mainInstruction: mainInstruction, content: content, buttons: GenericDialogButtons.OK, mainIcon: mainIcon, expandedInfo: null, footer: null, footerIcon: GenericDialogIcons.None, useVerificationFlag: useVerificationFlag, skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, buttonTexts: c_buttonTexts, true);
		}
		#endregion

		#region ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon)
		/// <summary>
		/// Shortest plain-result overload with an owner. It passes OK buttons, no expanded text, no
		/// footer and footerIcon None to the ten-argument form.
		/// </summary>
		public static DialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon)
		{
			return ShowMessageBox(dialogID, owner, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, null, GenericDialogIcons.None, c_buttonTexts);
		}
		#endregion

		#region ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon)
		/// <summary>
		/// Width variant of the previous overload, through the eleven-argument form.
		/// </summary>
		public static DialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogIcons mainIcon)
		{
			return ShowMessageBox(dialogID, formWidth, owner, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, null, GenericDialogIcons.None, c_buttonTexts);
		}
		#endregion

		#region ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogIcons mainIcon)
		/// <summary>
		/// Minimal overload taking only the id, mainInstruction, content and mainIcon. It passes OK
		/// buttons, a null owner, no footer and footerIcon None to the ten-argument form.
		/// </summary>
		public static DialogResult ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogIcons mainIcon)
		{
			return ShowMessageBox(dialogID, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, null, GenericDialogIcons.None, c_buttonTexts);
		}
		#endregion

		#region ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogIcons mainIcon)
		/// <summary>
		/// Same as the minimal overload with a width, through the eleven-argument form.
		/// </summary>
		public static DialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogIcons mainIcon)
		{
			return ShowMessageBox(dialogID, formWidth, null, mainInstruction, content, GenericDialogButtons.OK, mainIcon, null, null, GenericDialogIcons.None, c_buttonTexts);
		}
		#endregion

		#region ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		/// <summary>
		/// Begins the overloads that take buttons but no mainIcon. This one supplies
		/// GenericDialogIcons.Information as the main icon and width -1. Owner, expanded text,
		/// footer and flag come from the caller.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			return ShowMessageBox(dialogID: dialogID, formWidth: -1, owner: owner, title: null, mainInstruction: mainInstruction, content: content, buttons: buttons, mainIcon: GenericDialogIcons.Information, expandedInfo: expandedInfo, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, buttonTexts: c_buttonTexts, true);
		}
		#endregion

		#region ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		/// <summary>
		/// Width variant of the previous overload; the main icon is again Information.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			return ShowMessageBox(dialogID: dialogID, formWidth: formWidth, owner: owner, title: null, mainInstruction: mainInstruction, content: content, buttons: buttons, mainIcon: GenericDialogIcons.Information, expandedInfo: expandedInfo, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts, true);
		}
		#endregion

		#region ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogButtons buttons, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		/// <summary>
		/// Owner null and width -1; main icon Information, everything else from the caller.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogButtons buttons, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			return ShowMessageBox(dialogID: dialogID, formWidth: -1, owner: null, title: null, mainInstruction: mainInstruction, content: content, buttons: buttons, mainIcon: GenericDialogIcons.Information, expandedInfo: expandedInfo,footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, buttonTexts: c_buttonTexts, true);
		}
		#endregion

		#region ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogButtons buttons, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		/// <summary>
		/// Width kept, owner null, main icon Information.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogButtons buttons, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			return ShowMessageBox(dialogID: dialogID, formWidth: formWidth, owner: null, title: null, mainInstruction: mainInstruction, content: content, buttons: buttons, mainIcon: GenericDialogIcons.Information, expandedInfo: expandedInfo, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, buttonTexts: c_buttonTexts, true);
		}
		#endregion

		#region ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, string expandedInfo, string footer, GenericDialogIcons footerIcon)
		/// <summary>
		/// Plain-result form with an owner and expanded text. It passes Information as the main
		/// icon and false to the bool-taking form, then returns DlgResult of what that form gives
		/// back.
		/// </summary>
		public static DialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, string expandedInfo, string footer, GenericDialogIcons footerIcon)
		{
			return ShowMessageBox(dialogID, owner, mainInstruction, content, buttons, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, false, c_buttonTexts).DlgResult;
		}
		#endregion

		#region ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, string expandedInfo, string footer, GenericDialogIcons footerIcon)
		/// <summary>
		/// Width variant of the previous overload, using the same false flag and DlgResult step.
		/// </summary>
		public static DialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, string expandedInfo, string footer, GenericDialogIcons footerIcon)
		{
			return ShowMessageBox(dialogID, formWidth, owner, mainInstruction, content, buttons, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, false, c_buttonTexts).DlgResult;
		}
		#endregion

		#region ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogButtons buttons, string expandedInfo, string footer, GenericDialogIcons footerIcon)
		/// <summary>
		/// With no owner, this goes straight to the ten-argument form with a null owner and returns
		/// its DialogResult, with Information as the main icon.
		/// </summary>
		public static DialogResult ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogButtons buttons, string expandedInfo, string footer, GenericDialogIcons footerIcon)
		{
			return ShowMessageBox(dialogID, null, mainInstruction, content, buttons, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, c_buttonTexts);
		}
		#endregion

		#region ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogButtons buttons, string expandedInfo, string footer, GenericDialogIcons footerIcon)
		/// <summary>
		/// Width given, owner null; uses the eleven-argument form with Information as the main
		/// icon.
		/// </summary>
		public static DialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogButtons buttons, string expandedInfo, string footer, GenericDialogIcons footerIcon)
		{
			return ShowMessageBox(dialogID, formWidth, null, mainInstruction, content, buttons, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, c_buttonTexts);
		}
		#endregion

		#region ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		/// <summary>
		/// Footer without expanded information, with caller-chosen buttons. The main icon passed
		/// here is GenericDialogIcons.None, expandedInfo is null and the width is -1.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			return ShowMessageBox(dialogID, -1, owner, null, mainInstruction, content, buttons, GenericDialogIcons.None, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
		}
		#endregion

		#region ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		/// <summary>
		/// Width variant with named arguments. It passes Information as the main icon and null for
		/// expandedInfo.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			return ShowMessageBox(dialogID: dialogID, formWidth: formWidth, owner: owner, title: null, mainInstruction: mainInstruction, content: content, buttons: buttons, mainIcon: GenericDialogIcons.Information, expandedInfo: null, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts, true);
		}
		#endregion


		#region ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogButtons buttons, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		/// <summary>
		/// Owner null and width -1. The main icon is GenericDialogIcons.None and the expanded text
		/// is null.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, string mainInstruction, string content, GenericDialogButtons buttons, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			return ShowMessageBox(dialogID: dialogID, formWidth: -1, owner: null, title: null, mainInstruction: mainInstruction, content: content, buttons: buttons, mainIcon: GenericDialogIcons.None, expandedInfo: null, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, buttonTexts: c_buttonTexts, true);
		}
		#endregion

		#region ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogButtons buttons, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		/// <summary>
		/// Width kept, owner null. The main icon is Information and the expanded text is null.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogButtons buttons, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			return ShowMessageBox(dialogID: dialogID, formWidth: formWidth, owner: null, title: null, mainInstruction: mainInstruction, content: content, buttons: buttons, mainIcon: GenericDialogIcons.Information, expandedInfo: null, footer: footer, footerIcon: footerIcon, useVerificationFlag: useVerificationFlag, skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, buttonTexts: c_buttonTexts, true);
		}
		#endregion

		#region ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, string footer, GenericDialogIcons footerIcon)
		/// <summary>
		/// Plain-result overload with owner, buttons and footer. It uses the ten-argument form with
		/// Information as the main icon and null expanded text.
		/// </summary>
		public static DialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, string footer, GenericDialogIcons footerIcon)
		{
			return ShowMessageBox(dialogID, owner, mainInstruction, content, buttons, GenericDialogIcons.Information, null, footer, footerIcon, c_buttonTexts);
		}
		#endregion

		#region ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, string footer, GenericDialogIcons footerIcon)
		/// <summary>
		/// Width variant of the previous overload, through the eleven-argument form, again with
		/// Information and no expanded text.
		/// </summary>
		public static DialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, GenericDialogButtons buttons, string footer, GenericDialogIcons footerIcon)
		{
			return ShowMessageBox(dialogID, formWidth, owner, mainInstruction, content, buttons, GenericDialogIcons.Information, null, footer, footerIcon, c_buttonTexts);
		}
		#endregion

		#endregion Methods
	}
}
