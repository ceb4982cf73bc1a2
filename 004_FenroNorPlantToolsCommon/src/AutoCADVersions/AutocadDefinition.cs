/*
 * Describes one installed AutoCAD and Plant setup as plain settable strings (version, keys,
 * registry keys, folders) and works out typed values from them when they are read. AutoCADVersion
 * is parsed from AcadVersion. The country keys are the last segment of the language folders. The
 * language properties parse the hex number after the last ':' of the language registry keys and
 * fall back to English. Nothing is cached, so each read recomputes from the current strings.
 */
using System;
using System.IO;
using System.Linq;
using log4net;
using Microsoft.Win32;

namespace FenroNor.PlantToolsCommon.AutoCADVersions
{
    public class AutocadDefinition
    {

        private static ILog Log
        {
            get { return global::FenroNor.PlantToolLogger.LogHelper.Log(); }
        }

        /// <summary>
        /// only three letter string e.g. R20, R21 or R24
        /// </summary>
        public string AcadVersion { get; set; }

        public AutoCADVersion AutoCADVersion
        {
            // remove R and convert last two chars to version...
            get
            {
                // A null AcadVersion throws here, and nothing is caught, unlike the language
                // getters.
                return AutoCADVersionHelper.GetVersionFromMajor(new Version(AcadVersion.Substring(1)));
            }
        }

        public string AcadKey { get; set; }

        public string AcadLanguageKey { get; set; }

        /// <summary>
        /// Returns the last segment of AcadLanguageLocation; a folder path ending in \en-US gives
        /// en-US, and a trailing separator gives an empty string.
        /// </summary>
        public string AcadCountryKey
        {
            get
            {
                return Path.GetFileName(AcadLanguageLocation);
            }
        }

        public string PlantKey { get; set; }

        public string PlantLanguageKey { get; set; }

        public string PlantCountryKey
        {
            get
            {
                return Path.GetFileName(PlantLanguageLocation);
            }
        }

        public string AcadRegistryKey { get; set; }

        public string AcadLanguageRegistryKey { get; set; }

        public string PlantRegistryKey { get; set; }

        public string PlantLanguageRegistryKey { get; set; }

        public string AcadLocation { get; set; }

        public string AcadLanguageLocation { get; set; }

        public string PlantLocation { get; set; }

        public string PlantContentFolder { get; set; }

        public string PlantLanguageLocation { get; set; }

        public FenroNor.PlantToolResources.Language AcadLanguage
        {
            get
            {
                try
                {
                    // A key ending in ':409' gives hex 409 = 1033 for LanguageHelper. A null key,
                    // a non-hex tail or a failure inside GetLanguage all land in the catch.
                    return LanguageHelper.GetLanguage(
                   int.Parse(this.AcadLanguageRegistryKey.Split(new[] { ':' }).Last(), System.Globalization.NumberStyles.HexNumber));
                }
                catch (Exception)
                {
                    Log.Info("Not supported language format found: " + this.AcadLanguageRegistryKey);
                    return global::FenroNor.PlantToolResources.Language.English;
                }

            }
        }

        public FenroNor.PlantToolResources.Language PlantLanguage
        {
            get
            {
                try
                {
                    return LanguageHelper.GetLanguage(
                   int.Parse(this.PlantLanguageRegistryKey.Split(new[] { ':' }).Last(), System.Globalization.NumberStyles.HexNumber));
                }
                catch (Exception)
                {
                    Log.Info("Not supported language format found: " + this.PlantLanguageRegistryKey);
                    return global::FenroNor.PlantToolResources.Language.English;
                }
            }
        }

        /// <summary>
        /// Reads AutoCADVersion, so it throws whenever that getter does; PlantLanguage falls back
        /// to English instead.
        /// </summary>
        public override string ToString()
        {
            return $"{base.ToString()} <{AutoCADVersion}>, <{this.PlantLanguage}>";
        }
    }
}
