namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    ///     Buttons used for GenericDialog
    /// </summary>
    public enum GenericDialogButtons
    {
        /// <summary>Yes and No</summary>
        YesNo,

        /// <summary>Yes, No and Cancel</summary>
        YesNoCancel,

        /// <summary>OK and Cancel</summary>
        OKCancel,

        /// <summary>OK</summary>
        OK,

        /// <summary>Close</summary>
        Close,

        /// <summary>Cancel</summary>
        Cancel,

        /// <summary>None</summary>
        None

    }

}
