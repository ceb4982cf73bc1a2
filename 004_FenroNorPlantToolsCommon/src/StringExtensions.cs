namespace FenroNor.PlantToolsCommon
{
    public static class StringExtensions
    {
        /// <summary>
        /// Returns a new string instance with the same value; a null source gives null
        /// (ConnectionSettings.RevertChanges assigns from a fresh instance whose strings are null).
        /// </summary>
        public static string StringCopy(this string source)
        {
            return source == null ? null : string.Copy(source);
        }
    }
}
