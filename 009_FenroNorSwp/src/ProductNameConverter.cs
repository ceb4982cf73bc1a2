/*
 * Translates license-manager product names in both directions through one static map, in which the
 * welriria and Plant names both point at the RALDERIO name. ProductConvert swaps a key for its
 * value, ProductRestore swaps a value back for a key, and UpdateUrl applies the restore direction
 * to a path segment in a URL. Two name lists expose the same three names to callers.
 */
using System.Collections.Generic;
using System.Linq;

namespace FenroNor.Swp
{
    public static class ProductNameConverter
    {
        public const string welririaLicenseManager = "welririaLicenseManager";
        public const string RALDERIOLicenseManager = "RALDERIOLicenseManager";
        public const string PlantLicenseManager = "PlantLicenseManager";

        /// <summary>
        /// Props contantes free products
        /// </summary>
        private static readonly List<string> _freeProduktNames = new List<string>() {welririaLicenseManager, RALDERIOLicenseManager, PlantLicenseManager};

        /// <summary>
        /// Get free product names
        /// </summary>
        public static List<string> FreeProduktNames
        {
            // Returns the list instance itself, and readonly only blocks reassigning the field, so
            // a caller that edits the list changes it for every other caller.
            get { return _freeProduktNames; }
        }


        /// <summary>
        /// Props for the list of special product names
        /// </summary>
        private static List<string> _specialProductNames = new List<string>() { welririaLicenseManager, RALDERIOLicenseManager, PlantLicenseManager };
        public static List<string> SpecialProductNames
        {
            get { return _specialProductNames; }
            set { _specialProductNames = value; }
        }

        private static readonly Dictionary<string, string> _productNameConverter = new Dictionary<string, string>()
        {
            {welririaLicenseManager, RALDERIOLicenseManager},
            {PlantLicenseManager, RALDERIOLicenseManager}
        };
            
        /// <summary>
        /// Names that are not keys come back unchanged, including the RALDERIO name itself. A null
        /// name throws, because ContainsKey rejects null.
        /// </summary>
        public static string ProductConvert(this string name)
        {
            if (_productNameConverter != null && _productNameConverter.ContainsKey(name))
            {
                return _productNameConverter[name];
            }
            return name;
        }

        public static string ProductRestore(this string name)
        {
            if (_productNameConverter != null && _productNameConverter.ContainsValue(name))
            {
                // Both keys share the RALDERIO value, so the result is the key of whichever pair
                // enumerates first. A converted Plant name therefore need not be restored to the
                // Plant name.
                return _productNameConverter.FirstOrDefault(x => x.Value == name).Key;
            }
            return name;
        }

        public static string UpdateUrl(this string url)
        {
            if (_productNameConverter != null)
            {
                string bName = null;
                string rName = null;
                foreach (var name in _productNameConverter)
                {
                    // Requiring slashes on both sides matches only a whole path segment, so a
                    // value that is merely embedded in a longer word is skipped.
                    if (url.Contains("/" + name.Value + "/"))
                    {
                        bName = name.Value;
                        rName = name.Key;
                        break;
                    }
                }

                if (!string.IsNullOrWhiteSpace(bName) && !string.IsNullOrWhiteSpace(rName))
                {
                    // Replace swaps every occurrence of the value in the URL, not only the matched
                    // segment. For example, host/RALDERIOLicenseManager/x becomes host/ followed
                    // by the first matching key and /x.
                    return url.Replace(bName, rName);
                }
            }
            return url;
        }
    }
}
