using System.Text;

namespace FenroNor.ElriTor.Tag
{
    /// <summary>
    /// Class is used to managed the tag part (field) formatting values.
    /// </summary>
    public class TagPartFormatting
    {
        private TagPartFormattingType m_formattingType;
        private bool m_isFixedLength;
        private readonly string m_formatString;

        /// <summary>
        /// Creates an instance of the TagPartFormatting class.
        /// </summary>
        /// <param name="formatString">Format string to process.</param>
        internal TagPartFormatting(string formatString)
        {
            m_formatString = formatString;
            DetermineFormattingType();
        }

        /// <summary>
        /// Gets the format string that is being managed.
        /// </summary>
        public string FormatString
        {
            get { return m_formatString; }
        }

        /// <summary>
        /// Gets the formatting type of the formatting managed by this class.
        /// </summary>
        public TagPartFormattingType FormattingType
        {
            get { return m_formattingType; }
        }

        /// <summary>
        /// Applys the formatting to the provided raw value.
        /// </summary>
        /// <param name="value">Raw value to format.</param>
        /// <returns>Formatted value.</returns>
        public string ApplyValueFormatting(object value)
        {
            string valueStr;

            // A null value is treated as an empty string, so every formatting path receives a
            // non-null string.
            if (value == null)
            {
                valueStr = string.Empty;
            }
            else
            {
                valueStr = value.ToString();
            }

            // Mixed formats and any unknown type pass the raw text through unchanged.
            switch (m_formattingType)
            {
                case TagPartFormattingType.NumericOnly:
                    return (FormatNumeric(valueStr));
                case TagPartFormattingType.TextOnly:
                    return (FormatText(valueStr));
                case TagPartFormattingType.Mixed:
                    return (valueStr);
                default:
                    return (valueStr);
            }
        }

        /// <summary>
        /// Formats the input value as a text type.
        /// </summary>
        /// <param name="rawValue">Input text to format.</param>
        /// <returns>Formatted text (as defined in format string).</returns>
        private string FormatText(string rawValue)
        {
            // An empty value counts as all digits here, so it is returned as an empty string
            // rather than filled with '?' placeholders.
            bool allNumbers = true;
            foreach (var t in rawValue)
            {
                if (!IsDigit(t))
                {
                    allNumbers = false;
                    break;
                }
            }
            
            // if all numbers in input string, just return as is.
            // help case where format is alphanumeric but the value evaluates to only numbers 
            // (like Tank instance property value.)
            if (allNumbers)
            {
                return rawValue;
            }

            // Walks the format, not the value; with format "AAa" and value "xy", the output is
            // "XY?".
            var builder = new StringBuilder();

            for (int i = 0; i < m_formatString.Length; i++)
            {
                // Once the value runs out, each remaining non-'*' position adds one '?' and makes
                // the tag incomplete for TagUtils.IsComplete.
                if (rawValue.Length <= i)
                {
                    // value is less than the number of characters to format
                    if (m_formatString[i] == '*')
                    {
                        // no more complete orders so stop processing values
                        // leads to one or more placeholders
                        // vvvv* for orders above number 9999
                        break;
                    }

                    // add a placeholder character / digit space character
                    builder.Append('?');
                    continue;
                }

                // value is long enough to format
                char formatChar = m_formatString[i];

                // Any format character other than 'A', 'a' or '*' skips that value position, so
                // the value character at that index is dropped from the output.
                switch (formatChar)
                {
                    case 'A': // upper case character
                        builder.Append(rawValue[i].ToString().ToUpper());
                        break;
                    case '*':
                        // entering a free form area, read reminder of value as is

                        if (i > 0 && m_formatString[i - 1] == 'A')
                        {
                            // A '*' right after an 'A' upper-cases the whole rest of the value;
                            // the break only leaves the switch, so the loop keeps running over any
                            // later format characters.
                            builder.Append(rawValue.Substring(i).ToUpper());
                        }
                        else
                        {
                            builder.Append(rawValue.Substring(i));
                        }

                        // nothing more to process
                        break;
                    case 'a': // lower case character
                        builder.Append(rawValue[i]);
                        break;
                    default:
                        continue;
                }
            }

            return (builder.ToString());
        }

        /// <summary>
        /// Formats the input value as a numeric type.
        /// </summary>
        /// <param name="rawValue">Input numeric value (as a string) to format.</param>
        /// <returns>Formatted value as numeric type formatted string.</returns>
        private string FormatNumeric(string rawValue)
        {
            // A value holding any non-digit is returned as is, so numeric padding only applies to
            // pure digit strings.
            bool isNumber = true;
            foreach (char t in rawValue)
            {
                if (!IsDigit(t))
                {
                    isNumber = false;
                    break;
                }
            }

            if (!isNumber)
            {
                return (rawValue);
            }

            if (!m_isFixedLength)
            {
                return (rawValue);
            }

            // Pads to the full format length; format "NNNN" with value "42" gives "0042". Values
            // already as long or longer are never truncated.
            if (rawValue.Length < m_formatString.Length)
            {
                return (rawValue.PadLeft(m_formatString.Length, '0'));
            }

            return (rawValue);
        }

        /// <summary>
        /// Determines if the provided char is a digit 0-9.
        /// </summary>
        /// <param name="c">Char to evaluate.</param>
        /// <returns>True if digit otherwise false.</returns>
        private static bool IsDigit(char c)
        {
            // Only ASCII '0' to '9' count; char.IsDigit would also accept other Unicode digits.
            if (c < '0') return (false);
            if (c > '9') return (false);
            return (true);
        }

        /// <summary>
        /// Determines the formatting type of the value and if it is fixed length.
        /// </summary>
        private void DetermineFormattingType()
        {
            // The placeholder checks are case-insensitive, so 'n' and 'N' both mark numeric
            // positions.
            bool hasNumericPlaceHolder = m_formatString.Contains("N") || m_formatString.Contains("n");
            bool hasCharPlaceHolder = m_formatString.Contains("A") || m_formatString.Contains("a");

            // A format with both numeric and character placeholders, or with neither, is Mixed and
            // gets no formatting.
            if (hasNumericPlaceHolder && !hasCharPlaceHolder)
            {
                m_formattingType = TagPartFormattingType.NumericOnly;
            }
            else if (!hasNumericPlaceHolder & hasCharPlaceHolder)
            {
                m_formattingType = TagPartFormattingType.TextOnly;
            }
            else
            {
                m_formattingType = TagPartFormattingType.Mixed;
            }

            // Any '*' anywhere makes the format variable length, which turns off zero padding for
            // numeric parts.
            m_isFixedLength = !m_formatString.Contains("*");
        }
    }
}
