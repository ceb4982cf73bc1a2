/*
 * Describes one column's name, filter text, sort order and sort position in a form that
 * XmlSerializer writes and reads. The ShouldSerialize methods keep empty or unset values out of
 * the XML. Clone and AssignFrom copy the four settings, MakeSaveCopy keeps a clone as SaveCopy,
 * and equality, == and the hash compare those same four settings.
 */
namespace FenroNor.ElriTor
{
    using FenroNor.PlantToolsCommon;
    using FenroNor.PlantToolsCommon.Sort;
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using log4net;

    public class ColumnInfo
    {
        private static ILog Log => PlantToolLogger.LogHelper.Log();

        /// <summary>
        /// Gets or sets the name of the column.
        /// </summary>
        /// <value>
        /// The name of the column.
        /// </value>
        [XmlElement(ElementName = "ColumnName")]
        public string ColumnName { get; set; }

        /// <summary>
        /// XmlSerializer calls ShouldSerializeX methods by naming convention and omits the element
        /// when one returns false. Here a null, empty or whitespace name is left out, so on reading
        /// the property stays null.
        /// </summary>
        public bool ShouldSerializeColumnName()
        {
            return !String.IsNullOrWhiteSpace(this.ColumnName);
        }

        /// <summary>
        /// Gets or sets the filter for this column.
        /// </summary>
        /// <returns>
        /// The filter for this column.
        /// </returns>
        [XmlElement(ElementName = "Filter")]
        public string Filter { get; set; }

        /// <summary>
        /// A whitespace-only filter is not written either, so after a round trip through XML it
        /// comes back null.
        /// </summary>
        public bool ShouldSerializeFilter()
        {
            return !String.IsNullOrWhiteSpace(this.Filter);
        }

        /// <summary>
        /// Gets or sets the sort order of the column
        /// </summary>
        /// <returns>
        /// The sort order.
        /// </returns>
        [XmlElement(ElementName = "SortOrder")]
        public SortOrderType SortOrder { get; set; }
        /// <summary>
        /// SortOrderType.None is not written.
        /// </summary>
        public bool ShouldSerializeSortOrder()
        {
            return this.SortOrder != SortOrderType.None;
        }

        /// <summary>
        /// Gets or sets the sort index, where the column is placed
        /// in the sort order of columns.
        /// </summary>
        /// <value>
        /// The index of the sort.
        /// </value>
        [XmlElement(ElementName = "SortIndex")]
        public int SortIndex { get; set; } = -1;

        /// <summary>
        /// -1 marks a column outside the sort. Only indexes of 0 or more are written, and a missing
        /// element leaves the -1 default in place on reading.
        /// </summary>
        public bool ShouldSerializeSortIndex()
        {
            return this.SortIndex > -1;
        }


        public ColumnInfo SaveCopy { get; set; }

        public bool IsValid()
        {
            try
            {
                return true;
            }
            catch (ValidationException)
            {
                return false;
            }
        }

        /// <summary>
        /// Takes a snapshot of the four settings; the clone's own SaveCopy stays null.
        /// </summary>
        public void MakeSaveCopy()
        {
            this.SaveCopy = this.Clone(true);
        }

        public override string ToString()
        {
            return base.ToString() + $" <{this.ColumnName}> (V1)>";
        }
        public ColumnInfo Clone(bool makeSaveCopy = false)
        {
            var result = new ColumnInfo();

            result.AssignFrom(this, makeSaveCopy);

            return result;
        }

        /// <summary>
        /// Copies only the four serialized settings and not SaveCopy. src must not be null, because
        /// its members are read directly.
        /// </summary>
        public void AssignFrom(ColumnInfo src, bool makeSaveCopy = false)
        {
            this.ColumnName = src.ColumnName.StringCopy();
            this.Filter = src.Filter.StringCopy();
            this.SortOrder = src.SortOrder;
            this.SortIndex = src.SortIndex;
        }

        public bool GetAdditionalSettingFiles(ref List<string> additionalSettingFiles)
        {
            return false;
        }

        public bool Compare(ColumnInfo second)
        {
            if ((object)second == null)
            {
                return false;
            }

            // String comparison is ordinal and case-sensitive, and null differs from "". A column
            // with an empty filter therefore does not equal one whose filter is null.
            return !(ColumnName != second.ColumnName ||
                     Filter != second.Filter ||
                     SortOrder != second.SortOrder ||
                     SortIndex != second.SortIndex);

        }

        /// <summary>
        /// A non-null argument that is not a ColumnInfo makes the cast throw InvalidCastException;
        /// the instance Equals returns false for such an argument instead.
        /// </summary>
        public static bool Equals(object first, object second)
        {
            if ((first == null) && (second == null))
            {
                return true;
            }

            if (first == null)
            {
                return false;
            }

            if (second == null)
            {
                return false;
            }

            var firstCasted = (ColumnInfo)first;
            var secondCasted = (ColumnInfo)second;

            return firstCasted.Compare(secondCasted);
        }

        public override bool Equals(object second)
        {
            if (second == null)
            {
                return false;
            }

            return second is ColumnInfo && this.Compare((ColumnInfo)second);
        }

        public static bool operator ==(ColumnInfo first, ColumnInfo second)
        {
            return Equals(first, second);
        }

        public static bool operator !=(ColumnInfo first, ColumnInfo second)
        {
            return !Equals(first, second);
        }

        public override int GetHashCode()
        {
            // Starts from 21, then multiplies by 3 and XORs in each setting's hash, with 0 for a
            // null string. It covers the same four settings as Compare, so equal columns hash
            // alike.
            var result = unchecked(7 * 3);

            result = (result * 3) ^ (this.ColumnName != null ? this.ColumnName.GetHashCode() : 0);
            result = (result * 3) ^ (this.Filter != null ? this.Filter.GetHashCode() : 0);
            result = (result * 3) ^ this.SortOrder.GetHashCode();
            result = (result * 3) ^ this.SortIndex.GetHashCode();

            return result;
        }
    }
}
