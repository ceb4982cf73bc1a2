using System.Text.RegularExpressions;

namespace FenroNor.ElriTor
{
    public static class PropertyUtils
    {
        /// <summary>
        /// Gives the column name of a property: a column name holds only letters, digits and
        /// underscores, so every other character of the property name becomes an underscore, for
        /// example "Line Number" gives "Line_Number". Null or empty names are returned as they are.
        /// </summary>
        public static string SolvePropertyNameInconsistency(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                return propertyName;
            }

            return Regex.Replace(propertyName, @"\W", "_");
        }
    }
}
