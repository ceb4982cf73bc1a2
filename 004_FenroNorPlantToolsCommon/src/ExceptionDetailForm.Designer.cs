namespace FenroNor.PlantToolsCommon {
    public partial class ExceptionDetailForm {

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label m_exceptionMessageLbl;
        private System.Windows.Forms.Label m_exceptionTypeLbl;
        private System.Windows.Forms.Label m_callStackLbl;
        private System.Windows.Forms.TextBox m_callStackTxtBox;
        private System.Windows.Forms.TextBox m_exceptionTypeTxtBox;
        private System.Windows.Forms.TextBox m_exceptionMessageTxtBox;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.m_exceptionMessageLbl = new System.Windows.Forms.Label();
            this.m_exceptionTypeLbl = new System.Windows.Forms.Label();
            this.m_callStackLbl = new System.Windows.Forms.Label();
            this.m_callStackTxtBox = new System.Windows.Forms.TextBox();
            this.m_exceptionTypeTxtBox = new System.Windows.Forms.TextBox();
            this.m_exceptionMessageTxtBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            //
            // m_exceptionMessageLbl
            //
            this.m_exceptionMessageLbl.AutoSize = true;
            this.m_exceptionMessageLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_exceptionMessageLbl.Location = new System.Drawing.Point(21, 52);
            this.m_exceptionMessageLbl.Name = "m_exceptionMessageLbl";
            this.m_exceptionMessageLbl.Size = new System.Drawing.Size(103, 13);
            this.m_exceptionMessageLbl.TabIndex = 0;
            this.m_exceptionMessageLbl.Text = "Exception message:";
            //
            // m_exceptionTypeLbl
            //
            this.m_exceptionTypeLbl.AutoSize = true;
            this.m_exceptionTypeLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_exceptionTypeLbl.Location = new System.Drawing.Point(21, 12);
            this.m_exceptionTypeLbl.Name = "m_exceptionTypeLbl";
            this.m_exceptionTypeLbl.Size = new System.Drawing.Size(83, 13);
            this.m_exceptionTypeLbl.TabIndex = 1;
            this.m_exceptionTypeLbl.Text = "Exception type:";
            //
            // m_callStackLbl
            //
            this.m_callStackLbl.AutoSize = true;
            this.m_callStackLbl.BackColor = System.Drawing.Color.Transparent;
            this.m_callStackLbl.Location = new System.Drawing.Point(21, 93);
            this.m_callStackLbl.Name = "m_callStackLbl";
            this.m_callStackLbl.Size = new System.Drawing.Size(56, 13);
            this.m_callStackLbl.TabIndex = 2;
            this.m_callStackLbl.Text = "Call stack:";
            //
            // m_callStackTxtBox
            //
            this.m_callStackTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_callStackTxtBox.Location = new System.Drawing.Point(26, 123);
            this.m_callStackTxtBox.Multiline = true;
            this.m_callStackTxtBox.Name = "m_callStackTxtBox";
            this.m_callStackTxtBox.ReadOnly = true;
            this.m_callStackTxtBox.Size = new System.Drawing.Size(354, 103);
            this.m_callStackTxtBox.TabIndex = 3;
            //
            // m_exceptionTypeTxtBox
            //
            this.m_exceptionTypeTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_exceptionTypeTxtBox.Location = new System.Drawing.Point(130, 12);
            this.m_exceptionTypeTxtBox.Name = "m_exceptionTypeTxtBox";
            this.m_exceptionTypeTxtBox.ReadOnly = true;
            this.m_exceptionTypeTxtBox.Size = new System.Drawing.Size(250, 21);
            this.m_exceptionTypeTxtBox.TabIndex = 4;
            //
            // m_exceptionMessageTxtBox
            //
            this.m_exceptionMessageTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_exceptionMessageTxtBox.Location = new System.Drawing.Point(130, 49);
            this.m_exceptionMessageTxtBox.Multiline = true;
            this.m_exceptionMessageTxtBox.Name = "m_exceptionMessageTxtBox";
            this.m_exceptionMessageTxtBox.ReadOnly = true;
            this.m_exceptionMessageTxtBox.Size = new System.Drawing.Size(250, 45);
            this.m_exceptionMessageTxtBox.TabIndex = 5;
            //
            // ExceptionDetailForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(407, 238);
            this.Controls.Add(this.m_exceptionMessageTxtBox);
            this.Controls.Add(this.m_exceptionTypeTxtBox);
            this.Controls.Add(this.m_callStackTxtBox);
            this.Controls.Add(this.m_callStackLbl);
            this.Controls.Add(this.m_exceptionTypeLbl);
            this.Controls.Add(this.m_exceptionMessageLbl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.HelpButton = true;
            this.Name = "ExceptionDetailForm";
            this.ShowIcon = false;
            this.Text = "ExceptionDetailForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
