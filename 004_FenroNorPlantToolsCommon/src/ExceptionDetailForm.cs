/*
 * Displays one exception's type, message and stack trace in read-only boxes, and replaces the
 * designer's label and title texts with localized resource strings.
 */
using System;

using FenroNor.PlantToolResources.Resources;

namespace FenroNor.PlantToolsCommon {

    public partial class ExceptionDetailForm : XtraFormWithHelpButton {

        public ExceptionDetailForm(Exception ex) {
            // Must run first, because it creates the controls that the lines below fill.
            InitializeComponent();
            this.Text = PlantToolsResources.ExForm_Title;
            m_exceptionTypeLbl.Text = PlantToolsResources.ExForm_ExType;
            m_exceptionMessageLbl.Text = PlantToolsResources.ExForm_ExMessage;
            m_callStackLbl.Text = PlantToolsResources.ExForm_CallStack;
            m_exceptionTypeTxtBox.Text = ex.GetType().ToString();
            m_exceptionMessageTxtBox.Text = ex.Message;
            m_callStackTxtBox.Text = ex.StackTrace;
        }
    }
}
