using System.Reflection;

namespace FenroNor.PlantToolsCommon.Extensions
{
    public static class ObjectExtension
    {
        /// <summary>
        /// Gets the property value with the specified <c>propertyName</c> by reflection.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>The value or null.</returns>
        public static object GetValObjDy(this object obj, string propertyName)
        {
            return obj.GetType().GetProperty(propertyName).GetValue(obj, null);
        }
        /// <summary>
        /// Gets the property value as a string with the specified <c>propertyName</c> by reflection.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>The value or null.</returns>
        public static string GetStrValObjDy(this object obj, string propertyName)
        {
            object val = obj.GetType().GetProperty(propertyName).GetValue(obj, null);
            if (val != null)
            {
                return val.ToString();
            }
            return null;
        }

        /// <summary>
        /// An AmbiguousMatchException means several overloads exist, which still counts as the
        /// method being present.
        /// </summary>
        public static bool HasMethod(this object objectToCheck, string methodName)
        {
            bool hasIt = true;

            try
            {
                hasIt = objectToCheck.GetType().GetMethod(methodName) != null;
            }
            catch (AmbiguousMatchException)
            {
                hasIt = true; // exception is thrown when method exists the second time(found two methods with same name but different parameters)
            }

            return hasIt;
        }
    }
}
