/*
 * Holds proxy connection settings and their password, arranged for XML serialization and for
 * edit-and-revert use. XmlSerializer writes EncryptedPassword, which encrypts Password through
 * CryptoHelper when read and decrypts into it when set. Password and SaveCopy are marked
 * XmlIgnore, so the plain password and the snapshot stay out of the XML. MakeSaveCopy stores a
 * clone as SaveCopy, HasChanges compares the current values against it through the overloaded !=
 * operator, and RevertChanges copies it back through AssignFrom. Equality, both operators and
 * GetHashCode all rest on the same six fields that Compare checks.
 */
using FenroNor.PlantToolResources.Resources;
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace FenroNor.PlantToolsCommon
{
    [ComVisible(true), Guid("8A952C7B-354E-4d05-B474-A966E92E7D8F")]
    public class ConnectionSettings : IConnectionSettings
    {
        /// <summary>
        /// Key and IV passed to CryptoHelper by both the getter and the setter of
        /// EncryptedPassword. Text encrypted with one pair is decrypted with the same pair.
        /// </summary>
        private const string SymKey = "<SYM_KEY_PLACEHOLDER>";
        private const string SymIV = "<SYM_IV_PLACEHOLDER>";


        #region Fields

        private ProxySettingsType _proxySettingsType;
        private string _proxyServerName;
        private int _proxyServerPort;
        private bool _useSpecificCredentials;
        private string _userName;
        /// <summary>
        /// Plain password; it reaches the XML only in encrypted form through EncryptedPassword.
        /// </summary>
        private string _password;

        // Save copy 
        private ConnectionSettings _saveCopy;

        #endregion


        #region Constructors

        /// <summary>
        /// Leaves every field at its default value. XmlSerializer needs this public parameterless
        /// constructor to create instances.
        /// </summary>
        public ConnectionSettings()
        {
        }
        #endregion


        #region Properties

        public ProxySettingsType ProxySettingsType
        {
            get { return _proxySettingsType; }
            set { _proxySettingsType = value; }
        }

        public string ProxyServerName
        {
            get { return _proxyServerName; }
            set { _proxyServerName = value; }
        }

        public int ProxyServerPort
        {
            get { return _proxyServerPort; }
            set { _proxyServerPort = value; }
        }

        public bool UseSpecificCredentials
        {
            get { return _useSpecificCredentials; }
            set { _useSpecificCredentials = value; }
        }

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        /// <summary>
        /// Not marked XmlIgnore, so this is the form in which the password appears in the XML. Null
        /// and empty values pass through unchanged in both directions, so an empty password
        /// produces no ciphertext.
        /// </summary>
        public string EncryptedPassword  // <- encrypted, not xml ignore
        {
            get
            {
                string strToEncrypt = this.Password;

                if (!string.IsNullOrEmpty(strToEncrypt))
                {
                    return CryptoHelper.SymEncryptText(strToEncrypt, SymKey, SymIV);
                }
                else
                {
                    return strToEncrypt;
                }
            }
            set
            {
                string strToDecrypt = value;

                if (string.IsNullOrEmpty(strToDecrypt))
                {
                    this.Password = strToDecrypt;
                    return;
                }

                // Stores the decrypted text in Password, the value that Compare, GetHashCode and
                // AssignFrom work with.
                this.Password = CryptoHelper.SymDecryptText(strToDecrypt, SymKey, SymIV);
            }
        }

        [XmlIgnore]
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
            }
        }

        /// <summary>
        /// Throws ValidationException carrying the message of the first rule that fails, and
        /// returns normally when all rules pass. With type None nothing is checked. Custom needs a
        /// non-empty server name and a port other than 0. Any type other than None with
        /// UseSpecificCredentials set needs a non-empty user name.
        /// </summary>
        public void Validate()
        {
            if (_proxySettingsType != ProxySettingsType.None)
            {
                if (_proxySettingsType == ProxySettingsType.Custom)
                {
                    if (string.IsNullOrEmpty(_proxyServerName))
                    {
                        throw new ValidationException(PlantToolsResources.Msg_InvalidProxyServerName);
                    }
                    if (_proxyServerPort == 0)
                    {
                        throw new ValidationException(PlantToolsResources.Msg_InvalidProxyServerPort);
                    }
                }
                if (this.UseSpecificCredentials && string.IsNullOrEmpty(_userName))
                {
                    throw new ValidationException(PlantToolsResources.Msg_InvalidProxyUserName);
                }
            }
        }

        [XmlIgnore]
        public bool HasErrors
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the overloaded != operator, which means a field-by-field Compare. While SaveCopy is
        /// still null it returns true, because a non-null instance never equals null.
        /// </summary>
        public bool HasChanges()
        {
            return this != SaveCopy;
        }


        /// <summary>
        /// The snapshot is a separate instance filled by AssignFrom. AssignFrom does not copy
        /// SaveCopy, so the snapshot holds no snapshot of its own, and later edits to this object
        /// leave it untouched.
        /// </summary>
        public void MakeSaveCopy()
        {
            this.SaveCopy = this.Clone(true);
        }


        public bool IsValid()
        {
            return true;
        }


        #endregion Properties

        #region ICloneable

        public ConnectionSettings Clone()
        {
            return Clone(false);
        }

        /// <summary>
        /// Creates a new instance and copies the six setting fields into it; the clone's SaveCopy
        /// stays null.
        /// </summary>
        public ConnectionSettings Clone(bool makeSaveCopy)
        {
            ConnectionSettings Settings = new ConnectionSettings();
            Settings.AssignFrom(this, makeSaveCopy);
            return Settings;
        }


        /// <summary>
        /// Overwrites this instance's six settings with those of src. SaveCopy is left as it is,
        /// which is why RevertChanges can restore from the snapshot without losing it. A null src
        /// throws NullReferenceException on the first read.
        /// </summary>
        public void AssignFrom(ConnectionSettings src, bool makeSaveCopy = false)
        {
            this.ProxySettingsType = src.ProxySettingsType;
            this.ProxyServerName = StringExtensions.StringCopy(src.ProxyServerName);
            this.ProxyServerPort = src.ProxyServerPort;
            this.UseSpecificCredentials = src.UseSpecificCredentials;
            this.UserName = StringExtensions.StringCopy(src.UserName);
            this.Password = StringExtensions.StringCopy(src.Password);
        }
        #endregion ICloneable


        /// <summary>
        /// Revert changes
        /// </summary>
        public void RevertChanges()
        {
            // Without a snapshot, the settings reset to those of a new instance: null strings,
            // port 0, UseSpecificCredentials false and the enum's default value.
            if (this.SaveCopy != null)
            {
                AssignFrom(this.SaveCopy);
            }
            else
            {
                AssignFrom(new ConnectionSettings());
            }
        }


        /// <summary>
        /// Comparison.
        /// </summary>
        /// <param name="second"></param>
        /// <returns></returns>
        public bool Compare(ConnectionSettings second)
        {
            // Because second is typed ConnectionSettings, this test goes through operator == and
            // the static Equals. The call terminates there, since that method's object-typed
            // parameters make its own null tests plain reference comparisons.
            if (second == null)
            {
                return false;
            }
            else
            {
                // String fields compare by value through string's != operator. Password is
                // compared as plain text.
                if (ProxySettingsType != second.ProxySettingsType
                    || ProxyServerName != second.ProxyServerName
                    || ProxyServerPort != second.ProxyServerPort
                    || UseSpecificCredentials != second.UseSpecificCredentials
                    || UserName != second.UserName
                    || Password != second.Password)
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// First equality.
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <returns></returns>
        public static bool Equals(object first, object second)
        {
            // The parameters are typed object, so these == null tests are reference checks and
            // cannot re-enter the overloaded operator. Two nulls count as equal and exactly one
            // null as unequal. Otherwise both arguments are cast, so an argument of another type
            // throws InvalidCastException.
            if (first == null && second == null)
            {
                return true;
            }
            else if (first == null)
            {
                return false;
            }
            else if (second == null)
            {
                return false;
            }

            return ((ConnectionSettings)first).Compare((ConnectionSettings)second);
        }


        /// <summary>
        /// Override equals.
        /// </summary>
        /// <param name="second"></param>
        /// <returns></returns>
        public override bool Equals(object second)
        {
            // The is check also rejects null. An argument of another type gives false here,
            // whereas the static Equals would throw.
            if (second == null)
            {
                return false;
            }
            else if (!(second is ConnectionSettings))
            {
                return false;
            }

            return this.Compare((ConnectionSettings)second);
        }


        /// <summary>
        /// Equals.
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <returns></returns>
        public static bool operator ==(ConnectionSettings first, ConnectionSettings second)
        {
            // Equals binds here to the static two-argument overload above, so null operands are
            // settled before Compare runs.
            return Equals(first, second);
        }


        /// <summary>
        /// Not equals.
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <returns></returns>
        public static bool operator !=(ConnectionSettings first, ConnectionSettings second)
        {
            return !Equals(first, second);
        }


        /// <summary>
        /// Get hash code.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {

            // Mixes the same six fields that Compare checks, so equal settings give equal hashes.
            // Because * binds tighter than ^, each step is (hash * 3) ^ field; the first step is
            // 21 ^ the ProxySettingsType hash, and null strings contribute 0. The result changes
            // whenever any setting changes.
            int hash = 7;
            hash = hash * 3 ^ ProxySettingsType.GetHashCode();
            hash = hash * 3 ^ (ProxyServerName != null ? ProxyServerName.GetHashCode() : 0);
            hash = hash * 3 ^ ProxyServerPort.GetHashCode();
            hash = hash * 3 ^ UseSpecificCredentials.GetHashCode();
            hash = hash * 3 ^ (UserName != null ? UserName.GetHashCode() : 0);
            hash = hash * 3 ^ (Password != null ? Password.GetHashCode() : 0);
            return hash;
        }

        /// <summary>
        /// XmlIgnore keeps the snapshot out of the serialized XML.
        /// </summary>
        [XmlIgnore]
        public ConnectionSettings SaveCopy
        {
            get
            {
                return _saveCopy;
            }
            set
            {
                _saveCopy = value;
            }

        }
    }
}
