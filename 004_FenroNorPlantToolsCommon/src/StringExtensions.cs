namespace FenroNor.PlantToolsCommon
{
    public static class StringExtensions
    {
        /// <summary>
        /// Returns a new string instance with the same value. A null source throws
        /// ArgumentNullException, like string.Copy.
        /// </summary>
        public static string StringCopy(this string source)
        {
            return string.Copy(source);
        }
    }
}
