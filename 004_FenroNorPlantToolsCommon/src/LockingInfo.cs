/*
 * Describes who holds a lock (application, user, domain and machine) and saves or loads that
 * description as XML in a lock file. Instances start empty or from a user or application name,
 * with the other fields defaulting to the current environment. FromXmlFile and ToXmlFile read and
 * write instances with XmlSerializer, and equality compares only the user.
 */
using System;
using System.IO;
using System.Xml.Serialization;

using FenroNor.PlantToolResources.Resources;

namespace FenroNor.PlantToolsCommon
{
    public class LockingInfo
    {
        public LockingInfo()
        {
        }

        public static LockingInfo WithUser(string user)
        {
            return new LockingInfo { User = user };
        }

        public static LockingInfo WithApplication(string lockingAppName)
        {
            return new LockingInfo
            {
                ApplicationName = lockingAppName
            };
        }

        private static LockingInfo _current;

        /// <summary>
        /// Created on first read and then reused for the rest of the process.
        /// </summary>
        [XmlIgnore]
        public static LockingInfo Current => _current ?? (_current = new LockingInfo());

        public string ApplicationName { get; set; }

        /// <summary>
        /// Defaults come from the running process; a deserialized file overwrites them with the
        /// recorded holder's values.
        /// </summary>
        public string User { get; set; } = Environment.UserName;

        public string DomainName { get; set; } = Environment.UserDomainName;

        public string MachineName { get; set; } = Environment.MachineName;

        /// <summary>
        /// Throws only for a null or empty name; a missing, locked or unreadable file returns null
        /// instead.
        /// </summary>
        public static LockingInfo FromXmlFile(string filename)
        {
            if (String.IsNullOrEmpty(filename))
            {
                throw new ArgumentException(PlantToolsResources.NullOrEmptyParameter, nameof(filename));
            }

            FileStream readStream = null;
            try
            {
                readStream = new FileStream(filename,
                                            FileMode.Open,
                                            FileAccess.Read);
                var readSerializer = new XmlSerializer(typeof(LockingInfo));
                return readSerializer.Deserialize(readStream) as LockingInfo;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                readStream?.Dispose();
            }
        }

        public void ToXmlFile(string fileName)
        {
            FileStream writeStream = null;
            try
            {
                // An existing file is truncated in place and keeps its attributes; only a newly
                // created file is marked hidden below.
                FileMode fileMode = File.Exists(fileName) ? FileMode.Truncate : FileMode.CreateNew;
                writeStream = new FileStream(fileName,
                                             fileMode,
                                             FileAccess.Write);
                var writeSerializer = new XmlSerializer(typeof(LockingInfo));
                writeSerializer.Serialize(writeStream,
                                          this);
                // The stream is closed and nulled before the attributes change, so the file is not
                // held open and finally does not dispose it a second time.
                writeStream.Flush();
                writeStream.Close();
                writeStream = null;
                if (fileMode == FileMode.CreateNew)
                {
                    var lockingInfoFileInfo = new FileInfo(fileName);
                    lockingInfoFileInfo.Attributes = lockingInfoFileInfo.Attributes | FileAttributes.Hidden;
                }
            }
            catch (Exception exception)
            {
                // Errors are written to the console and then passed on to the caller.
                Console.WriteLine(exception.Message);
                throw;
            }
            finally
            {
                writeStream?.Dispose();
            }
        }

        /// <summary>
        /// Only User counts, and case is ignored: "ABC" on one machine equals "abc" on another,
        /// whatever the application.
        /// </summary>
        public override bool Equals(object obj)
        {
            var lockingInfo = obj as LockingInfo;
            return lockingInfo != null && String.Equals(User,
                                                        lockingInfo.User,
                                                        StringComparison.OrdinalIgnoreCase);
        }

        public override string ToString()
        {
            return $"[{MachineName}] {User}";
        }

        /// <summary>
        /// Hashes User with the same case-insensitive comparer, so equal instances hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return User == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(User);
        }
    }
}
