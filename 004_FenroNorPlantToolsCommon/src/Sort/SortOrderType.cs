/*
 * Three sort orders, with conversion supplied by SortOrderTypeConverter.
 */
using System.ComponentModel;

namespace FenroNor.PlantToolsCommon.Sort;

[TypeConverter(typeof(SortOrderTypeConverter))]
public enum SortOrderType
{
    None,
    Ascending,
    Descending,
}
