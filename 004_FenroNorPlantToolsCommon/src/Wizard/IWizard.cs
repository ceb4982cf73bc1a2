using System;
using System.Collections.Generic;
using FenroNor.PlantToolsCommon;

namespace FenroNor.PlantToolsCommon.Wizard
{
    /// <summary>
    /// The handler receives only the args, with no sender, unlike EventHandler.
    /// </summary>
    public delegate void EnableNextButtonHandler(EnableNextButtonArgs e);

    /// <summary>
    /// Provides a uniform model for creating wizards.
    /// </summary>
    public interface IWizard : IDisposable
    {
        /// <summary>
        /// Gets the page the user will first see when the wizard starts.
        /// </summary>
        /// <returns>The page the wizard starts with.</returns>
        IWizardPage GetStartupPage();

        /// <summary>
        ///  Gets the next page in the series of wizard pages
        /// </summary>
        /// <param name="currentPage">The current page that the wizard is on</param>
        /// <returns>The next page this wizard advances to</returns>
        IWizardPage GetNextPage(IWizardPage currentPage);

        /// <summary>
        /// Gets the previous page in the series of wizard pages
        /// </summary>
        /// <param name="currentPage">The current page that the wizard is on</param>
        /// <returns>The page the wizard was on before this one</returns>
        IWizardPage GetPreviousPage(IWizardPage currentPage);

        /// <summary>
        /// Gets the page requested by the page number
        /// </summary>
        /// <param name="pageNumber">The page number based on the structure of the wizard</param>
        /// <returns>The page requested by the page number</returns>
        IWizardPage GetPage(int pageNumber);

        /// <summary>
        /// Gets the list of wizard page numbers that the developer will need to handle.
        /// </summary>
        List<string> GetDeveloperPageList();

        #region Events

        /// <summary>
        /// Occurs when the selected page in the wizard has changed its CompletedStatus
        /// </summary>
        event EventHandler PageCompletedStatusChanged;

        /// <summary>
        /// Occurs when the wizard requests the next wizard page.
        /// </summary>
        event EventHandler RequestNextPage;

        /// <summary>
        /// Occurs when the wizard wants to request the state of the next button in the UI
        /// </summary>
        event EnableNextButtonHandler EnableNextButtonEvent;

        #endregion

        #region Methods

        /// <summary>
        /// Lets code outside the navigation buttons advance the wizard, the same request
        /// RequestNextPage signals.
        /// </summary>
        void GoToNextPage();

        #endregion

        #region Properties

        /// <summary>
        /// Identifies the wizard apart from its page titles.
        /// </summary>
        string WizardName { get; }

        #endregion
    }
}
