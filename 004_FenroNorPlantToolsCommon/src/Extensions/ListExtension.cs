/*
 * Joins list items into one string with the separator placed only between neighbours, never at the
 * start or end; an empty list gives an empty string.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace FenroNor.PlantToolsCommon.Extensions
{
    public static class ListExtension
    {
        /// <summary>
        /// Combines string items into one string.
        /// </summary>
        /// <param name="list">Items to be merged.</param>
        /// <param name="separator">String separator char between the items in the combined string.</param>
        /// <returns>Combinde string with separator.</returns>
        public static string MergeItems(this List<string> list, string separator)
        {
            var postAlias = new StringBuilder();
            // The flag skips the separator before the first item, so ["a","b","c"] with ", " gives
            // "a, b, c".
            bool isFirstEntry = true;
            foreach (var alias in list)
            {
                if (isFirstEntry)
                {
                    isFirstEntry = false;
                }
                else
                {
                    postAlias.Append(separator);
                }

                // A null item appends nothing but still gets its separator, so ["a", null] with
                // "#" gives "a#".
                postAlias.Append(alias);
            }

            return postAlias.ToString();
        }
        
        public static string MergeItems(this List<string> list)
        {
            return MergeItems(list, "#");
        }

        /// <summary>
        /// Joins integers the same way, so [1, 2] with ";" gives "1;2".
        /// </summary>
        public static string MergeItems(this List<int> list, string separator)
        {
            var postAlias = new StringBuilder();
            bool isFirstEntry = true;
            foreach (var alias in list)
            {
                if (isFirstEntry)
                {
                    isFirstEntry = false;
                }
                else
                {
                    postAlias.Append(separator);
                }

                postAlias.Append(alias);
            }

            return postAlias.ToString();
        }
    }
}
