/*
 * Translates between several forms of a release: the AutoCADVersion enum, major.minor version
 * numbers, four-digit years, project format numbers, display names and per-year library
 * sub-folders. The release in use is read as a string through AutoCADRegistryUtil and mapped by
 * GetVersionFromMajor, which returns None instead of throwing and logs each unsupported version
 * once. GetCurrentAutoCADVersion, GetPreferedAutoCADVersion and the sub-path methods build on that
 * mapping. Most other mappings throw NotSupportedException or ArgumentOutOfRangeException for
 * values outside their tables, so callers must expect those.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolLogger;

using log4net;

namespace FenroNor.PlantToolsCommon
{
    public static class AutoCADVersionHelper
    {
        private static ILog Log => LogHelper.Log();
        /// <summary>
        /// Public static fields, so any caller can read or reassign these bounds at run time.
        /// </summary>
        public static AutoCADVersion MinSupportedAutocadVersion = AutoCADVersion.v2022;
        public static AutoCADVersion MaxSupportedAutocadVersion = AutoCADVersion.v2027;

        public static AutoCADVersion GetVersionFromMajor(Version version)
        {
            try
            {
                switch (version.ToString(2))
                {
                    case "26.0":
                    case "26.5":
                        return AutoCADVersion.v2027;
                    case "25.1":
                        return AutoCADVersion.v2026;
                    case "25.0":
                        return AutoCADVersion.v2025;
                    case "24.3":
                        return AutoCADVersion.v2024;
                    case "24.2":
                        return AutoCADVersion.v2023;
                    case "24.1":
                        return AutoCADVersion.v2022;
                    case "23.1":
                        return AutoCADVersion.v2020;
                    case "23.0":
                        return AutoCADVersion.v2019;
                    case "22.0":
                        return AutoCADVersion.v2018;
                    case "21.0":
                        return AutoCADVersion.v2017;
                    case "20.1":
                        return AutoCADVersion.v2016;
                    case "20.0":
                        return AutoCADVersion.v2015;
                    case "19.1":
                        return AutoCADVersion.v2014;
                    case "19.0":
                        return AutoCADVersion.v2013;
                    case "18.2":
                        return AutoCADVersion.v2012;
                    case "18.1":
                        return AutoCADVersion.v2011;
                    case "18.0":
                        return AutoCADVersion.v2010;
                    case "17.2":
                        return AutoCADVersion.v2009;
                    default:
                        // Thrown only to reach the catch below, which turns it into a logged None
                        // result.
                        throw new NotSupportedException($"Installed AutoCAD version {version} not supported");
                }
            }
            catch (Exception ex)
            {
                // suppress multiple messages
                // (there is an infinite loop in OnBoot method otherwise, because message can't be logged - see test00_bug2592)
                try
                {
                    // Logs each distinct Version at most once per process; Contains uses Version
                    // value equality, so 25.4 repeated is logged only the first time.
                    if (!UnsupportedMessageShown.Contains(version))
                    {
                        Log.Error(ex.Message);
                        UnsupportedMessageShown.Add(version);
                    }
                }
                catch (log4net.Core.LogException){}

                // Callers see None both for unknown pairs and for any other failure inside the
                // switch.
                return AutoCADVersion.None;
            }
        }

        /// <summary>
        /// Returns true if AutoCAD version is equal or greater than version supported by project
        /// </summary>
        public static bool IsProjectVersionSupported(AutoCADVersion acadVersion, string projectVersion)
        {
            // Support is an exact pairing rather than a range: "5" matches only v2012, "0" to "2"
            // (and negative numbers) only v2009, and "92" any of v2018 through v2027.
            int vInt;
            if (int.TryParse(projectVersion, out vInt))
            {
                if (vInt <= 2 && acadVersion == AutoCADVersion.v2009)
                    return true;
                if (vInt == 3 && acadVersion == AutoCADVersion.v2010)
                    return true;
                if (vInt == 4 && acadVersion == AutoCADVersion.v2011)
                    return true;
                if (vInt == 5 && acadVersion == AutoCADVersion.v2012)
                    return true;
                if (vInt == 6 && acadVersion == AutoCADVersion.v2013)
                    return true;
                if (vInt == 7 && acadVersion == AutoCADVersion.v2014)
                    return true;
                if (vInt == 8 && acadVersion == AutoCADVersion.v2015)
                    return true;
                if (vInt == 9 && acadVersion == AutoCADVersion.v2016)
                    return true;
                if (vInt == 91 && acadVersion == AutoCADVersion.v2017)
                    return true;
                if (vInt == 92 && (acadVersion == AutoCADVersion.v2018 || acadVersion == AutoCADVersion.v2019 || acadVersion == AutoCADVersion.v2020 || acadVersion == AutoCADVersion.v2021 || acadVersion == AutoCADVersion.v2022 || acadVersion == AutoCADVersion.v2023 || acadVersion == AutoCADVersion.v2024 || acadVersion == AutoCADVersion.v2025 || acadVersion == AutoCADVersion.v2026 || acadVersion == AutoCADVersion.v2027))
                    return true;
            }

            // Non-numeric project versions and every unlisted pair, such as "91" with v2018, end
            // here.
            return false;
        }

        /// <summary>
        /// Gets project AutoCAD version
        /// </summary>
        public static AutoCADVersion GetProjectVersion(string version, string versionMinor)
        {
            int vInt;
            if (int.TryParse(version, out vInt))
            {
                int verMin = 0;
                if (!string.IsNullOrEmpty(versionMinor))
                {
                    // A failed parse sets verMin to 0, so an unreadable minor value is treated
                    // like a missing one.
                    int.TryParse(versionMinor, out verMin);
                }

                if (vInt <= 2)
                    return AutoCADVersion.v2009;
                if (vInt == 3)
                    return AutoCADVersion.v2010;
                if (vInt == 4)
                    return AutoCADVersion.v2011;
                if (vInt == 5)
                    return AutoCADVersion.v2012;
                if (vInt == 6)
                    return AutoCADVersion.v2013;
                if (vInt == 7)
                    return AutoCADVersion.v2014;
                if (vInt == 8)
                    return AutoCADVersion.v2015;
                if (vInt == 9)
                    return AutoCADVersion.v2016;
                if (vInt == 91)
                    return AutoCADVersion.v2017;
                // "92" with minor "0" or none gives v2018, with "1" or "2" gives v2019; any other
                // minor falls through to the exception.
                if (vInt == 92)
                {
                    if (verMin == 0)
                        return AutoCADVersion.v2018;
                    if (verMin == 1 || verMin == 2)
                        return AutoCADVersion.v2019;
                }
            }
            // Reached for non-numeric versions, numbers above 9 other than 91 and 92, and unlisted
            // minors of 92.
            throw new NotSupportedException(string.Format("Project version {0} not supported", version));
        }

        /// <summary>
        /// Gets AutoCAD version display name
        /// </summary>
        public static string GetAutoCADVersionDisplayName(AutoCADVersion version)
        {
            // Each supported enum value maps to its own resource string; None and anything else
            // throw.
            switch (version)
            {
                case AutoCADVersion.v2027:
                    return PlantToolsResources.V2027;
                case AutoCADVersion.v2026:
                    return PlantToolsResources.V2026;
                case AutoCADVersion.v2025:
                    return PlantToolsResources.V2025;
                case AutoCADVersion.v2024:
                    return PlantToolsResources.V2024;
                case AutoCADVersion.v2023:
                    return PlantToolResources.Resources.PlantToolsResources.V2023;
                case AutoCADVersion.v2022:
                    return PlantToolResources.Resources.PlantToolsResources.V2022;
                case AutoCADVersion.v2021:
                    return PlantToolResources.Resources.PlantToolsResources.V2021;
                case AutoCADVersion.v2020:
                    return PlantToolResources.Resources.PlantToolsResources.V2020;
                case AutoCADVersion.v2019:
                    return PlantToolResources.Resources.PlantToolsResources.V2019;
                case AutoCADVersion.v2018:
                    return PlantToolResources.Resources.PlantToolsResources.V2018;
                case AutoCADVersion.v2017:
                    return PlantToolResources.Resources.PlantToolsResources.V2017;
                case AutoCADVersion.v2016:
                    return PlantToolResources.Resources.PlantToolsResources.V2016;
                case AutoCADVersion.v2015:
                    return PlantToolResources.Resources.PlantToolsResources.V2015;
                case AutoCADVersion.v2014:
                    return PlantToolResources.Resources.PlantToolsResources.V2014;
                case AutoCADVersion.v2013:
                    return PlantToolResources.Resources.PlantToolsResources.V2013;
                case AutoCADVersion.v2012:
                    return PlantToolResources.Resources.PlantToolsResources.V2012;
                case AutoCADVersion.v2011:
                    return PlantToolResources.Resources.PlantToolsResources.V2011;
                case AutoCADVersion.v2010:
                    return PlantToolResources.Resources.PlantToolsResources.V2010;
                case AutoCADVersion.v2009:
                    return PlantToolResources.Resources.PlantToolsResources.V2009;
                default:
                    throw new ArgumentOutOfRangeException("version");
            }
        }

        public static AutoCADVersion GetAutoCADVersionFromString(string version)
        {
            int acadVers = -1;
            if (!string.IsNullOrWhiteSpace(version))
            {
                // The pattern takes the first run of four digits, e.g. "Release 2024 update"
                // yields 2024 and v2024.
                Regex regEx = _getAcadVersion;
                try
                {
                    // With no match the group value is empty and Convert.ToInt32 throws a
                    // FormatException, swallowed here, leaving -1.
                    acadVers = Convert.ToInt32(regEx.Match(version).Groups["acadVersion"].Value);
                }
                catch (Exception)
                {
                    // EAT
                }
            }
            // For null, blank or digit-free input -1 reaches the switch and throws
            // ArgumentOutOfRangeException; "12345" matches "1234" and throws the same way.
            return GetAutoCADVersionFromInt(acadVers);
        }

        public static AutoCADVersion GetAutoCADVersionFromInt(int version)
        {
            // Accepts only exact years 2009 through 2027.
            switch (version)
            {
                case 2027:
                    return AutoCADVersion.v2027;
                case 2026:
                    return AutoCADVersion.v2026;
                case 2025:
                    return AutoCADVersion.v2025;
                case 2024:
                    return AutoCADVersion.v2024;
                case 2023:
                    return AutoCADVersion.v2023;
                case 2022:
                    return AutoCADVersion.v2022;
                case 2021:
                    return AutoCADVersion.v2021;
                case 2020:
                    return AutoCADVersion.v2020;
                case 2019:
                    return AutoCADVersion.v2019;
                case 2018:
                    return AutoCADVersion.v2018;
                case 2017:
                    return AutoCADVersion.v2017;
                case 2016:
                    return AutoCADVersion.v2016;
                case 2015:
                    return AutoCADVersion.v2015;
                case 2014:
                    return AutoCADVersion.v2014;
                case 2013:
                    return AutoCADVersion.v2013;
                case 2012:
                    return AutoCADVersion.v2012;
                case 2011:
                    return AutoCADVersion.v2011;
                case 2010:
                    return AutoCADVersion.v2010;
                case 2009:
                    return AutoCADVersion.v2009;
                default:
                    throw new ArgumentOutOfRangeException("version");
            }
        }

        public static string GetGlobalLibAutoCADVersionSubPath(string baseGlobalLibPath)
        {
            // Calls passing only a string resolve here and use the release in use on this machine.
            return GetGlobalLibAutoCADVersionSubPath(AutoCADVersion.None, baseGlobalLibPath);
        }

        public static string GetGlobalLibAutoCADVersionSubPath(AutoCADVersion version)
        {
            // Calls passing only a version resolve here and return just the year folder name.
            return GetGlobalLibAutoCADVersionSubPath(version, null);
        }

        public static string GetGlobalLibAutoCADVersionSubPath(AutoCADVersion version = AutoCADVersion.None, string baseGlobalLibPath = null)
        {
            string subPath = null;
            if (version == AutoCADVersion.None)
                version = GetCurrentAutoCADVersion() ; // use current autocad version

            switch (version)
            {
                case AutoCADVersion.v2027:
                    subPath = "2027";
                    break;
                case AutoCADVersion.v2026:
                    subPath = "2026";
                    break;
                case AutoCADVersion.v2025:
                    subPath = "2025";
                    break;
                case AutoCADVersion.v2024:
                    subPath = "2024";
                    break;
                case AutoCADVersion.v2023:
                    subPath = "2023";
                    break;
                case AutoCADVersion.v2022:
                    subPath = "2022";
                    break;
                case AutoCADVersion.v2021:
                    subPath = "2021";
                    break;
                case AutoCADVersion.v2020:
                    subPath = "2020";
                    break;
                case AutoCADVersion.v2019:
                    subPath = "2019";
                    break;
                case AutoCADVersion.v2018:
                    subPath = "2018";
                    break;
                case AutoCADVersion.v2017:
                    subPath = "2017";
                    break;
                case AutoCADVersion.v2016:
                    subPath = "2016";
                    break;
                case AutoCADVersion.v2015:
                    subPath = "2015";
                    break;
                case AutoCADVersion.v2014:
                    subPath = "2014";
                    break;
                case AutoCADVersion.v2013:
                    subPath = "2013";
                    break;
                case AutoCADVersion.v2012:
                    subPath = "2012";
                    break;
                case AutoCADVersion.v2011:
                    subPath = "2011";
                    break;
                case AutoCADVersion.v2010:
                    subPath = "2010";
                    break;
                case AutoCADVersion.v2009:
                    subPath = "2009";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("version");
            }

            // With a base path the year is appended as a folder, e.g. "lib" and v2024 give
            // "lib\2024" on Windows; without one the bare year is returned.
            if (!string.IsNullOrWhiteSpace(baseGlobalLibPath) && !string.IsNullOrEmpty(subPath))
            {
                return Path.Combine(baseGlobalLibPath, subPath);
            }

            return subPath;
        }

        /// <summary>
        /// Gets prefered AutoCAD version installed on this machine or newest supported autocad version
        /// </summary>
        public static AutoCADVersion GetPreferedAutoCADVersion()
        {
            // The highest underlying value among all declared enum members, used when no usable
            // installed release is found.
            AutoCADVersion newestSupportedAutocad = Enum.GetValues(typeof(AutoCADVersion)).Cast<AutoCADVersion>().Max();
            string strAcadVer = AutoCADRegistryUtil.GetCurrrentUsedAutoCADVersion();
            if (!string.IsNullOrEmpty(strAcadVer))
            {
                // Every "R" is stripped, so a registry value like "R24.1" becomes "24.1" and maps
                // to v2022; a value with no minor part such as "R24" makes the Version constructor
                // throw.
                AutoCADVersion currentAutoCADVersion = GetVersionFromMajor(new Version(strAcadVer.Replace("R", string.Empty)));
                // Only a result with a positive underlying value is accepted; otherwise the
                // highest enum value is returned below.
                if (currentAutoCADVersion > 0) // if autoCAD version is equal or newer than the latest supported version then newestSupportedAutocad will be used 
                    return currentAutoCADVersion;
            }

            return newestSupportedAutocad; // if version was not found or autocad is newer then use max supported AutoCAD version
        }

        public static AutoCADVersion GetCurrentAutoCADVersion()
        {
            AutoCADVersion currentAutoCADVersion = AutoCADVersion.None;
            string strAcadVer = AutoCADRegistryUtil.GetCurrrentUsedAutoCADVersion();
            if (!string.IsNullOrEmpty(strAcadVer))
            {
                // Unknown major.minor pairs come back as None rather than throwing.
                currentAutoCADVersion = GetVersionFromMajor(new Version(strAcadVer.Replace("R", string.Empty)));
            }

            return currentAutoCADVersion; 
        }

        /// <summary>
        /// Grows for the life of the process and is never cleared, so suppression lasts until
        /// restart.
        /// </summary>
        private static readonly List<Version> UnsupportedMessageShown = new List<Version>();

        /// <summary>
        /// ExplicitCapture keeps only the named group, which is the one read by
        /// GetAutoCADVersionFromString.
        /// </summary>
        private static Regex _getAcadVersion =
            new Regex(@"(?<acadVersion>\d\d\d\d)",
                RegexOptions.ExplicitCapture | RegexOptions.Multiline);
    }
}
