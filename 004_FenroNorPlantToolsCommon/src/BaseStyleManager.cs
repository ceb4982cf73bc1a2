/*
 * Opens the current user's SOFTWARE\FenroNor\PlantTools registry key, and creates that key and any
 * missing parent keys first when it does not exist yet.
 */
using FenroNor.PlantToolLogger;
using Microsoft.Win32;
using log4net;

namespace FenroNor.PlantToolsCommon
{
    public class BaseStyleManager
    {
        private static ILog Log
        {
            get { return LogHelper.Log(); }
        }

        #region Public Interface

        public BaseStyleManager() : base()
        {
            InitRegistryWatcher();
        }

        public void InitRegistryWatcher()
        {
        }


        /// <summary>
        /// With isEditable false the key opens read-only. Returns null if the key still cannot be
        /// opened after creation; the caller owns the returned key and must dispose of it.
        /// </summary>
        public static RegistryKey GetBaseKey(bool isEditable = false)
        {
            RegistryKey baseKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FenroNor\PlantTools", isEditable);

            if (baseKey == null)
            {
                RegistryKey softwareKey = Registry.CurrentUser.OpenSubKey("SOFTWARE", true) ??
                                          Registry.CurrentUser.CreateSubKey("SOFTWARE");

                if (softwareKey != null)
                {
                    RegistryKey belvoViaKey = softwareKey.OpenSubKey("FenroNor", true) ??
                                             softwareKey.CreateSubKey("FenroNor");

                    if (belvoViaKey != null)
                    {
                        RegistryKey toolsKey = belvoViaKey.OpenSubKey("PlantTools", true);
                        if (toolsKey == null)
                            belvoViaKey.CreateSubKey("PlantTools");
                    }
                }

                // Reopened by its full path, so the result has the write access the caller asked
                // for, whatever access the keys used for creation had.
                baseKey = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\FenroNor\PlantTools", isEditable);
            }
            return baseKey;
        }
        #endregion
    }
}
