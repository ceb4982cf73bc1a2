/*
 * Holds the tag format settings, a list of entries each pairing a class name and a name with a
 * format string, and keeps them in an XML file. Load or FromXmlFile reads the file; a version 1
 * file is read through the encrypted V1 types, backed up, converted with AddTagFormat and written
 * back as version 2. After loading, MakeSaveCopy stores a snapshot, and HasChanges and Save
 * compare the live object against it through the overloaded == and != operators, so a write
 * happens only when the entries differ. FromXmlFile also replaces the shared Instance with what it
 * read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

using log4net;

using FenroNor.PlantToolLogger;
using FenroNor.PlantToolsCommon;

namespace FenroNor.ElriTor.Tag
{
    #region PIDTagFormat
    /// <summary>
    /// One tag format entry; ClassName and Name serialize as XML attributes and FormatString as a
    /// child element.
    /// </summary>
    [XmlRoot("PIDTagFormat")]
    public class PIDTagFormat
    {
        #region Private properties
        /// <summary>
        /// Snapshot taken by MakeSaveCopy; null until then, and a null snapshot makes HasChanges
        /// report true for any instance.
        /// </summary>
        private PIDTagFormat _saveCopy = null;
        #endregion

        #region Private fields

        static ILog Log => LogHelper.Log();

        #endregion

        #region Properties
        [XmlAttribute("className")]
        public string ClassName { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }
        public string FormatString { get; set; }

        [XmlIgnore]
        public PIDTagFormat SaveCopy { get { return _saveCopy; } set { _saveCopy = value; } }

        #endregion

        #region Methods
        public bool HasChanges()
        {
            // Uses the overloaded operator, so this is a field-by-field comparison against the
            // snapshot rather than a reference check; AreTablesMissing returns false, so the
            // result is the same as hasChanges.
            bool hasChanges = (this != SaveCopy);
            if (!hasChanges)
                return (AreTablesMissing());
            return hasChanges;
        }

        public bool AreTablesMissing()
        {
            return false;
        }

        public bool HasErrors()
        {
            return false;
        }

        public void MakeSaveCopy()
        {
            // The snapshot is a separate object, so later edits to this instance make it differ
            // from SaveCopy.
            SaveCopy = Clone(true);
        }

        public bool IsValid()
        {
            return (true);
        }

        public PIDTagFormat Clone(bool makeSaveCopy = false)
        {
            PIDTagFormat clone = new PIDTagFormat();
            clone.AssignFrom(this, makeSaveCopy);
            return (clone);
        }

        /// <summary>
        /// Copies the three strings from src. Any exception is logged and not rethrown, so fields
        /// assigned before the failure keep their new values and the rest keep their old ones.
        /// </summary>
        public void AssignFrom(PIDTagFormat src, bool makeSaveCopy = false)
        {
            try
            {
                ClassName = src.ClassName.StringCopy();
                Name = src.Name.StringCopy();
                FormatString = src.FormatString.StringCopy();
            }
            catch (Exception exc)
            {
                Log.Error(exc.Message, exc);
            }
        }

        /// <summary>
        /// Ordinal string equality on all three fields; null and empty count as different values
        /// here.
        /// </summary>
        public bool Compare(PIDTagFormat second)
        {
            if ((object)second == null)
                return (false);

            bool result = (this.ClassName == second.ClassName &&
                this.Name == second.Name &&
                this.FormatString == second.FormatString);

            return (result);
        }
        /// <summary>
        /// Both arguments are cast to PIDTagFormat, so passing a non-null object of another type
        /// throws InvalidCastException; the null checks run on object references and do not
        /// re-enter the == operator.
        /// </summary>
        public static bool Equals(Object first, Object second)
        {
            if (first == null && second == null)
                return (true);
            if (first == null)
                return (false);
            if (second == null)
                return (false);
            return (((PIDTagFormat)first).Compare((PIDTagFormat)second));
        }
        public override bool Equals(Object second)
        {
            if (second == null)
                return (false);
            return (second is PIDTagFormat && (this.Compare((PIDTagFormat)second)));
        }
        /// <summary>
        /// Arguments are cast to object so the call binds to the static Equals above instead of
        /// recursing into this operator.
        /// </summary>
        public static bool operator ==(PIDTagFormat first, PIDTagFormat second)
        {
            return (PIDTagFormat.Equals((object)first, (object)second));
        }
        public static bool operator !=(PIDTagFormat first, PIDTagFormat second)
        {
            return (!PIDTagFormat.Equals((object)first, (object)second));
        }
        /// <summary>
        /// Null and empty strings both add 0, so equal entries still get equal hashes. Example with
        /// all three fields empty: 7, then 21, then 63, then 189.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = 7;
            hashCode = (hashCode * 3) ^ (!string.IsNullOrEmpty(this.ClassName) ? this.ClassName.GetHashCode() : 0);
            hashCode = (hashCode * 3) ^ (!string.IsNullOrEmpty(this.Name) ? this.Name.GetHashCode() : 0);
            hashCode = (hashCode * 3) ^ (!string.IsNullOrEmpty(this.FormatString) ? this.FormatString.GetHashCode() : 0);
            return (hashCode);
        }
        #endregion
    }
    #endregion
    #region PIDTagFormats
    // Represents the PIDTagFormats.xml settings file
    [XmlRoot("PIDTagFormats")]
    public class PIDTagFormats : BaseSettingsRaw
    {
        /// <summary>
        /// File and folder names exposed as constants for callers; nothing in this class reads
        /// them.
        /// </summary>
        public const string PIDTagFormatsConfigurationFile = "PIDTagFormats.xml";
        public const string PIDTagFormatsFolder = "ACPlantTools";

        /// <summary>
        /// Written into SettingsVersion before every save and after every AssignFrom, so any file
        /// written by this class is marked version 2.
        /// </summary>
        public static readonly int _settingsVersion = 2;
        public static readonly Guid SettingsId = new Guid("4ab027b8-39e5-4261-b03e-003f961668a0");

        #region Private properties
        private PIDTagFormats _saveCopy = null;
        /// <summary>
        /// Shared instance created empty on first read; FromXmlFile overwrites it with the loaded
        /// settings, while Load on a missing file does not.
        /// </summary>
        private static PIDTagFormats _instance;
        #endregion

        #region Private fields
        private List<PIDTagFormat> _tagFormats = new List<PIDTagFormat>();

        static ILog Log => LogHelper.Log();

        #endregion

        #region Constructors

        public PIDTagFormats()
        { }

        public PIDTagFormats(PIDTagFormatsV1 source)
        {
            AssignFrom(source);
        }

        #endregion

        #region Properties
        public static PIDTagFormats Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PIDTagFormats();
                }

                return _instance;
            }


            internal set
            {
                _instance = value;
            }
        }

        /// <summary>
        /// Each entry is written as a repeated PIDTagFormat element directly under the root, with
        /// no wrapping list element.
        /// </summary>
        [XmlElement("PIDTagFormat", typeof(PIDTagFormat))]
        public List<PIDTagFormat> TagFormats
        {
            get
            {
                // Together with the setter, this keeps TagFormats from ever returning null.
                if (_tagFormats == null)
                {
                    _tagFormats = new List<PIDTagFormat>();
                }

                return _tagFormats;
            }

            set
            {
                _tagFormats = value ?? new List<PIDTagFormat>();
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Updates the entry whose Name and ClassName both match, or appends a new one, so at most
        /// one entry per pair is added through this method. Entries already in the list need
        /// non-null Name and ClassName, because the lookup calls Equals on them.
        /// </summary>
        public void AddTagFormat(string name, string className, string format)
        {
            PIDTagFormat pidTagFormat = TagFormats?.FirstOrDefault(o => (o.Name.Equals(name) && o.ClassName.Equals(className))) ?? null;
            if (pidTagFormat == null)
            {
                pidTagFormat = new PIDTagFormat();
                TagFormats.Add(pidTagFormat);
            }
            pidTagFormat.ClassName = className;
            pidTagFormat.Name = name;
            pidTagFormat.FormatString = format;
        }

        [XmlIgnore]
        public PIDTagFormats SaveCopy { get { return _saveCopy; } set { _saveCopy = value; } }

        /// <summary>
        /// True only when the list holds at least one entry.
        /// </summary>
        [XmlIgnore]
        public bool HaTagFormats { get { return (TagFormats != null && TagFormats.Count > 0); } }

        public bool HasChanges()
        {
            // Same snapshot test as in PIDTagFormat, comparing the entry lists through Compare.
            bool hasChanges = (this != SaveCopy);
            if (!hasChanges)
                return (AreTablesMissing());
            return (hasChanges);
        }

        public bool AreTablesMissing()
        {
            return false;
        }

        public bool HasErrors()
        {
            return false;
        }

        public void MakeSaveCopy()
        {
            SaveCopy = Clone(true);
        }

        public bool IsValid()
        {
            return true;
        }

        public PIDTagFormats Clone(bool makeSaveCopy = false)
        {
            PIDTagFormats clone = new PIDTagFormats();
            clone.AssignFrom(this, makeSaveCopy);
            return (clone);
        }

        /// <summary>
        /// Rebuilds the list through AddTagFormat, so source entries sharing a Name and ClassName
        /// collapse into one and the last format wins: ("P1","Pump","NNN") then ("P1","Pump","AA*")
        /// leaves a single entry with "AA*". Failures are logged and swallowed.
        /// </summary>
        public void AssignFrom(PIDTagFormats src, bool makeSaveCopy = false)
        {
            try
            {
                TagFormats = new List<PIDTagFormat>();
                if (src.TagFormats != null)
                {
                    foreach (PIDTagFormat srcPIidTagFormat in src.TagFormats)
                    {
                        string name = srcPIidTagFormat.Name.StringCopy();
                        string className = srcPIidTagFormat.ClassName.StringCopy();
                        string formatString = srcPIidTagFormat.FormatString.StringCopy();
                        AddTagFormat(name, className, formatString);
                    }
                }
                FileName = src.FileName.StringCopy();
                // The version is forced to the current one rather than copied from src.
                SettingsVersion = _settingsVersion;

            }
            catch (Exception exc)
            {
                Log.Error(exc.Message, exc);
            }
        }

        /// <summary>
        /// Converts version 1 entries into version 2 entries using the same upsert rule, so
        /// duplicate pairs in an old file also collapse to one.
        /// </summary>
        public void AssignFrom(PIDTagFormatsV1 src, bool makeSaveCopy = false)
        {
            try
            {
                TagFormats = new List<PIDTagFormat>();
                if (src.TagFormats != null)
                {
                    foreach (PIDTagFormatV1 srcPIidTagFormat in src.TagFormats)
                    {
                        string name = srcPIidTagFormat.Name.StringCopy();
                        string className = srcPIidTagFormat.ClassName.StringCopy();
                        string formatString = srcPIidTagFormat.FormatString.StringCopy();
                        AddTagFormat(name, className, formatString);
                    }
                }
                FileName = src.FileName.StringCopy();
                SettingsVersion = _settingsVersion;

            }
            catch (Exception exc)
            {
                Log.Error(exc.Message, exc);
            }
        }

        /// <summary>
        /// Only the entries take part; FileName and SettingsVersion are ignored, so changing either
        /// alone does not count as a change.
        /// </summary>
        public bool Compare(PIDTagFormats second)
        {
            if ((object)second == null)
                return (false);

            // An empty list on one side and a non-empty list on the other are unequal before any
            // entry is examined.
            if (this.HaTagFormats != second.HaTagFormats)
                return (false);

            if (this.TagFormats != null && second.TagFormats != null)
            {
                if (this.TagFormats.Count != second.TagFormats.Count)
                    return (false);
                foreach (PIDTagFormat secondPIidTagFormat in second.TagFormats)
                {
                    // Every entry of second must have an entry in this list with the same three
                    // fields; with equal counts, the order of entries does not affect the result.
                    PIDTagFormat firstPIidTagFormatFromList = TagFormats?.FirstOrDefault(o => (o.Name.Equals(secondPIidTagFormat.Name) && o.ClassName.Equals(secondPIidTagFormat.ClassName) && o.FormatString.Equals(secondPIidTagFormat.FormatString))) ?? null;
                    // A missing match gives null here, and comparing a non-null entry with null
                    // returns true, which ends the comparison with false.
                    if (secondPIidTagFormat != firstPIidTagFormatFromList)
                        return (false);
                }
            }

            return (true);
        }

        /// <summary>
        /// Same casting and null rules as PIDTagFormat.Equals: a non-null argument of another type
        /// throws InvalidCastException.
        /// </summary>
        public static bool Equals(Object first, Object second)
        {
            if (first == null && second == null)
                return (true);
            if (first == null)
                return (false);
            if (second == null)
                return (false);
            return (((PIDTagFormats)first).Compare((PIDTagFormats)second));
        }
        public override bool Equals(Object second)
        {
            if (second == null)
                return (false);
            // Uses as, so an object of another type gives false instead of throwing.
            PIDTagFormats secondAsPIDTagFormat = (second as PIDTagFormats);
            return ((object)secondAsPIDTagFormat != null && (this.Compare(secondAsPIDTagFormat)));
        }
        public static bool operator ==(PIDTagFormats first, PIDTagFormats second)
        {
            return (PIDTagFormats.Equals((object)first, (object)second));
        }
        public static bool operator !=(PIDTagFormats first, PIDTagFormats second)
        {
            return (!PIDTagFormats.Equals((object)first, (object)second));
        }
        /// <summary>
        /// Folds each entry's hash into the running value in list order, starting from 7.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = 7;
            if (this.TagFormats != null)
            {
                foreach (PIDTagFormat tagFormat in this.TagFormats)
                {
                    hashCode = (hashCode * 3) ^ (tagFormat != null ? tagFormat.GetHashCode() : 0);
                }
            }
            return (hashCode);
        }

        // methods to handle serialization
        [XmlIgnore]
        public bool IsLoaded { get; private set; }
        /// <summary>
        /// If the file exists it is read through FromXmlFile; otherwise an empty settings object
        /// bound to that path is created and written at once.
        /// </summary>
        public PIDTagFormats Load(string fileName)
        {
            PIDTagFormats result = null;

            var tagFormatsFile = fileName;
            if (File.Exists(tagFormatsFile))
            {
                result = FromXmlFile(tagFormatsFile, true);
            }
            else
            {
                result = new PIDTagFormats {FileName = fileName};
                // The new object has no snapshot yet, so != returns true and Save writes the file.
                result.Save();
            }

            result.IsLoaded = true;
            return (result);
        }
        /// <summary>
        /// Reads the version stored in the file, defaulting to the current version when the file
        /// does not exist.
        /// </summary>
        public PIDTagFormats FromXmlFile(string fileName, bool calledFromLoad = false)
        {
            PIDTagFormats result = null;

            int version = _settingsVersion;
            if (File.Exists(fileName))
            {
                version = GetVersion(fileName, _settingsVersion);
            }

            bool saveConverted = false;
            // Version 1 files are read through the encrypted format and kept as a backup before
            // being replaced.
            if (version <= 1)
            {
                // Load Version 1 
                PIDTagFormatsV1 settingsV1 = PIDTagFormatsV1.FromXmlFile(fileName);
                // backup the version 1 file
                CreateBakFile(fileName, 1);
                // Convert from V1 to V2
                result = new PIDTagFormats(settingsV1);

                saveConverted = true;
                // And they will be saved after conversion
            }
            else
            {
                result = BaseSettingsRaw.FromXmlFile<PIDTagFormats>(fileName);
            }
            // FileName is not serialized into the file, so it is set from the path after reading.
            result.FileName = fileName;
            if (saveConverted)
            {
                // The converted object has no snapshot yet, so this save always writes the version
                // 2 file.
                result.Save();
            }
            // The snapshot is taken last, so a freshly loaded object reports no changes.
            result.MakeSaveCopy();
            result.IsLoaded = true;
            _instance = result;
            return (result);
        }

        /// <summary>
        /// Does nothing when no file name has been set.
        /// </summary>
        public void Save(bool forceSave = false)
        {
            if (string.IsNullOrEmpty(FileName))
            {
                return;
            }
            ToXmlFileInternal(FileName, false, forceSave);
        }
        public void ToXmlFileInternal(string fileName, bool setAccessToAll, bool forceSave = false)
        {
            // Set before the comparison; the version is not part of Compare, so this alone never
            // triggers a write.
            SettingsVersion = _settingsVersion;
            if (forceSave || this != _saveCopy)
            {
                try
                {
                    // After a successful write the snapshot is refreshed so the next save is
                    // skipped until something changes. Write failures are logged and rethrown.
                    base.ToXmlFileInternal(this, fileName, setAccessToAll);
                    MakeSaveCopy();
                }
                catch (Exception exc)
                {
                    Log.Error("[Save] - ex", exc);
                    throw (exc);
                }
            }
        }
        #endregion
    }
    #endregion

    #region PIDTagFormatV1
    /// <summary>
    /// Version 1 entry, used only while reading old files; without XmlAttribute its fields
    /// serialize as child elements.
    /// </summary>
    [XmlRoot("PIDTagFormat")]
    public class PIDTagFormatV1
    {
        #region Private properties
        private PIDTagFormatV1 _saveCopy = null;
        #endregion
        #region Private fields

        static ILog Log => LogHelper.Log();
        #endregion

        #region Properties
        /// <summary>
        /// Plain properties, so ClassName and Name are read from child elements, unlike the
        /// attributes of the version 2 entry.
        /// </summary>
        public string ClassName { get; set; }

        public string Name { get; set; }
        public string FormatString { get; set; }

        [XmlIgnore]
        public PIDTagFormatV1 SaveCopy { get { return _saveCopy; } set { _saveCopy = value; } }

        #endregion

        #region Methods
        public bool HasChanges()
        {
            bool hasChanges = (this != SaveCopy);
            if (!hasChanges)
                return (AreTablesMissing());
            return hasChanges;
        }

        public bool AreTablesMissing()
        {
            return false;
        }

        public bool HasErrors()
        {
            return false;
        }

        public void MakeSaveCopy()
        {
            SaveCopy = Clone(true);
        }

        public bool IsValid()
        {
            return (true);
        }

        public PIDTagFormatV1 Clone(bool makeSaveCopy = false)
        {
            PIDTagFormatV1 clone = new PIDTagFormatV1();
            clone.AssignFrom(this, makeSaveCopy);
            return (clone);
        }

        /// <summary>
        /// Same copy and error handling as PIDTagFormat.AssignFrom.
        /// </summary>
        public void AssignFrom(PIDTagFormatV1 src, bool makeSaveCopy = false)
        {
            try
            {
                ClassName = src.ClassName.StringCopy();
                Name = src.Name.StringCopy();
                FormatString = src.FormatString.StringCopy();
            }
            catch (Exception exc)
            {
                Log.Error(exc.Message, exc);
            }
        }

        /// <summary>
        /// Same three-field ordinal comparison as PIDTagFormat.Compare.
        /// </summary>
        public bool Compare(PIDTagFormatV1 second)
        {
            if ((object)second == null)
                return (false);

            bool result = (this.ClassName == second.ClassName &&
                this.Name == second.Name &&
                this.FormatString == second.FormatString);

            return (result);
        }
        /// <summary>
        /// Non-null arguments of another type throw InvalidCastException from the casts.
        /// </summary>
        public static bool Equals(Object first, Object second)
        {
            if (first == null && second == null)
                return (true);
            if (first == null)
                return (false);
            if (second == null)
                return (false);
            return (((PIDTagFormatV1)first).Compare((PIDTagFormatV1)second));
        }
        public override bool Equals(Object second)
        {
            if (second == null)
                return (false);
            return (second is PIDTagFormatV1 && (this.Compare((PIDTagFormatV1)second)));
        }
        public static bool operator ==(PIDTagFormatV1 first, PIDTagFormatV1 second)
        {
            return (PIDTagFormatV1.Equals((object)first, (object)second));
        }
        public static bool operator !=(PIDTagFormatV1 first, PIDTagFormatV1 second)
        {
            return (!PIDTagFormatV1.Equals((object)first, (object)second));
        }
        /// <summary>
        /// Same hash folding as PIDTagFormat, so an entry with the same fields hashes the same in
        /// both versions.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = 7;
            hashCode = (hashCode * 3) ^ (!string.IsNullOrEmpty(this.ClassName) ? this.ClassName.GetHashCode() : 0);
            hashCode = (hashCode * 3) ^ (!string.IsNullOrEmpty(this.Name) ? this.Name.GetHashCode() : 0);
            hashCode = (hashCode * 3) ^ (!string.IsNullOrEmpty(this.FormatString) ? this.FormatString.GetHashCode() : 0);
            return (hashCode);
        }
        #endregion
    }
    #endregion
    #region PIDTagFormatsV1
    // Represents the version 1 (encrypted) tag formats file
    [XmlRoot("PIDTagFormats")]
    public class PIDTagFormatsV1
    {
        #region Private fields
        /// <summary>
        /// Both constants go to CryptoHelper for reading and for writing, so files written by ToXml
        /// are read back with the same pair.
        /// </summary>
        private const string SymKey = "SYM_KEY_PLACEHOLDER";
        private const string SymIV = "SYM_IV_PLACEHOLDER";

        /// <summary>
        /// Initialized here and replaced with an empty list when set to null, so the getter needs
        /// no null check.
        /// </summary>
        private List<PIDTagFormatV1> _tagFormats = new List<PIDTagFormatV1>();
        #endregion

        #region Properties

        [XmlElement("PIDTagFormat", typeof(PIDTagFormatV1))]
        public List<PIDTagFormatV1> TagFormats
        {
            get
            {
                return _tagFormats;
            }

            set
            {
                _tagFormats = value ?? new List<PIDTagFormatV1>();
            }
        }

        [XmlIgnore]
        public string FileName { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Always appends, unlike the version 2 method, so duplicate Name and ClassName pairs are
        /// kept.
        /// </summary>
        public void AddTagFormat(string name, string className, string format)
        {
            PIDTagFormatV1 pidTagFormat = new PIDTagFormatV1();
            pidTagFormat.ClassName = className;
            pidTagFormat.Name = name;
            pidTagFormat.FormatString = format;

            TagFormats.Add(pidTagFormat);
        }
        #endregion
        public static PIDTagFormatsV1 FromXmlFile(string fileName)
        {
            // The file is decrypted and deserialized in one call; the result is cast with as to
            // the version 1 type.
            PIDTagFormatsV1 result = CryptoHelper.SymDecrypt(fileName, typeof(PIDTagFormatsV1), SymKey, SymIV) as PIDTagFormatsV1;
            // ReSharper disable once AssignNullToNotNullAttribute
            result.FileName = fileName;
            return result;
        }

        public void ToXml(string fileName)
        {
            // Records the path, creates the target directory if needed, then writes the encrypted
            // file.
            FileName = fileName;
            PathHelper.AssurePathExist(Path.GetDirectoryName(fileName));
            CryptoHelper.SymEncrypt(fileName, this, SymKey, SymIV);
        }
    }
    #endregion
}
