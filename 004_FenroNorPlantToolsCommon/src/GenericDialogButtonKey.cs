namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    ///     Button Keys used for generic dialog buttons
    /// </summary>
    public enum GenericDialogButtonKey
    {
        /// <summary>None</summary>
        None,
        /// <summary>Yes</summary>
        Yes,

        /// <summary>No</summary>
        No,

        /// <summary>Cancel</summary>
        Cancel,

        /// <summary>OK</summary>
        OK,
        
        /// <summary>Close</summary>
        Close,

        /// <summary>HideDetails</summary>
        HideDetails,

        /// <summary>ShowDetails</summary>
        ShowDetails,
        
        /// <summary>SkipReminder</summary>
        SkipReminder,
        
        /// <summary>Verification</summary>
        Verification
    }
}
