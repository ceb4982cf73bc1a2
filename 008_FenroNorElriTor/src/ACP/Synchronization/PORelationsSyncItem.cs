/*
 * Sync item for plant object relationship checks, holding objects left without an owner and placed
 * objects that were deleted; only the orphan list decides HasIssues.
 */
using System.Collections.Generic;
namespace FenroNor.ElriTor.ACP.Synchronization
{
    public class PORelationsSyncItem : SyncItem
    {
        public PORelationsSyncItem()
        {
            DeleteOwnedObjectsTree = false;
        }

        public List<PlantObjectId> OrphanObjects
        {
            get
            {
                if(m_orphans == null)
                {
                    m_orphans = new List<PlantObjectId>();
                }

                return m_orphans;
            }
            set
            {
                // Assigning null stores an empty list, so the getter never yields null.
                m_orphans = value ?? new List<PlantObjectId>();
            }
        }

        public List<PlantObjectId> DeletedPlacedObjects
        {
            get
            {
                if(m_deletedOwners == null)
                {
                    m_deletedOwners = new List<PlantObjectId>();
                }

                return m_deletedOwners;
            }
            set
            {
                m_deletedOwners = value ?? new List<PlantObjectId>();
            }
        }

        public bool DeleteOwnedObjectsTree { get; set; }

        /// <summary>
        /// Reads the field rather than the property, so the check does not allocate; a non-empty
        /// DeletedPlacedObjects alone reports no issue.
        /// </summary>
        public override bool HasIssues => m_orphans != null && m_orphans.Count > 0;

        private List<PlantObjectId> m_orphans;
        private List<PlantObjectId> m_deletedOwners;
    }
}
