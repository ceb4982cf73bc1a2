/*
 * Shows the licensing details of a LicenseManager and offers buttons for its license operations.
 * The constructor subscribes to the language-change event, builds the controls, sets the captions,
 * sets which buttons are enabled and fills the info labels, in that order. Each click handler
 * returns early when there is no manager. Otherwise it runs one operation, reports any exception
 * through an error dialog and the log, then refreshes button states and labels so the form matches
 * the manager's new state. The designer's Dispose removes the language handler again.
 */
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources;
using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolsCommon;
using log4net;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenroNor.Swp
{
    /// <summary>
    /// This form groups all licensing operations into a dedicate UI form.
    /// </summary>
    public partial class LicensingForm : Form
    {
        /// <summary>
        /// Can be null. UpdateButtonsState then disables the operation buttons, and every handler
        /// and UpdateLicenseInfo return before touching it.
        /// </summary>
        private readonly LicenseManager _licMng;

        /// <summary>
        /// Looked up through LogHelper on every access instead of being cached in a field.
        /// </summary>
        private static ILog Log
        {
            get { return LogHelper.Log(); }
        }

        public LicensingForm(LicenseManager licMng)
        {
            _licMng = licMng;

            //
            // Capture whenever the application language changes
            //
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged -= OnCurrentLanguageChanged;
            PlantToolResources.PlantToolResources.PlantToolsLanguageChanged += OnCurrentLanguageChanged;

            // Must run before Localize and the update calls, because they use the control fields
            // that are only created here.
            this.InitializeComponent();

            //
            // Localize the UI 
            //
            Localize();

            //
            // Update buttons state
            //
            UpdateButtonsState();

            //
            // Update license info
            //
            UpdateLicenseInfo();
        }

        /// <summary>
        /// Sets only the window title and the button captions. The info labels show data from the
        /// manager and are filled by UpdateLicenseInfo instead.
        /// </summary>
        private void Localize()
        {
            try
            {
                this.Text = PlantToolsResources.Licensing;
                _activateBtn.Text = PlantToolsResources.ActivateMenuText;
                _importLicenseBtn.Text = PlantToolsResources.ImportLicenseMenuText;
                _exportLicenseBtn.Text = PlantToolsResources.ExportLicenseMenuText;
                _borrowLicenseBtn.Text = PlantToolsResources.BorrowLicenseMenuText;
                _returnBorrowedLicenseBtn.Text = PlantToolsResources.ReturnBorrowedLicenseMenuText;
                _licenseUpdateBtn.Text = PlantToolsResources.UpdateLicenseMenuText;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Runs on every language change while the form is subscribed. Only the captions are
        /// re-read; the license info labels keep their current text.
        /// </summary>
        private void OnCurrentLanguageChanged(object sender, EventArgs e)
        {
            try
            {
                Localize();
            }
            finally
            {
            }
        }

        /// <summary>
        /// The update button is not among the buttons set here, so its enabled state stays as the
        /// designer left it, even with no manager.
        /// </summary>
        private void UpdateButtonsState()
        {
            if (_licMng == null)
            {
                _activateBtn.Enabled = false;
                _importLicenseBtn.Enabled = false;
                _exportLicenseBtn.Enabled = false;
                _borrowLicenseBtn.Enabled = false;
                _returnBorrowedLicenseBtn.Enabled = false;
            }
            else
            {
                // Each button mirrors one permission flag of the manager as it reads at the moment
                // of this call.
                _activateBtn.Enabled = _licMng.IsActivationAllowed;
                _importLicenseBtn.Enabled = _licMng.IsImportAllowed;
                _exportLicenseBtn.Enabled = _licMng.IsExportAllowed;
                _borrowLicenseBtn.Enabled = _licMng.IsBorrowLicenseAllowed;
                _returnBorrowedLicenseBtn.Enabled = _licMng.IsReturnBorrowLicenseAllowed;
            }
        }

        private void UpdateLicenseInfo()
        {
            // The logo is rescaled to the picture box's current width and height on every refresh.
            _logoPicBox.Image = PlantToolsCommon.ImageUtilities.ScaleImage(PlantToolResources.Resources.PlantToolsResources.welriria_Logo, _logoPicBox.Width, _logoPicBox.Height);

            _serialNumberLbl.AutoSize = true;

            // Without a manager, the labels keep the placeholder text set in the designer.
            if (_licMng == null) return;

            // Joins name and version with two spaces. For example, "Tool" and "2.1" give "Tool
            // 2.1".
            _productNameLbl.Text = _licMng.ProductName + "  " + _licMng.ProductVersion;

            // Each info string below follows the same rule: a non-empty value is shown, while null
            // or empty hides its control instead of leaving a blank line.
            string serialNumber = _licMng.LicenseInfo;
            if (!string.IsNullOrEmpty(serialNumber))
            {
                // Setting Text raises TextChanged, and On_serialNumberLbl_TextChanged then resizes
                // the box to fit the new line count.
                _serialNumberLbl.Text = serialNumber;
                _serialNumberLbl.Visible = true;
            }
            else
            {
                _serialNumberLbl.Visible = false;
            }

            string expirationDate = _licMng.ExpirationDateInfo;
            if (!string.IsNullOrEmpty(expirationDate))
            {
                _expirationDateLbl.Text = expirationDate;
                _expirationDateLbl.Visible = true;
            }
            else
            {
                _expirationDateLbl.Visible = false;
            }

            string rentalPeriod = _licMng.RentalPeriod;
            if (!string.IsNullOrEmpty(rentalPeriod))
            {
                _rentalPeriodLbl.Text = rentalPeriod;
                _rentalPeriodLbl.Visible = true;
            }
            else
            {
                _rentalPeriodLbl.Visible = false;
            }

            string borrowedPeriod = _licMng.BorrowPeriod;
            if (!string.IsNullOrEmpty(borrowedPeriod))
            {
                _borrowedPeriodLbl.Text = borrowedPeriod;
                _borrowedPeriodLbl.Visible = true;
            }
            else
            {
                _borrowedPeriodLbl.Visible = false;
            }

            string supportedVersions = _licMng.SupportedVersionsInfo;
            if (!string.IsNullOrEmpty(supportedVersions))
            {
                _supportedVersionsLbl.Text = supportedVersions;
                _supportedVersionsLbl.Visible = true;
            }
            else
            {
                _supportedVersionsLbl.Visible = false;
            }
        }

        #region UI Handlers

        private void On_activateBtn_Click(object sender, EventArgs e)
        {
            if (_licMng == null) return;

            try
            {
                // The permission is checked again at click time rather than relying only on the
                // button's enabled state.
                if (_licMng.IsActivationAllowed)
                {
                    _licMng.Activate();
                }

            }
            catch (Exception ex)
            {
                // The error dialog is given this.Owner, the form's owner, rather than this form.
                PlantToolsCommon.GenericDialog.ShowError(
                    (int)ErrorCodes.ErrorCode.Licensing_Activate_Failed,
                    this.Owner,
                    PlantToolsResources.ErrorText,
                    ex.Message,
                    ex);
                Log.Error(ex.Message, ex);
            }

            // Runs whether the operation succeeded or failed, so the form always reflects the
            // manager's current state.
            UpdateButtonsState();
            UpdateLicenseInfo();
        }

        private void On_importLicenseBtn_Click(object sender, EventArgs e)
        {
            if (_licMng == null) return;

            OpenFileDialog openDlg = new OpenFileDialog();
            // The filter string comes from a static member of LicenseManager, and the export
            // dialog uses the same one.
            openDlg.Filter = LicenseManager.FileDialogLicenseFilter;


            // If the user cancels, nothing is imported, but the refresh below still runs.
            if (openDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The wait cursor is set inside the try so that the finally block puts back
                    // the default cursor even when the import throws.
                    Cursor.Current = Cursors.WaitCursor;
                    _licMng.ImportLicense(openDlg.FileName);
                }
                catch (Exception ex)
                {
                    Log.Error("[On_importLicenseBtn_Click] - exception caught", ex);
                    PlantToolsCommon.GenericDialog.ShowError(
                        (int)ErrorCodes.ErrorCode.Licensing_ImportLicense_Failed,
                        this.Owner,
                        PlantToolsResources.ErrorText,
                        ex.Message,
                        ex);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }

            UpdateButtonsState();
            UpdateLicenseInfo();
        }

        private void On_exportLicenseBtn_Click(object sender, EventArgs e)
        {
            if (_licMng == null) return;

            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Filter = LicenseManager.FileDialogLicenseFilter;

            if (saveDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // Unlike import, no wait cursor is shown during export.
                    _licMng.ExportLicense(saveDlg.FileName);
                }
                catch (Exception ex)
                {
                    Log.Error("[On_exportLicenseBtn_Click] - exception caught", ex);
                    PlantToolsCommon.GenericDialog.ShowError(
                        (int)ErrorCodes.ErrorCode.Licensing_ExportLicense_Failed,
                        this.Owner,
                        PlantToolsResources.ErrorText,
                        ex.Message,
                        ex);
                }
            }

            UpdateButtonsState();
            UpdateLicenseInfo();
        }

        private void On_borrowLicenseBtn_Click(object sender, EventArgs e)
        {
            if (_licMng == null) return;

            try
            {
                // As with activation, the borrow permission is read again before the call.
                if (_licMng.IsBorrowLicenseAllowed)
                {
                    _licMng.BorrowLicense();
                }

            }
            catch (Exception ex)
            {
                // A failure here is reported with the BorrowFirstAvailable error code.
                PlantToolsCommon.GenericDialog.ShowError(
                    (int)ErrorCodes.ErrorCode.Licensing_BorrowFirstAvailable_Failed,
                    this.Owner,
                    PlantToolsResources.ErrorText,
                    ex.Message,
                    ex);
                Log.Error(ex.Message, ex);
            }

            UpdateButtonsState();
            UpdateLicenseInfo();
        }

        private void On_returnBorrowedLicenseBtn_Click(object sender, EventArgs e)
        {
            if (_licMng == null) return;

            try
            {
                if (_licMng.IsReturnBorrowLicenseAllowed)
                {
                    _licMng.ReturnBorrowedLicense();
                }

            }
            catch (Exception ex)
            {
                PlantToolsCommon.GenericDialog.ShowError(
                    (int)ErrorCodes.ErrorCode.Licensing_ReturnBorrowed_Failed,
                    this.Owner,
                    PlantToolsResources.ErrorText,
                    ex.Message,
                    ex);
                Log.Error(ex.Message, ex);
            }

            UpdateButtonsState();
            UpdateLicenseInfo();
        }

        private void On_closeBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void On_licenseUpdateBtn_Click(object sender, EventArgs e)
        {
            if (_licMng == null) return;


            try
            {
                // No permission is checked before updating. On success, an information dialog is
                // shown and the same message is written to the info log.
                _licMng.UpdateLicense();
                GenericDialog.ShowInfo(
                    (int)ErrorCodes.ErrorCode.Licensing_UpdateLicense_Succeeded,
                    -1,
                    this.Owner,
                    null,
                    null,
                    PlantToolResources.Resources.PlantToolsResources.Msg_LicenseUpdateSucceeded,
                    null,
                    GenericDialogIcons.Information,
                    false,
                    SkipReminderFlagDefinition.SkipReminderFlag.None,
                    false,
                    null);
                Log.Info(PlantToolResources.Resources.PlantToolsResources.Msg_LicenseUpdateSucceeded);
            }
            catch (Exception ex)
            {
                PlantToolsCommon.GenericDialog.ShowError(
                    (int)ErrorCodes.ErrorCode.Licensing_UpdateLicense_Failed,
                    this.Owner,
                    PlantToolsResources.ErrorText,
                    ex.Message,
                    ex);
                Log.Error(ex.Message, ex);
            }

            UpdateButtonsState();
            UpdateLicenseInfo();
        }

        #endregion

        /// <summary>
        /// utility function to rearrange the content of the serial number label
        /// since it's made multi-line for better rendering. An appropriate form
        /// resize is consecuence.
        /// </summary>
        private void On_serialNumberLbl_TextChanged(object sender, EventArgs e)
        {
            // GetLineFromCharIndex gives the zero-based line of the last character, so adding 1
            // gives the number of lines. For example, text wrapping to three lines returns 2,
            // making lineCount 3.
            int lineCount = _serialNumberLbl.GetLineFromCharIndex(_serialNumberLbl.TextLength) + 1;
            // The outer height minus the client height is the space the control itself adds around
            // the text, such as borders. It is kept so the new height covers it.
            int extraHeights = _serialNumberLbl.Height - _serialNumberLbl.ClientSize.Height;
            // For example, with a font height of 13, three lines and no extra height, the result
            // is 13 * 3 + 3 + 0 = 42 pixels.
            _serialNumberLbl.Height = (_serialNumberLbl.Font.Height * lineCount) + 3 /* pixel fudge factor */ + extraHeights;
        }


    }

}
