/*
 * Loads and saves settings objects as XML files, and reads a file's settings version before
 * loading it. FromXmlFile deserializes with XmlSerializer and wraps file, permission and format
 * errors in SettingsException. ToXmlFileInternal creates the folder, copies any existing file to a
 * .bak backup through CreateBakFile, then truncates and rewrites the file. GetVersion reads the
 * version element from a raw XmlDocument, so callers can check compatibility without
 * deserializing. The supported version is one static field shared by every instance, and
 * deserialization writes to it through the SettingsVersion property.
 */
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources;
using Resources = FenroNor.PlantToolResources.Resources;
using log4net;
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

namespace FenroNor.PlantToolsCommon
{
    public class BaseSettingsRaw
    {
        #region Public Interface

        private string _fileName;
        /// <summary>
        /// Static, so this is the supported version for the whole process rather than for one
        /// object; GetVersion compares file versions against it when no neededVersion is given.
        /// </summary>
        private static int _settingsVersion = 1;

        private static ILog Log
        {
            get { return LogHelper.Log(); }
        }

        public BaseSettingsRaw() : base()
        {
            // do nothing
        }

        /// <summary>
        /// Instance property over the static field: setting it on any object changes the value for
        /// all objects, and that includes XmlSerializer setting it while it reads a file.
        /// </summary>
        public int SettingsVersion
        {
            get { return _settingsVersion; }
            set { _settingsVersion = value; }
        }

        /// <summary>
        /// Kept out of the XML, so a loaded object comes back without a path until a loader or
        /// saver sets one.
        /// </summary>
        [XmlIgnore]
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// Sets FileName after deserializing because the property is XmlIgnore, and a later
        /// parameterless Save needs it.
        /// </summary>
        public static BaseSettings FromXmlFile(string fileName)
        {
            BaseSettings settings = FromXmlFile<BaseSettings>(fileName);
            settings.FileName = fileName;
            return settings;
        }

        /// <summary>
        /// The only save shown that passes true, which gives every user access to the written file
        /// on Windows.
        /// </summary>
        public void ToXmlFile(string fileName)
        {
            ToXmlFileInternal(this, fileName, true);
        }

        /// <summary>
        /// Does nothing when no file name is known yet, for example on a new object that was never
        /// loaded or saved.
        /// </summary>
        public void Save()
        {
            if (!string.IsNullOrEmpty(_fileName))
            {
                ToXmlFileInternal(this, _fileName);
            }
        }

        /// <summary>
        /// A null or empty name is ignored rather than rejected; any other name becomes the target
        /// of later Save calls.
        /// </summary>
        public void Save(string fileName)
        {
            if (!string.IsNullOrEmpty(fileName))
            {
                FileName = fileName;
                ToXmlFileInternal(this, fileName);
            }
        }
        #endregion

        /// <summary>
        /// Any IOException, including a missing file or folder, gets the set-up-file-not-found
        /// message; XmlSerializer reports malformed or mismatched XML as InvalidOperationException,
        /// which gets the invalid-file message.
        /// </summary>
        protected static T FromXmlFile<T>(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentException(Resources.PlantToolsResources.NullOrEmptyParameter, "fileName");

            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    XmlSerializer deserializer = new XmlSerializer(typeof(T));
                    // Deserializing may run the SettingsVersion setter with the file's value;
                    // restoring it in finally keeps the process-wide supported version unchanged,
                    // even when reading fails.
                    int supportedVersion = _settingsVersion;
                    T settings;
                    try
                    {
                        settings = (T)deserializer.Deserialize(fs);
                    }
                    finally
                    {
                        _settingsVersion = supportedVersion;
                    }
                    fs.Close();

                    return settings;
                }
            }
            catch (IOException e)
            {
                throw new SettingsException(string.Format(Resources.PlantToolsResources.Msg_SetupFileNotFound, fileName), e);
            }
            catch (System.Security.SecurityException e)
            {
                throw new SettingsException(string.Format(Resources.PlantToolsResources.Msg_OpenPermissionRequired, fileName), e);
            }
            catch (InvalidOperationException e)
            {
                throw new SettingsException(string.Format(Resources.PlantToolsResources.Msg_InvalidSetupFile, fileName), e);
            }
        }

        /// <summary>
        /// Builds the serializer from the runtime type, so fields of derived types such as
        /// BaseSettings are written too.
        /// </summary>
        public void ToXmlFileInternal(object data, string fileName, bool setAccessToAll = false)
        {
            try
            {
                // Order matters: the folder must exist before the backup and the write, and the
                // backup must be taken before the old contents are truncated.
                PathHelper.AssurePathExist(Path.GetDirectoryName(fileName));
                CreateBakFile(fileName);
                // Recorded before writing, so a later Save targets this file even if the write
                // below throws.
                _fileName = fileName;

                // Truncate empties an existing file, so a shorter new document leaves no trailing
                // old XML; OpenOrCreate covers a file that does not exist yet.
                FileMode mode = File.Exists(fileName) ? FileMode.Truncate : FileMode.OpenOrCreate;
                using (FileStream fs = new FileStream(fileName, mode, FileAccess.Write))
                {
                    XmlSerializer serializer = new XmlSerializer(data.GetType());
                    serializer.Serialize(fs, data);
                    fs.Close();
                }

                // Applies a security descriptor whose only explicit rule gives the well-known
                // Everyone group full control; any failure here is swallowed, so the save still
                // completes.
                if (setAccessToAll && OperatingSystem.IsWindows())
                {
                    try
                    {
                        FileSecurity security = new FileSecurity();
                        SecurityIdentifier everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                        security.AddAccessRule(new FileSystemAccessRule(everyone, FileSystemRights.FullControl, AccessControlType.Allow));
                        new FileInfo(fileName).SetAccessControl(security);
                    }
                    catch
                    {
                    }
                }
            }
            catch (System.Security.SecurityException e)
            {
                throw new SettingsException(Resources.PlantToolsResources.Msg_SavePermissionRequired, e);
            }
            catch (InvalidOperationException e)
            {
                throw new SettingsException(Resources.PlantToolsResources.Msg_ErrorDuringFileSaving, e);
            }
            catch (IOException e)
            {
                throw new SettingsException(Resources.PlantToolsResources.Msg_ErrorDuringFileSaving, e);
            }
            catch (UnauthorizedAccessException e)
            {
                throw new SettingsException(Resources.PlantToolsResources.Msg_SavePermissionRequired, e);
            }
            catch (PathHelperException e)
            {
                throw new SettingsException(e.Message, e);
            }
        }

        /// <summary>
        /// Returns the number in the first SettingsVersion element, or else the first Version
        /// element, found under a top-level node. It checks that number against neededVersion when
        /// neededVersion is 0 or more, and against the static version otherwise. A null or empty
        /// name, or a file with neither element, gives baseMinVersion. Example: the file has
        /// SettingsVersion 3 and the supported version is 2, with allowHigherVersion false; 3 &gt;
        /// 2, so the method throws.
        /// </summary>
        public static int GetVersion(string fullFileName, int neededVersion = -1, int baseMinVersion = 1, bool allowHigherVersion = false)
        {
            // Default settings version is 1 for legacy reasons
            int version = baseMinVersion;

            if (string.IsNullOrEmpty(fullFileName))
            {
                return version;
            }

            try
            {
                using (FileStream fs = new FileStream(fullFileName, FileMode.Open, FileAccess.Read))
                {
                    bool versionFound ;
                    XmlDocument document = new XmlDocument();
                    document.Load(fs);

                    // Top-level children include the XML declaration, where the search finds
                    // nothing, and the root element, whose direct children are searched; the loop
                    // stops at the first node that has either element.
                    foreach (XmlNode node in document.ChildNodes)
                    {
                        versionFound = false;
                        XmlNode v = node.SelectSingleNode("SettingsVersion");

                        if (v != null)
                        {
                            version = int.Parse(v.InnerText);
                            versionFound = true;
                        }
                        else
                        {
                            v = node.SelectSingleNode("Version");

                            if (v != null)
                            {
                                version = int.Parse(v.InnerText);
                                versionFound = true;
                            }
                        }

                        if (versionFound) break;
                    }
                }

                // Get the actually supported version 
                int supportedVersion = _settingsVersion;
                if (neededVersion > -1)
                    supportedVersion = neededVersion;

                // This exception is thrown inside the try block, so the general handler below
                // catches it and throws a new SettingsException whose message has the file name
                // appended.
                if (!allowHigherVersion && version > supportedVersion)
                {
                    Log.Error(Resources.PlantToolsResources.Msg_UnsupportedVersion + " (" + version + " > " + supportedVersion + ")");
                    throw new SettingsException(Resources.PlantToolsResources.Msg_UnsupportedVersion);
                }
            }
            catch (XmlException e)
            {
                // When the message matches the pattern, the error is swallowed and -1 is returned;
                // any other XML error is logged and rethrown.
                version = -1;

                // For backward compatibility check if the exception message contains the text "LineNumber: 1, LinePosition: 1"
                if (!Regex.IsMatch(e.Message, @"\A.* 1, .* 1\.\z"))
                {
                    Log.Error(Resources.PlantToolsResources.Calculation_InvalidConfigurationFile + " (" + fullFileName + ")", e);
                    throw new SettingsException(Resources.PlantToolsResources.Calculation_InvalidConfigurationFile, e);
                }
            }
            catch (InvalidOperationException e)
            {
                version = -1;
                Log.Error(Resources.PlantToolsResources.Calculation_InvalidConfigurationFile + " (" + fullFileName + ")", e);
                throw new SettingsException(Resources.PlantToolsResources.Calculation_InvalidConfigurationFile, e);
            }
            catch (FileNotFoundException e)
            {
                version = -1;
                Log.Error(Resources.PlantToolsResources.Msg_FileNotFound + " (" + fullFileName + ")", e);
                throw new SettingsException(string.Format(Resources.PlantToolsResources.Msg_FileNotFound, fullFileName), e);
            }
            catch (System.Security.SecurityException e)
            {
                version = -1;
                Log.Error(Resources.PlantToolsResources.Msg_OpenPermissionRequired + " (" + fullFileName + ")", e);
                throw new SettingsException(string.Format(Resources.PlantToolsResources.Msg_OpenPermissionRequired, fullFileName), e);
            }
            catch (PathTooLongException e)
            {
                version = -1;
                Log.Error(Resources.PlantToolsResources.Msg_PathTooLong + " (" + fullFileName + ")", e);
                throw new SettingsException(Resources.PlantToolsResources.Msg_PathTooLong, e);
            }
            catch (DirectoryNotFoundException e)
            {
                version = -1;
                Log.Error(Resources.PlantToolsResources.Msg_PathNotFound + " (" + fullFileName + ")", e);
                throw new SettingsException(string.Format(Resources.PlantToolsResources.Msg_PathNotFound, fullFileName), e);
            }
            catch (Exception e)
            {
                // Catches everything not matched above, including the unsupported-version
                // exception and int.Parse failures on non-numeric text.
                version = -1;
                Log.Error(e.Message + " (" + fullFileName + ")", e);
                throw new SettingsException(e.Message + " (" + fullFileName + ")", e);
            }

            return version;
        }

        /// <summary>
        /// Copies fileName to fileName.bak, or, with previousVersion 2, to fileName.bak.v2. A plain
        /// backup is overwritten on every call, while a versioned backup is made only once and then
        /// kept. Nothing happens when the source file does not exist.
        /// </summary>
        public static void CreateBakFile(string fileName, int previousVersion = -1)
        {
            string bakFile = fileName + ".bak";
            DateTime lastDate = DateTime.UtcNow;
            bool doBackup = File.Exists(fileName);

            if (previousVersion > -1)
            {
                bakFile += $".v{previousVersion}";

                // Do not create a new backup file if there is already one for the previous version
                if (File.Exists(bakFile))
                    doBackup = false;
            }

            if (!doBackup)
                // Nothing more to do
                return;

            try
            {
                // Clears the read-only, hidden and system flags on an existing backup first,
                // because File.Copy cannot overwrite a read-only target.
                RemoveNoWriteFileAttribute(bakFile);

                // overwrite any existing bak file
                File.Copy(fileName, bakFile, true);

                // Stamps the source file's last access time with the UTC time taken when the call
                // started.
                File.SetLastAccessTimeUtc(fileName, lastDate);

                // Clears the same flags on the new copy, which can inherit them from the source,
                // so the next backup can overwrite it.
                RemoveNoWriteFileAttribute(bakFile);
            }
            catch (System.Security.SecurityException e)
            {
                Log.Error(Resources.PlantToolsResources.Msg_SavePermissionRequired + " (" + bakFile + ")", e);
                throw new SettingsException(Resources.PlantToolsResources.Msg_SavePermissionRequired, e);
            }
            catch (InvalidOperationException e)
            {
                Log.Error(Resources.PlantToolsResources.Msg_ErrorDuringFileSaving + " (" + bakFile + ")", e);
                throw new SettingsException(Resources.PlantToolsResources.Msg_ErrorDuringFileSaving, e);
            }
            catch (UnauthorizedAccessException e)
            {
                Log.Error(Resources.PlantToolsResources.Msg_SavePermissionRequired + " (" + bakFile + ")", e);
                throw new SettingsException(Resources.PlantToolsResources.Msg_SavePermissionRequired, e);
            }
            catch (FileNotFoundException e)
            {
                // Must stay above the IOException handler, because FileNotFoundException derives
                // from IOException; only this case reports the source path, while the others
                // report the backup path.
                Log.Error(Resources.PlantToolsResources.Msg_FileNotFound_MainInstruction + " (" + fileName + ")", e);
                throw new SettingsException(Resources.PlantToolsResources.Msg_FileNotFound_MainInstruction, e);
            }
            catch (IOException e)
            {
                Log.Error(Resources.PlantToolsResources.Msg_ErrorDuringFileSaving + " (" + bakFile + ")", e);
                throw new SettingsException(Resources.PlantToolsResources.Msg_ErrorDuringFileSaving, e);
            }
            catch (Exception e)
            {
                Log.Error(e.Message + " (" + bakFile + ")", e);
                throw new SettingsException(e.Message + " (" + bakFile + ")", e);
            }
        }

        /// <summary>
        /// Removes ReadOnly, Hidden and System attributes from a file.
        /// </summary>
        /// <param name="filePath">
        /// The path of the file to remove the attributes.
        /// </param>
        /// <param name="remReadOnly">
        /// Optional parameter which removes ReadOnly attribute of the file when it is set to true, 
        /// defaults to true.
        /// </param>
        /// <param name="remHidden">
        /// Optional parameter which removes Hidden attribute of the file when it is set to true,
        /// defaults to true.
        /// </param>
        /// <param name="remSystem">
        /// Optional parameter which removes System attribute of the file when it is set to true,
        /// defaults to true.
        /// </param>
        private static void RemoveNoWriteFileAttribute(string filePath, bool remReadOnly = true, bool remHidden = true, bool remSystem = true)
        {
            // A blank path or a missing file is ignored without error.
            if (!string.IsNullOrWhiteSpace(filePath) && File.Exists(filePath))
            {
                bool doSave = false;
                FileAttributes attributes = File.GetAttributes(filePath);

                if (remReadOnly)
                {
                    if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        attributes = RemoveAttribute(attributes, FileAttributes.ReadOnly);
                        doSave = true;
                    }
                }

                if (remHidden)
                {
                    if ((attributes & FileAttributes.Hidden) == FileAttributes.Hidden)
                    {
                        attributes = RemoveAttribute(attributes, FileAttributes.Hidden);
                        doSave = true;
                    }
                }

                if (remSystem)
                {
                    if ((attributes & FileAttributes.System) == FileAttributes.System)
                    {
                        attributes = RemoveAttribute(attributes, FileAttributes.System);
                        doSave = true;
                    }
                }

                // Writes the attributes only when at least one flag was cleared.
                if (doSave)
                    File.SetAttributes(filePath, attributes);
            }
        }

        // Perform a bitwise operation to remove an attribute from
        // the attribute value, if present.
        private static FileAttributes RemoveAttribute(FileAttributes attributes, FileAttributes attributesToRemove)
        {
            // Example: ReadOnly | Archive with ReadOnly removed leaves Archive; removing a flag
            // that is not set changes nothing.
            return attributes & ~attributesToRemove;
        }
    }
}
