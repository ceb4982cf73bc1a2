/*
 * Interface for checking tag uniqueness by object, value and property name, listing conflicts, and
 * two change-notification entry points.
 */
using System.Collections.Generic;

namespace FenroNor.ElriTor.Tag
{
    public interface ITagUniquenessService
    {
        bool IsTagUnique(PlantObjectId objId, string tagValue, string propertyName);
        bool HasTagConflicts();
        
        /// <summary>
        /// Silences the analyzer rule that would turn this getter into a property.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "public api")]
        List<TagConflictInfo> GetTagConflicts();
        
        void Invalidate();
        void NotifyObjectsChanged(IReadOnlyCollection<PlantObjectId> changedIds);
    }
}
