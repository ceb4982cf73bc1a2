namespace FenroNor.Swp
{
    /// <summary>
    /// Ids of the licensing dialogs, as passed to GenericDialog (which also keeps the
    /// "do not show again" choices under them).
    /// </summary>
    public static class ErrorCodes
    {
        public enum ErrorCode
        {
            Licensing_Activate_Failed = 1151,
            Licensing_ImportLicense_Failed = 1152,
            Licensing_ExportLicense_Failed = 1153,
            Licensing_BorrowFirstAvailable_Failed = 1154,
            Licensing_ReturnBorrowed_Failed = 1155,
            Licensing_UpdateLicense_Failed = 1156,
            Licensing_UpdateLicense_Succeeded = 1157
        }
    }

    /// <summary>
    /// Ids of messages whose "do not show again" choice is stored.
    /// </summary>
    public enum StoredMessageErrorCode
    {
        LicenseUpdateInformation = 1158
    }
}
