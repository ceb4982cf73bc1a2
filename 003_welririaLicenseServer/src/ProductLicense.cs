/*
 * Tracks the licenses of one application on a license server, split into subsets that each carry a
 * license count, optional rental and subscription dates and a version interval. Each subset is
 * wrapped in a nested handler that records which client IP addresses hold checkouts and which
 * licenses are borrowed out of it. GetLicense, ReleaseLicense, ConfirmLicense and
 * RemoveExpiredClientLicenses work on those per-address lists, while BorrowLicense and
 * UpdateLicenseData place borrowed licenses into non-rental subsets. UpdateLicenseData rebuilds
 * all handlers from fresh subset data and then puts the existing checkouts back. Product-wide
 * counts are sums over the handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using FenroNor.Swp;
using System.Net;
using FenroNor.PlantToolLogger;

namespace welriria.LicenseServer {
    internal class ProductLicense {
        private static readonly ILog Log = LogManager.GetLogger(typeof(ProductLicense));
        /// <summary>
        /// Length of a borrow: BorrowLicense sets the expiration date this many calendar months
        /// after today's date.
        /// </summary>
        private const int BorrowPeriodInMonths = 6;        
        private readonly string _applicationName;
        private List<LicenseSubsetHandler> _subsetHandlers = new List<LicenseSubsetHandler>();
        /// <summary>
        /// Filled only by UpdateLicenseData; IsValidBorrowLicense refuses any serial number found
        /// here.
        /// </summary>
        private List<BorrowedLicense> _orphanBorrowedLicenses = new List<BorrowedLicense>(); //this list contains borrowed licenses that don't match any subset 
        /// <summary>
        /// Starts at -1 and is only stored and returned through DummyAcquiredLicensesCount; no
        /// count in this class reads it.
        /// </summary>
        private int _dummyAcquiredLicensesCount = -1;

        #region public members

        /// <summary>
        /// subsets must not be null, while borrowedLicenses may be; the handler list is still empty
        /// here, so the UpdateLicenseData call has no checkouts to carry over.
        /// </summary>
        public ProductLicense(string applicationName, List<LicenseSubset> subsets, List<BorrowedLicense> borrowedLicenses) {
            Log.Debug("[ProductLicense] - appName: " + applicationName);
            if (subsets == null) {
                throw new ArgumentNullException();
            }
            _applicationName = applicationName;
            UpdateLicenseData(subsets, borrowedLicenses);
        }

        public string Application {
            get {
                return _applicationName;
            }
        }

        /// <summary>
        /// Sums each handler's count, which is the number of distinct client IP addresses with at
        /// least one checkout, not the number of checkouts; a machine holding three licenses counts
        /// once.
        /// </summary>
        public int AcquiredLicensesCount {
            get {
                int result = 0;
                foreach (LicenseSubsetHandler handler in _subsetHandlers) {
                    result += handler.AcquiredLicensesCount;
                }
                return result;
            }
        }

        public int BorrowedLicensesCount {
            get {
                int result = 0;
                foreach (LicenseSubsetHandler handler in _subsetHandlers) {
                    result += handler.BorrowedLicensesCount;
                }
                return result;
            }
        }

        public int DummyAcquiredLicensesCount {
            get {
                return _dummyAcquiredLicensesCount;
            }
            set {
                _dummyAcquiredLicensesCount = value;
            }
        }

        /// <summary>
        /// Only rental subsets whose period includes today contribute, plus every subset without
        /// both rental dates; see the handler's TotalValidLicenses.
        /// </summary>
        public int TotalValidLicenses {
            get {
                int result = 0;
                foreach (LicenseSubsetHandler handler in _subsetHandlers) {
                    result += handler.TotalValidLicenses;
                }
                return result;
            }
        }

        public int TotalNonRentalLicenses {
            get {
                int result = 0;
                foreach (LicenseSubsetHandler handler in _subsetHandlers) {
                    result += handler.TotalNonRentalLicenses;
                }
                return result;
            }
        }

        /// <summary>
        /// Returns the value of the first subset, in the order the subsets were given, that has a
        /// subscription end date; later subsets are not compared. RentalStartDate, RentalEndDate
        /// and VersionsInterval below use the same first-match rule.
        /// </summary>
        public DateTime? SubscriptionEndDate {
            get {
                foreach (LicenseSubsetHandler handler in _subsetHandlers) {
                    if (handler.LicenseSubset.SubscriptionEndDate.HasValue) {
                        return handler.LicenseSubset.SubscriptionEndDate;
                    }
                }
                return null;
            }
        }
        public DateTime? RentalStartDate {
            get {
                foreach (LicenseSubsetHandler handler in _subsetHandlers) {
                    if (handler.LicenseSubset.RentalStartDate.HasValue) {
                        return handler.LicenseSubset.RentalStartDate;
                    }
                }
                return null;
            }
        }
        public DateTime? RentalEndDate {
            get {
                foreach (LicenseSubsetHandler handler in _subsetHandlers) {
                    if (handler.LicenseSubset.RentalEndDate.HasValue) {
                        return handler.LicenseSubset.RentalEndDate;
                    }
                }
                return null;
            }
        }

        public VersionsInterval VersionsInterval {
            get {
                foreach (LicenseSubsetHandler handler in _subsetHandlers) {
                    if (handler.LicenseSubset.VersionsInterval != null) {
                        return handler.LicenseSubset.VersionsInterval;
                    }
                }
                return null;
            }
        }

        #endregion

        #region internal members

        /// <summary>
        /// Builds a snapshot of totals, subset data and borrowed licenses, then adds one
        /// AcquiredLicense entry per checkout; each entry triggers a DNS lookup through
        /// GenerateUserDisplayHostname, so the call time grows with the number of checkouts.
        /// </summary>
        internal NetworkLicenseProductInfo GetInfo() {
            NetworkLicenseProductInfo info = new NetworkLicenseProductInfo(Application, TotalValidLicenses, AcquiredLicensesCount, BorrowedLicensesCount, CollectLicenseSubsets(), CollectBorrowedLicenses());
            foreach (var subsetHandler in _subsetHandlers) {
                foreach (KeyValuePair<IPAddress, List<ClientLicense>> kvp in subsetHandler.AcquiringIPs) {
                    if (kvp.Value != null) {
                        for (int i = 0; i < kvp.Value.Count; i++) {
                            var clientLicense = kvp.Value[i];
                            string displayHostname = GenerateUserDisplayHostname(clientLicense.ClientEndPoint, clientLicense.MachineName);
                            var license = new AcquiredLicense(_applicationName, displayHostname, clientLicense.CreationTime.ToString(), clientLicense.License, clientLicense.UserName, clientLicense.MachineName);
                            info.AcquiredLicenses.Add(license);
                        }
                    }
                }
            }
            return info;
        }

        /// <summary>
        /// Copies the subset's subscription and rental dates and version interval onto the client
        /// license, overwriting earlier values; a null subset leaves the license unchanged. The
        /// null-coalescing on each date yields null when the subset has none.
        /// </summary>
        private void GetLicenseSubsetData(LicenseSubsetHandler subsetToAcquireFrom, ClientLicense clientLicense) {
            if (clientLicense == null) {
                throw new ArgumentNullException("clientLicense");
            }
            if (subsetToAcquireFrom != null) {
                var subset = subsetToAcquireFrom.LicenseSubset;
                clientLicense.SubscriptionEndDate = subset.SubscriptionEndDate ?? new DateTime?();
                clientLicense.RentalStartDate = subset.RentalStartDate ?? new DateTime?();
                clientLicense.RentalEndDate = subset.RentalEndDate ?? new DateTime?();
                clientLicense.VersionsInterval = subset.VersionsInterval;
            }
        }

        /// <summary>
        /// A new client license with a fresh GUID is created before any check, so clientLicense is
        /// set even when the call fails; it is only stored and marked valid when a subset is found.
        /// </summary>
        internal StatusCode GetLicense(IPAddress address, IPEndPoint clientEndPoint, string version, string userName, string machineName, out ClientLicense clientLicense) {
            string licenseID = GenerateClientLicenseGuid();
            clientLicense = new ClientLicense(clientEndPoint, _applicationName, licenseID, version, userName, machineName);
            int versionValidLicenses = 0;
            LicenseSubsetHandler subsetToAcquireFrom = null;
            //set dummy values for clientLicense, we assume the license has all valid licenses, this information is used during checkout if all licenses required are available
            if (_subsetHandlers != null && _subsetHandlers.Count > 0) {
                // The first handler's data is a starting point only; the loop below and the final
                // grant overwrite it.
                GetLicenseSubsetData(_subsetHandlers[0], clientLicense);
            }

            List<LicenseSubsetHandler> matchingSubsetHandlers = new List<LicenseSubsetHandler>();
            // When version is null or empty this block is skipped, matchingSubsetHandlers stays
            // empty and the search below finds nothing, so the call ends with NoLocksAvailable.
            if (!string.IsNullOrEmpty(version)) {
                bool atLeastOneVersionValid = false;
                foreach (LicenseSubsetHandler subsetHandler in _subsetHandlers) {
                    if (subsetHandler.LicenseSubset.IsWithinRentalPeriod()) {
                        // Data is copied from every subset inside its rental period, even one that
                        // fails the version check, so after the loop the license carries the last
                        // such subset's dates.
                        GetLicenseSubsetData(subsetHandler, clientLicense);
                        if (subsetHandler.LicenseSubset.IsVersionValid(version)) {
                            versionValidLicenses += subsetHandler.LicenseSubset.Count; //add the number of valid licenses, one subset might contain more than one licenses
                            matchingSubsetHandlers.Add(subsetHandler);
                            atLeastOneVersionValid = true;
                        }
                    }

                }
                //user has searched for a license with a certain version
                if (versionValidLicenses == 0) {
                    // No version match at all gives LockFailedVersionValidityExpired; a match
                    // whose subsets all have a Count of zero gives
                    // NoLocksAvailableMatchingVersion.
                    if (atLeastOneVersionValid == false) { 
                        return StatusCode.LockFailedVersionValidityExpired;
                    } else {
                        return StatusCode.NoLocksAvailableMatchingVersion;
                    }
                }
            }
            //first search if the computer is making a new checkout
            foreach (var subsetHandler in matchingSubsetHandlers) {
                // A machine that already holds a checkout in a subset gets the new one there
                // regardless of free capacity, because capacity is counted per IP address and
                // another checkout for the same address does not raise AcquiredLicensesCount.
                if (subsetHandler.AcquiringIPs.ContainsKey(address) && subsetHandler.AcquiringIPs[address] != null && subsetHandler.AcquiringIPs[address].Count > 0) {
                    subsetToAcquireFrom = subsetHandler;
                    break;
                }

                //second, check if it has a subset available
                else if (subsetHandler.AcquiredLicensesCount < (subsetHandler.TotalValidLicenses - subsetHandler.BorrowedLicensesCount)) {
                    subsetToAcquireFrom = subsetHandler;
                    break;
                }
            }
            // The chosen subset's data is copied last so the granted license reports the subset it
            // is stored in.
            if (subsetToAcquireFrom != null) {
                GetLicenseSubsetData(subsetToAcquireFrom, clientLicense);
                subsetToAcquireFrom.AddClientLicense(clientLicense);
                clientLicense.IsValid = true;
                Log.Debug("[GetLicense] - granted license: " + licenseID);
                return StatusCode.LockGranted;
            }
            return StatusCode.NoLocksAvailable;
        }

        /// <summary>
        /// Works on product-wide totals: there must be non-rental licenses, not all of them already
        /// borrowed, and fewer addresses holding checkouts than valid licenses minus borrowed ones.
        /// Example: 4 non-rental licenses, 1 borrowed, 3 acquiring addresses gives 3 &lt; 4 - 1
        /// false, so no borrow.
        /// </summary>
        internal bool HasLicenseToBorrow() {
            if (TotalNonRentalLicenses <= 0) {
                return false;
            }
            if ((TotalNonRentalLicenses - BorrowedLicensesCount) <= 0) {
                return false;               // all licenses are already borrowed, no borrowing allowed!
            }
            return AcquiredLicensesCount < (TotalValidLicenses - BorrowedLicensesCount);     //borrowed license will reduce the total valid licenses and some of the borrowed licenses may in use on client computers.
        }

        /// <summary>
        /// Removes the first checkout with this ID in each per-address list; an address mismatch is
        /// only logged and does not stop the removal. An unknown ID changes nothing.
        /// </summary>
        internal void ReleaseLicense(IPEndPoint clientEndPoint, string licenseId) {
            Log.Debug("[ReleaseLicense]: "+licenseId+" "+clientEndPoint.ToString());
            foreach (var subsetHandler in _subsetHandlers) {
                foreach (KeyValuePair<IPAddress, List<ClientLicense>> kvp in subsetHandler.AcquiringIPs) {
                    if (kvp.Value != null) {
                        for (int i = 0; i < kvp.Value.Count; i++) {
                            ClientLicense clientLicense = kvp.Value[i];
                            if (clientLicense.License == licenseId) {
                                if (!(clientLicense.ClientEndPoint.Address.Equals(clientEndPoint.Address))) {
                                    Log.Warn("[ReleaseLicense]: - address different "+ clientLicense.ClientEndPoint.ToString());
                                }
                                // Removing at i and breaking at once keeps the index loop from
                                // skipping or running past an element.
                                kvp.Value.RemoveAt(i);
                                break;
                            }
                        }
                    }
                }
            }

            //remove items with empty lists
            bool isRunAgain = true;
            // A dictionary cannot be changed while it is enumerated, so each pass removes one
            // empty entry, leaves the enumeration and starts over; the loop ends after a full pass
            // finds no empty list. Dropping empty entries keeps AcquiringIPs to addresses that
            // hold checkouts.
            while (isRunAgain) {
                isRunAgain = false;
                foreach (var subsetHandler in _subsetHandlers) {
                    foreach (KeyValuePair<IPAddress, List<ClientLicense>> kvp in subsetHandler.AcquiringIPs) {
                        if (kvp.Value == null || kvp.Value.Count == 0) {
                            isRunAgain = true;
                            subsetHandler.AcquiringIPs.Remove(kvp.Key);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Order matters: live checkouts are read out before the handlers are cleared, since the
        /// handlers are their only holder, and are placed back only after the new subsets and
        /// borrowed licenses exist, so borrowed licenses claim capacity before checkouts do.
        /// </summary>
        internal void UpdateLicenseData(List<LicenseSubset> subsets, List<BorrowedLicense> borrowedProductLicenses) {
            
            //get all licenses before subsets are cleared and removed
            var usedClientLicenses = CollectClientLicenses();

            //now cleanup old subset data
            _subsetHandlers.Clear();
            _orphanBorrowedLicenses.Clear();
            //fill in new data
            if (subsets != null) {
                foreach (LicenseSubset subset in subsets) {
                    LicenseSubsetHandler bgh = new LicenseSubsetHandler(subset);
                    _subsetHandlers.Add(bgh);
                }
            }
            if (borrowedProductLicenses != null) {
                foreach (var borrowedLicense in borrowedProductLicenses) {
                    bool isLicenseAssigned = false;
                    // A borrowed license goes first to a non-rental subset whose valid version
                    // interval equals its own, then to any non-rental subset accepting its version
                    // string; in both cases the subset needs free capacity, and one with no room
                    // is passed over.
                    if (borrowedLicense.VersionsInterval != null && borrowedLicense.VersionsInterval.IsIntervalValid) {
                        //assign based on interval
                        foreach (LicenseSubsetHandler subHandler in _subsetHandlers) {
                            if (subHandler.IsNonRental && subHandler.LicenseSubset.VersionsInterval != null && subHandler.LicenseSubset.VersionsInterval.IsIntervalValid && subHandler.LicenseSubset.VersionsInterval.Equals(borrowedLicense.VersionsInterval)) {
                                if (subHandler.AcquiredLicensesCount < (subHandler.TotalValidLicenses - subHandler.BorrowedLicensesCount)) {
                                    subHandler.AddBorrowedLicense(borrowedLicense);
                                    isLicenseAssigned = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (isLicenseAssigned == false) {
                        //assign based on version string
                        foreach (LicenseSubsetHandler subHandler in _subsetHandlers) {
                            if (subHandler.IsNonRental && subHandler.LicenseSubset.IsVersionValid(borrowedLicense.Version) && subHandler.AcquiredLicensesCount < (subHandler.TotalValidLicenses - subHandler.BorrowedLicensesCount)) {
                                subHandler.AddBorrowedLicense(borrowedLicense);
                                isLicenseAssigned = true;
                                break;
                            }
                        }
                    }
                    // A borrowed license with no subset is kept aside rather than dropped, so
                    // IsValidBorrowLicense can still recognise its serial number and refuse it.
                    if (isLicenseAssigned == false) {
                        _orphanBorrowedLicenses.Add(borrowedLicense);
                    }
                }
            }

            //re-add used client licences
            if (usedClientLicenses != null && usedClientLicenses.Count > 0) {
                foreach (var usedClientLicense in usedClientLicenses) {
                    LicenseSubsetHandler candidateSubsetHandler = null;
                    foreach (var subsetHandler in _subsetHandlers) {
                        // Re-placement follows the GetLicense rules, with each subset checked for
                        // its rental period and the license's own version; a checkout that finds
                        // no subset is not added back and so is no longer tracked.
                        if (subsetHandler.LicenseSubset.IsWithinRentalPeriod() && subsetHandler.LicenseSubset.IsVersionValid(usedClientLicense.Version)) {
                            IPAddress address = usedClientLicense.ClientEndPoint.Address;
                            //first search if the computer is making a new checkout
                            if (subsetHandler.AcquiringIPs.ContainsKey(address) && subsetHandler.AcquiringIPs[address] != null && subsetHandler.AcquiringIPs[address].Count > 0) {
                                candidateSubsetHandler = subsetHandler;
                                break;
                            }
                            //second, check if it has a subset available
                            else if (subsetHandler.AcquiredLicensesCount < (subsetHandler.TotalValidLicenses - subsetHandler.BorrowedLicensesCount)) {
                                candidateSubsetHandler = subsetHandler;
                                break;
                            }
                        }
                    }
                    if (candidateSubsetHandler != null) {
                        candidateSubsetHandler.AddClientLicense(usedClientLicense);
                    }
                }

            }

        }

        /// <summary>
        /// borrowedLicense stays null unless the call returns LockGranted. Only non-rental subsets
        /// take part, and the borrow is charged to the first one with free capacity.
        /// </summary>
        internal StatusCode BorrowLicense(string version, string machineName, string userName, out BorrowedLicense borrowedLicense) {
            borrowedLicense = null;

            // validate if the version is actually valid license subset in this product license object
            int licenseCountBasedOnVersion = 0;
            if (!string.IsNullOrEmpty(version)) {
                foreach (LicenseSubsetHandler subsetHandler in _subsetHandlers) {
                    if (subsetHandler.IsNonRental && subsetHandler.LicenseSubset.IsVersionValid(version)) {
                        licenseCountBasedOnVersion += subsetHandler.LicenseSubset.Count;
                    }
                }
                // No non-rental license for this version, or only subsets with a Count of zero,
                // gives LockFailedVersionValidityExpired; with a null or empty version this check
                // is skipped and the choice below rests on IsVersionValid alone.
                if (licenseCountBasedOnVersion == 0) {
                    return StatusCode.LockFailedVersionValidityExpired;
                }
            }

            LicenseSubsetHandler subsetToBorrowFrom = null;
            foreach (var subsetHandler in _subsetHandlers) {
                if (subsetHandler.IsNonRental && subsetHandler.LicenseSubset.IsVersionValid(version) && (subsetHandler.AcquiredLicensesCount < (subsetHandler.TotalValidLicenses - subsetHandler.BorrowedLicensesCount))) {
                    subsetToBorrowFrom = subsetHandler;
                    break;
                }
            }
            if (subsetToBorrowFrom != null) {
                string licenseSN = GenerateBorrowedLicenseSN();
                DateTime activityDate = DateTime.Now.Date;
                // AddMonths keeps the day of the month and clamps to the last day of a shorter
                // target month; Date drops the time of day.
                DateTime expirationDate = DateTime.Now.Date.AddMonths(BorrowPeriodInMonths);
                // The borrowed license carries the chosen subset's version interval, which lets
                // UpdateLicenseData place it back into a subset with the same interval later.
                borrowedLicense = new BorrowedLicense(_applicationName, licenseSN, machineName, userName, activityDate, expirationDate, version, subsetToBorrowFrom.LicenseSubset.VersionsInterval);
                subsetToBorrowFrom.AddBorrowedLicense(borrowedLicense);
                Log.Debug("[BorrowLicense] - granted license: " + licenseSN);
                return StatusCode.LockGranted;
            }
            return StatusCode.NoLocksAvailable;
        }

        /// <summary>
        /// Serial numbers are compared without regard to case, matching the upper-case form from
        /// GenerateBorrowedLicenseSN; orphans are checked first, so such a license is refused even
        /// if a subset holds the same number.
        /// </summary>
        internal bool IsValidBorrowLicense(string licenseSN) {
            foreach (var borrowedLicense in _orphanBorrowedLicenses) {
                if (borrowedLicense.LicenseSN.Equals(licenseSN, StringComparison.OrdinalIgnoreCase)) {
                    return false; //but it cannot be used as it doesn't match any license subset
                }
            }
            foreach (var subsetHandler in _subsetHandlers) {
                foreach (var license in subsetHandler.BorrowedLicenses) {
                    if (license.LicenseSN.Equals(licenseSN, StringComparison.OrdinalIgnoreCase)) {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Marks the first checkout with this ID as confirmed and returns true; an address mismatch
        /// is only logged and still confirms. False means no checkout has this ID.
        /// </summary>
        internal bool ConfirmLicense(IPEndPoint clientEndPoint, string licenseId) {
            foreach (var subsetHandler in _subsetHandlers) {
                foreach (KeyValuePair<IPAddress, List<ClientLicense>> kvp in subsetHandler.AcquiringIPs) {
                    if (kvp.Value != null) {
                        for (int i = 0; i < kvp.Value.Count; i++) {
                            ClientLicense clientLicense = kvp.Value[i];
                            if (clientLicense.License == licenseId) {
                                if (!(clientLicense.ClientEndPoint.Address.Equals(clientEndPoint.Address))) {
                                    Log.Warn("[ConfirmLicense]: - client address different: " + clientLicense.ClientEndPoint.ToString());
                                }
                                clientLicense.ConfirmLicense();
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Drops every checkout whose Expired flag is set, then clears out addresses left without
        /// checkouts, which frees their capacity for GetLicense.
        /// </summary>
        internal void RemoveExpiredClientLicenses() {
            //removes from license handlers
            foreach (var subsetHandler in _subsetHandlers) {
                foreach (KeyValuePair<IPAddress, List<ClientLicense>> kvp in subsetHandler.AcquiringIPs) {
                    if (kvp.Value != null) {
                        for (int i = 0; i < kvp.Value.Count; i++) {
                            ClientLicense clientLicense = kvp.Value[i];
                            if (clientLicense.Expired) {
                                Log.Debug("[RemoveExpiredClientLicenses] - license expired: " + clientLicense.ApplicationName + ";" + clientLicense.License.ToString());
                                kvp.Value.RemoveAt(i);
                                // Stepping back after RemoveAt makes the next pass read the
                                // element that moved into slot i.
                                i--;
                            }
                        }
                    }
                }
            }

            //remove items with empty lists
            foreach (var subsetHandler in _subsetHandlers) {
                // Same one-removal-per-pass scheme as in ReleaseLicense, here run per handler.
                bool isRunAgain = true;
                while (isRunAgain) {
                    isRunAgain = false;
                    foreach (KeyValuePair<IPAddress, List<ClientLicense>> kvp in subsetHandler.AcquiringIPs) {
                        if (kvp.Value == null || kvp.Value.Count == 0) {
                            isRunAgain = true;
                            subsetHandler.AcquiringIPs.Remove(kvp.Key);
                            break;
                        }
                    }
                }
            }

        }

        #endregion

        #region private members

        private static string GenerateClientLicenseGuid() {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Turns a client address into display text: a reverse DNS name that differs from the
        /// reported machine name is shown with the address in parentheses, otherwise the bare
        /// address is used. Lookup failures are logged and fall back to the address, so GetInfo
        /// does not fail on DNS errors.
        /// </summary>
        private static string GenerateUserDisplayHostname(IPEndPoint endPoint, string machineName) {
            string displayHostname = null;
            try {
                var hostEntry = System.Net.Dns.GetHostEntry(endPoint.Address.ToString()); // "endPoint.Address.ToString()" is valid for both IPv4 and IPv6 calls.
                if (!string.IsNullOrEmpty(hostEntry.HostName) && hostEntry.HostName != machineName) {
                    displayHostname = hostEntry.HostName + "(" + endPoint.Address?.ToString() + ")";
                }
            }
            catch(Exception e)
            {
                Log.Error("[GenerateUserDisplayHostname] - caught away exception", e);
            }
            if (string.IsNullOrEmpty(displayHostname)) {
                displayHostname = endPoint.Address.ToString();
            }
            return displayHostname;
        }

        private static string GenerateBorrowedLicenseSN() {
            // Upper case is the stored form; IsValidBorrowLicense compares ignoring case.
            return Guid.NewGuid().ToString().ToUpper();
        }

        private List<LicenseSubset> CollectLicenseSubsets() {
            List<LicenseSubset> result = new List<LicenseSubset>();
            foreach (var subsetHandler in _subsetHandlers) {
                result.Add(subsetHandler.LicenseSubset);
            }
            return result;
        }

        private List<BorrowedLicense> CollectBorrowedLicenses() {
            List<BorrowedLicense> result = new List<BorrowedLicense>();
            foreach (var subsetHandler in _subsetHandlers) {
                foreach (var license in subsetHandler.BorrowedLicenses) {
                    result.Add(license);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns a new list, so UpdateLicenseData can clear the handlers without losing the
        /// checkouts.
        /// </summary>
        private List<ClientLicense> CollectClientLicenses() {
            List<ClientLicense> result = new List<ClientLicense>();
            foreach (var subsetHandler in _subsetHandlers) {
                result.AddRange(subsetHandler.ClientLicenses);
            }
            return result;
        }

        #endregion

        /// <summary>
        /// Holds the live state of one subset: checkouts grouped by client IP address and the
        /// licenses borrowed out of it. The subset object itself is not changed here.
        /// </summary>
        private class LicenseSubsetHandler {
            private LicenseSubset _licenseSubset;
            private Dictionary<IPAddress, List<ClientLicense>> _acquiringIPs = new Dictionary<IPAddress, List<ClientLicense>>();
            private List<BorrowedLicense> _borrowedLicenses = new List<BorrowedLicense>();

            public LicenseSubsetHandler(LicenseSubset subset) {
                _licenseSubset = subset;
            }

            /// <summary>
            /// Counts distinct addresses with at least one checkout; this is the figure every
            /// capacity check compares.
            /// </summary>
            public int AcquiredLicensesCount {
                get {
                    int result = 0;
                    foreach (KeyValuePair<IPAddress, List<ClientLicense>> kvp in _acquiringIPs) {
                        if (kvp.Value != null && kvp.Value.Count > 0) {
                            result++;
                        }
                    }
                    return result;
                }
            }

            /// <summary>
            /// A subset with both rental dates counts only on days from start to end inclusive and
            /// yields 0 outside that span; a subset missing either date counts in full.
            /// </summary>
            public int TotalValidLicenses {
                get {
                    int result = 0;
                    if (_licenseSubset.RentalStartDate.HasValue && _licenseSubset.RentalEndDate.HasValue) {
                        if (DateTime.Now.Date <= _licenseSubset.RentalEndDate.Value) {
                            if (DateTime.Now.Date >= _licenseSubset.RentalStartDate.Value) {
                                result = _licenseSubset.Count;  //here one serialized entry is in fact multiple entries of license depending upon Count property. (durch Angabe die anzahl der gleichen Lizenzen kann reduziert werden)
                            }
                        }
                    } else {
                        result = _licenseSubset.Count;
                    }
                    return result;
                }
            }

            /// <summary>
            /// A subset counts as non-rental only by having no rental start date; one with just an
            /// end date is non-rental here and counted in full by TotalValidLicenses.
            /// </summary>
            public int TotalNonRentalLicenses {
                get {
                    int result = 0;
                    if (!_licenseSubset.RentalStartDate.HasValue) {
                        result = _licenseSubset.Count;  
                    }
                    return result;
                }
            }

            public LicenseSubset LicenseSubset {
                get {
                    return _licenseSubset;
                }
            }

            public Dictionary<IPAddress, List<ClientLicense>> AcquiringIPs {
                get {
                    return _acquiringIPs;
                }
            }

            public int BorrowedLicensesCount {
                get {
                    return _borrowedLicenses?.Count ?? 0;
                }
            }

            public bool IsNonRental {
                get {
                    return !_licenseSubset.RentalStartDate.HasValue;
                }
            }

            public List<BorrowedLicense> BorrowedLicenses {
                get {
                    return _borrowedLicenses;
                }
            }

            /// <summary>
            /// Flattens all per-address lists into a new list.
            /// </summary>
            public List<ClientLicense> ClientLicenses {
                get {
                    var result = new List<ClientLicense>();
                    foreach (KeyValuePair<IPAddress, List<ClientLicense>> kvp in _acquiringIPs) {
                        result.AddRange(kvp.Value);
                    }
                    return result;
                }
            }

            /// <summary>
            /// Creates the list for a new address, or replaces a null one, before appending, so an
            /// address's first checkout raises AcquiredLicensesCount by one and later ones do not.
            /// </summary>
            public void AddClientLicense(ClientLicense usedLicense) {
                if (!_acquiringIPs.ContainsKey(usedLicense.ClientEndPoint.Address)) {
                    _acquiringIPs.Add(usedLicense.ClientEndPoint.Address, new List<ClientLicense>());
                }
                if (_acquiringIPs[usedLicense.ClientEndPoint.Address] == null) {
                    _acquiringIPs[usedLicense.ClientEndPoint.Address] = new List<ClientLicense>();
                }
                _acquiringIPs[usedLicense.ClientEndPoint.Address].Add(usedLicense);
            }

            public void AddBorrowedLicense(BorrowedLicense borrowedLicense) {
                _borrowedLicenses.Add(borrowedLicense);
            }
        }
    }
}
