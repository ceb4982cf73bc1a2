namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    ///     Icons used for generic dialog
    /// </summary>
    public enum GenericDialogIcons
    {
        /// <summary>Information icon</summary>
        Information,

        /// <summary>Question icon</summary>
        Question,

        /// <summary>Warning icon</summary>
        Warning,

        /// <summary>Error icon</summary>
        Error,

        /// <summary>Error icon is Exception</summary>
        Exception,

        /// <summary>No icon</summary>
        None
    }
}
