using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace FenroNor.PlantToolsCommon
{
  public static class StringUtils
  {
    /// <summary>
    /// Captures the first inch size only: a whole number and fraction joined by spaces or a hyphen,
    /// a bare fraction, or a bare whole number, each with an optional trailing quote. The mixed
    /// form is tried first so "1-3/4" is not matched as just "1".
    /// </summary>
    private static Regex _checkForUSSize = new Regex(@"(?<USSize>\d+([\s]+|[-])\d+/\d+[""]?|(\d+/\d+[""]?)|(\d+[""]?))",
      RegexOptions.IgnoreCase);

    internal static int _debuStartEndgMsgCounter = 0;


    #region Methods

    [System.Runtime.InteropServices.DllImport("Shlwapi.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    public static extern long StrFormatByteSize(
    long fileSize
    , [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] StringBuilder buffer
    , int bufferSize);


    /// <summary>
    ///     Concatenates the strings of the collection
    /// </summary>
    /// <param name="col">The string collection to concatenate.</param>
    /// <param name="separator">The separator to use between each string in the collection.</param>
    /// <returns>The concatenated string.</returns>
    public static string Concatenate(StringCollection col, char separator)
    {
      return Concatenate(col, separator.ToString());
    }

    /// <summary>
    ///     Concatenates the strings of the collection
    /// </summary>
    /// <param name="col">The string collection to concatenate.</param>
    /// <param name="separator">The separator to use between each string in the collection.</param>
    /// <returns>The concatenated string.</returns>
    public static string Concatenate(StringCollection col, string separator)
    {
      // Stays null until the first item, so the separator is written only between items; an empty
      // collection returns an empty string.
      StringBuilder stbColumns = null;

      foreach (string strColumn in col)
      {
        if (stbColumns == null)
        {
          stbColumns = new StringBuilder();
          stbColumns.Append(strColumn);
        }
        else
        {
          stbColumns.Append(separator);
          stbColumns.Append(strColumn);
        }
      }

      if (stbColumns == null)
      {
        return string.Empty;
      }

      return stbColumns.ToString();
    }

    /// <summary>
    ///     Gets the name of the column.
    /// </summary>
    /// <param name="columnName">Name of the column.</param>
    /// <returns>The strippeg name</returns>
    public static string GetUndecoratedColumnName(string columnName)
    {
      // The column might have a decoration.  This is the case in comparisons when there are 2 tables that have the same name.
      int dotPos = columnName.LastIndexOf('.');
      if (dotPos != -1)
      {
        return columnName.Substring(dotPos + 1);
      }
      else
      {
        return columnName;
      }
    }

    /// <summary>
    ///     Gets the decoration from a decrorated name, such as '{1}.{2}', where {1} is what is returned.  If there is no
    ///     decoration, the
    ///     returned value is an empty string.
    /// </summary>
    /// <param name="decoratedName">The decorated name.</param>
    /// <returns>The decoration of the decorated name.  If there is no decoration, an empty string.</returns>
    public static string GetDecoration(string decoratedName)
    {
      if (string.IsNullOrEmpty(decoratedName))
      {
        return string.Empty;
      }

      // Uses the first dot, so "a.b.c" gives "a", unlike the last-dot split in
      // GetUndecoratedColumnName.
      int pos = decoratedName.IndexOf('.');
      if (pos != -1)
      {
        return decoratedName.Substring(0, pos);
      }
      else
      {
        return string.Empty;
      }
    }
    /// <summary>
    /// determine if a column is a decorated sqlname
    /// </summary>
    /// <param name="columnName"></param>
    /// <returns></returns>
    public static bool IsColumnNameDecorated(string columnName)
    {
      // Both null and empty throw, not just null.
      if (string.IsNullOrEmpty(columnName))
      {
        throw new ArgumentNullException("columnName");
      }
      else
      {
        return !(columnName.LastIndexOf('.') == -1);
      }
    }


    /// <summary>
    /// check if guid are equal (not case sensitive)
    /// </summary>
    /// <param name="guid1">first guid</param>
    /// <param name="guid2">second guid</param>
    /// <returns>true if equal</returns>
    public static bool AreGuidsEqual(string guid1, string guid2)
    {
      try
      {
        if (string.IsNullOrEmpty(guid1) || string.IsNullOrEmpty(guid2))
        {
          return false;
        }

        // Exact match first avoids parsing; otherwise both are parsed so case and brace or hyphen
        // formatting differences still compare equal. Any unparsable text falls through to false.
        if (guid1 == guid2)
        {
          return true;
        }

        return new Guid(guid1) == new Guid(guid2);
      }
      catch (Exception)
      {
        // No Log, not important
      }
      return false;
    }

    /// <summary>
    /// Processes the variables.
    /// </summary>
    /// <param name="str">The STR.</param>
    /// <param name="variables">The variables.</param>
    /// <returns></returns>
    public static string ProcessVariables(this string str, PathVariables variables)
    {
      string result = str;
      if (variables != null)
      {
        foreach (var variable in variables.GetVariables())
        {
          // The key goes into the pattern unescaped, so regex characters in a key change the
          // match. "[key]" is replaced with the value wherever it appears.
          var regex = new Regex(string.Format(@"\[{0}]", variable.Key));
          result = regex.Replace(result, variable.Value);
        }
      }
      return result;
    }

    /// <summary>
    /// Gets the prefix.
    /// </summary>
    /// <param name="compare">The compare.</param>
    /// <returns></returns>
    public static string GetPrefix(params string[] compare)
    {
      string prefix = string.Empty;
      // A single item is returned as is. An empty array, or a null first item with more items,
      // throws.
      if (compare.Length < 2)
      {
        return compare[0];
      }
      else
      {
        var first = compare[0];
        for (int i = 0; i < first.Length; ++i)
        {
          foreach (var value in compare)
          {
            // Stops at the first position where any value is shorter or differs, e.g.
            // "abcd","abxy" gives "ab".
            if (i >= value.Length || first[i] != value[i])
            {
              return prefix;
            }
          }
          prefix += first[i];
        }
        return prefix;
      }
    }

    /// <summary>
    /// Get number mask string
    /// </summary>
    /// <param name="allowNegative"></param>
    /// <param name="numberDecimalDigits"></param>
    /// <returns></returns>
    public static string GetNumberMaskString(bool allowNegative = true, int numberDecimalDigits = -1)
    {
      var numberFormatInfo = CultureInfo.CurrentCulture;
      if (numberDecimalDigits < 0)
        numberDecimalDigits = numberFormatInfo.NumberFormat.NumberDecimalDigits;
      // Negative numbers allowed: a plain "n" format with that many decimals. Otherwise a digit
      // mask is built below.
      if (allowNegative) return $"n{numberDecimalDigits}";
      List<int> sizes = numberFormatInfo.NumberFormat.NumberGroupSizes.ToList();
      List<char> chars = new List<char>();
      // The chars are built right to left and reversed at the end, so decimal zeros and the
      // separator come first here.
      if (numberDecimalDigits > 0)
      {
        for (int i = 0; i < numberDecimalDigits; i++)
        {
          chars.Add('0');
        }

        chars.AddRange(numberFormatInfo.NumberFormat.NumberDecimalSeparator.ToList());
      }

      bool isFirst = true;
      // We pad 13 when there is no decimal, else 14 plus the number of decimal digits
      // Note: the decimal separator depends on the culture.
      var paddingSize = numberDecimalDigits > 0 ? 14 + numberDecimalDigits : 13;
      var size = sizes[0];
      sizes.RemoveAt(0);
      int? currentPos = 0;
      do
      {
        // A group size of 0 means no more grouping, so no further separators are added.
        if (size > 0)
        {
          if (currentPos == size)
          {
            chars.AddRange(numberFormatInfo.NumberFormat.NumberGroupSeparator.ToList());
            currentPos = 0;
            // The last group size repeats once the list is used up, following culture group
            // sizing.
            if (sizes.Count > 0)
            {
              size = sizes[0];
              sizes.RemoveAt(0);
            }
          }
          ++currentPos;
        }
        // Only the digit just left of the decimal point is a required '0'; all higher digits are
        // optional '#'.
        chars.Add(isFirst ? '0' : '#');
        isFirst = false;
      } while (chars.Count <= paddingSize);
      chars.Reverse();
      return new string(chars.ToArray());
    }


    /// <summary>
    /// Returns true if folder1 equals folder2
    /// Uses case-sensitive comparison
    /// </summary>
    /// <param name="checkPath"></param>
    /// <param name="startPath"></param>
    /// <returns></returns>
    public static bool EqualWithFolder(this string checkPath, string startPath)
    {
      return StartsOrEqualsWithFolder(checkPath, startPath, StringComparison.Ordinal, false, true);
    }

    /// <summary>
    /// Returns true if folder1 equals folder2 using the given comparison
    /// </summary>
    /// <param name="checkPath"></param>
    /// <param name="startPath"></param>
    /// <param name="comparisonType">StringComparison.Ordinal, StringComparison.CurrentCulture, 
    /// StringComparison.CurrentCultureIgnoreCase</param>
    /// <returns></returns>
    public static bool EqualWithFolder(this string checkPath, string startPath, StringComparison comparisonType)
    {
      return StartsOrEqualsWithFolder(checkPath, startPath, comparisonType, true, true);
    }


    /// <summary>
    /// Returns true if folder1 starts with folder2
    /// Uses case-sensitive comparison
    /// </summary>
    /// <param name="checkPath"></param>
    /// <param name="startPath"></param>
    /// <returns></returns>
    public static bool StartsWithFolder(this string checkPath, string startPath)
    {
      return StartsOrEqualsWithFolder(checkPath, startPath, StringComparison.Ordinal, false, false);
    }

    /// <summary>
    /// Returns true if folder1 starts with folder2
    /// </summary>
    /// <param name="checkPath"></param>
    /// <param name="startPath"></param>
    /// <param name="comparisonType">StringComparison.Ordinal, StringComparison.CurrentCulture, 
    /// StringComparison.CurrentCultureIgnoreCase</param>
    /// <returns></returns>
    public static bool StartsWithFolder(this string checkPath, string startPath, StringComparison comparisonType)
    {
      return StartsOrEqualsWithFolder(checkPath, startPath, comparisonType, true, false);
    }





    private static bool StartsOrEqualsWithFolder(string checkPath, string startPath,
                                                 StringComparison comparisonType, bool useStringComparison, bool isEqualCheck)
    {
      // An empty start path counts as a match even for the equality overloads.
      if (string.IsNullOrEmpty(startPath))
      {
        return true; // Always accept an empty start path
      }
      // Both paths are made absolute and split on either separator, with empty segments dropped,
      // so trailing or doubled separators do not matter. Relative paths resolve against the
      // current directory.
      string[] items1 = Path.GetFullPath(checkPath).Split(new Char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar }
      , StringSplitOptions.RemoveEmptyEntries);

      string[] items2 = Path.GetFullPath(startPath).Split(new Char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar }
      , StringSplitOptions.RemoveEmptyEntries);

      // An equality check needs the same depth; a prefix check only needs checkPath to be at least
      // as deep.
      if (isEqualCheck && items1.Length != items2.Length)
      {
        return false;
      }

      if (items1.Length >= items2.Length)
      {
        int limit = items2.Length;
        for (int i = 0; i < limit; ++i)
        {
          if (useStringComparison)
          {
            if (!items1[i].Equals(items2[i], comparisonType))
            {
              return false;
            }
          }
          else
          {
            // Plain Equals is ordinal and case-sensitive, the same as Ordinal.
            if (!items1[i].Equals(items2[i]))
            {
              return false;
            }
          }
        }

        return true;
      }
      return false;
    }
    /// <summary>
    /// Converts an english (USA) 1-3/4 style inch strign to metric form
    /// </summary>
    /// <param name="inch">the Inx string passed</param>
    /// <returns>value in (inch) units (always 8 digits before and 8 digits after the decimal separator)</returns>
    public static string InchToDecimal(string inch)
    {
      double total = 0;

      // Quotes are dropped and the text is split on blanks and hyphens, so "1-3/4\"" gives the
      // parts "1" and "3/4", adding up to 1.75.
      foreach (string par in inch.Replace("\"", string.Empty).Split(new char[] { ' ', '\t', '-' }, StringSplitOptions.RemoveEmptyEntries))
      {
        if (par.Contains("/"))
        {
          string[] frac = par.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
          // Conversion uses the current culture; a zero denominator gives infinity, not an
          // exception.
          total += (Convert.ToDouble(frac[0]) / Convert.ToDouble(frac[1]));
        }
        else
        {
          total += Convert.ToDouble(par);
        }
      }

      // Fixed width with zero padding makes the result sort correctly as text: 1.75 becomes
      // "00000001.75000000".
      return total.ToString("00000000.00000000");
    }
    /// <summary>
    /// Converts any Inchsize strings to metric strings in a sizekey
    /// </summary>
    /// <param name="sizeKey"></param>
    /// <returns></returns>
    private static string SortableSizeKey(string sizeKey)
    {
      string s = string.Empty;
      int index = 0;
      try
      {
        var matches = _checkForUSSize.Match(sizeKey);
        // Only the first match is converted, and only at the position where it was found.
        s = matches.Groups["USSize"].Value.TrimEnd(new char[] { '"' });
        index = matches.Groups["USSize"].Index;
      }
      catch (ArgumentException)
      {

      }

      if (!string.IsNullOrEmpty(s))
      {
        return sizeKey.Remove(index, s.Length).Insert(index, InchToDecimal(s));
      }
      else
      {
        return sizeKey;
      }

    }
    /// <summary>
    /// sorts all sizes as sizekeys not as strings This is a much mroe intelligent sort than the Compare function in case sensitive "String.Compare(String,String,Boolean)" below
    /// This does a none length specific descriptive sort for sizekeys with numbers embedded 
    /// converts all american fraction type inch formats to valid metric format before comparing
    /// </summary>
    /// <param name="firstString"></param>
    /// <param name="secondString"></param>
    /// <param name="sortDict">supply a sortdictionary for faster sorts</param>
    /// <returns></returns>
    public static int NaturalCompare(string firstString, string secondString, Dictionary<string, string[]> sortDict = null)
    {
      if (firstString == secondString) return 0;
      // Without a passed dictionary the cache lasts only for this call. A shared one avoids
      // re-splitting the same key over a whole sort.
      if (sortDict == null) sortDict = new Dictionary<string, string[]>(); // local dictionary

      string[] strings;
      if (!sortDict.TryGetValue(firstString, out strings))
      {
        // Create and store in cache
        strings = Regex.Split(SortableSizeKey(firstString).Replace(" ", string.Empty), "([0-9]+)");
        sortDict.Add(firstString, strings);

      }
      string[] others;
      if (!sortDict.TryGetValue(secondString, out others))
      {
        // Create and store in cache
        others = Regex.Split(SortableSizeKey(secondString).Replace(" ", string.Empty), "([0-9]+)");
        sortDict.Add(secondString, others);
      }


      for (int i = 0; i < strings.Length && i < others.Length; i++)
      {
        if (strings[i] != others[i])
        {
          // Only the first differing part decides the result.
          return NaturalCompareSub(strings[i], others[i]);
        }
      }
      // A key with more parts sorts first, the reverse of ordinary prefix ordering.
      if (others.Length > strings.Length) return 1; else if (strings.Length > others.Length) return -1;
      return 0;
    }

    private static int NaturalCompareSub(string firstString, string secondString)
    {
      int first;
      if (!int.TryParse(firstString, out first))
      {
        // If either side is not an integer, a culture-sensitive text comparison is used. Number
        // runs too long for int also fall back to text.
        return firstString.CompareTo(secondString);
      }
      int second;
      if (!int.TryParse(secondString, out second))
      {
        return firstString.CompareTo(secondString);
      }

      return first.CompareTo(second);
    }



    /// <summary>
    /// Returns a universal path based on the network shares of the local computer
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static string UniversalPath(this string path)
    {
      return GetUniversalPath(path);
    }
    /// <summary>
    /// Gets the universal path of a local path using the network shares of the local computer
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public static string GetUniversalPath(string path)
    {
      string s = path;
      try
      {
        DirectoryInfo dir = new DirectoryInfo(path);
        GetNetShares netShares = new GetNetShares();
        // Shares are read from the local machine, and the first share whose folder prefixes the
        // path wins. The match is on plain text, so "C:\Data2" matches a share on "C:\Data".
        var netShareList = netShares.EnumNetShares("127.0.0.1");

        foreach (var item in netShareList)
        {

          if (item.Path.Length > 0 && path.StartsWith(item.Path, StringComparison.OrdinalIgnoreCase))
          {
            string s2 = (path.Substring(item.Path.Length));
            // The rest of the path keeps its leading separator when the share path has no trailing
            // one. BuildPath does not remove it, so a double separator can appear.
            return BuildPath(@"\\" + Environment.MachineName, item.ShareName, s2);
          }
        }
      }
      catch // if we get any error just return the same string
      {
      }
      return s;
    }

    public class GetNetShares
    {
      /// <summary>
      /// The field order and Unicode strings must match the level-2 share info layout that
      /// NetShareEnum fills in; reordering the fields breaks the marshalling.
      /// </summary>
      [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
      [CLSCompliant(false)]
      public struct ShareInfo
      {
        public string ShareName;
        public uint ShareType;
        public string Remark;
        public uint Permissions;
        public uint MaxUses;
        public uint CurrentUses;
        public string Path;
        public string Password;

        public ShareInfo(string netname, uint type, string remark, uint permissions, uint max_uses, uint current_uses, string path, string password)
        {
          ShareName = netname;
          ShareType = type;
          Remark = remark;
          Permissions = permissions;
          MaxUses = max_uses;
          CurrentUses = current_uses;
          Path = path;
          Password = password;
        }
      }

      [System.Runtime.InteropServices.DllImport("Netapi32.dll", EntryPoint = "NetShareEnum", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
      private static extern int NetShareEnum(StringBuilder ServerName, int level, ref IntPtr bufPtr, uint prefmaxlen,
      ref int entriesread, ref int totalentries, ref int resume_handle);

      [System.Runtime.InteropServices.DllImport("Netapi32.dll", EntryPoint = "NetApiBufferFree", SetLastError = true)]
      private static extern int NetApiBufferFree(IntPtr Buffer);

      private const uint MAX_PREFERRED_LENGTH = unchecked(0xFFFFFFFF);
      private enum NetErrorResults : uint
      {
        Success = 0,
        BASE = 2100,
        UnknownDevDir = (BASE + 16),
        DuplicateShare = (BASE + 18),
        BufTooSmall = (BASE + 23),
      }
      private const int SuccessCode = (int)NetErrorResults.Success;
      private enum SHARE_TYPE : uint
      {
        DiskTree = 0,
        PrintQ = 1,
        Device = 2,
        IPC = 3,
        Special = 0x80000000,
      }

      [CLSCompliant(false)]
      public List<ShareInfo> EnumNetShares(string Server)
      {
        List<ShareInfo> _Shares = new List<ShareInfo>();

        int entriesread = 0;
        int totalentries = 0;
        int resume_handle = 0;
        int nStructSize = Marshal.SizeOf(typeof(ShareInfo));
        IntPtr bufPtr = IntPtr.Zero;

        StringBuilder server = new StringBuilder(Server);
        // Level 2 matches the ShareInfo layout. MAX_PREFERRED_LENGTH asks for all entries in one
        // buffer.
        int ret = NetShareEnum(server, 2, ref bufPtr, MAX_PREFERRED_LENGTH, ref entriesread, ref totalentries, ref resume_handle);
        if (ret == SuccessCode)
        {
          IntPtr currentPtr = bufPtr;
          for (int i = 0; i < entriesread; i++)
          {
            ShareInfo shi1 = (ShareInfo)Marshal.PtrToStructure(currentPtr, typeof(ShareInfo));
            _Shares.Add(shi1);
            // Entries lie contiguously in the buffer, so each step moves forward by the managed
            // struct size.
            currentPtr = IntPtr.Add(currentPtr, nStructSize);
          }
          // The buffer is freed only on success, and only after every entry has been copied out.
          NetApiBufferFree(bufPtr);
          return _Shares;
        }
        else
        {
          return new List<ShareInfo>();
        }
      }
    }
    /// <summary>
    /// Builds up a path from two or three parts without overlaps
    /// </summary>
    /// <param name="pathPart1"></param>
    /// <param name="pathPart2"></param>
    /// <param name="pathPart3"></param>
    /// <returns></returns>
    public static string BuildPath(string pathPart1, string pathPart2, string pathPart3)
    {
      StringBuilder stb = new StringBuilder();
      stb.Append(pathPart1);
      // Throws on an empty first or second part, because index Length-1 is then -1.
      if (pathPart1[pathPart1.Length - 1] != '\\')
        stb.Append("\\");
      stb.Append(pathPart2);
      if (pathPart2[pathPart2.Length - 1] != '\\')
        stb.Append("\\");
      stb.Append(pathPart3);
      return stb.ToString();
    }




    /// <summary>Checks for equailty of stng based on case sesitivity defaults to current culture</summary>
    public static bool CompareStrings(string first, string second, StringComparison comparisonType = StringComparison.CurrentCultureIgnoreCase)
    {
      // Null and empty count as equal to each other.
      if (string.IsNullOrEmpty(first) && string.IsNullOrEmpty(second))
      {
        return true;
      }
      else if (!string.IsNullOrEmpty(first) && !string.IsNullOrEmpty(second) && first.Equals(second, comparisonType))
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Debugging routine that prepends msg with a proper tab prefix that indicates debug level
    /// </summary>
    /// <param name="msg"></param>
    /// <returns></returns>
    public static string DebuStartEndMsg(string msg, bool isStart)
    {

      // Decrement before the end message and increment after the start one, so a start line and
      // its end line get the same indent.
      if (!isStart) _debuStartEndgMsgCounter--;
      string s = DebuStartEndgMsgPrefix + msg + " ... " + (isStart ? "start" : "end");
      if (isStart) _debuStartEndgMsgCounter++;
      return s;
    }

    /// <summary>
    /// Debugging routine that prepends msg with a proper tab prefix that indicates debug level
    /// </summary>
    /// <param name="msg"></param>
    /// <returns></returns>
    public static string DebuStartEndMsg(string msg)
    {
      return DebuStartEndgMsgPrefix + msg;
    }
    /// <summary>Gets the debustartendmsg prefix based on the current debug level</summary>
    internal static string DebuStartEndgMsgPrefix
    {
      get
      {
        string prefix = String.Empty;
        if (_debuStartEndgMsgCounter > 0)
        {
          for (int i = 0; i < _debuStartEndgMsgCounter; i++)
          {
            prefix += "\t";
          }
        }
        return prefix;
      }
    }

    /// <summary>
    /// Formats the datetime according to the current culture
    /// </summary>
    /// <param name="dateTime">The date time.</param>
    /// <param name="showDate">if set to <c>true</c> [show date].</param>
    /// <param name="showTime">if set to <c>true</c> [show time].</param>
    /// <returns></returns>
    public static string FormatDateTimeByCurrentCulture(DateTime dateTime, bool showDate = true, bool showTime = true)
    {
      var culture = System.Globalization.CultureInfo.CurrentCulture;
      // Used only when both flags are false.
      var format = "MMMM,dd.yyyy HH:mm:ss";
      DateTimeFormatInfo dateTimeFormatInfo = culture.DateTimeFormat;
      if (showDate & showTime)
      {
        format = dateTimeFormatInfo.FullDateTimePattern;
      }
      else if (showDate)
      {
        format = dateTimeFormatInfo.LongDatePattern;
      }
      else if (showTime)
      {
        format = dateTimeFormatInfo.LongTimePattern;
      }

      return dateTime.ToString(format);
    }

    /// <summary>
    /// String to boolean
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>Equivalent boolean value of given string or default value</returns>
    public static bool StringToBool(string value, bool defaultVal = false)
    {
      try
      {
        // Accepts only "True" or "False", in any case with surrounding spaces; null gives false.
        // Other text returns defaultVal.
        return Convert.ToBoolean(value);
      }
      catch (FormatException)
      { }
      return defaultVal;
    }

    /// <summary>
    /// Return the SHA256 of a specified value
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static string SHA256Hash(string value)
    {
      if (string.IsNullOrEmpty(value))
        return "<NULL>";
      using (SHA256 hash = SHA256.Create())
      {
        return String.Concat(hash.ComputeHash(Encoding.UTF8.GetBytes(value)).Select(item => item.ToString("x2")));
      }
    }

    /// <summary>
    /// Formats the byte size. Does not work on files greater than 2Gb
    /// </summary>
    /// <param name="filesize">The filesize.</param>
    /// <returns></returns>
    public static string FormatByteSize(long filesize)
    {
      // The buffer holds 11 characters, which StrFormatByteSize receives as its size limit.
      var sb = new StringBuilder(11);
      StrFormatByteSize(filesize, sb, sb.Capacity);
      return sb.ToString();
    }

    /// <summary>
    /// Genrate indent for a given indent depth
    /// </summary>
    /// <param name="indentLevelCount"></param>
    /// <param name="spacePerIndentLevel"></param>
    /// <returns></returns>
    public static string GenerateIndent(int indentLevelCount, int spacePerIndentLevel = 2)
    {
      // A single space is right-aligned to the width, e.g. 3 levels of 2 gives six spaces.
      return indentLevelCount > 0 ? string.Format("{0," + (indentLevelCount * spacePerIndentLevel) + "}", " ") :
                                    string.Empty;
    }

    #endregion Methods
  }
}
