/*
 * Reads a DataRow column as T, giving default(T) instead of failing on DBNull.
 */
using System.Data;

namespace FenroNor.PlantToolsCommon.Extensions
{
    public static class DataRowExtensions
    {
        public static T FieldOrDefault<T>(this DataRow row, string columnName)
        {
            return row.IsNull(columnName) ? default(T) : row.Field<T>(columnName);
        }
    }

}
