// Stand-in for DevExpress WinForms (DevExpress.LookAndFeel and DevExpress.Skins): skins only style,
// so they are kept as names; skin colours are the system colours.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.LookAndFeel
{
    public class SkinEventArgs : EventArgs
    {
        public SkinEventArgs(string skinName) { SkinName = skinName; }
        public string SkinName { get; }
    }

    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    /// <summary>Names of the built-in skins.</summary>
    public static class SkinStyle
    {
        public const string DevExpress = "DevExpress Style";
        public const string DevExpressDark = "DevExpress Dark Style";
    }

    /// <summary>The look of a control or of the whole application: a skin name and a style.</summary>
    public class UserLookAndFeel : DevExpress.Skins.ISkinProvider
    {
        private static UserLookAndFeel _default;
        private string _skinName = SkinStyle.DevExpress;
        private LookAndFeelStyle _style = LookAndFeelStyle.Skin;
        private bool _useDefault = true;

        public UserLookAndFeel() { }
        public UserLookAndFeel(object owner) { }

        /// <summary>The application-wide look.</summary>
        public static UserLookAndFeel Default
        {
            get { return _default ?? (_default = new UserLookAndFeel()); }
        }

        public string SkinName
        {
            get { return _skinName; }
            set { if (_skinName != value) { _skinName = value; OnStyleChanged(); } }
        }
        public LookAndFeelStyle Style
        {
            get { return _style; }
            set { if (_style != value) { _style = value; OnStyleChanged(); } }
        }
        public bool UseDefaultLookAndFeel
        {
            get { return _useDefault; }
            set { if (_useDefault != value) { _useDefault = value; OnStyleChanged(); } }
        }
        public bool UseWindowsXPTheme { get; set; }

        /// <summary>The look in force: the application's while UseDefaultLookAndFeel is set.</summary>
        public UserLookAndFeel ActiveLookAndFeel
        {
            get { return UseDefaultLookAndFeel && this != Default ? Default.ActiveLookAndFeel : this; }
        }
        public string ActiveSkinName { get { return ActiveLookAndFeel.SkinName; } }

        public event EventHandler StyleChanged;

        /// <summary>
        /// In this stub the palette name is ignored and only the skin is applied; DevExpress also
        /// applies the named palette of that skin.
        /// </summary>
        public void SetSkinStyle(string skinName)
        {
            _useDefault = false;
            _style = LookAndFeelStyle.Skin;
            _skinName = skinName;
            OnStyleChanged();
        }
        public void SetSkinStyle(string skinName, string paletteName) { SetSkinStyle(skinName); }
        public void Assign(UserLookAndFeel source)
        {
            if (source == null) return;
            _skinName = source._skinName;
            _style = source._style;
            _useDefault = source._useDefault;
            OnStyleChanged();
        }

        string DevExpress.Skins.ISkinProvider.SkinName { get { return ActiveSkinName; } }

        protected virtual void OnStyleChanged()
        {
            StyleChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.Skins
{
    public interface ISkinProvider
    {
        string SkinName { get; }
    }

    public static class CommonColors
    {
        public const string Window = "Window";
        public const string WindowText = "WindowText";
        public const string Control = "Control";
        public const string ControlText = "ControlText";
        public const string DisabledText = "DisabledText";
        public const string Highlight = "Highlight";
        public const string HighlightText = "HighlightText";
    }

    /// <summary>Named colours of a skin; here they are the system colours of the same name.</summary>
    public class SkinColors
    {
        public Color GetColor(string name)
        {
            var color = Color.FromName(name);
            return color.IsKnownColor ? color : Color.Empty;
        }
        public Color this[string name] { get { return GetColor(name); } }
    }

    /// <summary>The image of a skin element, with its frame count.</summary>
    public class SkinImage
    {
        public Image Image { get; private set; }
        public Color TransparentColor { get; private set; }
        public int ImageCount { get; set; } = 1;
        public void SetImage(Image image, Color transparentColor)
        {
            Image = image;
            TransparentColor = transparentColor;
        }
    }

    public class SkinElement
    {
        public SkinElement(string name) { ElementName = name; }
        public string ElementName { get; }
        public SkinImage Image { get; } = new SkinImage();
        public SkinColors Colors { get; } = new SkinColors();
    }

    public class Skin
    {
        private readonly Dictionary<string, SkinElement> _elements = new Dictionary<string, SkinElement>();

        public Skin(string name) { Name = name; }
        public string Name { get; }
        public SkinColors Colors { get; } = new SkinColors();
        public SkinElement this[string elementName]
        {
            // An element the skin does not define is created empty and kept here; DevExpress gives
            // null for such an element.
            get
            {
                if (!_elements.TryGetValue(elementName, out var element))
                {
                    element = new SkinElement(elementName);
                    _elements.Add(elementName, element);
                }
                return element;
            }
        }

        private static readonly Dictionary<string, Skin> _skins = new Dictionary<string, Skin>();
        internal static Skin Get(string kind, ISkinProvider provider)
        {
            string key = kind + "|" + (provider?.SkinName ?? string.Empty);
            if (!_skins.TryGetValue(key, out var skin))
            {
                skin = new Skin(provider?.SkinName);
                _skins.Add(key, skin);
            }
            return skin;
        }
    }

    public static class CommonSkins
    {
        public static Skin GetSkin(ISkinProvider provider) { return Skin.Get("Common", provider); }
    }

    public static class EditorsSkins
    {
        public const string SkinToggleSwitch = "ToggleSwitch";
        public static Skin GetSkin(ISkinProvider provider) { return Skin.Get("Editors", provider); }
    }
}

namespace DevExpress.Skins.XtraForm
{
    /// <summary>
    /// Draws a form's border and caption. The caption here is the system's; ShouldAddHelpButton
    /// decides whether the form shows its help (?) button.
    /// </summary>
    public class FormPainter
    {
        public FormPainter(Control owner, ISkinProvider provider)
        {
            Owner = owner;
            Provider = provider;
        }
        public Control Owner { get; }
        public ISkinProvider Provider { get; }

        protected virtual bool ShouldAddHelpButton(Form form)
        {
            return form != null && form.HelpButton;
        }

        internal bool AddsHelpButton(Form form) { return ShouldAddHelpButton(form); }
    }
}
