using System.Collections.Generic;
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{
	public partial class GenericDialog
	{
		#region ### DIALOGS WITHOUT DIALOG ID ###

		/// <summary>
		/// Without a dialog ID or heading: the heading goes on as null and the shared default
		/// captions (c_buttonTexts) are used, so callers of this overload can't change the button
		/// texts.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowInfo(IWin32Window owner, short formWidth,
			string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			IWin32Window owner1 = owner;
			string content1 = content;
			string footer1 = footer;
			GenericDialogIcons footerIcon1 = footerIcon;
			bool useVerificationFlag1 = useVerificationFlag;
			var ButtonTexts = c_buttonTexts;
			// Routes to the width-taking overload of the core section. There the dialog ID is
			// fixed at -9, and the result keeps the checkbox state that the caller asked for.
			DoNotShowAgainFlagDialogResult result = GenericDialog.ShowInfo(owner1, formWidth, null, content1, footer1, footerIcon1, useVerificationFlag1, ButtonTexts);
			return (DoNotShowAgainFlagDialogResult)result;
		}

		/// <summary>
		/// This overload has no owner and no width, so it forwards null for both the owner and the
		/// heading.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowInfo(string content, string footer,
			GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			string content1 = content;
			string footer1 = footer;
			GenericDialogIcons footerIcon1 = footerIcon;
			bool useVerificationFlag1 = useVerificationFlag;
			var ButtonTexts = c_buttonTexts;
			// Seven arguments with a Dictionary last can only bind to the
			// owner/heading/content/footer/icon/flag overload. So the first null is the owner and
			// the second null is the heading.
			DoNotShowAgainFlagDialogResult result = GenericDialog.ShowInfo(null, null, content1, footer1, footerIcon1, useVerificationFlag1, ButtonTexts);
			return (DoNotShowAgainFlagDialogResult)result;
		}

		/// <summary>
		/// In this overload formWidth comes second, after content. The overloads are told apart by
		/// where the short sits, so moving a parameter can silently rebind an existing call to a
		/// different overload.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowInfo(string content, short formWidth, string footer,
			GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			string content1 = content;
			string footer1 = footer;
			GenericDialogIcons footerIcon1 = footerIcon;
			bool useVerificationFlag1 = useVerificationFlag;
			var ButtonTexts = c_buttonTexts;
			// The first null is the owner and the second null is the heading. The width is passed
			// on as given, with no range check here.
			DoNotShowAgainFlagDialogResult result = GenericDialog.ShowInfo(null, formWidth, null, content1, footer1, footerIcon1, useVerificationFlag1, ButtonTexts);
			return result;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		public static DialogResult ShowInfo(IWin32Window owner, string mainInstruction, string content,
			string footer, GenericDialogIcons footerIcon)
		{
			// Forces the checkbox off and returns only DlgResult. Callers of
			// DialogResult-returning overloads never see a checkbox state.
			return GenericDialog.ShowInfo(owner, mainInstruction, content, footer, footerIcon, false, c_buttonTexts).DlgResult;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		public static DialogResult ShowInfo(IWin32Window owner, short formWidth, string mainInstruction, string content,
			string footer, GenericDialogIcons footerIcon)
		{
			// Same as the overload without width, but forwards formWidth. The checkbox is forced
			// off here as well.
			return GenericDialog.ShowInfo(owner, formWidth, mainInstruction, content, footer, footerIcon, false, c_buttonTexts).DlgResult;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="content">Dialogtext</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		public static DialogResult ShowInfo(string mainInstruction, string content,
			string footer, GenericDialogIcons footerIcon)
		{
			// The owner is null, so no parent window is passed on.
			return GenericDialog.ShowInfo(null, mainInstruction, content, footer, footerIcon, false, c_buttonTexts).DlgResult;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="content">Dialogtext</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		public static DialogResult ShowInfo(string mainInstruction, short formWidth, string content,
			string footer, GenericDialogIcons footerIcon)
		{
			// The owner is null and the width is passed through. Only the button result is
			// returned.
			return GenericDialog.ShowInfo(null, formWidth, mainInstruction, content, footer, footerIcon, false, c_buttonTexts).DlgResult;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		public static DialogResult ShowInfo(IWin32Window owner, string content, string footer,
			GenericDialogIcons footerIcon)
		{
			// The (string)null cast makes the call bind to the heading-taking overload. A bare
			// null would also fit the short/IWin32Window positions of other overloads, and the
			// compiler would report an ambiguous call.
			return GenericDialog.ShowInfo(owner, (string)null, content, footer, footerIcon);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		public static DialogResult ShowInfo(IWin32Window owner, short formWidth, string content,
			string footer, GenericDialogIcons footerIcon)
		{
			// The heading is null. The call binds to the width overload that takes a button
			// dictionary, and passes the shared default captions explicitly.
			return GenericDialog.ShowInfo(owner, formWidth, null, content, footer, footerIcon, c_buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="content">Dialogtext</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		public static DialogResult ShowInfo(string content, string footer,
			GenericDialogIcons footerIcon)
		{
			// Both owner and heading are null. The (string)null cast picks the heading overload
			// over the one that takes an owner.
			return GenericDialog.ShowInfo(null, (string)null, content, footer, footerIcon, c_buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="content">Dialogtext</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		public static DialogResult ShowInfo(string content, short formWidth, string footer,
			GenericDialogIcons footerIcon)
		{
			// formWidth sits second in this signature but third in the call, because the callee
			// takes owner first.
			return GenericDialog.ShowInfo(null, formWidth, (string)null, content, footer, footerIcon, c_buttonTexts);
		}


		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None</remarks>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(IWin32Window owner, string mainInstruction, string content,
			bool useVerificationFlag)
		{
			// Calls the core directly. Without a dialog ID this passes -9, and without a width it
			// passes -1. Footer is null, footerIcon is None and SkipReminderFlag is None. Note
			// that the core takes content before mainInstruction, the reverse of this method's
			// parameter order.
			return GenericDialog.ShowInfo(-9, -1, owner, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None</remarks>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(IWin32Window owner, short formWidth,
			string mainInstruction, string content, bool useVerificationFlag)
		{
			// The locals only rename the parameters. What matters is the argument order in the
			// call below.
			var OwnerWindow = owner;
			string Content = content;
			string MainInstruction = mainInstruction;
			bool UseVerificationFlag = useVerificationFlag;
			var ButtonTexts = c_buttonTexts;
			// As in the overload without width: dialog ID -9, footer null, footerIcon None,
			// SkipReminderFlag None, and false for the core's eleventh argument. Only formWidth
			// differs.
			DoNotShowAgainFlagDialogResult result = GenericDialog.ShowInfo(-9, formWidth, OwnerWindow, null, Content, MainInstruction, null, GenericDialogIcons.None, UseVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, ButtonTexts);
			return result;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None</remarks>
		/// <param name="content">Dialogtext</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(string mainInstruction, string content,
			bool useVerificationFlag)
		{
			// Passes c_buttonTexts explicitly so that this call can't resolve back to itself.
			return GenericDialog.ShowInfo(null, mainInstruction, content, useVerificationFlag, c_buttonTexts);
		}


		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None</remarks>
		/// <param name="content">Dialogtext</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(string mainInstruction, short formWidth,
			string content, bool useVerificationFlag)
		{
			var Content = content;
			var MainInstruction = mainInstruction;
			bool UseVerificationFlag = useVerificationFlag;
			var ButtonTexts = c_buttonTexts;
			// The owner is null and the width is forwarded. Content and heading go in the callee's
			// own order, heading before content.
			DoNotShowAgainFlagDialogResult result = GenericDialog.ShowInfo(null, formWidth, MainInstruction, Content, UseVerificationFlag, ButtonTexts);
			return result;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None</remarks>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(IWin32Window owner, string content,
			bool useVerificationFlag)
		{
			// The (string)null cast fixes the heading slot. Without it the call would be ambiguous
			// with the overloads that take a width or a dialog ID.
			return GenericDialog.ShowInfo(owner, (string)null, content, useVerificationFlag, c_buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None</remarks>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(IWin32Window owner, short formWidth, string content,
			bool useVerificationFlag)
		{
			var Owner = owner;
			var Content = content;
			bool UseVerificationFlag = useVerificationFlag;
			var ButtonTexts = c_buttonTexts;
			// The heading is null. The caller gets back the result that includes the checkbox
			// state.
			DoNotShowAgainFlagDialogResult result = GenericDialog.ShowInfo(Owner, formWidth, null, Content, UseVerificationFlag, ButtonTexts);
			return result;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None</remarks>
		/// <param name="content">Dialogtext</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(string content,
			bool useVerificationFlag)
		{
			// No owner and no heading. The checkbox is shown only if useVerificationFlag is true.
			return GenericDialog.ShowInfo(null, (string)null, content, useVerificationFlag, c_buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None</remarks>
		/// <param name="content">Dialogtext</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(string content, short formWidth,
			bool useVerificationFlag)
		{
			var Content = content;
			bool UseVerificationFlag = useVerificationFlag;
			var ButtonTexts = c_buttonTexts;
			// The (string)null cast keeps the null as the heading and not the owner. The owner is
			// already the first null.
			DoNotShowAgainFlagDialogResult result = GenericDialog.ShowInfo(null, formWidth, (string)null, Content, UseVerificationFlag, ButtonTexts);
			return result;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None<br/>
		/// useVerificationFlag: false</remarks>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="content">Dialogtext</param>
		public static DialogResult ShowInfo(IWin32Window owner, string mainInstruction, string content)
		{
			// The checkbox is forced off. The DialogResult is taken from the wrapper result.
			return GenericDialog.ShowInfo(owner, mainInstruction, content, false, c_buttonTexts).DlgResult;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None<br/>
		/// useVerificationFlag: false</remarks>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="content">Dialogtext</param>
		public static DialogResult ShowInfo(IWin32Window owner, short formWidth, string mainInstruction, string content)
		{
			var Owner = owner;
			var Content = content;
			string mainInstruction1 = mainInstruction;
			var ButtonTexts = c_buttonTexts;
			// Passes false for the flag, so the checkbox is never shown from this overload.
			return GenericDialog.ShowInfo(Owner, formWidth, mainInstruction1, Content, false, ButtonTexts).DlgResult;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None<br/>
		/// useVerificationFlag: false</remarks>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="content">Dialogtext</param>
		public static DialogResult ShowInfo(string mainInstruction, string content)
		{
			var Content = content;
			// Four arguments with a Dictionary last bind to a four-argument owner/heading/content
			// overload that takes button texts. The first null is the owner.
			return GenericDialog.ShowInfo(null, mainInstruction, Content, c_buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None<br/>
		/// useVerificationFlag: false</remarks>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="content">Dialogtext</param>
		public static DialogResult ShowInfo(string mainInstruction, short formWidth, string content)
		{
			var Content = content;
			var MainInstruction = mainInstruction;
			var ButtonTexts = c_buttonTexts;
			// The width is forwarded. The owner is null.
			return GenericDialog.ShowInfo(null, formWidth, MainInstruction, Content, ButtonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None<br/>
		/// useVerificationFlag: false</remarks>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="content">Dialogtext</param>
		public static DialogResult ShowInfo(IWin32Window owner, string content)
		{
			// The (string)null cast selects the heading overload. Otherwise null would also fit
			// the short width parameter of another overload and the call would be ambiguous.
			return GenericDialog.ShowInfo(owner, (string)null, content, c_buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None<br/>
		/// useVerificationFlag: false</remarks>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="content">Dialogtext</param>
		public static DialogResult ShowInfo(IWin32Window owner, short formWidth, string content)
		{
			var Owner = owner;
			var Content = content;
			var ButtonTexts = c_buttonTexts;
			// The heading is null.
			return GenericDialog.ShowInfo(Owner, formWidth, null, Content, ButtonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None<br/>
		/// useVerificationFlag: false</remarks>
		/// <param name="content">Dialogtext</param>
		public static DialogResult ShowInfo(string content)
		{
			// The simplest form: no owner, no heading, default captions, and the checkbox off.
			return GenericDialog.ShowInfo(null, (string)null, content, c_buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None<br/>
		/// useVerificationFlag: false</remarks>
		/// <param name="content">Dialogtext</param>
		public static DialogResult ShowInfo(string content, short formWidth)
		{
			var Content = content;
			var ButtonTexts = c_buttonTexts;
			// The (string)null cast marks the heading. The owner is the untyped null before
			// formWidth.
			return GenericDialog.ShowInfo(null, formWidth, (string)null, Content, ButtonTexts);
		}

		#endregion ### DIALOGS WITHOUT DIALOG ID ###

		#region ### DIALOGS WITH DIALOG ID ###

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(int dialogID, IWin32Window owner, string mainInstruction,
			string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			// Same core call as the ID-less overloads, except that the caller's dialogID replaces
			// -9 and the width is -1. Content comes before mainInstruction in the core's parameter
			// list.
			return GenericDialog.ShowInfo(dialogID, -1, owner, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(int dialogID, short formWidth, IWin32Window? owner, string mainInstruction,
			string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			// IWin32Window? is the only nullable-annotated owner in this file. The other overloads
			// pass null into non-annotated owner parameters as well.
			var dialogIDAsInt = dialogID;
			IWin32Window owner1 = owner;
			string content1 = content;
			string mainInstruction1 = mainInstruction;
			string footer1 = footer;
			GenericDialogIcons footerIcon1 = footerIcon;
			bool useVerificationFlag1 = useVerificationFlag;
			var ButtonTexts = c_buttonTexts;
			// Fixed core arguments: footer and footerIcon come from the caller, SkipReminderFlag
			// is None, the eleventh argument is false, and the default captions are used.
			DoNotShowAgainFlagDialogResult result = GenericDialog.ShowInfo(dialogIDAsInt, formWidth, owner1, null, content1, mainInstruction1, footer1, footerIcon1, useVerificationFlag1, SkipReminderFlagDefinition.SkipReminderFlag.None, false, ButtonTexts);
			return (DoNotShowAgainFlagDialogResult)result;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(int dialogID, string mainInstruction,
			string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			var DialogID = dialogID;
			var Content = content;
			// The owner is null. The call keeps the dialog ID and forwards the default captions.
			return GenericDialog.ShowInfo(DialogID, null, mainInstruction, Content, footer, footerIcon, useVerificationFlag, c_buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(int dialogID, short formWidth, string mainInstruction,
			string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			var dialogIDAsInt = dialogID;
			string content1 = content;
			string mainInstruction1 = mainInstruction;
			string footer1 = footer;
			GenericDialogIcons footerIcon1 = footerIcon;
			bool useVerificationFlag1 = useVerificationFlag;
			var ButtonTexts = c_buttonTexts;
			// Nine arguments, with the owner null and the heading before content in the callee's
			// order. All other values pass through unchanged.
			DoNotShowAgainFlagDialogResult result = GenericDialog.ShowInfo(dialogIDAsInt, formWidth, null, mainInstruction1, content1, footer1, footerIcon1, useVerificationFlag1, ButtonTexts);
			return (DoNotShowAgainFlagDialogResult)result;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(int dialogID, IWin32Window owner, string content,
			string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			// The (string)null cast pins the heading slot, so the call can't bind to a width
			// overload.
			return GenericDialog.ShowInfo(dialogID, owner, (string)null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(int dialogID, short formWidth, IWin32Window owner, string content,
			string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			var DialogID = dialogID;
			var Owner = owner;
			var Content = content;
			var Footer = footer;
			var FooterIcon = footerIcon;
			bool UseVerificationFlag = useVerificationFlag;
			var ButtonTexts = c_buttonTexts;
			// The heading is null. The footer and icon are forwarded as given.
			DoNotShowAgainFlagDialogResult result = GenericDialog.ShowInfo(DialogID, formWidth, Owner, null, Content, Footer, FooterIcon, UseVerificationFlag, ButtonTexts);
			return result;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(int dialogID, string content, string footer,
			GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			// The (IWin32Window)null and (string)null casts both disambiguate. Two untyped nulls
			// after an int match several ID overloads.
			return GenericDialog.ShowInfo(dialogID, (IWin32Window)null, (string)null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(int dialogID, short formWidth, string content, string footer,
			GenericDialogIcons footerIcon, bool useVerificationFlag)
		{
			var DialogID = dialogID;
			var Content = content;
			var Footer = footer;
			var FooterIcon = footerIcon;
			bool UseVerificationFlag = useVerificationFlag;
			var ButtonTexts = c_buttonTexts;
			// Both the owner and the heading are null.
			DoNotShowAgainFlagDialogResult result = GenericDialog.ShowInfo(DialogID, formWidth, null, null, Content, Footer, FooterIcon, UseVerificationFlag, ButtonTexts);
			return result;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		public static DialogResult ShowInfo(int dialogID, IWin32Window owner, string mainInstruction, string content,
			string footer, GenericDialogIcons footerIcon)
		{
			var DialogID = dialogID;
			var Owner = owner;
			var Content = content;
			// The checkbox is forced off. Only DlgResult is returned.
			return GenericDialog.ShowInfo(DialogID, Owner, mainInstruction, Content, footer, footerIcon, false, c_buttonTexts).DlgResult;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		public static DialogResult ShowInfo(int dialogID, short formWidth, IWin32Window owner, string mainInstruction,
			string content, string footer, GenericDialogIcons footerIcon)
		{
			var DialogID = dialogID;
			var Owner = owner;
			var Content = content;
			string mainInstruction1 = mainInstruction;
			var Footer = footer;
			var FooterIcon = footerIcon;
			var ButtonTexts = c_buttonTexts;
			// Passes false for the flag and returns only the button result.
			return GenericDialog.ShowInfo(DialogID, formWidth, Owner, mainInstruction1, Content, Footer, FooterIcon, false, ButtonTexts).DlgResult;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		public static DialogResult ShowInfo(int dialogID, string mainInstruction, string content,
			string footer, GenericDialogIcons footerIcon)
		{
			var DialogID = dialogID;
			var Content = content;
			// The (IWin32Window)null cast selects the owner-taking ID overload that takes button
			// texts.
			return GenericDialog.ShowInfo(DialogID, (IWin32Window)null, mainInstruction, Content, footer, footerIcon, c_buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		public static DialogResult ShowInfo(int dialogID, short formWidth, string mainInstruction, string content,
			string footer, GenericDialogIcons footerIcon)
		{
			var DialogID = dialogID;
			var Content = content;
			string mainInstruction1 = mainInstruction;
			var Footer = footer;
			var FooterIcon = footerIcon;
			var ButtonTexts = c_buttonTexts;
			// The owner is null. The width is forwarded.
			return GenericDialog.ShowInfo(DialogID, formWidth, (IWin32Window)null, mainInstruction1, Content, Footer, FooterIcon, ButtonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		public static DialogResult ShowInfo(int dialogID, IWin32Window owner, string content, string footer,
			GenericDialogIcons footerIcon)
		{
			// The (string)null cast marks the missing heading.
			return GenericDialog.ShowInfo(dialogID, owner, (string)null, content, footer, footerIcon, c_buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		public static DialogResult ShowInfo(int dialogID, short formWidth, IWin32Window owner, string content,
			string footer, GenericDialogIcons footerIcon)
		{
			var DialogID = dialogID;
			var Owner = owner;
			var Content = content;
			var Footer = footer;
			var FooterIcon = footerIcon;
			var ButtonTexts = c_buttonTexts;
			// The heading is null. The call goes to the ID-and-width overload that takes button
			// texts.
			return GenericDialog.ShowInfo(DialogID, formWidth, Owner, (string)null, Content, Footer, FooterIcon, ButtonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		public static DialogResult ShowInfo(int dialogID, string content, string footer,
			GenericDialogIcons footerIcon)
		{
			// Both casts are needed so that the untyped nulls resolve to the owner and heading
			// slots.
			return GenericDialog.ShowInfo(dialogID, (IWin32Window)null, (string)null, content, footer, footerIcon, c_buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		public static DialogResult ShowInfo(int dialogID, short formWidth, string content, string footer,
			GenericDialogIcons footerIcon)
		{
			var DialogID = dialogID;
			var Content = content;
			var Footer = footer;
			var FooterIcon = footerIcon;
			var ButtonTexts = c_buttonTexts;
			// No owner and no heading. The caller's ID and width are kept.
			return GenericDialog.ShowInfo(DialogID, formWidth, (IWin32Window)null, (string)null, Content, Footer, FooterIcon, ButtonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(int dialogID, IWin32Window owner,
			string mainInstruction, string content, bool useVerificationFlag)
		{
			// With no width given, this passes -1. Footer is null, footerIcon is None, and the
			// core receives content before mainInstruction.
			return GenericDialog.ShowInfo(dialogID, -1, owner, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(int dialogID, short formWidth, IWin32Window owner, string mainInstruction,
			string content, bool useVerificationFlag)
		{
			var DialogID = dialogID;
			var Owner = owner;
			var Content = content;
			string mainInstruction1 = mainInstruction;
			bool UseVerificationFlag = useVerificationFlag;
			var ButtonTexts = c_buttonTexts;
			// Same as the overload above, with the caller's formWidth instead of -1.
			DoNotShowAgainFlagDialogResult result = GenericDialog.ShowInfo(DialogID, formWidth, Owner, null, Content, mainInstruction1, null, GenericDialogIcons.None, UseVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, ButtonTexts);
			return result;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(int dialogID, string mainInstruction,
			string content, bool useVerificationFlag)
		{
			var DialogID = dialogID;
			var Content = content;
			// The owner is null, then heading and content follow in the callee's order.
			return GenericDialog.ShowInfo(DialogID, null, mainInstruction, Content, useVerificationFlag, c_buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(int dialogID, short formWidth, string mainInstruction,
			string content, bool useVerificationFlag)
		{
			var DialogID = dialogID;
			string content1 = content;
			string mainInstruction1 = mainInstruction;
			bool useVerificationFlag1 = useVerificationFlag;
			var ButtonTexts = c_buttonTexts;
			// The owner is null. The flag is forwarded so the checkbox can be shown.
			DoNotShowAgainFlagDialogResult result = GenericDialog.ShowInfo(DialogID, formWidth, null, mainInstruction1, content1, useVerificationFlag1, ButtonTexts);
			return result;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(int dialogID, IWin32Window owner, string content,
			bool useVerificationFlag)
		{
			// The (string)null cast marks the heading as absent.
			return GenericDialog.ShowInfo(dialogID, owner, (string)null, content, useVerificationFlag, c_buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(int dialogID, short formWidth, IWin32Window owner, string content,
			bool useVerificationFlag)
		{
			var DialogID = dialogID;
			var Owner = owner;
			var Content = content;
			bool UseVerificationFlag = useVerificationFlag;
			var ButtonTexts = c_buttonTexts;
			// The heading is null.
			DoNotShowAgainFlagDialogResult result = GenericDialog.ShowInfo(DialogID, formWidth, Owner, null, Content, UseVerificationFlag, ButtonTexts);
			return result;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(int dialogID, string content,
			bool useVerificationFlag)
		{
			// The first null is the owner and the typed null is the heading.
			return GenericDialog.ShowInfo(dialogID, null, (string)null, content, useVerificationFlag, c_buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(int dialogID, short formWidth, string content,
			bool useVerificationFlag)
		{
			var DialogID = dialogID;
			var Content = content;
			bool UseVerificationFlag = useVerificationFlag;
			var ButtonTexts = c_buttonTexts;
			// Both owner and heading are null.
			DoNotShowAgainFlagDialogResult result = GenericDialog.ShowInfo(DialogID, formWidth, null, null, Content, UseVerificationFlag, ButtonTexts);
			return result;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None<br/>
		/// useVerificationFlag: false</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="content">Dialogtext</param>
		public static DialogResult ShowInfo(int dialogID, IWin32Window owner, string mainInstruction, string content)
		{
			// The checkbox is off and the result is reduced to DlgResult.
			return GenericDialog.ShowInfo(dialogID, owner, mainInstruction, content, false, c_buttonTexts).DlgResult;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None<br/>
		/// useVerificationFlag: false</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="content">Dialogtext</param>
		public static DialogResult ShowInfo(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content)
		{
			var DialogID = dialogID;
			var Owner = owner;
			var Content = content;
			string mainInstruction1 = mainInstruction;
			var ButtonTexts = c_buttonTexts;
			// Passes false for the flag. Only the button result is returned.
			return GenericDialog.ShowInfo(DialogID, formWidth, Owner, mainInstruction1, Content, false, ButtonTexts).DlgResult;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None<br/>
		/// useVerificationFlag: false</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="content">Dialogtext</param>
		public static DialogResult ShowInfo(int dialogID, string mainInstruction, string content)
		{
			var DialogID = dialogID;
			var Content = content;
			// The owner is null. The default captions are forwarded.
			return GenericDialog.ShowInfo(DialogID, null, mainInstruction, Content, c_buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None<br/>
		/// useVerificationFlag: false</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="content">Dialogtext</param>
		public static DialogResult ShowInfo(int dialogID, short formWidth, string mainInstruction, string content)
		{
			var DialogID = dialogID;
			var Content = content;
			string mainInstruction1 = mainInstruction;
			var ButtonTexts = c_buttonTexts;
			// The owner is null. The width is kept.
			return GenericDialog.ShowInfo(DialogID, formWidth, null, mainInstruction1, Content, ButtonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None<br/>
		/// useVerificationFlag: false</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="content">Dialogtext</param>
		public static DialogResult ShowInfo(int dialogID, IWin32Window owner, string content)
		{
			// The (string)null cast selects the heading overload.
			return GenericDialog.ShowInfo(dialogID, owner, (string)null, content, c_buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None<br/>
		/// useVerificationFlag: false</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="content">Dialogtext</param>
		public static DialogResult ShowInfo(int dialogID, short formWidth, IWin32Window owner, string content)
		{
			var DialogID = dialogID;
			var Owner = owner;
			var Content = content;
			var ButtonTexts = c_buttonTexts;
			// The heading is null.
			return GenericDialog.ShowInfo(DialogID, formWidth, Owner, null, Content, ButtonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None<br/>
		/// useVerificationFlag: false</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="content">Dialogtext</param>
		public static DialogResult ShowInfo(int dialogID, string content)
		{
			var DialogID = dialogID;
			var Content = content;
			// No owner and no heading. The caller's ID is kept.
			return GenericDialog.ShowInfo(DialogID, null, (string)null, Content, c_buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true<br/>
		/// footer: null<br/>
		/// footerIcon: GenericDialogIcons.None<br/>
		/// useVerificationFlag: false</remarks>
		/// <param name="dialogID">Dialog-ID als int</param>
		/// <param name="content">Dialogtext</param>
		public static DialogResult ShowInfo(int dialogID, short formWidth, string content)
		{
			var DialogID = dialogID;
			var Content = content;
			var ButtonTexts = c_buttonTexts;
			// No owner and no heading. The ID and width are kept.
			return GenericDialog.ShowInfo(DialogID, formWidth, null, null, Content, ButtonTexts);
		}
		#endregion ### DIALOGS WITH DIALOG ID ###

		#region ### THE ACTUAL DIALOG

		/// <summary>
		/// buttonTexts defaults to null here. Unlike the overloads above, calls that omit it pass
		/// null and not c_buttonTexts.
		/// </summary>
		public static DoNotShowAgainFlagDialogResult ShowInfo(IWin32Window owner, string mainInstruction, string content,
			string footer, GenericDialogIcons footerIcon, bool useVerificationFlag,
			Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
		{
			// Dialog ID -9 and width -1 stand for an absent ID and width in this file. Content is
			// passed before mainInstruction, matching the core's order.
			return GenericDialog.ShowInfo(-9, -1, owner, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts);
		}

		public static DoNotShowAgainFlagDialogResult ShowInfo(IWin32Window owner, short formWidth, string mainInstruction,
			string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag,
			Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
		{
			// The same -9 as in the other ID-less overloads. If you change one, keep them all
			// consistent.
			var dialogID = -9;
			IWin32Window owner1 = owner;
			string content1 = content;
			string mainInstruction1 = mainInstruction;
			string footer1 = footer;
			GenericDialogIcons footerIcon1 = footerIcon;
			bool useVerificationFlag1 = useVerificationFlag;
			var buttonTexts1 = buttonTexts;
			// The whole forwarding chain ends here or in the call above. SkipReminderFlag is
			// always None and the eleventh argument is always false.
			DoNotShowAgainFlagDialogResult result = GenericDialog.ShowInfo(dialogID, formWidth, owner1, null, content1, mainInstruction1, footer1, footerIcon1, useVerificationFlag1, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts1);
			return result;
		}

		public static DoNotShowAgainFlagDialogResult ShowInfo(string mainInstruction, string content,
			string footer, GenericDialogIcons footerIcon, bool useVerificationFlag,
			Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
		{
			var Content = content;
			// The owner is null. The button texts are forwarded as given, including null.
			return GenericDialog.ShowInfo(null, mainInstruction, Content, footer, footerIcon,
				useVerificationFlag, buttonTexts);
		}

		public static DoNotShowAgainFlagDialogResult ShowInfo(string mainInstruction, short formWidth,
			string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag,
			Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
		{
			var Content = content;
			var MainInstruction = mainInstruction;
			var Footer = footer;
			var FooterIcon = footerIcon;
			bool UseVerificationFlag = useVerificationFlag;
			var ButtonTexts = buttonTexts;
			// The owner is null. formWidth moves from second position to the callee's second slot
			// after the owner.
			DoNotShowAgainFlagDialogResult result = GenericDialog.ShowInfo(null, formWidth, MainInstruction, Content, Footer, FooterIcon, UseVerificationFlag, ButtonTexts);
			return result;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(IWin32Window owner, string content, string footer,
			GenericDialogIcons footerIcon, bool useVerificationFlag,
			Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
		{
			// The (string)null cast marks the missing heading. buttonTexts passes through
			// unchanged.
			return GenericDialog.ShowInfo(owner, (string)null, content, footer, footerIcon,
				useVerificationFlag, buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(IWin32Window owner, short formWidth, string content,
			string footer, GenericDialogIcons footerIcon, bool useVerificationFlag,
			Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
		{
			var Owner = owner;
			var Content = content;
			var Footer = footer;
			var FooterIcon = footerIcon;
			bool UseVerificationFlag = useVerificationFlag;
			var ButtonTexts = buttonTexts;
			// The heading is null.
			DoNotShowAgainFlagDialogResult result = GenericDialog.ShowInfo(Owner, formWidth, null, Content, Footer, FooterIcon, UseVerificationFlag, ButtonTexts);
			return result;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="content">Dialogtext</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(string content, string footer,
			GenericDialogIcons footerIcon, bool useVerificationFlag,
			Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
		{
			// Both casts are needed because two untyped nulls would match several overloads.
			return GenericDialog.ShowInfo((IWin32Window)null, (string)null, content, footer, footerIcon,
				useVerificationFlag, buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="content">Dialogtext</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		/// <param name="useVerificationFlag">CheckBox im Dialog (oben rechts): "Diese Meldung nicht mehr anzeigen"</param>
		public static DoNotShowAgainFlagDialogResult ShowInfo(string content, short formWidth, string footer,
			GenericDialogIcons footerIcon, bool useVerificationFlag,
			Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
		{
			var Content = content;
			var Footer = footer;
			var FooterIcon = footerIcon;
			bool UseVerificationFlag = useVerificationFlag;
			var ButtonTexts = buttonTexts;
			// Both owner and heading are null.
			DoNotShowAgainFlagDialogResult result = GenericDialog.ShowInfo(null, formWidth, null, Content, Footer, FooterIcon, UseVerificationFlag, ButtonTexts);
			return result;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		public static DialogResult ShowInfo(IWin32Window owner, string mainInstruction, string content,
			string footer, GenericDialogIcons footerIcon,
			Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
		{
			var Content = content;
			// The checkbox is forced off. DlgResult is taken from the full result.
			return GenericDialog.ShowInfo(owner, mainInstruction, Content, footer, footerIcon,
				false, buttonTexts).DlgResult;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		public static DialogResult ShowInfo(IWin32Window owner, short formWidth, string mainInstruction,
			string content, string footer, GenericDialogIcons footerIcon,
			Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
		{
			var Owner = owner;
			var Content = content;
			var MainInstruction = mainInstruction;
			var Footer = footer;
			var FooterIcon = footerIcon;
			var ButtonTexts = buttonTexts;
			// Passes false for the flag. Only the button result is returned.
			return GenericDialog.ShowInfo(Owner, formWidth, MainInstruction, Content, Footer, FooterIcon,
				false, ButtonTexts).DlgResult;
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="content">Dialogtext</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		public static DialogResult ShowInfo(string mainInstruction, string content, string footer,
			GenericDialogIcons footerIcon,
			Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
		{
			// The (IWin32Window)null cast selects the owner overload. Without it, null could also
			// be read as a heading.
			return GenericDialog.ShowInfo((IWin32Window)null, mainInstruction, content, footer, footerIcon,
				buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="content">Dialogtext</param>
		/// <param name="mainInstruction">Überschrift im Dialog</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		public static DialogResult ShowInfo(string mainInstruction, short formWidth, string content,
			string footer, GenericDialogIcons footerIcon,
			Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
		{
			var Content = content;
			var MainInstruction = mainInstruction;
			var Footer = footer;
			var FooterIcon = footerIcon;
			var ButtonTexts = buttonTexts;
			// The owner is null. formWidth is forwarded in the second slot.
			return GenericDialog.ShowInfo((IWin32Window)null, formWidth, MainInstruction, Content, Footer, FooterIcon,
				ButtonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		public static DialogResult ShowInfo(IWin32Window owner, string content, string footer,
			GenericDialogIcons footerIcon,
			Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
		{
			// The (string)null cast marks the missing heading.
			return GenericDialog.ShowInfo(owner, (string)null, content, footer, footerIcon, buttonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="owner">Parent Fenster</param>
		/// <param name="content">Dialogtext</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		public static DialogResult ShowInfo(IWin32Window owner, short formWidth, string content,
			string footer, GenericDialogIcons footerIcon,
			Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
		{
			var Owner = owner;
			var Content = content;
			var Footer = footer;
			var FooterIcon = footerIcon;
			var ButtonTexts = buttonTexts;
			// The heading is null.
			return GenericDialog.ShowInfo(Owner, formWidth, null, Content, Footer, FooterIcon, ButtonTexts);
		}

		/// <summary>
		/// Wenn code != DialogResult.OK dann wurde der Dialog durch "Schliessen" beendet
		/// </summary>
		/// <remarks>zum Dialog mit dem "Schliessenbutton" (X rechts oben)<br/>
		/// ShowInfo StandardIcon: GenericDialogIcons.Information<br/>
		/// showCloseButton: true</remarks>
		/// <param name="content">Dialogtext</param>
		/// <param name="footer">Fußzeile im Dialog</param>
		/// <param name="footerIcon">Icon für Fußzeile des Dialogs als GenericDialogIcons</param>
		public static DialogResult ShowInfo(string content, string footer,
			GenericDialogIcons footerIcon,
			Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
		{
			// Both owner and heading are null. The cast pair keeps the binding unambiguous.
			return GenericDialog.ShowInfo((IWin32Window)null, (string)null, content, footer, footerIcon,
				buttonTexts);
		}
		#endregion
	}
}
