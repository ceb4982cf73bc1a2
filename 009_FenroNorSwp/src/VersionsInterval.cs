using System;
using System.Xml.Serialization;

namespace FenroNor.Swp
{
    /// <summary>
    /// The product versions a licence covers. An empty bound leaves that side open; a bound covers
    /// the versions that start with it, so the highest version "3.0" includes "3.0.1234".
    /// </summary>
    [Serializable]
    public class VersionsInterval
    {
        public VersionsInterval()
        {
        }

        public VersionsInterval(string lowestVersion, string highestVersion, string lowestVersionDescription, string highestVersionDescription)
        {
            LowestVersion = lowestVersion;
            HighestVersion = highestVersion;
            LowestVersionDescription = lowestVersionDescription;
            HighestVersionDescription = highestVersionDescription;
        }

        public string LowestVersion { get; set; }

        public string HighestVersion { get; set; }

        public string LowestVersionDescription { get; set; }

        public string HighestVersionDescription { get; set; }

        /// <summary>
        /// True when at least one bound is set, every set bound is a version and the lowest is not
        /// above the highest.
        /// </summary>
        [XmlIgnore]
        public bool IsIntervalValid
        {
            get
            {
                if (string.IsNullOrEmpty(LowestVersion) && string.IsNullOrEmpty(HighestVersion))
                {
                    return false;
                }
                Version lowest = null;
                Version highest = null;
                if (!string.IsNullOrEmpty(LowestVersion) && !Version.TryParse(LowestVersion, out lowest))
                {
                    return false;
                }
                if (!string.IsNullOrEmpty(HighestVersion) && !Version.TryParse(HighestVersion, out highest))
                {
                    return false;
                }
                return lowest == null || highest == null || CompareToBound(lowest, highest) <= 0;
            }
        }

        /// <summary>
        /// True when the version lies within the bounds. With no bounds every version is valid;
        /// otherwise an empty or malformed version, or a malformed bound, is not.
        /// </summary>
        public static bool IsVersionValid(string version, string lowestVersion, string highestVersion)
        {
            if (string.IsNullOrEmpty(lowestVersion) && string.IsNullOrEmpty(highestVersion))
            {
                return true;
            }
            Version current;
            if (string.IsNullOrEmpty(version) || !Version.TryParse(version, out current))
            {
                return false;
            }
            Version bound;
            if (!string.IsNullOrEmpty(lowestVersion))
            {
                if (!Version.TryParse(lowestVersion, out bound) || CompareToBound(current, bound) < 0)
                {
                    return false;
                }
            }
            if (!string.IsNullOrEmpty(highestVersion))
            {
                if (!Version.TryParse(highestVersion, out bound) || CompareToBound(current, bound) > 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Compares only the parts the bound gives: 3.0.1234 equals the bound 3.0.
        /// </summary>
        private static int CompareToBound(Version version, Version bound)
        {
            int[] parts = { version.Major, version.Minor, version.Build, version.Revision };
            int[] boundParts = { bound.Major, bound.Minor, bound.Build, bound.Revision };
            for (int i = 0; i < boundParts.Length && boundParts[i] >= 0; i++)
            {
                int part = Math.Max(parts[i], 0);
                if (part != boundParts[i])
                {
                    return part.CompareTo(boundParts[i]);
                }
            }
            return 0;
        }

        public override bool Equals(object obj)
        {
            var other = obj as VersionsInterval;
            return other != null
                && string.Equals(LowestVersion ?? string.Empty, other.LowestVersion ?? string.Empty, StringComparison.OrdinalIgnoreCase)
                && string.Equals(HighestVersion ?? string.Empty, other.HighestVersion ?? string.Empty, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return (LowestVersion ?? string.Empty).ToUpperInvariant().GetHashCode() ^ (HighestVersion ?? string.Empty).ToUpperInvariant().GetHashCode();
        }
    }
}
