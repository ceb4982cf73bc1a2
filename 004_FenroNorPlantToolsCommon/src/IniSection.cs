using System.Collections.Specialized;

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Represents an Ini-File Section
    /// </summary>
    internal class IniSection
    {
        readonly string m_name;
        /// <summary>
        /// NameValueCollection matches keys case-insensitively by default.
        /// </summary>
        NameValueCollection m_parameters = new NameValueCollection();

        public IniSection(string name)
        {
            m_name = name;
        }

        /// <summary>
        /// Gets name of the section
        /// </summary>
        public string Name
        {
            get
            {
                return m_name;
            }
        }

        /// <summary>
        /// Gets section's key-value-pair collection
        /// </summary>
        public NameValueCollection Parameters
        {
            get
            {
                return m_parameters;
            }
        }

        /// <summary>
        ///  Trys to add given key-value-pair parameter.
        /// </summary>
        /// <param name="name">Key name</param>
        /// <param name="value">Key value</param>
        internal void AddParameter(
            string name,
            string value)
        {
            // Add would append to an existing key's values, giving "a,b", so the indexer is used
            // to replace them instead. The last duplicate wins.
            if (m_parameters.Get(name) == null)
            {
                m_parameters.Add(name, value);
            }
            else
            {
                m_parameters[name] = value;
            }
        }

        /// <summary>
        /// Gets the value of key identified by its name
        /// </summary>
        /// <param name="parameterName">Key name</param>
        internal string GetValue(string parameterName)
        {
            // Gives null when the key is missing.
            return m_parameters[parameterName];
        }

        /// <summary>
        /// Returns true, if this section has a key identified by specified name, false otherwise.
        /// </summary>
        internal bool HasParameter(string parameterName)
        {
            // A key stored with a null value counts as absent.
            return m_parameters.Get(parameterName) != null;
        }
    }
}
