/*
 * Holds a tree node's explorer kind plus an optional payload; NodeSorter reads it from
 * TreeNode.Tag to order folders before documents.
 */
namespace FenroNor.UIElements
{
    public class ExplorerTagObject
    {

        public ExplorerTagObject(TreeNodeExplorerType explorerType, object? tag = null)
        {
            ExplorerType = explorerType;
            Tag = tag;
        }

        public TreeNodeExplorerType ExplorerType { get; set; }

        /// <summary>
        /// Optional payload, null when the constructor gets no second argument.
        /// </summary>
        public object? Tag { get; set; }
    }
}
