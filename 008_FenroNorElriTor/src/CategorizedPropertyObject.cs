/*
 * Editable property value that keeps the raw value object beside its string form and tracks edit
 * state through flags and an optional snapshot. ValueObject and the hiding Value property both
 * write the base string Value, so the two stay in step when set through this type. MakeSaveCopy
 * stores a Clone as SaveCopy, and IsChanged and ResetChanges compare against or restore from that
 * snapshot, so MakeSaveCopy must run first for them to see field edits. Equality, ==, != and the
 * hash all go through Compare, which includes the Guid, so two objects are equal only if they
 * share an identity.
 */
using System;

namespace FenroNor.ElriTor
{
    public class CategorizedPropertyObject : CategorizedPropertyValue
    {
        private object _valueObject;

        private bool _isDeleted;
        private bool _isFreshAdded;
        private bool _isNew;
        private bool _isReadOnly;
        private bool _isHidden;
        private bool _isRemovable = true;

        /// <summary>
        /// Snapshot made by MakeSaveCopy. It is null until then, and in that case IsChanged relies
        /// on IsNew and IsDeleted alone and ResetChanges only clears IsModified.
        /// </summary>
        private CategorizedPropertyObject _saveCopy;

        private string _categorizedPropertyObjectErrorText;

        private bool _isUpdated;
        private bool _isModified;
        private bool _isLinkedWithSpec;
        /// <summary>
        /// Guid.Empty means no identity yet; the Guid getter replaces it with a new Guid on first
        /// read.
        /// </summary>
        private Guid _guid = Guid.Empty;

        private bool? _isMultiLinkedWithSpec = false;

        private bool _specDefinitionIsValid = true;


        /// <summary>
        /// Passes null as the base value and then sets ValueObject, so the string form is always
        /// derived from the object by that setter.
        /// </summary>
        public CategorizedPropertyObject(
            string categoryName,
            string categoryDisplayName,
            string propertyName,
            string propertyDisplayName,
            string description,
            object value,
            bool isLinkedWithSpec,
            string contentType = "PnPStringType",
            string projectType = null,
            string pickListName = null,
            string pickListType = null) : base(
            categoryName,
            categoryDisplayName,
            propertyName,
            propertyDisplayName,
            description,
            null,
            contentType,
            projectType,
            pickListName,
            pickListType)
        {
            this.ValueObject = value;
            this.IsLinkedWithSpec = isLinkedWithSpec;
        }

        public object ValueObject
        {
            get => this._valueObject;
            set
            {
                // DBNull is stored as null, so callers need only one null check. A non-null object
                // is turned into a string, and an empty string becomes a null Value. Example: 42
                // gives Value "42"; "" keeps ValueObject "" but sets Value to null.
                this._valueObject = value == DBNull.Value ? null : value;

                if (this._valueObject != null)
                {
                    var valueString = this._valueObject.ToString();

                    base.Value = string.IsNullOrEmpty(valueString) ? null : valueString;
                }
                else
                {
                    base.Value = null;
                }
            }
        }

        /// <summary>
        /// Hides the base property. A write here goes through ValueObject, so both fields change. A
        /// write through a CategorizedPropertyValue reference reaches only the base string and
        /// leaves ValueObject as it was.
        /// </summary>
        public new string Value
        {
            get => base.Value;
            set => this.ValueObject = value;
        }

        public Guid Guid
        {
            get
            {
                // Assigns an identity lazily, so even a read from Compare, GetHashCode or Clone
                // fixes the Guid. Two fresh objects each get a different Guid once they are
                // compared, so they are never equal unless the Guid is set.
                if (this._guid == Guid.Empty)
                {
                    this._guid = Guid.NewGuid();
                }

                return this._guid;
            }
            set => this._guid = value;
        }

        public bool IsLinkedWithSpec
        {
            get => this._isLinkedWithSpec;
            set => this._isLinkedWithSpec = value;
        }

        public bool? IsMultiLinkedWithSpec
        {
            get => this._isMultiLinkedWithSpec;
            set => this._isMultiLinkedWithSpec = value;
        }

        public bool SpecDefinitionIsValid
        {
            get => this._specDefinitionIsValid;
            set => this._specDefinitionIsValid = value;
        }

        public string CategorizedPropertyObjectErrorText
        {
            get => this._categorizedPropertyObjectErrorText;
            set => this._categorizedPropertyObjectErrorText = value;
        }
        /// <summary>
        /// An error exists whenever the text is non-empty; setting the text to null or "" clears
        /// the error.
        /// </summary>
        public bool CategorizedPropertyObjectHasError => !string.IsNullOrEmpty(this.CategorizedPropertyObjectErrorText);

        public bool IsDeleted
        {
            get => this._isDeleted;
            set => this._isDeleted = value;
        }

        public bool IsFreshAdded
        {
            get => this._isFreshAdded;
            set => this._isFreshAdded = value;
        }

        public bool IsReadOnly
        {
            get => this._isReadOnly;
            set => this._isReadOnly = value;
        }

        public bool IsHidden
        {
            get => this._isHidden;
            set => this._isHidden = value;
        }

        public bool IsRemovable
        {
            get => this._isRemovable;
            set => this._isRemovable = value;
        }

        public bool IsNew { get => this._isNew; set => this._isNew = value; }

        public bool IsUpdated { get => this._isUpdated; set => this._isUpdated = value; }

        public bool IsModified { get => this._isModified; set => this._isModified = value; }

        public bool IsChanged
        {
            get
            {
                // True when exactly one of IsNew and IsDeleted is set. Example: IsNew true and
                // IsDeleted false give true; both true give false, so an object that was added and
                // then deleted counts as unchanged by the flags.
                var result = (!this.IsNew || !this.IsDeleted) && (this.IsNew || this.IsDeleted);

                // Otherwise the field values decide. != goes through Compare, so any difference
                // from the snapshot in a compared field, Guid and Value included, marks the object
                // as changed.
                if (!result && this.SaveCopy != null)
                {
                    result = this != this.SaveCopy;
                }

                return result;
            }
        }

        public bool HasErrors => this.CategorizedPropertyObjectHasError;

        public bool IsValid()
        {
            return !this.HasErrors;
        }

        /// <summary>
        /// Restores from SaveCopy the fields that Compare checks, except IsLinkedWithSpec.
        /// IsLinkedWithSpec, IsMultiLinkedWithSpec, SpecDefinitionIsValid, IsFreshAdded and
        /// IsUpdated keep their current values.
        /// </summary>
        public void ResetChanges()
        {
            if (this.SaveCopy != null)
            {
                this.Guid = this.SaveCopy.Guid;
                this.CategoryName = this.SaveCopy.CategoryName;
                this.CategoryDisplayName = this.SaveCopy.CategoryDisplayName;
                this.PropertyName = this.SaveCopy.PropertyName;
                this.PropertyDisplayName = this.SaveCopy.PropertyDisplayName;
                this.Description = this.SaveCopy.Description;
                // Assigned through Value, so ValueObject becomes the snapshot's string form and
                // not the original object. A number stored earlier comes back as its text.
                this.Value = this.SaveCopy.Value;
                this.ContentType = this.SaveCopy.ContentType;
                this.ProjectType = this.SaveCopy.ProjectType;
                this.PickListName = this.SaveCopy.PickListName;
                this.PickListType = this.SaveCopy.PickListType;
                this.IsRemovable = this.SaveCopy.IsRemovable;
                this.IsReadOnly = this.SaveCopy.IsReadOnly;
                this.IsHidden = this.SaveCopy.IsHidden;
                this.IsDeleted = this.SaveCopy.IsDeleted;
                this.IsNew = this.SaveCopy.IsNew;
                this.CategorizedPropertyObjectErrorText = this.SaveCopy.CategorizedPropertyObjectErrorText;
            }

            // Cleared even when there is no snapshot.
            this.IsModified = false;
        }

        public void MakeSaveCopy()
        {
            this.SaveCopy = this.Clone();
        }

        public CategorizedPropertyObject SaveCopy { get => this._saveCopy; set => this._saveCopy = value; }

        /// <summary>
        /// The clone keeps this object's Guid, so it compares equal to its source as long as the
        /// compared fields match. IsNew, IsDeleted, the error text and SaveCopy start at their
        /// defaults in the clone.
        /// </summary>
        public CategorizedPropertyObject Clone()
        {
            return new CategorizedPropertyObject(this.CategoryName,
                this.CategoryDisplayName, this.PropertyName,
                this.PropertyDisplayName, this.Description, this.ValueObject, this.IsLinkedWithSpec, this.ContentType, this.ProjectType,
                this.PickListName, this.PickListType)
            {
                Guid = this.Guid,
                IsRemovable = this.IsRemovable,
                IsReadOnly = this.IsReadOnly,
                IsHidden = this.IsHidden,
            };
        }

        /// <summary>
        /// Makes an independent duplicate. Its fresh Guid means it never equals the source, and
        /// IsNew makes IsChanged report it as added.
        /// </summary>
        public CategorizedPropertyObject Copy()
        {
            return new CategorizedPropertyObject(this.CategoryName,
                this.CategoryDisplayName, this.PropertyName,
                this.PropertyDisplayName, this.Description, this.ValueObject, this.IsLinkedWithSpec, this.ContentType, this.ProjectType,
                this.PickListName, this.PickListType)
            {
                Guid = Guid.NewGuid(),
                IsRemovable = this.IsRemovable,
                IsReadOnly = this.IsReadOnly,
                IsHidden = this.IsHidden,
                IsNew = true,
            };
        }

        public bool Compare(CategorizedPropertyObject second)
        {
            // Cast to object so the null test does not call the overloaded == operator, which
            // would route back here.
            if ((object)second == null)
            {
                return false;
            }

            // String fields use ordinal ==, so null and "" differ. The last clause tests this
            // object's own flags: when its IsNew and IsDeleted agree, the flags of second are
            // ignored; otherwise both flags must match second.
            var result = this.Guid == second.Guid &&
             this.CategoryName == second.CategoryName &&
             this.CategoryDisplayName == second.CategoryDisplayName &&
             this.PropertyName == second.PropertyName &&
             this.PropertyDisplayName == second.PropertyDisplayName &&
             this.Description == second.Description &&
             this.Value == second.Value &&
             this.ContentType == second.ContentType &&
             this.ProjectType == second.ProjectType &&
             this.PickListName == second.PickListName &&
             this.PickListType == second.PickListType &&
             this.IsRemovable == second.IsRemovable &&
             this.IsReadOnly == second.IsReadOnly &&
             this.IsHidden == second.IsHidden &&
             this.IsLinkedWithSpec == second.IsLinkedWithSpec &&
             (this.IsNew == this.IsDeleted || (this.IsDeleted == second.IsDeleted && this.IsNew == second.IsNew))


                ;
            return result;
        }

        /// <summary>
        /// Hides the static object.Equals. Two nulls are equal and a single null is not. A non-null
        /// argument that is not a CategorizedPropertyObject makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public static bool Equals(object first, object second)
        {
            if ((first == null) && (second == null))
            {
                return true;
            }

            if (first == null)
            {
                return false;
            }

            if (second == null)
            {
                return false;
            }

            var firstCasted = (CategorizedPropertyObject)first;
            var secondCasted = (CategorizedPropertyObject)second;

            return firstCasted.Compare(secondCasted);
        }


        public override bool Equals(object second)
        {
            if (second == null)
            {
                return false;
            }

            // A non-matching type gives false here instead of throwing, unlike the static Equals.
            return second is CategorizedPropertyObject && this.Compare((CategorizedPropertyObject)second);
        }

        /// <summary>
        /// Null-safe, because Equals handles null before it casts; x == null is true only when x is
        /// null.
        /// </summary>
        public static bool operator ==(CategorizedPropertyObject first, CategorizedPropertyObject second)
        {
            return Equals(first, second);
        }

        public static bool operator !=(CategorizedPropertyObject first, CategorizedPropertyObject second)
        {
            return !Equals(first, second);
        }

        /// <summary>
        /// Hashes only what Compare checks: the string Value, not ValueObject, so two equal objects
        /// with different value objects hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            // Starts from 21, then for each field multiplies by 3 and XORs in that field's hash;
            // null and empty strings both add 0. IsNew and IsDeleted are left out, so objects that
            // Compare treats as equal despite different flags still hash alike. Reading Guid here
            // may assign one.
            var result = unchecked(7 * 3) ^
                         this.Guid.GetHashCode();

            result = result * 3 ^
                     (string.IsNullOrEmpty(this.CategoryName) ? 0 : this.CategoryName.GetHashCode());
            result = result * 3 ^
                     (string.IsNullOrEmpty(this.CategoryDisplayName) ? 0 : this.CategoryDisplayName.GetHashCode());

            result = result * 3 ^
                     (string.IsNullOrEmpty(this.PropertyName) ? 0 : this.PropertyName.GetHashCode());

            result = result * 3 ^
                     (string.IsNullOrEmpty(this.PropertyDisplayName) ? 0 : this.PropertyDisplayName.GetHashCode());
            result = result * 3 ^
                     (string.IsNullOrEmpty(this.Description) ? 0 : this.Description.GetHashCode());
            result = result * 3 ^
                     (string.IsNullOrEmpty(this.Value) ? 0 : this.Value.GetHashCode());

            result = result * 3 ^
                     (string.IsNullOrEmpty(this.ContentType) ? 0 : this.ContentType.GetHashCode());

            result = result * 3 ^
                     (string.IsNullOrEmpty(this.ProjectType) ? 0 : this.ProjectType.GetHashCode());
            result = result * 3 ^
                     (string.IsNullOrEmpty(this.PickListName) ? 0 : this.PickListName.GetHashCode());
            result = result * 3 ^
                     (string.IsNullOrEmpty(this.PickListType) ? 0 : this.PickListType.GetHashCode());
            result = result * 3 ^ this.IsRemovable.GetHashCode();
            result = result * 3 ^ this.IsReadOnly.GetHashCode();
            result = result * 3 ^ this.IsHidden.GetHashCode();
            result = result * 3 ^ this.IsLinkedWithSpec.GetHashCode();

            return result;
        }

        public override string ToString()
        {
            // Example: category "Pipe", property "Size" and no value give "<type name>: Pipe/Size
            // (NULL)". The type name comes from object.ToString, because the base class does not
            // override it.
            return string.Format("{0}: {1}{2} ({3})",
                base.ToString(),
                string.IsNullOrEmpty(this.CategoryName) ? string.Empty : this.CategoryName + "/",
                string.IsNullOrEmpty(this.PropertyName) ? string.Empty : this.PropertyName,
                string.IsNullOrEmpty(this.Value) ? "NULL" : this.Value);
        }
    }
}
