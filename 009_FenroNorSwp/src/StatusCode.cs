namespace FenroNor.Swp
{
    /// <summary>
    /// The one status vocabulary of the library: licence file states, network seat states,
    /// errors carried by SwpException, update states and the results of the licence server.
    /// </summary>
    /// <remarks>
    /// The licence server (welririaLicenseServer) names the same outcomes in three families:
    /// ProductLicense (Lock*), LicenseDispatcher (NETWORK_*) and ServiceCore (Activation*,
    /// StatusNls*). Names that mean one outcome are aliases of one value; different outcomes keep
    /// different values. The values the server sends as HTTP status codes equal the codes the
    /// clients switch on (see PLSResponseStatusCodes and the literals in LicenseManager).
    /// </remarks>
    public enum StatusCode
    {
        None = 0,

        // network seat states (NetworkLicenseAcquirer)
        Acquired,
        AcquireSucceeded,
        AcquireFailed,
        AcquireLost,
        Lost,
        NoLicenseAvailable,
        ProductNotLicensed,
        ProductVersionNotLicensed,
        NoMasterNwLicense,
        RentalExpired,
        ServerError,
        ServerUnreachable,

        // licence file states of the network master licence (declared before the server aliases
        // below, so these are the names written to the licence file)
        NotActivated,
        Activated,
        Swapped,
        Disabled,

        // errors
        ActivationProblem,
        BorrowingProductLicenseNotPossible,
        CheckUpdateError,
        CurrentSerialNumberEqualsSerialNumber,
        EmptySerialNumber,
        FailedToExportLicense,
        InvalidHardwareId,
        InvalidSerialNumber,
        InvalidVersion,
        InvalidVersionForActivation,
        LicenseDisabled,
        LicensesServerUnreachable,
        NoBorrowedProductLicense,
        NotSupportedVersionForActivation,
        OutOfRentalPeriod,
        ProductFailedLicensesToBorrow,
        ProductFailedLicensesToImport,
        ProductHasNoLicensesToBorrow,
        ProductLicenseNotInitialized,
        ProxyAuthenticationRequired,
        SerialNumberAlreadyExported,
        ServerConnectionError,
        ServerNotAvailable,
        SwappedActivationExists,
        UnknownSerialNumber,

        // UpdateManager states
        CheckUpdateStarted,
        CheckUpdateCompleted,
        CheckUpdateFailed,
        DownloadStarted,
        DownloadCompleted,
        DownloadFailed,

        // results of the licence server's seat table that are not sent as they are
        LockGranted,
        NoLocksAvailable,
        NETWORK_PRODUCT_NOT_LICENSED,
        NETWORK_CLIENT_ALREADY_HAS_LICENSE,
        NETWORK_NEW_LICENSE_GRANTED,
        NETWORK_BORROWED_LICENSE_UPDATED,
        NETWORK_BORROWED_LICENSE_NOT_FOUND,

        // HTTP status codes of the licence server
        ActivationOkay = 200,
        ActivationFirstSerialNumberIssued = 230,        // product not licensed
        StatusNlsCriticalError = 231,                   // no licence available
        ActivationProductAlreadyQueried = 233,          // product rental expired (sent with a licence body)
        StatusNlsServiceNotOk = 238,                    // no activated master licence
        ActivationBorrowedNotFound = 239,               // borrowed licence not valid
        ActivationInfoNoSuccess = 240,                  // no licence to borrow
        ActivationAskOther = 241,                       // product version not licensed

        // aliases: one outcome, one value
        NETWORK_LICENSE_GRANTED = LockGranted,
        ActivationAskOtherValidateMaster = LockGranted,
        NoLocksAvailableMatchingVersion = NoLocksAvailable,
        ActivationNoMoreLicenses = NoLocksAvailable,
        LockFailedVersionValidityExpired = ActivationAskOther,
        ActivationLicenseActive = NETWORK_PRODUCT_NOT_LICENSED,
        PRODUCT_RENTAL_EXPIRED = ActivationProductAlreadyQueried,
        NetIdentityError = NETWORK_CLIENT_ALREADY_HAS_LICENSE,
        ActivationServiceNotOkay = NETWORK_NEW_LICENSE_GRANTED,
        NETWORK_NO_LICENSE_TO_BORROW = ActivationInfoNoSuccess,
        StatusNlsClientRequestsNetwork = NETWORK_BORROWED_LICENSE_UPDATED,
        ActivationNothing = NETWORK_BORROWED_LICENSE_NOT_FOUND,
        StatusNlsOk = Activated,
        StatusNlsNotOk = NotActivated,
        StatusNlsFileLoaded = Swapped,
        StatusNlsDataExpired = Disabled,
    }
}
