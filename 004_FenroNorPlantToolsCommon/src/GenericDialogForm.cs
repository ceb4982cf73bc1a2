/*
 * Builds and shows a modal task-dialog style DevExpress form: icon, heading, content, collapsible
 * details, radio and task buttons, up to three command buttons, a verification checkbox or
 * skip-reminder choice, and a footer that can carry a dialog ID. The constructors only store
 * settings. The ShowDialog overloads run BuildForm, whose Set* methods each configure one section
 * and return its height toward the client height. Storage keyed by DialogID then decides whether
 * to show the form, returning Abort if not. Shown places the window at a position remembered per
 * DialogID or at the cursor, and FormClosing records that position and starts a timer that later
 * forgets it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources.Resources;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using log4net;

namespace FenroNor.PlantToolsCommon
{
    public partial class GenericDialogForm : XtraForm
    {
        private static ILog Log
        {
            get { return LogHelper.Log(); }
        }

        /// <summary>
        /// Builds a fresh dictionary from PlantToolsResources on every read, so the texts follow
        /// the resource culture at that moment and edits to the returned dictionary are lost. It
        /// covers nine keys, and GetButtonText indexes it directly, so any other
        /// GenericDialogButtonKey without an override throws KeyNotFoundException there.
        /// </summary>
        public static Dictionary<GenericDialogButtonKey, string> DefaultButtonTexts
        {
            get
            {
                return new Dictionary<GenericDialogButtonKey, string>
                {
                    {GenericDialogButtonKey.Yes, PlantToolsResources.YesBtn}, 
                    {GenericDialogButtonKey.No, PlantToolsResources.NoBtn},
                    {GenericDialogButtonKey.Cancel, PlantToolsResources.CancelBtn},
                    {GenericDialogButtonKey.OK, PlantToolsResources.OKBtn},
                    {GenericDialogButtonKey.Close, PlantToolsResources.CloseBtn},
                    {GenericDialogButtonKey.HideDetails, PlantToolsResources.HideDetails},
                    {GenericDialogButtonKey.ShowDetails, PlantToolsResources.ShowDetails},
                    {GenericDialogButtonKey.SkipReminder, PlantToolsResources.SkipReminder},
                    {GenericDialogButtonKey.Verification, PlantToolsResources.VerificationText}
                };
            }
        }

        /// <summary>
        /// Per-instance overrides, consulted first by GetButtonText. The constructor replaces this
        /// with its buttonTexts argument, which may be null, and keeps that same dictionary object,
        /// so defaults that GetButtonText writes back also appear in the caller's dictionary.
        /// </summary>
        public Dictionary<GenericDialogButtonKey, string> ButtonTexts = new Dictionary<GenericDialogButtonKey, string>();

        /// <summary>
        /// An override wins unless it is missing, null or whitespace. Otherwise the resource
        /// default is used and written back into ButtonTexts, so later calls for that key return
        /// the cached text. Example: ButtonTexts holding Yes → "  " falls back to
        /// PlantToolsResources.YesBtn, which then replaces the blank entry.
        /// </summary>
        public string GetButtonText(GenericDialogButtonKey buttonKey)
        {
            string buttonText = (ButtonTexts != null && ButtonTexts.ContainsKey(buttonKey)) ?
                ButtonTexts[buttonKey] : null;
            bool fromDefaultButtonText = false;
            if (string.IsNullOrWhiteSpace(buttonText))
            {
                buttonText = DefaultButtonTexts[buttonKey];
                fromDefaultButtonText = true;
            }
            if (fromDefaultButtonText)
            {
                // ButtonTexts is null when the constructor got no buttonTexts; it is created here
                // so the default can be stored.
                if (ButtonTexts == null)
                {
                    ButtonTexts = new Dictionary<GenericDialogButtonKey, string>();
                }
                ButtonTexts[buttonKey] = buttonText;
            }
            return buttonText;
        }

        /// <summary>
        /// These colors are static, so changing one through its public property affects every
        /// dialog built afterwards. BuildForm paints the main instruction with the large normal
        /// color.
        /// </summary>
        private static Color _textColorDefault = SystemColors.WindowText;
        private static Color _textColorLargeNormal = Color.DarkBlue;
        private static Color _textColorLargeMouseOver = Color.Blue;
        private static Color _textColorLargeDown = Color.DarkBlue;

        /// <summary>
        /// When true, SetButtons makes the cancel-side button the AcceptButton, and the Shown
        /// handler moves focus to CancelButton, taking precedence over a default task button.
        /// </summary>
        public bool FocusCancelButton
        {
            get { return _focusCancelButton; }
            set { _focusCancelButton = value; }
        }

        /// <summary>
        /// Keys into DefTextImages. The details toggle label switches between the black-and-white
        /// and color arrows of its current direction.
        /// </summary>
        private static string arrow_up_bw = "arrow_up_bw";
        private static string arrow_up_color = "arrow_up_color";
        private static string arrow_up_color_pressed = "arrow_up_color_pressed";
        private static string arrow_down_bw = "arrow_down_bw";
        private static string arrow_down_color = "arrow_down_color";
        private static string arrow_down_color_pressed = "arrow_down_color_pressed";
        private static string green_arrow = "green_arrow";
        private static string green_arrow1 = "green_arrow1";
        private static string green_arrow2 = "green_arrow2";
        private static Dictionary<string, Image> _defTextImages = null;
        /// <summary>
        /// Built on first read and then shared by all instances. Every caller gets the same
        /// dictionary object, so changes to it reach every dialog.
        /// </summary>
        public static Dictionary<string, Image> DefTextImages
        {
            get
            {
                if (_defTextImages == null)
                {
                    _defTextImages = new Dictionary<string, Image>
                    {
                        {arrow_up_bw, PlantToolsResources.GenericDialog_Arrow_Up_BW},
                        {arrow_up_color, PlantToolsResources.GenericDialog_Arrow_Up_Color},
                        {arrow_up_color_pressed, PlantToolsResources.GenericDialog_Arrow_Up_Color_Pressed},
                        {arrow_down_bw, PlantToolsResources.GenericDialog_Arrow_Down_BW},
                        {arrow_down_color, PlantToolsResources.GenericDialog_Arrow_Down_Color},
                        {arrow_down_color_pressed, PlantToolsResources.GenericDialog_Arrow_Down_Color_Pressed},
                        {green_arrow, PlantToolsResources.GenericDialog_Green_Arrow},
                        {green_arrow1, PlantToolsResources.GenericDialog_Green_Arrow1},
                        {green_arrow2, PlantToolsResources.GenericDialog_Green_Arrow2}
                    };
                }
                return _defTextImages;
            }
        }

        /// <summary>
        /// Both constructors overwrite this with their mainIcon argument, which defaults to None,
        /// so the Question value here never survives construction.
        /// </summary>
        private GenericDialogIcons _mainIcon = GenericDialogIcons.Question;

        public GenericDialogIcons MainIcon
        {
            get { return _mainIcon; }
            set { _mainIcon = value; }
        }

        /// <summary>
        /// Overwritten by the constructor's footerIcon argument, which also defaults to None.
        /// </summary>
        private GenericDialogIcons _footerIcon = GenericDialogIcons.Warning;

        public GenericDialogIcons FooterIcon
        {
            get { return _footerIcon; }
            set { _footerIcon = value; }
        }

        /// <summary>
        /// Overwritten by the constructor's mainInstruction, null by default, which
        /// SetMainInstruction treats as a request to hide the heading.
        /// </summary>
        private string _mainInstruction = "Main Instruction Text";

        /// <summary>
        /// These are placeholders only. BuildForm replaces all three with fonts in the content
        /// label's family before any of them is used.
        /// </summary>
        private Font _largeFont = new Font("Arial", 14.25F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(0));
        private Font _middleFont = new Font("Arial", 11.75F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(0));
        private Font _defaultFont = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(0));

        /// <summary>
        /// Filled by SetRadioButtons. RadioButtonIndex scans this list, so it reports -1 until
        /// BuildForm has run.
        /// </summary>
        private List<CheckEdit> _radioButtonCtrls = new List<CheckEdit>();
        /// <summary>
        /// Captions separated by '|', one radio button each.
        /// </summary>
        private string _radioButtons = "";
        private int _defaultRadioButtonIndex;
        public int DefaultRadioButtonIndex
        {
            get { return _defaultRadioButtonIndex; }
            set { _defaultRadioButtonIndex = value; }
        }

        private List<Button> _cmdButtons = new List<Button>();
        /// <summary>
        /// Filled by SetTaskButtons in caption order; LayoutTaskButtons stacks the buttons in this
        /// order.
        /// </summary>
        private List<GenericDialog_Form_TaskButton> _taskButtonCtrls = new List<GenericDialog_Form_TaskButton>();
        private string _taskButtons = "";
        /// <summary>
        /// Stays -1 until OnTaskButton_Click stores the clicked button's index.
        /// </summary>
        private int _taskButtonIndex = -1;
        /// <summary>
        /// Re-entrancy guard. LayoutTaskButtons changes heights, which raises the SizeChanged
        /// events that would call it again.
        /// </summary>
        private bool _taskButtonLayoutRunning;

        private bool _useVerificationFlag;

        /// <summary>
        /// Position in the TaskButtons list whose button becomes AcceptButton and initial focus. An
        /// index outside the list selects no button.
        /// </summary>
        private int _defaultTaskButtonIndex;
        /// <summary>
        /// The constructor keeps this 550 default whenever formWidth is zero or negative.
        /// </summary>
        private short _formWidth = 550;
        private bool _useToolWindowOnXP = true;

        /// <summary>
        /// Setting goes through GetDialogTitle, so the window text is derived from resources and
        /// the module name rather than from the value passed.
        /// </summary>
        public string Title
        {
            get { return this.Text; }
            set
            {
                this.Text = GetDialogTitle(value);
            }
        }

        /// <summary>
        /// Only stores the text and repaints. The label text is copied in SetMainInstruction during
        /// BuildForm, so setting this after BuildForm does not change the heading.
        /// </summary>
        public string MainInstruction
        {
            get { return _mainInstruction; }
            set
            {
                _mainInstruction = value;
                Invalidate();
            }
        }

        public string Content
        {
            get { return _lbcContent.Text; }
            set { _lbcContent.Text = value; }
        }

        /// <summary>
        /// The wrapped label and the read-only memo both get the same text. SetExpandedInfo shows
        /// the memo when the main icon is Exception and the label otherwise.
        /// </summary>
        public string ExpandedInfo
        {
            get { return _lbcExpandedInfo.Text; }
            set
            {
                _lbcExpandedInfo.Text = value;
                _meExpandedExceptionInfo.Text = value;
            }
        }


        /// <summary>
        /// Set through FormatDialogId's ref parameter when a negative ID other than -9 is
        /// formatted. Nothing here resets it, so it stays true for the life of the form.
        /// </summary>
        private bool _isDialogIDRandom = false;

        public bool IsDialogIDRandom
        {
            get { return _isDialogIDRandom; }
        }

        /// <summary>
        /// Recomputed on every read, and written into the footer label as a side effect. When both
        /// parts are present they are joined by Environment.NewLine: footer "See log" with DialogID
        /// 42 gives "See log", a line break, then "#00042". With DialogID -9 only the original text
        /// is used. For other negative IDs, each read formats a new random number.
        /// </summary>
        public string Footer
        {
            get
            {
                string dialogID = FormatDialogId(DialogID, ref _isDialogIDRandom);
                string footer = null;
                if (!string.IsNullOrWhiteSpace(_footerOriginal) &&
                    !string.IsNullOrWhiteSpace(dialogID))
                {
                    footer = string.Join(Environment.NewLine, new List<string> { _footerOriginal, dialogID });
                }
                else if (!string.IsNullOrWhiteSpace(_footerOriginal))
                {
                    footer = _footerOriginal;
                }
                else if (!string.IsNullOrWhiteSpace(dialogID))
                {
                    footer = dialogID;
                }
                _lbcFooter.Text = footer;
                return footer;
            }
            // The label shows the original text without the dialog ID until the getter runs again,
            // which SetFooter does during BuildForm.
            set
            {
                _footerOriginal = value;
                _lbcFooter.Text = _footerOriginal;
            }
        }

        /// <summary>
        /// Pads to at least five digits: 42 gives "#00042", while 123456 keeps all six digits.
        /// </summary>
        public const string DialogIDFormat = "#{0:00000}";
        /// <summary>
        /// Used instead of DialogIDFormat for randomly drawn IDs. The color tag depends on the
        /// footer label's AllowHtmlString setting.
        /// </summary>
        private const string _dialogIDDummyFormat = " <color=255, 0, 0>#{0:00000}</color>";

        /// <summary>
        /// -9 means "no ID" and yields null. Any other negative ID is replaced by Random.Next(1,
        /// 9999), a value from 1 to 9998, and the flag is raised. The flag is read after that
        /// branch, so a non-negative ID passed while the flag is already true also gets the dummy
        /// tag. Example: 7 with the flag false gives "#00007".
        /// </summary>
        public static string FormatDialogId(int dialogID, ref bool _isDialogIDRandom)
        {
            string dialogIdStr = null;
            if (dialogID != -9)
            {
                int formatDialogID = dialogID;
                if (dialogID < 0)
                {
                    Random r = new Random();
                    formatDialogID = r.Next(1, 9999);

                    _isDialogIDRandom = true;
                }
                dialogIdStr = string.Format(_isDialogIDRandom ? _dialogIDDummyFormat : DialogIDFormat, formatDialogID);
            }
            return dialogIdStr;
        }


        /// <summary>
        /// The footer text as set by the caller, before any dialog ID is appended.
        /// </summary>
        private string _footerOriginal = null;
        public string FooterOriginal
        {
            get { return _footerOriginal; }
        }

        public string RadioButtons
        {
            get { return _radioButtons; }
            set
            {
                _radioButtons = value;
            }
        }

        /// <summary>
        /// Returns the Tag, which is the caption's position in RadioButtons, of the first checked
        /// control. Returns -1 when none is checked, for example when DefaultRadioButtonIndex was
        /// outside the caption list.
        /// </summary>
        public int RadioButtonIndex
        {
            get
            {
                foreach (CheckEdit rb in _radioButtonCtrls)
                {
                    if (rb.Checked)
                    {
                        return (int)rb.Tag;
                    }
                }
                return -1;
            }
        }

        public string TaskButtons
        {
            get { return _taskButtons; }
            set
            {
                _taskButtons = value;
            }
        }

        public int DefaultTaskButtonIndex
        {
            get { return _defaultTaskButtonIndex; }
            set { _defaultTaskButtonIndex = value; }
        }

        /// <summary>
        /// A value of 0 or more means a task button was clicked, in which case DialogResult is OK.
        /// </summary>
        public int TaskButtonIndex
        {
            get { return _taskButtonIndex; }
        }

        private GenericDialogButtons _buttons = GenericDialogButtons.YesNoCancel;

        public GenericDialogButtons Buttons
        {
            get { return _buttons; }
            set { _buttons = value; }
        }

        /// <summary>
        /// Reads the checkbox directly, so the value only matters when UseVerificationFlag made the
        /// checkbox visible.
        /// </summary>
        public bool VerificationCheckBoxChecked
        {
            get { return _ceVerify.Checked; }
            set { _ceVerify.Checked = value; }
        }

        /// <summary>
        /// Left and right insets for radio and task buttons. They are doubled where applied, giving
        /// 20 pixels on each side.
        /// </summary>
        private int _marginLeft = 10;
        private int _marginRight = 10;

        public short FormWidth
        {
            get { return _formWidth; }
            set { _formWidth = value; }
        }

        /// <summary>
        /// Cached from Height on first read. BuildForm overwrites the cache after sizing, and later
        /// resizes, such as expanding the details, are not reflected.
        /// </summary>
        private int _formHeight = 0;
        public int FormHeight
        {
            get
            {
                if (_formHeight <= 0)
                {
                    _formHeight = Height;
                }
                return _formHeight;
            }
        }

        /// <summary>
        /// BuildForm switches the border style to FixedToolWindow whenever this is true; it
        /// defaults to true in both the field and the constructors.
        /// </summary>
        public bool UseToolWindowOnXP
        {
            get { return _useToolWindowOnXP; }
            set { _useToolWindowOnXP = value; }
        }

        /// <summary>
        /// Read in the Shown handler, which picks a system sound from the main icon.
        /// </summary>
        private bool _playSystemSounds;

        public bool PlaySystemSounds
        {
            get { return _playSystemSounds; }
            set { _playSystemSounds = value; }
        }

        private Icon _formIcon = null;

        /// <summary>
        /// GetDialogIcon swaps a null value for LogHelper.LocalizedModuleIcon, so clearing this can
        /// still leave an icon. BuildForm applies the result to the window.
        /// </summary>
        public Icon FormIcon
        {
            get { return _formIcon; }
            set { _formIcon = GetDialogIcon(value); }
        }

        private Image _formImage = null;

        /// <summary>
        /// A non-null image is converted into FormIcon. Assigning null leaves the current FormIcon
        /// as it is.
        /// </summary>
        public Image FormImage
        {
            get { return _formImage; }
            set
            {
                _formImage = value;
                if (_formImage != null)
                {
                    FormIcon = GetFormIconFromImage(_formImage);
                }
            }
        }

        private string _formImagePath = null;

        /// <summary>
        /// Only an existing file is loaded. A file that exists but is not an image makes
        /// Image.FromFile throw here.
        /// </summary>
        public string FormImagePath
        {
            get { return _formImagePath; }
            set
            {
                _formImagePath = value;
                if (!string.IsNullOrEmpty(_formImagePath) && File.Exists(_formImagePath))
                {
                    FormIcon = GetFormIconFromPath(_formImagePath);
                }
            }
        }

        private bool _expanded = false;

        /// <summary>
        /// Only stores the flag; use ExpandDetails to also refresh the toggle label and visibility.
        /// Set before BuildForm, it decides whether the details start expanded and are counted in
        /// the height.
        /// </summary>
        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                _expanded = value;
            }
        }

        public bool UseVerificationFlag
        {
            get { return _useVerificationFlag; }
            set
            {
                _useVerificationFlag = value;
            }
        }

        /// <summary>
        /// The caller's allowed skip durations. Once the storage entry has been initialized, the
        /// getter may replace this with the stored value.
        /// </summary>
        private SkipReminderFlagDefinition.SkipReminderFlag _skipReminder;

        /// <summary>
        /// Reads the storage entry for DialogID. On first use, the entry takes this form's flags
        /// and ReduceSkipReminder. While the entry is not reduced and holds None, each read copies
        /// the form's values into it again; otherwise the stored flags replace the form's. Example:
        /// a form built with OneDay|OneWeek on a fresh entry initializes the entry to
        /// OneDay|OneWeek and returns that. If the entry already holds OneDay, the getter returns
        /// OneDay instead.
        /// </summary>
        public SkipReminderFlagDefinition.SkipReminderFlag SkipReminder
        {
            get
            {
                DoNotShowAgainFlagDialogResult result = DoNotShowAgainFlagDialogResultStorage.GetDefinition(DialogID);
                if (!result.IsDefaultSkipReminderInit)
                {
                    result.ReduceSkipReminder = ReduceSkipReminder;
                    result.SkipReminder = _skipReminder;
                    result.IsDefaultSkipReminderInit = true;
                }

                if (!result.IsSkipReminderReduced && result.SkipReminder == SkipReminderFlagDefinition.SkipReminderFlag.None)
                {
                    result.ReduceSkipReminder = ReduceSkipReminder;
                    result.SkipReminder = _skipReminder;
                }
                else
                {
                    _skipReminder = result.SkipReminder;
                }
                return _skipReminder;
            }
            // Stores only; the storage entry is consulted the next time the getter runs, which
            // happens in BuildForm.
            set
            {
                _skipReminder = value;
            }
        }

        private bool _reduceSkipReminder;

        public bool ReduceSkipReminder
        {
            get { return _reduceSkipReminder; }
            set { _reduceSkipReminder = value; }
        }

        /// <summary>
        /// Every read goes through the SkipReminder getter and therefore touches the storage entry.
        /// </summary>
        private bool UseSkipReminder
        {
            get { return SkipReminder != SkipReminderFlagDefinition.SkipReminderFlag.None; }
        }

        /// <summary>
        /// Converts the lookup's current description string back into a flag through
        /// SkipReminderFlagDefinition.
        /// </summary>
        public SkipReminderFlagDefinition.SkipReminderFlag CurrentSkipReminder
        {
            get { return SkipReminderFlagDefinition.ToSkipReminderFlag(_lueSkipReminder.EditValue); }
        }

        /// <summary>
        /// True when there is no expanded text. SetExpandedInfo and SetButtons treat true as "no
        /// details section".
        /// </summary>
        public bool UseExpandInfo
        {
            get { return string.IsNullOrEmpty(ExpandedInfo); }
        }

        /// <summary>
        /// -9 is the "no ID" value: FormatDialogId returns null for it, and ShowHelpRequested skips
        /// it because it is below zero.
        /// </summary>
        private int _dialogID = -9;

        public int DialogID
        {
            get { return _dialogID; }
            set { _dialogID = value; }
        }

        /// <summary>
        /// Zero or negative. BuildForm sets it to how much shorter the instruction and content are
        /// than the icon column, and the value is added to the expanded-details height so the space
        /// beside the icon is not counted twice.
        /// </summary>
        private int _imageHeigtDiff;

        public string ShowDialogKey { get; set; } = "GenericDialogForm";

        /// <summary>
        /// Spacing in pixels that InitializeComponent uses for most margins and paddings.
        /// </summary>
        private const int _margin = 10;

        /// <summary>
        /// Only stores settings; nothing is measured or laid out until BuildForm, which the
        /// ShowDialog overloads call. Leaving the optional values at their defaults reproduces the
        /// field defaults, except mainIcon, footerIcon, buttons and mainInstruction, which become
        /// None, None, None and null.
        /// </summary>
        public GenericDialogForm(int dialogID = -9, string title = null, string mainInstruction = null, string content = null,
            GenericDialogButtons buttons = GenericDialogButtons.None, GenericDialogIcons mainIcon = GenericDialogIcons.None, string expandedInfo = null,
            string footer = null, GenericDialogIcons footerIcon = GenericDialogIcons.None,
            bool useVerificationFlag = false,
            string taskButtons = null, int defaultTaskButtonIndex = 0,
            string radioButtons = null, int defaultRadioButtonIndex = 0,
            bool useToolWindowOnXP = true, short formWidth = 550, bool playSystemSounds = false,
            Icon formIcon = null, Image formImage = null,
            SkipReminderFlagDefinition.SkipReminderFlag skipReminder = SkipReminderFlagDefinition.SkipReminderFlag.None, bool reduceSkipReminder = false,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null,
            string showDialogKey = "GenericDialogForm"
            )
        {
            // Must run first because the setters below write into designer controls such as the
            // content, expanded-info and footer labels.
            InitializeComponent();
            DialogID = dialogID;
            Title = title;
            MainInstruction = mainInstruction;
            Content = content;
            ExpandedInfo = expandedInfo;
            Footer = footer;
            UseVerificationFlag = useVerificationFlag;
            SkipReminder = skipReminder;
            ReduceSkipReminder = reduceSkipReminder;
            RadioButtons = radioButtons;
            TaskButtons = taskButtons;
            Buttons = buttons;
            MainIcon = mainIcon;
            FooterIcon = footerIcon;
            DefaultTaskButtonIndex = defaultTaskButtonIndex;
            DefaultRadioButtonIndex = defaultRadioButtonIndex;
            UseToolWindowOnXP = useToolWindowOnXP;
            PlaySystemSounds = playSystemSounds;
            // Goes through GetDialogIcon, so a null formIcon still picks up the module icon when
            // one exists.
            FormIcon = formIcon;
            // Applied after FormIcon so that an image, when given, replaces that icon.
            if (formImage != null)
            {
                FormImage = formImage;
            }

            // Zero or negative keeps the 550 default.
            if (formWidth > 0)
            {
                FormWidth = formWidth;
            }

            // May be null; GetButtonText recreates the dictionary when needed.
            ButtonTexts = buttonTexts;

            ShowDialogKey = showDialogKey;
        }

        /// <summary>
        /// Passes null for both icon and image. FormIcon first takes the module-icon fallback, and
        /// FormImagePath then replaces it when the file exists.
        /// </summary>
        public GenericDialogForm(int dialogID = -9, string title = null, string mainInstruction = null, string content = null,
            GenericDialogButtons buttons = GenericDialogButtons.None, GenericDialogIcons mainIcon = GenericDialogIcons.None, string expandedInfo = null,
            string footer = null, GenericDialogIcons footerIcon = GenericDialogIcons.None,
            bool useVerificationFlag = false,
            string taskButtons = null, int defaultTaskButtonIndex = 0,
            string radioButtons = null, int defaultRadioButtonIndex = 0,
            bool useToolWindowOnXP = true, short formWidth = 550, bool playSystemSounds = false,
            string formImagePath = null,
            SkipReminderFlagDefinition.SkipReminderFlag skipReminder = SkipReminderFlagDefinition.SkipReminderFlag.None, bool reduceSkipReminder = false,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null,
            string showDialogKey = "GenericDialogForm"
            ) :
            this(dialogID, title, mainInstruction, content, buttons, mainIcon, expandedInfo, footer, footerIcon, useVerificationFlag,
            taskButtons, defaultTaskButtonIndex, radioButtons, defaultRadioButtonIndex,
            useToolWindowOnXP, formWidth, playSystemSounds,
            null, null,
            skipReminder, reduceSkipReminder, buttonTexts, showDialogKey)
        {
            FormImagePath = formImagePath;
        }
        private static string GetDialogTitle(string title = null)
        {
            // The parameter is overwritten at once. The result depends only on
            // PlantToolsResources.ApplicationName and LogHelper.LocalizedModuleName, and the
            // module name wins when it is not blank.
            title = PlantToolsResources.ApplicationName;
            string _moduleName = LogHelper.LocalizedModuleName;
            if (!string.IsNullOrWhiteSpace(_moduleName))
            {
                title = _moduleName;
            }
            return title;
        }
        /// <summary>
        /// A given icon is returned unchanged. Null falls back to LogHelper.LocalizedModuleIcon,
        /// which may itself be null.
        /// </summary>
        private static Icon GetDialogIcon(Icon icon = null)
        {
            if (icon == null)
            {
                icon = null;
                Icon _icon = LogHelper.LocalizedModuleIcon;
                if (_icon != null)
                {
                    icon = _icon;
                }
            }
            return icon;
        }

        /// <summary>
        /// The form is built before the storage check, so BuildForm runs even when the dialog is
        /// then skipped. Parking the form at -99999 keeps it from flashing at a default spot before
        /// UpdateLocation places it in the Shown handler. When the storage says the dialog is not
        /// to be shown now, the caller gets DialogResult.Abort, which the GenericDialog calls read
        /// as "not shown" and answer with the stored result; no window appears.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            BuildForm();

            // Without Manual, the CenterParent start position from InitializeComponent would
            // override the parked coordinates.
            StartPosition = FormStartPosition.Manual;

            Top = -99999;
            Left = -99999;
            // Lets UpdateLocation place the window when it is shown, even if an earlier showing of
            // this instance turned repositioning off.
            _baseMove = true;

            if (DoNotShowAgainFlagDialogResultStorage.GetDefinition(DialogID).ShowNow)
            {
                return base.ShowDialog();
            }
            return DialogResult.Abort;
        }
        /// <summary>
        /// A null owner falls back to the parameterless overload. Otherwise the start position and
        /// off-screen parking are left untouched, and the same Abort result applies when the
        /// dialog is suppressed.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            if (owner == null)
            {
                return ShowDialog();
            }

            BuildForm();

            if (DoNotShowAgainFlagDialogResultStorage.GetDefinition(DialogID).ShowNow)
            {
                return base.ShowDialog(owner);
            }
            return DialogResult.Abort;
        }
        /// <summary>
        /// Public, and also called by both ShowDialog overloads. Each call creates new radio and
        /// task-button controls and appends them to the panels and lists. It also reads
        /// SkipReminder, which writes to the storage entry. Order matters: the fonts must exist
        /// before SetTaskButtons, and _imageHeigtDiff must be set before SetExpandedInfo.
        /// </summary>
        public void BuildForm()
        {
            // The other two fonts take this family, so the heading and the task buttons follow
            // whatever font the content label resolves to.
            _defaultFont = _lbcContent.Font;
            _middleFont = new Font(_defaultFont.FontFamily, 11.75F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(0));
            _largeFont = new Font(_defaultFont.FontFamily, 14.25F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(0));

            _lbMainInstruction.Font = _largeFont;
            _lbMainInstruction.ForeColor = TextColorLargeNormal;

            int height = 0;
            int mainContentsRowHeight = 0;
            int mainCalc_1 = SetMainImage(_mainIcon);
            int mainCalc_2 = SetMainInstruction();
            mainCalc_2 += SetContent();
            // Text and icon sit side by side, so the top row is as tall as the taller of the two.
            // Example: the icon column is 10 + 64 + 10 = 84, and an instruction of 23 plus content
            // of 23 gives 46, so the row counts 84.
            mainContentsRowHeight += Math.Max(mainCalc_1, mainCalc_2);

            // Continuing the example, 46 - 84 = -38 is kept. When the text is taller than the icon
            // column, the value is 0.
            _imageHeigtDiff = mainCalc_2 - mainContentsRowHeight < 0 ? mainCalc_2 - mainContentsRowHeight : 0;

            // The verification checkbox and the skip-reminder row share the bottom area. When both
            // are requested, only the checkbox appears.
            _ceVerify.Visible = UseVerificationFlag;
            if (UseVerificationFlag)
            {
                _ceVerify.Text = GetButtonText(GenericDialogButtonKey.Verification);
            }

            bool useSkipReminder = UseSkipReminder && !UseVerificationFlag;
            lpSkipReminder.Visible = useSkipReminder;
            if (useSkipReminder)
            {
                var dataSource = new List<string>();
                // Listed from shortest to longest, so index 0 below is the shortest span.
                if (SkipReminder.HasFlag(SkipReminderFlagDefinition.SkipReminderFlag.OneDay))
                {
                    dataSource.Add(SkipReminderFlagDefinition.ToDescription(SkipReminderFlagDefinition.SkipReminderFlag.OneDay));
                }
                if (SkipReminder.HasFlag(SkipReminderFlagDefinition.SkipReminderFlag.TwoDays))
                {
                    dataSource.Add(SkipReminderFlagDefinition.ToDescription(SkipReminderFlagDefinition.SkipReminderFlag.TwoDays));
                }
                if (SkipReminder.HasFlag(SkipReminderFlagDefinition.SkipReminderFlag.ThreeDays))
                {
                    dataSource.Add(SkipReminderFlagDefinition.ToDescription(SkipReminderFlagDefinition.SkipReminderFlag.ThreeDays));
                }
                if (SkipReminder.HasFlag(SkipReminderFlagDefinition.SkipReminderFlag.FourDays))
                {
                    dataSource.Add(SkipReminderFlagDefinition.ToDescription(SkipReminderFlagDefinition.SkipReminderFlag.FourDays));
                }
                if (SkipReminder.HasFlag(SkipReminderFlagDefinition.SkipReminderFlag.OneWeek))
                {
                    dataSource.Add(SkipReminderFlagDefinition.ToDescription(SkipReminderFlagDefinition.SkipReminderFlag.OneWeek));
                }
                if (SkipReminder.HasFlag(SkipReminderFlagDefinition.SkipReminderFlag.TwoWeeks))
                {
                    dataSource.Add(SkipReminderFlagDefinition.ToDescription(SkipReminderFlagDefinition.SkipReminderFlag.TwoWeeks));
                }
                // The other spans callers pass (Next1Day..Next32Days, ReminderAlwaysExpired, DoNotShowAgain).
                foreach (SkipReminderFlagDefinition.SkipReminderFlag flag in Enum.GetValues(typeof(SkipReminderFlagDefinition.SkipReminderFlag)))
                {
                    if (flag > SkipReminderFlagDefinition.SkipReminderFlag.TwoWeeks && SkipReminder.HasFlag(flag))
                    {
                        dataSource.Add(SkipReminderFlagDefinition.ToDescription(flag));
                    }
                }
                _lueSkipReminder.Properties.DataSource = dataSource;
                // At least one duration flag must be set in SkipReminder. Otherwise the list is
                // empty and indexing it throws. The first (shortest) listed duration is
                // preselected.
                _lueSkipReminder.EditValue = dataSource[0];
                // The caption comes from ButtonTexts or the SkipReminder resource default.
                _lbcSkipReminder.Text = GetButtonText(GenericDialogButtonKey.SkipReminder);
            }

            // Each Set* call shows or hides its section and returns the pixels it adds, or 0 when
            // hidden.
            mainContentsRowHeight += SetExpandedInfo();
            mainContentsRowHeight += SetRadioButtons();
            mainContentsRowHeight += SetTaskButtons();
            mainContentsRowHeight += SetButtons();
            mainContentsRowHeight += SetFooter();

            height += mainContentsRowHeight;

            // Only the height is replaced; the width is constrained separately through
            // tlpMain.MaximumSize below.
            ClientSize = new Size(ClientSize.Width, height);

            // Caches the height after sizing, so FormHeight reports the built size.
            _formHeight = Height;

            if (UseToolWindowOnXP)
            {
                FormBorderStyle = FormBorderStyle.FixedToolWindow;
            }

            if (FormWidth > 0)
            {
                int horizontalControlMargin = 8;
                // Example: a FormWidth of 550 limits the layout to 550 - 2 * 8 = 534 pixels wide,
                // while its height stays unbounded.
                tlpMain.MaximumSize = new Size(FormWidth - horizontalControlMargin * 2, Int32.MaxValue);
            }
            if (FormIcon != null)
            {
                Icon = FormIcon;
            }
        }

        /// <summary>
        /// A size of zero or less becomes 256. Exception shares the error image, and None or any
        /// unlisted value returns null, which SetMainImage leaves unapplied.
        /// </summary>
        public static Image GetSysIcon(GenericDialogIcons mainIcon, int size)
        {
            if (size <= 0)
            {
                size = 256;
            }
            switch (mainIcon)
            {
                case GenericDialogIcons.Information:
                    {
                        return GetResourceImage("SysIcon_Information", size);
                    }
                case GenericDialogIcons.Question:
                    {
                        return GetResourceImage("SysIcon_Question", size);
                    }
                case GenericDialogIcons.Warning:
                    {
                        return GetResourceImage("SysIcon_Warning", size);
                    }
                case GenericDialogIcons.Error:
                case GenericDialogIcons.Exception:
                    {
                        return GetResourceImage("SysIcon_Error", size);
                    }
            }
            return null;
        }

        /// <summary>
        /// Tries three resource names in turn: "key_SxS", then "key_S", then the bare key. Example:
        /// ("SysIcon_Warning", 64) looks up SysIcon_Warning_64x64, then SysIcon_Warning_64, then
        /// SysIcon_Warning. Returns null when none exists; a found object that is not a Bitmap
        /// makes the cast throw.
        /// </summary>
        public static Bitmap GetResourceImage(string imageKey, int size = -1)
        {
            string imageId = $"{imageKey}_{size}x{size}";
            object resourceObject = PlantToolsResources.ResourceManager.GetObject(imageId, PlantToolsResources.Culture);
            if (resourceObject == null)
            {
                imageId = $"{imageKey}_{size}";
                resourceObject = PlantToolsResources.ResourceManager.GetObject(imageId, PlantToolsResources.Culture);
            }
            if (resourceObject == null)
            {
                imageId = imageKey;
                resourceObject = PlantToolsResources.ResourceManager.GetObject(imageId, PlantToolsResources.Culture);
            }

            return (Bitmap)resourceObject;
        }

        /// <summary>
        /// The returned height is 10 + 64 + 10 = 84 from the designer margins, even when the icon
        /// is hidden for None, so the top row is never shorter than that.
        /// </summary>
        internal int SetMainImage(GenericDialogIcons mainIcon)
        {
            _peMain.Size = new Size(64, 64);
            Image sysIcon = GetSysIcon(mainIcon, _peMain.Size.Height);
            if (sysIcon != null)
            {
                _peMain.Image = sysIcon;
            }

            _peMain.Visible = _mainIcon != GenericDialogIcons.None;

            return _peMain.Margin.Top + _peMain.Height + _peMain.Margin.Bottom;
        }

        /// <summary>
        /// Returns the label's current height whether or not it is shown, so a hidden heading still
        /// adds to the top row.
        /// </summary>
        internal int SetMainInstruction()
        {
            if (!string.IsNullOrEmpty(_mainInstruction))
            {
                _lbMainInstruction.Visible = true;
                _lbMainInstruction.Text = _mainInstruction;
            }
            else
            {
                _lbMainInstruction.Visible = false;
            }
            return _lbMainInstruction.Height;
        }

        /// <summary>
        /// Unlike the heading, hidden content adds nothing.
        /// </summary>
        internal int SetContent()
        {
            bool contentVisible = !string.IsNullOrEmpty(Content);
            _lbcContent.Visible = contentVisible;
            if (contentVisible)
            {
                return _lbcContent.Height;
            }
            return 0;
        }

        /// <summary>
        /// Captions are split on '|' with empty entries kept, so "A||B" makes three buttons, one of
        /// them blank. The shared RadioGroupIndex makes the check boxes behave as one radio group.
        /// Height is 12 plus each control's height, so three 23-pixel buttons give 12 + 69 = 81.
        /// Only the button at DefaultRadioButtonIndex starts checked.
        /// </summary>
        internal int SetRadioButtons()
        {
            int height = 0;
            _pnlRadioButtons.Visible = !string.IsNullOrEmpty(_radioButtons);
            if (!string.IsNullOrEmpty(_radioButtons))
            {
                string[] buttons = _radioButtons.Split(new char[] { '|' });

                int radioButtonsHeight = 12;
                for (int i = 0; i < buttons.Length; i++)
                {
                    CheckEdit rb = new CheckEdit()
                    {
                        Parent = _pnlRadioButtons,
                        MinimumSize = new Size(0, 23)
                    };
                    rb.Properties.AutoWidth = true;
                    rb.Properties.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
                    rb.Properties.Caption = buttons[i];
                    rb.Properties.RadioGroupIndex = 12345;
                    rb.Location = new Point(_marginLeft * 2, 4 + i * rb.Height);
                    rb.Checked = _defaultRadioButtonIndex == i;
                    // Width follows the form's current width minus the left offset and 15 pixels;
                    // the anchor then tracks later width changes.
                    rb.Width = Width - rb.Left - 15;
                    rb.Tag = i;
                    rb.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    rb.Margin = new Padding(_marginLeft * 2, 0, _marginRight * 2, 0);
                    radioButtonsHeight += rb.Height;
                    _radioButtonCtrls.Add(rb);
                }
                _pnlRadioButtons.Height = radioButtonsHeight;
                height = _pnlRadioButtons.Height;
            }

            return height;
        }

        /// <summary>
        /// Uses the same '|' splitting as the radio buttons. The default task button becomes both
        /// the focus target for Shown and the form's AcceptButton, which SetButtons keeps unless
        /// FocusCancelButton is set. A size change of any button or of the panel reruns the
        /// stacking.
        /// </summary>
        internal int SetTaskButtons()
        {
            int height = 0;
            _pnlTaskButtons.Visible = !string.IsNullOrEmpty(_taskButtons);
            if (!string.IsNullOrEmpty(_taskButtons))
            {
                string[] buttons = _taskButtons.Split(new char[] { '|' });
                for (int i = 0; i < buttons.Length; i++)
                {
                    GenericDialog_Form_TaskButton cmd = new GenericDialog_Form_TaskButton(_middleFont, _defaultFont)
                    {
                        Parent = _pnlTaskButtons,
                        Location = new Point(_marginLeft * 2, 0)
                    };
                    cmd.Text = buttons[i];
                    // Height comes from the button's own GetBestHeight for its text and width.
                    cmd.Size = new Size(Width - cmd.Left - 15 - _marginRight * 2, cmd.GetBestHeight());
                    cmd.Tag = i;
                    cmd.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    cmd.Margin = new Padding(_marginLeft * 2, 0, _marginRight * 2, 0);
                    cmd.Click += OnTaskButton_Click;
                    if (i == _defaultTaskButtonIndex)
                    {
                        _focusControl = cmd;
                        AcceptButton = cmd;
                    }
                    cmd.SizeChanged += OnTaskButtons_SizeChanged;
                    _taskButtonCtrls.Add(cmd);
                }
                _pnlTaskButtons.SizeChanged += OnTaskButtons_SizeChanged;
                height = LayoutTaskButtons();
            }
            return height;
        }

        /// <summary>
        /// Stacks the task buttons top to bottom, starting at 8 pixels, and sizes the panel to 16
        /// plus their heights, which leaves 8 pixels below the last button. Example: two buttons of
        /// 40 get tops 8 and 48 and a 96-pixel panel. A nested call returns the current panel
        /// height without laying out again.
        /// </summary>
        private int LayoutTaskButtons()
        {
            if (_taskButtonLayoutRunning)
            {
                return _pnlTaskButtons.Height;
            }

            int top = 8;
            int taskButtonsHeight = 16;

            _taskButtonLayoutRunning = true;
            _pnlTaskButtons.SuspendLayout();
            try
            {
                foreach (GenericDialog_Form_TaskButton cmd in _taskButtonCtrls)
                {
                    // Recomputed each time because a width change can rewrap the text and change
                    // the best height.
                    cmd.Height = cmd.GetBestHeight();
                    cmd.Top = top;
                    top += cmd.Height;
                    taskButtonsHeight += cmd.Height;
                }

                _pnlTaskButtons.Height = taskButtonsHeight;
            }
            finally
            {
                _pnlTaskButtons.ResumeLayout(false);
                _taskButtonLayoutRunning = false;
            }

            return taskButtonsHeight;
        }

        private void OnTaskButtons_SizeChanged(object sender, EventArgs e)
        {
            LayoutTaskButtons();
        }

        public string Button1Text
        {
            get
            {
                return _btnButton1.Text;
            }
            set
            {
                _btnButton1.Text = value;
            }
        }

        public string Button2Text
        {
            get
            {
                return _btnButton2.Text;
            }
            set
            {
                _btnButton2.Text = value;
            }
        }

        public string Button3Text
        {
            get
            {
                return _btnButton3.Text;
            }
            set
            {
                _btnButton3.Text = value;
            }
        }

        /// <summary>
        /// Button1 sits in the rightmost column, Button2 in the middle and Button3 on the left.
        /// Each case sets captions, DialogResults and the default accept and cancel buttons. For
        /// YesNoCancel that gives Yes, No, Cancel from left to right, with Enter meaning Yes and
        /// Esc meaning Cancel. Close reports DialogResult.Cancel. Returns the button panel's
        /// height, or 0 when the panel is hidden.
        /// </summary>
        internal int SetButtons()
        {
            int height = 0;
            IButtonControl acceptButton = null;
            IButtonControl cancelButton = null;

            switch (_buttons)
            {
                case GenericDialogButtons.YesNo:
                    {
                        _btnButton3.Visible = false;

                        Button2Text = GetButtonText(GenericDialogButtonKey.Yes);
                        _btnButton2.DialogResult = DialogResult.Yes;

                        Button1Text = GetButtonText(GenericDialogButtonKey.No);
                        _btnButton1.DialogResult = DialogResult.No;

                        acceptButton = _btnButton2;
                        cancelButton = _btnButton1;
                        break;
                    }
                case GenericDialogButtons.YesNoCancel:
                    {
                        Button3Text = GetButtonText(GenericDialogButtonKey.Yes);
                        _btnButton3.DialogResult = DialogResult.Yes;

                        Button2Text = GetButtonText(GenericDialogButtonKey.No);
                        _btnButton2.DialogResult = DialogResult.No;

                        Button1Text = GetButtonText(GenericDialogButtonKey.Cancel);
                        _btnButton1.DialogResult = DialogResult.Cancel;

                        acceptButton = _btnButton3;
                        cancelButton = _btnButton1;
                        break;
                    }
                case GenericDialogButtons.OKCancel:
                    {
                        _btnButton3.Visible = false;

                        Button2Text = GetButtonText(GenericDialogButtonKey.OK);
                        _btnButton2.DialogResult = DialogResult.OK;

                        Button1Text = GetButtonText(GenericDialogButtonKey.Cancel);
                        _btnButton1.DialogResult = DialogResult.Cancel;

                        acceptButton = _btnButton2;
                        cancelButton = _btnButton1;
                        break;
                    }
                case GenericDialogButtons.OK:
                    {
                        _btnButton3.Visible = false;
                        _btnButton2.Visible = false;

                        Button1Text = GetButtonText(GenericDialogButtonKey.OK);
                        _btnButton1.DialogResult = DialogResult.OK;

                        acceptButton = _btnButton1;
                        cancelButton = _btnButton1;
                        break;
                    }
                case GenericDialogButtons.Close:
                    {
                        _btnButton3.Visible = false;
                        _btnButton2.Visible = false;

                        Button1Text = GetButtonText(GenericDialogButtonKey.Close);
                        _btnButton1.DialogResult = DialogResult.Cancel;

                        acceptButton = _btnButton1;
                        cancelButton = _btnButton1;
                        break;
                    }
                case GenericDialogButtons.Cancel:
                    {
                        _btnButton3.Visible = false;
                        _btnButton2.Visible = false;

                        Button1Text = GetButtonText(GenericDialogButtonKey.Cancel);
                        _btnButton1.DialogResult = DialogResult.Cancel;

                        acceptButton = _btnButton1;
                        cancelButton = _btnButton1;
                        break;
                    }
                case GenericDialogButtons.None:
                default:
                    {
                        _btnButton3.Visible = false;
                        _btnButton2.Visible = false;
                        _btnButton1.Visible = false;
                        break;
                    }
            }


            // FocusCancelButton takes precedence over any AcceptButton a task button has set.
            if (_focusCancelButton && cancelButton != null)
            {
                AcceptButton = cancelButton;
            }

            // Checked against null so that a default task button stays the AcceptButton.
            if (AcceptButton == null)
            {
                AcceptButton = acceptButton;
            }

            if (CancelButton == null)
            {
                CancelButton = cancelButton;
            }

            // The title-bar close box is kept only for Cancel, Close, OKCancel and YesNoCancel.
            // YesNo, OK and None lose it.
            ControlBox = _buttons == GenericDialogButtons.Cancel || _buttons == GenericDialogButtons.Close ||
                         _buttons == GenericDialogButtons.OKCancel || _buttons == GenericDialogButtons.YesNoCancel;

            // The panel also hosts the details toggle and the verification checkbox, so it stays
            // visible whenever either is in use, even without command buttons.
            if (!UseVerificationFlag && UseExpandInfo && _buttons == GenericDialogButtons.None)
            {
                _pnlButtons.Visible = false;
            }
            else
            {
                height = _pnlButtons.Height;
            }

            return height;
        }

        /// <summary>
        /// Reads Footer, which appends the dialog ID and updates the label. Panel height is the
        /// label height plus 16, and at least 28: a 13-pixel label gives 29. Returns 0 when there
        /// is neither footer text nor an ID.
        /// </summary>
        internal int SetFooter()
        {
            int footerHeight = 0;
            string footer = Footer;

            _pnlFooter.Visible = !string.IsNullOrEmpty(Footer);

            if (!string.IsNullOrEmpty(Footer))
            {
                _pnlFooter.Height = Math.Max(28, _lbcFooter.Height + 16);
                // None falls into the default branch and gets the information image, which is then
                // hidden below.
                switch (_footerIcon)
                {
                    case GenericDialogIcons.Information:
                    default:
                        _peFooter.Image = GetSysIcon(GenericDialogIcons.Information, 16);
                        break;
                    case GenericDialogIcons.Question:
                        _peFooter.Image = GetSysIcon(GenericDialogIcons.Question, 16);
                        break;
                    case GenericDialogIcons.Warning:
                        _peFooter.Image = GetSysIcon(GenericDialogIcons.Warning, 16);
                        break;
                    case GenericDialogIcons.Error:
                    case GenericDialogIcons.Exception:
                        _peFooter.Image = GetSysIcon(GenericDialogIcons.Error, 16);
                        break;
                }
                _peFooter.Visible = _footerIcon != GenericDialogIcons.None;

                footerHeight = _pnlFooter.Height;

                // Without an icon, the label takes the icon's left margin, so the text starts
                // where the icon would have been.
                if (_footerIcon == GenericDialogIcons.None)
                {
                    Padding margin = _lbcFooter.Margin;
                    Padding imageMargin = _peFooter.Margin;
                    _lbcFooter.Margin = new Padding(imageMargin.Left, margin.Top, margin.Right, margin.Bottom);
                }
            }

            return footerHeight;
        }

        /// <summary>
        /// An Exception main icon switches the details from the label to the scrollable memo.
        /// </summary>
        private bool IsExceptionInfo
        {
            get
            {
                return (_mainIcon == GenericDialogIcons.Exception);
            }
        }

        public static Color TextColorDefault
        {
            get
            {
                return _textColorDefault;
            }
            set
            {
                _textColorDefault = value;
            }
        }

        public static Color TextColorLargeNormal
        {
            get
            {
                return _textColorLargeNormal;
            }
            set
            {
                _textColorLargeNormal = value;
            }
        }

        public static Color TextColorLargeMouseOver
        {
            get
            {
                return _textColorLargeMouseOver;
            }
            set
            {
                _textColorLargeMouseOver = value;
            }
        }

        public static Color TextColorLargeDown
        {
            get
            {
                return _textColorLargeDown;
            }
            set
            {
                _textColorLargeDown = value;
            }
        }

        /// <summary>
        /// With no expanded text, the toggle and label are hidden. Otherwise SetExpandedButton
        /// decides visibility from _expanded, and only an expanded section adds height. That sum
        /// includes both the label and memo heights, whichever one is visible, plus
        /// _imageHeigtDiff.
        /// </summary>
        internal int SetExpandedInfo()
        {
            int height = 0;
            if (UseExpandInfo)
            {
                _lbcExpandedInfo.Visible = false;
                _lbShowHideDetails.Visible = false;
            }
            else
            {
                // Provisional; SetExpandedButton, called next, recomputes both from _expanded.
                _lbcExpandedInfo.Visible = !IsExceptionInfo;
                _meExpandedExceptionInfo.Visible = IsExceptionInfo;
                SetExpandedButton();
                if (_expanded)
                {
                    height = _lbcExpandedInfo.Height + _meExpandedExceptionInfo.Height + _imageHeigtDiff;
                }
            }

            return height;
        }

        /// <summary>
        /// The divider follows the label, so it shows only for expanded non-exception details.
        /// Update repaints the toggle at once, so the new caption and arrow appear during the mouse
        /// press.
        /// </summary>
        internal void SetExpandedButton()
        {
            _lbcExpandedInfo.Visible = !IsExceptionInfo && _expanded;
            _pnlExpandedInfoDivider.Visible = _lbcExpandedInfo.Visible;
            _meExpandedExceptionInfo.Visible = IsExceptionInfo && _expanded;
            _lbShowHideDetails.Text = _expanded ? GetButtonText(GenericDialogButtonKey.HideDetails) : GetButtonText(GenericDialogButtonKey.ShowDetails);
            _lbShowHideDetails.ImageOptions.Image = _expanded ? DefTextImages[arrow_up_bw] : DefTextImages[arrow_down_bw];
            _lbShowHideDetails.Update();
        }

        /// <summary>
        /// Only visibility, caption and arrow change; BuildForm's height sums are not rerun.
        /// </summary>
        public void ExpandDetails(bool expand = true)
        {
            _expanded = expand;
            SetExpandedButton();
        }

        /// <summary>
        /// Scales the image to fit inside the requested box while keeping its aspect ratio, using
        /// the smaller of the two ratios. Example: 256x128 into 64x64 gives ratios of 0.25 and 0.5,
        /// so the scale is 0.25 and the result is 64x32.
        /// </summary>
        private Image ResizeBitmap(Image SrcImg, int NewWidth, int NewHeight)
        {
            float Width;
            float Height;
            float Ratio;
            int NWidth;
            int NHeight;

            Width = SrcImg.Width;
            Height = SrcImg.Height;

            float hRatio = NewHeight / Height;
            float wRatio = NewWidth / Width;

            Ratio = hRatio < wRatio ? hRatio : wRatio;

            NWidth = (int)(Width * Ratio);
            NHeight = (int)(Height * Ratio);

            Bitmap RszBmp = new Bitmap(NWidth, NHeight);
            using (Graphics g = Graphics.FromImage(RszBmp))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(SrcImg, 0, 0, NWidth, NHeight);
            }
            return RszBmp;
        }

        /// <summary>
        /// The Tag holds the button's index in TaskButtons. Setting DialogResult closes the modal
        /// form with OK, so callers tell a task choice from a command button by TaskButtonIndex
        /// being 0 or more.
        /// </summary>
        private void OnTaskButton_Click(object sender, EventArgs e)
        {
            _taskButtonIndex = (int)((GenericDialog_Form_TaskButton)sender).Tag;
            DialogResult = DialogResult.OK;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// Hovering shows the color arrow of the current direction; MouseLeave restores the
        /// black-and-white one.
        /// </summary>
        private void OnDetails_MouseEnter(object sender, EventArgs e)
        {
            _lbShowHideDetails.ImageOptions.Image = _expanded ? DefTextImages[arrow_up_color] : DefTextImages[arrow_down_color];
        }

        private void OnDetails_MouseLeave(object sender, EventArgs e)
        {
            _lbShowHideDetails.ImageOptions.Image = _expanded ? DefTextImages[arrow_up_bw] : DefTextImages[arrow_down_bw];
        }

        /// <summary>
        /// Runs after MouseDown has already toggled _expanded, so it shows the color arrow of the
        /// new direction.
        /// </summary>
        private void OnDetails_MouseUp(object sender, MouseEventArgs e)
        {
            _lbShowHideDetails.ImageOptions.Image = _expanded ? DefTextImages[arrow_up_color] : DefTextImages[arrow_down_color];
        }

        private void OnDetails_MouseDown(object sender, MouseEventArgs e)
        {
            // Cleared first so the size change caused by expanding or collapsing does not move the
            // window again through UpdateLocation.
            _baseMove = false;
            ExpandDetails(!_expanded);
        }

        /// <summary>
        /// Makes the drop-down exactly as wide as the editor, overriding the ContentWidth sizing
        /// whether the list is wider or narrower.
        /// </summary>
        private void OnSkipReminder_Properties_Popup(object sender, EventArgs e)
        {
            PopupLookUpEditForm form = ((sender as DevExpress.Utils.Win.IPopupControl).PopupWindow as PopupLookUpEditForm);
            LookUpEdit parent = sender as DevExpress.XtraEditors.LookUpEdit;
            int width = 0;
            if (parent != null)
            {
                width = parent.Width;
            }
            if (form != null && width > 0)
            {
                if (form.Width > width || form.Width < width)
                {
                    form.Width = width;
                }
            }
        }

        /// <summary>
        /// Set by SetTaskButtons to the default task button, and focused when the form is shown.
        /// </summary>
        private XtraControl _focusControl = null;
        private bool _focusCancelButton = false;
        /// <summary>
        /// When enabled, plays a sound for the main icon; Question uses the same sound as
        /// Information. Then it focuses the default task button and, when FocusCancelButton is set,
        /// the cancel button, so cancel wins. UpdateLocation runs with onShown true, which keeps
        /// repositioning enabled for the next size change.
        /// </summary>
        private void OnGenericDialogForm_Shown(object sender, EventArgs e)
        {
            if (PlaySystemSounds)
            {
                switch (_mainIcon)
                {
                    case GenericDialogIcons.Error:
                    case GenericDialogIcons.Exception:
                        System.Media.SystemSounds.Hand.Play();
                        break;
                    case GenericDialogIcons.Information:
                        System.Media.SystemSounds.Asterisk.Play();
                        break;
                    case GenericDialogIcons.Question:
                        System.Media.SystemSounds.Asterisk.Play();
                        break;
                    case GenericDialogIcons.Warning:
                        System.Media.SystemSounds.Exclamation.Play();
                        break;
                }
            }

            if (_focusControl != null)
            {
                _focusControl.Focus();
            }

            if (_focusCancelButton)
            {
                Control cancelControl = CancelButton as Control;
                if (cancelControl != null)
                {
                    cancelControl.Focus();
                }
            }

            UpdateLocation(onShown: true);
        }

        /// <summary>
        /// Copies the image into a new Bitmap, marks it 256 dpi, and wraps a native icon handle
        /// created from it. Returns null for a null image.
        /// </summary>
        public static Icon GetFormIconFromImage(Image formIcon)
        {
            if (formIcon != null)
            {
                Bitmap bm = new Bitmap(formIcon);
                bm.SetResolution(256, 256);
                return Icon.FromHandle(bm.GetHicon());
            }
            return null;
        }

        /// <summary>
        /// Image.FromFile throws for a missing or unreadable file; FormImagePath checks that the
        /// file exists before calling this.
        /// </summary>
        public static Icon GetFormIconFromPath(string formIconPath)
        {
            if (!string.IsNullOrEmpty(formIconPath))
            {
                return GetFormIconFromImage(Image.FromFile(formIconPath));
            }
            return null;
        }

        /// <summary>
        /// Shared by every HTML-enabled label, so any link placed in the instruction, content,
        /// expanded info, footer or skip-reminder caption is opened through the shell.
        /// </summary>
        private void OnHyperlinkClick(object sender, HyperlinkClickEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Link) { UseShellExecute = true });
        }

        /// <summary>
        /// Lets the first size change after showing reposition the window, after which
        /// UpdateLocation turns itself off. Before the form is visible these calls do nothing, so
        /// the ClientSize change in BuildForm does not use up that one repositioning.
        /// </summary>
        private void OnGenericDialogForm_SizeChanged(object sender, EventArgs e)
        {
            UpdateLocation(onShown: false);
        }

        /// <summary>
        /// True from construction and from ShowDialog. Cleared after the first repositioning
        /// triggered by a size change, or when the user toggles the details.
        /// </summary>
        private bool _baseMove = true;
        /// <summary>
        /// Static and keyed by DialogID, so dialogs sharing an ID, including the default -9, share
        /// one remembered center point.
        /// </summary>
        private static Dictionary<int, Point> _lastDialogPosition = new Dictionary<int, Point>();
        /// <summary>
        /// At most one pending timer is kept. Closing any dialog disables the pending timer and
        /// starts a new one.
        /// </summary>
        private static PositionTimer _positionTimer = null;
        private const double PositionTimerInterval = 1000.0;

        /// <summary>
        /// Acts only while repositioning is enabled and the form is visible. A center remembered
        /// for this DialogID is restored; otherwise the window is centered on the mouse cursor. The
        /// Shown call leaves repositioning on, while a size-change call turns it off, so later
        /// resizes keep the user's placement.
        /// </summary>
        private void UpdateLocation(bool onShown)
        {
            if (_baseMove && Visible)
            {
                if (_lastDialogPosition != null && _lastDialogPosition.ContainsKey(DialogID))
                {
                    CommonUiUtils.RestoreView(this, _lastDialogPosition[DialogID], ClientSize);
                }
                else
                {
                    CommonUiUtils.CenterToCursor(this);
                }
                if (!onShown)
                {
                    _baseMove = false;
                }
            }
        }

        private void OnGenericDialogForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_lastDialogPosition == null)
            {
                _lastDialogPosition = new Dictionary<int, Point>();
            }
            // An existing entry is kept, so the first closing position for an ID stays until the
            // timer removes it.
            if (!_lastDialogPosition.ContainsKey(DialogID))
            {
                _lastDialogPosition[DialogID] = CommonUiUtils.GetDialogCenterPoint(DesktopLocation, Size);
            }

            if (_positionTimer != null && _positionTimer.Enabled)
            {
                _positionTimer.Enabled = false;
                _positionTimer.Elapsed -= OnOnPositionTimer_Elapsed;
                _positionTimer = null;
            }
            // The timer is tied to this DialogID, and when it elapses the remembered position for
            // that ID is dropped. Reopening soon after closing therefore reuses the position,
            // while later openings center on the cursor.
            _positionTimer = new PositionTimer(DialogID, PositionTimerInterval);
            _positionTimer.Elapsed -= OnOnPositionTimer_Elapsed;
            _positionTimer.Elapsed += OnOnPositionTimer_Elapsed;
            _positionTimer.Enabled = true;
        }

        /// <summary>
        /// Removes the timer's DialogID entry, then disables and detaches the timer and clears the
        /// static reference.
        /// </summary>
        private static void OnOnPositionTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            PositionTimer positionTimer = sender as PositionTimer;
            if (_lastDialogPosition.ContainsKey(positionTimer.DialogId))
            {
                _lastDialogPosition.Remove(positionTimer.DialogId);
            }
            positionTimer.Enabled = false;
            positionTimer.Elapsed -= OnOnPositionTimer_Elapsed;
            positionTimer = null;
            _positionTimer = null;
        }

        /// <summary>
        /// F1 on the form opens help for this DialogID, if there is any.
        /// </summary>
        private void OnGenericDialogForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelpRequested(DialogID);
        }

        public static string ShowHelpRequested(int dialogID)
        {
            string helpSourceResxKey = null;
            return ShowHelpRequested(dialogID, out helpSourceResxKey);
        }

        /// <summary>
        /// Skips IDs below zero and runs only when a help viewer exists. Tries a five-digit key,
        /// then a six-digit one: ID 42 tries GenericDialog_00042 and then GenericDialog_000042, and
        /// GetHelpSource appends "_HelpSource" to each. Returns the last base key tried even when
        /// neither was found, or null when skipped. helpSourceResxKey carries the full resource key
        /// of the last lookup.
        /// </summary>
        public static string ShowHelpRequested(int dialogID, out string helpSourceResxKey)
        {
            helpSourceResxKey = null;
            string resx_string_key = null;
            if (dialogID > -1 && HelpViewerBase != null)
            {
                resx_string_key = $"GenericDialog_{dialogID:00000}";
                string helpSource = GetHelpSource(resx_string_key, PlantToolsResources.ResourceManager, PlantToolsResources.Culture, out helpSourceResxKey);

                if (string.IsNullOrEmpty(helpSource))
                {
                    resx_string_key = $"GenericDialog_{dialogID:000000}";
                    helpSource = GetHelpSource(resx_string_key, PlantToolsResources.ResourceManager, PlantToolsResources.Culture, out helpSourceResxKey);
                }

                if (!string.IsNullOrEmpty(helpSource))
                {
                    HelpViewerBase.ShowHelp(helpSource);
                }
            }
            return resx_string_key;
        }

        private static IHelpViewerBase _helpViewerBase = null;

        /// <summary>
        /// Falls back lazily to GenericDialog.HelpViewerBase; while that is null, each read tries
        /// again.
        /// </summary>
        public static IHelpViewerBase HelpViewerBase
        {
            get
            {
                if (_helpViewerBase == null)
                {
                    _helpViewerBase = GenericDialog.HelpViewerBase;
                }
                return _helpViewerBase;
            }
            set
            {
                _helpViewerBase = value;
            }
        }

        /// <summary>
        /// Runs the same lookup, turning any exception into null and discarding the resolved key.
        /// </summary>
        public static string GetHelpSource(string baseKey, ResourceManager resourceManager, CultureInfo resourceCulture)
        {
            try
            {
                string helpSourceResxKey = null;
                return GetHelpSource(baseKey, resourceManager, resourceCulture, out helpSourceResxKey);
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Looks up baseKey + "_HelpSource". A missing, empty or whitespace value, or any exception
        /// thrown by the resource lookup, gives null. helpSourceResxKey is set even when nothing is
        /// found.
        /// </summary>
        public static string GetHelpSource(string baseKey, ResourceManager resourceManager, CultureInfo resourceCulture,
            out string helpSourceResxKey)
        {
            helpSourceResxKey = null;

            try
            {
                helpSourceResxKey = baseKey + "_HelpSource";
                string helpSource = GetString(helpSourceResxKey, resourceManager, resourceCulture);
                if (!string.IsNullOrWhiteSpace(helpSource))
                {
                    return helpSource;
                }
                helpSource = null;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Returns null without a lookup when either the manager or the culture is null.
        /// </summary>
        public static string GetString(string key, ResourceManager resourceManager, CultureInfo resourceCulture)
        {
            if (resourceManager != null && resourceCulture != null)
            {
                return resourceManager.GetString(key, resourceCulture);
            }
            return null;
        }

        private void OnGenericDialogForm_KeyDown(object sender, KeyEventArgs e)
        {
        }
    }
}
