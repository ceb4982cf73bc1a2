using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace FenroNor.PlantToolsCommon
{
    partial class FilterExamplesControl {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DBufferedTableLayoutPanel m_mainTableLayoutPanel;
        private DBufferedTableLayoutPanel m_filterExamplesTableLayoutPanel;
        private System.Windows.Forms.Label m_examples2Lbl;
        private System.Windows.Forms.Label m_operatorsDescription2Lbl;
        private System.Windows.Forms.Label m_operators1Lbl;
        private System.Windows.Forms.Label m_examples1Lbl;
        private System.Windows.Forms.Label m_operatorsDescription1Lbl;
        private System.Windows.Forms.Label m_operators2Lbl;
        private System.Windows.Forms.Label m_helpLbl;
        private SimpleButton m_showHideBtn;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
            }
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent() {
            this.m_mainTableLayoutPanel = new FenroNor.PlantToolsCommon.DBufferedTableLayoutPanel();
            this.m_showHideBtn = new DevExpress.XtraEditors.SimpleButton();
            this.m_filterExamplesTableLayoutPanel = new FenroNor.PlantToolsCommon.DBufferedTableLayoutPanel();
            this.m_examples2Lbl = new System.Windows.Forms.Label();
            this.m_operatorsDescription2Lbl = new System.Windows.Forms.Label();
            this.m_operators1Lbl = new System.Windows.Forms.Label();
            this.m_examples1Lbl = new System.Windows.Forms.Label();
            this.m_operatorsDescription1Lbl = new System.Windows.Forms.Label();
            this.m_operators2Lbl = new System.Windows.Forms.Label();
            this.m_helpLbl = new System.Windows.Forms.Label();
            this.m_mainTableLayoutPanel.SuspendLayout();
            this.m_filterExamplesTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_mainTableLayoutPanel
            // 
            this.m_mainTableLayoutPanel.AutoSize = true;
            this.m_mainTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_mainTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.m_mainTableLayoutPanel.ColumnCount = 2;
            this.m_mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_mainTableLayoutPanel.Controls.Add(this.m_showHideBtn, 0, 0);
            this.m_mainTableLayoutPanel.Controls.Add(this.m_filterExamplesTableLayoutPanel, 0, 1);
            this.m_mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_mainTableLayoutPanel.Name = "m_mainTableLayoutPanel";
            this.m_mainTableLayoutPanel.RowCount = 2;
            this.m_mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_mainTableLayoutPanel.Size = new System.Drawing.Size(767, 135);
            this.m_mainTableLayoutPanel.TabIndex = 0;
            // 
            // m_showHideBtn
            // 
            this.m_showHideBtn.AutoSize = false;
            this.m_mainTableLayoutPanel.SetColumnSpan(this.m_showHideBtn, 2);
            this.m_showHideBtn.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_showHideBtn.Location = new System.Drawing.Point(3, 3);
            this.m_showHideBtn.Name = "m_showHideBtn";
            this.m_showHideBtn.Size = new System.Drawing.Size(148, 27);
            this.m_showHideBtn.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.m_showHideBtn.TabIndex = 35;
            this.m_showHideBtn.Text = "Show filter examples";
            this.m_showHideBtn.Click += OnShowHideBtn_Click;
            //
            // m_filterExamplesTableLayoutPanel
            //
            this.m_filterExamplesTableLayoutPanel.AutoSize = true;
            this.m_filterExamplesTableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_filterExamplesTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.m_filterExamplesTableLayoutPanel.ColumnCount = 8;
            this.m_mainTableLayoutPanel.SetColumnSpan(this.m_filterExamplesTableLayoutPanel, 2);
            this.m_filterExamplesTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_filterExamplesTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_filterExamplesTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_filterExamplesTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_filterExamplesTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_filterExamplesTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_filterExamplesTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_filterExamplesTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_filterExamplesTableLayoutPanel.Controls.Add(this.m_examples2Lbl, 6, 0);
            this.m_filterExamplesTableLayoutPanel.Controls.Add(this.m_operatorsDescription2Lbl, 5, 0);
            this.m_filterExamplesTableLayoutPanel.Controls.Add(this.m_operators1Lbl, 0, 0);
            this.m_filterExamplesTableLayoutPanel.Controls.Add(this.m_examples1Lbl, 2, 0);
            this.m_filterExamplesTableLayoutPanel.Controls.Add(this.m_operatorsDescription1Lbl, 1, 0);
            this.m_filterExamplesTableLayoutPanel.Controls.Add(this.m_operators2Lbl, 4, 0);
            this.m_filterExamplesTableLayoutPanel.Controls.Add(this.m_helpLbl, 4, 1);
            this.m_filterExamplesTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_filterExamplesTableLayoutPanel.Location = new System.Drawing.Point(3, 33);
            this.m_filterExamplesTableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.m_filterExamplesTableLayoutPanel.Name = "m_filterExamplesTableLayoutPanel";
            this.m_filterExamplesTableLayoutPanel.RowCount = 2;
            this.m_filterExamplesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_filterExamplesTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_filterExamplesTableLayoutPanel.Size = new System.Drawing.Size(764, 102);
            this.m_filterExamplesTableLayoutPanel.TabIndex = 34;
            // 
            // m_examples2Lbl
            // 
            this.m_examples2Lbl.AutoSize = true;
            this.m_examples2Lbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_examples2Lbl.Location = new System.Drawing.Point(556, 0);
            this.m_examples2Lbl.Name = "m_examples2Lbl";
            this.m_examples2Lbl.Size =  new System.Drawing.Size(205, 34);
            this.m_examples2Lbl.TabIndex = 6;
            this.m_examples2Lbl.Text = "(e.g. LIKE ‘T-*’ or LIKE ‘?-1000’)\r\n(e.g. IN ('APV', 'GF'))";
            // 
            // m_operatorsDescription2Lbl
            // 
            this.m_operatorsDescription2Lbl.AutoSize = true;
            this.m_operatorsDescription2Lbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_operatorsDescription2Lbl.Location = new System.Drawing.Point(419, 0);
            this.m_operatorsDescription2Lbl.Name = "m_operatorsDescription2Lbl";
            this.m_operatorsDescription2Lbl.Size = new System.Drawing.Size(131, 34);
            this.m_operatorsDescription2Lbl.TabIndex = 5;
            this.m_operatorsDescription2Lbl.Text = "Search for a pattern\r\nCompare with a list\r\n";
            // 
            // m_operators1Lbl
            // 
            this.m_operators1Lbl.AutoSize = true;
            this.m_operators1Lbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_operators1Lbl.Location = new System.Drawing.Point(3, 0);
            this.m_operators1Lbl.Name = "m_operators1Lbl";
            this.m_filterExamplesTableLayoutPanel.SetRowSpan(this.m_operators1Lbl, 2);
            this.m_operators1Lbl.Size = new System.Drawing.Size(28, 102); 
            this.m_operators1Lbl.TabIndex = 0;
            this.m_operators1Lbl.Text = "=\r\n<>\r\n>\r\n<\r\n>=\r\n<=";
            // 
            // m_examples1Lbl
            // 
            this.m_examples1Lbl.AutoSize = true;
            this.m_examples1Lbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_examples1Lbl.Location = new System.Drawing.Point(181, 0);
            this.m_examples1Lbl.Name = "m_examples1Lbl";
            this.m_filterExamplesTableLayoutPanel.SetRowSpan(this.m_examples1Lbl, 2);
            this.m_examples1Lbl.Size = new System.Drawing.Size(161, 102); 
            this.m_examples1Lbl.TabIndex = 2;
            this.m_examples1Lbl.Text = "(e.g. = 'XYZ' or =100)\r\n(e.g. <>'XYZ' or <>100)\r\n(e.g. >80)\r\n(e.g. <80)\r\n(e.g. >= 100)\r\n(e.g. <=100)";
            // 
            // m_operatorsDescription1Lbl
            // 
            this.m_operatorsDescription1Lbl.AutoSize = true;
            this.m_operatorsDescription1Lbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_operatorsDescription1Lbl.Location = new System.Drawing.Point(37, 0);
            this.m_operatorsDescription1Lbl.Name = "m_operatorsDescription1Lbl";
            this.m_filterExamplesTableLayoutPanel.SetRowSpan(this.m_operatorsDescription1Lbl, 2);
            this.m_operatorsDescription1Lbl.Size = new System.Drawing.Size(138, 102); 
            this.m_operatorsDescription1Lbl.TabIndex = 1;
            this.m_operatorsDescription1Lbl.Text = "Equal\r\nNot equal\r\nGreater than\r\nLess than\r\nGreater than or equal\r\nLess than or equal";
            // 
            // m_operators2Lbl
            // 
            this.m_operators2Lbl.AutoSize = true;
            this.m_operators2Lbl.Location = new System.Drawing.Point(378, 0);
            this.m_operators2Lbl.Name = "m_operators2Lbl";
            this.m_operators2Lbl.Size = new System.Drawing.Size(35, 34);
            this.m_operators2Lbl.TabIndex = 4;
            this.m_operators2Lbl.Text = "LIKE\r\nIN";
            // 
            // m_helpLbl
            // 
            this.m_helpLbl.AutoSize = true;
            this.m_filterExamplesTableLayoutPanel.SetColumnSpan(this.m_helpLbl, 3);
            this.m_helpLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_helpLbl.Location = new System.Drawing.Point(378, 37);
            this.m_helpLbl.Margin  = new System.Windows.Forms.Padding(3);
            this.m_helpLbl.Name = "m_helpLbl";
            this.m_helpLbl.Size = new System.Drawing.Size(383, 62);
            this.m_helpLbl.TabIndex = 3;
            this.m_helpLbl.Text = "For more details take a look in the manual.";
            //
            // FilterExamplesControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.m_mainTableLayoutPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FilterExamplesControl";
            this.m_mainTableLayoutPanel.ResumeLayout(false);
            this.m_mainTableLayoutPanel.PerformLayout();
            this.m_filterExamplesTableLayoutPanel.ResumeLayout(false);
            this.m_filterExamplesTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
