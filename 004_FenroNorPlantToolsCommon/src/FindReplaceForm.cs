/*
 * Shows a two-tab find and replace dialog whose controls all write into one shared
 * FindReplaceInfo, and raises FindNextEvent, ReplaceEvent or ReplaceAllEvent so the owner can do
 * the actual search by reading FindInfo. Both tabs edit the same settings, so whenever a tab is
 * selected its controls are refilled from that object. The constructor sets the default skin,
 * subscribes to language changes, builds the controls and localizes them. It then sets
 * SearchAllFields to true and copies the settings into both tabs. Dispose removes the language
 * subscription.
 */
using FenroNor.PlantToolLogger;

using DevExpress.LookAndFeel;

using log4net;

using System;
using System.Windows.Forms;
using System.ComponentModel;

using FenroNor.PlantToolResources;
using FenroNor.PlantToolResources.Resources;

using DevExpress.XtraEditors;

namespace FenroNor.PlantToolsCommon
{
    public class FindReplaceForm : XtraFormWithHelpButton
    {
        #region Private & Public Members
        private static ILog Log => LogHelper.Log();
        /// <summary>
        /// The single settings object both tabs edit; FindInfo hands out this same instance, so
        /// handlers of the events below see the current values.
        /// </summary>
        private readonly FindReplaceInfo _findReplaceInfo = new FindReplaceInfo();

        /// <summary>
        /// Each event is raised with EventArgs.Empty and carries no data; subscribers read FindInfo
        /// instead.
        /// </summary>
        public event EventHandler FindNextEvent;
        public event EventHandler ReplaceEvent;
        public event EventHandler ReplaceAllEvent;
        #endregion Private & Public Members

        #region Constructors
        public FindReplaceForm(string skinName)
        {
            UserLookAndFeel.Default.SetSkinStyle(skinName);

            // Removing before adding keeps at most one subscription for this form. The event is
            // reached through a type, so it keeps the form referenced until Dispose removes the
            // handler.
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged += OnCurrentLanguageChanged;

            InitializeComponent();
            Localize();

            // Must come before UpdateTabs so that both Search all fields boxes start checked.
            _findReplaceInfo.SearchAllFields = true;

            UpdateTabs();
        }
        #endregion Constructors

        #region Public Interface
        public FindReplaceInfo FindInfo => _findReplaceInfo;

        /// <summary>
        /// Runs from the constructor and again on every language change, overwriting the designer's
        /// fixed texts, including the two wildcard tooltips.
        /// </summary>
        public void Localize()
        {
            Text = PlantToolsResources.FindAndReplaceText;

            m_findTabPage.Text = PlantToolsResources.FindText;
            m_findLbl.Text = PlantToolsResources.FindWhatText;
            m_findOptionsLbl.Text = PlantToolsResources.FindOptionsText;
            m_matchCaseCheckBox.Text = PlantToolsResources.MatchCaseText;
            m_usingWildcardsCheckBox.Text = PlantToolsResources.UsingWildcardsText;
            m_searchAllFieldsCheckBox.Text = PlantToolsResources.SearchAllFieldsText;
            m_findNextBtn.Text = PlantToolsResources.FindNextText;
            m_cancelBtn.Text = PlantToolsResources.Cancel;

            m_replaceTabPage.Text = PlantToolsResources.ReplaceText;
            m_replaceFindLbl.Text = PlantToolsResources.FindWhatText;
            m_replaceWithLbl.Text = PlantToolsResources.ReplaceWithText;
            m_replaceFindOptionsLbl.Text = PlantToolsResources.FindOptionsText;
            m_replaceMatchCaseCheckBox.Text = PlantToolsResources.MatchCaseText;
            m_replaceUsingWildcardsCheckBox.Text = PlantToolsResources.UsingWildcardsText;
            m_replaceSearchAllFieldsCheckBox.Text = PlantToolsResources.SearchAllFieldsText;
            m_replaceBtn.Text = PlantToolsResources.ReplaceText;
            m_replaceAllBtn.Text = PlantToolsResources.ReplaceAllText;
            m_replaceFindNextBtn.Text = PlantToolsResources.FindNextText;
            m_replaceCancelBtn.Text = PlantToolsResources.Cancel;

            m_usingWildcardsCheckBox.ToolTip = PlantToolsResources.FindReplace_WildcardsTooltip;
            m_replaceUsingWildcardsCheckBox.ToolTip = PlantToolsResources.FindReplace_WildcardsTooltip;
        }

        private void OnCurrentLanguageChanged(object sender, EventArgs e)
        {
            Localize();
        }


        public void SelectReplaceTab()
        {
            m_tabControl.SelectedTabPage = m_replaceTabPage;
            // Enter now triggers Find Next and Escape triggers Cancel on the replace tab.
            // Selecting all the text lets new typing replace the previous search.
            AcceptButton = m_replaceFindNextBtn;
            CancelButton = m_replaceCancelBtn;
            m_replaceFindTextBox.Focus();
            m_replaceFindTextBox.SelectAll();
        }

        public void SelectFindTab()
        {
            m_tabControl.SelectedTabPage = m_findTabPage;
            AcceptButton = m_findNextBtn;
            CancelButton = m_cancelBtn;
            m_findTextBox.Focus();
            m_findTextBox.SelectAll();
        }

        /// <summary>
        /// The field still refers to the removed page; with one page left, only index 0 can reach
        /// OnTabControl_Selected.
        /// </summary>
        public void HideReplaceTab()
        {
            m_tabControl.TabPages.Remove(m_replaceTabPage);
        }

        /// <summary>
        /// Setting Text and Checked here fires the change handlers below, which write the same
        /// values back into _findReplaceInfo.
        /// </summary>
        private void UpdateTabs()
        {
            m_findTextBox.Text = _findReplaceInfo.FindString;
            m_matchCaseCheckBox.Checked = _findReplaceInfo.MatchCase;
            m_usingWildcardsCheckBox.Checked = _findReplaceInfo.UsingWildcards;
            m_searchAllFieldsCheckBox.Checked = _findReplaceInfo.SearchAllFields;

            m_replaceFindTextBox.Text = _findReplaceInfo.FindString;
            m_replaceMatchCaseCheckBox.Checked = _findReplaceInfo.MatchCase;
            m_replaceUsingWildcardsCheckBox.Checked = _findReplaceInfo.UsingWildcards;
            m_replaceSearchAllFieldsCheckBox.Checked = _findReplaceInfo.SearchAllFields;
        }
        #endregion Public Interface

        #region Event Handlers
        private void OnCancelBtn_Click(object sender, EventArgs e)
        {
            // Just clicked cancel, close dialog
            Close();
        }

        private void OnFindNextBtn_Click(object sender, EventArgs e)
        {
            FindNextEvent?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Both find text boxes use this handler, so the sender decides which box's text becomes
        /// FindString.
        /// </summary>
        private void OnFindTextBox_TextChanged(object sender, EventArgs e)
        {
            _findReplaceInfo.FindString = ((TextEdit)sender).Text;
        }

        private void OnTabControl_Selected(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // The indexes follow the order pages are added in InitializeComponent: 0 is find, 1 is
            // replace. A page not in the collection gives -1 and changes nothing.
            int tabIndex = m_tabControl.TabPages.IndexOf(e.Page);

            if (0 == tabIndex)
            {
                m_findTextBox.Text = _findReplaceInfo.FindString;
                m_matchCaseCheckBox.Checked = _findReplaceInfo.MatchCase;
                m_usingWildcardsCheckBox.Checked = _findReplaceInfo.UsingWildcards;
                m_searchAllFieldsCheckBox.Checked = _findReplaceInfo.SearchAllFields;

                AcceptButton = m_findNextBtn;
                CancelButton = m_cancelBtn;
            }
            else if (1 == tabIndex)
            {
                // Refilling matters because the other tab may have changed the shared values. For
                // example, ticking Match case on the find tab and switching here sets
                // m_replaceMatchCaseCheckBox to true.
                m_replaceFindTextBox.Text = _findReplaceInfo.FindString;
                m_replaceMatchCaseCheckBox.Checked = _findReplaceInfo.MatchCase;
                m_replaceUsingWildcardsCheckBox.Checked = _findReplaceInfo.UsingWildcards;
                m_replaceSearchAllFieldsCheckBox.Checked = _findReplaceInfo.SearchAllFields;

                AcceptButton = m_replaceFindNextBtn;
                CancelButton = m_replaceCancelBtn;
            }

        }

        // Find tab UI events
        private void OnMatchCaseCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Each option has one checkbox per tab, and both write the same field, so the most
            // recent change on either tab wins.
            _findReplaceInfo.MatchCase = m_matchCaseCheckBox.Checked;
        }

        private void OnUsingWildcardsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            _findReplaceInfo.UsingWildcards = m_usingWildcardsCheckBox.Checked;
        }

        // Replace tab UI events
        private void OnReplaceMatchCaseChkBox_CheckedChanged(object sender, EventArgs e)
        {
            _findReplaceInfo.MatchCase = m_replaceMatchCaseCheckBox.Checked;
        }

        private void OnReplaceUsingWildcardsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            _findReplaceInfo.UsingWildcards = m_replaceUsingWildcardsCheckBox.Checked;
        }

        private void OnReplaceBtn_Click(object sender, EventArgs e)
        {
            ReplaceEvent?.Invoke(this, EventArgs.Empty);
        }

        private void OnReplaceAllBtn_Click(object sender, EventArgs e)
        {
            ReplaceAllEvent?.Invoke(this, EventArgs.Empty);
        }

        private void OnReplaceWithTextBox_TextChanged(object sender, EventArgs e)
        {
            // ReplaceString is set only here. Neither UpdateTabs nor a tab switch refills this
            // box, so it simply keeps what was typed.
            _findReplaceInfo.ReplaceString = m_replaceWithTextBox.Text;
        }

        private void OnSearchAllFieldsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            _findReplaceInfo.SearchAllFields = m_searchAllFieldsCheckBox.Checked;
        }

        private void OnReplaceSearchAllFieldsChkBox_CheckedChanged(object sender, EventArgs e)
        {
            _findReplaceInfo.SearchAllFields = m_replaceSearchAllFieldsCheckBox.Checked;
        }
        #endregion Event Handlers

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the static language subscription so the event no longer calls Localize
                // on a disposed form.
                PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
            }
            // InitializeComponent never assigns components, so this null check skips the call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Wires each control to the handlers above; both Find Next buttons share
        /// OnFindNextBtn_Click and both find boxes share OnFindTextBox_TextChanged. The captions
        /// set here are replaced by Localize once the constructor finishes.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tabControl = new DevExpress.XtraTab.XtraTabControl();
            this.m_findTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.m_findDBufferedTableLayoutPanel = new FenroNor.PlantToolsCommon.DBufferedTableLayoutPanel();
            this.m_findLbl = new DevExpress.XtraEditors.LabelControl();
            this.m_findTextBox = new DevExpress.XtraEditors.TextEdit();
            this.m_findOptionsLbl = new DevExpress.XtraEditors.LabelControl();
            this.m_matchCaseCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.m_usingWildcardsCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.m_findNextBtn = new DevExpress.XtraEditors.SimpleButton();
            this.m_cancelBtn = new DevExpress.XtraEditors.SimpleButton();
            this.m_searchAllFieldsCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.m_replaceTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.m_replaceDBufferedTableLayoutPanel = new FenroNor.PlantToolsCommon.DBufferedTableLayoutPanel();
            this.m_replaceFindOptionsLbl = new DevExpress.XtraEditors.LabelControl();
            this.m_replaceMatchCaseCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.m_replaceUsingWildcardsCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.m_replaceFindNextBtn = new DevExpress.XtraEditors.SimpleButton();
            this.m_replaceCancelBtn = new DevExpress.XtraEditors.SimpleButton();
            this.m_replaceAllBtn = new DevExpress.XtraEditors.SimpleButton();
            this.m_replaceBtn = new DevExpress.XtraEditors.SimpleButton();
            this.m_replaceFindLbl = new DevExpress.XtraEditors.LabelControl();
            this.m_replaceFindTextBox = new DevExpress.XtraEditors.TextEdit();
            this.m_replaceWithLbl = new DevExpress.XtraEditors.LabelControl();
            this.m_replaceWithTextBox = new DevExpress.XtraEditors.TextEdit();
            this.m_replaceSearchAllFieldsCheckBox = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControl)).BeginInit();
            this.m_tabControl.SuspendLayout();
            this.m_findTabPage.SuspendLayout();
            this.m_findDBufferedTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_findTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_matchCaseCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_usingWildcardsCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_searchAllFieldsCheckBox.Properties)).BeginInit();
            this.m_replaceTabPage.SuspendLayout();
            this.m_replaceDBufferedTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_replaceMatchCaseCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_replaceUsingWildcardsCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_replaceFindTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_replaceWithTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_replaceSearchAllFieldsCheckBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // m_tabControl
            // 
            this.m_tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tabControl.Location = new System.Drawing.Point(10, 10);
            this.m_tabControl.Name = "m_tabControl";
            this.m_tabControl.SelectedTabPage = this.m_findTabPage;
            this.m_tabControl.Size = new System.Drawing.Size(425, 302);
            this.m_tabControl.TabIndex = 1;
            this.m_tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.OnTabControl_Selected);
            this.m_tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.m_findTabPage,
            this.m_replaceTabPage});
            // 
            // m_findTabPage
            // 
            this.m_findTabPage.Controls.Add(this.m_findDBufferedTableLayoutPanel);
            this.m_findTabPage.Name = "m_findTabPage";
            this.m_findTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.m_findTabPage.Size = new System.Drawing.Size(423, 300);
            this.m_findTabPage.Text = "Find";
            // 
            // m_findDBufferedTableLayoutPanel
            // 
            this.m_findDBufferedTableLayoutPanel.AutoSize = true;
            this.m_findDBufferedTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_findDBufferedTableLayoutPanel.ColumnCount = 3;
            this.m_findDBufferedTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_findDBufferedTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_findDBufferedTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_findDBufferedTableLayoutPanel.Controls.Add(this.m_findLbl, 0, 0);
            this.m_findDBufferedTableLayoutPanel.Controls.Add(this.m_findTextBox, 0, 1);
            this.m_findDBufferedTableLayoutPanel.Controls.Add(this.m_findOptionsLbl, 0, 3);
            this.m_findDBufferedTableLayoutPanel.Controls.Add(this.m_matchCaseCheckBox, 0, 4);
            this.m_findDBufferedTableLayoutPanel.Controls.Add(this.m_usingWildcardsCheckBox, 0, 5);
            this.m_findDBufferedTableLayoutPanel.Controls.Add(this.m_findNextBtn, 1, 9);
            this.m_findDBufferedTableLayoutPanel.Controls.Add(this.m_cancelBtn, 2, 9);
            this.m_findDBufferedTableLayoutPanel.Controls.Add(this.m_searchAllFieldsCheckBox, 0, 6);
            this.m_findDBufferedTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_findDBufferedTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.m_findDBufferedTableLayoutPanel.Name = "m_findDBufferedTableLayoutPanel";
            this.m_findDBufferedTableLayoutPanel.Padding = new System.Windows.Forms.Padding(20, 30, 20, 5);
            this.m_findDBufferedTableLayoutPanel.RowCount = 10;
            this.m_findDBufferedTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_findDBufferedTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_findDBufferedTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.m_findDBufferedTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_findDBufferedTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_findDBufferedTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_findDBufferedTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_findDBufferedTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.m_findDBufferedTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_findDBufferedTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_findDBufferedTableLayoutPanel.Size = new System.Drawing.Size(417, 294);
            this.m_findDBufferedTableLayoutPanel.TabIndex = 0;
            // 
            // m_findLbl
            // 
            this.m_findDBufferedTableLayoutPanel.SetColumnSpan(this.m_findLbl, 2);
            this.m_findLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_findLbl.Location = new System.Drawing.Point(20, 30);
            this.m_findLbl.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.m_findLbl.Name = "m_findLbl";
            this.m_findLbl.Size = new System.Drawing.Size(291, 13);
            this.m_findLbl.TabIndex = 0;
            this.m_findLbl.Text = "Find what:";
            // 
            // m_findTextBox
            // 
            this.m_findDBufferedTableLayoutPanel.SetColumnSpan(this.m_findTextBox, 3);
            this.m_findTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_findTextBox.Location = new System.Drawing.Point(23, 46);
            this.m_findTextBox.Name = "m_findTextBox";
            this.m_findTextBox.Size = new System.Drawing.Size(371, 20);
            this.m_findTextBox.TabIndex = 0;
            this.m_findTextBox.TextChanged += new System.EventHandler(this.OnFindTextBox_TextChanged);
            // 
            // m_findOptionsLbl
            // 
            this.m_findDBufferedTableLayoutPanel.SetColumnSpan(this.m_findOptionsLbl, 3);
            this.m_findOptionsLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_findOptionsLbl.Location = new System.Drawing.Point(20, 82);
            this.m_findOptionsLbl.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.m_findOptionsLbl.Name = "m_findOptionsLbl";
            this.m_findOptionsLbl.Size = new System.Drawing.Size(374, 13);
            this.m_findOptionsLbl.TabIndex = 2;
            this.m_findOptionsLbl.Text = "Find options:";
            // 
            // m_matchCaseCheckBox
            // 
            this.m_findDBufferedTableLayoutPanel.SetColumnSpan(this.m_matchCaseCheckBox, 3);
            this.m_matchCaseCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_matchCaseCheckBox.Location = new System.Drawing.Point(23, 101);
            this.m_matchCaseCheckBox.Name = "m_matchCaseCheckBox";
            this.m_matchCaseCheckBox.Properties.Caption = "Match case";
            this.m_matchCaseCheckBox.Size = new System.Drawing.Size(371, 20);
            this.m_matchCaseCheckBox.TabIndex = 1;
            this.m_matchCaseCheckBox.CheckedChanged += new System.EventHandler(this.OnMatchCaseCheckBox_CheckedChanged);
            // 
            // m_usingWildcardsCheckBox
            // 
            this.m_findDBufferedTableLayoutPanel.SetColumnSpan(this.m_usingWildcardsCheckBox, 3);
            this.m_usingWildcardsCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_usingWildcardsCheckBox.Location = new System.Drawing.Point(23, 127);
            this.m_usingWildcardsCheckBox.Name = "m_usingWildcardsCheckBox";
            this.m_usingWildcardsCheckBox.Properties.Caption = "Using wildcards";
            this.m_usingWildcardsCheckBox.Size = new System.Drawing.Size(371, 20);
            this.m_usingWildcardsCheckBox.TabIndex = 2;
            this.m_usingWildcardsCheckBox.CheckedChanged += new System.EventHandler(this.OnUsingWildcardsCheckBox_CheckedChanged);
            // 
            // m_findNextBtn
            // 
            this.m_findNextBtn.AutoSize = false;
            this.m_findNextBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_findNextBtn.Location = new System.Drawing.Point(231, 264);
            this.m_findNextBtn.MinimumSize = new System.Drawing.Size(80, 0);
            this.m_findNextBtn.Name = "m_findNextBtn";
            this.m_findNextBtn.Size = new System.Drawing.Size(80, 22);
            this.m_findNextBtn.TabIndex = 4;
            this.m_findNextBtn.Text = "Find Next";
            this.m_findNextBtn.Click += new System.EventHandler(this.OnFindNextBtn_Click);
            // 
            // m_cancelBtn
            // 
            this.m_cancelBtn.AutoSize = false;
            this.m_cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cancelBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cancelBtn.Location = new System.Drawing.Point(317, 264);
            this.m_cancelBtn.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.m_cancelBtn.MinimumSize = new System.Drawing.Size(80, 0);
            this.m_cancelBtn.Name = "m_cancelBtn";
            this.m_cancelBtn.Size = new System.Drawing.Size(80, 22);
            this.m_cancelBtn.TabIndex = 5;
            this.m_cancelBtn.Text = "Cancel";
            this.m_cancelBtn.Click += new System.EventHandler(this.OnCancelBtn_Click);
            // 
            // m_searchAllFieldsCheckBox
            // 
            this.m_findDBufferedTableLayoutPanel.SetColumnSpan(this.m_searchAllFieldsCheckBox, 3);
            this.m_searchAllFieldsCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_searchAllFieldsCheckBox.Location = new System.Drawing.Point(23, 153);
            this.m_searchAllFieldsCheckBox.Name = "m_searchAllFieldsCheckBox";
            this.m_searchAllFieldsCheckBox.Properties.Caption = "Search all fields";
            this.m_searchAllFieldsCheckBox.Size = new System.Drawing.Size(371, 20);
            this.m_searchAllFieldsCheckBox.TabIndex = 3;
            this.m_searchAllFieldsCheckBox.CheckedChanged += new System.EventHandler(this.OnSearchAllFieldsCheckBox_CheckedChanged);
            // 
            // m_replaceTabPage
            // 
            this.m_replaceTabPage.Controls.Add(this.m_replaceDBufferedTableLayoutPanel);
            this.m_replaceTabPage.Name = "m_replaceTabPage";
            this.m_replaceTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.m_replaceTabPage.Size = new System.Drawing.Size(417, 272);
            this.m_replaceTabPage.Text = "Replace";
            // 
            // m_replaceDBufferedTableLayoutPanel
            // 
            this.m_replaceDBufferedTableLayoutPanel.AutoSize = true;
            this.m_replaceDBufferedTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_replaceDBufferedTableLayoutPanel.ColumnCount = 5;
            this.m_replaceDBufferedTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_replaceDBufferedTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_replaceDBufferedTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_replaceDBufferedTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_replaceDBufferedTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_replaceDBufferedTableLayoutPanel.Controls.Add(this.m_replaceFindOptionsLbl, 0, 4);
            this.m_replaceDBufferedTableLayoutPanel.Controls.Add(this.m_replaceMatchCaseCheckBox, 0, 5);
            this.m_replaceDBufferedTableLayoutPanel.Controls.Add(this.m_replaceUsingWildcardsCheckBox, 0, 6);
            this.m_replaceDBufferedTableLayoutPanel.Controls.Add(this.m_replaceFindNextBtn, 3, 10);
            this.m_replaceDBufferedTableLayoutPanel.Controls.Add(this.m_replaceCancelBtn, 4, 10);
            this.m_replaceDBufferedTableLayoutPanel.Controls.Add(this.m_replaceAllBtn, 2, 10);
            this.m_replaceDBufferedTableLayoutPanel.Controls.Add(this.m_replaceBtn, 1, 10);
            this.m_replaceDBufferedTableLayoutPanel.Controls.Add(this.m_replaceFindLbl, 0, 0);
            this.m_replaceDBufferedTableLayoutPanel.Controls.Add(this.m_replaceFindTextBox, 0, 1);
            this.m_replaceDBufferedTableLayoutPanel.Controls.Add(this.m_replaceWithLbl, 0, 2);
            this.m_replaceDBufferedTableLayoutPanel.Controls.Add(this.m_replaceWithTextBox, 0, 3);
            this.m_replaceDBufferedTableLayoutPanel.Controls.Add(this.m_replaceSearchAllFieldsCheckBox, 0, 7);
            this.m_replaceDBufferedTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_replaceDBufferedTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.m_replaceDBufferedTableLayoutPanel.Name = "m_replaceDBufferedTableLayoutPanel";
            this.m_replaceDBufferedTableLayoutPanel.Padding = new System.Windows.Forms.Padding(20, 10, 20, 5);
            this.m_replaceDBufferedTableLayoutPanel.RowCount = 11;
            this.m_replaceDBufferedTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_replaceDBufferedTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_replaceDBufferedTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_replaceDBufferedTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_replaceDBufferedTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_replaceDBufferedTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_replaceDBufferedTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_replaceDBufferedTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_replaceDBufferedTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.m_replaceDBufferedTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_replaceDBufferedTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_replaceDBufferedTableLayoutPanel.Size = new System.Drawing.Size(411, 266);
            this.m_replaceDBufferedTableLayoutPanel.TabIndex = 1;
            // 
            // m_replaceFindOptionsLbl
            // 
            this.m_replaceDBufferedTableLayoutPanel.SetColumnSpan(this.m_replaceFindOptionsLbl, 5);
            this.m_replaceFindOptionsLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_replaceFindOptionsLbl.Location = new System.Drawing.Point(20, 93);
            this.m_replaceFindOptionsLbl.Margin = new System.Windows.Forms.Padding(0, 5, 3, 3);
            this.m_replaceFindOptionsLbl.Name = "m_replaceFindOptionsLbl";
            this.m_replaceFindOptionsLbl.Size = new System.Drawing.Size(368, 13);
            this.m_replaceFindOptionsLbl.TabIndex = 2;
            this.m_replaceFindOptionsLbl.Text = "Find options:";
            // 
            // m_replaceMatchCaseCheckBox
            // 
            this.m_replaceDBufferedTableLayoutPanel.SetColumnSpan(this.m_replaceMatchCaseCheckBox, 5);
            this.m_replaceMatchCaseCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_replaceMatchCaseCheckBox.Location = new System.Drawing.Point(23, 112);
            this.m_replaceMatchCaseCheckBox.Name = "m_replaceMatchCaseCheckBox";
            this.m_replaceMatchCaseCheckBox.Properties.Caption = "Match case";
            this.m_replaceMatchCaseCheckBox.Size = new System.Drawing.Size(365, 20);
            this.m_replaceMatchCaseCheckBox.TabIndex = 2;
            this.m_replaceMatchCaseCheckBox.CheckedChanged += new System.EventHandler(this.OnReplaceMatchCaseChkBox_CheckedChanged);
            // 
            // m_replaceUsingWildcardsCheckBox
            // 
            this.m_replaceDBufferedTableLayoutPanel.SetColumnSpan(this.m_replaceUsingWildcardsCheckBox, 5);
            this.m_replaceUsingWildcardsCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_replaceUsingWildcardsCheckBox.Location = new System.Drawing.Point(23, 138);
            this.m_replaceUsingWildcardsCheckBox.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.m_replaceUsingWildcardsCheckBox.Name = "m_replaceUsingWildcardsCheckBox";
            this.m_replaceUsingWildcardsCheckBox.Properties.Caption = "Using wildcards";
            this.m_replaceUsingWildcardsCheckBox.Size = new System.Drawing.Size(365, 20);
            this.m_replaceUsingWildcardsCheckBox.TabIndex = 3;
            this.m_replaceUsingWildcardsCheckBox.CheckedChanged += new System.EventHandler(this.OnReplaceUsingWildcardsCheckBox_CheckedChanged);
            // 
            // m_replaceFindNextBtn
            // 
            this.m_replaceFindNextBtn.AutoSize = false;
            this.m_replaceFindNextBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_replaceFindNextBtn.Location = new System.Drawing.Point(222, 236);
            this.m_replaceFindNextBtn.MinimumSize = new System.Drawing.Size(80, 0);
            this.m_replaceFindNextBtn.Name = "m_replaceFindNextBtn";
            this.m_replaceFindNextBtn.Size = new System.Drawing.Size(80, 22);
            this.m_replaceFindNextBtn.TabIndex = 7;
            this.m_replaceFindNextBtn.Text = "Find Next";
            this.m_replaceFindNextBtn.Click += new System.EventHandler(this.OnFindNextBtn_Click);
            // 
            // m_replaceCancelBtn
            // 
            this.m_replaceCancelBtn.AutoSize = false;
            this.m_replaceCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_replaceCancelBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_replaceCancelBtn.Location = new System.Drawing.Point(308, 236);
            this.m_replaceCancelBtn.MinimumSize = new System.Drawing.Size(80, 0);
            this.m_replaceCancelBtn.Name = "m_replaceCancelBtn";
            this.m_replaceCancelBtn.Size = new System.Drawing.Size(80, 22);
            this.m_replaceCancelBtn.TabIndex = 8;
            this.m_replaceCancelBtn.Text = "Cancel";
            this.m_replaceCancelBtn.Click += new System.EventHandler(this.OnCancelBtn_Click);
            // 
            // m_replaceAllBtn
            // 
            this.m_replaceAllBtn.AutoSize = false;
            this.m_replaceAllBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_replaceAllBtn.Location = new System.Drawing.Point(136, 236);
            this.m_replaceAllBtn.MinimumSize = new System.Drawing.Size(80, 0);
            this.m_replaceAllBtn.Name = "m_replaceAllBtn";
            this.m_replaceAllBtn.Size = new System.Drawing.Size(80, 22);
            this.m_replaceAllBtn.TabIndex = 6;
            this.m_replaceAllBtn.Text = "Replace All";
            this.m_replaceAllBtn.Click += new System.EventHandler(this.OnReplaceAllBtn_Click);
            // 
            // m_replaceBtn
            // 
            this.m_replaceBtn.AutoSize = false;
            this.m_replaceBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_replaceBtn.Location = new System.Drawing.Point(50, 236);
            this.m_replaceBtn.MinimumSize = new System.Drawing.Size(80, 0);
            this.m_replaceBtn.Name = "m_replaceBtn";
            this.m_replaceBtn.Size = new System.Drawing.Size(80, 22);
            this.m_replaceBtn.TabIndex = 5;
            this.m_replaceBtn.Text = "Replace";
            this.m_replaceBtn.Click += new System.EventHandler(this.OnReplaceBtn_Click);
            // 
            // m_replaceFindLbl
            // 
            this.m_replaceDBufferedTableLayoutPanel.SetColumnSpan(this.m_replaceFindLbl, 3);
            this.m_replaceFindLbl.Location = new System.Drawing.Point(20, 10);
            this.m_replaceFindLbl.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.m_replaceFindLbl.Name = "m_replaceFindLbl";
            this.m_replaceFindLbl.Size = new System.Drawing.Size(51, 13);
            this.m_replaceFindLbl.TabIndex = 0;
            this.m_replaceFindLbl.Text = "Find what:";
            // 
            // m_replaceFindTextBox
            // 
            this.m_replaceDBufferedTableLayoutPanel.SetColumnSpan(this.m_replaceFindTextBox, 5);
            this.m_replaceFindTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_replaceFindTextBox.Location = new System.Drawing.Point(23, 26);
            this.m_replaceFindTextBox.Name = "m_replaceFindTextBox";
            this.m_replaceFindTextBox.Size = new System.Drawing.Size(365, 20);
            this.m_replaceFindTextBox.TabIndex = 0;
            this.m_replaceFindTextBox.TextChanged += new System.EventHandler(this.OnFindTextBox_TextChanged);
            // 
            // m_replaceWithLbl
            // 
            this.m_replaceDBufferedTableLayoutPanel.SetColumnSpan(this.m_replaceWithLbl, 3);
            this.m_replaceWithLbl.Location = new System.Drawing.Point(20, 49);
            this.m_replaceWithLbl.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.m_replaceWithLbl.Name = "m_replaceWithLbl";
            this.m_replaceWithLbl.Size = new System.Drawing.Size(65, 13);
            this.m_replaceWithLbl.TabIndex = 9;
            this.m_replaceWithLbl.Text = "Replace with:";
            // 
            // m_replaceWithTextBox
            // 
            this.m_replaceDBufferedTableLayoutPanel.SetColumnSpan(this.m_replaceWithTextBox, 5);
            this.m_replaceWithTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_replaceWithTextBox.Location = new System.Drawing.Point(23, 65);
            this.m_replaceWithTextBox.Name = "m_replaceWithTextBox";
            this.m_replaceWithTextBox.Size = new System.Drawing.Size(365, 20);
            this.m_replaceWithTextBox.TabIndex = 1;
            this.m_replaceWithTextBox.TextChanged += new System.EventHandler(this.OnReplaceWithTextBox_TextChanged);
            // 
            // m_replaceSearchAllFieldsCheckBox
            // 
            this.m_replaceDBufferedTableLayoutPanel.SetColumnSpan(this.m_replaceSearchAllFieldsCheckBox, 5);
            this.m_replaceSearchAllFieldsCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_replaceSearchAllFieldsCheckBox.Location = new System.Drawing.Point(23, 166);
            this.m_replaceSearchAllFieldsCheckBox.Name = "m_replaceSearchAllFieldsCheckBox";
            this.m_replaceSearchAllFieldsCheckBox.Properties.Caption = "Search all fields";
            this.m_replaceSearchAllFieldsCheckBox.Size = new System.Drawing.Size(365, 20);
            this.m_replaceSearchAllFieldsCheckBox.TabIndex = 4;
            this.m_replaceSearchAllFieldsCheckBox.CheckedChanged += new System.EventHandler(this.OnReplaceSearchAllFieldsChkBox_CheckedChanged);
            // 
            // FindReplaceForm
            // 
            this.AcceptButton = this.m_findNextBtn;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            // Mono shrinks a GrowAndShrink form to its padding past MinimumSize, which would fold it to 26x45; GrowOnly keeps the designed size.
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.CancelButton = this.m_cancelBtn;
            this.ClientSize = new System.Drawing.Size(445, 322);
            this.Controls.Add(this.m_tabControl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(447, 354);
            this.HelpButton = true;
            this.Name = "FindReplaceForm";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Find & Replace";
            ((System.ComponentModel.ISupportInitialize)(this.m_tabControl)).EndInit();
            this.m_tabControl.ResumeLayout(false);
            this.m_findTabPage.ResumeLayout(false);
            this.m_findTabPage.PerformLayout();
            this.m_findDBufferedTableLayoutPanel.ResumeLayout(false);
            this.m_findDBufferedTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_findTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_matchCaseCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_usingWildcardsCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_searchAllFieldsCheckBox.Properties)).EndInit();
            this.m_replaceTabPage.ResumeLayout(false);
            this.m_replaceTabPage.PerformLayout();
            this.m_replaceDBufferedTableLayoutPanel.ResumeLayout(false);
            this.m_replaceDBufferedTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_replaceMatchCaseCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_replaceUsingWildcardsCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_replaceFindTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_replaceWithTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_replaceSearchAllFieldsCheckBox.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code


        #endregion Designer

        /// <summary>
        /// Stays null because nothing in this class assigns it; Dispose checks for that.
        /// </summary>
        private IContainer components;
        private DBufferedTableLayoutPanel m_findDBufferedTableLayoutPanel;
        private LabelControl m_findLbl;
        private TextEdit m_findTextBox;
        private LabelControl m_findOptionsLbl;
        private CheckEdit m_matchCaseCheckBox;
        private CheckEdit m_usingWildcardsCheckBox;
        private SimpleButton m_findNextBtn;
        private SimpleButton m_cancelBtn;
        private DevExpress.XtraTab.XtraTabControl m_tabControl;
        private DevExpress.XtraTab.XtraTabPage m_findTabPage;
        private DevExpress.XtraTab.XtraTabPage m_replaceTabPage;
        private DBufferedTableLayoutPanel m_replaceDBufferedTableLayoutPanel;
        private LabelControl m_replaceFindLbl;
        private TextEdit m_replaceFindTextBox;
        private LabelControl m_replaceFindOptionsLbl;
        private CheckEdit m_replaceMatchCaseCheckBox;
        private CheckEdit m_replaceUsingWildcardsCheckBox;
        private SimpleButton m_replaceFindNextBtn;
        private SimpleButton m_replaceCancelBtn;
        private SimpleButton m_replaceAllBtn;
        private SimpleButton m_replaceBtn;
        private LabelControl m_replaceWithLbl;
        private TextEdit m_replaceWithTextBox;
        /// <summary>
        /// Paired with m_replaceSearchAllFieldsCheckBox; both are bound to SearchAllFields, like
        /// the other option pairs.
        /// </summary>
        private CheckEdit m_searchAllFieldsCheckBox;
        private CheckEdit m_replaceSearchAllFieldsCheckBox;
    }
}
