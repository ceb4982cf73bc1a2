namespace FenroNor.Swp
{
    /// <summary>
    /// Requests to the network licence server (PLS). The name is sent in the RequestType header and
    /// the server parses it by name: the client names and the server names of one request are
    /// aliases of one value.
    /// </summary>
    public enum PLSRequestType
    {
        GetLicense = 0,
        ReleaseLicense = 1,
        ConfirmLicense = 2,
        LicenseChangedNotification = 3,
        GetServiceHostName = 4,
        GetProductsLicensesStatus = 5,
        GeLicensesUpdateIsNeeded = 6,
        UpdateLicensesNow = 7,
        BorrowLicense = 8,
        ReturnBorrowedLicense = 9,
        ConfirmBorrowedLicense = 10,

        // server names
        LicenseChanged = LicenseChangedNotification,
        UpdateNetworkLicenses = GeLicensesUpdateIsNeeded,
        UpdateNetworkLicensesFile = UpdateLicensesNow,
        LendLicense = BorrowLicense,
        RenewLendLicense = ReturnBorrowedLicense,
        MakeOfflineProduction = ConfirmBorrowedLicense
    }

    /// <summary>
    /// Version of the licence server protocol, sent as a number.
    /// </summary>
    public enum PLSRequestVersion
    {
        V1 = 1,
        V2 = 2,
        V3 = 3,
        PLSRequestVersion2 = V2,
        ProtocolV2 = V2
    }

    /// <summary>
    /// HTTP status codes the licence server answers seat requests with.
    /// </summary>
    public enum PLSResponseStatusCodes
    {
        Ok = 200,
        ProductNotLicensed = StatusCode.ActivationFirstSerialNumberIssued,
        NoLicenseAvailable = StatusCode.StatusNlsCriticalError,
        RentalExpired = StatusCode.ActivationProductAlreadyQueried,
        NoMasterNetworkLicense = StatusCode.StatusNlsServiceNotOk,
        ProductVersionNotLicensed = StatusCode.ActivationAskOther
    }
}
