/*
 * Supplies ShowMessageBox overloads in which the caller never picks the main icon, each filling
 * the parts it leaves out with fixed defaults and handing the call straight to a fuller overload.
 * They come in groups of four that differ only in whether a short formWidth and an owner window
 * are given; a missing owner is always passed on as null. Overloads that take useVerificationFlag
 * build the sixteen-argument call, with -1 as formWidth when none is given, and return its
 * DoNotShowAgainFlagDialogResult. All others return a plain DialogResult. No state is kept, so the
 * overloads can be called in any order.
 */
using System.Collections.Generic;
using System.Runtime.Versioning;
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{
 public partial class GenericDialog
 {

  /// <summary>
  /// Shows the dialog with the caller's button set and Information as main icon, then keeps only
  /// DlgResult from the richer result. The false before buttonTexts goes into the fuller overload's
  /// boolean slot, so only the button outcome reaches the caller.
  /// </summary>
  public static DialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content,
      GenericDialogButtons buttons,
      string expandedInfo, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, owner, mainInstruction, content, buttons, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, false, buttonTexts).DlgResult;
  }

  /// <summary>
  /// Matches the owner overload above in every default and forwards formWidth as well, so a change
  /// to one of these defaults should be made in both.
  /// </summary>
  public static DialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content,
      GenericDialogButtons buttons,
      string expandedInfo, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, formWidth, owner, mainInstruction, content, buttons, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, false, buttonTexts).DlgResult;
  }

  /// <summary>
  /// Passes null as owner and Information as main icon to the ten-argument overload that takes an
  /// explicit icon; that overload already yields a DialogResult, so no DlgResult step is needed
  /// here.
  /// </summary>
  public static DialogResult ShowMessageBox(int dialogID, string mainInstruction, string content,
      GenericDialogButtons buttons,
      string expandedInfo, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, null, mainInstruction, content, buttons, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, buttonTexts);
  }

  /// <summary>
  /// Width-carrying form of the ownerless overload above; formWidth goes in right after dialogID,
  /// and every other value is passed unchanged.
  /// </summary>
  public static DialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content,
      GenericDialogButtons buttons,
      string expandedInfo, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, formWidth, null, mainInstruction, content, buttons, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, buttonTexts);
  }

  /// <summary>
  /// Builds the sixteen-argument call positionally: width -1, no title, no expanded information,
  /// SkipReminderFlag.None, reduceSkipReminder false and baseDialogMarker true. Its main icon is
  /// GenericDialogIcons.None, while the formWidth sibling below uses Information. Example: (12,
  /// form, "Delete?", "Text", buttons, "Note", icon, true) becomes (12, -1, form, null, "Delete?",
  /// "Text", buttons, None, null, "Note", icon, true, None, false, null, true).
  /// </summary>
  public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content,
      GenericDialogButtons buttons,
      string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, -1, owner, null, mainInstruction, content, buttons, GenericDialogIcons.None, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }

  /// <summary>
  /// Same positional defaults as the overload above, except that the caller's formWidth replaces -1
  /// and the main icon is Information.
  /// </summary>
  public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content,
      GenericDialogButtons buttons,
      string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, formWidth, owner, null, mainInstruction, content, buttons, GenericDialogIcons.Information, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }

  /// <summary>
  /// Ownerless counterpart of the owner overload without width: both owner and title are null, and,
  /// like that overload, it passes GenericDialogIcons.None as the main icon.
  /// </summary>
  public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, string mainInstruction, string content,
      GenericDialogButtons buttons,
      string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, -1, null, null, mainInstruction, content, buttons, GenericDialogIcons.None, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }

  /// <summary>
  /// Ownerless form with a width. Like the other width-carrying overload in this group it passes
  /// Information as the main icon, not None.
  /// </summary>
  public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content,
      GenericDialogButtons buttons,
      string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, formWidth, null, null, mainInstruction, content, buttons, GenericDialogIcons.Information, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }

  /// <summary>
  /// No expanded information: null goes into that slot, followed by the caller's footer and footer
  /// icon. The ten-argument target takes no flag argument, so the DialogResult passes through
  /// unchanged.
  /// </summary>
  public static DialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content,
      GenericDialogButtons buttons,
      string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, owner, mainInstruction, content, buttons, GenericDialogIcons.Information, null, footer, footerIcon, buttonTexts);
  }

  /// <summary>
  /// Width-carrying form of the overload above; apart from formWidth the forwarded values are the
  /// same.
  /// </summary>
  public static DialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content,
      GenericDialogButtons buttons,
      string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, formWidth, owner, mainInstruction, content, buttons, GenericDialogIcons.Information, null, footer, footerIcon, buttonTexts);
  }

  /// <summary>
  /// Ownerless footer variant. The null owner and the defaults are handed to the ten-argument
  /// overload that takes a main icon.
  /// </summary>
  public static DialogResult ShowMessageBox(int dialogID, string mainInstruction, string content,
      GenericDialogButtons buttons,
      string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, null, mainInstruction, content, buttons, GenericDialogIcons.Information, null, footer, footerIcon, buttonTexts);
  }

  /// <summary>
  /// Ownerless footer variant with a width. Expanded information stays null, and the main icon is
  /// Information.
  /// </summary>
  public static DialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content,
      GenericDialogButtons buttons,
      string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, formWidth, null, mainInstruction, content, buttons, GenericDialogIcons.Information, null, footer, footerIcon, buttonTexts);
  }

  /// <summary>
  /// Spells out the sixteen-argument call with named arguments, so renaming any parameter of the
  /// target breaks this call at compile time. The positional calls in this file rely on the same
  /// parameter order instead. There is no footer here: footer is null and the footer icon is None.
  /// </summary>
  public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content,
  GenericDialogButtons buttons,
  bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(
      dialogID: dialogID,
      formWidth: -1,
      owner: owner,
      title: null,
      mainInstruction: mainInstruction,
      content: content,
      buttons: buttons,
      mainIcon: GenericDialogIcons.Information,
      expandedInfo: null,
      footer: null,
      footerIcon: GenericDialogIcons.None,
      useVerificationFlag: useVerificationFlag,
      skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None,
      reduceSkipReminder: false,
      buttonTexts: buttonTexts,
      baseDialogMarker: true
  );
  }

  /// <summary>
  /// Positional form of the named call above with the caller's formWidth. Title, expanded
  /// information and footer are all null, and the footer icon is None.
  /// </summary>
  public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content,
      GenericDialogButtons buttons,
      bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, formWidth, owner, null, mainInstruction, content, buttons, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }

  /// <summary>
  /// Ownerless flag overload without a width: -1 and null fill the width, owner and title slots.
  /// The main icon is Information.
  /// </summary>
  public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, string mainInstruction, string content,
      GenericDialogButtons buttons,
      bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, -1, null, null, mainInstruction, content, buttons, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }

  /// <summary>
  /// Ownerless flag overload with a width. It differs from the one above only in forwarding
  /// formWidth instead of -1.
  /// </summary>
  public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content,
      GenericDialogButtons buttons,
      bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, formWidth, null, null, mainInstruction, content, buttons, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }

  /// <summary>
  /// Smallest variant that still lets the caller choose buttons. Expanded information and footer
  /// are null, the footer icon is None, and the main icon is Information.
  /// </summary>
  public static DialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content,
      GenericDialogButtons buttons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, owner, mainInstruction, content, buttons, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, buttonTexts);
  }

  /// <summary>
  /// Width-carrying form of the overload above. The ten-argument target receives formWidth right
  /// after dialogID.
  /// </summary>
  public static DialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content,
      GenericDialogButtons buttons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, formWidth, owner, mainInstruction, content, buttons, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, buttonTexts);
  }

  /// <summary>
  /// Ownerless minimal variant with a button choice. The owner is null, and nothing else differs
  /// from the owner form.
  /// </summary>
  public static DialogResult ShowMessageBox(int dialogID, string mainInstruction, string content,
      GenericDialogButtons buttons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, null, mainInstruction, content, buttons, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, buttonTexts);
  }


  /// <summary>
  /// Ownerless minimal variant with a width. Only formWidth is added to the call the overload above
  /// makes.
  /// </summary>
  public static DialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content,
      GenericDialogButtons buttons, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, formWidth, null, mainInstruction, content, buttons, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, buttonTexts);
  }

  /// <summary>
  /// The caller gives no button set here: buttons are fixed to GenericDialogButtons.OK. Expanded
  /// information, footer and footer icon are passed through, and the main icon is Information.
  /// </summary>
  public static DoNotShowAgainFlagDialogResult ShowMessageBox(
        int dialogID,
        IWin32Window owner,
        string mainInstruction, string content,
        string expandedInfo,
        string footer, GenericDialogIcons footerIcon,
        bool useVerificationFlag,
        Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(
       dialogID: dialogID,
       formWidth: -1,
       owner: owner,
       title: null,
       mainInstruction: mainInstruction,
       content: content,
       buttons: GenericDialogButtons.OK,
       mainIcon: GenericDialogIcons.Information,
       expandedInfo: expandedInfo,
       footer: footer,
       footerIcon: footerIcon,
       useVerificationFlag: useVerificationFlag,
       skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None,
       reduceSkipReminder: false,
       buttonTexts: buttonTexts,
       baseDialogMarker: true
   );
  }

  /// <summary>
  /// Adds formWidth to the OK-only call above. The other fifteen named arguments keep the same
  /// values.
  /// </summary>
  public static DoNotShowAgainFlagDialogResult ShowMessageBox(
      int dialogID,
      short formWidth,
      IWin32Window owner,
      string mainInstruction,
      string content,
      string expandedInfo,
      string footer,
      GenericDialogIcons footerIcon,
      bool useVerificationFlag,
      Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(
       dialogID: dialogID,
       formWidth: formWidth,
       owner: owner,
       title: null,
       mainInstruction: mainInstruction,
       content: content,
       buttons: GenericDialogButtons.OK,
       mainIcon: GenericDialogIcons.Information,
       expandedInfo: expandedInfo,
       footer: footer,
       footerIcon: footerIcon,
       useVerificationFlag: useVerificationFlag,
       skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None,
       reduceSkipReminder: false,
       buttonTexts: buttonTexts,
       baseDialogMarker: true
   );
  }

  /// <summary>
  /// OK-only flag variant without owner or width. It keeps expanded information, footer and footer
  /// icon from the caller.
  /// </summary>
  public static DoNotShowAgainFlagDialogResult ShowMessageBox(
    int dialogID,
    string mainInstruction,
    string content,
    string expandedInfo,
    string footer,
    GenericDialogIcons footerIcon,
    bool useVerificationFlag,
    Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(
       dialogID: dialogID,
       formWidth: -1,
       owner: null,                           // no owner
       title: null,
       mainInstruction: mainInstruction,
       content: content,
       buttons: GenericDialogButtons.OK,
       mainIcon: GenericDialogIcons.Information,
       expandedInfo: expandedInfo,
       footer: footer,
       footerIcon: footerIcon,
       useVerificationFlag: useVerificationFlag,
       skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None,
       reduceSkipReminder: false,
       buttonTexts: buttonTexts,
       baseDialogMarker: true
   );
  }

  /// <summary>
  /// OK-only flag variant with a width and no owner. The ownerless overload above differs only by
  /// passing -1.
  /// </summary>
  public static DoNotShowAgainFlagDialogResult ShowMessageBox(
    int dialogID,
    short formWidth,
    string mainInstruction,
    string content,
    string expandedInfo,
    string footer,
    GenericDialogIcons footerIcon,
    bool useVerificationFlag,
    Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(
       dialogID: dialogID,
       formWidth: formWidth,
       owner: null,                      // no owner
       title: null,
       mainInstruction: mainInstruction,
       content: content,
       buttons: GenericDialogButtons.OK,
       mainIcon: GenericDialogIcons.Information,
       expandedInfo: expandedInfo,
       footer: footer,
       footerIcon: footerIcon,
       useVerificationFlag: useVerificationFlag,
       skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None,
       reduceSkipReminder: false,
       buttonTexts: buttonTexts,
       baseDialogMarker: true
   );
  }

  /// <summary>
  /// OK-only DialogResult form. It calls the flag-taking overload with false and returns just its
  /// DlgResult, as the button-choosing overload at the top of the file does.
  /// </summary>
  public static DialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content,
      string expandedInfo, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, owner, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, false, buttonTexts).DlgResult;
  }

  /// <summary>
  /// Width-carrying form of the overload above. It also reduces the richer result to DlgResult.
  /// </summary>
  public static DialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content,
      string expandedInfo, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, formWidth, owner, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, false, buttonTexts).DlgResult;
  }

  /// <summary>
  /// Ownerless OK-only form. Unlike the owner form, it forwards to the ten-argument overload and so
  /// needs no DlgResult step.
  /// </summary>
  public static DialogResult ShowMessageBox(int dialogID, string mainInstruction, string content,
      string expandedInfo, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, buttonTexts);
  }

  /// <summary>
  /// Ownerless OK-only form with a width. Fixed OK buttons and the Information icon go to the
  /// ten-argument overload.
  /// </summary>
  public static DialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content,
      string expandedInfo, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, formWidth, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, expandedInfo, footer, footerIcon, buttonTexts);
  }

  /// <summary>
  /// OK-only flag variant without expanded information. Its main icon is GenericDialogIcons.None;
  /// the formWidth sibling below passes Information.
  /// </summary>
  public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content,
  string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(
       dialogID: dialogID,
       formWidth: -1,
       owner: owner,
       title: null,
       mainInstruction: mainInstruction,
       content: content,
       buttons: GenericDialogButtons.OK,
       mainIcon: GenericDialogIcons.None,
       expandedInfo: null,
       footer: footer,
       footerIcon: footerIcon,
       useVerificationFlag: useVerificationFlag,
       skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None,
       reduceSkipReminder: false,
       buttonTexts: buttonTexts,
       baseDialogMarker: true
   );
  }

  /// <summary>
  /// Same named-argument call as the overload above, but with the caller's formWidth and the
  /// Information main icon.
  /// </summary>
  public static DoNotShowAgainFlagDialogResult ShowMessageBox(
      int dialogID,
      short formWidth,
      IWin32Window owner,
      string mainInstruction, string content,
      string footer,
      GenericDialogIcons footerIcon,
      bool useVerificationFlag,
      Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(
       dialogID: dialogID,
       formWidth: formWidth,
       owner: owner,
       title: null,
       mainInstruction: mainInstruction,
       content: content,
       buttons: GenericDialogButtons.OK,
       mainIcon: GenericDialogIcons.Information,
       expandedInfo: null,
       footer: footer,
       footerIcon: footerIcon,
       useVerificationFlag: useVerificationFlag,
       skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None,
       reduceSkipReminder: false,
       buttonTexts: buttonTexts,
       baseDialogMarker: true
   );
  }

  /// <summary>
  /// Ownerless OK-only flag variant. Like the owner form without a width, it passes
  /// GenericDialogIcons.None as the main icon.
  /// </summary>
  public static DoNotShowAgainFlagDialogResult ShowMessageBox(
  int dialogID,
  string mainInstruction,
  string content,
  string footer,
  GenericDialogIcons footerIcon,
  bool useVerificationFlag,
  Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(
       dialogID: dialogID,
       formWidth: -1,
       owner: null,
       title: null,
       mainInstruction: mainInstruction,
       content: content,
       buttons: GenericDialogButtons.OK,
       mainIcon: GenericDialogIcons.None,
       expandedInfo: null,
       footer: footer,
       footerIcon: footerIcon,
       useVerificationFlag: useVerificationFlag,
       skipReminder: SkipReminderFlagDefinition.SkipReminderFlag.None,
       reduceSkipReminder: false,
       buttonTexts: buttonTexts,
       baseDialogMarker: true
   );
  }

  /// <summary>
  /// Ownerless OK-only flag variant with a width. It passes Information, as the other
  /// width-carrying overloads in this group do.
  /// </summary>
  public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content,
      string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, formWidth, null, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }

  /// <summary>
  /// OK-only DialogResult form with footer and footer icon. Expanded information is null and the
  /// main icon is Information.
  /// </summary>
  public static DialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content,
      string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, owner, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, footer, footerIcon, buttonTexts);
  }

  /// <summary>
  /// Width-carrying form of the overload above. Only formWidth is added to the forwarded values.
  /// </summary>
  public static DialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content,
      string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, formWidth, owner, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, footer, footerIcon, buttonTexts);
  }

  /// <summary>
  /// Ownerless OK-only footer form. The owner is passed as null.
  /// </summary>
  public static DialogResult ShowMessageBox(int dialogID, string mainInstruction, string content,
      string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, footer, footerIcon, buttonTexts);
  }

  /// <summary>
  /// Ownerless OK-only footer form with a width. It forwards through the ten-argument overload.
  /// </summary>
  public static DialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content,
      string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, formWidth, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, footer, footerIcon, buttonTexts);
  }

  /// <summary>
  /// OK-only flag variant with no footer. Width -1, title, expanded information and footer are left
  /// empty, and the footer icon is None.
  /// </summary>
  public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content,
      bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, -1, owner, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }

  /// <summary>
  /// Width-carrying form of the overload above. It forwards formWidth in place of -1.
  /// </summary>
  public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content,
      bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, formWidth, owner, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }

  /// <summary>
  /// Ownerless OK-only flag variant. Here -1, null and null fill the first three slots after
  /// dialogID.
  /// </summary>
  public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, string mainInstruction, string content,
      bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, -1, null, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }

  /// <summary>
  /// Ownerless OK-only flag variant with a width. The only value that changes from the overload
  /// above is formWidth.
  /// </summary>
  public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content,
      bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, formWidth, null, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts, true);
  }

  /// <summary>
  /// Shortest owner form. Only the texts come from the caller; buttons are OK, the main icon is
  /// Information, and expanded information, footer and footer icon are empty.
  /// </summary>
  public static DialogResult ShowMessageBox(int dialogID, IWin32Window owner, string mainInstruction, string content,
      Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, owner, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, buttonTexts);
  }

  /// <summary>
  /// Width-carrying shortest owner form. The ten-argument call is the same as the one above except
  /// for formWidth.
  /// </summary>
  public static DialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content,
      Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, formWidth, owner, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, buttonTexts);
  }

  /// <summary>
  /// Shortest ownerless form. For example, (7, "Saved", "Done") forwards (7, null, "Saved", "Done",
  /// OK, Information, null, null, None, null); buttonTexts is passed on as null when left out.
  /// </summary>
  public static DialogResult ShowMessageBox(int dialogID, string mainInstruction, string content,
      Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, buttonTexts);
  }

  /// <summary>
  /// Shortest ownerless form with a width. Like every overload here, it passes buttonTexts on
  /// unchanged, and null when the caller omits it.
  /// </summary>
  public static DialogResult ShowMessageBox(int dialogID, short formWidth, string mainInstruction, string content,
      Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
  {
   return ShowMessageBox(dialogID, formWidth, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, null, null, GenericDialogIcons.None, buttonTexts);
  }
 }

}
