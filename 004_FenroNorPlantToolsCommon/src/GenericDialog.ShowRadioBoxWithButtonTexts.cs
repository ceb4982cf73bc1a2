using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Media;
using System.Windows.Forms;



namespace FenroNor.PlantToolsCommon;

public partial class GenericDialog
{

  #region public members
  /// <summary>
  /// Shows the radio box.
  /// </summary>
  /// <param name="dialogID">ID value which defines the dialog type.</param>
  /// <param name="formWidth">Width of the form.</param>
  /// <param name="mainInstruction">The main instruction.</param>
  /// <param name="content">The content info.</param>
  /// <param name="radioButtons">The radio buttons separated by "Â¦".</param>
  /// <param name="defaultRadioButtonIndex">Index of the default radio button.</param>
  /// <returns></returns>
  public static int ShowRadioBox(int dialogID, short formWidth, string mainInstruction, string content, string radioButtons, int defaultRadioButtonIndex)
  {
    // This overload passes the shared c_buttonTexts rather than null, because it has no
    // buttonTexts parameter. The preselected index is the only default the caller overrides here.
    return ShowRadioBox(dialogID, formWidth, null, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, false, radioButtons, defaultRadioButtonIndex, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
  }

  /// <summary>
  /// An int literal as the first argument binds to dialogID, not to a width. Here the width is
  /// fixed at -1, the value every overload without a formWidth parameter forwards.
  /// </summary>
  public static int ShowRadioBox(int dialogID, IWin32Window owner, string mainInstruction, string content, string radioButtons)
  {
    // The arguments after radioButtons are always index 0, SkipReminderFlag.None, false,
    // c_buttonTexts and true. Every overload without those parameters repeats the same five
    // values, so change them everywhere at once.
    return ShowRadioBox(dialogID, (short)-1, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, false, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
  }
  /// <summary>
  /// Shows the radio box.
  /// </summary>
  /// <param name="dialogID">ID value which defines the dialog type.</param>
  /// <param name="formWidth">Width of the form.</param>
  /// <param name="owner">The owner window.</param>
  /// <param name="mainInstruction">The main instruction.</param>
  /// <param name="content">The content info.</param>
  /// <param name="radioButtons">The radio buttons separated by "Â¦".</param>
  /// <returns></returns>
  public static int ShowRadioBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string radioButtons)
  {
    // Only the int/short split separates this from the int-only overloads. A caller must pass a
    // short-typed width. For example, ShowRadioBox(1, 400, ...) with a plain int 400 cannot bind
    // here and fails or picks another overload.
    return ShowRadioBox(dialogID, formWidth, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, false, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
  }

  /// <summary>
  /// With no owner the fourth forwarded argument is null too, so the target overload receives no
  /// owner window at all.
  /// </summary>
  public static int ShowRadioBox(int dialogID, string mainInstruction, string content, string radioButtons)
  {
    // The main icon is always Question and the footer icon None when the caller gives neither. The
    // expanded info and footer are null.
    return ShowRadioBox(dialogID, (short)-1, null, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, false, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
  }
  /// <summary>
  /// Shows the radio box.
  /// </summary>
  /// <param name="dialogID">ID value which defines the dialog type.</param>
  /// <param name="formWidth">Width of the form.</param>
  /// <param name="mainInstruction">The main instruction.</param>
  /// <param name="content">The content info.</param>
  /// <param name="radioButtons">The radio buttons separated by "Â¦".</param>
  /// <returns></returns>
  public static int ShowRadioBox(int dialogID, short formWidth, string mainInstruction, string content, string radioButtons)
  {
    // This is the same as the overload at line 34, except the default radio button index is fixed
    // at 0 instead of being taken from the caller.
    return ShowRadioBox(dialogID, formWidth, null, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, false, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts, true);
  }


  /// <summary>
  /// Show a dialog with radio buttons.
  /// </summary>
  /// <param name="owner">The owner window.</param>
  /// <param name="mainInstruction">Main instruction for the user (e.g. header text).</param>
  /// <param name="content">Content info text.</param>
  /// <param name="mainIcon">The main icon.</param>
  /// <param name="expandedInfo">The expanded info text. (will be hidden on startup of form).</param>
  /// <param name="footer">The footer text.</param>
  /// <param name="footerIcon">The footer icon. Use None if no icon should be shown.</param>
  /// <param name="useVerificationFlag">if set to <c>true</c> a verification checkbox is displayed below radio buttons.</param>
  /// <param name="radioButtons">The radio buttons separated by "Â¦".</param>
  /// <param name="defaultRadioButtonIndex">Index of the default radio button.</param>
  /// <param name="buttonTexts">Optional dictionary with button texts. If not set default texts will be used.
  /// The key for radiobutton gets ignored.</param>
  /// <returns>Index of radiobutton selected by the user.
  /// </returns>
  public static int ShowRadioBox(IWin32Window owner, string mainInstruction, string content,
    GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon,
    bool useVerificationFlag, string radioButtons, int defaultRadioButtonIndex, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // Overloads without a dialogID forward -9 in its place. Every dialogID-less overload in this
    // file must keep using the same value so they all reach the same dialog type.
    return ShowRadioBox(-9, (short)-1, owner, null, mainInstruction, content, mainIcon,
      expandedInfo, footer, footerIcon, useVerificationFlag, radioButtons, defaultRadioButtonIndex, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// A short formWidth after the owner is what separates this from the overload above. An int width
  /// would not convert implicitly and would not bind here.
  /// </summary>
  public static int ShowRadioBox(IWin32Window owner, short formWidth, string mainInstruction, string content,
    GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon,
    bool useVerificationFlag, string radioButtons, int defaultRadioButtonIndex, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // The caller's buttonTexts are forwarded as given, and may be null. The doc comment says null
    // means default texts. Unlike the parameterless-text overloads, c_buttonTexts is not
    // substituted here.
    return ShowRadioBox(-9, formWidth, owner, null, mainInstruction, content, mainIcon,
      expandedInfo, footer, footerIcon, useVerificationFlag, radioButtons, defaultRadioButtonIndex, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// This forwards to the owner-taking overload at line 96 rather than to the full overload, so any
  /// change to that overload's defaults also applies here.
  /// </summary>
  public static int ShowRadioBox(string mainInstruction, string content,
    GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon,
    bool useVerificationFlag, string radioButtons, int defaultRadioButtonIndex, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // The literal null fills the IWin32Window owner parameter. The string/GenericDialogIcons
    // positions that follow only match the overload at line 96, so the call is not ambiguous.
    return ShowRadioBox(null, mainInstruction, content, mainIcon, expandedInfo, footer, footerIcon,
      useVerificationFlag, radioButtons, defaultRadioButtonIndex, buttonTexts);
  }
  /// <summary>
  /// mainInstruction comes before formWidth here, while owner-taking overloads put owner first.
  /// Keep this order, or string-first and owner-first calls with a null first argument may become
  /// ambiguous.
  /// </summary>
  public static int ShowRadioBox(string mainInstruction, short formWidth, string content,
    GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon,
    bool useVerificationFlag, string radioButtons, int defaultRadioButtonIndex, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // This resolves to the (IWin32Window owner, short formWidth, ...) overload at line 99, because
    // content sits where that overload expects a string. The owner is null.
    return ShowRadioBox(null, formWidth, mainInstruction, content, mainIcon, expandedInfo, footer, footerIcon,
      useVerificationFlag, radioButtons, defaultRadioButtonIndex, buttonTexts);
  }

  /// <summary>
  /// There is no defaultRadioButtonIndex parameter, so the first radio button, index 0, is
  /// preselected.
  /// </summary>
  public static int ShowRadioBox(IWin32Window owner, string mainInstruction, string content,
    GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon,
    bool useVerificationFlag, string radioButtons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // This has the same defaults as line 96, except the index is fixed at 0. dialogID stays -9 and
    // the width stays -1.
    return ShowRadioBox(-9, (short)-1, owner, null, mainInstruction, content, mainIcon,
      expandedInfo, footer, footerIcon, useVerificationFlag, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// This is the owner and explicit-width variant with index 0. The width is forwarded unchanged,
  /// so any bounds checking happens in the full overload.
  /// </summary>
  public static int ShowRadioBox(IWin32Window owner, short formWidth, string mainInstruction, string content,
    GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon,
    bool useVerificationFlag, string radioButtons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    return ShowRadioBox(-9, formWidth, owner, null, mainInstruction, content, mainIcon,
      expandedInfo, footer, footerIcon, useVerificationFlag, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// With neither owner nor index, this passes null for both owner arguments and 0 for the
  /// selection.
  /// </summary>
  public static int ShowRadioBox(string mainInstruction, string content,
    GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon,
    bool useVerificationFlag, string radioButtons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // Unlike the overload at line 106, this calls the full overload directly instead of chaining
    // through another public overload.
    return ShowRadioBox(-9, (short)-1, null, null, mainInstruction, content, mainIcon,
      expandedInfo, footer, footerIcon, useVerificationFlag, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// The string-first, width-second order matches line 113. Both forward owner as null.
  /// </summary>
  public static int ShowRadioBox(string mainInstruction, short formWidth, string content,
    GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon,
    bool useVerificationFlag, string radioButtons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // This is the same as line 139 but forwards the caller's formWidth instead of -1.
    return ShowRadioBox(-9, formWidth, null, null, mainInstruction, content, mainIcon,
      expandedInfo, footer, footerIcon, useVerificationFlag, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }

  /// <summary>
  /// Show a dialog with radio buttons. Will use dialog width as defined in native resources.
  /// </summary>
  /// <param name="owner">The owner window.</param>
  /// <param name="mainInstruction">Main instruction for the user (e.g. header text).</param>
  /// <param name="content">Content info text.</param>
  /// <param name="footer">The footer text.</param>
  /// <param name="footerIcon">The footer icon. Use None if no icon should be shown.</param>
  /// <param name="radioButtons">The radio buttons separated by "Â¦".</param>
  /// <param name="defaultRadioButtonIndex">Index of the default radio button.</param>
  /// <param name="buttonTexts">Optional dictionary with button texts. If not set default texts will be used.
  /// The key for radiobutton gets ignored.</param>
  /// <returns>Index of radiobutton selected by the user.
  /// </returns>
  public static int ShowRadioBox(IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons, int defaultRadioButtonIndex, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // When the caller omits them, the main icon is always Question and useVerificationFlag is
    // false. Only footer and footerIcon come from the caller.
    return ShowRadioBox(-9, (short)-1, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, false, radioButtons, defaultRadioButtonIndex, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// The footer overloads pass null for expandedInfo, so the dialog from these calls never has
  /// hidden details text.
  /// </summary>
  public static int ShowRadioBox(IWin32Window owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons, int defaultRadioButtonIndex, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // The width comes from the caller. The other defaults match line 166.
    return ShowRadioBox(-9, formWidth, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, false, radioButtons, defaultRadioButtonIndex, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// The owner is forwarded as null in both owner positions. Otherwise this is the same as line
  /// 166.
  /// </summary>
  public static int ShowRadioBox(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons, int defaultRadioButtonIndex, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // dialogID is -9, like every overload in this file that takes no dialogID.
    return ShowRadioBox(-9, (short)-1, null, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, false, radioButtons, defaultRadioButtonIndex, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// Pass formWidth as a short. A plain int literal in this position makes the call bind elsewhere
  /// or fail to compile.
  /// </summary>
  public static int ShowRadioBox(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon, string radioButtons, int defaultRadioButtonIndex, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // This is the same as line 174 except that the caller's formWidth replaces -1.
    return ShowRadioBox(-9, formWidth, null, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, false, radioButtons, defaultRadioButtonIndex, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }

  /// <summary>
  /// These are the footer variants without a default index: index 0 is always preselected.
  /// </summary>
  public static int ShowRadioBox(IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // Only footer, footerIcon and radioButtons differ from the minimal owner overload at line 229.
    return ShowRadioBox(-9, (short)-1, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, false, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// This is the same as line 183 with an explicit short width.
  /// </summary>
  public static int ShowRadioBox(IWin32Window owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // formWidth is forwarded unchanged. The remaining arguments match line 183.
    return ShowRadioBox(-9, formWidth, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, false, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// There is no owner and no index, so null, null is forwarded, followed by the footer values.
  /// </summary>
  public static int ShowRadioBox(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // This is the same as line 183 but without an owner.
    return ShowRadioBox(-9, (short)-1, null, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, false, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// This is the string-first ordering with a short width, consistent with lines 113 and 176.
  /// </summary>
  public static int ShowRadioBox(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon, string radioButtons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // This is the same as line 191 with the caller's width instead of -1.
    return ShowRadioBox(-9, formWidth, null, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, false, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }

  /// <summary>
  /// Show a dialog with radio buttons. Will use dialog width as defined in native resources.
  /// </summary>
  /// <param name="owner">The owner window.</param>
  /// <param name="mainInstruction">Main instruction for the user (e.g. header text).</param>
  /// <param name="content">Content info text.</param>
  /// <param name="radioButtons">The radio buttons separated by "Â¦".</param>
  /// <param name="defaultRadioButtonIndex">Index of the default radio button.</param>
  /// <param name="buttonTexts">Optional dictionary with button texts. If not set default texts will be used.
  /// The key for radiobutton gets ignored.</param>
  /// <returns>Index of radiobutton selected by the user.
  /// </returns>
  public static int ShowRadioBox(IWin32Window owner, string mainInstruction, string content, string radioButtons, int defaultRadioButtonIndex, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // This is the minimal owner overload with a caller-chosen index. Icons, footer, expanded info
    // and verification all take their defaults.
    return ShowRadioBox(-9, (short)-1, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, false, radioButtons, defaultRadioButtonIndex, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// This is the same as line 212 with an explicit short width.
  /// </summary>
  public static int ShowRadioBox(IWin32Window owner, short formWidth, string mainInstruction, string content, string radioButtons, int defaultRadioButtonIndex, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // This forwards the width as given. The other values match line 212.
    return ShowRadioBox(-9, formWidth, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, false, radioButtons, defaultRadioButtonIndex, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// The caller supplies neither owner nor footer. Null goes to both owner arguments.
  /// </summary>
  public static int ShowRadioBox(string mainInstruction, string content, string radioButtons, int defaultRadioButtonIndex, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // This is the same as line 212 without an owner.
    return ShowRadioBox(-9, (short)-1, null, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, false, radioButtons, defaultRadioButtonIndex, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// Pass the width as a short, or an int argument here will not select this overload.
  /// </summary>
  public static int ShowRadioBox(string mainInstruction, short formWidth, string content, string radioButtons, int defaultRadioButtonIndex, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // This is the same as line 220 with the caller's width.
    return ShowRadioBox(-9, formWidth, null, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, false, radioButtons, defaultRadioButtonIndex, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }

  /// <summary>
  /// This is the most reduced owner overload: text, options and optional button captions, with
  /// index 0 preselected.
  /// </summary>
  public static int ShowRadioBox(IWin32Window owner, string mainInstruction, string content, string radioButtons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // With no width and no dialogID given, -9 and -1 are forwarded.
    return ShowRadioBox(-9, (short)-1, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, false, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// This is the same as line 229 plus an explicit short width.
  /// </summary>
  public static int ShowRadioBox(IWin32Window owner, short formWidth, string mainInstruction, string content, string radioButtons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // The width is forwarded unchanged. Everything else matches line 229.
    return ShowRadioBox(-9, formWidth, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, false, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// Beware that this signature, as (string, string, string, dictionary=null), shares its first
  /// three string parameters with line 56's (int, string, string, string). Only the type of the
  /// first argument decides which one is called.
  /// </summary>
  public static int ShowRadioBox(string mainInstruction, string content, string radioButtons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // Everything except the texts and options is defaulted, and there is no owner.
    return ShowRadioBox(-9, (short)-1, null, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, false, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// This is the same as line 235 with the width placed after mainInstruction.
  /// </summary>
  public static int ShowRadioBox(string mainInstruction, short formWidth, string content, string radioButtons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // The caller's width replaces -1. The other values match line 237.
    return ShowRadioBox(-9, formWidth, null, null, mainInstruction, content, GenericDialogIcons.Question, null, null, GenericDialogIcons.None, false, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }

  /// <summary>
  /// Shows the radio box.
  /// </summary>
  /// <param name="dialogID">ID value which defines the dialog type.</param>
  /// <param name="owner">The owner window.</param>
  /// <param name="mainInstruction">Main instruction for the user (e.g. header text).</param>
  /// <param name="content">Content info text.</param>
  /// <param name="mainIcon">The main icon.</param>
  /// <param name="expandedInfo">The expanded info text. (will be hidden on startup of form).</param>
  /// <param name="footer">The footer text.</param>
  /// <param name="footerIcon">The footer icon. Use None if no icon should be shown.</param>
  /// <param name="useVerificationFlag">if set to <c>true</c> a verification checkbox is displayed below radio buttons.</param>
  /// <param name="radioButtons">The radio buttons separated by "Â¦".</param>
  /// <param name="defaultRadioButtonIndex">Index of the default radio button.</param>
  /// <param name="buttonTexts">Optional dictionary with button texts. If not set default texts will be used.
  /// The key for radiobutton gets ignored.</param>
  /// <returns>Index of radiobutton selected by the user.
  /// </returns>
  public static int ShowRadioBox(int dialogID, IWin32Window owner, string mainInstruction, string content,
    GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon,
    bool useVerificationFlag, string radioButtons, int defaultRadioButtonIndex, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // The caller's dialogID replaces -9. Everything else matches the dialogID-less overload at
    // line 96.
    return ShowRadioBox(dialogID, (short)-1, owner, null, mainInstruction, content, mainIcon,
      expandedInfo, footer, footerIcon, useVerificationFlag, radioButtons, defaultRadioButtonIndex, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// The int dialogID comes first and the short formWidth second. Swapping the types at a call site
  /// still compiles only if the arguments happen to convert, so keep the order.
  /// </summary>
  public static int ShowRadioBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content,
    GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon,
    bool useVerificationFlag, string radioButtons, int defaultRadioButtonIndex, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // This forwards all caller values. Only the skip-reminder flag and the two booleans are fixed.
    return ShowRadioBox(dialogID, formWidth, owner, null, mainInstruction, content, mainIcon,
      expandedInfo, footer, footerIcon, useVerificationFlag, radioButtons, defaultRadioButtonIndex, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// This chains to the overload at line 266 with a null owner, so defaults set there also apply
  /// here.
  /// </summary>
  public static int ShowRadioBox(int dialogID, string mainInstruction, string content,
    GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon,
    bool useVerificationFlag, string radioButtons, int defaultRadioButtonIndex, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // The null binds to IWin32Window owner. No other (int, ?, string, string, GenericDialogIcons,
    // ...) overload exists to compete with it.
    return ShowRadioBox(dialogID, null, mainInstruction, content, mainIcon, expandedInfo, footer, footerIcon,
      useVerificationFlag, radioButtons, defaultRadioButtonIndex, buttonTexts);
  }
  /// <summary>
  /// This chains to the overload at line 269 with a null owner.
  /// </summary>
  public static int ShowRadioBox(int dialogID, short formWidth, string mainInstruction, string content,
    GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon,
    bool useVerificationFlag, string radioButtons, int defaultRadioButtonIndex, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // This resolves to (int, short, IWin32Window, ...) at line 269. formWidth is already a short
    // here, so it cannot bind to dialogID.
    return ShowRadioBox(dialogID, formWidth, null, mainInstruction, content, mainIcon, expandedInfo, footer, footerIcon,
      useVerificationFlag, radioButtons, defaultRadioButtonIndex, buttonTexts);
  }

  /// <summary>
  /// There is no index parameter, so index 0 is forwarded.
  /// </summary>
  public static int ShowRadioBox(int dialogID, IWin32Window owner, string mainInstruction, string content,
    GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon,
    bool useVerificationFlag, string radioButtons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // This is the same as line 266 but with a fixed index of 0.
    return ShowRadioBox(dialogID, (short)-1, owner, null, mainInstruction, content, mainIcon,
      expandedInfo, footer, footerIcon, useVerificationFlag, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// This is the same as line 295 with an explicit short width.
  /// </summary>
  public static int ShowRadioBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content,
    GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon,
    bool useVerificationFlag, string radioButtons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // The caller's dialogID and width are both forwarded. The index is 0.
    return ShowRadioBox(dialogID, formWidth, owner, null, mainInstruction, content, mainIcon,
      expandedInfo, footer, footerIcon, useVerificationFlag, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// This calls the full overload directly with null owners, unlike line 276, which chains.
  /// </summary>
  public static int ShowRadioBox(int dialogID, string mainInstruction, string content,
    GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon,
    bool useVerificationFlag, string radioButtons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // This is the same as line 295 without an owner.
    return ShowRadioBox(dialogID, (short)-1, null, null, mainInstruction, content, mainIcon,
      expandedInfo, footer, footerIcon, useVerificationFlag, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// This is the same as line 309 with the caller's width.
  /// </summary>
  public static int ShowRadioBox(int dialogID, short formWidth, string mainInstruction, string content,
    GenericDialogIcons mainIcon, string expandedInfo, string footer, GenericDialogIcons footerIcon,
    bool useVerificationFlag, string radioButtons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // Only the width differs from line 309.
    return ShowRadioBox(dialogID, formWidth, null, null, mainInstruction, content, mainIcon,
      expandedInfo, footer, footerIcon, useVerificationFlag, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }

  /// <summary>
  /// Show a dialog with radio buttons. Will use dialog width as defined in native resources.
  /// </summary>
  /// <param name="dialogID">ID value which defines the dialog type.</param>
  /// <param name="owner">The owner window.</param>
  /// <param name="mainInstruction">Main instruction for the user (e.g. header text).</param>
  /// <param name="content">Content info text.</param>
  /// <param name="footer">The footer text.</param>
  /// <param name="footerIcon">The footer icon. Use None if no icon should be shown.</param>
  /// <param name="radioButtons">The radio buttons separated by "Â¦".</param>
  /// <param name="defaultRadioButtonIndex">Index of the default radio button.</param>
  /// <param name="buttonTexts">Optional dictionary with button texts. If not set default texts will be used.
  /// The key for radiobutton gets ignored.</param>
  /// <returns>Index of radiobutton selected by the user.
  /// </returns>
  public static int ShowRadioBox(int dialogID, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons, int defaultRadioButtonIndex, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // This is the footer variant with a dialogID. expandedInfo is null and verification is off.
    return ShowRadioBox(dialogID, (short)-1, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, false, radioButtons, defaultRadioButtonIndex, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// This is the same as line 337 with an explicit short width.
  /// </summary>
  public static int ShowRadioBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons, int defaultRadioButtonIndex, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // The caller's dialogID, width, owner and index are forwarded. The icon stays Question.
    return ShowRadioBox(dialogID, formWidth, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, false, radioButtons, defaultRadioButtonIndex, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// There is no owner, so null, null is forwarded.
  /// </summary>
  public static int ShowRadioBox(int dialogID, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons, int defaultRadioButtonIndex, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // This is the same as line 337 without an owner.
    return ShowRadioBox(dialogID, (short)-1, null, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, false, radioButtons, defaultRadioButtonIndex, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// This is the same as line 345 with the caller's width.
  /// </summary>
  public static int ShowRadioBox(int dialogID, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons, int defaultRadioButtonIndex, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // Only the width differs from line 345.
    return ShowRadioBox(dialogID, formWidth, null, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, false, radioButtons, defaultRadioButtonIndex, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }

  /// <summary>
  /// This is the footer variant with a dialogID and no index, so index 0 is preselected.
  /// </summary>
  public static int ShowRadioBox(int dialogID, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // This is the same as line 337 with the index fixed at 0.
    return ShowRadioBox(dialogID, (short)-1, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, false, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// This is the same as line 354 with an explicit short width.
  /// </summary>
  public static int ShowRadioBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // This forwards the caller's width. The index is 0.
    return ShowRadioBox(dialogID, formWidth, owner, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, false, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  /// <summary>
  /// There is no owner and no index. The footer values come from the caller.
  /// </summary>
  public static int ShowRadioBox(int dialogID, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, string radioButtons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
    // This is the same as line 354 without an owner.
    return ShowRadioBox(dialogID, (short)-1, null, null, mainInstruction, content, GenericDialogIcons.Question, null, footer, footerIcon, false, radioButtons, 0, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }
  #endregion
}
