/*
 * Keeps an in-memory table of licensed products, one ProductLicense per application name, and
 * answers client requests to get, confirm, release and borrow licenses against it. LicenseUpdate
 * rebuilds the table from the product records and borrowed licenses held by NetworkLicenseHandler.
 * The borrow and return paths write their changes through that handler before the table is
 * rebuilt. Every public operation and the timer callback run under one lock, so only one request
 * touches the table at a time. A one-shot timer, re-armed after each run, drops expired client
 * licenses and expired borrowed licenses.
 */
using FenroNor.Swp;
using log4net;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Linq;
using System.Threading;

namespace welriria.LicenseServer
{
    internal class LicenseDispatcher
    {
        /// <summary>
        /// Product table, read and changed only under _singleOperationLocker. A product is added
        /// only when no entry with that name exists, so each application name appears at most once.
        /// </summary>
        private readonly List<ProductLicense> _availableLicenses = new List<ProductLicense>();
        /// <summary>
        /// One-shot timer: it has no period and OnLicenseCheckTimer re-arms it after each run, so
        /// runs never overlap even when a check is slow.
        /// </summary>
        private readonly Timer _licenseCheckTimer;
        private const int LicenseCheckTimerInterval = 5000;           // 5 seconds
        /// <summary>
        /// Guards _availableLicenses. Several methods call NetworkLicenseHandler while holding it,
        /// and the handler takes its own lock, so here the order is this lock first, then the
        /// handler's lock.
        /// </summary>
        private readonly object _singleOperationLocker = new object();
        private readonly NetworkLicenseHandler _networkLicenseHandler;
        private static readonly ILog Log = LogManager.GetLogger(typeof(LicenseDispatcher));

        public LicenseDispatcher(NetworkLicenseHandler networkLicenseHandler)
        {
            Log.Debug($"[LicenseDispatcher]");

            _licenseCheckTimer = new Timer(OnLicenseCheckTimer);
            _licenseCheckTimer.Change(LicenseCheckTimerInterval, Timeout.Infinite);
            _networkLicenseHandler = networkLicenseHandler;
        }

        public void Close()
        {
            Log.Debug($"[Close]");

            // Setting both due time and period to Infinite stops further scheduled checks; the
            // license table is kept as it is.
            _licenseCheckTimer.Change(Timeout.Infinite, Timeout.Infinite);
        }

        /// <summary>
        /// Rebuilds the table from the license records. licensedProducts must not be null, while
        /// borrowedLicenses may be null. Records are grouped by ProductName and each group becomes
        /// a list of LicenseSubset entries. Existing entries are updated in place and new names are
        /// added. Names no longer present are dropped, and names found only among borrowed licenses
        /// get an entry with no subsets.
        /// </summary>
        public void LicenseUpdate(ReadOnlyCollection<ProductData> licensedProducts, ReadOnlyCollection<BorrowedLicense> borrowedLicenses)
        {
            Log.Debug($"[LicenseUpdate]");

            lock (_singleOperationLocker)
            {
                List<string> knownProducts = new List<string>();
                foreach (var plantToolLic in licensedProducts)
                {
                    string applicationName = plantToolLic.ProductName;
                    if (!knownProducts.Contains(applicationName))
                    {
                        knownProducts.Add(applicationName);

                        List<LicenseSubset> licCountList = new List<LicenseSubset>();
                        // Collects every record with this name. For records A(5), B(2), A(3), the
                        // pass for A builds subsets with counts 5 and 3, and the later A record is
                        // skipped because knownProducts already holds A.
                        foreach (var m in licensedProducts)
                        {
                            if (m.ProductName == applicationName)
                            {
                                LicenseSubset lic = new LicenseSubset()
                                {
                                    Count = m.Count,
                                    RentalStartDate = m.RentalStartDate,
                                    RentalEndDate = m.RentalEndDate,
                                    VersionsInterval = new VersionsInterval(m.LowestVersion, m.HighestVersion, m.LowestVersionDescription, m.HighestVersionDescription),
                                    SubscriptionEndDate = m.SubscriptionEndDate,
                                };

                                licCountList.Add(lic);
                            }
                        }

                        bool foundProduct = false;

                        foreach (ProductLicense product in _availableLicenses)
                        {
                            if (product.Application == applicationName)
                            {
                                // The existing entry is updated rather than replaced; its borrowed
                                // licenses are those whose ApplicationName equals this name.
                                product.UpdateLicenseData(licCountList, GetBorrowedLicensesForProduct(applicationName, borrowedLicenses));
                                foundProduct = true;
                                break;
                            }
                        }

                        if (!foundProduct)  // product not previously licensed
                            _availableLicenses.Add(new ProductLicense(applicationName, licCountList, GetBorrowedLicensesForProduct(applicationName, borrowedLicenses)));
                    }
                }


                bool removeProduct;
                // Removing from the list inside its own foreach would throw
                // InvalidOperationException. Each removal therefore breaks out and the scan
                // restarts, until a full pass removes nothing.
                do //remove productlicenses if licenses has product not
                {
                    removeProduct = false;
                    foreach (ProductLicense productLic in _availableLicenses)
                    {
                        bool productFound = false;
                        foreach (string knownProduct in knownProducts)
                        {
                            if (productLic.Application == knownProduct)
                            {
                                productFound = true;
                                break;
                            }
                        }

                        // Entries whose names are absent from licensedProducts are removed,
                        // including entries created in an earlier update only for borrowed
                        // licenses. The step below adds those back.
                        if (!productFound)
                        {
                            Log.Debug($"[LicenseUpdate] - remove product license and all granted licenses for application type: {productLic.Application}");
                            _availableLicenses.Remove(productLic);
                            removeProduct = true;
                            break;
                        }
                    }
                } while (removeProduct);

                //add products for licenses that are not in network licenses, but only borrowed.
                if (borrowedLicenses != null)
                {
                    foreach (var license in borrowedLicenses)
                    {
                        // Only names with no entry left after the steps above get a new one, so a
                        // borrowed name that also has network records keeps its full entry.
                        var prod = FindPlantToolLicense(license.ApplicationName);
                        if (prod == null)
                        {
                            // The empty subset list means this entry carries only its borrowed
                            // licenses and has no network license count of its own.
                            prod = new ProductLicense(license.ApplicationName, new List<LicenseSubset>(), GetBorrowedLicensesForProduct(license.ApplicationName, borrowedLicenses));
                            _availableLicenses.Add(prod);
                        }
                    }
                }
            }
        }

        public List<NetworkLicenseProductInfo> GetProductsLicensesInfo()
        {
            List<NetworkLicenseProductInfo> result = new List<NetworkLicenseProductInfo>();
            lock (_singleOperationLocker)
            {
                foreach (var plantToolLic in _availableLicenses)
                {
                    NetworkLicenseProductInfo productInfo = plantToolLic.GetInfo();
                    result.Add(productInfo);
                }
            }

            return result;
        }

        internal void ReleaseLicense(IPEndPoint clientEndPoint, string applicationName, string licenseIDAsString)
        {
            Log.Debug($"[ReleaseLicense] - {clientEndPoint.Address.ToString()};{applicationName};{licenseIDAsString}");

            lock (_singleOperationLocker)
            {
                ProductLicense prodLic = FindPlantToolLicense(applicationName);
                if (prodLic == null)
                {
                    Log.Debug($"[ReleaseLicense] - product not licensed");
                    return;
                }

                prodLic.ReleaseLicense(clientEndPoint, licenseIDAsString);
            }
        }

        /// <summary>
        /// If the client already holds the given license, NETWORK_CLIENT_ALREADY_HAS_LICENSE is
        /// returned. Otherwise a fresh license is requested through GetLicense, and a grant is
        /// reported as NETWORK_NEW_LICENSE_GRANTED. Any other status, such as
        /// PRODUCT_RENTAL_EXPIRED, is returned unchanged.
        /// </summary>
        internal StatusCode ConfirmLicense(IPEndPoint clientEndPoint, string applicationName, string license, string version, string userName, string machineName, out string response, out ClientLicense clientLicense, PLSRequestVersion requestVersion)
        {
            lock (_singleOperationLocker)
            {
                response = null;
                clientLicense = null;

                ProductLicense prodLic = FindPlantToolLicense(applicationName);
                if (prodLic == null)  // product not licensed or no license available
                    return StatusCode.NETWORK_PRODUCT_NOT_LICENSED;

                bool ok = prodLic.ConfirmLicense(clientEndPoint, license);
                if (ok)
                {
                    return StatusCode.NETWORK_CLIENT_ALREADY_HAS_LICENSE;
                }
                else  // generate new license
                {
                    // GetLicense takes the same lock again; Monitor locks are reentrant, so this
                    // nested call does not block.
                    StatusCode status = GetLicense(clientEndPoint, applicationName, version, userName, machineName, out response, out clientLicense, requestVersion);

                    if (status == StatusCode.NETWORK_LICENSE_GRANTED)
                    {
                        Log.Debug($"[ConfirmLicense] - new license generated");
                        return StatusCode.NETWORK_NEW_LICENSE_GRANTED;
                    }

                    Log.Debug($"[ConfirmLicense] - cannot generate new license: {status.ToString()}");
                    return status;
                }
            }
        }

        /// <summary>
        /// Grants a license if the product counts as licensed and returns the status, with the
        /// license text in response.
        /// </summary>
        internal StatusCode GetLicense(IPEndPoint clientEndPoint, string applicationName, string version, string userName, string machineName, out string response, out ClientLicense clientLicense, PLSRequestVersion requestVersion)
        {
            Log.Debug($"[GetLicense] - {clientEndPoint.Address.ToString()};{applicationName}");

            response = string.Empty;
            clientLicense = null;

            StatusCode result = StatusCode.NETWORK_PRODUCT_NOT_LICENSED;
            bool productRentalExpired = false;

            lock (_singleOperationLocker)
            {
                ProductLicense prodLic = FindPlantToolLicense(applicationName);
                // Counts as not licensed when there is no entry, or when TotalValidLicenses is 0
                // and either rental date is missing. When there are valid licenses, the rental
                // dates are not checked at all.
                if (prodLic == null || (prodLic.TotalValidLicenses == 0 && (prodLic.RentalStartDate.HasValue == false || prodLic.RentalEndDate.HasValue == false)))    // product not licensed or no license available
                {
                    Log.Debug($"[GetLicense] - product not licensed");
                    return StatusCode.NETWORK_PRODUCT_NOT_LICENSED;
                }

                if (prodLic != null && prodLic.TotalValidLicenses == 0)
                {
                    if (prodLic.RentalStartDate.HasValue)
                    {
                        if (prodLic.RentalEndDate.HasValue)
                        {
                            // The rental window is inclusive by calendar day. On the end date
                            // itself the request passes; on the day after, or on any day before
                            // the start date, it is marked expired.
                            if (DateTime.Now.Date > prodLic.RentalEndDate.Value.Date || DateTime.Now.Date < prodLic.RentalStartDate.Value.Date)
                            {
                                Log.Debug($"[GetLicense] - product rental expired");
                                result = StatusCode.PRODUCT_RENTAL_EXPIRED;
                                productRentalExpired = true;
                            }
                        }
                    }
                }

                // The product is asked for a license even when the rental has expired. Its status
                // is then ignored and PRODUCT_RENTAL_EXPIRED is returned, while clientLicense
                // keeps whatever the product produced.
                StatusCode status = prodLic.GetLicense(clientEndPoint.Address, clientEndPoint, version, userName, machineName, out clientLicense);
                if (!productRentalExpired)
                    result = status;

                // A response string is built only for a grant or an expired rental; other results
                // leave it as string.Empty. ProtocolV2 and later requests get GetAsString, older
                // ones get ToString.
                if (result == StatusCode.NETWORK_LICENSE_GRANTED || result == StatusCode.PRODUCT_RENTAL_EXPIRED)
                {
                    if (requestVersion >= PLSRequestVersion.ProtocolV2)
                        response = clientLicense.GetAsString();
                    else
                        response = clientLicense.ToString();
                }

                return result;
            }
        }

        /// <summary>
        /// Borrowing needs an entry with at least one non-rental license. A granted borrow is
        /// recorded with NetworkLicenseHandler and saved to file while the lock is still held.
        /// </summary>
        internal StatusCode BorrowLicense(IPEndPoint clientEndPoint, string applicationName, string machineName, string userName, string version, out BorrowedLicense borrowedLicense)
        {
            Log.Debug($"[BorrowLicense] - {clientEndPoint.Address.ToString()};{applicationName};{userName}");

            lock (_singleOperationLocker)
            {
                borrowedLicense = null;
                ProductLicense prodLic = FindPlantToolLicense(applicationName);
                if (prodLic == null)    // product not licensed or no license available
                {
                    Log.Debug($"[BorrowLicense] - product not licensed");
                    return StatusCode.NETWORK_PRODUCT_NOT_LICENSED;
                }

                if (prodLic.TotalNonRentalLicenses == 0)
                {
                    Log.Debug($"[BorrowLicense] - no license to borrow available");
                    return StatusCode.NETWORK_NO_LICENSE_TO_BORROW;
                }

                StatusCode status = prodLic.BorrowLicense(version, machineName, userName, out borrowedLicense);
                if (status == StatusCode.NETWORK_LICENSE_GRANTED)
                {
                    if (borrowedLicense == null)
                        throw new Exception("Error: borrowed license must not be null.");
                    _networkLicenseHandler.AddBorrowedLicense(borrowedLicense);
                    _networkLicenseHandler.Save();

                }
                return status;
            }
        }

        /// <summary>
        /// Removes the borrowed license with this serial number and saves the file whether or not
        /// anything was removed. It then rebuilds the table from the handler's current data. The
        /// status reflects only whether the serial was found.
        /// </summary>
        internal StatusCode ReturnBorrowedLicense(IPEndPoint callerEndPoint, string productName, string machineName, string userName, string licenseSN)
        {
            Log.Debug($"[ReturnBorrowedLicense] - {callerEndPoint.Address.ToString()};{productName};{userName}");

            lock (_singleOperationLocker)
            {
                bool removed = _networkLicenseHandler.RemoveBorrowedLicense(licenseSN);
                _networkLicenseHandler.Save();
                LicenseUpdate(_networkLicenseHandler.NetworkLicensedProducts, _networkLicenseHandler.BorrowedLicenses);

                return removed ? StatusCode.NETWORK_BORROWED_LICENSE_UPDATED : StatusCode.NETWORK_BORROWED_LICENSE_NOT_FOUND;
            }
        }

        /// <summary>
        /// Answers NETWORK_BORROWED_LICENSE_UPDATED only when the product exists and accepts the
        /// serial. If the product has no entry, or rejects the serial, the serial is removed from
        /// the handler's list and the table is rebuilt before NOT_FOUND is returned. With no
        /// borrowed list at all, NOT_FOUND is returned without changes.
        /// </summary>
        internal StatusCode ConfirmBorrowedLicense(IPEndPoint callerEndPoint, string productName, string machineName, string userName, string licenseSN)
        {
            lock (_singleOperationLocker)
            {
                if (_networkLicenseHandler.BorrowedLicenses != null)
                {
                    ProductLicense prodLic = FindPlantToolLicense(productName);
                    if (prodLic == null)    // product not licensed or no license available
                    {
                        _networkLicenseHandler.RemoveBorrowedLicense(licenseSN);
                        LicenseUpdate(_networkLicenseHandler.NetworkLicensedProducts, _networkLicenseHandler.BorrowedLicenses);
                        return StatusCode.NETWORK_BORROWED_LICENSE_NOT_FOUND;
                    }

                    bool isValid = prodLic.IsValidBorrowLicense(licenseSN);
                    if (isValid == true)
                        return StatusCode.NETWORK_BORROWED_LICENSE_UPDATED;

                    _networkLicenseHandler.RemoveBorrowedLicense(licenseSN);
                    LicenseUpdate(_networkLicenseHandler.NetworkLicensedProducts, _networkLicenseHandler.BorrowedLicenses);
                    return StatusCode.NETWORK_BORROWED_LICENSE_NOT_FOUND;
                }
                else
                    return StatusCode.NETWORK_BORROWED_LICENSE_NOT_FOUND;
            }
        }

        internal void SetDummyAcquiredLicensesCount(string applicationName, int dummyAcquiredLicensesCount)
        {
            Log.Debug($"[SetDummyAcquiredLicensesCount] - {applicationName};{dummyAcquiredLicensesCount}");

            lock (_singleOperationLocker)
            {
                ProductLicense prodLic = FindPlantToolLicense(applicationName);
                if (prodLic == null)    // product not licensed or no license available
                {
                    Log.Debug($"[SetDummyAcquiredLicensesCount] - product not licensed");
                    return;
                }

                prodLic.DummyAcquiredLicensesCount = dummyAcquiredLicensesCount;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. Under the lock, each product drops its expired client
        /// licenses, and then the handler drops expired borrowed licenses.
        /// </summary>
        private void OnLicenseCheckTimer(object sender)
        {
            lock (_singleOperationLocker)
            {
                foreach (ProductLicense productLic in _availableLicenses)
                {
                    productLic.RemoveExpiredClientLicenses();
                }

                if (_networkLicenseHandler.BorrowedLicenses != null)
                {
                    _networkLicenseHandler.CheckBorrowedLicensesForExpiration();
                }
            }

            // Re-armed after the work is done, so the 5 second gap runs from the end of one check
            // to the start of the next.
            _licenseCheckTimer.Change(LicenseCheckTimerInterval, Timeout.Infinite);
        }

        /// <summary>
        /// Linear search using case-sensitive string equality on Application; returns null when no
        /// entry matches. Callers hold _singleOperationLocker.
        /// </summary>
        private ProductLicense FindPlantToolLicense(string applicationName)
        {
            foreach (ProductLicense productLic in _availableLicenses)
            {
                if (productLic.Application == applicationName)
                    return productLic;
            }

            return null;
        }

        /// <summary>
        /// Filters by exact ApplicationName. It never returns null: the list is empty when
        /// borrowedLicenses is null or nothing matches.
        /// </summary>
        private static List<BorrowedLicense> GetBorrowedLicensesForProduct(string productName, ReadOnlyCollection<BorrowedLicense> borrowedLicenses)
        {
            List<BorrowedLicense> productBorrowedLicenses = new List<BorrowedLicense>();
            if (borrowedLicenses == null)
                return productBorrowedLicenses;
            foreach (var lic in borrowedLicenses)
            {
                if (lic.ApplicationName == productName)
                    productBorrowedLicenses.Add(lic);
            }
            return productBorrowedLicenses;
        }
    }
}
