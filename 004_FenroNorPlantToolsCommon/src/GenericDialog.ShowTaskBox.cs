/*
 * Shows modal task-button and radio-button dialogs through static overloads that fill in defaults
 * and pass everything on to full-parameter methods. The full ShowTaskBox builds a
 * GenericDialogForm from its arguments plus class-wide settings, attaches the class-level Shown
 * and FormClosed handlers, shows the form modally and disposes it afterward. The outcome is copied
 * into shared static state (VerificationChecked, TaskButtonResult, CurrentSkipReminderFlag).
 * Unless the form returned Abort, it is also saved in the per-dialogID record that
 * DoNotShowAgainFlagDialogResultStorage writes to the registry. Callers get the chosen task button
 * index when the form returns OK, and -1 otherwise.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace FenroNor.PlantToolsCommon
{
	public partial class GenericDialog
	{
		/// <summary>
		/// This is the only radio-box overload that keeps a footer and footer icon. It fixes the
		/// preselected radio index at 0, passes no owner, leaves the title null and uses the
		/// Question icon.
		/// </summary>
		public static int ShowRadioBox(int dialogID, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons, Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// The title, expanded info, verification checkbox and skip-reminder settings are all
			// switched off, so only the text, footer and radio list vary.
			return ShowRadioBox(dialogID, formWidth, null, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, useVerificationFlag: false, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, buttonTexts);
		}

		/// <summary>
		/// The caller picks both the owner window and the preselected radio index. The footer is
		/// dropped: footer null, footer icon None. The width is passed as -1, the value ShowTaskBox
		/// treats as "use FormWidth".
		/// </summary>
		public static int ShowRadioBox(int dialogID, IWin32Window? owner, string mainInstruction, string content, string radioButtons, int defaultRadioButtonIndex, Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			return ShowRadioBox(dialogID, -1, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, useVerificationFlag: false, radioButtons, defaultRadioButtonIndex, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, buttonTexts);
		}

		/// <summary>
		/// This is the owner overload plus an explicit width that replaces the -1 default.
		/// </summary>
		public static int ShowRadioBox(int dialogID, short formWidth, IWin32Window? owner, string mainInstruction, string content, string radioButtons, int defaultRadioButtonIndex, Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			return ShowRadioBox(dialogID, formWidth, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, useVerificationFlag: false, radioButtons, defaultRadioButtonIndex, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, buttonTexts);
		}

		/// <summary>
		/// No owner is passed, so the radio box is shown without an explicit parent window. The
		/// preselected index still comes from the caller.
		/// </summary>
		public static int ShowRadioBox(int dialogID, string mainInstruction, string content, string radioButtons, int defaultRadioButtonIndex, Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			return ShowRadioBox(dialogID, -1, null, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, useVerificationFlag: false, radioButtons, defaultRadioButtonIndex, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, buttonTexts);
		}

		/// <summary>
		/// Same as the ownerless overload, but with a caller-chosen width.
		/// </summary>
		public static int ShowRadioBox(int dialogID, short formWidth, string mainInstruction, string content, string radioButtons, int defaultRadioButtonIndex, Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			return ShowRadioBox(dialogID, formWidth, null, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, useVerificationFlag: false, radioButtons, defaultRadioButtonIndex, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, buttonTexts);
		}

		/// <summary>
		/// This group of overloads omits defaultRadioButtonIndex and always passes 0, so the first
		/// radio entry is preselected.
		/// </summary>
		public static int ShowRadioBox(int dialogID, IWin32Window? owner, string mainInstruction, string content, string radioButtons, Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			return ShowRadioBox(dialogID, -1, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, useVerificationFlag: false, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, buttonTexts);
		}

		/// <summary>
		/// This is the owner-and-width form with the first radio entry preselected.
		/// </summary>
		public static int ShowRadioBox(int dialogID, short formWidth, IWin32Window? owner, string mainInstruction, string content, string radioButtons, Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			return ShowRadioBox(dialogID, formWidth, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, useVerificationFlag: false, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, buttonTexts);
		}

		/// <summary>
		/// This is the shortest radio form: no owner, width -1, first entry preselected, no footer.
		/// </summary>
		public static int ShowRadioBox(int dialogID, string mainInstruction, string content, string radioButtons, Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			return ShowRadioBox(dialogID, -1, null, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, useVerificationFlag: false, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, buttonTexts);
		}

		/// <summary>
		/// Width is given, but there is no owner and no footer, and index 0 is preselected.
		/// </summary>
		public static int ShowRadioBox(int dialogID, short formWidth, string mainInstruction, string content, string radioButtons, Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			return ShowRadioBox(dialogID, formWidth, null, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, useVerificationFlag: false, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, buttonTexts);
		}

		/// <summary>
		/// This overload does the actual work; every other ShowTaskBox overload that forwards its
		/// arguments in full lands here. Every parameter is optional: dialogID defaults to -9 and
		/// formWidth to -1, and a null title or buttonTexts gets a class-wide default. The returned
		/// value is the task button index when the dialog ends with OK, and -1 otherwise. The same
		/// index and the checkbox state stay in the static properties for later reads.
		/// </summary>
		public static int ShowTaskBox(int dialogID = -9, short formWidth = -1, IWin32Window? owner = null, string? title = null, string? mainInstruction = null, string? content = null, GenericDialogIcons mainIcon = GenericDialogIcons.None, string? expandedInfo = null, string? footer = null, GenericDialogIcons footerIcon = GenericDialogIcons.None, bool useVerificationFlag = false, string? taskButtons = null, int defaultTaskButtonIndex = 0, bool showCancelButton = false, SkipReminderFlagDefinition.SkipReminderFlag skipReminder = SkipReminderFlagDefinition.SkipReminderFlag.None, bool reduceSkipReminder = false, Dictionary<GenericDialogButtonKey, string>? buttonTexts = null, bool baseDialogMarker = true)
		{
			// A null buttonTexts falls back to the shared c_buttonTexts table, so the form is
			// handed a dictionary in this method rather than null.
			if (buttonTexts == null)
			{
				buttonTexts = c_buttonTexts;
			}

			// Both null and empty titles fall back to OverallTitle. For example, title "" gives
			// OverallTitle, while title "Export" is kept as is.
			string title2 = (string.IsNullOrEmpty(title) ? OverallTitle : title);
			// Cancel is only a starting value that satisfies definite assignment. If ShowDialog
			// throws, the exception leaves the method after the finally block, and this value is
			// never returned.
			DialogResult dialogResult = DialogResult.Cancel;
			// showCancelButton selects either the Cancel button set or none. A formWidth of -1
			// becomes the class-wide FormWidth (so -1 shows at FormWidth, while 480 stays 480).
			// Style, sound and image come from static members, so changing them affects every
			// later dialog. The form also receives the literal "ShowTaskBox".
			GenericDialogForm genericDialogForm = new GenericDialogForm(dialogID, title2, mainInstruction, content, showCancelButton ? GenericDialogButtons.Cancel : GenericDialogButtons.None, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, taskButtons, defaultTaskButtonIndex, null, 0, UseToolWindowStyle, (formWidth == -1) ? FormWidth : formWidth, PlaySystemSounds, _imageFormIcon, _imageFormImage, skipReminder, reduceSkipReminder, buttonTexts, "ShowTaskBox");
			// The try/finally disposes the form even when attaching a handler, ShowDialog or the
			// storage write throws.
			try
			{
				// The shared static handlers are attached only to this new form instance. Because
				// each call creates and disposes its own form, subscriptions do not pile up across
				// calls.
				if (OnGenericDialogFormShown != null)
				{
					genericDialogForm.Shown += OnGenericDialogFormShown;
				}

				// The closed handler is added the same way, so it runs for this form when it
				// closes.
				if (OnGenericDialogFormClosed != null)
				{
					genericDialogForm.FormClosed += OnGenericDialogFormClosed;
				}

				// With an owner, the dialog is modal to that window. Without one, WinForms
				// ShowDialog picks the currently active window as the owner.
				dialogResult = ((owner != null) ? genericDialogForm.ShowDialog(owner) : genericDialogForm.ShowDialog());
				// The form's results are copied into static properties before the form is
				// disposed. They stay readable after return but are overwritten by the next call,
				// and they are set even when the result is Abort.
				VerificationChecked = genericDialogForm.VerificationCheckBoxChecked;
				TaskButtonResult = genericDialogForm.TaskButtonIndex;
				CurrentSkipReminderFlag = genericDialogForm.CurrentSkipReminder;
				// The record is looked up by dialogID. Every overload that forwards -9 directly
				// therefore reads and writes one shared record instead of a record of its own.
				DoNotShowAgainFlagDialogResult definition = DoNotShowAgainFlagDialogResultStorage.GetDefinition(dialogID);
				// An Abort result leaves the stored record and the registry untouched. Any other
				// result, including Cancel, is saved together with the checkbox state and
				// skip-reminder flag.
				if (dialogResult != DialogResult.Abort)
				{
					definition.DlgResult = dialogResult;
					definition.DoNotShowAgainFlag = VerificationChecked;
					definition.CurrentSkipReminderFlag = CurrentSkipReminderFlag;
					// The registry write happens only after all three fields are updated, so the
					// persisted entry reflects this dialog's complete outcome.
					DoNotShowAgainFlagDialogResultStorage.ToRegistry(dialogID);
				}
			}
			finally
			{
				((IDisposable)(Form)genericDialogForm)?.Dispose();
			}

			// Only OK produces an index. For example, a form that returns OK with TaskButtonIndex
			// 2 makes the call return 2. Cancel, Abort or any other result returns -1, while
			// TaskButtonResult still holds whatever index the form reported.
			if (dialogResult != DialogResult.OK)
			{
				return -1;
			}
			return TaskButtonResult;
		}

		/// <summary>
		/// This overload uses dialogID -9, width -1 and the OverallTitle fallback; the caller
		/// supplies the visible content, icons and buttons.
		/// </summary>
		public static int ShowTaskBox(IWin32Window? owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string? expandedInfo, string? footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string taskButtons, int defaultTaskButtonIndex, bool showCancelButton)
		{
			return ShowTaskBox(-9, -1, owner, null, mainInstruction, content, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, taskButtons, defaultTaskButtonIndex, showCancelButton, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts);
		}

		/// <summary>
		/// Same as the owner overload, but with a caller-chosen width placed right after owner.
		/// </summary>
		public static int ShowTaskBox(IWin32Window? owner, short formWidth, string mainInstruction, string content, GenericDialogIcons mainIcon, string? expandedInfo, string? footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string taskButtons, int defaultTaskButtonIndex, bool showCancelButton)
		{
			return ShowTaskBox(-9, formWidth, owner, null, mainInstruction, content, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, taskButtons, defaultTaskButtonIndex, showCancelButton, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts);
		}

		/// <summary>
		/// Passes a null owner plus c_buttonTexts as an extra last argument to another ShowTaskBox
		/// overload, so the dialog has no explicit parent.
		/// </summary>
		public static int ShowTaskBox(string mainInstruction, string content, GenericDialogIcons mainIcon, string? expandedInfo, string? footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string taskButtons, int defaultTaskButtonIndex, bool showCancelButton)
		{
			return ShowTaskBox(null, mainInstruction, content, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, taskButtons, defaultTaskButtonIndex, showCancelButton, c_buttonTexts);
		}

		/// <summary>
		/// Here formWidth comes after mainInstruction, unlike the owner-first overloads where it
		/// follows owner. A positional call must match this order, because two strings cannot be
		/// told apart by type.
		/// </summary>
		public static int ShowTaskBox(string mainInstruction, short formWidth, string content, GenericDialogIcons mainIcon, string? expandedInfo, string? footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string taskButtons, int defaultTaskButtonIndex, bool showCancelButton)
		{
			return ShowTaskBox(null, formWidth, mainInstruction, content, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, taskButtons, defaultTaskButtonIndex, showCancelButton, c_buttonTexts);
		}

		/// <summary>
		/// This overload omits defaultTaskButtonIndex and always passes 0, so the first task button
		/// is the default.
		/// </summary>
		public static int ShowTaskBox(IWin32Window? owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string? expandedInfo, string? footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string taskButtons, bool showCancelButton)
		{
			return ShowTaskBox(-9, -1, owner, null, mainInstruction, content, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, taskButtons, 0, showCancelButton, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts);
		}

		/// <summary>
		/// This is the owner-and-width form with the first task button as the default.
		/// </summary>
		public static int ShowTaskBox(IWin32Window? owner, short formWidth, string mainInstruction, string content, GenericDialogIcons mainIcon, string? expandedInfo, string? footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string taskButtons, bool showCancelButton)
		{
			return ShowTaskBox(-9, formWidth, owner, null, mainInstruction, content, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, taskButtons, 0, showCancelButton, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts);
		}

		/// <summary>
		/// Forwards with a null owner and c_buttonTexts, and without a default index, to another
		/// overload.
		/// </summary>
		public static int ShowTaskBox(string mainInstruction, string content, GenericDialogIcons mainIcon, string? expandedInfo, string? footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string taskButtons, bool showCancelButton)
		{
			return ShowTaskBox(null, mainInstruction, content, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, taskButtons, showCancelButton, c_buttonTexts);
		}

		/// <summary>
		/// Passes the width positionally, again after mainInstruction.
		/// </summary>
		public static int ShowTaskBox(string mainInstruction, short formWidth, string content, GenericDialogIcons mainIcon, string? expandedInfo, string? footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string taskButtons, bool showCancelButton)
		{
			return ShowTaskBox(null, formWidth, mainInstruction, content, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, taskButtons, showCancelButton, c_buttonTexts);
		}

		/// <summary>
		/// The footer variants fix the main icon to Question and switch off both expanded info and
		/// the verification checkbox. Because the checkbox is off, the stored DoNotShowAgainFlag
		/// follows whatever the form reports for a hidden box.
		/// </summary>
		public static int ShowTaskBox(IWin32Window? owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string taskButtons, int defaultTaskButtonIndex, bool showCancelButton)
		{
			return ShowTaskBox(-9, -1, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, useVerificationFlag: false, taskButtons, defaultTaskButtonIndex, showCancelButton, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts);
		}

		/// <summary>
		/// This is the owner-first footer form with an explicit width.
		/// </summary>
		public static int ShowTaskBox(IWin32Window? owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string taskButtons, int defaultTaskButtonIndex, bool showCancelButton)
		{
			return ShowTaskBox(-9, formWidth, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, useVerificationFlag: false, taskButtons, defaultTaskButtonIndex, showCancelButton, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts);
		}

		/// <summary>
		/// This footer form passes no owner and is shown with width -1, which becomes FormWidth.
		/// </summary>
		public static int ShowTaskBox(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string taskButtons, int defaultTaskButtonIndex, bool showCancelButton)
		{
			return ShowTaskBox(-9, -1, null, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, useVerificationFlag: false, taskButtons, defaultTaskButtonIndex, showCancelButton, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts);
		}

		/// <summary>
		/// This footer form passes no owner, and formWidth follows mainInstruction.
		/// </summary>
		public static int ShowTaskBox(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon, string taskButtons, int defaultTaskButtonIndex, bool showCancelButton)
		{
			return ShowTaskBox(-9, formWidth, null, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, useVerificationFlag: false, taskButtons, defaultTaskButtonIndex, showCancelButton, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts);
		}

		/// <summary>
		/// This footer form takes an owner and uses default task button index 0.
		/// </summary>
		public static int ShowTaskBox(IWin32Window? owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string taskButtons, bool showCancelButton)
		{
			return ShowTaskBox(-9, -1, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, useVerificationFlag: false, taskButtons, 0, showCancelButton, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts);
		}

		/// <summary>
		/// Same as the owner footer form, with a width and index 0.
		/// </summary>
		public static int ShowTaskBox(IWin32Window? owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string taskButtons, bool showCancelButton)
		{
			return ShowTaskBox(-9, formWidth, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, useVerificationFlag: false, taskButtons, 0, showCancelButton, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts);
		}

		/// <summary>
		/// This is the shortest footer form: no owner, width -1, default index 0.
		/// </summary>
		public static int ShowTaskBox(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string taskButtons, bool showCancelButton)
		{
			return ShowTaskBox(-9, -1, null, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, useVerificationFlag: false, taskButtons, 0, showCancelButton, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts);
		}

		/// <summary>
		/// This footer form has a width and index 0 but no owner.
		/// </summary>
		public static int ShowTaskBox(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon, string taskButtons, bool showCancelButton)
		{
			return ShowTaskBox(-9, formWidth, null, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, useVerificationFlag: false, taskButtons, 0, showCancelButton, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts);
		}

		/// <summary>
		/// The minimal variants drop the footer as well (null text, icon None), leaving
		/// instruction, content and task buttons.
		/// </summary>
		public static int ShowTaskBox(IWin32Window? owner, string mainInstruction, string content, string taskButtons, int defaultTaskButtonIndex, bool showCancelButton)
		{
			return ShowTaskBox(-9, -1, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, useVerificationFlag: false, taskButtons, defaultTaskButtonIndex, showCancelButton, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts);
		}

		/// <summary>
		/// Minimal form with an owner and a width.
		/// </summary>
		public static int ShowTaskBox(IWin32Window? owner, short formWidth, string mainInstruction, string content, string taskButtons, int defaultTaskButtonIndex, bool showCancelButton)
		{
			return ShowTaskBox(-9, formWidth, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, useVerificationFlag: false, taskButtons, defaultTaskButtonIndex, showCancelButton, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts);
		}

		/// <summary>
		/// Minimal form without an owner; the caller chooses the default button.
		/// </summary>
		public static int ShowTaskBox(string mainInstruction, string content, string taskButtons, int defaultTaskButtonIndex, bool showCancelButton)
		{
			return ShowTaskBox(-9, -1, null, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, useVerificationFlag: false, taskButtons, defaultTaskButtonIndex, showCancelButton, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts);
		}

		/// <summary>
		/// Minimal form with a width but no owner; the caller chooses the default button.
		/// </summary>
		public static int ShowTaskBox(string mainInstruction, short formWidth, string content, string taskButtons, int defaultTaskButtonIndex, bool showCancelButton)
		{
			return ShowTaskBox(-9, formWidth, null, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, useVerificationFlag: false, taskButtons, defaultTaskButtonIndex, showCancelButton, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts);
		}

		/// <summary>
		/// Minimal form with an owner; the first task button is the default.
		/// </summary>
		public static int ShowTaskBox(IWin32Window? owner, string mainInstruction, string content, string taskButtons, bool showCancelButton)
		{
			return ShowTaskBox(-9, -1, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, useVerificationFlag: false, taskButtons, 0, showCancelButton, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts);
		}

		/// <summary>
		/// Minimal form with an owner and a width; the first task button is the default.
		/// </summary>
		public static int ShowTaskBox(IWin32Window? owner, short formWidth, string mainInstruction, string content, string taskButtons, bool showCancelButton)
		{
			return ShowTaskBox(-9, formWidth, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, useVerificationFlag: false, taskButtons, 0, showCancelButton, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts);
		}

		/// <summary>
		/// This is the fewest arguments possible: instruction, content, buttons and the cancel
		/// switch.
		/// </summary>
		public static int ShowTaskBox(string mainInstruction, string content, string taskButtons, bool showCancelButton)
		{
			return ShowTaskBox(-9, -1, null, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, useVerificationFlag: false, taskButtons, 0, showCancelButton, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts);
		}

		/// <summary>
		/// Same as the smallest overload, with a width inserted after mainInstruction.
		/// </summary>
		public static int ShowTaskBox(string mainInstruction, short formWidth, string content, string taskButtons, bool showCancelButton)
		{
			return ShowTaskBox(-9, formWidth, null, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, useVerificationFlag: false, taskButtons, 0, showCancelButton, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts);
		}

		/// <summary>
		/// Takes an explicit dialogID, so its stored result and registry entry are kept under that
		/// ID rather than -9.
		/// </summary>
		public static int ShowTaskBox(int dialogID, IWin32Window? owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string taskButtons, int defaultTaskButtonIndex, bool showCancelButton)
		{
			return ShowTaskBox(dialogID, -1, owner, null, mainInstruction, content, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, taskButtons, defaultTaskButtonIndex, showCancelButton, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts);
		}

		/// <summary>
		/// This is the dialogID form with owner and width. The width sits between dialogID and
		/// owner here.
		/// </summary>
		public static int ShowTaskBox(int dialogID, short formWidth, IWin32Window? owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string taskButtons, int defaultTaskButtonIndex, bool showCancelButton)
		{
			return ShowTaskBox(dialogID, formWidth, owner, null, mainInstruction, content, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, taskButtons, defaultTaskButtonIndex, showCancelButton, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts);
		}

		/// <summary>
		/// Passes a null owner and c_buttonTexts as an extra argument to another overload, keeping
		/// the caller's dialogID.
		/// </summary>
		public static int ShowTaskBox(int dialogID, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string taskButtons, int defaultTaskButtonIndex, bool showCancelButton)
		{
			return ShowTaskBox(dialogID, null, mainInstruction, content, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, taskButtons, defaultTaskButtonIndex, showCancelButton, c_buttonTexts);
		}

		/// <summary>
		/// Forwards the dialogID and width with a null owner and c_buttonTexts to another overload.
		/// </summary>
		public static int ShowTaskBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string taskButtons, int defaultTaskButtonIndex, bool showCancelButton)
		{
			return ShowTaskBox(dialogID, formWidth, null, mainInstruction, content, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, taskButtons, defaultTaskButtonIndex, showCancelButton, c_buttonTexts);
		}

		/// <summary>
		/// The dialogID and owner are kept, and the first task button is the default.
		/// </summary>
		public static int ShowTaskBox(int dialogID, IWin32Window? owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string taskButtons, bool showCancelButton)
		{
			return ShowTaskBox(dialogID, -1, owner, null, mainInstruction, content, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, taskButtons, 0, showCancelButton, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts);
		}

		/// <summary>
		/// The dialogID, width and owner are kept, with default task button index 0.
		/// </summary>
		public static int ShowTaskBox(int dialogID, short formWidth, IWin32Window? owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string taskButtons, bool showCancelButton)
		{
			return ShowTaskBox(dialogID, formWidth, owner, null, mainInstruction, content, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, taskButtons, 0, showCancelButton, SkipReminderFlagDefinition.SkipReminderFlag.None, reduceSkipReminder: false, c_buttonTexts);
		}

		/// <summary>
		/// Forwards the dialogID with a null owner and no default index, adding c_buttonTexts.
		/// </summary>
		public static int ShowTaskBox(int dialogID, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string taskButtons, bool showCancelButton)
		{
			return ShowTaskBox(dialogID, null, mainInstruction, content, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, taskButtons, showCancelButton, c_buttonTexts);
		}

		/// <summary>
		/// Forwards the dialogID and width with a null owner and no default index, adding
		/// c_buttonTexts.
		/// </summary>
		public static int ShowTaskBox(int dialogID, short formWidth, string mainInstruction, string content, GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, string taskButtons, bool showCancelButton)
		{
			return ShowTaskBox(dialogID, formWidth, null, mainInstruction, content, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag, taskButtons, showCancelButton, c_buttonTexts);
		}
	}

}
