/*
 * Collects drawings found deleted during synchronization as two parallel lists of GUIDs and names,
 * and reports issues once any exist.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace FenroNor.ElriTor.ACP.Synchronization
{
    public class DrawingsSyncItem : SyncItem
    {
        public DrawingsSyncItem()
        {            
        }

        /// <summary>
        /// Each access wraps the live list in a new read-only view, so callers see later additions
        /// but cannot modify them.
        /// </summary>
        public ReadOnlyCollection<string> DeletedDrawingGuids => m_deletedDrawingGuids.AsReadOnly();

        public ReadOnlyCollection<string> DeletedDrawingNames => m_deletedDrawingNames.AsReadOnly();
        
        public override bool HasIssues => DeletedDrawingGuids != null && DeletedDrawingGuids.Count > 0;

        public void AddDeletedDrawing(string dwgGuid, string dwgName)
        {
            // Duplicates are detected by GUID alone with ordinal comparison; both lists grow
            // together, so index i pairs a GUID with its name.
            if (!m_deletedDrawingGuids.Contains(dwgGuid))
            {
                m_deletedDrawingGuids.Add(dwgGuid);
                m_deletedDrawingNames.Add(dwgName);                
            }
        }

        private readonly List<string> m_deletedDrawingGuids = new List<string>();
        private readonly List<string> m_deletedDrawingNames = new List<string>();        
    }
}
