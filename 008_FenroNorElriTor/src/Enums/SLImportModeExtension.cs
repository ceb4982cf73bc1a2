/*
 * Maps SLImportMode values to display text from PlantToolsResources and parses that text back, so
 * round-trips depend on the current resource strings.
 */
namespace FenroNor.ElriTor.Enums
{
    using System;

    using PlantToolsResources = FenroNor.PlantToolResources.Resources.PlantToolsResources;
    public static class SLImportModeExtension
    {
        private const string UnknownPropertyErrorFormat = "Unknown class type {0}";      
        public static string LocalizedName(this SLImportMode property)
        {
            switch (property)
            {
                case SLImportMode.AddUpdate:
                    return PlantToolsResources.SLForm_AddUpdateImportMode;                    
                case SLImportMode.ClearAndImport:
                    return PlantToolsResources.SLForm_ClearImportMode;                    
                default:
                    throw new Exception(string.Format(UnknownPropertyErrorFormat, property));
            }
        }

        public static SLImportMode FromLocalizedName(string name)
        {
            // Both sides are uppercased, so matching ignores case but otherwise needs the exact
            // localized text; a null name throws here.
            string test = name.ToUpper();

            // AddUpdate is tested first, so it wins if both resources uppercase to the same text.
            if (test.Equals(PlantToolsResources.SLForm_AddUpdateImportMode.ToUpper()))
            {
                return SLImportMode.AddUpdate;
            }
            
            if (test.Equals(PlantToolsResources.SLForm_ClearImportMode.ToUpper()))
            {
                return SLImportMode.ClearAndImport;
            }

            throw new Exception(string.Format(UnknownPropertyErrorFormat, name));
        }
    
    }
}
