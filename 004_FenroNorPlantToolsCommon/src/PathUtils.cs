using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace FenroNor.PlantToolsCommon {
    public static class PathUtils {
        /// <summary>
        /// Extensions are given without a dot, and only the top level is searched. The results are
        /// grouped by extension in the order given.
        /// </summary>
        public static List<string> FilterFiles(string path, params string[] exts) {
            return exts
                .Select(x => "*." + x) // Turn each extension into a wildcard (eg: *.zip, *.txt, etc)
                .SelectMany(x => Directory.EnumerateFiles(path, x)).ToList(); // Grab the matching files and then flatten it into one list
        }

        /// <summary>
        /// A blank or missing folder gives an empty list instead of an exception.
        /// </summary>
        public static List<string> GetAllFiles(string path) {
            if (string.IsNullOrWhiteSpace(path)) {
                return new List<string>();
            }
            if (!Directory.Exists(path)) {
                return new List<string>();
            }
            return Directory.EnumerateFiles(path).ToList();
        }
    }
}
