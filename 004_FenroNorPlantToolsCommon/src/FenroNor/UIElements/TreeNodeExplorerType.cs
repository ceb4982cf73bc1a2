namespace FenroNor.UIElements
{
    /// <summary>
    /// Describes the kind of a TreeNodeExplorer element.
    /// </summary>
    public enum TreeNodeExplorerType
    {
        /// <summary>
        /// A file.
        /// </summary>
        Document,

        /// <summary>
        /// A folder.
        /// </summary>
        Folder
    }
}
