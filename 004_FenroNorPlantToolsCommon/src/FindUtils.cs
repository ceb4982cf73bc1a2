/*
 * Holds find/replace settings and tests whether a whole value matches a search pattern.
 * FindReplaceInfo packs three switches into bits of one Options integer. FindUtils.IsMatch reads
 * MatchCase and UsingWildcards from those bits, then either compares the full text directly or
 * turns the pattern into an anchored regular expression through WildcardToRegex. Non-string inputs
 * pass through ToString first, and null is treated as empty text.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Linq;

namespace FenroNor.PlantToolsCommon
{
    public class FindReplaceInfo
    {
        private string m_findString;
        private string m_replaceString;
        /// <summary>
        /// Bit field: 0x1 is MatchCase, 0x2 is UsingWildcards and 0x4 is SearchAllFields; the flag
        /// setters change only their own bit and leave any other bits as they were.
        /// </summary>
        private int m_options;

        /// <summary>
        /// ReplaceString stays null with this constructor until it is set explicitly.
        /// </summary>
        public FindReplaceInfo(string findString, int options)
        {
            m_findString = findString;
            m_options = options;
        }

        public FindReplaceInfo()
        {
        }

        public string FindString
        {
            get { return m_findString; }
            set { m_findString = value; }
        }

        public string ReplaceString
        {
            get { return m_replaceString; }
            set { m_replaceString = value; }
        }

        public int Options
        {
            get { return m_options; }
            set { m_options = value; }
        }

        public bool MatchCase
        {
            get { return (Options & 0x1) != 0; }
            set 
            { 
                if(value)
                    m_options |= 0x1;
                else
                    m_options &= ~0x1;
            }
        }

        public bool UsingWildcards
        {
            get { return (Options & 0x2) != 0; }
            set 
            { 
                if(value)
                    m_options |= 0x2;
                else
                    m_options &= ~0x2;
            }
        }

        public bool SearchAllFields
        {
            get { return (Options & 0x4) != 0; }
            set
            {
                if (value)
                    m_options |= 0x4;
                else
                    m_options &= ~0x4;
            }
        }
    }

    public static class FindUtils
    {
        public static bool IsMatch(object input, FindReplaceInfo findInfo)
        {
            // A null input becomes the empty string, so it matches only when FindString is null or
            // empty.
            return IsMatch(input == null ? string.Empty : input.ToString(), findInfo);
        }

        public static bool IsMatch(string input, FindReplaceInfo findInfo)
        {
            bool found;

            // Empty input short-circuits regardless of options: it matches a null or empty pattern
            // and nothing else.
            if(String.IsNullOrEmpty(input))
            {
                found = string.IsNullOrEmpty(findInfo.FindString);
                return found;
            }

            if(findInfo.UsingWildcards)
            {
                // A null pattern is treated as empty, which yields "^$"; since empty input has
                // already returned, such a pattern cannot match here.
                string wildcard = WildcardToRegex(findInfo.FindString ?? string.Empty);
                RegexOptions regexOptions;
               
                if(findInfo.MatchCase)
                    regexOptions = RegexOptions.None;
                else
                    regexOptions = RegexOptions.IgnoreCase;

                found = Regex.IsMatch(input, wildcard, regexOptions);
            }
            else
            {
                // Without wildcards the entire input must equal FindString, so partial text never
                // matches; the comparison follows the current culture and ignores case when
                // MatchCase is off.
                found = String.Compare(input, findInfo.FindString, !findInfo.MatchCase) == 0;
            }
           
            return found;
        }

        /// <summary>
        /// Every result is anchored with ^ and $, so the whole input must match. For example,
        /// "a*b?.txt" becomes "^a.*b.\.txt$": * matches any run, ? matches one character, and all
        /// other characters are escaped to literals.
        /// </summary>
        public static string WildcardToRegex(string wildcard)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("^");

            for(int i = 0; i < wildcard.Length; i++)
            {
                switch(wildcard[i])
                {
                    case '*':
                        sb.Append(".*");
                        break;
                    case '?':
                        sb.Append(".");
                        break;
                    // A backslash makes the following character literal, so "\*" gives "^\*$". A
                    // trailing backslash with nothing after it adds nothing to the pattern.
                    case '\\':
                        if(i < wildcard.Length-1)
                            sb.Append(Regex.Escape(wildcard[++i].ToString())); // step over
                        break;
                    default:
                        sb.Append(Regex.Escape(wildcard[i].ToString()));
                        break;
                }
            }
            sb.Append("$");

            return sb.ToString();
        }
    }
}
