/*
 * Converts between the Language enum, numeric culture codes and localized display names.
 * GetLanguageCultureId and GetLanguage map in opposite directions: the first emits the code as
 * uppercase hexadecimal text, and the second accepts either the decimal code or those hex digits
 * read as a decimal number. LanguageConverter supplies the PlantToolsResources display names
 * whenever the enum is converted to string through its type converter.
 */
using FenroNor.PlantToolLogger;
using log4net;
using System;

namespace FenroNor.PlantToolsCommon
{
    using FenroNor.PlantToolResources;
    using FenroNor.PlantToolResources.Resources;
    using System.ComponentModel;
    using System.Globalization;

    public static class LanguageHelper
    {
        private static ILog Log => LogHelper.Log();

        /// <summary>Get Language Culture Id with valid format</summary>
        /// <param name="lang">Language</param>
        /// <returns>Culture value</returns>
        public static string GetLanguageCultureId(Language lang)
        {
            // Example: Language.DE gives 1031.ToString("X"), which is "407". Any value without a
            // case, including EN, falls to 1033 and gives "409".
            switch (lang)
            {
                case Language.DE:
                    return 1031.ToString("X");
                case Language.FR:
                    return 1036.ToString("X");
                case Language.IT:
                    return 1040.ToString("X");
                case Language.ES:
                    return 1034.ToString("X");
                case Language.PL:
                    return 1045.ToString("X");
                case Language.HU:
                    return 1038.ToString("X");
                case Language.CS:
                    return 1029.ToString("X");
                case Language.RU:
                    return 1049.ToString("X");
                case Language.PT:
                    return 1046.ToString("X");
                case Language.CH:
                    return 2052.ToString("X");
                case Language.CHT:
                    return 1028.ToString("X");
                case Language.KO:
                    return 1042.ToString("X");
                case Language.JP:
                    return 1041.ToString("X");
                default:
                    return 1033.ToString("X");
            }
        }

        public static Language GetLanguage(int langCode)
        {
            // Both forms map to the same language: 1031 and 407 both return DE, 407 being the text
            // "407" from GetLanguageCultureId read as decimal. FR, ES and HU have only a decimal
            // case because their hex forms 40C, 40A and 40E contain letters. Any unlisted code
            // returns EN, never Unknown.
            switch (langCode)
            {
                case 407:
                case 1031:
                    return Language.DE;
                case 1036:
                    return Language.FR;
                case 410:
                case 1040:
                    return Language.IT;
                case 1034:
                    return Language.ES;
                case 415:
                case 1045:
                    return Language.PL;
                case 1038:
                    return Language.HU;
                case 405:
                case 1029:
                    return Language.CS;
                case 419:
                case 1049:
                    return Language.RU;
                case 416:
                case 1046:
                    return Language.PT;
                case 804:
                case 2052:
                    return Language.CH;
                case 404:
                case 1028:
                    return Language.CHT;
                case 412:
                case 1042:
                    return Language.KO;
                case 411:
                case 1041:
                    return Language.JP;
                default:
                    return Language.EN;
            }
        }
    }

    /// <summary>
    /// Enum converter whose string conversion yields localized language names instead of member
    /// names.
    /// </summary>
    public class LanguageConverter : EnumConverter
    {
        public LanguageConverter(Type enumType)
            : base(enumType)
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Handles only non-null values converted to string; every other conversion, including
            // one from null, goes to EnumConverter.
            if (value != null && destinationType == typeof(string))
            {
                #pragma warning disable CA1508
                switch ((Language)value)
                {
                    case Language.EN:
                        return PlantToolsResources.Language_English;
                    case Language.DE:
                        return PlantToolsResources.Language_German;
                    case Language.FR:
                        return PlantToolsResources.Language_French;
                    case Language.IT:
                        return PlantToolsResources.Language_Italian;
                    case Language.ES:
                        return PlantToolsResources.Language_Spanish;
                    case Language.PL:
                        return PlantToolsResources.Language_Polish;
                    case Language.HU:
                        return PlantToolsResources.Language_Hungarian;
                    case Language.CS:
                        return PlantToolsResources.Language_Czech;
                    case Language.RU:
                        return PlantToolsResources.Language_Rusian;
                    case Language.PT:
                        return PlantToolsResources.Language_Brazilian_Portuguese;
                    case Language.CH:
                        return PlantToolsResources.Language_Simplified_Chinese;
                    case Language.CHT:
                        return PlantToolsResources.Language_Traditional_Chinese;
                    case Language.KO:
                        return PlantToolsResources.Language_Korean;
                    case Language.JP:
                        return PlantToolsResources.Language_Japanese;
                }

                #pragma warning restore CA1508

                // A value without a case, such as Unknown, shows as an empty string rather than as
                // its member name.
                return string.Empty;
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
