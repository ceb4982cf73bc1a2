/*
 * Builds filter and sort expression strings in the bracketed-column syntax that ADO.NET DataView
 * and DataTable expressions use, from typed cell values, raw user operator text or sort levels.
 * One path rewrites ordering comparisons against string columns: a regex finds each bracketed
 * comparison, and each match is checked against the table's column type and distinct row values,
 * then replaced by an explicit IN list. The value-based builders pick a clause shape from the
 * value's runtime type and treat null and DBNull alike. CombineFilters wraps each operand in
 * parentheses, so results from the other builders can be nested without precedence surprises.
 */
using FenroNor.PlantToolsCommon.Sort;
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;

namespace FenroNor.PlantToolsCommon
{
    public static class FilterUtils
    {
        /// <summary>
        /// Field name followed by the user's operator text; the field is not bracketed here, so
        /// "Price" and "&gt; 5" give "(Price &gt; 5)".
        /// </summary>
        private const string DefaultUserFilterFormat = "({0} {1})";

        /// <summary>
        /// Rewrites every string column comparison of the form
        ///     [Col] &gt; 'literal'   or   [Col] &gt;= 'literal'   or   [Col] &lt; 'literal'   or   [Col] &lt;= 'literal'
        /// into the equivalent IN list whose elements are exactly the distinct values present
        /// in that column that parse as doubles and compare as expected against the
        /// literal. If no such value exists, the term is rewritten to a
        /// clause that yields no rows.
        /// </summary>
        /// <param name="filter">The user filter to transform.</param>
        /// <param name="table">The table the filter will be evaluated against; column types and row values are read from it.</param>
        /// <returns>The transformed filter, or the original string when nothing applies.</returns>
        public static string MakeStringColumnComparisonsNumericAware(string filter, DataTable table)
        {
            // A null or empty filter, or no table to read values from, returns the input
            // unchanged.
            if (string.IsNullOrEmpty(filter) || table == null)
            {
                return filter;
            }

            // Each regex match is replaced independently, so a filter with several comparisons can
            // have some rewritten and others kept, and text outside the matches is copied as is.
            return ColumnComparisonRegex.Replace(filter,
                match => RewriteComparison(match, table));
        }

        /// <summary>
        /// Upper bound on the IN list size; the 1001st matching distinct value makes
        /// RewriteComparison keep the original term.
        /// </summary>
        private const int NumericComparisonMaxMatchingValues = 1000;

        /// <summary>
        /// The column name is anything up to the closing bracket; two-character operators are
        /// listed before their one-character prefixes so "&gt;=" is not read as "&gt;". The literal
        /// is either single-quoted with '' as an escaped quote, or an unquoted number starting with
        /// an optional sign and a digit.
        /// </summary>
        private static readonly Regex ColumnComparisonRegex = new Regex(
            @"\[(?<col>[^\]]+)\]\s*(?<op>>=|<=|<>|!=|>|<|=)\s*(?:'(?<quoted>(?:[^']|'')*)'|(?<unquoted>[-+]?[0-9][0-9.,]*))",
            RegexOptions.Compiled);

        /// <summary>
        /// Scans every live row and returns the replacement text for one matched comparison, or the
        /// match unchanged when any precondition fails. Example: rows "10", "2", "abc", "10" and
        /// filter [Size] &gt; '5' give literal 5; "10" passes, "2" fails, "abc" does not parse and
        /// the second "10" is a duplicate, so the result is [Size] IN ('10').
        /// </summary>
        private static string RewriteComparison(Match match, DataTable table)
        {
            string op = match.Groups["op"].Value;

            // Only ordering comparisons are candidates; equality and inequality are left untouched.
            if (op != ">" && op != "<" && op != ">=" && op != "<=")
            {
                return match.Value;
            }

            string column = match.Groups["col"].Value;
            // An unknown column name leaves the term for the expression engine to report.
            if (!table.Columns.Contains(column))
            {
                return match.Value;
            }

            DataColumn dataColumn = table.Columns[column];

            // Never rewrite non-string columns.
            if (dataColumn.DataType != typeof(string))
            {
                return match.Value;
            }

            double literal;
            // A quoted literal has its doubled quotes turned back into single ones before parsing;
            // a literal that does not parse as a number keeps the term as a plain string
            // comparison.
            if (!TryParseNumericValue(match.Groups["quoted"].Success
                ? match.Groups["quoted"].Value.Replace("''", "'")
                : match.Groups["unquoted"].Value, out literal))
            {
                return match.Value;
            }

            // The set holds every distinct cell text seen, matching or not, so each distinct text
            // is parsed and compared once; the list keeps matching values in first-seen row order
            // for the output.
            var matches = new HashSet<string>(StringComparer.Ordinal);
            var orderedMatches = new List<string>();

            foreach (DataRow row in table.Rows)
            {
                // Deleted or detached rows are skipped.
                if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
                {
                    continue;
                }

                // The row's current version is read, so values from pending edits are used.
                object cell = row[dataColumn];

                if (cell == null || cell == DBNull.Value)
                {
                    continue;
                }

                string cellText = cell.ToString();

                // Comparison is ordinal and case-sensitive, so "10" and "10.0" stay separate
                // entries even though both parse to 10.
                if (!matches.Add(cellText))
                {
                    continue;
                }

                double cellValue;
                // Cells that are not numeric, such as "abc", are never included, even for a
                // comparison that would match them as strings.
                if (!TryParseNumericValue(cellText, out cellValue))
                {
                    continue;
                }

                bool comparisonMatches;
                switch (op)
                {
                    case ">":
                        comparisonMatches = cellValue > literal;
                        break;
                    case "<":
                        comparisonMatches = cellValue < literal;
                        break;
                    case ">=":
                        comparisonMatches = cellValue >= literal;
                        break;
                    default:
                        comparisonMatches = cellValue <= literal;
                        break;
                }

                if (comparisonMatches)
                {
                    orderedMatches.Add(cellText);

                    // Too many matching values: keep the original comparison.
                    if (orderedMatches.Count > NumericComparisonMaxMatchingValues)
                    {
                        return match.Value;
                    }
                }
            }

            // Every row is rejected because the condition can never be true, yet the column is
            // still referenced in brackets.
            if (orderedMatches.Count == 0)
            {
                // No value satisfies the comparison, so the predicate must reject every row.
                return string.Format("([{0}] IS NULL AND NOT ([{0}] IS NULL))", column);
            }

            var builder = new StringBuilder();
            // The column name is written back exactly as captured between the brackets.
            builder.Append('[').Append(column).Append("] IN (");

            for (int index = 0; index < orderedMatches.Count; index++)
            {
                if (index > 0)
                {
                    builder.Append(',');
                }

                builder.Append('\'');
                // Single quotes inside cell values are doubled again so each element stays a valid
                // quoted literal.
                builder.Append(orderedMatches[index].Replace("'", "''"));
                builder.Append('\'');
            }

            builder.Append(')');

            return builder.ToString();
        }

        /// <summary>
        /// NumberStyles.Float accepts surrounding whitespace, a leading sign, a decimal point and
        /// an exponent, but no thousands separators. So "1.5" parses under the invariant culture,
        /// while "1,5" fails there and parses as 1.5 only when the current culture uses a decimal
        /// comma.
        /// </summary>
        private static bool TryParseNumericValue(string text, out double value)
        {
            // The invariant culture is tried first, then the current culture.
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                return true;
            }

            return double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value);
        }

        /// <summary>
        /// Pure string formatting: neither argument is escaped or checked.
        /// </summary>
        public static string CreateSimpleFilterFromUserInput(string fieldName, string userInput)
        {
            return string.Format(DefaultUserFilterFormat, fieldName, userInput);
        }

        /// <summary>
        /// The user input must begin with an operator, such as LIKE 'a%', because it is appended
        /// after an IsNull wrapper. The wrapper replaces null cells with a fixed default so they
        /// are compared instead of dropped: an empty string for strings, int.MinValue for the int
        /// and double branches, and False for bools. Other types fall back to the plain format.
        /// </summary>
        public static string CreateFilterFromUserInput(Type valueType, string fieldName, string userInput)
        {
            string filter;
            if (valueType == typeof(string))
            {
                filter = string.Format("(IsNull({0},'{1}') {2})", fieldName, string.Empty, userInput);
            }
            else if (valueType == typeof(int))
            {
                filter = string.Format("(IsNull({0}, {1}) {2})", fieldName, int.MinValue, userInput);
            }
            else if (valueType == typeof(double))
            {
                filter = string.Format("(IsNull({0}, {1}) {2})", fieldName, int.MinValue, userInput);
            }
            else if (valueType == typeof(bool))
            {
                filter = string.Format("(IsNull({0},{1}) {2})", fieldName, bool.FalseString, userInput);
            }
            else
            {
                filter = string.Format(DefaultUserFilterFormat, fieldName, userInput);
            }

            return filter;
        }

        /// <summary>
        /// Returns a clause that keeps rows equal to value, or, when filterBySelection is false,
        /// the same clause prefixed with NOT. Null and DBNull count as no value: strings compare as
        /// empty, numbers and other types test IS NULL, and bools count as False.
        /// </summary>
        public static string CreateFilterFromValue(Type valueType, string fieldName, object value, bool filterBySelection)
        {
            string filter;
            if (valueType == typeof(string))
            {
                string text = string.Empty;
                if ((value != null) && (value != DBNull.Value))
                {
                    // A non-string value here makes the cast throw InvalidCastException.
                    text = (string)value;
                }

                // Because null cells become '' through IsNull, selecting an empty or null string
                // matches both null and empty cells.
                filter = string.Format("(IsNull([{0}],'{1}')='{2}')", fieldName, string.Empty, text.Replace("'", "''"));
            }
            else if (valueType == typeof(int))
            {
                if ((value != null) && (value != DBNull.Value))
                {
                    int intValue = (int)value;
                    // The IS NOT NULL guard keeps null cells out of the equality result.
                    filter = string.Format("(([{0}] IS NOT NULL) AND ([{0}]={1}))", fieldName, intValue);
                }
                else
                {
                    filter = string.Format("([{0}] IS NULL)", fieldName);
                }
            }
            else if (valueType == typeof(double))
            {
                if ((value != null) && (value != DBNull.Value))
                {
                    double doubleValue = (double)value;
                    // The double is formatted with the invariant culture, so the decimal mark is
                    // always a period.
                    filter = string.Format(CultureInfo.InvariantCulture, "(([{0}] IS NOT NULL) AND ([{0}]={1}))", fieldName, doubleValue);
                }
                else
                {
                    filter = string.Format("([{0}] IS NULL)", fieldName);
                }
            }
            else if (valueType == typeof(bool))
            {
                bool boolValue = false;

                if ((value != null) && (value != DBNull.Value))
                {
                    boolValue = (bool)value;
                }

                if (boolValue)
                {
                    // Only the true case compares directly; the bool formats as "True".
                    filter = string.Format("[{0}]={1}", fieldName, boolValue);
                }
                else
                {
                    // For false or missing values, null cells count as False, so they match
                    // together with real False cells.
                    filter = string.Format("(IsNull([{0}],{1})={2})", fieldName, bool.FalseString, bool.FalseString);
                }

            }
            else if ((value == null) || (value == DBNull.Value))
            {
                filter = string.Format("([{0}] IS NULL)", fieldName);
            }
            else
            {
                // Any other type is compared as quoted text from ToString, with embedded quotes
                // doubled.
                filter = string.Format("([{0}]='{1}')", fieldName, value.ToString().Replace("'", "''"));
            }

            if (!filterBySelection)
            {
                // The NOT prefix negates the whole parenthesized clause, except for the true bool
                // clause, which has no outer parentheses.
                filter = "NOT " + filter;
            }

            return filter;
        }

        /// <summary>
        /// Produces the same kinds of selection and exclusion clauses in a criteria syntax with
        /// IsNullOrEmpty and Is Null/Is Not Null. Exclusion is written with &lt;&gt; or Is Not Null
        /// in each branch instead of a NOT prefix.
        /// </summary>
        public static string CreateFilterFromValueForDevExpress(Type valueType, string fieldName, object value, bool filterBySelection)
        {
            string filter;
            if (valueType == typeof(string))
            {
                // DBNull.Value formats as an empty string through ToString, so it takes the empty
                // branch like null.
                string text = (value != null) ? value.ToString() : null;
                // Null and empty text are treated alike, through IsNullOrEmpty.
                if (string.IsNullOrEmpty(text))
                {
                    if (filterBySelection)
                    {
                        filter = string.Format("(IsNullOrEmpty([{0}]))", fieldName);
                    }
                    else
                    {
                        filter = string.Format("(Not IsNullOrEmpty([{0}]))", fieldName);
                    }
                }
                else
                {
                    if (filterBySelection)
                    {
                        filter = string.Format("([{0}]='{1}')", fieldName, text.Replace("'", "''"));
                    }
                    else
                    {
                        filter = string.Format("([{0}]<>'{1}')", fieldName, text.Replace("'", "''"));
                    }
                }
            }
            else if (valueType == typeof(int))
            {
                if ((value != null) && (value != DBNull.Value))
                {
                    int intValue = (int)value;
                    if (filterBySelection)
                    {
                        filter = string.Format("([{0}]={1})", fieldName, intValue);
                    }
                    else
                    {
                        filter = string.Format("([{0}]<>{1})", fieldName, intValue);
                    }

                }
                else
                {
                    if (filterBySelection)
                    {
                        filter = string.Format("([{0}] Is Null)", fieldName);
                    }
                    else
                    {
                        filter = string.Format("([{0}] Is Not Null)", fieldName);
                    }
                }
            }
            else if (valueType == typeof(double))
            {
                if ((value != null) && (value != DBNull.Value))
                {
                    double doubleValue = (double)value;
                    if (filterBySelection)
                    {
                        // The invariant culture keeps the decimal mark a period regardless of the
                        // thread's culture.
                        filter = string.Format(CultureInfo.InvariantCulture, "([{0}]={1})", fieldName, doubleValue);
                    }
                    else
                    {
                        filter = string.Format(CultureInfo.InvariantCulture, "([{0}]<>{1})", fieldName, doubleValue);
                    }
                }
                else
                {
                    if (filterBySelection)
                    {
                        filter = string.Format("([{0}] Is Null)", fieldName);
                    }
                    else
                    {
                        filter = string.Format("([{0}] Is Not Null)", fieldName);
                    }
                }
            }
            else if (valueType == typeof(bool))
            {
                if ((value == DBNull.Value) || value == null)
                {
                    if (filterBySelection)
                    {
                        filter = string.Format("([{0}] Is Null)", fieldName);
                    }
                    else
                    {
                        filter = string.Format("([{0}] Is Not Null)", fieldName);
                    }
                }
                else
                {
                    bool boolValue = (bool)value;
                    if (filterBySelection)
                    {
                        filter = string.Format("([{0}]={1})", fieldName, boolValue);
                    }
                    else
                    {
                        filter = string.Format("([{0}]<>{1})", fieldName, boolValue);
                    }
                }
            }
            else if ((value == null) || (value == DBNull.Value))
            {
                if (filterBySelection)
                {
                    filter = string.Format("([{0}] Is Null)", fieldName);
                }
                else
                {
                    filter = string.Format("([{0}] Is Not Null)", fieldName);
                }
            }
            else
            {
                if (filterBySelection)
                {
                    filter = string.Format("([{0}]='{1}')", fieldName, value.ToString().Replace("'", "''"));
                }
                else
                {
                    filter = string.Format("([{0}]<>'{1}')", fieldName, value.ToString().Replace("'", "''"));
                }

            }
            return filter;
        }
        /// <summary>
        /// Joins two filters with AND. If either one is null or empty, the other is returned
        /// unchanged, so two empty inputs give filter2 as it was, which can be null.
        /// </summary>
        public static string CombineFilters(string filter1, string filter2)
        {
            if (string.IsNullOrEmpty(filter1))
            {
                return filter2;
            }

            if (string.IsNullOrEmpty(filter2))
            {
                return filter1;
            }

            // Each operand is parenthesized so an OR inside one side cannot bind across the AND.
            string combinedFilter = "(" + filter1 + ") AND (" + filter2 + ")";

            return combinedFilter;
        }

        /// <summary>
        /// Same empty-input rules as the two-argument overload; filterOperator is inserted verbatim
        /// between the parenthesized operands, for example "OR".
        /// </summary>
        public static string CombineFilters(string filter1, string filter2, string filterOperator)
        {
            // add parenthesis in each filter
            if (string.IsNullOrEmpty(filter1))
            {
                return filter2;
            }

            if (string.IsNullOrEmpty(filter2))
            {
                return filter1;
            }

            string combinedFilter = "(" + filter1 + ") " + filterOperator + " (" + filter2 + ")";

            return combinedFilter;
        }

        /// <summary>
        /// Builds a comma-separated sort string and returns null when no level names a column.
        /// Example: levels (A, ascending), (empty column), (B, descending) give "[A],[B] DESC",
        /// since the empty one is skipped and ascending adds no suffix.
        /// </summary>
        public static string CreateSortString(List<SortLevel> sortLevels)
        {
            StringBuilder sortBuilder = null;

            foreach (SortLevel sortLevel in sortLevels)
            {
                if (string.IsNullOrEmpty(sortLevel.Column))
                {
                    continue;
                }

                // The builder is created lazily, so a comma is written only before the second and
                // later columns that are kept.
                if (sortBuilder != null)
                {
                    sortBuilder.Append(',');
                }
                else
                {
                    sortBuilder = new StringBuilder();
                }

                sortBuilder.Append('[');
                sortBuilder.Append(sortLevel.Column);
                sortBuilder.Append(']');
                if (sortLevel.SortOrder == SortOrderType.Descending)
                {
                    sortBuilder.Append(" DESC");
                }
            }

            if (sortBuilder != null)
            {
                return sortBuilder.ToString();
            }

            return null;
        }
    }
}
