/*
 * Loads an INI-style text file into an in-memory list of sections when the object is constructed,
 * and answers every later lookup from that list without reading the file again. ParseFile fills
 * m_sections in file order. Each public getter finds a section through GetSection and reads a key
 * through GetValueInternal or IniSection; the resolved variants also expand $(name) references
 * against keys of the same section. Lookups that give no section name use the first section, which
 * is an unnamed one when key lines come before any header. A missing section or key throws
 * IniParserException in the Get methods and returns null in the TryGet methods.
 */
namespace FenroNor.PlantToolsCommon
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.IO;
    using System.Text;
    using FenroNor.PlantToolResources.Resources;

    public class IniParser
    {
        private readonly string m_iniFile;
        private const string Comment = ";";
        private const string SectionStart = "[";
        private const string SectionEnd = "]";
        private const string VariableStart = "$(";
        private const string VariableEnd = ")";
        private readonly char[] NameValueSeparator = {'='};
        /// <summary>
        /// Sections in the order their headers appear. A repeated header adds a separate entry, and
        /// GetSection only ever reaches the first of them.
        /// </summary>
        private List<IniSection> m_sections = new List<IniSection>();

        public IniParser(string iniFileName)
        {
            // Parsing runs inside the constructor, so a missing or unreadable file fails here with
            // StreamReader's I/O exception rather than at a later lookup; an empty name throws
            // ArgumentNullException just like null.
            if (string.IsNullOrEmpty(iniFileName))
            {
                throw new ArgumentNullException("iniFileName");
            }

            m_iniFile = iniFileName;
            this.ParseFile();
        }

        /// <summary>
        /// Builds a new collection on each call, in file order; an unnamed leading section
        /// contributes a null entry.
        /// </summary>
        public StringCollection SectionNames
        {
            get
            {
                StringCollection sections = new StringCollection();
                foreach (IniSection section in this.m_sections)
                {
                    sections.Add(section.Name);
                }

                return sections;
            }
        }

        public string GetValue(string sectionName, string name)
        {
            IniSection section = this.GetSection(sectionName);
            if (section == null)
            {
                throw new IniParserException(string.Format(PlantToolsResources.Msg_IniSectionNotFound, sectionName, m_iniFile));
            }

            return this.GetValueInternal(section, name);
        }

        /// <summary>
        /// Takes the first section in file order: the unnamed section if keys precede the first
        /// header, otherwise the first bracketed section.
        /// </summary>
        public string GetValue(string name)
        {
            if (this.m_sections.Count == 0)
            {
                throw new IniParserException(string.Format(PlantToolsResources.Msg_IniFileHasNoSection, m_iniFile));
            }

            IniSection section = this.m_sections[0];
            return this.GetValueInternal(section, name);
        }

        /// <summary>
        /// Returns the raw stored text without $(...) expansion; null stands for an absent section
        /// or key.
        /// </summary>
        public string TryGetValue(string sectionName, string name)
        {
            IniSection section = this.GetSection(sectionName);
            if (section == null)
            {
                return null;
            }

            if (!section.HasParameter(name))
            {
                return null;
            }

            return section.GetValue(name);
        }

        /// <summary>
        /// Only an absent section or key gives null here; a $(name) reference to a key the section
        /// lacks still throws IniParserException from GetValueInternal.
        /// </summary>
        public string TryGetResolvedValue(string sectionName, string name)
        {
            IniSection section = this.GetSection(sectionName);
            if (section == null)
            {
                return null;
            }

            if (!section.HasParameter(name))
            {
                return null;
            }

            return this.GetResolvedValue(section, name);
        }

        public string GetResolvedValue(string sectionName, string name)
        {
            IniSection section = this.GetSection(sectionName);
            if (section == null)
            {
                throw new IniParserException(string.Format(PlantToolsResources.Msg_IniSectionNotFound, sectionName, m_iniFile));
            }

            return this.GetResolvedValue(section, name);
        }

        public string GetResolvedValue(string name)
        {
            if (this.m_sections.Count == 0)
            {
                throw new IniParserException(string.Format(PlantToolsResources.Msg_IniFileHasNoSection, m_iniFile));
            }

            IniSection section = this.m_sections[0];
            return this.GetResolvedValue(section, name);
        }

        public bool HasSection(string sectionName)
        {
            return this.GetSection(sectionName) != null;
        }

        public NameValueCollection GetSectionParameters(string sectionName)
        {
            IniSection section = this.GetSection(sectionName);
            if (section == null)
            {
                throw new IniParserException(string.Format(PlantToolsResources.Msg_IniSectionNotFound, sectionName, m_iniFile));
            }

            return section.Parameters;
        }

        /// <summary>
        /// Shared lookup for every throwing getter and for each variable during resolution; the
        /// message carries the key, the section name and the file name.
        /// </summary>
        private string GetValueInternal(IniSection section, string name)
        {
            if (!section.HasParameter(name))
            {
                throw new IniParserException(string.Format(PlantToolsResources.Msg_IniParameterNotFound, name, section.Name, m_iniFile));
            }

            return section.GetValue(name);
        }

        /// <summary>
        /// Expands one reference per pass: it takes the first "$(" and the first ")" after it,
        /// looks the enclosed name up in the same section, and replaces every occurrence of that
        /// exact token. A substituted value may itself hold references, which later passes expand.
        /// Example: with root=C:\data and out=$(root)\out, the pass finds start 0 and end 6,
        /// variableName "$(root)" and variableSubName "root", giving C:\data\out, after which no
        /// "$(" remains.
        /// </summary>
        private string GetResolvedValue(IniSection section, string name)
        {
            string value = this.GetValueInternal(section, name);
            // The loop stops once a pass leaves no "$(" or no ")" in the string. If a ")"
            // comes only before the "$(", nothing can be replaced and the loop ends.
            while (value != null && value.Contains(VariableStart) && value.Contains(VariableEnd))
            {
                // start and end reset to 0 on every pass, so each pass scans the current string
                // from its beginning.
                int start = 0;
                int end = 0;
                start = value.IndexOf(VariableStart, end);
                if (start != -1)
                {
                    end = value.IndexOf(VariableEnd, start);
                    if (end == -1)
                    {
                        break;
                    }

                    if (start != -1 && end != -1 && start < end)
                    {
                        string variableName = value.Substring(start, (end - start) + 1);
                        string variableSubName = variableName.Substring(2, variableName.Length - 3);

                        string resolvedValue = this.GetValueInternal(section, variableSubName);
                        value = value.Replace(variableName, resolvedValue);
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Exact, case-sensitive match that returns the first hit; passing null finds the unnamed
        /// section created for keys that come before any header.
        /// </summary>
        private IniSection GetSection(string sectionName)
        {
            foreach (IniSection section in this.m_sections)
            {
                if (section.Name == sectionName)
                {
                    return section;
                }
            }

            return null;
        }

        /// <summary>
        /// Each line is trimmed first, so indented comments, headers and key lines are still
        /// recognised.
        /// </summary>
        private void ParseFile()
        {
            TextReader tr = null;
            string line = null;
            string[] parts = null;
            IniSection currentSection = null;

            try
            {
                // Encoding.Default selects the platform's default encoding; the finally block
                // closes the reader even when parsing throws.
                tr = new StreamReader(m_iniFile, Encoding.Default);

                line = tr.ReadLine();
                while (line != null)
                {
                    line = line.Trim();

                    // ignore empty lines and lines with comment
                    if (string.IsNullOrEmpty(line) || line.StartsWith(Comment))
                    {
                        line = tr.ReadLine();
                        continue;
                    }

                    // start section
                    if (line.StartsWith(SectionStart) && line.EndsWith(SectionEnd))
                    {
                        // The text between the brackets becomes the name without trimming, so "[ A
                        // ]" is named " A ".
                        currentSection = new IniSection(line.Substring(1, line.Length - 2));
                        this.m_sections.Add(currentSection);
                    }
                    else
                    {
                        // split name and value
                        parts = line.Split(this.NameValueSeparator, 2);
                        // Splitting into at most two parts keeps later '=' signs in the value:
                        // "a=b=c" gives name "a" and value "b=c". A line with no '=' yields one
                        // part, and that key is added with a null value.
                        if (parts == null)
                        {
                            line = tr.ReadLine();
                            continue;
                        }

                        if (parts.Length == 0)
                        {
                            line = tr.ReadLine();
                            continue;
                        }

                        // Keys before the first header go into a section named null, created once
                        // and therefore first in m_sections.
                        if (currentSection == null)
                        {
                            currentSection = new IniSection(null);
                            this.m_sections.Add(currentSection);
                        }

                        string parameterName = parts[0];
                        string parameterValue = null;
                        if (parts.Length > 1)
                        {
                            // After trimming, one surrounding pair of double quotes is removed, so
                            // a value written as "abc" becomes abc while any quotes inside it
                            // stay. The name is trimmed only on this path; a line without '=' was
                            // already trimmed as a whole.
                            parameterValue = parts[1];

                            // trim parts
                            parameterName = parameterName.Trim();
                            parameterValue = parameterValue.Trim();

                            // value can be enclosed within double quotes
                            if (parameterValue.StartsWith("\"") && parameterValue.EndsWith("\""))
                            {
                                // strip them away
                                parameterValue = parameterValue.Remove(0, 1);
                                parameterValue = parameterValue.Remove(parameterValue.Length - 1, 1);
                            }
                        }

                        currentSection.AddParameter(parameterName, parameterValue);
                    }

                    line = tr.ReadLine();
                }
            }
            finally
            {
                if (tr != null)
                {
                    tr.Close();
                }
            }
        }
    }
}
