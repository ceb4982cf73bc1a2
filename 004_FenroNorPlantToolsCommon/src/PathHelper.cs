/*
 * Compares, rewrites and checks path strings, and performs a few file-system operations. Most
 * string methods go through GetPathComponents, which treats both slash kinds as separators and
 * keeps a leading double backslash as its own first component. Comparisons on those components are
 * exact and case-sensitive. AssurePathExist turns directory-creation failures into
 * PathHelperException with resource messages, while CompareFiles reports failure through its
 * return code instead of throwing.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using FenroNor.PlantToolResources.Resources;

namespace FenroNor.PlantToolsCommon
{

    /// <summary>
    /// Thrown by AssurePathExist, carrying the original exception as its inner exception.
    /// </summary>
    [Serializable]
    public class PathHelperException : Exception
    {
        public PathHelperException() { }
        public PathHelperException(string message) : base(message) { }
        public PathHelperException(string message, Exception inner) : base(message, inner) { }
    }

    public static class PathHelper
    {
        public static bool AreFilePathsEqual(string filePath1, string filePath2) {
            if (string.IsNullOrEmpty(filePath1)) {
                throw new ArgumentNullException(nameof(filePath1));
            }
            if (string.IsNullOrEmpty(filePath2)) {
                throw new ArgumentNullException(nameof(filePath2));
            }
            // Identical strings skip GetFullPath; otherwise both are resolved against the current
            // directory, so relative and absolute forms of one location compare equal, still by
            // exact ordinal comparison.
            if (filePath1 == filePath2) {
                return true;
            }
            return Path.GetFullPath(filePath1) == Path.GetFullPath(filePath2);
        }

        public static void AssurePathExist(string path) {
            if (!Directory.Exists(path)) {
                // The IOException catch comes last because PathTooLongException and
                // DirectoryNotFoundException derive from it and would otherwise never be reached.
                try {
                    Directory.CreateDirectory(path);
                } catch (ArgumentException ex) {
                    throw new PathHelperException(string.Format(PlantToolsResources.Msg_InvalidDirectory, path), ex);
                } catch (UnauthorizedAccessException ex) {
                    throw new PathHelperException(PlantToolsResources.Msg_SavePermissionRequired, ex);
                } catch (PathTooLongException ex) {
                    throw new PathHelperException(PlantToolsResources.Msg_PathTooLong, ex);
                } catch (DirectoryNotFoundException ex) {
                    throw new PathHelperException(string.Format(PlantToolsResources.Msg_PathNotFound, path), ex);
                } catch (IOException ex) {
                    throw new PathHelperException(PlantToolsResources.Msg_ErrorDuringFileSaving, ex);
                }
            }
        }

        public static bool CheckStartsWithPath(string path, string start) {
            var parts1 = GetPathComponents(path);
            var parts2 = GetPathComponents(start);

            if (parts1 == null || parts2 == null) {
                return false;
            }

            // E.g. path C:\data\x and start C:/data give C:, data, x and C:, data, so the prefix
            // matches and the result is true; C:\Data would not match.
            if (parts1.Length == 0 || parts1.Length < parts2.Length) {
                return false;
            }

            for (int i = 0; i < parts2.Length; i++) {
                if (parts1[i] != parts2[i]) {
                    return false;
                }
            }

            return true;
        }

        public static string ReplacePathFirstPart(string initialPath, string partToReplace, string replacement) {
            var parts1 = GetPathComponents(initialPath);
            var parts2 = GetPathComponents(partToReplace);
            var parts3 = GetPathComponents(replacement);

            if (parts1 == null || parts2 == null || parts3 == null) {
                return initialPath;
            }

            if (parts1.Length == 0 || parts2.Length == 0 || parts3.Length == 0 || parts2.Length > parts1.Length) {
                return initialPath;
            }

            // The result is the replacement components followed by whatever follows the prefix in
            // initialPath. E.g. C:\old\a\b, C:\old, D:\new gives D:, new, a, b. Only the component
            // count of partToReplace is used here; its text is not compared with initialPath.
            var newParts = new string[parts3.Length + parts1.Length - parts2.Length];
            for (int i = 0; i < parts3.Length; i++) {
                newParts[i] = parts3[i];
            }
            var rem = parts1.Length - parts2.Length;
            for (int i = 0; i < rem; i++) {
                newParts[parts3.Length + i] = parts1[parts2.Length + i];
            }

            var output = new StringBuilder();
            output.Append(newParts[0]);
            // A leading \\ already ends in a separator, so a backslash follows only other first
            // components. E.g. D:, new, a, b joins as D:\new\a\b with no trailing separator.
            if (newParts[0] != @"\\") {
                output.Append(@"\");
            }

            for (int i = 1; i < newParts.Length; i++) {
                output.Append(newParts[i]);
                if (i < newParts.Length - 1) {
                    output.Append(@"\");
                }
            }

            return output.ToString();
        }
        public readonly static string NetworkStartPath = @"\\";

        public static string[] GetPathComponents(string path) {
            if (string.IsNullOrEmpty(path)) {
                return null;
            }

            var isNetworkPath = false;
            // This is checked before normalising because the split below drops the empty entries a
            // double backslash leaves. Only literal backslashes count, so //srv is read as a plain
            // srv component.
            if (path.StartsWith(NetworkStartPath)) {
                isNetworkPath = true;
            }

            // Repeated separators vanish, so C:\\a//b gives C:, a, b.
            path = path.Replace('\\', '/');
            var parts = path.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);

            // A path made only of separators yields null, except a network start, which yields
            // just the \\ component.
            if (parts == null || parts.Length == 0) {
                if (isNetworkPath) {
                    return new string[] { NetworkStartPath };
                }
                return null;
            }

            // E.g. \\srv\share becomes \\, srv, share.
            if (isNetworkPath) {
                var outParts = new string[parts.Length + 1];
                outParts[0] = NetworkStartPath;
                for (int i = 1; i < parts.Length + 1; i++) {
                    outParts[i] = parts[i - 1];
                }
                return outParts;
            }

            return parts;
        }

        public static bool ArePathsEqual(string path1, string path2) {
            var p1 = GetPathComponents(path1);
            var p2 = GetPathComponents(path2);

            // Two null, empty or separator-only paths count as equal.
            if (p1 == null && p2 == null) {
                return true;
            }
            if (p1 == null || p2 == null) {
                return false;
            }

            if (p1.Length != p2.Length) {
                return false;
            }

            for (int i = 0; i < p1.Length; i++) {
                if (p1[i] != p2[i]) {
                    return false;
                }
            }

            return true;
        }

        public static string GetLastComponent(string path) {
            var k = GetPathComponents(path);
            if (k == null || k.Length == 0) {
                return "";
            }
            return k[k.Length - 1];
        }

        public static string GetLastTwoComponents(string path) {
            var k = GetPathComponents(path);
            if (k == null || k.Length == 0) {
                return "";
            }
            if (k.Length == 1) {
                return k[0];
            }
            return k[k.Length - 2] + "/" + k[k.Length - 1];
        }

        public static string RemoveLastComponent(string path) {
            var k = GetPathComponents(path);
            var result = "";
            // A drive component such as C: gets a backslash first, because Path.Combine with C:
            // and a name gives the drive-relative C:name. E.g. C:\a\b becomes C:\a; \\srv\share
            // becomes \\srv.
            for (int i = 0; i < k.Length - 1; i++) {
                var component = k[i];
                if (component.EndsWith(":")) {
                    component += @"\";
                }
                result = Path.Combine(result, component);
            }
            return result;
        }

        /// <summary>
        /// Returns 1 for equal length and bytes, 0 for any difference, and -1 when an exception
        /// occurs, for example a missing file making FileInfo.Length throw.
        /// </summary>
        public static int CompareFiles(string file1Path, string file2Path) {
            try {
                var fi1 = new System.IO.FileInfo(file1Path);
                var fi2 = new System.IO.FileInfo(file2Path);

                // sizes not the same, completely different file
                if (fi1.Length != fi2.Length) {
                    return 0;
                }

                // The lengths are compared again on the bytes actually read, which covers a file
                // whose size changed after the FileInfo check.
                byte[] file1 = System.IO.File.ReadAllBytes(file1Path);
                byte[] file2 = System.IO.File.ReadAllBytes(file2Path);

                // sizes not the same, completely different file
                if (file1.Length != file2.Length) {
                    return 0;
                }

                for (int i = 0; i <= file2.Length - 1; i++) {
                    if (file1[i] != file2[i]) {
                        // file changed
                        return 0;
                    }
                }

                // NO change (or at least the same length and content)                        
                return 1;
            } catch (Exception) {
                return -1;
            }
        }

        public static bool IsValidAbsolutePath(string path) {
            if (string.IsNullOrEmpty(path)) {
                return false;
            }
            // Accepts a drive letter with a colon or a leading backslash, followed by either one
            // backslash or backslash-led segments whose first character is not a backslash and
            // which exclude /:*?<>"|. E.g. C:\data\f.txt and C:\ match, C:data does not.
            var regEx = new Regex(@"^(([a-zA-Z]\:)|(\\))(\\{1}|((\\{1})[^\\]([^/:*?<>""|]*))+)$");
            return regEx.IsMatch(path);
        }

        public static void CopyAllFilesFromTo(string srcFolder, string destFolder) {
            // Does nothing unless both folders exist; copies only top-level files and overwrites
            // same-named files in the destination.
            if (Directory.Exists(srcFolder) && Directory.Exists(destFolder)) {
                string[] sfiles = Directory.GetFiles(srcFolder);
                for (int i = 0; i < sfiles.Length; i++) {
                    string fname = Path.GetFileName(sfiles[i]);
                    string fdest = Path.Combine(destFolder, fname);
                    // Copy the file from the source folder to the destination folder
                    File.Copy(sfiles[i], fdest, true);
                }
            }
        }
    }
}
