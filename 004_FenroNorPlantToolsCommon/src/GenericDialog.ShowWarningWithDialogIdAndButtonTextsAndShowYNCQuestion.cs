using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// 執行時使用的靜態類別，請用此類別的方法來顯示對話框
    /// 
    /// 當執行時還要再想訊息樣式是不是得用此靜態類別的方法
    /// 執行時已沒有彈性，所以只有兩種訊息樣式
    /// 一種有不再出現的勾選，一種沒有，其餘都用[Warning]訊息
    ///
    /// </summary>
    public partial class GenericDialog
    {
        #region Warning

        /// <summary>
        /// 顯示警告訊息(有verification勾選框)
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, short formWidth, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Null fills the heading slot, so this overload never shows a main instruction.
            return ShowWarning(dialogID, formWidth, owner, null, content, footer, footerIcon, useVerificationFlag, buttonTexts);
        }

        /// <summary>
        /// 顯示警告訊息(有verification勾選框)
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // A literal null cannot bind to short, so this resolves to an overload taking owner.
            // Owner and heading are both null, and no width is given.
            return ShowWarning(dialogID, null, null, content, footer, footerIcon, useVerificationFlag, buttonTexts);
        }

        /// <summary>
        /// 顯示警告訊息(有verification勾選框)
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, short formWidth, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Owner and heading are both null. The caller's width is the only layout value passed
            // on.
            return ShowWarning(dialogID, formWidth, null, null, content, footer, footerIcon, useVerificationFlag, buttonTexts);
        }

        /// <summary>
        /// 顯示警告訊息
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話框顯示結果</returns>
        public static DialogResult ShowWarning(int dialogID, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passing false picks the overload that returns the full record with the checkbox
            // turned off. Only DlgResult comes back, so the checkbox state and skip-reminder flag
            // are dropped here.
            return ShowWarning(dialogID, owner, mainInstruction, content, footer, footerIcon, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// 顯示警告訊息
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話框顯示結果</returns>
        public static DialogResult ShowWarning(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Same as the overload above with the caller's width added. Only DlgResult is
            // returned.
            return ShowWarning(dialogID, formWidth, owner, mainInstruction, content, footer, footerIcon, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// 顯示警告訊息
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話框顯示結果</returns>
        public static DialogResult ShowWarning(int dialogID, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The null binds to the IWin32Window parameter, since short cannot take null; the
            // dialog has no explicit owner.
            return ShowWarning(dialogID, null, mainInstruction, content, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// 顯示警告訊息
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話框顯示結果</returns>
        public static DialogResult ShowWarning(int dialogID, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Owner is null, so this runs without an explicit owner but keeps the caller's width.
            return ShowWarning(dialogID, formWidth, null, mainInstruction, content, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// 顯示警告訊息
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話框顯示結果</returns>
        public static DialogResult ShowWarning(int dialogID, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Null fills the heading slot; owner, footer and footer icon come from the caller.
            return ShowWarning(dialogID, owner, null, content, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// 顯示警告訊息
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話框顯示結果</returns>
        public static DialogResult ShowWarning(int dialogID, short formWidth, IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Null fills the heading slot; width and owner come from the caller.
            return ShowWarning(dialogID, formWidth, owner, null, content, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// 顯示警告訊息
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話框顯示結果</returns>
        public static DialogResult ShowWarning(int dialogID, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The two nulls are owner and heading, in that order. short cannot take null, which
            // steers resolution to the owner-taking form.
            return ShowWarning(dialogID, null, null, content, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// 顯示警告訊息
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話框顯示結果</returns>
        public static DialogResult ShowWarning(int dialogID, short formWidth, string content, string footer, GenericDialogIcons footerIcon, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Owner and heading are both null; only width, content and footer values come from the
            // caller.
            return ShowWarning(dialogID, formWidth, null, null, content, footer, footerIcon, buttonTexts);
        }

        /// <summary>
        /// 顯示警告訊息(有verification勾選框)
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        /// <remarks>因為Warning通常是較少選項的判斷值因此多傳遞的參數為buttons的自訂值</remarks>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, IWin32Window owner, string mainInstruction, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Width -1, title null, footer null, footerIcon None, skip reminder None and
            // reduceSkipReminder false are all fixed here. In this call content comes before
            // mainInstruction, the reverse of this overload's own parameter order. Keep that order
            // when editing, or heading and body swap.
            return ShowWarning(dialogID, -1, owner, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts);
        }

        /// <summary>
        /// 顯示警告訊息(有verification勾選框)
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        /// <remarks>因為Warning通常是較少選項的判斷值因此多傳遞的參數為buttons的自訂值</remarks>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Same fixed values and the same content-before-mainInstruction order as above, with
            // the caller's formWidth in place of -1.
            return ShowWarning(dialogID, formWidth, owner, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, buttonTexts);
        }

        /// <summary>
        /// 顯示警告訊息(有verification勾選框)
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        /// <remarks>因為Warning通常是較少選項的判斷值因此多傳遞的參數為buttons的自訂值</remarks>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, string mainInstruction, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The null binds to owner, because short cannot take null.
            return ShowWarning(dialogID, null, mainInstruction, content, useVerificationFlag, buttonTexts);
        }

        /// <summary>
        /// 顯示警告訊息(有verification勾選框)
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        /// <remarks>因為Warning通常是較少選項的判斷值因此多傳遞的參數為buttons的自訂值</remarks>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, short formWidth, string mainInstruction, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Owner is null; width, heading and the checkbox choice come from the caller.
            return ShowWarning(dialogID, formWidth, null, mainInstruction, content, useVerificationFlag, buttonTexts);
        }

        /// <summary>
        /// 顯示警告訊息(有verification勾選框)
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="content">主要內容</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        /// <remarks>因為Warning通常是較少選項的判斷值因此多傳遞的參數為buttons的自訂值</remarks>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, IWin32Window owner, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Null fills the heading slot, so only content is shown above the buttons.
            return ShowWarning(dialogID, owner, null, content, useVerificationFlag, buttonTexts);
        }

        /// <summary>
        /// 顯示警告訊息(有verification勾選框)
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="content">主要內容</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        /// <remarks>因為Warning通常是較少選項的判斷值因此多傳遞的參數為buttons的自訂值</remarks>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, short formWidth, IWin32Window owner, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Null fills the heading slot; width and owner come from the caller.
            return ShowWarning(dialogID, formWidth, owner, null, content, useVerificationFlag, buttonTexts);
        }

        /// <summary>
        /// 顯示警告訊息(有verification勾選框)
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="content">主要內容</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        /// <remarks>因為Warning通常是較少選項的判斷值因此多傳遞的參數為buttons的自訂值</remarks>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The two nulls are owner and heading. This is the shortest form that still returns
            // the full record.
            return ShowWarning(dialogID, null, null, content, useVerificationFlag, buttonTexts);
        }

        /// <summary>
        /// 顯示警告訊息(有verification勾選框)
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="content">主要內容</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        /// <remarks>因為Warning通常是較少選項的判斷值因此多傳遞的參數為buttons的自訂值</remarks>
        public static DoNotShowAgainFlagDialogResult ShowWarning(int dialogID, short formWidth, string content, bool useVerificationFlag, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Owner and heading are both null; the caller's width is kept.
            return ShowWarning(dialogID, formWidth, null, null, content, useVerificationFlag, buttonTexts);
        }

        /// <summary>
        /// 顯示警告訊息
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話框顯示結果</returns>
        /// <remarks>因為Warning通常是較少選項的判斷值因此多傳遞的參數為buttons的自訂值</remarks>
        public static DialogResult ShowWarning(int dialogID, IWin32Window owner, string mainInstruction, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Passing false turns the checkbox off. Only DlgResult is returned, so the stored
            // flags never reach the caller.
            return ShowWarning(dialogID, owner, mainInstruction, content, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// 顯示警告訊息
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話框顯示結果</returns>
        /// <remarks>因為Warning通常是較少選項的判斷值因此多傳遞的參數為buttons的自訂值</remarks>
        public static DialogResult ShowWarning(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // As above with the caller's width; the flags are discarded.
            return ShowWarning(dialogID, formWidth, owner, mainInstruction, content, false, buttonTexts).DlgResult;
        }

        /// <summary>
        /// 顯示警告訊息
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話框顯示結果</returns>
        /// <remarks>因為Warning通常是較少選項的判斷值因此多傳遞的參數為buttons的自訂值</remarks>
        public static DialogResult ShowWarning(int dialogID, string mainInstruction, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // The null binds to owner.
            return ShowWarning(dialogID, null, mainInstruction, content, buttonTexts);
        }

        /// <summary>
        /// 顯示警告訊息
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話框顯示結果</returns>
        /// <remarks>因為Warning通常是較少選項的判斷值因此多傳遞的參數為buttons的自訂值</remarks>
        public static DialogResult ShowWarning(int dialogID, short formWidth, string mainInstruction, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Owner is null; width and heading come from the caller.
            return ShowWarning(dialogID, formWidth, null, mainInstruction, content, buttonTexts);
        }

        /// <summary>
        /// 顯示警告訊息
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="content">主要內容</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話框顯示結果</returns>
        /// <remarks>因為Warning通常是較少選項的判斷值因此多傳遞的參數為buttons的自訂值</remarks>
        public static DialogResult ShowWarning(int dialogID, IWin32Window owner, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Null fills the heading slot.
            return ShowWarning(dialogID, owner, null, content, buttonTexts);
        }

        /// <summary>
        /// 顯示警告訊息
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="content">主要內容</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話框顯示結果</returns>
        /// <remarks>因為Warning通常是較少選項的判斷值因此多傳遞的參數為buttons的自訂值</remarks>
        public static DialogResult ShowWarning(int dialogID, short formWidth, IWin32Window owner, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Null fills the heading slot; width and owner come from the caller.
            return ShowWarning(dialogID, formWidth, owner, null, content, buttonTexts);
        }

        /// <summary>
        /// 顯示警告訊息
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="content">主要內容</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話框顯示結果</returns>
        /// <remarks>因為Warning通常是較少選項的判斷值因此多傳遞的參數為buttons的自訂值</remarks>
        public static DialogResult ShowWarning(int dialogID, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Owner and heading are both null, so only content and the optional button texts come
            // from the caller.
            return ShowWarning(dialogID, null, null, content, buttonTexts);
        }

        /// <summary>
        /// 顯示警告訊息
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="content">主要內容</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話框顯示結果</returns>
        /// <remarks>因為Warning通常是較少選項的判斷值因此多傳遞的參數為buttons的自訂值</remarks>
        public static DialogResult ShowWarning(int dialogID, short formWidth, string content, Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // Owner and heading are both null; the caller's width is kept.
            return ShowWarning(dialogID, formWidth, null, null, content, buttonTexts);
        }
        #endregion
        #region YNC / YNQ Question


        /// <summary>
        /// 產生yesnocancel或是yes no問題對話視窗後顯示其結果與傳遞flag變數
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="title">視窗標題</param>
        /// <param name="content">主要內容</param>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <param name="buttonTexts">可自訂按鈕文字</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(
            int dialogID = -9,
            short formWidth = -1,
            IWin32Window owner = null,
            string title = null,
            string content = null,
            string mainInstruction = null,
            string footer = null,
            GenericDialogIcons footerIcon = GenericDialogIcons.None,
            bool useVerificationFlag = false,
            SkipReminderFlagDefinition.SkipReminderFlag skipReminder = SkipReminderFlagDefinition.SkipReminderFlag.None,
            bool reduceSkipReminder = false,
            Dictionary<GenericDialogButtonKey, string> buttonTexts = null)
        {
            // rightConsequence stays null unless the content text carries a '|' separator. When it
            // does, the second part goes to the form in its own slot, just before footer.
            string rightConsequence = null;
            // Null or empty content skips the split. rightConsequence then stays null and content
            // is passed on as given.
            if (!string.IsNullOrEmpty(content))
            {
                // The split is on every '|', not only the first. "Save now?|Unsaved edits are
                // lost" gives content "Save now?" and rightConsequence "Unsaved edits are lost".
                // "a|b|c" drops "c". "a|" gives an empty string rather than null, and "|b" leaves
                // content empty. Because of this split, a literal '|' cannot reach the shown
                // content.
                string[] contentSplits = content.Split('|');
                // With no '|' in the text, Split returns one element, so content is left
                // untouched.
                if (contentSplits.Length > 1)
                {
                    // Only the first two parts are used; any later ones are discarded.
                    content = contentSplits[0];
                    rightConsequence = contentSplits[1];
                }
            }

            // A null buttonTexts falls back to c_buttonTexts, so the form never gets null from
            // this method. The shared dictionary itself is handed over, not a copy.
            if (buttonTexts == null)
            {
                buttonTexts = c_buttonTexts;
            }

            // This is declared outside the using block because both owner branches below assign it
            // and it is read after the form has been disposed.
            DialogResult dlgResult;
            // The button set and icon are fixed to YesNoCancel and Question whatever the caller
            // wants. A null or empty title falls back to OverallTitle. A formWidth of exactly -1
            // falls back to FormWidth; any other value, including other negatives, is passed on as
            // given.
            using (GenericDialogForm dlg = new GenericDialogForm(
                dialogID,
                string.IsNullOrEmpty(title) ? OverallTitle : title,
                mainInstruction,
                content,
                GenericDialogButtons.YesNoCancel,
                GenericDialogIcons.Question,
                rightConsequence,
                footer,
                footerIcon,
                useVerificationFlag,
                null,
                0,
                null,
                0,
                UseToolWindowStyle,
                formWidth == -1 ? FormWidth : formWidth,
                PlaySystemSounds,
                _imageFormIcon,
                _imageFormImage,
                skipReminder,
                reduceSkipReminder,
                buttonTexts,
                "ShowYNCQuestion"
            ))
            {
                // Handlers are attached to this one new form. Invoke is taken as a method group,
                // so the delegate held at this moment is what runs. Changing
                // OnGenericDialogFormShown while the dialog is open does not reach it. The form
                // holds the reference, not the other way round, so nothing needs detaching once
                // the form is disposed.
                if (OnGenericDialogFormShown != null)
                {
                    dlg.Shown += OnGenericDialogFormShown.Invoke;
                }
                // Same binding rule as Shown: the Closed handler set at this moment is the one
                // that runs.
                if (OnGenericDialogFormClosed != null)
                {
                    dlg.FormClosed += OnGenericDialogFormClosed.Invoke;
                }
                // With a null owner, ShowDialog() lets Windows Forms take the currently active
                // window as owner.
                if (owner != null)
                {
                    // ShowDialog blocks until the form closes, so everything below runs only after
                    // the user has answered.
                    dlgResult = dlg.ShowDialog(owner);
                }
                else
                {
                    dlgResult = dlg.ShowDialog();
                }
                // Both values must be read here, before the using block ends and disposes the
                // form. They go into static properties, so they keep the last dialog's state
                // across calls. They are updated even when the dialog ends in Abort, while the
                // stored record below is not.
                VerificationChecked = dlg.VerificationCheckBoxChecked;
                CurrentSkipReminderFlag = dlg.CurrentSkipReminder;
            }

            // The record for dialogID is fetched first. Unless the result is Abort, it is changed
            // in place and then written with ToRegistry for the same id. Every overload here that
            // takes no id passes -9, so all of them share one record.
            DoNotShowAgainFlagDialogResult flagDlgResult = DoNotShowAgainFlagDialogResultStorage.GetDefinition(dialogID);
            // On Abort nothing is copied or written. The caller gets the record exactly as
            // GetDefinition returned it, so DlgResult holds the earlier stored answer, not Abort.
            if (dlgResult != DialogResult.Abort)
            {
                flagDlgResult.DlgResult = dlgResult;
                flagDlgResult.DoNotShowAgainFlag = VerificationChecked;
                flagDlgResult.CurrentSkipReminderFlag = CurrentSkipReminderFlag;
                // This write happens whether or not useVerificationFlag was set, so a plain
                // yes/no/cancel call also overwrites the stored answer for its id.
                DoNotShowAgainFlagDialogResultStorage.ToRegistry(dialogID);
            }
            return flagDlgResult;
        }
        #endregion
        #region For Old YNC/YNQ Function and QuickUse Function


        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果與傳遞flag變數
        /// </summary>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Dialog id -9 is the same value the main overload defaults to, so this call reads and
            // writes the shared record. Title is null, so OverallTitle is shown, and width -1
            // keeps FormWidth.
            return ShowYNCQuestion(-9, -1, owner, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果與傳遞flag變數
        /// </summary>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(IWin32Window owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Same shared id -9; the caller's width replaces -1.
            return ShowYNCQuestion(-9, formWidth, owner, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果與傳遞flag變數
        /// </summary>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // c_buttonTexts is passed explicitly, so none of these quick overloads can show custom
            // button texts.
            return ShowYNCQuestion(null, mainInstruction, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果與傳遞flag變數
        /// </summary>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // c_buttonTexts is fixed here as well, and no owner is given.
            return ShowYNCQuestion(null, formWidth, mainInstruction, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果與傳遞flag變數
        /// </summary>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // No owner and no heading; button texts stay the shared defaults.
            return ShowYNCQuestion(owner, null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果與傳遞flag變數
        /// </summary>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(IWin32Window owner, short formWidth, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Null fills the heading slot; width and owner come from the caller.
            return ShowYNCQuestion(owner, formWidth, null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果與傳遞flag變數
        /// </summary>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Owner and heading are both null.
            return ShowYNCQuestion(null, null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果與傳遞flag變數
        /// </summary>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <param name="formWidth">表單寬度</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(string content, short formWidth, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Owner and heading are both null. The caller's content moves to fourth place here,
            // after the width.
            return ShowYNCQuestion(null, formWidth, null, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果
        /// </summary>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <returns>對話方塊回應設定</returns>
        public static DialogResult ShowYNCQuestion(IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon)
        {
            // Passing false turns the checkbox off. Only DlgResult is returned, so the stored
            // flags are discarded.
            return ShowYNCQuestion(owner, mainInstruction, content, footer, footerIcon, false, c_buttonTexts).DlgResult;
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果
        /// </summary>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <returns>對話方塊回應設定</returns>
        public static DialogResult ShowYNCQuestion(IWin32Window owner, short formWidth, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon)
        {
            // As above with the caller's width.
            return ShowYNCQuestion(owner, formWidth, mainInstruction, content, footer, footerIcon, false, c_buttonTexts).DlgResult;
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果
        /// </summary>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <returns>對話方塊回應設定</returns>
        public static DialogResult ShowYNCQuestion(string mainInstruction, string content, string footer, GenericDialogIcons footerIcon)
        {
            // Owner is null; default button texts.
            return ShowYNCQuestion(null, mainInstruction, content, footer, footerIcon, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果
        /// </summary>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <returns>對話方塊回應設定</returns>
        public static DialogResult ShowYNCQuestion(string mainInstruction, short formWidth, string content, string footer, GenericDialogIcons footerIcon)
        {
            // Owner is null; width and heading come from the caller.
            return ShowYNCQuestion(null, formWidth, mainInstruction, content, footer, footerIcon, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果
        /// </summary>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <returns>對話方塊回應設定</returns>
        public static DialogResult ShowYNCQuestion(IWin32Window owner, string content, string footer, GenericDialogIcons footerIcon)
        {
            // Null fills the heading slot.
            return ShowYNCQuestion(owner, null, content, footer, footerIcon, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果
        /// </summary>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <returns>對話方塊回應設定</returns>
        public static DialogResult ShowYNCQuestion(IWin32Window owner, short formWidth, string content, string footer, GenericDialogIcons footerIcon)
        {
            // Null fills the heading slot; width and owner come from the caller.
            return ShowYNCQuestion(owner, formWidth, null, content, footer, footerIcon, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果
        /// </summary>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <returns>對話方塊回應設定</returns>
        public static DialogResult ShowYNCQuestion(string content, string footer, GenericDialogIcons footerIcon)
        {
            // Owner and heading are both null.
            return ShowYNCQuestion(null, null, content, footer, footerIcon, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果
        /// </summary>
        /// <param name="content">主要內容</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <returns>對話方塊回應設定</returns>
        public static DialogResult ShowYNCQuestion(string content, short formWidth, string footer, GenericDialogIcons footerIcon)
        {
            // Owner and heading are both null; the caller's width is kept.
            return ShowYNCQuestion(null, formWidth, null, content, footer, footerIcon, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果與傳遞flag變數
        /// </summary>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(IWin32Window owner, string mainInstruction, string content, bool useVerificationFlag)
        {
            // Shared id -9, width -1 and null title, with footer null and footerIcon None. Content
            // comes before mainInstruction in this call, the reverse of this overload's parameter
            // order.
            return ShowYNCQuestion(-9, -1, owner, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果與傳遞flag變數
        /// </summary>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(IWin32Window owner, short formWidth, string mainInstruction, string content, bool useVerificationFlag)
        {
            // Same as above with the caller's width in place of -1.
            return ShowYNCQuestion(-9, formWidth, owner, null, content, mainInstruction, null, GenericDialogIcons.None, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果與傳遞flag變數
        /// </summary>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(string mainInstruction, string content, bool useVerificationFlag)
        {
            // Owner is null; default button texts.
            return ShowYNCQuestion(null, mainInstruction, content, useVerificationFlag, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果與傳遞flag變數
        /// </summary>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="content">主要內容</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(string mainInstruction, short formWidth, string content, bool useVerificationFlag)
        {
            // Owner is null; width and heading come from the caller.
            return ShowYNCQuestion(null, formWidth, mainInstruction, content, useVerificationFlag, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果與傳遞flag變數
        /// </summary>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="content">主要內容</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(IWin32Window owner, string content, bool useVerificationFlag)
        {
            // Null fills the heading slot.
            return ShowYNCQuestion(owner, null, content, useVerificationFlag, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果與傳遞flag變數
        /// </summary>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="content">主要內容</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(IWin32Window owner, short formWidth, string content, bool useVerificationFlag)
        {
            // Null fills the heading slot; width and owner come from the caller.
            return ShowYNCQuestion(owner, formWidth, null, content, useVerificationFlag, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果與傳遞flag變數
        /// </summary>
        /// <param name="content">主要內容</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(string content, bool useVerificationFlag)
        {
            // Owner and heading are both null.
            return ShowYNCQuestion(null, null, content, useVerificationFlag, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果與傳遞flag變數
        /// </summary>
        /// <param name="content">主要內容</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(string content, short formWidth, bool useVerificationFlag)
        {
            // Owner and heading are both null; the caller's width is kept.
            return ShowYNCQuestion(null, formWidth, null, content, useVerificationFlag, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果
        /// </summary>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <returns>對話方塊回應設定</returns>
        public static DialogResult ShowYNCQuestion(IWin32Window owner, string mainInstruction, string content)
        {
            // Checkbox off; only DlgResult is returned.
            return ShowYNCQuestion(owner, mainInstruction, content, false, c_buttonTexts).DlgResult;
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果
        /// </summary>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <returns>對話方塊回應設定</returns>
        public static DialogResult ShowYNCQuestion(IWin32Window owner, short formWidth, string mainInstruction, string content)
        {
            // As above with the caller's width.
            return ShowYNCQuestion(owner, formWidth, mainInstruction, content, false, c_buttonTexts).DlgResult;
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果
        /// </summary>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <returns>對話方塊回應設定</returns>
        public static DialogResult ShowYNCQuestion(string mainInstruction, string content)
        {
            // Owner is null.
            return ShowYNCQuestion(null, mainInstruction, content, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果
        /// </summary>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="content">主要內容</param>
        /// <returns>對話方塊回應設定</returns>
        public static DialogResult ShowYNCQuestion(string mainInstruction, short formWidth, string content)
        {
            // Owner is null; width and heading come from the caller.
            return ShowYNCQuestion(null, formWidth, mainInstruction, content, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果
        /// </summary>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="content">主要內容</param>
        /// <returns>對話方塊回應設定</returns>
        public static DialogResult ShowYNCQuestion(IWin32Window owner, string content)
        {
            // Null fills the heading slot.
            return ShowYNCQuestion(owner, null, content, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果
        /// </summary>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="content">主要內容</param>
        /// <returns>對話方塊回應設定</returns>
        public static DialogResult ShowYNCQuestion(IWin32Window owner, short formWidth, string content)
        {
            // Null fills the heading slot; width and owner come from the caller.
            return ShowYNCQuestion(owner, formWidth, null, content, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果
        /// </summary>
        /// <param name="content">主要內容</param>
        /// <returns>對話方塊回應設定</returns>
        public static DialogResult ShowYNCQuestion(string content)
        {
            // Owner and heading are both null, so only the content text comes from the caller.
            return ShowYNCQuestion(null, null, content, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel問題對話視窗後顯示其結果
        /// </summary>
        /// <param name="content">主要內容</param>
        /// <param name="formWidth">表單寬度</param>
        /// <returns>對話方塊回應設定</returns>
        public static DialogResult ShowYNCQuestion(string content, short formWidth)
        {
            // Owner and heading are both null; the caller's width is kept.
            return ShowYNCQuestion(null, formWidth, null, content, c_buttonTexts);
        }


        /// <summary>
        /// 產生yesnocancel或是yes no問題對話視窗後顯示其結果與傳遞flag變數
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // The caller's id is kept, so this record stays apart from the shared -9 one. Width -1
            // keeps FormWidth and the null title shows OverallTitle. Content again comes before
            // mainInstruction in the call.
            return ShowYNCQuestion(dialogID, -1, owner, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel或是yes no問題對話視窗後顯示其結果與傳遞flag變數
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="formWidth">表單寬度</param>
        /// <param name="owner">傳遞視窗Win32介面</param>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID, short formWidth, IWin32Window owner, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Same as above with the caller's width in place of -1.
            return ShowYNCQuestion(dialogID, formWidth, owner, null, content, mainInstruction, footer, footerIcon, useVerificationFlag, SkipReminderFlagDefinition.SkipReminderFlag.None, false, c_buttonTexts);
        }

        /// <summary>
        /// 產生yesnocancel或是yes no問題對話視窗後顯示其結果與傳遞flag變數
        /// </summary>
        /// <param name="dialogID">對話框ID(檔號)</param>
        /// <param name="mainInstruction">主要標題</param>
        /// <param name="content">主要內容</param>
        /// <param name="footer">附註內容</param>
        /// <param name="footerIcon">附註圖示選定</param>
        /// <param name="useVerificationFlag">是否使用verification勾選框</param>
        /// <returns>對話方塊回應設定與時間部分註冊表之內容</returns>
        public static DoNotShowAgainFlagDialogResult ShowYNCQuestion(int dialogID, string mainInstruction, string content, string footer, GenericDialogIcons footerIcon, bool useVerificationFlag)
        {
            // Owner is null; the caller's id is kept, so the answer is stored under that id rather
            // than -9.
            return ShowYNCQuestion(dialogID, null, mainInstruction, content, footer, footerIcon, useVerificationFlag, c_buttonTexts);
        }
        #endregion
    }
}
