/*
 * Kinds of custom object, with None as the default value.
 */
namespace FenroNor.ElriTor
{
    public enum CustomObjectType
    {
        None,
        Asset,
        Command,
        Folder,
        SubFolder,
        FolderItem,
        HyperLink,
        Class,
    }
}
