/*
 * Builds the full path of the compiled help file for a given UI language, under the shared Program
 * Files folder for components. Any language other than English or German yields an empty string
 * rather than a path.
 */
using FenroNor.PlantToolResources;
using System;

namespace FenroNor.PlantToolsCommon
{
    public static class PlantToolsDocumentation
    {
        #region  Finals

        public const string HelpFileEn = "PlantTools-EN.chm";
        public const string HelpFileDe = "PlantTools-DE.chm";

        #endregion

        #region  Methods

        /// <summary>
        /// Returns the HELP file for the specified language.
        /// </summary>
        /// <returns>Help file for the specified language.</returns>
        public static string GetHelpFilePath(Language language)
        {
            var helpFile = string.Empty;
            var docPath = System.IO.Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles),
                @"FenroNor\PlantTools\Documentation");
            // Only English and German have a case, so any other language value falls through and
            // returns the empty string from above.
            switch (language)
            {
                case Language.English:
                    helpFile = System.IO.Path.Combine(docPath, HelpFileEn);
                    break;

                case Language.German:
                    helpFile = System.IO.Path.Combine(docPath, HelpFileDe);
                    break;
            }
            return helpFile;
        }

        #endregion

    }
}
