/*
 * Sync item for class-hierarchy changes that records which deleted classes still have NPOs; it
 * reports issues when that list is non-empty, and DeleteOwnedObjectsTree, false by default, is
 * carried alongside.
 */
using System.Collections.Specialized;
namespace FenroNor.ElriTor.ACP.Synchronization
{
    public class ClassesHierarchySyncItem : SyncItem
    {
        public ClassesHierarchySyncItem()
        {
            DeletedClassesWithNPOs = new StringCollection();
            DeleteOwnedObjectsTree = false;
        }

        public StringCollection DeletedClassesWithNPOs
        {
            get
            {
                if(m_deletedClassesWithNPOs == null)
                {
                    m_deletedClassesWithNPOs = new StringCollection();
                }

                return m_deletedClassesWithNPOs;
            }
            set
            {
                // Null is replaced by an empty collection, so together with the lazy getter the
                // property never returns null.
                m_deletedClassesWithNPOs = value ?? new StringCollection();
            }
        }

        public bool DeleteOwnedObjectsTree { get; set; }

        public override bool HasIssues => DeletedClassesWithNPOs.Count > 0;

        private StringCollection m_deletedClassesWithNPOs;
    }
}
