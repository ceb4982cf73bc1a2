using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{
    public partial class GenericDialog
    {
        /// <summary>
        /// Метод ShowMessageBox отображает диалоговое окно в стиле MessageBox, настраиваемое пользователем.
        /// </summary>
        /// <param name="owner">Родительская форма, от которой отображается окно.</param>
        /// <param name="formWidth">Ширина окна.</param>
        /// <param name="mainInstruction">Главная инструкция в диалоговом окне.</param>
        /// <param name="content">Основной текст в диалоговом окне.</param>
        /// <param name="buttons">Кнопки, отображаемые в диалоговом окне.</param>
        /// <param name="footer">Дополнительный текст в нижней части диалогового окна.</param>
        /// <param name="footerIcon">Иконка для нижней части диалогового окна.</param>
        /// <param name="useVerificationFlag">Флаг, указывающий использовать ли флаг верификации.</param>
        /// <returns>Возвращает объект DoNotShowAgainFlagDialogResult, представляющий результат диалога, включая кнопку result и флаг для скрытия сообщений.</returns>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(
            IWin32Window? owner, short formWidth,
            string mainInstruction, string content,
            GenericDialogButtons buttons, string footer,
            GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // This overload has no dialog ID, so it passes -9, the value used by every overload
            // here that takes no dialogID. The main icon is always Information, there is no
            // expanded text, and the reminder flag is None.
            return ShowMessageBox(
                -9, formWidth, owner, null,
                mainInstruction, content, buttons,
                GenericDialogIcons.Information, null, footer, footerIcon, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// Without an owner, null is passed for the parent window. -1 is passed as the width, the
        /// value every overload without formWidth uses.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(
            string mainInstruction, string content,
            GenericDialogButtons buttons, string footer,
            GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Only the owner and width differ from the first overload; the footer and verification
            // flag are passed through unchanged.
            return ShowMessageBox(
                -9, -1, null, null,
                mainInstruction, content, buttons,
                GenericDialogIcons.Information, null, footer, footerIcon,
                useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// In the ownerless overloads, formWidth comes after mainInstruction rather than first. A
        /// leading numeric argument binds to an int dialogID overload, because a short converts
        /// implicitly to int.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(
            string mainInstruction, short formWidth, string content, GenericDialogButtons buttons,
            string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Only the owner differs from the first overload: it is null here, while the given
            // width is kept.
            return ShowMessageBox(
                -9, formWidth, null, null,
                mainInstruction, content, buttons,
                GenericDialogIcons.Information, null, footer, footerIcon,
                useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// Метод ShowMessageBox отображает диалоговое окно в стиле MessageBox, настраиваемое пользователем.
        /// </summary>
        /// <param name="owner">Родительская форма, от которой отображается окно.</param>
        /// <param name="mainInstruction">Главный текст диалогового окна.</param>
        /// <param name="content">Основной текст в диалоговом окне.</param>
        /// <param name="buttons">Кнопки, отображаемые в диалоговом окне.</param>
        /// <param name="footer">Дополнительный текст в нижней части диалогового окна.</param>
        /// <param name="footerIcon">Иконка для нижней части диалогового окна.</param>
        /// <returns>Возвращает DialogResult, представляющий результат диалога, включая вызванную кнопку.</returns>
        public static DialogResult ShowMessageBox(IWin32Window? owner, string mainInstruction, string content,
            GenericDialogButtons buttons, string footer, GenericDialogIcons footerIcon)
        {
            // No verification flag is passed, so this calls the DialogResult-returning overload,
            // and no checkbox state reaches the caller.
            return ShowMessageBox(owner, mainInstruction, content, buttons, GenericDialogIcons.Information,
                null, footer, footerIcon, c_buttonTexts);
        }
        /// <param name="owner">Родительская форма, от которой отображается окно.</param>
        /// <param name="formWidth">Ширина окна.</param>
        /// <param name="mainInstruction">Главный текст диалогового окна.</param>
        /// <param name="content">Основной текст в диалоговом окне.</param>
        /// <param name="buttons">Кнопки, отображаемые в диалоговом окне.</param>
        /// <param name="footer">Дополнительный текст в нижней части диалогового окна.</param>
        /// <param name="footerIcon">Иконка для нижней части диалогового окна.</param>
        /// <returns>Возвращает DialogResult, представляющий результат диалога, включая вызванную кнопку.</returns>
        public static DialogResult ShowMessageBox(IWin32Window? owner, short formWidth,
            string mainInstruction, string content,
            GenericDialogButtons buttons, string footer,
            GenericDialogIcons footerIcon)
        {
            // Same as the overload above, but it forwards the caller's width.
            return ShowMessageBox(owner, formWidth, mainInstruction, content, buttons,
                GenericDialogIcons.Information, null, footer, footerIcon, c_buttonTexts);
        }

        /// <summary>
        /// Without an owner, null is passed as the parent window, so the dialog is shown with no
        /// parent form.
        /// </summary>
        public static DialogResult ShowMessageBox(string mainInstruction, string content,
            GenericDialogButtons buttons, string footer, GenericDialogIcons footerIcon)
        {
            // The main icon is always Information, and expanded info is always null in this group.
            return ShowMessageBox(null, mainInstruction, content, buttons, GenericDialogIcons.Information,
                null, footer, footerIcon, c_buttonTexts);
        }

        /// <summary>
        /// formWidth is second so that this signature does not collide with the owner-first
        /// overloads.
        /// </summary>
        public static DialogResult ShowMessageBox(string mainInstruction, short formWidth, string content, GenericDialogButtons buttons,
            string footer, GenericDialogIcons footerIcon)
        {
            // Keeps the caller's width and passes a null owner.
            return ShowMessageBox(null, formWidth, mainInstruction, content, buttons, GenericDialogIcons.Information,
                null, footer, footerIcon, c_buttonTexts);
        }

        /// <summary>
        /// Метод ShowMessageBox отображает диалоговое окно в стиле MessageBox, настраиваемое пользователем.
        /// </summary>
        /// <param name="owner">Родительская форма, от которой отображается окно.</param>
        /// <param name="mainInstruction">Главный текст диалогового окна.</param>
        /// <param name="content">Основное содержимое диалогового окна.</param>
        /// <param name="buttons">Кнопки, отображаемые в диалоговом окне.</param>
        /// <param name="useVerificationFlag">Флаг, указывающий использовать ли флаг верификации.</param>
        /// <returns>Возвращает объект DoNotShowAgainFlagDialogResult, представляющий результат диалога, включая кнопку result и флаг для скрытия сообщений.</returns>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window? owner,
            string mainInstruction, string content,
            GenericDialogButtons buttons, bool useVerificationFlag)
        {
            // When there is no footer, the footer text is null and the footer icon is None. The
            // two are always set together in this file.
            return ShowMessageBox(
                -9, -1, owner, null,
                mainInstruction, content, buttons,
                GenericDialogIcons.Information, null,
                null, GenericDialogIcons.None, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }
        /// <summary>
        /// Метод ShowMessageBox отображает диалоговое окно в стиле MessageBox, настраиваемое пользователем.
        /// </summary>
        /// <param name="owner">Родительская форма, от которой отображается окно.</param>
        /// <param name="formWidth">Ширина окна.</param>
        /// <param name="mainInstruction">Главный текст диалогового окна.</param>
        /// <param name="content">Основное содержимое диалогового окна.</param>
        /// <param name="buttons">Кнопки, отображаемые в диалоговом окне.</param>
        /// <param name="useVerificationFlag">Флаг, указывающий использовать ли флаг верификации.</param>
        /// <returns>Возвращает объект DoNotShowAgainFlagDialogResult, представляющий результат диалога, включая кнопку result и флаг для скрытия сообщений.</returns>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window? owner, short formWidth,
            string mainInstruction, string content, GenericDialogButtons buttons, bool useVerificationFlag)
        {
            // Same as the overload above, with the caller's width forwarded instead of -1.
            return ShowMessageBox(
                -9, formWidth, owner, null,
                mainInstruction, content, buttons,
                GenericDialogIcons.Information, null,
                null, GenericDialogIcons.None, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// This passes a null owner, -9 as the dialog ID and -1 as the width. Only the texts,
        /// buttons and verification flag come from the caller.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(
            string mainInstruction, string content,
            GenericDialogButtons buttons, bool useVerificationFlag)
        {
            // Every default here matches the owner overload above except the owner.
            return ShowMessageBox(
                -9, -1, null, null,
                mainInstruction, content, buttons,
                GenericDialogIcons.Information, null,
                null, GenericDialogIcons.None, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// The width is placed second, after mainInstruction, to keep the ownerless signatures
        /// distinct from the dialogID ones.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction,
            short formWidth, string content, GenericDialogButtons buttons, bool useVerificationFlag)
        {
            // Forwards the caller's width with a null owner.
            return ShowMessageBox(
                -9, formWidth, null, null,
                mainInstruction, content, buttons,
                GenericDialogIcons.Information, null,
                null, GenericDialogIcons.None, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// Метод ShowMessageBox отображает диалоговое окно в стиле MessageBox, настраиваемое пользователем.
        /// </summary>
        /// <param name="owner">Родительская форма, от которой отображается окно.</param>
        /// <param name="mainInstruction">Главный текст диалогового окна.</param>
        /// <param name="content">Основной текст в диалоговом окне.</param>
        /// <param name="buttons">Кнопки, отображаемые в диалоговом окне.</param>
        /// <returns>Возвращает DialogResult, представляющий результат диалога, включая вызванную кнопку.</returns>
        public static DialogResult ShowMessageBox(IWin32Window? owner,
            string mainInstruction, string content,
            GenericDialogButtons buttons)
        {
            // There is no footer and no verification flag; the result is only the pressed button.
            return ShowMessageBox(owner, mainInstruction, content, buttons, GenericDialogIcons.Information,
                null, null, GenericDialogIcons.None, c_buttonTexts);
        }
        /// <summary>
        /// Adds the width to the overload above; all other defaults are the same.
        /// </summary>
        public static DialogResult ShowMessageBox(IWin32Window? owner, short formWidth,
            string mainInstruction, string content, GenericDialogButtons buttons)
        {
            // The footer is null and its icon is None, as in the no-footer group.
            return ShowMessageBox(owner, formWidth, mainInstruction, content, buttons, GenericDialogIcons.Information,
                null, null, GenericDialogIcons.None, c_buttonTexts);
        }

        /// <summary>
        /// This is the shortest form that still takes a button set. The dialog has no owner, no
        /// footer and no expanded text.
        /// </summary>
        public static DialogResult ShowMessageBox(string mainInstruction, string content, GenericDialogButtons buttons)
        {
            // Passes null as the parent window.
            return ShowMessageBox(null, mainInstruction, content, buttons, GenericDialogIcons.Information,
                null, null, GenericDialogIcons.None, c_buttonTexts);
        }

        /// <summary>
        /// The width comes after mainInstruction, as in the other ownerless overloads.
        /// </summary>
        public static DialogResult ShowMessageBox(string mainInstruction, short formWidth, string content, GenericDialogButtons buttons)
        {
            // Keeps the caller's width and passes a null owner.
            return ShowMessageBox(null, formWidth, mainInstruction, content, buttons, GenericDialogIcons.Information,
                null, null, GenericDialogIcons.None, c_buttonTexts);
        }

        /// <summary>
        /// Метод ShowMessageBox отображает диалоговое окно в стиле MessageBox, настраиваемое пользователем.
        /// </summary>
        /// <param name="owner">Родительская форма, от которой отображается окно.</param>
        /// <param name="mainInstruction">Короткий основной текст диалогового окна.</param>
        /// <param name="content">Основной текст или содержание диалогового окна.</param>
        /// <param name="expandedInfo">Дополнительный раскрывающийся текст информации.</param>
        /// <param name="footer">Дополнительный текст в нижней части диалогового окна.</param>
        /// <param name="footerIcon">Иконка, отображаемая в нижней части диалогового окна.</param>
        /// <param name="useVerificationFlag">Флаг, указывающий использовать ли флаг верификации.</param>
        /// <returns>Возвращает объект DoNotShowAgainFlagDialogResult, представляющий результат диалога, включая кнопку result и флаг для скрытия сообщений.</returns>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner,
            string mainInstruction, string content,
            string expandedInfo, string footer,
            GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // These expanded-info overloads take no button argument; OK is always passed as the
            // button set.
            return ShowMessageBox(-9, -1, owner, null,
                mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, expandedInfo,
                footer, footerIcon, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// Same as the overload above, with the caller's width.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner, short formWidth,
            string mainInstruction, string content,
            string expandedInfo, string footer,
            GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // OK is again fixed as the button set, so the caller has no way to choose other
            // buttons in this group.
            return ShowMessageBox(-9, formWidth, owner, null,
                mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information,
                expandedInfo, footer, footerIcon, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// Passes a null owner, -9 and -1 as the fixed defaults, and expandedInfo is forwarded.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(
            string mainInstruction, string content,
            string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Only the owner differs from the owner overload above.
            return ShowMessageBox(-9, -1, null, null,
                mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information, expandedInfo,
                footer, footerIcon, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// formWidth is second, after mainInstruction, matching the other ownerless forms.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, short formWidth,
            string content,
            string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Keeps the caller's width and passes a null owner, with OK as the button set.
            return ShowMessageBox(-9, formWidth, null, null, mainInstruction, content,
                GenericDialogButtons.OK, GenericDialogIcons.Information,
                expandedInfo, footer, footerIcon, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// Метод ShowMessageBox отображает диалоговое окно в стиле MessageBox, настраиваемое пользователем.
        /// </summary>
        /// <param name="owner">Родительская форма, от которой отображается окно.</param>
        /// <param name="mainInstruction">Короткий основной текст диалогового окна.</param>
        /// <param name="content">Основной текст или содержание диалогового окна.</param>
        /// <param name="expandedInfo">Дополнительный раскрывающийся текст информации.</param>
        /// <param name="footer">Дополнительный текст в нижней части диалогового окна.</param>
        /// <param name="footerIcon">Иконка, отображаемая в нижней части диалогового окна.</param>
        /// <returns>Возвращает DialogResult, представляющий результат диалога, включая вызванную кнопку.</returns>
        public static DialogResult ShowMessageBox(IWin32Window owner,
            string mainInstruction, string content,
            string expandedInfo, string footer, GenericDialogIcons footerIcon)
        {
            // The verification flag is forced to false and only DlgResult is returned, so any
            // checkbox state is dropped.
            return ShowMessageBox(owner, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information,
                expandedInfo, footer, footerIcon, false, c_buttonTexts).DlgResult;
        }

        /// <summary>
        /// Same as the overload above, with the caller's width. It also returns only DlgResult.
        /// </summary>
        public static DialogResult ShowMessageBox(IWin32Window owner, short formWidth,
            string mainInstruction, string content,
            string expandedInfo, string footer, GenericDialogIcons footerIcon)
        {
            // .DlgResult takes the pressed button out of the DoNotShowAgainFlagDialogResult.
            return ShowMessageBox(owner, formWidth, mainInstruction, content, GenericDialogButtons.OK,
                GenericDialogIcons.Information, expandedInfo, footer, footerIcon, false, c_buttonTexts).DlgResult;
        }

        /// <summary>
        /// Without an owner, the call goes to the DialogResult overload that takes no verification
        /// flag.
        /// </summary>
        public static DialogResult ShowMessageBox(
            string mainInstruction, string content, string expandedInfo, string footer, GenericDialogIcons footerIcon)
        {
            // Passes null as the owner and keeps the expanded text.
            return ShowMessageBox(null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information,
                expandedInfo, footer, footerIcon, c_buttonTexts);
        }

        /// <summary>
        /// Adds the width to the overload above.
        /// </summary>
        public static DialogResult ShowMessageBox(
            string mainInstruction, short formWidth, string content,
            string expandedInfo, string footer, GenericDialogIcons footerIcon)
        {
            // Keeps the caller's width and passes a null owner.
            return ShowMessageBox(null, formWidth, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information,
                expandedInfo, footer, footerIcon, c_buttonTexts);
        }

        /// <summary>
        /// Метод ShowMessageBox отображает диалоговое окно в стиле MessageBox, настраиваемое пользователем.
        /// </summary>
        /// <param name="owner">Родительская форма, от которой отображается окно.</param>
        /// <param name="mainInstruction">Главный текст диалогового окна.</param>
        /// <param name="content">Личный текст или содержание диалогового окна.</param>
        /// <param name="footer">Дополнительный текст в нижней части диалогового окна.</param>
        /// <param name="footerIcon">Иконка, отображаемая в нижней части диалогового окна.</param>
        /// <param name="useVerificationFlag">Флаг, указывающий использовать ли флаг верификации.</param>
        /// <returns>Возвращает объект DoNotShowAgainFlagDialogResult, представляющий результат диалога, включая кнопку result и флаг для скрытия сообщений.</returns>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner,
            string mainInstruction, string content, string footer,
            GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // The button set is fixed in this overload and not taken from the caller.
            return ShowMessageBox(
                -9, -1, owner, null,
                mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information,
                null, footer, footerIcon, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// The button set is fixed here as well, to GenericDialogButtons.OK.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner, short formWidth,
            string mainInstruction, string content, string footer,
            GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // The caller's width is forwarded; expanded info is null.
            return ShowMessageBox(-9, formWidth, owner, null, mainInstruction,
                content, GenericDialogButtons.OK, GenericDialogIcons.Information,
                null, footer, footerIcon, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// The button set is fixed and not chosen by the caller; owner, ID and width are the
        /// ownerless defaults.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(
            string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Passes the button set GenericDialogButtons.OK.
            return ShowMessageBox(
                -9, -1, null, null, mainInstruction, content,
                GenericDialogButtons.OK, GenericDialogIcons.Information,
                null, footer, footerIcon, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// The width is second, after mainInstruction, as in the other ownerless forms.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, short formWidth, string content,
            string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Passes OK as the button set.
            return ShowMessageBox(
                -9, formWidth, null, null, mainInstruction, content,
                GenericDialogButtons.OK, GenericDialogIcons.Information,
                null, footer, footerIcon, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// Метод ShowMessageBox отображает диалоговое окно в стиле MessageBox, настраиваемое пользователем.
        /// </summary>
        /// <param name="owner">Родительская форма, от которой отображается окно.</param>
        /// <param name="mainInstruction">Главный текст диалогового окна.</param>
        /// <param name="content">Личный текст или содержание диалогового окна.</param>
        /// <param name="footer">Дополнительный текст в нижней части диалогового окна.</param>
        /// <param name="footerIcon">Иконка, отображаемая в нижней части диалогового окна.</param>
        /// <returns>Возвращает DialogResult, представляющий результат диалога, включая вызванную кнопку.</returns>
        public static DialogResult ShowMessageBox(IWin32Window owner,
            string mainInstruction, string content, string footer,
            GenericDialogIcons footerIcon)
        {
            // With no verification flag, this returns only the pressed button, and OK is the only
            // button set passed.
            return ShowMessageBox(owner, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information,
                null, footer, footerIcon, c_buttonTexts);
        }

        /// <summary>
        /// Same as the overload above, with the caller's width.
        /// </summary>
        public static DialogResult ShowMessageBox(IWin32Window owner, short formWidth,
            string mainInstruction, string content, string footer,
            GenericDialogIcons footerIcon)
        {
            // Forwards the width; expanded info is null.
            return ShowMessageBox(owner, formWidth, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information,
                null, footer, footerIcon, c_buttonTexts);
        }

        /// <summary>
        /// Passes a null owner, the OK button set and no expanded text.
        /// </summary>
        public static DialogResult ShowMessageBox(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon)
        {
            // Passes null as the parent window.
            return ShowMessageBox(null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information,
                null, footer, footerIcon, c_buttonTexts);
        }

        /// <summary>
        /// The width comes after mainInstruction, as in the other ownerless overloads.
        /// </summary>
        public static DialogResult ShowMessageBox(string mainInstruction, short formWidth,
            string content, string footer, GenericDialogIcons footerIcon)
        {
            // Keeps the caller's width and passes a null owner.
            return ShowMessageBox(null, formWidth, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information,
                null, footer, footerIcon, c_buttonTexts);
        }

        /// <summary>
        /// This is the smallest form that still returns the checkbox state. It shows OK only, with
        /// no footer and no expanded text.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window? owner,
            string mainInstruction, string content,
            bool useVerificationFlag)
        {
            // The footer is null and its icon is None; the reminder flag is None.
            return ShowMessageBox(
                -9, -1, owner, null,
                mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information,
                null, null, GenericDialogIcons.None, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }
        /// <summary>
        /// Same as the overload above, with the caller's width forwarded.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(IWin32Window owner, short formWidth,
            string mainInstruction, string content,
            bool useVerificationFlag)
        {
            // The width is the only value that differs from the overload above.
            return ShowMessageBox(-9, formWidth, owner, null,
               mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information,
               null, null, GenericDialogIcons.None, useVerificationFlag,
               SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// Passes a null owner and uses all fixed defaults except the verification flag.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, string content,
            bool useVerificationFlag)
        {
            // -9 and -1 are the same ID and width defaults used throughout this file.
            return ShowMessageBox(
                -9, -1, null, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information,
                null, null, GenericDialogIcons.None, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// The width is placed after mainInstruction, as in the other ownerless forms.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(string mainInstruction, short formWidth,
            string content, bool useVerificationFlag)
        {
            // Keeps the caller's width and passes a null owner.
            return ShowMessageBox(
                -9, formWidth, null, null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information,
                null, null, GenericDialogIcons.None, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// Shows only the two texts, with the OK button, the Information icon and no footer.
        /// </summary>
        public static DialogResult ShowMessageBox(IWin32Window owner,
            string mainInstruction, string content)
        {
            // Calls the DialogResult-returning overload, so the caller gets no checkbox state.
            return ShowMessageBox(owner, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information,
                null, null, GenericDialogIcons.None, c_buttonTexts);
        }
        /// <summary>
        /// Adds the width to the overload above.
        /// </summary>
        public static DialogResult ShowMessageBox(IWin32Window owner, short formWidth,
           string mainInstruction, string content)
        {
            return ShowMessageBox(owner, formWidth, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information,
                null, null, GenericDialogIcons.None, c_buttonTexts);
        }

        /// <summary>
        /// The simplest form: it has no owner, no width, no footer and OK only.
        /// </summary>
        public static DialogResult ShowMessageBox(string mainInstruction, string content)
        {
            // Passes null as the parent window.
            return ShowMessageBox(null, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information,
                null, null, GenericDialogIcons.None, c_buttonTexts);
        }
        /// <summary>
        /// The width follows mainInstruction, as in the other ownerless overloads.
        /// </summary>
        public static DialogResult ShowMessageBox(string mainInstruction, short formWidth, string content)
        {
            return ShowMessageBox(null, formWidth, mainInstruction, content, GenericDialogButtons.OK, GenericDialogIcons.Information,
                null, null, GenericDialogIcons.None, c_buttonTexts);
        }

        /// <summary>
        /// Метод ShowMessageBox позволяет отобразить сообщение пользователю.
        /// </summary>
        /// <param name="dialogID">Идентификатор диалога, связанного с сообщением.</param>
        /// <param name="owner">Родительское окно, от которого отображается сообщение.</param>
        /// <param name="mainInstruction">Основная инструкция в сообщении.</param>
        /// <param name="content">Основное содержимое сообщения.</param>
        /// <param name="buttons">Кнопки, отображаемые в сообщении.</param>
        /// <param name="mainIcon">Основная иконка сообщения.</param>
        /// <param name="expandedInfo">Расширенная информация, отображаемая при развороте.</param>
        /// <param name="footer">Нижняя часть сообщения.</param>
        /// <param name="footerIcon">Иконка нижней части сообщения.</param>
        /// <param name="useVerificationFlag">Флаг, указывающий использовать ли проверку пользователя.</param>
        /// <returns>Возвращает объект типа DoNotShowAgainFlagDialogResult, представляющий результат отображения сообщения.</returns>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, IWin32Window owner,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // The caller's dialogID is passed on in place of the -9 default. The width stays -1
            // and the reminder flag is None.
            return ShowMessageBox(
                dialogID, -1, owner, null,
                mainInstruction, content, buttons, mainIcon,
                expandedInfo, footer, footerIcon, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// formWidth follows dialogID here, unlike the ownerless forms that take no ID, where it
        /// follows mainInstruction.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // All caller values are forwarded; only the reminder flag, the flag after it and the
            // button texts are fixed.
            return ShowMessageBox(dialogID, formWidth, owner, null,
                mainInstruction, content, buttons, mainIcon,
                expandedInfo, footer, footerIcon, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// Passes a null owner together with the caller's dialogID.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Uses -1 as the width because the caller gives none.
            return ShowMessageBox(dialogID, -1, null, null,
                mainInstruction, content, buttons, mainIcon,
                expandedInfo, footer, footerIcon, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// Both the ID and the width come from the caller, and the owner is null.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            string expandedInfo, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Only the owner differs from the overload at 477.
            return ShowMessageBox(dialogID, formWidth, null, null,
                mainInstruction, content, buttons, mainIcon,
                expandedInfo, footer, footerIcon, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// Метод ShowMessageBox позволяет отобразить сообщение пользователю.
        /// </summary>
        /// <param name="dialogID">Идентификатор диалога, связанного с сообщением.</param>
        /// <param name="owner">Родительское окно, от которого отображается сообщение.</param>
        /// <param name="mainInstruction">Основная инструкция в сообщении.</param>
        /// <param name="content">Основной текст или содержание сообщения.</param>
        /// <param name="buttons">Кнопки, отображаемые в сообщении.</param>
        /// <param name="mainIcon">Основная иконка сообщения.</param>
        /// <param name="expandedInfo">Дополнительная информация, отображаемая при развороте сообщения.</param>
        /// <param name="footer">Нижняя часть сообщения.</param>
        /// <param name="footerIcon">Иконка, отображаемая в нижней части сообщения.</param>
        /// <returns>Возвращает DialogResult, представляющий результат отображения сообщения.</returns>
        public static DialogResult ShowMessageBox(int dialogID, IWin32Window owner,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            string expandedInfo, string footer, GenericDialogIcons footerIcon)
        {
            // The verification flag is forced to false and only DlgResult is returned, so the
            // caller cannot read a checkbox state.
            return ShowMessageBox(dialogID, owner, mainInstruction, content, buttons, mainIcon,
                expandedInfo, footer, footerIcon, false, c_buttonTexts).DlgResult;
        }

        /// <summary>
        /// Adds the width to the overload above and also keeps only DlgResult.
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            string expandedInfo, string footer, GenericDialogIcons footerIcon)
        {
            // .DlgResult takes the pressed button out of the richer result object.
            return ShowMessageBox(dialogID, formWidth, owner, mainInstruction, content,
                buttons, mainIcon, expandedInfo, footer, footerIcon, false, c_buttonTexts).DlgResult;
        }

        /// <summary>
        /// Passes a null owner, keeping the caller's ID, icon and expanded text.
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            string expandedInfo, string footer, GenericDialogIcons footerIcon)
        {
            // This calls the DialogResult overload that takes no width, which leaves the width
            // unset.
            return ShowMessageBox(dialogID, null, mainInstruction, content, buttons, mainIcon,
                expandedInfo, footer, footerIcon, c_buttonTexts);
        }

        /// <summary>
        /// Adds the width to the overload above.
        /// </summary>
        public static DialogResult ShowMessageBox(int dialogID, short formWidth,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            string expandedInfo, string footer, GenericDialogIcons footerIcon)
        {
            // Keeps the caller's ID and width and passes a null owner.
            return ShowMessageBox(dialogID, formWidth, null, mainInstruction, content, buttons, mainIcon,
                expandedInfo, footer, footerIcon, c_buttonTexts);
        }

        /// <summary>
        /// Expanded info is null in this group because the signature has no expandedInfo parameter.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, IWin32Window? owner,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // The owner may be null here; it is passed on unchanged.
            return ShowMessageBox(
                dialogID, -1, owner, null,
                mainInstruction, content, buttons, mainIcon, null,
                footer, footerIcon, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// Same as the overload above, with the caller's width.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth, IWin32Window owner,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            return ShowMessageBox(dialogID, formWidth, owner, null,
               mainInstruction, content, buttons, mainIcon, null,
               footer, footerIcon, useVerificationFlag,
               SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// Passes a null owner with the caller's ID and the -1 width default.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Expanded info is null, and the reminder flag is None.
            return ShowMessageBox(dialogID, -1, null, null,
                mainInstruction, content, buttons, mainIcon, null,
                footer, footerIcon, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// Both the ID and the width come from the caller, and the owner is null.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult ShowMessageBox(int dialogID, short formWidth,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Only the owner differs from the overload at 571.
            return ShowMessageBox(dialogID, formWidth, null, null,
                mainInstruction, content, buttons, mainIcon, null,
                footer, footerIcon, useVerificationFlag,
                SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// Метод ShowMessageBox отображает диалоговое окно MessageBox с заданными параметрами.
        /// </summary>
        /// <param name="dialogID">Идентификатор диалога.</param>
        /// <param name="owner">Родительское окно, от которого отображается диалоговое окно.</param>
        /// <param name="mainInstruction">Главный текст диалогового окна.</param>
        /// <param name="content">Основной текст диалогового окна.</param>
        /// <param name="buttons">Кнопки, отображаемые в диалоговом окне.</param>
        /// <param name="mainIcon">Основная иконка диалогового окна.</param>
        /// <param name="footer">Дополнительный текст в нижней части диалогового окна.</param>
        /// <param name="footerIcon">Иконка, отображаемая в нижней части диалогового окна.</param>
        /// <returns>Возвращает DialogResult, представляющий результат диалога, включая нажатую кнопку.</returns>
        public static DialogResult ShowMessageBox(int dialogID, IWin32Window owner,
            string mainInstruction, string content,
            GenericDialogButtons buttons, GenericDialogIcons mainIcon,
            string footer, GenericDialogIcons footerIcon)
        {
            // Expanded info is null, and there is no verification flag, so only the pressed button
            // is returned.
            return ShowMessageBox(
                dialogID, owner, mainInstruction, content, buttons, mainIcon,
                null, footer, footerIcon, c_buttonTexts);
        }
    }
}
