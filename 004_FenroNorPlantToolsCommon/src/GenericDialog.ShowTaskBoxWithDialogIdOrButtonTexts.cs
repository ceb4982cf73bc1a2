using System; // Type
using System.Collections.Generic; // Dictionary
using System.Windows.Forms;


namespace FenroNor.PlantToolsCommon
{
	public partial class GenericDialog
	{
		// -------------------- Generic TaskBox with all options ----------------

		/// <summary>currently unused 'generic' task dialog box.
		/// (header (bigger text) with divider line beneath it, chosen icon to left of the two texts on the right side,
		/// collapsible extra area, lower row highlighted with divider line above it contains icon and small text,
		/// text buttons (5 at a time).
		/// Calls the currently used task box with default form width.</summary>
		/// <param name="owner">The optional owner window - pass null if no owner</param>
		/// <param name="formWidth">Overall form width</param>
		/// <param name="mainInstruction">Heading text</param>
		/// <param name="content">Topic text below the heading, main area for user instructions / action</param>
		/// <param name="footer">Optional footer below a divider line (null or "" if not used)</param>
		/// <param name="footerIcon">Footer icon - select icon Error, Information, Question, ShieldIcon or None</param>
		/// <param name="taskButtons">text of buttons to use, separated by a |.
		///						single command link button fills the whole width, more buttons share the width,
		///						only 4 button texts can be displayed, DEV automatically handles the layout with BI navigation (left/right arrow keys)</param>
		/// <param name="defaultTaskButtonIndex">Index of the default button (0, 1, 2, 3...). If the index is invalid then default buttons are not used.
		///								Note: if called from a form that has keyboard event handling for return key then the TaskBox return key may not function
		///									 (that form's handler processes the event before finding out it should be passed down to the TaskBox).</param>
		/// <param name="showCancelButton">True if a cancel button is to be shown.</param>
		/// <returns>Returns the DialogResult result based on button clicked</returns>
		public static int ShowTaskBox(int dialogID, System.Windows.Forms.IWin32Window? owner, 
										string mainInstruction, string content, string? footer, GenericDialogIcons footerIcon, 
										string? taskButtons, int defaultTaskButtonIndex, bool showCancelButton)
		{
			// Fills in everything this signature lacks. Width is -1, the value every overload
			// without a width passes. The main icon is Question, with no expanded text, no
			// verification box and SkipReminderFlag.None. Captions come from the fixed
			// c_buttonTexts, so callers of these dialog-ID overloads cannot supply their own
			// button captions.
			return ShowTaskBox(dialogID, -1, owner,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, footer, footerIcon,
									  false,
									  taskButtons, defaultTaskButtonIndex, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None, 
									  false,
									  c_buttonTexts, true);
		}

		public static int ShowTaskBox(int dialogID, short formWidth, System.Windows.Forms.IWin32Window? owner,
									string mainInstruction, string content, string? footer, GenericDialogIcons footerIcon,
									string? taskButtons, int defaultTaskButtonIndex, bool showCancelButton)
		{
			// Same defaults as the owner overload above, except the caller's formWidth goes
			// through in place of -1. formWidth is a short: a literal within short range converts
			// implicitly, but an int variable needs an explicit cast to reach this overload.
			return ShowTaskBox(dialogID, formWidth, owner,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, footer, footerIcon,
									  false,
									  taskButtons, defaultTaskButtonIndex, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  c_buttonTexts, true);
		}

		/// <summary>currently unused 'generic' task dialog box.
		/// Calls the currently used task box with default message box owner (no owner specified) and no max line limit for each main textbox.
		/// Standard Height/width (no height/with parameters).</summary>
		/// <returns>Returns the DialogResult result based on button clicked</returns>
		public static int ShowTaskBox(int dialogID, string mainInstruction, string content, string? footer, GenericDialogIcons footerIcon,
										string? taskButtons, int defaultTaskButtonIndex, bool showCancelButton)
		{
			// No owner window is passed. All other defaults match the owner variant, including
			// Question as main icon and c_buttonTexts for captions.
			return ShowTaskBox(dialogID, -1, null,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, footer, footerIcon,
									  false,
									  taskButtons, defaultTaskButtonIndex, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  c_buttonTexts, true);
		}

		public static int ShowTaskBox(int dialogID, short formWidth, string mainInstruction, string content, string? footer, GenericDialogIcons footerIcon,
										string? taskButtons, int defaultTaskButtonIndex, bool showCancelButton)
		{
			// Width variant of the ownerless call above; only formWidth differs.
			return ShowTaskBox(dialogID, formWidth, null,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, footer, footerIcon,
									  false,
									  taskButtons, defaultTaskButtonIndex, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  c_buttonTexts, true);
		}


		/// <summary>currently unused 'generic' task dialog box.
		/// Calls the currently used task box with default message box owner, no default buttons
		/// and no max line limit for each main textbox.</summary>
		/// <param name="owner">Is the optional owner window of the message box, pass null if no owner</param>
		/// <param name="mainInstruction">Shown when Expanded is False</param>
		/// <param name="footer">Can be left blank</param>
		/// <returns>Returns the DialogResult result based on button clicked</returns>
		public static int ShowTaskBox(int dialogID, System.Windows.Forms.IWin32Window? owner, string mainInstruction, string content, string? footer, GenericDialogIcons footerIcon,
										string? taskButtons, bool showCancelButton)
		{
			// This signature has no defaultTaskButtonIndex, so it passes 0, the index of the first
			// entry in taskButtons. Whenever at least one button text is given, the first button
			// becomes the default.
			return ShowTaskBox(dialogID, -1, owner,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, footer, footerIcon,
									  false,
									  taskButtons, 0, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  c_buttonTexts, true);
		}

		public static int ShowTaskBox(int dialogID, short formWidth, System.Windows.Forms.IWin32Window? owner, string mainInstruction, string content, string? footer, GenericDialogIcons footerIcon,
										string? taskButtons, bool showCancelButton)
		{
			// Width variant of the owner call above; the default index is still 0, the first
			// button.
			return ShowTaskBox(dialogID, formWidth, owner,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, footer, footerIcon,
									  false,
									  taskButtons, 0, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  c_buttonTexts, true);
		}


		/// <summary>currently unused 'generic' task dialog box.
		/// Calls the currently used task box with default message box owner (no owner specified),
		/// no max line limit for each main textbox, default buttons.</summary>
		/// <param name="mainInstruction">Shown when Expanded is False</param>
		/// <returns>Returns the DialogResult result based on button clicked</returns>
		public static int ShowTaskBox(int dialogID, string mainInstruction, string content, string? footer, GenericDialogIcons footerIcon,
										string? taskButtons, bool showCancelButton)
		{
			// Ownerless and without a default index: passes null owner, width -1 and index 0.
			return ShowTaskBox(dialogID, -1, null,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, footer, footerIcon,
									  false,
									  taskButtons, 0, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  c_buttonTexts, true);
		}

		public static int ShowTaskBox(int dialogID, short formWidth, string mainInstruction, string content, string? footer, GenericDialogIcons footerIcon,
										string? taskButtons, bool showCancelButton)
		{
			// Width variant of the call above; null owner and index 0 are kept.
			return ShowTaskBox(dialogID, formWidth, null,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, footer, footerIcon,
									  false,
									  taskButtons, 0, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  c_buttonTexts, true);
		}

		/// <summary>currently unused 'generic' task dialog box.
		/// Calls the currently used task box with default message box owner, no footer (and no footer icon),
		/// no max line limit for each main textbox.</summary>
		/// <param name="owner">Is the optional owner window of the message box, pass null if no owner</param>
		/// <param name="mainInstruction">Shown when Expanded is False</param>
		/// <returns>Returns the DialogResult result based on button clicked</returns>
		public static int ShowTaskBox(int dialogID, System.Windows.Forms.IWin32Window? owner, string mainInstruction, string content,
										string taskButtons, int defaultTaskButtonIndex, bool showCancelButton)
		{
			// Footer-less variants pass null footer text together with GenericDialogIcons.None,
			// the 'not used' pair the footer documentation describes. taskButtons is declared
			// non-nullable in this family, unlike the footer overloads.
			return ShowTaskBox(dialogID, -1, owner,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, null, GenericDialogIcons.None,
									  false,
									  taskButtons, defaultTaskButtonIndex, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  c_buttonTexts, true);
		}

		public static int ShowTaskBox(int dialogID, short formWidth, System.Windows.Forms.IWin32Window? owner, string mainInstruction, string content,
										string taskButtons, int defaultTaskButtonIndex, bool showCancelButton)
		{
			// Width variant of the footer-less owner call; null footer with
			// GenericDialogIcons.None is kept.
			return ShowTaskBox(dialogID, formWidth, owner,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, null, GenericDialogIcons.None,
									  false,
									  taskButtons, defaultTaskButtonIndex, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  c_buttonTexts, true);
		}

		/// <summary>currently unused 'generic' task dialog box.
		/// Calls the currently used task box with default message box owner (no owner specified), no footer (and no footer icon),
		/// no max line limit for each main textbox, default buttons are used.</summary>
		/// <param name="mainInstruction">Shown when Expanded is False</param>
		/// <returns>Returns the DialogResult result based on button clicked</returns>
		public static int ShowTaskBox(int dialogID, string mainInstruction, string content,
										string taskButtons, int defaultTaskButtonIndex, bool showCancelButton)
		{
			// Footer-less and ownerless, with the caller's default index and c_buttonTexts for
			// captions.
			return ShowTaskBox(dialogID, -1, null,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, null, GenericDialogIcons.None,
									  false,
									  taskButtons, defaultTaskButtonIndex, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  c_buttonTexts, true);
		}

		public static int ShowTaskBox(int dialogID, short formWidth, string mainInstruction, string content,
										string taskButtons, int defaultTaskButtonIndex, bool showCancelButton)
		{
			// Width variant of the call above.
			return ShowTaskBox(dialogID, formWidth, null,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, null, GenericDialogIcons.None,
									  false,
									  taskButtons, defaultTaskButtonIndex, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  c_buttonTexts, true);
		}

		/// <summary>currently unused 'generic' task dialog box.
		/// Calls the currently used task box with default message box owner (no owner specified), no footer (and no footer icon),
		/// no max line limit for each main textbox, no default buttons.</summary>
		/// <param name="owner">Is the optional owner window of the message box, pass null if no owner</param>
		/// <param name="mainInstruction">Shown when Expanded is False</param>
		/// <returns>Returns the DialogResult result based on button clicked</returns>
		public static int ShowTaskBox(int dialogID, System.Windows.Forms.IWin32Window? owner, string mainInstruction, string content,
										string taskButtons, bool showCancelButton)
		{
			// Neither footer nor default index: passes null with GenericDialogIcons.None for the
			// footer and 0 for the default button.
			return ShowTaskBox(dialogID, -1, owner,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, null, GenericDialogIcons.None,
									  false,
									  taskButtons, 0, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  c_buttonTexts, true);
		}

		public static int ShowTaskBox(int dialogID, short formWidth, System.Windows.Forms.IWin32Window? owner, string mainInstruction, string content,
										string taskButtons, bool showCancelButton)
		{
			// Width variant of the call above.
			return ShowTaskBox(dialogID, formWidth, owner,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, null, GenericDialogIcons.None,
									  false,
									  taskButtons, 0, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  c_buttonTexts, true);
		}

		/// <summary>currently unused 'generic' task dialog box, 
		/// Calls the currently used task box with default message box owner (no owner specified), no footer (and no footer icon),
		/// no max line limit for each main textbox, no default button, default button return code is zero (DialogResult.OK)
		/// </summary>
		/// <param name="mainInstruction">Shown when Expanded is False</param>
		/// <returns>Returns the DialogResult result based on button clicked</returns>
		public static int ShowTaskBox(int dialogID, string mainInstruction, string content,
										string taskButtons, bool showCancelButton)
		{
			// The most reduced ID overload: no owner, no width, no footer, index 0, Question icon,
			// c_buttonTexts.
			return ShowTaskBox(dialogID, -1, null,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, null, GenericDialogIcons.None,
									  false,
									  taskButtons, 0, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  c_buttonTexts, true);
		}

		public static int ShowTaskBox(int dialogID, short formWidth, string mainInstruction, string content,
										string taskButtons, bool showCancelButton)
		{
			// Width variant of the call above.
			return ShowTaskBox(dialogID, formWidth, null,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, null, GenericDialogIcons.None,
									  false,
									  taskButtons, 0, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  c_buttonTexts, true);
		}

		// -------------------Task Box, optional collapse extra info area, optional owner window, using verification flag -----------

		/// <summary>currently unused 'generic' task dialog box - advanced usage allows the programmer to define button texts (dictionary) instead of using defaults.
		/// (header (bigger text) with divider line beneath it, chosen icon to left of the two texts on the right side, collapsible text area,
		/// lower row highlighted with divider line above it contains icon and small text,
		/// text buttons (5 at a time, or 4 excluding 'print all' maybe).
		/// Calls the currently used task box with no default form width.</summary>
		/// <param name="owner">The optional owner window - pass null if no owner</param>
		/// <param name="formWidth">Overall form width</param>
		/// <param name="mainInstruction">Heading text</param>
		/// <param name="content">Topic text below the heading, main area for user instructions / action</param>
		/// <param name="mainIcon">Heading icon - select icon Error, Information, Question, ShieldIcon or None</param>
		/// <param name="expandedInfo">Optional text displayed in collapsed area below main content</param>
		/// <param name="footer">Optional footer below a divider line (null or "" if not used)</param>
		/// <param name="footerIcon">Footer icon - select icon Error, Information, Question, ShieldIcon or None</param>
		/// <param name="useVerificationFlag">If true then show the verification check box (right above button row and across from the footer)</param>
		/// <param name="taskButtons">text of buttons to use, separated by a |.
		///						single command link button fills the whole width, more buttons share the width,
		///						only 4 button texts can be displayed, DEV automatically handles the layout with BI navigation (left/right arrow keys)</param>
		/// <param name="defaultTaskButtonIndex">Index of the default button (0, 1, 2, 3...). If the index is invalid then default buttons are not used.
		///								Note: if called from a form that has keyboard event handling for return key then the TaskBox return key may not function
		///									 (that form's handler processes the event before finding out it should be passed down to the TaskBox).</param>
		/// <param name="showCancelButton">True if a cancel button is to be shown.</param>
		/// <param name="buttonTexts">Optional dictionary of text for each button (keys = predefined enum).
		///								Null if to use defaults, otherwise done then all buttons are optional (defaults not permitted to be skipped) </param>
		/// <returns>Returns the DialogResult result based on button clicked</returns>
		public static int ShowTaskBox(System.Windows.Forms.IWin32Window? owner,
										string mainInstruction, string content, GenericDialogIcons mainIcon, string? expandedInfo,
										string? footer, GenericDialogIcons footerIcon,
										bool useVerificationFlag,
										string? taskButtons, int defaultTaskButtonIndex, bool showCancelButton,
										Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// Every overload without a dialogID parameter passes the fixed ID -9, so all dialogs
			// raised through them carry the same ID. Unlike the ID overloads at the top of the
			// file, this one forwards the caller's buttonTexts as is: a null here reaches the main
			// routine as null and is not replaced by c_buttonTexts.
			return ShowTaskBox(-9, -1, owner,
									  null, mainInstruction, content,
									  mainIcon, expandedInfo, footer, footerIcon,
									  useVerificationFlag,
									  taskButtons, defaultTaskButtonIndex, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  buttonTexts, true);
		}

		public static int ShowTaskBox(System.Windows.Forms.IWin32Window owner, short formWidth,
										string mainInstruction, string content, GenericDialogIcons mainIcon, string? expandedInfo,
										string? footer, GenericDialogIcons footerIcon,
										bool useVerificationFlag,
										string? taskButtons, int defaultTaskButtonIndex, bool showCancelButton,
										Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// Width variant of the call above; only formWidth replaces -1. In the owner overloads
			// the width follows the owner, while in the ownerless ones it follows mainInstruction.
			return ShowTaskBox(-9, formWidth, owner,
									  null, mainInstruction, content,
									  mainIcon, expandedInfo, footer, footerIcon,
									  useVerificationFlag,
									  taskButtons, defaultTaskButtonIndex, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  buttonTexts, true);
		}

		public static int ShowTaskBox(string mainInstruction, string content, GenericDialogIcons mainIcon, string? expandedInfo,
										string? footer, GenericDialogIcons footerIcon,
										bool useVerificationFlag,
										string? taskButtons, int defaultTaskButtonIndex, bool showCancelButton,
										Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// The typed null keeps this call bound to the owner-window overload, because a bare
			// null also converts to string, which several overloads take first. Forwarding through
			// that overload keeps the -9 ID and -1 width defaults in one place instead of
			// repeating them here.
			return ShowTaskBox((System.Windows.Forms.IWin32Window?)null, mainInstruction, content, mainIcon, expandedInfo,
									  footer, footerIcon, useVerificationFlag,
									  taskButtons, defaultTaskButtonIndex, showCancelButton,
									  buttonTexts);
		}

		public static int ShowTaskBox(string mainInstruction, short formWidth, string content, GenericDialogIcons mainIcon, string? expandedInfo,
										string? footer, GenericDialogIcons footerIcon,
										bool useVerificationFlag,
										string? taskButtons, int defaultTaskButtonIndex, bool showCancelButton,
										Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// The order differs from the target. Here the width follows the heading; in the owner
			// overload it follows the owner, and mainInstruction moves to third place. Swapping
			// the two text arguments compiles, because both are strings.
			return ShowTaskBox((System.Windows.Forms.IWin32Window?)null, formWidth, mainInstruction, content, mainIcon, expandedInfo,
									  footer, footerIcon, useVerificationFlag,
									  taskButtons, defaultTaskButtonIndex, showCancelButton,
									  buttonTexts);
		}

		//-------------------------Task Box, optional collapse extra area optional owner window, using verification flag, no default button index ---------

		/// <summary>currently unused 'generic' task dialog box - advanced usage allows the programmer to define button texts (dictionary) instead of using defaults.
		/// (header (bigger text) with divider line beneath it, chosen icon to left of the two texts on the right side, collapsible text area,
		/// lower row highlighted with divider line above it contains icon and small text,
		/// text buttons (5 at a time, or 4 excluding 'print all' maybe).
		/// Calls the currently used task box with no default form width, default button index is zero.</summary>
		/// <param name="owner">The optional owner window - pass null if no owner</param>
		/// <param name="formWidth">Overall form width</param>
		/// <param name="mainInstruction">Heading text</param>
		/// <param name="content">Topic text below the heading, main area for user instructions / action</param>
		/// <param name="mainIcon">Heading icon - select icon Error, Information, Question, ShieldIcon or None</param>
		/// <param name="expandedInfo">Optional text displayed in collapsed area below main content</param>
		/// <param name="footer">Optional footer below a divider line (null or "" if not used)</param>
		/// <param name="footerIcon">Footer icon - select icon Error, Information, Question, ShieldIcon or None</param>
		/// <param name="useVerificationFlag">If true then show the verification check box (right above button row and across from the footer)</param>
		/// <param name="taskButtons">text of buttons to use, separated by a |.
		///						single command link button fills the whole width, more buttons share the width,
		///						only 4 button texts can be displayed, DEV automatically handles the layout with BI navigation (left/right arrow keys)</param>
		/// <param name="showCancelButton">True if a cancel button is to be shown.</param>
		/// <param name="buttonTexts">Optional dictionary of text for each button (keys = predefined enum).
		///								Null if to use defaults, otherwise done then all buttons are optional (defaults not permitted to be skipped) </param>
		/// <returns>Returns the DialogResult result based on button clicked</returns>
		public static int ShowTaskBox(System.Windows.Forms.IWin32Window? owner, string mainInstruction, string content, GenericDialogIcons mainIcon, string? expandedInfo,
									  		string?footer, GenericDialogIcons footerIcon, 
									  		bool useVerificationFlag,
									  		string? taskButtons, bool showCancelButton, 
									  		Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// Without a default index this passes 0, the first button. The main icon, expanded
			// text and verification box still come from the caller.
			return ShowTaskBox(-9, -1, owner,
									  null, mainInstruction, content,
									  mainIcon, expandedInfo, footer, footerIcon,
									  useVerificationFlag,
									  taskButtons, 0, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  buttonTexts, true);
		}

		public static int ShowTaskBox(System.Windows.Forms.IWin32Window? owner, short formWidth, string mainInstruction, string content, GenericDialogIcons mainIcon, string? expandedInfo,
										string? footer, GenericDialogIcons footerIcon,
										bool useVerificationFlag,
										string? taskButtons, bool showCancelButton,
										Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// Width variant of the call above; index 0 and the caller's icons are kept.
			return ShowTaskBox(-9, formWidth, owner,
									  null, mainInstruction, content,
									  mainIcon, expandedInfo, footer, footerIcon,
									  useVerificationFlag,
									  taskButtons, 0, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  buttonTexts, true);
		}

		/// <summary>currently unused 'generic' task dialog box - no owner, no default index
		/// </summary>
		public static int ShowTaskBox(string mainInstruction, string content, GenericDialogIcons mainIcon, string? expandedInfo,
										string? footer, GenericDialogIcons footerIcon,
										bool useVerificationFlag,
										string? taskButtons, bool showCancelButton,
										Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// The typed null selects the owner overload, which then supplies -9, -1 and index 0.
			return ShowTaskBox((System.Windows.Forms.IWin32Window?)null, mainInstruction, content, mainIcon, expandedInfo,
									  footer, footerIcon, useVerificationFlag, taskButtons, showCancelButton,
									  buttonTexts);
		}

		public static int ShowTaskBox(string mainInstruction, short formWidth, string content, GenericDialogIcons mainIcon, string? expandedInfo,
										string? footer, GenericDialogIcons footerIcon,
										bool useVerificationFlag,
										string? taskButtons, bool showCancelButton,
										Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// The typed null selects the owner-plus-width overload; formWidth moves from second
			// place after the heading to second place after the owner.
			return ShowTaskBox((System.Windows.Forms.IWin32Window?)null, formWidth, mainInstruction, content, mainIcon, expandedInfo,
									  footer, footerIcon, useVerificationFlag, taskButtons, showCancelButton,
									  buttonTexts);
		}

		// ------------------ no verification flag, optional owner window, no collapse area, optional default button index -------------------

		/// <summary>currently unused 'generic' task dialog box - advanced usage allows the programmer to define button texts (dictionary) instead of using defaults.
		/// (header (bigger text) with divider line beneath it, chosen icon to left of the two texts on the right side, 
		/// lower row highlighted with divider line above it contains icon and small text,
		/// text buttons (5 at a time, or 4 excluding 'print all' maybe).
		/// Calls the currently used task box with no default form width.</summary>
		/// <param name="owner">The optional owner window - pass null if no owner</param>
		/// <param name="formWidth">Overall form width</param>
		/// <param name="mainInstruction">Heading text</param>
		/// <param name="content">Topic text below the heading, main area for user instructions / action</param>
		/// <param name="footer">Optional footer below a divider line (null or "" if not used)</param>
		/// <param name="footerIcon">Footer icon - select icon Error, Information, Question, ShieldIcon or None</param>
		/// <param name="taskButtons">text of buttons to use, separated by a |.
		///						single command link button fills the whole width, more buttons share the width,
		///						only 4 button texts can be displayed, DEV automatically handles the layout with BI navigation (left/right arrow keys)</param>
		/// <param name="defaultTaskButtonIndex">Index of the default button (0, 1, 2, 3...). If the index is invalid then default buttons are not used.
		///								Note: if called from a form that has keyboard event handling for return key then the TaskBox return key may not function
		///									 (that form's handler processes the event before finding out it should be passed down to the TaskBox).</param>
		/// <param name="showCancelButton">True if a cancel button is to be shown.</param>
		/// <param name="buttonTexts">Optional dictionary of text for each button (keys = predefined enum).
		///								Null if to use defaults, otherwise done then all buttons are optional (defaults not permitted to be skipped) </param>
		/// <returns>Returns the DialogResult result based on button clicked</returns>
		public static int ShowTaskBox(System.Windows.Forms.IWin32Window? owner, string mainInstruction, string content,
											string? footer, GenericDialogIcons footerIcon, string? taskButtons, int defaultTaskButtonIndex, bool showCancelButton,
											Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// No expanded text and no verification box in this family. The main icon is always
			// Question, even though the caller chooses the footer icon.
			return ShowTaskBox(-9, -1, owner,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, footer, footerIcon,
									  false,
									  taskButtons, defaultTaskButtonIndex, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  buttonTexts, true);
		}

		public static int ShowTaskBox(System.Windows.Forms.IWin32Window? owner, short formWidth, string mainInstruction, string content,
											string? footer, GenericDialogIcons footerIcon, string? taskButtons, int defaultTaskButtonIndex, bool showCancelButton,
											Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// Width variant of the call above; the caller's default index and buttonTexts go
			// through unchanged.
			return ShowTaskBox(-9, formWidth, owner,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, footer, footerIcon,
									  false,
									  taskButtons, defaultTaskButtonIndex, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  buttonTexts, true);
		}

		/// <summary>currently unused 'generic' task dialog box - advanced usage allows the programmer to define button texts (dictionary) instead of using defaults.
		/// Calls the currently used task box with no owner.</summary>
		/// <returns>Returns the DialogResult result based on button clicked</returns>
		public static int ShowTaskBox(string mainInstruction, string content,
										string? footer, GenericDialogIcons footerIcon, string? taskButtons, int defaultTaskButtonIndex, bool showCancelButton,
										Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// This calls the main routine directly rather than going through the owner overload
			// above. The defaults it repeats (-9, -1, Question, no verification box) must be kept
			// in step with that overload by hand.
			return ShowTaskBox(-9, -1, (System.Windows.Forms.IWin32Window?)null,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, footer, footerIcon,
									  false,
									  taskButtons, defaultTaskButtonIndex, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  buttonTexts, true);
		}

		public static int ShowTaskBox(string mainInstruction, short formWidth, string content,
										string? footer, GenericDialogIcons footerIcon, string? taskButtons, int defaultTaskButtonIndex, bool showCancelButton,
										Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// Width variant of the direct call above; keep its defaults in step with it.
			return ShowTaskBox(-9, formWidth, (System.Windows.Forms.IWin32Window?)null,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, footer, footerIcon,
									  false,
									  taskButtons, defaultTaskButtonIndex, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  buttonTexts, true);
		}

		//------------------------ No verification flag, optional owner window, no collapse area, no default button index ------------

		/// <summary>currently unused 'generic' task dialog box
		/// (header (bigger text) with divider line beneath it, chosen icon to left of the two texts on the right side, 
		/// lower row highlighted with divider line above it contains icon and small text,
		/// text buttons (5 at a time, or 4 excluding 'print all' maybe).
		/// Calls the currently used task box with no default form width.</summary>
		/// <param name="owner">The optional owner window - pass null if no owner</param>
		/// <param name="formWidth">Overall form width</param>
		/// <param name="mainInstruction">Heading text</param>
		/// <param name="content">Topic text below the heading, main area for user instructions / action</param>
		/// <param name="footer">Optional footer below a divider line (null or "" if not used)</param>
		/// <param name="footerIcon">Footer icon - select icon Error, Information, Question, ShieldIcon or None</param>
		/// <param name="taskButtons">text of buttons to use, separated by a |.
		///						single command link button fills the whole width, more buttons share the width,
		///						only 4 button texts can be displayed, DEV automatically handles the layout with BI navigation (left/right arrow keys)</param>
		/// <param name="showCancelButton">True if a cancel button is to be shown.</param>
		/// <param name="buttonTexts">Optional dictionary of text for each button (keys = predefined enum).
		///								Null if to use defaults, otherwise done then all buttons are optional (defaults not permitted to be skipped) </param>
		/// <returns>Returns the DialogResult result based on button clicked</returns>
		public static int ShowTaskBox(System.Windows.Forms.IWin32Window? owner, string mainInstruction, string content,
									  		string? footer, GenericDialogIcons footerIcon, 
									  		string? taskButtons, bool showCancelButton,
									  		Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// Index 0 marks the first button as default. The footer text and icon still come from
			// the caller.
			return ShowTaskBox(-9, -1, owner,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, footer, footerIcon,
									  false,
									  taskButtons, 0, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  buttonTexts, true);
		}

		public static int ShowTaskBox(System.Windows.Forms.IWin32Window? owner,  short formWidth, string mainInstruction, string content,
										string? footer, GenericDialogIcons footerIcon, 
										string? taskButtons, bool showCancelButton,
										Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// Width variant of the call above.
			return ShowTaskBox(-9, formWidth, owner,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, footer, footerIcon,
									  false,
									  taskButtons, 0, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  buttonTexts, true);
		}

		public static int ShowTaskBox(string mainInstruction, string content,
										string? footer, GenericDialogIcons footerIcon,  string? taskButtons, bool showCancelButton,
										Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// Calls the main routine directly with a typed null owner. Keep its defaults in step
			// with the owner overload above.
			return ShowTaskBox(-9, -1, (System.Windows.Forms.IWin32Window?)null,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, footer, footerIcon,
									  false,
									  taskButtons, 0, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  buttonTexts, true);
		}

		public static int ShowTaskBox(string mainInstruction, short formWidth, string content,
									  	string? footer, GenericDialogIcons footerIcon,  string? taskButtons, bool showCancelButton,
									  	Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// Width variant of the call above.
			return ShowTaskBox(-9, formWidth, (System.Windows.Forms.IWin32Window?)null,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, footer, footerIcon,
									  false,
									  taskButtons, 0, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  buttonTexts, true);
		}

		// ------------------No verification flag, no footer, optional owner window, no collapse area ------------

		/// <summary>currently unused 'generic' task dialog box
		/// (header (bigger text) with divider line beneath it, chosen icon to left of the two texts on the right side, 
		/// text buttons (5 at a time, or 4 excluding 'print all' maybe).
		/// Calls the currently used task box with no default form width.</summary>
		/// <param name="owner">The optional owner window - pass null if no owner</param>
		/// <param name="formWidth">Overall form width</param>
		/// <param name="mainInstruction">Heading text</param>
		/// <param name="content">Topic text below the heading, main area for user instructions / action</param>
		/// <param name="taskButtons">text of buttons to use, separated by a |.
		///						single command link button fills the whole width, more buttons share the width,
		///						only 4 button texts can be displayed, DEV automatically handles the layout with BI navigation (left/right arrow keys)</param>
		/// <param name="defaultTaskButtonIndex">Index of the default button (0, 1, 2, 3...). If the index is invalid then default buttons are not used.
		///								Note: if called from a form that has keyboard event handling for return key then the TaskBox return key may not function
		///									 (that form's handler processes the event before finding out it should be passed down to the TaskBox).</param>
		/// <param name="showCancelButton">True if a cancel button is to be shown.</param>
		/// <param name="buttonTexts">Optional dictionary of text for each button (keys = predefined enum).
		///								Null if to use defaults, otherwise done then all buttons are optional (defaults not permitted to be skipped) </param>
		/// <returns>Returns the DialogResult result based on button clicked</returns>
		public static int ShowTaskBox(System.Windows.Forms.IWin32Window? owner, string mainInstruction, string content,
									  		string? taskButtons, int defaultTaskButtonIndex, bool showCancelButton,
									  		Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// This family has no footer, so it always passes null footer text with
			// GenericDialogIcons.None.
			return ShowTaskBox(-9, -1, owner,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, null, GenericDialogIcons.None,
									  false,
									  taskButtons, defaultTaskButtonIndex, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  buttonTexts, true);
		}

		public static int ShowTaskBox(System.Windows.Forms.IWin32Window? owner,  short formWidth, string mainInstruction, string content,
										string? taskButtons, int defaultTaskButtonIndex, bool showCancelButton,
										Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// Width variant of the call above.
			return ShowTaskBox(-9, formWidth, owner,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, null, GenericDialogIcons.None,
									  false,
									  taskButtons, defaultTaskButtonIndex, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  buttonTexts, true);
		}

		public static int ShowTaskBox(string mainInstruction, string content,
										string taskButtons, int defaultTaskButtonIndex, bool showCancelButton,
										Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// Calls the main routine directly with a typed null owner. taskButtons is non-nullable
			// here, unlike the owner overloads of this family.
			return ShowTaskBox(-9, -1, (System.Windows.Forms.IWin32Window?)null,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, null, GenericDialogIcons.None,
									  false,
									  taskButtons, defaultTaskButtonIndex, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  buttonTexts, true);
		}

		public static int ShowTaskBox( string mainInstruction, short formWidth, string content,
										string taskButtons, int defaultTaskButtonIndex, bool showCancelButton,
										Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// Width variant of the call above.
			return ShowTaskBox(-9, formWidth, (System.Windows.Forms.IWin32Window?)null,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, null, GenericDialogIcons.None,
									  false,
									  taskButtons, defaultTaskButtonIndex, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  buttonTexts, true);
		}

		// ---------------- No footer (footer text and footer icon), no verification flag, optional owner window, no collapse area, no default button index ------------

		/// <summary>currently unused 'generic' task dialog box
		/// (header (bigger text) with divider line beneath it, chosen icon to left of the two texts on the right side, 
		/// text buttons (5 at a time, or 4 excluding 'print all' maybe).
		/// Calls the currently used task box with no default form width and default buttons are used.</summary>
		/// <param name="owner">The optional owner window - pass null if no owner</param>
		/// <param name="formWidth">Overall form width</param>
		/// <param name="mainInstruction">Heading text</param>
		/// <param name="content">Topic text below the heading, main area for user instructions / action</param>
		/// <param name="taskButtons">text of buttons to use, separated by a |.
		///						single command link button fills the whole width, more buttons share the width,
		///						only 4 button texts can be displayed, DEV automatically handles the layout with BI navigation (left/right arrow keys)</param>
		/// <param name="showCancelButton">True if a cancel button is to be shown.</param>
		/// <param name="buttonTexts">Optional dictionary of text for each button (keys = predefined enum).
		///								Null if to use defaults, otherwise done then all buttons are optional (defaults not permitted to be skipped) </param>
		/// <returns>Returns the DialogResult result based on button clicked</returns>
		public static int ShowTaskBox(System.Windows.Forms.IWin32Window? owner, 
									  		string mainInstruction, string content,
									  		string taskButtons, bool showCancelButton,
									  		Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// Neither footer nor default index: passes null with GenericDialogIcons.None and 0,
			// the first button.
			return ShowTaskBox(-9, -1, owner,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, null, GenericDialogIcons.None,
									  false,
									  taskButtons, 0, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  buttonTexts, true);
		}

		public static int ShowTaskBox(System.Windows.Forms.IWin32Window? owner,  short formWidth, 
										string mainInstruction, string content,
										string taskButtons, bool showCancelButton,
										Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// Width variant of the call above.
			return ShowTaskBox(-9, formWidth, owner,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, null, GenericDialogIcons.None,
									  false,
									  taskButtons, 0, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  buttonTexts, true);
		}

		public static int ShowTaskBox(string mainInstruction, string content,
										string taskButtons, bool showCancelButton,
										Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// Calls the main routine directly with a typed null owner, so its defaults must match
			// the owner overload above.
			return ShowTaskBox(-9, -1, (System.Windows.Forms.IWin32Window?)null,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, null, GenericDialogIcons.None,
									  false,
									  taskButtons, 0, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  buttonTexts, true);
		}

		public static int ShowTaskBox( string mainInstruction, short formWidth, string content,
									  	string taskButtons, bool showCancelButton,
									  	Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// Width variant of the call above.
			return ShowTaskBox(-9, formWidth, (System.Windows.Forms.IWin32Window?)null,
									  null, mainInstruction, content,
									  GenericDialogIcons.Question, null, null, GenericDialogIcons.None,
									  false,
									  taskButtons, 0, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  buttonTexts, true);
		}


		// ---------------- Specific Dialog ID, Optional Collapse Extra Area, Optional Owner Window, Optional Verification Flag

		/// <summary>currently unused 'generic' task dialog box, uses dialog ID.
		/// (header (bigger text) with divider line beneath it, chosen icon to left of the two texts on the right side, collapsible text area,
		/// lower row highlighted with divider line above it contains icon and small text,
		/// text buttons (5 at a time, or 4 excluding 'print all' maybe).
		/// Calls the currently used task box with no default form width.</summary>
		/// <param name="dialogID">generic dialog ID to use to identify a specific calling dialog.</param>
		/// <param name="owner">The optional owner window - pass null if no owner</param>
		/// <param name="formWidth">Overall form width</param>
		/// <param name="mainInstruction">Heading text</param>
		/// <param name="content">Topic text below the heading, main area for user instructions / action</param>
		/// <param name="mainIcon">Heading icon - select icon Error, Information, Question, ShieldIcon or None</param>
		/// <param name="expandedInfo">Optional text displayed in collapsed area below main content</param>
		/// <param name="footer">Optional footer below a divider line (null or "" if not used)</param>
		/// <param name="footerIcon">Footer icon - select icon Error, Information, Question, ShieldIcon or None</param>
		/// <param name="useVerificationFlag">If true then show the verification check box (right above button row and across from the footer)</param>
		/// <param name="taskButtons">text of buttons to use, separated by a |.
		///						single command link button fills the whole width, more buttons share the width,
		///						only 4 button texts can be displayed, DEV automatically handles the layout with BI navigation (left/right arrow keys)</param>
		/// <param name="defaultTaskButtonIndex">Index of the default button (0, 1, 2, 3...). If the index is invalid then default buttons are not used.
		///								Note: if called from a form that has keyboard event handling for return key then the TaskBox return key may not function
		///									 (that form's handler processes the event before finding out it should be passed down to the TaskBox).</param>
		/// <param name="showCancelButton">True if a cancel button is to be shown.</param>
		/// <param name="buttonTexts">Optional dictionary of text for each button (keys = predefined enum).
		///								Null if to use defaults, otherwise done then all buttons are optional (defaults not permitted to be skipped) </param>
		/// <returns>Returns the DialogResult result based on button clicked</returns>
		public static int ShowTaskBox(int dialogID, System.Windows.Forms.IWin32Window? owner,
										string mainInstruction, string content, GenericDialogIcons mainIcon, string? expandedInfo,
										string? footer, GenericDialogIcons footerIcon,
										bool useVerificationFlag,
										string? taskButtons, int defaultTaskButtonIndex, bool showCancelButton,
										Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// The caller supplies dialogID here, but unlike the ID overloads at the top of the
			// file this one forwards buttonTexts. A null is passed on instead of being replaced by
			// c_buttonTexts.
			return ShowTaskBox(dialogID, -1, owner,
									  null, mainInstruction, content,
									  mainIcon, expandedInfo, footer, footerIcon,
									  useVerificationFlag,
									  taskButtons, defaultTaskButtonIndex, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  buttonTexts, true);
		}

		public static int ShowTaskBox(int dialogID, short formWidth, System.Windows.Forms.IWin32Window? owner,
										string mainInstruction, string content, GenericDialogIcons mainIcon, string? expandedInfo,
										string? footer, GenericDialogIcons footerIcon,
										bool useVerificationFlag,
										string? taskButtons, int defaultTaskButtonIndex, bool showCancelButton,
										Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// Width variant of the call above; the caller's buttonTexts is still forwarded without
			// substitution.
			return ShowTaskBox(dialogID, formWidth, owner,
									  null, mainInstruction, content,
									  mainIcon, expandedInfo, footer, footerIcon,
									  useVerificationFlag,
									  taskButtons, defaultTaskButtonIndex, showCancelButton,
									  SkipReminderFlagDefinition.SkipReminderFlag.None,
									  false,
									  buttonTexts, true);
		}

		/// <summary>currently unused 'generic' task dialog box, uses dialog ID.
		/// </summary>
		/// <remarks>no owner, no formWidth</remarks>
		/// <returns>Returns the DialogResult result based on button clicked</returns>
		public static int ShowTaskBox(int dialogID, 
										string mainInstruction, string content, GenericDialogIcons mainIcon, string? expandedInfo,
										string? footer, GenericDialogIcons footerIcon,
										bool useVerificationFlag,
										string? taskButtons, int defaultTaskButtonIndex, bool showCancelButton,
										Dictionary<GenericDialogButtonKey, string>? buttonTexts = null)
		{
			// The typed null keeps this call on the owner overload of the same ID family, which
			// then adds width -1. A bare null would also convert to the string parameters other
			// overloads take.
			return ShowTaskBox(dialogID,
									  (System.Windows.Forms.IWin32Window?)null, mainInstruction, content, mainIcon, expandedInfo,
									  footer, footerIcon, useVerificationFlag,
									  taskButtons, defaultTaskButtonIndex, showCancelButton,
									  buttonTexts);
		}

	}
}
