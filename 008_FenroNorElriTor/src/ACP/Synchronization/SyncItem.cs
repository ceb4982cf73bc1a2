/*
 * Base for synchronization results: each one reports whether it has issues and carries a flag
 * saying it must be synchronized.
 */
namespace FenroNor.ElriTor.ACP.Synchronization
{
    public abstract class SyncItem
    {
        protected SyncItem()
        {
            
        }
        public bool MustBeSynched { get; set; }
        public abstract bool HasIssues { get; }
    }
}
