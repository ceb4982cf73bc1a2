/*
 * Settings object that adds an automatic update-check flag and a connection settings object to the
 * XML-persisted base, and raises ConnectionSettingsChanged when the connection settings are
 * replaced. Its public read/write properties are what XmlSerializer reads and writes through the
 * base class.
 */
using System;
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources.Resources;
using System.Xml.Serialization;
using System.Security.AccessControl;
using System.Security.Principal;
using log4net;

namespace FenroNor.PlantToolsCommon
{
    public class BaseSettings : BaseSettingsRaw
    {
        private bool _automaticUpdateCheck = true;
        private ConnectionSettings _connectionSettings = new ConnectionSettings();

        public event EventHandler ConnectionSettingsChanged;

        #region Public Interface

        public BaseSettings() : base()
        {
            // do nothing
        }

        public bool AutomaticUpdateCheck
        {
            get { return _automaticUpdateCheck; }
            set { _automaticUpdateCheck = value; }
        }

        public ConnectionSettings ConnectionSettings
        {
            get { return _connectionSettings; }
            set
            {
                // Raises the event only when the new value differs under !=, so assigning the
                // current object again raises nothing.
                if (_connectionSettings != value)
                {
                    _connectionSettings = value;
                    RaiseConnectionSettingsChanged();
                }
            }
        }

        #endregion

        /// <summary>
        /// Public, so the event can also be raised after the current ConnectionSettings object is
        /// changed in place, which the setter cannot detect.
        /// </summary>
        public void RaiseConnectionSettingsChanged()
        {
            ConnectionSettingsChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    [Serializable]
    public class SettingsException : Exception
    {
        // Create the base constructors
        public SettingsException() { }
        public SettingsException(string message) : base(message) { }
        public SettingsException(string message, Exception inner) : base(message, inner) { }
    }
}
