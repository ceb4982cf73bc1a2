/*
 * Gathers and stores lists of recently used project entries. The appName overload first reads the
 * list saved under the FenroNor PlantTools key of the current user. When that list is empty, it
 * parses the MRULIST element of an AutoCAD profile XML file whose path comes from
 * AutoCADRegistryUtil, trying the fixed profile before the active one. Saved lists are joined with
 * ';' and split again on reading. Each entry can be split at '?' into a project file path and a
 * project name.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Microsoft.Win32;
using System.Xml;
using log4net;
using System.IO;
using System.Globalization;

namespace FenroNor.PlantToolsCommon
{
    public static class MruProjectUtil
    {
        #region Log Helper Methods

        private static ILog Log
        {
            get { return PlantToolLogger.LogHelper.Log(); }
        }

        #endregion

        /// <summary>
        /// Segments of the HKCU\Software path under which each app's own MRU lists are kept.
        /// </summary>
        private const string FenroNorKey = @"FenroNor";

        private const string PlantToolsKey = @"PlantTools";

        #region Ugly Parsing
        /// <summary>
        /// Returns the MRU entries of a profile XML file and never returns null. A missing file, a
        /// missing MRULIST element or a parse failure gives an empty or partial collection. Only
        /// the first MRULIST match is read.
        /// </summary>
        private static StringCollection ReadMRUFromProfile(string profileFile)
        {
            if(string.IsNullOrEmpty(profileFile) || (!File.Exists(profileFile)))
            { 
                Log.Info("profile file not found: " + profileFile);
                return new StringCollection();
            }
            
            StringCollection ret = new StringCollection();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(profileFile);

                if (doc.DocumentElement != null)
                {
                    XmlNodeList toolsElementList = doc.DocumentElement
                        .SelectNodes("./StorageRoot/AcApData/AdUiTools/ToolsInfo/Tool/MRULIST");
                    if ((toolsElementList == null) || (toolsElementList.Count == 0))
                        return ret;
                    
                    XmlNode mru = toolsElementList[0];
                    if((mru == null) || (mru.Attributes == null))
                        return ret;

                    List<XmlAttribute> mruAttrs = new List<XmlAttribute>();
                    foreach (XmlAttribute attr in mru.Attributes)
                    {
                        // Attribute names such as MRU1 and MRU2 carry the 1-based position of each
                        // entry.
                        if (attr.Name.StartsWith("MRU", StringComparison.OrdinalIgnoreCase))
                        {
                            mruAttrs.Add(attr);
                        }
                    }

                    if (mruAttrs.Count > 0)
                    {
                        foreach (XmlAttribute attr in mruAttrs)
                        {
                            // The number after "MRU" becomes an index: MRU1 inserts at 0, MRU2 at
                            // 1. Insert needs each index to be no greater than the current count,
                            // so positions must fill without gaps in attribute order. If they
                            // don't, or the suffix is not a number, the exception is logged and
                            // the entries gathered so far are returned.
                            int pos = Convert.ToInt32(attr.Name.Substring(3), CultureInfo.InvariantCulture);
                            ret.Insert(pos - 1, attr.InnerText);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.Error("[ReadMRUFromProfile] - exception caught", exc);
            }
            return ret;
        }
        #endregion

        #region Reasonable Parsing
        /// <summary>
        /// Prefers the fixed profile's file and uses the active profile's file only when the first
        /// gives no entries.
        /// </summary>
        public static StringCollection MostRecentlyUsedProjects(AutoCADVersion version, PlantType type)
        { 
            StringCollection mru = null;

            string fixedProfileStorage = AutoCADRegistryUtil.GetFixedProfileStorage(version, type);
            if (!string.IsNullOrEmpty(fixedProfileStorage))
            {
                mru = ReadMRUFromProfile(fixedProfileStorage);
            }

            if(mru == null || mru.Count == 0)
            {
                mru = ReadMRUFromProfile(AutoCADRegistryUtil.GetUnnamedProfileStorage(version, type));
            }

            if (mru == null)
                mru = new StringCollection();

            return mru;
        }

        /// <summary>
        /// Reads the app's own saved list; the value name is version.ToString() under MRUProjects.
        /// If that list is empty, it falls back to the AutoCAD profiles. Versions below v2018 take
        /// PID entries followed by Plant3D entries, except v2009, which takes PID only. Later
        /// versions read Plant3D only. The &lt; compares the enum's underlying values. Exceptions
        /// are logged, and the list gathered so far is returned.
        /// </summary>
        public static StringCollection MostRecentlyUsedProjects(string appName, AutoCADVersion version)
        { 
            StringCollection mru = new StringCollection();
            try
            {
                string rootKey = "Software\\" + FenroNorKey + "\\" + PlantToolsKey + "\\" + appName;
                RegistryKey key = Registry.CurrentUser.OpenSubKey(rootKey);
                if (key != null)
                {
                    RegistryKey subKey = key.OpenSubKey("MRUProjects");
                    if (subKey != null)
                    {
                        string val = subKey.GetValue(version.ToString()) as string;
                        if (!string.IsNullOrEmpty(val))
                        {
                            string[] sp = val.Split(';');
                            foreach (string entry in sp)
                            {
                                // Drops empty pieces, such as the one after the trailing ';' that
                                // SaveMostRecentlyUsedProjects writes.
                                if (!string.IsNullOrEmpty(entry))
                                {
                                    mru.Add(entry);
                                }
                            }
                        }
                    }
                }

                if (mru.Count == 0)
                {
                    if (version < AutoCADVersion.v2018)
                    {
                        mru = MostRecentlyUsedProjects(version, PlantType.PID);
                        if (version != AutoCADVersion.v2009)
                        {
                            foreach (string entry in MostRecentlyUsedProjects(version, PlantType.Plant3D))
                            {
                                mru.Add(entry);
                            }
                        }
                    }
                    else
                    {
                        mru = MostRecentlyUsedProjects(version, PlantType.Plant3D);
                    }
                }
            }
            catch (Exception exc)
            {
                Log.Error("[MostRecentlyUsedProjects] - caught away exception", exc);
            }
            return mru;
        }
        /// <summary>
        /// Writes the collection as one string value per version, with each entry followed by ';':
        /// {A, B} becomes "A;B;". An entry that contains ';' comes back as separate entries when
        /// read. Failures, including a null collection, are logged, not thrown.
        /// </summary>
        public static void SaveMostRecentlyUsedProjects(string appName, AutoCADVersion version, StringCollection mruProjects)
        {
            try
            {
                string rootKey = "Software\\" + FenroNorKey + "\\" + PlantToolsKey + "\\" + appName;
                RegistryKey key = Registry.CurrentUser.CreateSubKey(rootKey);
                if (key != null)
                {
                    RegistryKey subKey = key.CreateSubKey("MRUProjects");
                    if (subKey != null)
                    {
                        string val = string.Empty;
                        foreach (string entry in mruProjects)
                        {
                            val += entry;
                            val += ";";
                        }

                        subKey.SetValue(version.ToString(), val);
                    }
                    else
                    {
                        Log.Error("[SaveMostRecentlyUsedProjects] - failed to open MRUProjects key");
                    }
                }
                else 
                {
                    Log.Error("[SaveMostRecentlyUsedProjects] - failed to open key: " + rootKey);
                }                
            }
            catch (Exception exc)
            {
                Log.Error("[SaveMostRecentlyUsedProjects] - caught away exception", exc);
            }
        }

        #endregion

        #region Parse Helper

        /// <summary>
        /// Splits an entry at '?' into a file path and a name: "dir\Project.xml?Alpha" gives the
        /// name Alpha, and any pieces after the second are ignored. With no '?' or an empty name,
        /// the name comes from GetProjectNameFromPath. Blank input leaves both outputs null.
        /// </summary>
        public static void MostRecentlyUsedProjectSplit(string mruDefinition, out string projectFilePath, out string projectName)
        {
            projectFilePath = null;
            projectName = null;
            if (string.IsNullOrWhiteSpace(mruDefinition))
                return;

            string[] sp = mruDefinition.Split('?');
            projectFilePath = sp[0];
            if (sp.Length > 1)
            {
                projectName = sp[1];
            }

            if (string.IsNullOrWhiteSpace(projectName))
            {
                projectName = GetProjectNameFromPath(projectFilePath);
            }
        }

        /// <summary>
        /// The project name is the name of the folder holding the file: dir\Alpha\Project.xml gives
        /// Alpha. Returns null if the file does not exist.
        /// </summary>
        public static string GetProjectNameFromPath(string projectFilePath)
        {
            if (string.IsNullOrEmpty(projectFilePath) || !File.Exists(projectFilePath))
                return null;

            string directory = Path.GetDirectoryName(projectFilePath);
            if (string.IsNullOrEmpty(directory))
                return null;

            return new DirectoryInfo(directory).Name;
        }

        #endregion

    }
}
