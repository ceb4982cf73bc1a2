/*
 * Converts SortOrderType to the localized resource texts and to WinForms SortOrder, and converts
 * those texts back; any other source or target type goes to EnumConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace FenroNor.PlantToolsCommon.Sort
{
    public class SortOrderTypeConverter : EnumConverter
    {
        public SortOrderTypeConverter(Type enumType) : base(enumType)
        {
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The None text is trimmed at the end, while the other two are returned as stored;
            // values outside the three cases give an empty string.
            if (value != null && destinationType == typeof(string))
            {
                switch ((SortOrderType)value)
                {
                    case SortOrderType.None:
                        return global::FenroNor.PlantToolResources.Resources.PlantToolsResources.SortOrder_None.TrimEnd();

                    case SortOrderType.Ascending:
                        return global::FenroNor.PlantToolResources.Resources.PlantToolsResources.SortOrder_Ascending;

                    case SortOrderType.Descending:
                        return global::FenroNor.PlantToolResources.Resources.PlantToolsResources.SortOrder_Descending;

                    default:
                        return string.Empty;
                }
            }
            // in case of casting from SortLevel.SortOrder of type SortOrderType to System.Windows.Forms.SortOrder
            if (value != null && destinationType == typeof(System.Windows.Forms.SortOrder))
            {
                // Maps case by case by member rather than by numeric value; undefined values
                // become None.
                switch ((SortOrderType)value)
                {
                    case SortOrderType.None:
                        return System.Windows.Forms.SortOrder.None;

                    case SortOrderType.Ascending:
                        return System.Windows.Forms.SortOrder.Ascending;

                    case SortOrderType.Descending:
                        return System.Windows.Forms.SortOrder.Descending;

                    default:
                        return System.Windows.Forms.SortOrder.None;
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// Only values whose exact type is string are handled here; null and other types go to the
        /// base converter. A string is compared case-sensitively with the current resource texts,
        /// and any text other than the Ascending or Descending one, including the None text or an
        /// empty string, gives None.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value != null && value.GetType() == typeof(string))
            {
                string stringValue = value as string;
                if (global::FenroNor.PlantToolResources.Resources.PlantToolsResources.SortOrder_Ascending == stringValue)
                {
                    return SortOrderType.Ascending;
                }
                else
                {
                    if (global::FenroNor.PlantToolResources.Resources.PlantToolsResources.SortOrder_Descending == stringValue)
                    {
                        return SortOrderType.Descending;
                    }
                    else
                    {
                        return SortOrderType.None;
                    }
                }
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
