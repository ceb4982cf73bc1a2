/*
 * Describes one allowed owner-to-owned class relationship with a read-only flag, and serializes as
 * an XML element whose Owner, Owned and ReadOnly attributes round-trip while RowId does not.
 * Compare checks all four values, and Equals, the == and != operators and GetHashCode all follow
 * that comparison. Change tracking works by calling MakeSaveCopy to snapshot the current values
 * into SaveCopy and later calling HasChanges to compare against that snapshot.
 */
using FenroNor.PlantToolsCommon;
using FenroNor.PlantToolsCommon.Extensions;
using log4net;
using System;
using System.Xml.Serialization;
namespace FenroNor.ElriTor.ACP
{
    using FenroNor.PlantToolLogger;

    [XmlRoot("ACPRelationshipType")]
    public class ACPRelationshipType
    {
        /// <summary>
        /// Parameterless constructor used by XmlSerializer; RowId stays -1.
        /// </summary>
        public ACPRelationshipType()
        { }

        public ACPRelationshipType(string ownerClass, string ownedClass, bool readOnly)
        {
            this.Owner = ownerClass;
            this.Owned = ownedClass;
            this.ReadOnly = readOnly;
        }

        /// <summary>
        /// The only constructor that sets RowId, which otherwise keeps -1.
        /// </summary>
        public ACPRelationshipType(string ownerClass, string ownedClass, bool readOnly, int rowId)
            : this(ownerClass, ownedClass, readOnly)
        {
            this.RowId = rowId;
        }
		
		#region Public Members
		
        /// <summary>
        /// Gets or sets the owner class
        /// </summary>
        [XmlAttribute("Owner")]
        public string Owner { get; set; }

        /// <summary>
        /// Gets or sets the owned class
        /// </summary>
        [XmlAttribute("Owned")]
        public string Owned { get; set; }

        /// <summary>
        /// Gets or sets the readonly option
        /// </summary>
        [XmlAttribute("ReadOnly")]
        public bool ReadOnly { get; set; }

        /// <summary>
        /// Gets or sets the row id
        /// </summary>
        [XmlIgnore]
        public int RowId { get; private set; } = -1;
		
		#endregion // Public Members

		#region Public Methods		

        public override string ToString()
        {
            // -1 means no row id, so it is left out; for example owner A, owned B, read-only,
            // RowId 3 gives the type name followed by A, B, True, 3.
            if (this.RowId > -1)
            {
                return string.Format("{0}, {1}, {2}, {3}, {4}", base.ToString(), Owner, Owned, ReadOnly, RowId);
            }
            else
            {
                return string.Format("{0}, {1}, {2}, {3}", base.ToString(), Owner, Owned, ReadOnly);
            }
        }

        /// <summary>
        /// Test if the current state is different from the saved copy.
        /// </summary>
        public bool HasChanges()
        {
            // Uses the overloaded != so values, not references, are compared; before any save copy
            // exists this is true, because the static Equals returns false when only the second
            // argument is null.
            bool ret = this != this.SaveCopy;            
            if (!ret)
            {
                // Only reached when the values match; AreTablesMissing returns false, so the
                // result is then false.
                ret = AreTablesMissing();
            }   
            
            return ret;
        }

        public bool AreTablesMissing()
        {                       
            return false;
        }

        public bool HasErrors()
        {            
            return false;
        }

        private static ILog Log
        {
            get { return LogHelper.Log(); }
        }

        [XmlIgnore]
        public ACPRelationshipType SaveCopy
        {
            get { return this._saveCopy; }
            set { this._saveCopy = value; }
        }

        /// <summary>
        /// Create a new instance of the object with the current values.
        /// </summary>
        public void MakeSaveCopy()
        {
            // The clone is a new instance whose own SaveCopy is null, so save copies do not chain.
            this.SaveCopy = this.Clone(true);
        }

        /// <summary>
        /// Validate the current data.
        /// </summary>
        public bool IsValid()
        {
            return true;
        }

        /// <summary>
        /// Clone the current object.
        /// </summary>
        public ACPRelationshipType Clone(bool makeSaveCopy = false)
        {
            var ret = new ACPRelationshipType();
            ret.AssignFrom(this, makeSaveCopy);

            return ret;
        }

        /// <summary>
        /// Assign all data from another instance.
        /// </summary>
        public void AssignFrom(ACPRelationshipType src, bool makeSaveCopy = false)
        {
            // Any exception, such as from a null src, is logged and swallowed; fields assigned
            // before the failure keep their new values.
            try
            {
                this.Owner = src.Owner.StringCopy();
                this.Owned = src.Owned.StringCopy();
                this.ReadOnly = src.ReadOnly;
                this.RowId = src.RowId;
            }
            catch (Exception e)
            {
                ACPRelationshipType.Log.Error(e.Message, e);
            }
        }

        public bool Compare(ACPRelationshipType second)
        {
            if(second == null)
            {
                return false;
            }

            // RowId takes part, so two relationships with the same classes and flag but different
            // row ids are unequal.
            if(this.Owner != second.Owner || this.Owned != second.Owned || this.ReadOnly != second.ReadOnly || this.RowId != second.RowId)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Hides object.Equals(object, object) and is what == and != call; two nulls are equal, a
        /// single null is not, and non-null arguments must both be ACPRelationshipType or the cast
        /// throws.
        /// </summary>
        public static bool Equals(object first, object second)
        {
            if(first == null && second == null)
            {
                return true;
            }

            if(first == null)
            {
                return false;
            }

            if(second == null)
            {
                return false;
            }

            return ( ( ACPRelationshipType )first ).Compare( ( ACPRelationshipType )second );
        }

        public override bool Equals(object second)
        {
            if(second == null)
            {
                return false;
            }

            // Any other type yields false instead of throwing, unlike the static overload.
            ACPRelationshipType other = second as ACPRelationshipType;
            if(other != null)
            {
                return Compare(other);
            }

            return false;
        }

        public static bool operator ==(ACPRelationshipType first, ACPRelationshipType second)
        {
            return Equals(first, second);
        }

        public static bool operator !=(ACPRelationshipType first, ACPRelationshipType second)
        {
            return !Equals(first, second);
        }

        /// <summary>
        /// Mixes the same four fields Compare uses, so objects equal under Compare get equal
        /// hashes.
        /// </summary>
        public override int GetHashCode()
        {
            int iResult = 7;

            // If Owner is null the lifted expression is null and ?? resets the running value to 0;
            // otherwise 7*3=21 is XORed with the owner's hash.
            iResult = unchecked(iResult *3 ^ this.Owner?.GetHashCode()) ?? 0;
            iResult = unchecked(iResult * 3 ^ this.Owned?.GetHashCode()) ?? 0;              
            iResult = unchecked((iResult * 3) ^ this.ReadOnly.GetHashCode()) * 3;

            return iResult ^ this.RowId.GetHashCode();
        }

		#endregion // Public
		
        #region data

        /// <summary>
        /// Snapshot set by MakeSaveCopy; AssignFrom does not copy it and it is excluded from XML.
        /// </summary>
        private ACPRelationshipType _saveCopy = null;

        /// <summary>
        /// Signature
        /// </summary>
        public static readonly Guid SettingsId = new Guid("ce3728d9-5ecb-4d70-8733-bf5f26be4758");

        /// <summary>
        /// Settings version
        /// </summary>
        public static readonly int _settingsVersion = 1;

        #endregion
    }
}
