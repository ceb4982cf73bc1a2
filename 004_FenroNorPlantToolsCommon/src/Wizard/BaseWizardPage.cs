using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FenroNor.PlantToolsCommon.Wizard
{
    /// <summary>
    /// Defaults to a single page that is always complete, with no title or description; derived
    /// pages override only what they need.
    /// </summary>
    public class BaseWizardPage : UserControl, IWizardPage
    {
        public BaseWizardPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both counters start at 1. The setters only store the value and do not raise
        /// PageNumberChanged; a derived page must call RaisePageNumberChangedEvent itself.
        /// </summary>
        int _currentPageNumber = 1;
        int _maxPageNumbers = 1;
        /// <summary>
        /// Event: Ergebnis einer Validierung geändert
        /// </summary>
        public event EventHandler CompletedStatusChanged;
        /// <summary>
        /// Event: Seitennummer wurde geändert
        /// </summary>
        public event EventHandler PageNumberChanged;
        /// <summary>
        /// Event: zum primären Dialog wird signalisiert der NextButton aktiviert
        /// zu werden
        /// </summary>
        public event EnableNextButtonHandler EnableNextButtonEvent;

        #region Implements IWizardPage

        /// <summary>
        /// Liefert die Wizardpage als (UserControl)
        /// </summary>
        public Control Control
        {
            get { return this; }
        }

        /// <summary>
        /// Always true here, so the wizard is never blocked unless a derived page overrides this.
        /// </summary>
        public virtual bool IsCompleted
        {
            get { return true; }
        }
        public virtual string PageDescription
        {
            get { return null; }
        }
        public virtual string PageName
        {
            get { return null; }
        }
        public virtual string PageNumber
        {
            get { return null; }
        }
        public virtual string PageTitle
        {
            get { return null; }
        }
        public virtual int CurrentPageNumber
        {
            get
            {
                return _currentPageNumber;
            }
            set
            {
                _currentPageNumber = value;
            }
        }
        public virtual int MaxPageNumbers
        {
            get
            {
                return _maxPageNumbers;
            }
            set
            {
                _maxPageNumbers = value;
            }
        }
        public virtual void OnEnterWizardPage()
        {
        }
        /// <summary>
        /// Returning true lets the wizard leave the page; a derived page returns false to keep the
        /// user on it.
        /// </summary>
        public virtual bool OnLeaveWizardPage()
        {
            return true;
        }

        #endregion

        /// <summary>
        /// Derived pages call this after their input changes, so the host reads IsCompleted again.
        /// </summary>
        protected void RaiseCompletedStatusChangedEvent()
        {
            if (CompletedStatusChanged != null)
                CompletedStatusChanged(this, EventArgs.Empty);
        }
        protected void RaisePageNumberChangedEvent()
        {
            if (PageNumberChanged != null)
                PageNumberChanged(this, EventArgs.Empty);
        }
        /// <summary>
        /// Signalisiert den sekundären Dialogen wird signalisiert der NextButton aktiviert
        /// zu werden
        /// </summary>
        protected void EnableNextButton(bool isEnabled)
        {
            // Does nothing when no dialog has subscribed. Unlike the other events, no sender is
            // passed, only the new state.
            if (EnableNextButtonEvent != null)
                EnableNextButtonEvent(new EnableNextButtonArgs(isEnabled));
        }

        //--------------------------------------------------------------------------------------------
        #region irgendwas fürs IContainer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container before the base UserControl is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        #endregion
        #endregion
    }

    /// <summary>
    /// Event-Argument-Definition
    /// </summary>
    public class EnableNextButtonArgs : EventArgs
    {
        public EnableNextButtonArgs(bool isEnabled)
        {
            IsEnabled = isEnabled;
        }

        public bool IsEnabled { get; set; }
    }
}
