using System;
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon.Wizard
{
    /// <summary>
    /// This interface provides a uniform method of implementing wizard pages.
    /// </summary>
    public interface IWizardPage
    {
        #region Events

        /// <summary>
        /// Occurs when the completed status of the page changes.
        /// </summary>
        event EventHandler CompletedStatusChanged;

        /// <summary>
        /// Occurs when the page number is changed by the wizard
        /// </summary>
        event EventHandler PageNumberChanged;

        #endregion

        #region Methods

        /// <summary>
        /// Called when the user enters this page
        /// </summary>
        void OnEnterWizardPage();

        /// <summary>
        /// Called when the user leaves this page
        /// </summary>
        bool OnLeaveWizardPage();

        #endregion

        #region Properties

        /// <summary>
        /// Gets the page number of the wizard page.
        /// </summary>
        string PageNumber { get; }

        /// <summary>
        /// Gets the status of the completion of this page.
        /// </summary>
        bool IsCompleted { get; }

        /// <summary>
        /// Get's the page Name.
        /// </summary>
        string PageName { get; }

        /// <summary>
        /// Gets the page description.
        /// </summary>
        string PageDescription { get; }

        /// <summary>
        /// Get's the current page number.
        /// </summary>
        int CurrentPageNumber { get; }

        /// <summary>
        /// Get's the maximum number of pages.
        /// </summary>
        int MaxPageNumbers { get; }

        /// <summary>
        /// Get's the page title.
        /// </summary>
        string PageTitle { get; }

        /// <summary>
        /// Gets the control object associated with the page.
        /// </summary>
        Control Control { get; }

        #endregion
    }
}
