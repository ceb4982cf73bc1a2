/*
 * A user control whose button shows or hides a table of filter operators and examples. Its texts
 * come from localized resources and are reloaded on the static language-changed event and whenever
 * FilterType changes. FilterType chooses between two text sets for the second operator column. The
 * button's text and arrow image follow the table's visibility.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources;
using FenroNor.PlantToolResources.Resources;
using log4net;

namespace FenroNor.PlantToolsCommon {

    /// <summary>
    /// The Filter Examples Control
    /// </summary>
    public partial class FilterExamplesControl : UserControl {
        private static ILog Log { get { return LogHelper.Log(); } }

        private FilterType m_filterType;
        private Image _showArrowsImage;
        private Image _hideArrowsImage;

        public FilterExamplesControl() {
            // Removing the handler before adding it keeps a single subscription. The event is
            // static, so it holds this control until Dispose removes the handler.
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged += OnCurrentLanguageChanged;
            InitializeComponent();

            SkinColorHelper.ApplySkinColors(this);
            Localize();

            // Measured before the next line hides the examples table, so the width the table needs
            // stays the control's minimum width.
            this.MinimumSize = new Size(this.PreferredSize.Width, 0);
            m_filterExamplesTableLayoutPanel.Visible = false;
            // Copies of the resource images with white made transparent. They are created after
            // Localize, so UpdateShowHideBtn below is the first call that sets the button image.
            _showArrowsImage = MakeTransparentImage(PlantToolsResources.ShowArrowsImage);
            _hideArrowsImage = MakeTransparentImage(PlantToolsResources.HideArrowsImage);
            m_showHideBtn.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            UpdateShowHideBtn();
        }

        /// <summary>
        /// new Bitmap(source) draws into a new bitmap, so the shared resource image is left
        /// unchanged.
        /// </summary>
        private static Image MakeTransparentImage(Image source) {
            var result = new Bitmap(source);
            result.MakeTransparent(Color.White);
            return result;
        }

        public FilterType FilterType {
            get {
                return m_filterType;
            }
            set {
                // Re-localizes only on a real change; Localize uses one text set for
                // FilterType.Net and the other for every other value.
                if (m_filterType != value) {
                    m_filterType = value;
                    Localize();
                }
            }
        }

        private void Localize() {
            // Sets the button text but not its image; only UpdateShowHideBtn changes the image.
            m_showHideBtn.Text = m_filterExamplesTableLayoutPanel.Visible ? PlantToolsResources.Filter_HideFilterExamplesBtn : PlantToolsResources.Filter_ShowFilterExamplesBtn;

            m_operators1Lbl.Text = PlantToolsResources.Filter_Operators1;
            m_operatorsDescription1Lbl.Text = PlantToolsResources.Filter_Operators1Description;
            m_examples1Lbl.Text = PlantToolsResources.Filter_Examples1;
            m_helpLbl.Text = PlantToolsResources.Filter_Help;
            if (m_filterType == FilterType.Net) {
                m_operators2Lbl.Text = PlantToolsResources.Filter_Operators2_Net;
                m_operatorsDescription2Lbl.Text = PlantToolsResources.Filter_Operators2Description_Net;
                m_examples2Lbl.Text = PlantToolsResources.Filter_Examples2_Net;
            } else {
                m_operators2Lbl.Text = PlantToolsResources.Filter_Operators2_PnP;
                m_operatorsDescription2Lbl.Text = PlantToolsResources.Filter_Operators2Description_PnP;
                m_examples2Lbl.Text = PlantToolsResources.Filter_Examples2_PnP;
            }
        }

        private void OnCurrentLanguageChanged(object sender, EventArgs e) {
            Localize();
        }

        private void UpdateShowHideBtn() {
            m_showHideBtn.ImageOptions.Image = m_filterExamplesTableLayoutPanel.Visible ? _hideArrowsImage : _showArrowsImage;
            m_showHideBtn.Text = m_filterExamplesTableLayoutPanel.Visible ? PlantToolsResources.Filter_HideFilterExamplesBtn : PlantToolsResources.Filter_ShowFilterExamplesBtn;
        }

        /// <summary>
        /// Each click flips the table's visibility, and then the button's text and arrow follow the
        /// new state.
        /// </summary>
        private void OnShowHideBtn_Click(object sender, EventArgs e) {
            m_filterExamplesTableLayoutPanel.Visible = !m_filterExamplesTableLayoutPanel.Visible;
            UpdateShowHideBtn();
        }
    }
}
