/*
 * Holds three pairs of symmetric key and IV strings, named for registry, file and export/import
 * data. Each is an internal read-only property that returns a fixed literal.
 */
namespace FenroNor.Swp
{
    /// <summary>
    /// Static and internal, so only code in this assembly can read these values, and each getter
    /// returns the same literal on every call.
    /// </summary>
    internal static class SwpKeys
    {
        internal static string RegSymIV
        {
            get
            {
                return "REG_SYM_IV_PLACEHOLDER";
            }
        }
        internal static string RegSymKey
        {
            get
            {
                return "REG_SYM_KEY_PLACEHOLDER";
            }
        }


        internal static string FileSymIV
        {
            get
            {
                return "FILE_SYM_IV_PLACEHOLDER";
            }
        }
        internal static string FileSymKey
        {
            get
            {
                return "FILE_SYM_KEY_PLACEHOLDER";
            }
        }


        internal static string ExportImportSymIV
        {
            get
            {
                return "EXPORT_IMPORT_SYM_IV_PLACEHOLDER";
            }
        }
        internal static string ExportImportSymKey
        {
            get
            {
                return "EXPORT_IMPORT_SYM_KEY_PLACEHOLDER";
            }
        }
    }
}
