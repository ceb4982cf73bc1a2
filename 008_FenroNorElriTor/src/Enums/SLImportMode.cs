namespace FenroNor.ElriTor.Enums
{
    public enum SLImportMode
    {
        /// <summary>
        /// Default value, 0.
        /// </summary>
        AddUpdate,
        ClearAndImport
    }
}
