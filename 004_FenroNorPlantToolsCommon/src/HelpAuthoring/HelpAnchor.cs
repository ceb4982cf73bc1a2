using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace FenroNor.PlantToolsCommon.HelpAuthoring
{
    /// <summary>
    /// A markdown heading, as a URL FRAGMENT.
    /// </summary>
    public static class HelpAnchor
    {
        /// <summary>
        /// The anchor a heading introduces - culture invariant.
        /// </summary>
        /// <returns>
        /// The lower-case words joined by hyphens,  or an empty string for an empty heading or a heading of nothing but punctuation.
        /// </returns>
        public static string? Calc(string? heading)
        {
            if (string.IsNullOrWhiteSpace(heading))
            {
                return string.Empty;
            }

            // Tags are removed first so their text does not become words; a heading like "Size &
            // Unit" reads as "size and unit".
            var text = _htmlTag.Replace(heading, string.Empty)
                             .Replace("&", " and ")
                             .Replace("ß", "ss")
                             .Replace("ẛ", "ss")
                             .Trim().ToLowerInvariant()
                             .Normalize(NormalizationForm.FormD);

            var builder = new StringBuilder(text.Length);
            var separate = false;
            foreach (var character in text)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(character) == UnicodeCategory.NonSpacingMark)
                {
                    continue; // diacritics are dropped
                }
                if (char.IsLetterOrDigit(character))
                {
                    // Separators between words give one hyphen; leading or repeated ones give
                    // none, so "  A / B " becomes a-b.
                    if (separate && builder.Length > 0)
                    {
                        builder.Append('-');
                    }
                    separate = false;
                    builder.Append(character);
                }
                else if (char.IsWhiteSpace(character) || character == '/' || character == '\\' || character == '-' || character == '_')
                {
                    separate = true; // a SINGLE hyphen it comes out
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// A page URL and a heading's fragment, as ONE address - a fragment already on the URL is replaced.
        /// </summary>
        public static string? Combine(string? pageUrl, string? anchor)
        {
            if (string.IsNullOrWhiteSpace(pageUrl))
            {
                return null;
            }
            var url = pageUrl!.Trim();
            if (string.IsNullOrWhiteSpace(anchor))
            {
                return url;
            }
            var cutAt = url.IndexOf('#');
            if (cutAt >= 0)
            {
                // Only the part before the first '#' is kept, so an existing fragment is replaced,
                // not added to.
                url = url.Substring(0, cutAt);
            }
            return url + "#" + anchor;
        }

        private static readonly Regex _htmlTag = new Regex("<[^>]+>", RegexOptions.Compiled);
    }
}
