/*
 * Keeps one product's license record and stores it twice, encrypted: as XML in a file and as a
 * pipe-separated string in a registry value. From that record it runs trial counting, activation,
 * export and import against a licensing server, network license acquisition, and borrowing from a
 * network license server. Init, or the full constructor, must run first. It prefers the file copy,
 * recomputes trial and rental status and sets the static Instance. Status changes on the held
 * record raise an event that this class answers with a dialog, a forwarded event and a save. Every
 * save goes through SaveLicenseData, which writes only when the record differs from its SaveCopy
 * snapshot and then runs a silent CheckLicense on Instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources.Resources;
using FenroNor.PlantToolsCommon;
using static FenroNor.PlantToolResources.Resources.PlantToolsResources;

using Microsoft.Win32;

using log4net;
using log4net.Config;

namespace FenroNor.Swp {
    /// <summary>
    /// COM-visible under a fixed Guid. The static Instance follows the last object that ran the
    /// default constructor or started InitInternal, and SaveLicenseData calls back into it after
    /// each write. Keep to one live manager per process.
    /// </summary>
    [Guid("40757F67-7CB3-45DF-8661-F7F78E3739D5")]
    [ComVisible(true)]
    public class LicenseManager : IDisposable, ILicenseManager {

        // Events
        public event EventHandler NetworkLicenseLost;
        /// <summary>
        /// Re-raised from the event of the record held in CurrentLicenseData, wrapping the original
        /// arguments. Status changes on copies or on replaced records never reach it, because the
        /// subscription follows the CurrentLicenseData setter.
        /// </summary>
        public event EventHandler<ProductStatusChangedEventArgs> ProductStatusChanged;

        /// <summary>
        /// Data needed for license
        /// </summary>
        [Serializable]
        public class LicenseData {
            /// <summary>
            /// The markers tag the optional fields that come after the first ten positions of the
            /// registry string. FromString matches them with StartsWith, so a marker that is a
            /// prefix of another (LV of LVD, HV of HVD) must be tested after the longer one.
            /// </summary>
            private const char Separator = '|';
            private const char BorrowedLicenseSeparator = ',';
            private const string RentalStartDateMarker = "RSD";
            private const string RentalEndDateMarker = "RED";
            private const string BorrowedLicenseMarker = "BORROWED";
            private const string TotalTrialDaysMarker = "TRIAL";
            private const string LowestVersionMarker = "LV";
            private const string HighestVersionMarker = "HV";
            private const string LowestVersionDescriptionMarker = "LVD";
            private const string HighestVersionDescriptionMarker = "HVD";
            private const string CurrentUserMarker = "CU";

            /// <summary>
            /// Raised only by the ProductStatus setter, and only when the new value differs from
            /// the stored one. Its arguments carry the new status and the old one, in that order.
            /// </summary>
            public event EventHandler<ProductStatusChangedEventArgs> ProductStatusChanged;

            /// <summary>
            /// Compared against the manager's product name when loading. A stored record whose name
            /// differs is discarded, both in InitInternal and in InitializeLicense.
            /// </summary>
            public string ProductName {
                get { return _productName; }
                set { _productName = value; }
            }

            /// <summary>
            /// Serial number of the single license. LicensePattern checks its format before
            /// activation and import. It stays empty while in trial, and CurrentSerialNumber
            /// returns it when neither a borrowed nor a network license is in use.
            /// </summary>
            public string ProductSN {
                get { return _productSN; }
                set { _productSN = value; }
            }

            /// <summary>
            /// ProductRC and ProductAC hold the request code and activation code as strings after a
            /// successful activation. DoSwappedActivation rebuilds RequestCode and ActivationCode
            /// objects from these two fields of an imported record.
            /// </summary>
            public string ProductRC {
                get { return _productRC; }
                set { _productRC = value; }
            }

            public string ProductAC {
                get { return _productAC; }
                set { _productAC = value; }
            }

            /// <summary>
            /// Only TrialUsesLeft does arithmetic with it, subtracting it from MaxRuns.
            /// InitializeLicense resets it to zero for a new trial or for a trial with no install
            /// date.
            /// </summary>
            public int ProductRuns {
                get { return _productRuns; }
                set { _productRuns = value; }
            }

            /// <summary>
            /// The setter is the single point where status changes become visible to
            /// LicenseManager. Its handler shows a message for non-normal statuses and saves, so
            /// direct assignments have side effects beyond the field.
            /// </summary>
            public ProductStatus ProductStatus {
                get { return _productStatus; }
                set {
                    // Comparing first keeps an assignment of the same status silent. No event,
                    // dialog or save follows a no-op write such as setting Active on an already
                    // active record.
                    if (_productStatus != value) {
                        var oldStatus = _productStatus;
                        _productStatus = value;
                        if (ProductStatusChanged != null) {
                            ProductStatusChanged(this, new ProductStatusChangedEventArgs(_productStatus, oldStatus));
                        }
                    }
                }
            }

            /// <summary>
            /// Start of the trial period in UTC. InitInternal counts whole days from here. A
            /// MinValue install date, or one more than two hours ahead of the current UTC time,
            /// ends the trial at once.
            /// </summary>
            public DateTime InstallUtcDateTime {
                get { return _installUtcDateTime; }
                set { _installUtcDateTime = value; }
            }

            /// <summary>
            /// Stamped with the current UTC time on every InitInternal. While in trial, a stored
            /// value more than two hours ahead of now marks the trial expired.
            /// </summary>
            public DateTime LastUsageUtcDateTime {
                get { return _lastUsageUtcDateTime; }
                set { _lastUsageUtcDateTime = value; }
            }

            /// <summary>
            /// MinValue means no subscription end. CheckSubscriptionExpirationDate,
            /// ExpirationDateRaw and ExpirationDateInfo test for it through
            /// DateTimeUtils.IsMinDateTime and then skip all date arithmetic.
            /// </summary>
            public DateTime ExpirationDate {
                get { return _expirationDate; }
                set { _expirationDate = value; }
            }

            /// <summary>
            /// Becomes true once the expired-subscription notice has been shown for this record.
            /// Both server refresh paths set it back to false whenever they receive a different
            /// expiration date, so a renewed date can be announced again.
            /// </summary>
            public bool ExpirationDateInfoShown {
                get { return _expirationDateInfoShown; }
                set { _expirationDateInfoShown = value; }
            }

            /// <summary>
            /// RentalStartDate and RentalEndDate are null when the license is not rented. When both
            /// are set, an active record becomes RentalExpired if today's local date falls before
            /// the start or after the end day. Both end days themselves still count as inside.
            /// </summary>
            public DateTime? RentalStartDate {
                get { return _rentalStartDate; }
                set { _rentalStartDate = value; }
            }

            public DateTime? RentalEndDate {
                get { return _rentalEndDate; }
                set { _rentalEndDate = value; }
            }

            /// <summary>
            /// Version bounds received from the server.
            /// CheckIfCurrentVersionIsSupportedForSingleLicense passes them to
            /// VersionsInterval.IsVersionValid. The two description fields are only used for
            /// display text in GenerateSupportedVersionsInfo.
            /// </summary>
            public string LowestVersion {
                get { return _lowestVersion; }
                set { _lowestVersion = value; }
            }

            public string HighestVersion {
                get { return _highestVersion; }
                set { _highestVersion = value; }
            }

            public string LowestVersionDescription {
                get { return _lowestVersionDescription; }
                set { _lowestVersionDescription = value; }
            }

            public string HighestVersionDescription {
                get { return _highestVersionDescription; }
                set { _highestVersionDescription = value; }
            }

            /// <summary>
            /// A non-null value is what IsUsingBorrowedLicense tests. Setting it switches the whole
            /// manager into borrowed mode and setting it back to null leaves that mode. In the
            /// registry string it is nested with commas inside a single pipe-separated field.
            /// </summary>
            public BorrowedLicenseData BorrowedLicense {
                get { return _borrowedLicense; }
                set { _borrowedLicense = value; }
            }

            /// <summary>
            /// Defaults to 14 in the field initializer. InitializeLicense overwrites it with its
            /// totalTrialDays argument on every call, including for a record that already exists.
            /// </summary>
            public int TotalTrialDays {
                get { return _totalTrialDays; }
                set { _totalTrialDays = value; }
            }

            /// <summary>
            /// Not part of Compare, so changing only this value does not count as a change for
            /// SaveLicenseData.
            /// </summary>
            public string CurrentUser {
                get {
                    // Blank includes whitespace-only text. The first read of an unset record
                    // stores the process's Windows user name, and later reads return that stored
                    // name.
                    if (string.IsNullOrWhiteSpace(_currentUser))
                        _currentUser = LicenseManager.CurrentUser;
                    return _currentUser;
                }
                set { _currentUser = value; }
            }

            /// <summary>
            /// The first six fields are positional and required. Fields seven to ten are positional
            /// and optional. All later fields are marker-tagged and may come in any order, and
            /// unknown pieces are skipped. For example "Tool|SN1|RC|AC|3|1" gives three runs,
            /// status cast from 1, and defaults for the rest, including 14 trial days.
            /// </summary>
            public static LicenseData FromString(string str) {
                LicenseData result = new LicenseData();
                string[] arr = str.Split(Separator);
                // With fewer than six pieces it throws ArgumentException. LoadRegLicense catches
                // that and returns null, so InitInternal then relies on the file copy alone.
                if (arr.Length < 6) {
                    throw new ArgumentException("Invalid parameter");
                }
                result.ProductName = arr[0];
                result.ProductSN = arr[1];
                result.ProductRC = arr[2];
                result.ProductAC = arr[3];
                // Convert.ToInt32, DateTime.Parse and bool.Parse throw FormatException on
                // malformed text. Such a failure abandons the whole record rather than only the
                // bad field.
                result.ProductRuns = Convert.ToInt32(arr[4]);
                result.ProductStatus = (ProductStatus)Convert.ToInt32(arr[5]);
                if (arr.Length > 6) {
                    // Dates are parsed with the current culture. This matches GetAsString, which
                    // writes them through StringBuilder.Append(DateTime) with the current culture,
                    // so both must run under the same culture settings to round-trip.
                    result.InstallUtcDateTime = DateTime.Parse(arr[6]);
                }
                if (arr.Length > 7) {
                    result.LastUsageUtcDateTime = DateTime.Parse(arr[7]);
                }
                if (arr.Length > 8) {
                    result.ExpirationDate = DateTime.Parse(arr[8]);
                }
                if (arr.Length > 9) {
                    result.ExpirationDateInfoShown = bool.Parse(arr[9]);
                }
                if (arr.Length > 10) {
                    // The loop starts at index 10, the first marker field. GetAsString ends every
                    // string with a separator, so the final piece is empty and falls through every
                    // branch.
                    for (int i = 10; i < arr.Length; i++) {
                        var str2 = arr[i];
                        // Each branch strips its marker and keeps the default when the remainder
                        // is empty. This matches GetAsString, which writes a bare marker for a
                        // null date, a null borrowed license or an empty version text.
                        if (str2.StartsWith(RentalStartDateMarker)) {
                            str2 = str2.Substring(RentalStartDateMarker.Length);
                            if (!string.IsNullOrEmpty(str2)) {
                                result.RentalStartDate = DateTime.Parse(str2);
                            }
                        } else if (str2.StartsWith(RentalEndDateMarker)) {
                            str2 = str2.Substring(RentalEndDateMarker.Length);
                            if (!string.IsNullOrEmpty(str2)) {
                                result.RentalEndDate = DateTime.Parse(str2);
                            }
                        } else if (str2.StartsWith(BorrowedLicenseMarker)) {
                            str2 = str2.Substring(BorrowedLicenseMarker.Length);
                            if (!string.IsNullOrEmpty(str2)) {
                                result.BorrowedLicense = BorrowedLicenseFromString(str2);
                            }
                        } else if (str2.StartsWith(TotalTrialDaysMarker)) {
                            str2 = str2.Substring(TotalTrialDaysMarker.Length);
                            if (!string.IsNullOrEmpty(str2)) {
                                int total;
                                // An unparseable trial-day count is ignored and the default of 14
                                // stays. A malformed date, by contrast, aborts the whole parse.
                                if (int.TryParse(str2, out total)) {
                                    result.TotalTrialDays = total;
                                }
                            }
                        } else if (str2.StartsWith(LowestVersionDescriptionMarker)) {
                            str2 = str2.Substring(LowestVersionDescriptionMarker.Length);
                            if (!string.IsNullOrEmpty(str2)) {
                                result.LowestVersionDescription = str2;
                            }
                        } else if (str2.StartsWith(HighestVersionDescriptionMarker)) {
                            str2 = str2.Substring(HighestVersionDescriptionMarker.Length);
                            if (!string.IsNullOrEmpty(str2)) {
                                result.HighestVersionDescription = str2;
                            }
                        } else if (str2.StartsWith(LowestVersionMarker)) {
                            str2 = str2.Substring(LowestVersionMarker.Length);
                            if (!string.IsNullOrEmpty(str2)) {
                                result.LowestVersion = str2;
                            }
                        } else if (str2.StartsWith(HighestVersionMarker)) {
                            str2 = str2.Substring(HighestVersionMarker.Length);
                            if (!string.IsNullOrEmpty(str2)) {
                                result.HighestVersion = str2;
                            }
                        } else if (str2.StartsWith(CurrentUserMarker)) {
                            str2 = str2.Substring(CurrentUserMarker.Length);
                            if (!string.IsNullOrEmpty(str2)) {
                                result.CurrentUser = str2;
                            } else {
                                result.CurrentUser = LicenseManager.CurrentUser;
                            }
                        }
                    }
                }
                return result;
            }

            /// <summary>
            /// Writes the ten positional fields, then nine marker fields, each followed by a
            /// separator. A fresh trial record ends like
            /// "...|RSD|RED|BORROWED|TRIAL14|LV|HV|LVD|HVD|CUname|". A '|' inside any value would
            /// shift the fields when read back by FromString.
            /// </summary>
            public string GetAsString() {
                StringBuilder tmp = new StringBuilder();
                tmp.Append(_productName); tmp.Append(Separator);
                tmp.Append(_productSN); tmp.Append(Separator);
                tmp.Append(_productRC); tmp.Append(Separator);
                tmp.Append(_productAC); tmp.Append(Separator);
                tmp.Append(_productRuns); tmp.Append(Separator);
                // The status is stored as its integer value, which FromString casts back into
                // ProductStatus.
                tmp.Append((int)_productStatus); tmp.Append(Separator);
                // The three dates and the bool go out in current-culture text, matching the
                // parsing in FromString.
                tmp.Append(InstallUtcDateTime); tmp.Append(Separator);
                tmp.Append(LastUsageUtcDateTime); tmp.Append(Separator);
                tmp.Append(ExpirationDate); tmp.Append(Separator);
                tmp.Append(ExpirationDateInfoShown); tmp.Append(Separator);
                tmp.Append(RentalStartDateMarker);
                if (RentalStartDate.HasValue) {
                    tmp.Append(RentalStartDate.Value);
                }
                tmp.Append(Separator);
                tmp.Append(RentalEndDateMarker);
                if (RentalEndDate.HasValue) {
                    tmp.Append(RentalEndDate.Value);
                }
                tmp.Append(Separator);
                tmp.Append(BorrowedLicenseMarker);
                if (BorrowedLicense != null) {
                    // The nested borrowed record goes inside this one field, joined with commas,
                    // so none of its values may contain '|' or ','.
                    tmp.Append(BorrowedLicenseToString(BorrowedLicense));
                }
                tmp.Append(Separator);
                tmp.Append(TotalTrialDaysMarker);
                tmp.Append(TotalTrialDays);
                tmp.Append(Separator);
                tmp.Append(LowestVersionMarker);
                if (!string.IsNullOrEmpty(LowestVersion)) {
                    tmp.Append(LowestVersion);
                }
                tmp.Append(Separator);
                tmp.Append(HighestVersionMarker);
                if (!string.IsNullOrEmpty(HighestVersion)) {
                    tmp.Append(HighestVersion);
                }
                tmp.Append(Separator);
                tmp.Append(LowestVersionDescriptionMarker);
                if (!string.IsNullOrEmpty(LowestVersionDescription)) {
                    tmp.Append(LowestVersionDescription);
                }
                tmp.Append(Separator);
                tmp.Append(HighestVersionDescriptionMarker);
                if (!string.IsNullOrEmpty(HighestVersionDescription)) {
                    tmp.Append(HighestVersionDescription);
                }
                tmp.Append(Separator);
                tmp.Append(CurrentUserMarker);
                // Reading CurrentUser here fills an empty stored user with the current Windows
                // user name, so the CU piece always carries a name.
                if (!string.IsNullOrEmpty(CurrentUser)) {
                    tmp.Append(CurrentUser);
                }
                tmp.Append(Separator);
                return tmp.ToString();
            }

            /// <summary>
            /// Writes the ten borrowed fields in the order BorrowedLicenseFromString reads them.
            /// Null strings append nothing, and both dates use current-culture text.
            /// </summary>
            private static string BorrowedLicenseToString(BorrowedLicenseData data) {
                StringBuilder tmp = new StringBuilder();
                tmp.Append(data.License); tmp.Append(BorrowedLicenseSeparator);
                tmp.Append(data.MasterNetworkLicense); tmp.Append(BorrowedLicenseSeparator);
                tmp.Append(data.StartDate); tmp.Append(BorrowedLicenseSeparator);
                tmp.Append(data.EndDate); tmp.Append(BorrowedLicenseSeparator);
                tmp.Append(data.NetworkLicenseServerAddress); tmp.Append(BorrowedLicenseSeparator);
                tmp.Append(data.Version); tmp.Append(BorrowedLicenseSeparator);
                tmp.Append(data.LowestVersion); tmp.Append(BorrowedLicenseSeparator);
                tmp.Append(data.HighestVersion); tmp.Append(BorrowedLicenseSeparator);
                tmp.Append(data.LowestVersionDescription); tmp.Append(BorrowedLicenseSeparator);
                tmp.Append(data.HighestVersionDescription);
                return tmp.ToString();
            }

            /// <summary>
            /// The first five pieces are required and the later five are optional. A string written
            /// with only "License,Master,start,end,server" leaves Version and the four version
            /// fields null.
            /// </summary>
            private static BorrowedLicenseData BorrowedLicenseFromString(string data) {
                string[] arr = data.Split(BorrowedLicenseSeparator);
                // Throws ArgumentException for fewer than five pieces. FromString does not catch
                // it, so the whole registry record fails to load.
                if (arr.Length < 5) {
                    throw new ArgumentException("Invalid argument");
                }
                BorrowedLicenseData tmp = new BorrowedLicenseData() {
                    License = arr[0],
                    MasterNetworkLicense = arr[1],
                    StartDate = DateTime.Parse(arr[2]),
                    EndDate = DateTime.Parse(arr[3]),
                    NetworkLicenseServerAddress = arr[4]
                };
                if (arr.Length > 5) {
                    tmp.Version = arr[5];
                }
                if (arr.Length > 6) {
                    tmp.LowestVersion = arr[6];
                }
                if (arr.Length > 7) {
                    tmp.HighestVersion = arr[7];
                }
                if (arr.Length > 8) {
                    tmp.LowestVersionDescription = arr[8];
                }
                if (arr.Length > 9) {
                    tmp.HighestVersionDescription = arr[9];
                }
                return tmp;
            }

            /// <summary>
            /// Snapshot of the last loaded or successfully file-saved state. XmlIgnore keeps it out
            /// of the XML file. SaveLicenseData compares the live record against it to decide
            /// whether anything must be written.
            /// </summary>
            [XmlIgnore]
            public LicenseData SaveCopy {
                get { return _saveCopy; }
                set { _saveCopy = value; }
            }

            /// <summary>
            /// Builds a new record from the current values, with the nested borrowed license
            /// duplicated through its own Copy. The new object has no event subscribers, so
            /// assigning ProductStatus in the initializer raises nothing.
            /// </summary>
            public LicenseData Copy() {
                LicenseData tmp = new LicenseData() {
                    ProductName = _productName.StringCopy(),
                    ProductSN = _productSN.StringCopy(),
                    ProductRC = _productRC.StringCopy(),
                    ProductAC = _productAC.StringCopy(),
                    ProductRuns = _productRuns,
                    ProductStatus = _productStatus,
                    InstallUtcDateTime = InstallUtcDateTime,
                    LastUsageUtcDateTime = LastUsageUtcDateTime,
                    ExpirationDate = ExpirationDate,
                    ExpirationDateInfoShown = ExpirationDateInfoShown,
                    RentalStartDate = RentalStartDate,
                    RentalEndDate = RentalEndDate,
                    LowestVersion = LowestVersion.StringCopy(),
                    HighestVersion = HighestVersion.StringCopy(),
                    LowestVersionDescription = LowestVersionDescription.StringCopy(),
                    HighestVersionDescription = HighestVersionDescription.StringCopy(),
                    BorrowedLicense = (BorrowedLicense != null) ? BorrowedLicense.Copy() : null,
                    TotalTrialDays = TotalTrialDays,
                    CurrentUser = CurrentUser.StringCopy()
                };
                return tmp;
            }

            /// <summary>
            /// Strings are compared with StringUtils.CompareStrings, ignoring case under the
            /// current culture. Counts, statuses, dates and the bool must match exactly.
            /// CurrentUser is not among the compared fields.
            /// </summary>
            public bool Compare(LicenseData second) {
                // The cast to object makes this a reference test. Using == directly would re-enter
                // the overloaded operator, which calls back into Compare.
                if ((object)second == null)
                    return false;
                if (!StringUtils.CompareStrings(_productName, second._productName, StringComparison.CurrentCultureIgnoreCase))
                    return false;
                if (!StringUtils.CompareStrings(_productSN, second._productSN, StringComparison.CurrentCultureIgnoreCase))
                    return false;
                if (!StringUtils.CompareStrings(_productRC, second._productRC, StringComparison.CurrentCultureIgnoreCase))
                    return false;
                if (!StringUtils.CompareStrings(_productAC, second._productAC, StringComparison.CurrentCultureIgnoreCase))
                    return false;
                if (_productRuns != second._productRuns)
                    return false;
                if (_productStatus != second._productStatus)
                    return false;
                if (InstallUtcDateTime != second.InstallUtcDateTime)
                    return false;
                if (LastUsageUtcDateTime != second.LastUsageUtcDateTime)
                    return false;
                if (ExpirationDate != second.ExpirationDate)
                    return false;
                if (ExpirationDateInfoShown != second.ExpirationDateInfoShown)
                    return false;
                if (RentalStartDate != second.RentalStartDate)
                    return false;
                if (RentalEndDate != second.RentalEndDate)
                    return false;
                if (!StringUtils.CompareStrings(LowestVersion, second.LowestVersion, StringComparison.CurrentCultureIgnoreCase))
                    return false;
                if (!StringUtils.CompareStrings(HighestVersion, second.HighestVersion, StringComparison.CurrentCultureIgnoreCase))
                    return false;
                if (!StringUtils.CompareStrings(LowestVersionDescription, second.LowestVersionDescription, StringComparison.CurrentCultureIgnoreCase))
                    return false;
                if (!StringUtils.CompareStrings(HighestVersionDescription, second.HighestVersionDescription, StringComparison.CurrentCultureIgnoreCase))
                    return false;
                // Uses the overloaded BorrowedLicenseData operator, so this is a field-by-field
                // comparison in which two nulls count as equal.
                if (BorrowedLicense != second.BorrowedLicense)
                    return false;
                if (TotalTrialDays != second.TotalTrialDays)
                    return false;
                return true;
            }

            /// <summary>
            /// Hides object.Equals and backs both operators. Two nulls are equal and a single null
            /// is not. Otherwise both arguments are cast to LicenseData, so other types throw
            /// InvalidCastException.
            /// </summary>
            public static bool Equals(object first, object second) {
                if (first == null && second == null) {
                    return true;
                } else if (first == null) {
                    return false;
                } else if (second == null) {
                    return false;
                } else {
                    return ((LicenseData)first).Compare((LicenseData)second);
                }
            }

            /// <summary>
            /// Returns false for null or any other type, and otherwise compares field by field
            /// through Compare.
            /// </summary>
            public override bool Equals(object second) {
                if (second == null) {
                    return false;
                } else {
                    return (second is LicenseData) && (this.Compare((LicenseData)second));
                }
            }

            /// <summary>
            /// Because == and != are overloaded, every null test on a LicenseData in this file runs
            /// through the static Equals and Compare rather than a reference check.
            /// </summary>
            public static bool operator ==(LicenseData first, LicenseData second) {
                return LicenseData.Equals(first, second);
            }

            public static bool operator !=(LicenseData first, LicenseData second) {
                return !LicenseData.Equals(first, second);
            }

            /// <summary>
            /// Multiplication binds tighter than XOR, so each step is (result * 3) ^ hash. With an
            /// empty ProductName the first step gives 21 ^ 0 = 21. Empty strings and a null
            /// borrowed record contribute 0.
            /// </summary>
            public override int GetHashCode() {
                int result = 7;
                result = result * 3 ^ (string.IsNullOrEmpty(ProductName) ? 0 : ProductName.GetHashCode());
                result = result * 3 ^ (string.IsNullOrEmpty(ProductSN) ? 0 : ProductSN.GetHashCode());
                result = result * 3 ^ (string.IsNullOrEmpty(ProductRC) ? 0 : ProductRC.GetHashCode());
                result = result * 3 ^ (string.IsNullOrEmpty(ProductAC) ? 0 : ProductAC.GetHashCode());
                result = result * 3 ^ ProductRuns.GetHashCode();
                result = result * 3 ^ ProductStatus.GetHashCode();
                result = result * 3 ^ InstallUtcDateTime.GetHashCode();
                result = result * 3 ^ LastUsageUtcDateTime.GetHashCode();
                result = result * 3 ^ ExpirationDate.GetHashCode();
                result = result * 3 ^ ExpirationDateInfoShown.GetHashCode();
                result = result * 3 ^ RentalStartDate.GetHashCode();
                result = result * 3 ^ RentalEndDate.GetHashCode();
                result = result * 3 ^ (string.IsNullOrEmpty(LowestVersion) ? 0 : LowestVersion.GetHashCode());
                result = result * 3 ^ (string.IsNullOrEmpty(HighestVersion) ? 0 : HighestVersion.GetHashCode());
                result = result * 3 ^ (string.IsNullOrEmpty(LowestVersionDescription) ? 0 : LowestVersionDescription.GetHashCode());
                result = result * 3 ^ (string.IsNullOrEmpty(HighestVersionDescription) ? 0 : HighestVersionDescription.GetHashCode());
                result = result * 3 ^ (BorrowedLicense == null ? 0 : BorrowedLicense.GetHashCode());
                result = result * 3 ^ TotalTrialDays.GetHashCode();
                return result;
            }

            /// <summary>
            /// Builds a record from an acquirer so the network license can be shown like a single
            /// one. ProductSN takes the master license, RC, AC, runs and install dates keep their
            /// defaults, and the user is the current Windows user.
            /// </summary>
            public static explicit operator LicenseData(NetworkLicenseAcquirer networkLicense) {
                var result = new LicenseData() {
                    ProductName = networkLicense.ProductName,
                    ProductSN = networkLicense.MasterLicense,

                    ExpirationDate = networkLicense.ExpirationDate,
                    ExpirationDateInfoShown = networkLicense.ExpirationDateInfoShown,
                    RentalStartDate = networkLicense.RentalStartDate,
                    RentalEndDate = networkLicense.RentalEndDate,
                    LowestVersion = networkLicense.LowestVersion,
                    HighestVersion = networkLicense.HighestVersion,
                    LowestVersionDescription = networkLicense.LowestVersionDescription,
                    HighestVersionDescription = networkLicense.HighestVersionDescription,
                    CurrentUser = LicenseManager.CurrentUser
                };

                // Only a successful acquisition maps to Active and only a rental expiry to
                // RentalExpired. Every other acquirer state, including states still in progress,
                // maps to Disabled.
                switch (networkLicense.State) {
                    case StatusCode.AcquireSucceeded: {
                            result.ProductStatus = Swp.ProductStatus.Active; 
                            break;
                        }
                    case StatusCode.RentalExpired: {
                            result.ProductStatus = Swp.ProductStatus.RentalExpired;
                            break;
                        }
                    default: {
                            result.ProductStatus = Swp.ProductStatus.Disabled;
                            break;
                        }
                }
                return result;
            }

            /// <summary>
            /// _productName has no initializer and starts null, while the serial number, request
            /// code, activation code and user start empty. The XML serializer and FromString
            /// overwrite these through the public setters.
            /// </summary>
            private string _productName;
            private BorrowedLicenseData _borrowedLicense;
            private string _productSN = string.Empty;
            private string _productRC = string.Empty;
            private string _productAC = string.Empty;
            private int _productRuns = 0;
            /// <summary>
            /// A record created with new starts in Trial with 14 days, zero runs, MinValue dates
            /// and no rental, borrowed or version data.
            /// </summary>
            private ProductStatus _productStatus = Swp.ProductStatus.Trial;
            private DateTime _installUtcDateTime = DateTime.MinValue;
            private DateTime _lastUsageUtcDateTime = DateTime.MinValue;
            private DateTime _expirationDate = DateTime.MinValue;
            private bool _expirationDateInfoShown = false;
            private DateTime? _rentalStartDate = null;
            private DateTime? _rentalEndDate = null;
            private string _lowestVersion = null;
            private string _highestVersion = null;
            private string _lowestVersionDescription = null;
            private string _highestVersionDescription = null;
            private int _totalTrialDays = 14;
            private string _currentUser = string.Empty;

            /// <summary>
            /// Only set through SaveCopy, by LoadFileLicense, LoadRegLicense and SaveFileLicense.
            /// </summary>
            private LicenseData _saveCopy = null;
        }

        /// <summary>
        /// Data needed for borrowed license
        /// </summary>
        public class BorrowedLicenseData {
            /// <summary>
            /// Identifier of the borrowed license. It is sent back to the network license server by
            /// ReturnBorrowedLicense and by ConfirmBorrowedLicenseValidity, and shown by
            /// LicenseInfo.
            /// </summary>
            public string License { get; set; }
            /// <summary>
            /// Serial number of the network license the borrow came from. While borrowing,
            /// CurrentSerialNumber returns this value.
            /// </summary>
            public string MasterNetworkLicense { get; set; }
            public DateTime StartDate { get; set; }
            /// <summary>
            /// CheckBorrowedLicenseEndDate compares this date with today's local date and tries an
            /// automatic return once the date has passed.
            /// </summary>
            public DateTime EndDate { get; set; }
            /// <summary>
            /// The server used for returning and for confirming validity.
            /// ConfirmBorrowedLicenseValidity falls back to NetworkLicenseServerAddress when this
            /// is empty.
            /// </summary>
            public string NetworkLicenseServerAddress { get; set; }
            /// <summary>
            /// The product version at the time of borrowing, taken from the manager's version
            /// string in BorrowLicense.
            /// </summary>
            public string Version { get; set; }
            public string LowestVersion { get; set; }
            public string HighestVersion { get; set; }
            public string LowestVersionDescription { get; set; }
            public string HighestVersionDescription { get; set; }

            /// <summary>
            /// Field-by-field duplicate, used by LicenseData.Copy for the SaveCopy snapshot.
            /// </summary>
            public BorrowedLicenseData Copy() {
                BorrowedLicenseData result = new BorrowedLicenseData() {
                    License = License.StringCopy(),
                    MasterNetworkLicense = MasterNetworkLicense.StringCopy(),
                    StartDate = StartDate,
                    EndDate = EndDate,
                    NetworkLicenseServerAddress = NetworkLicenseServerAddress.StringCopy(),
                    Version = Version.StringCopy(),
                    LowestVersion = LowestVersion.StringCopy(),
                    HighestVersion = HighestVersion.StringCopy(),
                    LowestVersionDescription = LowestVersionDescription.StringCopy(),
                    HighestVersionDescription = HighestVersionDescription.StringCopy()
                };
                return result;
            }

            /// <summary>
            /// All ten fields take part. Strings are compared ignoring case under the current
            /// culture, and the dates must match exactly.
            /// </summary>
            public bool Compare(BorrowedLicenseData second) {
                if ((object)second == null)
                    return false;
                if (!StringUtils.CompareStrings(License, second.License, StringComparison.CurrentCultureIgnoreCase))
                    return false;
                if (!StringUtils.CompareStrings(MasterNetworkLicense, second.MasterNetworkLicense, StringComparison.CurrentCultureIgnoreCase))
                    return false;
                if (StartDate != second.StartDate)
                    return false;
                if (EndDate != second.EndDate)
                    return false;
                if (!StringUtils.CompareStrings(NetworkLicenseServerAddress, second.NetworkLicenseServerAddress, StringComparison.CurrentCultureIgnoreCase))
                    return false;
                if (!StringUtils.CompareStrings(Version, second.Version, StringComparison.CurrentCultureIgnoreCase))
                    return false;
                if (!StringUtils.CompareStrings(LowestVersion, second.LowestVersion, StringComparison.CurrentCultureIgnoreCase))
                    return false;
                if (!StringUtils.CompareStrings(HighestVersion, second.HighestVersion, StringComparison.CurrentCultureIgnoreCase))
                    return false;
                if (!StringUtils.CompareStrings(LowestVersionDescription, second.LowestVersionDescription, StringComparison.CurrentCultureIgnoreCase))
                    return false;
                if (!StringUtils.CompareStrings(HighestVersionDescription, second.HighestVersionDescription, StringComparison.CurrentCultureIgnoreCase))
                    return false;
                return true;
            }

            /// <summary>
            /// Backs == and !=: two nulls are equal, a single null is not, and otherwise both
            /// arguments are cast and compared with Compare.
            /// </summary>
            public static bool Equals(object first, object second) {
                if (first == null && second == null) {
                    return true;
                } else if (first == null) {
                    return false;
                } else if (second == null) {
                    return false;
                } else {
                    return ((BorrowedLicenseData)first).Compare((BorrowedLicenseData)second);
                }
            }

            public override bool Equals(object second) {
                if (second == null) {
                    return false;
                } else {
                    return (second is BorrowedLicenseData) && (this.Compare((BorrowedLicenseData)second));
                }
            }

            public static bool operator ==(BorrowedLicenseData first, BorrowedLicenseData second) {
                return BorrowedLicenseData.Equals(first, second);
            }

            public static bool operator !=(BorrowedLicenseData first, BorrowedLicenseData second) {
                return !BorrowedLicenseData.Equals(first, second);
            }

            /// <summary>
            /// Same fold as LicenseData: (result * 3) ^ hash, starting from 7, with empty strings
            /// contributing 0.
            /// </summary>
            public override int GetHashCode() {
                int result = 7;
                result = result * 3 ^ (string.IsNullOrEmpty(License) ? 0 : License.GetHashCode());
                result = result * 3 ^ (string.IsNullOrEmpty(MasterNetworkLicense) ? 0 : MasterNetworkLicense.GetHashCode());
                result = result * 3 ^ StartDate.GetHashCode();
                result = result * 3 ^ EndDate.GetHashCode();
                result = result * 3 ^ (string.IsNullOrEmpty(NetworkLicenseServerAddress) ? 0 : NetworkLicenseServerAddress.GetHashCode());
                result = result * 3 ^ (string.IsNullOrEmpty(Version) ? 0 : Version.GetHashCode());
                result = result * 3 ^ (string.IsNullOrEmpty(LowestVersion) ? 0 : LowestVersion.GetHashCode());
                result = result * 3 ^ (string.IsNullOrEmpty(HighestVersion) ? 0 : HighestVersion.GetHashCode());
                result = result * 3 ^ (string.IsNullOrEmpty(LowestVersionDescription) ? 0 : LowestVersionDescription.GetHashCode());
                result = result * 3 ^ (string.IsNullOrEmpty(HighestVersionDescription) ? 0 : HighestVersionDescription.GetHashCode());
                return result;
            }
        }

        // Constants
        private const int MaxRuns = 100;
        /// <summary>
        /// The product name is appended directly, so the trailing backslash is required. For
        /// product "Tool" the key becomes the PlantTools path ending in "\Tool".
        /// </summary>
        private const string HKLMDefaultRegKey = "HKEY_LOCAL_MACHINE\\Software\\FenroNor\\PlantTools\\";
        /// <summary>
        /// Port used in every request to the network license server: borrowing, returning,
        /// confirming, and acquisition through NetworkLicenseAcquirer.
        /// </summary>
        private const int NetworkLicenseServerPort = 19801;
        /// <summary>
        /// Names of registry values under the product key. The registry methods below write and
        /// read the same names as string literals.
        /// </summary>
        private const string SettingsRegValName = "Settings";
        private const string UseNetworkLicenseRegValName = "UseNetworkLicense";
        private const string NetworkLicenseServerAddressRegValName = "NetworkLicenseServerAddress";
        private const string NetworkLicenseExpirationDateInfoShownRegValName = "NetworkLicenseExpirationDateInfoShown";
        /// <summary>
        /// Inserted twice into the FileDialogLicenseFilter resource format.
        /// </summary>
        private const string LicenseFileExtension = "lic";

        // Data
        private string _productName;
        /// <summary>
        /// May be empty. In that case the version checks treat every version as supported and the
        /// network requests omit the CurrentVersion header.
        /// </summary>
        private string _productVersion;
        /// <summary>
        /// Path of the encrypted XML license file, used by every save of the live record.
        /// </summary>
        private string _licFile;
        private string _serverUrl;
        /// <summary>
        /// Full registry path including the HKEY_LOCAL_MACHINE root name, as Registry.GetValue and
        /// SetValue expect.
        /// </summary>
        private string _registryKey;
        private IConnectionSettings _connSettings;
        /// <summary>
        /// Assign only through CurrentLicenseData, so the status-change subscription moves with the
        /// object.
        /// </summary>
        private LicenseData _currentLicenseData = null;
        /// <summary>
        /// _useNetworkLicense, _networkLicenseServerAddress and
        /// _networkLicenseExpirationDateInfoShown are read from the registry at the end of
        /// InitInternal. Their property setters write all three back whenever one of them changes.
        /// </summary>
        private bool _useNetworkLicense = false;
        private string _networkLicenseServerAddress = "localhost";
        private bool _networkLicenseExpirationDateInfoShown = false;
        /// <summary>
        /// One acquirer per server. AcquireNetworkLicense replaces it when the server name changes,
        /// and ReleaseNetworkLicenseInternal closes it and sets it to null.
        /// </summary>
        private NetworkLicenseAcquirer _nwLicenseAcq = null;
        private Form _owner = null;
        /// <summary>
        /// Kept so ShowActivationForm can skip opening a second dialog while one is still visible.
        /// </summary>
        private ActivationForm _activationForm = null;
        /// <summary>
        /// Limits the automatic activation form in trial mode to the first CheckLicense of this
        /// manager.
        /// </summary>
        private bool _activationFormShownInTrialMode = false;
        /// <summary>
        /// Shared by the single-license and borrowed-license version checks, whichever ran last. It
        /// also gates IsLicenseValid, IsExportAllowed and IsCheckForUpdateAllowed.
        /// </summary>
        private bool _currentVersionSupported = true;
        /// <summary>
        /// Set at the start of InitInternal. A later Init or constructor call sees it and returns
        /// without reloading anything.
        /// </summary>
        private bool _initialized = false;

        /// <summary>
        /// Computed only in InitInternal for trial records. It is 0 whenever the trial has expired
        /// or the record is not a trial.
        /// </summary>
        private int _trialDaysLeft = 0;
        /// <summary>
        /// Once true, the background server query in StartCheckLicenseInfo is not started again.
        /// Passing checkNow to CheckLicense clears it, and a successful activation sets it because
        /// the activation response already carries the server data.
        /// </summary>
        private bool _licenseInfoChecked = false;

        /// <summary>
        /// Holds the running background query. Both completion handlers set it back to null.
        /// </summary>
        private CheckLicenseInfoOperation _checkLicenseInfoOp = null;

        /// <summary>
        /// The large start value keeps the "not negative" test in IsCheckForUpdateAllowed passing
        /// until an expiration date has actually been evaluated.
        /// </summary>
        private int _subscriptionTotalDays = 999999;
        /// <summary>
        /// Static, so the subscription notice appears at most once per process, even across several
        /// managers.
        /// </summary>
        private static bool _subscriptionExpirationInfoShownInSession = false;

        /// <summary>
        /// Asks LogHelper for the logger on every access instead of caching it.
        /// </summary>
        private static ILog Log {
            get { return LogHelper.Log(); }
        }

        public static LicenseManager Instance {
            get { return _instance; }
        }

        /// <summary>
        /// Only registers the object as Instance. Init must follow, since most public members throw
        /// ProductLicenseNotInitialized until it has run.
        /// </summary>
        public LicenseManager() {
            _instance = this;
        }
        /// <summary>
        /// Same as calling the default constructor and then Init. InitInternal sets Instance
        /// itself.
        /// </summary>
        public LicenseManager(string serverUrl, string productName, string productVersion, string licenseFile,
          IConnectionSettings connectionSettings, string hklmRegistryKeyPath = null) {
            InitInternal(serverUrl, productName, productVersion, licenseFile, connectionSettings, hklmRegistryKeyPath);
        }

        #region "LicenseManager Destructors/Finalizers"
        /// <summary>
        /// Runs the same two releases as Dispose. Each of them catches its own exceptions, so
        /// nothing escapes the finalizer thread.
        /// </summary>
        ~LicenseManager() {
            // just release network license
            ReleaseSingleLicenseInternal();
            ReleaseNetworkLicenseInternal();
        }
        #endregion

        #region "IDisposable Members"
        /// <summary>
        /// Free used resources
        /// </summary>
        public void Dispose() {
            // The single-license release runs first and writes the record with an empty user. The
            // network acquirer is closed afterwards.
            ReleaseSingleLicenseInternal();
            ReleaseNetworkLicenseInternal();
        }
        #endregion

        #region "Properties Setup"

        public LicenseData CurrentLicenseData {
            get {
                return _currentLicenseData;
            }
            set {
                // Detaching from the old record stops its later status changes from triggering
                // dialogs, events and saves through this manager.
                if (_currentLicenseData != null) {
                    _currentLicenseData.ProductStatusChanged -= OnLicenseDataProductStatusChanged;
                }
                _currentLicenseData = value;
                if (_currentLicenseData != null) {
                    _currentLicenseData.ProductStatusChanged += OnLicenseDataProductStatusChanged;
                }
            }
        }

        #endregion

        #region "Other Setup"

        private void OnLicenseDataProductStatusChanged(object sender, ProductStatusChangedEventArgs e) {

            // The LicenseData setter already filters equal values. This test guards against events
            // raised with equal statuses from elsewhere.
            if (e.NewProductStatus != e.OldProductStatus) {

                // Active and Trial are the normal states. Any other new status goes to
                // CheckLicenseMessage, which only has text for Swapped, Disabled, RentalExpired
                // and Active, so TrialExpired produces no dialog there.
                if (!(e.NewProductStatus == ProductStatus.Active ||
                        e.NewProductStatus == ProductStatus.Trial)) {

                    CheckLicenseMessage(false, e.NewProductStatus);
                }
                if (ProductStatusChanged != null) {
                    ProductStatusChanged(this, new ProductStatusChangedEventArgs(e));
                }

                // Persists the new status at once, so callers that change ProductStatus get it
                // saved even without their own save. While _isInUse is set during InitInternal,
                // SaveLicenseData skips this write.
                SaveLicenseData(_licFile, _registryKey, CurrentLicenseData, false);
            }
        }

        /// <summary>
        /// Exports license data.
        /// </summary>
        /// <param name="file">File name</param>
        public void ExportLicense(string file) {
            // Export only works on an initialized manager holding an active single license.
            if (!_initialized) {
                throw new SwpException(StatusCode.ProductLicenseNotInitialized, "License not initialized");
            }
            if (CurrentLicenseData.ProductStatus != ProductStatus.Active) {
                throw new SwpException(StatusCode.FailedToExportLicense, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_FailedToExportLicense);
            }
            try {
                // CryptoHelper writes the whole record encrypted with the export key and IV.
                // ImportLicense decrypts with the same pair, so both sides must stay in step.
                CryptoHelper.SymEncrypt(file, CurrentLicenseData, SwpKeys.ExportImportSymKey, SwpKeys.ExportImportSymIV);
                GenericDialog.ShowWarning(35,
                    null
                  , FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_LicenseExported_MainInstruction
                  , string.Join("|", new List<string> { string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_LicenseExported_Content_Success, Path.GetFileName(file), Path.GetDirectoryName(file)) }));
                // Pre-registers dialog id 40. The Swapped status set below makes the status
                // handler call CheckLicenseMessage, whose Swapped text defaults to id 40, and that
                // second dialog is thereby suppressed after the export notice.
                DoNotShowSoonAgainDialog(40);
            } catch (Exception ex) {
                // Encryption and dialog failures are rethrown as FailedToExportLicense. The status
                // then stays Active and nothing is saved.
                throw new SwpException(StatusCode.FailedToExportLicense, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_FailedToExportLicense, ex);
            }
            // Swapped marks this machine's copy as exported. Import and activation become allowed
            // again and IsLicenseValid turns false. The status change triggers its own save
            // through the event handler.
            CurrentLicenseData.ProductStatus = ProductStatus.Swapped;
            CurrentLicenseData.CurrentUser = CurrentUser;
            SaveLicenseData(_licFile, _registryKey, CurrentLicenseData, false);
        }

        /// <summary>
        /// Imports license data.
        /// </summary>
        /// <param name="file">File name</param>
        public void ImportLicense(string file) {
            if (!_initialized) {
                throw new SwpException(StatusCode.ProductLicenseNotInitialized, "License not initialized");
            }
            // IsImportAllowed refuses while borrowing, while a network license is acquired, and
            // when the single license is already Active.
            if (!IsImportAllowed) {
                throw new SwpException(StatusCode.ProductFailedLicensesToImport, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_FailedToImportLicense);
            }
            string serialNumber = null;
            try {
                LicenseData importedLicenseData =
                  (LicenseData)CryptoHelper.SymDecrypt(file, typeof(LicenseData), SwpKeys.ExportImportSymKey, SwpKeys.ExportImportSymIV);
                // The format is checked before any server call. A malformed serial number fails
                // here as a plain exception, while serialNumber is still null.
                if (!LicensePattern.IsValidSerialNumberFormat(importedLicenseData.ProductSN)) {
                    throw new Exception(FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_InvalidSerialNumber);
                }
                serialNumber = importedLicenseData.ProductSN;
                // The server decides whether the swap is allowed. On success CurrentLicenseData
                // becomes Active with the imported serial number and is saved. Refusals arrive as
                // SwpException with a specific code.
                DoSwappedActivation(importedLicenseData);
                GenericDialog.ShowInfo(36
                  , null
                  , FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_LicenseImport_MainInstruction
                  , string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_LicenseImport_Content, serialNumber)
                );
                // A successful import switches to single-license mode. The setter writes the
                // registry only if the value actually changed.
                UseNetworkLicense = false;
            } catch (SwpException e) {
                // The SwpException carries the code that CheckLicenseMessage maps to a title and
                // text. For OutOfRentalPeriod it also carries the server response and the imported
                // record, so the rental period and serial number can be shown.
                Instance.CheckLicenseMessage(false, ProductStatus.Disabled, false, false, false, null, e, StatusCode.None);
            } catch (Exception) {
                // The serial number appears in the text only if the format check passed before the
                // failure happened.
                string errDescrTxt = (!String.IsNullOrEmpty(serialNumber)) ?
                    string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_FailedToImportLicenseSN, (object)serialNumber) :
                    FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_FailedToImportLicense;
                Log.Info(errDescrTxt);
                string content = errDescrTxt;
                // When the current record has both rental dates, the period is appended on a new
                // line in dd-MMM-yyyy form.
                if (CurrentLicenseData.RentalStartDate.HasValue && CurrentLicenseData.RentalEndDate.HasValue) {
                    var rentalInfo = string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_FailedToImportLicense_Content0_Add, CurrentLicenseData.RentalStartDate.Value.Date.ToString("dd-MMM-yyyy"), CurrentLicenseData.RentalEndDate.Value.Date.ToString("dd-MMM-yyyy"));
                    content = string.Join(Environment.NewLine, new List<string> { errDescrTxt, rentalInfo });
                }
                GenericDialog.ShowInfo(1115
                  , null
                  , FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_FailedToImportLicense_Instruction
                  , string.Join("|", new List<string> { content })
                );
            }
        }

        /// <summary>
        /// Activates license with default serial number.
        /// </summary>
        public void Activate() {
            // Opens the activation dialog positioned over its owner. Any exception is logged and
            // rethrown unchanged.
            try {
                Log.Debug("[Activate] - enter");
                if (!_initialized) {
                    throw new SwpException(StatusCode.ProductLicenseNotInitialized, "License not initialized");
                }
                ShowActivationForm();
            } catch (Exception ex) {
                Log.Debug("[Activate] - exception", ex);
                throw;
            } finally {
                Log.Debug("[Activate] - leave");
            }
        }

        /// <summary>
        /// Activates license with given serial number.
        /// </summary>
        /// <param name="centerScreen">Center screen for ActivationForm</param>
        public void Activate(bool centerScreen) {
            // Same as Activate(), but centerScreen true places the dialog at the screen centre
            // instead of over the owner.
            try {
                Log.Debug("[Activate] - enter");
                if (!_initialized) {
                    throw new SwpException(StatusCode.ProductLicenseNotInitialized, "License not initialized");
                }
                ShowActivationForm(centerScreen);
            } catch (Exception ex) {
                Log.Debug("[Activate] - exception", ex);
                throw;
            } finally {
                Log.Debug("[Activate] - leave");
            }
        }

        /// <summary>
        /// Checks the license and shows the related dialogs.
        /// </summary>
        /// <param name="runCheckImmediately">run the check immediately</param>
        public void CheckLicense(bool runCheckImmediately = false) {
            // The local variable is passed as checkNow. This overload always shows dialogs and
            // always reopens the background license-info query.
            bool showActivationForm = true;
            CheckLicense(false, showActivationForm, runCheckImmediately);
        }

        /// <summary>
        /// Works when license is set to active (licensing server). Only updates license information; if remote license is disabled
        /// license file is set to disabled status as well.
        /// </summary>
        /// <param name="silent">Set silent is true, no GUI messages will be presented</param>
        public void CheckLicense(bool silent, bool checkNow, bool runCheckImmediately = false) {
            // Runs three stages. First an optional background query of license info, then a check
            // of exactly one mode (borrowed, network, or single, in that priority), then an
            // optional activation form. With silent true, message dialogs and the activation form
            // are skipped. The borrowed path still shows its automatic-return notices only when
            // not silent.
            bool showActivationForm = false;
            try {
                Log.Debug("[CheckLicense] -- enter");
                if (!_initialized) {
                    throw new SwpException(StatusCode.ProductLicenseNotInitialized, "License not initialized");
                }
                // checkNow clears the once-only guard, so the background query below may run
                // again.
                if (checkNow) {
                    _licenseInfoChecked = false;
                }
                try {
                    // Failures of the background query are only logged, so a check can go on
                    // without a server connection.
                    if (IsCheckLicenseInfoAllowed() && !_licenseInfoChecked) {
                        // Passing true limits the later update to the expiration date. The license
                        // status and versions come from the network or borrowed license instead.
                        StartCheckLicenseInfo(IsNetworkLicenseAcquired || IsUsingBorrowedLicense);
                    }
                } catch (Exception ex) {
                    Log.Error("[CheckLicense] - error while trying to retrieve license info", ex);
                }

                if (IsUsingBorrowedLicense) {
                    Log.Debug("~~~~~~ CheckBorrowedLicenseEndDate");
                    // May return the license to the server or drop it locally once its end date
                    // has passed, so IsUsingBorrowedLicense is tested again below.
                    CheckBorrowedLicenseEndDate(silent);
                    if (IsUsingBorrowedLicense) {
                        Log.Debug("~~~~~~ ConfirmBorrowedLicenseValidity");
                        // Asks the network license server whether the borrow still stands. Codes
                        // 238 and 239 drop it locally, and any failure keeps it.
                        ConfirmBorrowedLicenseValidity();
                        if (!IsUsingBorrowedLicense) {
                            Log.Debug("~~~~~~ !IsUsingBorrowedLicense");
                            if (!silent) {
                                // The server withdrew the borrow. This shows dialog 37 with the
                                // "not valid anymore" text.
                                CheckLicenseMessage(silent, ProductStatus.Disabled, true, false, false, null, null, StatusCode.None);
                            }
                        } else {
                            // The borrow stands, but this product version is outside its version
                            // range. This shows dialog 38.
                            if (!IsBorrowedLicenseValid) {
                                Log.Debug("~~~~~~ !IsBorrowedLicenseValid");
                                if (!silent) {
                                    CheckLicenseMessage(silent, ProductStatus.Disabled, false, true, false, null, null, StatusCode.None);
                                }
                            }
                        }
                    }
                    // Once no borrow remains, the manager falls back to acquiring a network
                    // license. Failures are swallowed and the activation form is requested either
                    // way.
                    if (!IsUsingBorrowedLicense) {
                        try {
                            Log.Debug("~~~~~~ AcquireNetworkLicense");
                            if (!silent)
                                Cursor.Current = Cursors.WaitCursor;
                            AcquireNetworkLicense(NetworkLicenseServerAddress);
                        } catch (Exception) {
                        } finally {
                            if (!silent)
                                Cursor.Current = Cursors.Default;
                        }
                        showActivationForm = true;
                    }

                    if (!IsUsingBorrowedLicense) {
                        showActivationForm = true;
                    }
                } else if (UseNetworkLicense) {
                    try {
                        // first check for Network License Info
                        if (_nwLicenseAcq != null) {
                            // An acquirer that already reported no free license causes an early
                            // return. The finally blocks still run, but the activation form below
                            // is skipped because control leaves the method.
                            if (_nwLicenseAcq.State == StatusCode.NoLicenseAvailable) {
                                Log.Debug("~~~~~~ Cancel Network License Check ~~~~~~");
                                return;
                            }
                        }

                        if (!silent)
                            Cursor.Current = Cursors.WaitCursor;
                        Log.Debug("~~~~~~ UseNetworkLicense ~~~~~~");
                        // Reuses or creates the acquirer for the stored server and acquires.
                        // runCheckImmediately is passed on to the acquirer.
                        AcquireNetworkLicense(NetworkLicenseServerAddress, runCheckImmediately);
                        if (_nwLicenseAcq != null) {
                            // Only two acquirer states produce messages here. CheckLicenseMessage
                            // receives silent itself, so silent still suppresses the dialog.
                            switch (_nwLicenseAcq.State) {
                                case StatusCode.NoLicenseAvailable: {
                                        Log.Debug("~~~~~~ NoLicenseAvailable");
                                        CheckLicenseMessage(silent, ProductStatus.Disabled, false, false, false, null, null, StatusCode.NoLicenseAvailable);
                                        break;
                                    }
                                case StatusCode.RentalExpired: {
                                        Log.Debug("~~~~~~ RentalExpired");
                                        CheckLicenseMessage(silent, ProductStatus.Disabled, false, false, false, null, null, StatusCode.RentalExpired);
                                        showActivationForm = true;
                                        break;
                                    }
                            }
                        }
                    } catch (SwpException e) {
                        // An SwpException from acquisition is shown with its own code when not
                        // silent, and then the activation form follows.
                        Log.Debug("~~~~~~ UseNetworkLicense ... SwpException");
                        if (!silent) {
                            CheckLicenseMessage(silent, ProductStatus.Disabled, false, false, true, e, e);
                            showActivationForm = true;
                        }
                    } finally {
                        if (!silent)
                            Cursor.Current = Cursors.Default;
                    }
                } else {
                    Log.Debug(string.Format("~~~ ProductStatus: {0}", CurrentLicenseData.ProductStatus));
                    // An active single license clears every suppressed dialog id, so warnings can
                    // appear again after a later status change.
                    if (CurrentLicenseData.ProductStatus == ProductStatus.Active) {
                        ClearDoNotShowSoonAgainDialog();
                    }
                    if (!silent) {
                        switch (CurrentLicenseData.ProductStatus) {
                            case ProductStatus.Trial: {
                                    // In trial the activation form opens on the first check of
                                    // this manager only.
                                    if (!_activationFormShownInTrialMode) {
                                        showActivationForm = true;
                                        _activationFormShownInTrialMode = true;
                                    }
                                    break;
                                }
                            case ProductStatus.TrialExpired: {
                                    showActivationForm = true;
                                    break;
                                }
                            case ProductStatus.Swapped: {
                                    Log.Debug("~~~~~~ Swapped");
                                    // A Swapped record has no activation form of its own; only the
                                    // exported-license message is shown, at most once per id.
                                    CheckLicenseMessage(silent, CurrentLicenseData.ProductStatus);
                                    break;
                                }
                            case ProductStatus.Disabled: {
                                    Log.Debug("~~~~~~ Disabled");
                                    CheckLicenseMessage(silent, CurrentLicenseData.ProductStatus);
                                    showActivationForm = true;
                                    break;
                                }
                            case ProductStatus.RentalExpired: {
                                    Log.Debug("~~~~~~ RentalExpired");
                                    CheckLicenseMessage(silent, CurrentLicenseData.ProductStatus);
                                    showActivationForm = true;
                                    break;
                                }
                            case ProductStatus.Active: {
                                    Log.Debug("~~~~~~ Active ~~~~~~");
                                    // Active but outside the licensed version range: a modal
                                    // NotSupportedVersionForm is shown instead of the activation
                                    // form.
                                    if (!_currentVersionSupported) {
                                        // check for version does not considers using the network license
                                        using (NotSupportedVersionForm frm = new NotSupportedVersionForm(this)) {
                                            frm.ShowDialog();
                                        }
                                    }
                                    break;
                                }
                            default: {
                                    break;
                                }
                        }
                    }
                }
            } catch (Exception ex) {
                // Exceptions are logged and rethrown. The activation form step after the finally
                // block is then not reached.
                Log.Debug("[CheckLicense - exception]", ex);
                throw;
            } finally {
                Log.Debug("[CheckLicense] -- leave");
            }
            if (showActivationForm) {
                Log.Debug("~~~~~~ ShowActivationForm");
                // showActivationForm is set only on non-silent paths, except after a borrow loss,
                // so this second silent test matters for that path.
                if (!silent) {
                    ShowActivationForm();
                }
            }
        }

        /// <summary>
        /// Displays a license messages.
        /// </summary>
        /// <param name="silent">Silent mode</param>
        public void CheckLicenseMessage(bool silent,
                                        ProductStatus productStatus = ProductStatus.Disabled,
                                        bool IsNotUsingBorrowedLicense = false,
                                        bool IsBorrowedLicenseInValid = false,
                                        bool UseNetworkLicenseException = false,
                                        Exception exception = null,
                                        SwpException swpException = null,
                                        StatusCode swpExceptionCode = StatusCode.None) {

            // -999 marks "no id chosen yet". The status switch further down replaces it with its
            // own default id only in that case.
            int logMessageId = -999;
            bool onlyClose = false;
            bool isInformation = false;
            string title = null;
            string content = null;
            // Starts from the single-license record. In network mode with an acquirer, the
            // acquirer's record is used instead, for the rental dates and the user shown.
            LicenseData licenseData = CurrentLicenseData;

            // An explicit swpExceptionCode wins over the code stored inside swpException.
            if (swpException != null) {
                if (swpExceptionCode == StatusCode.None) {
                    swpExceptionCode = swpException.SwpExceptionCode;
                }
            }
            if (UseNetworkLicense && _nwLicenseAcq != null) {
                licenseData = _nwLicenseAcq.LicenseData;
            }

            // The two borrowed-license flags take precedence over any status code. Their messages
            // come from fixed ids 37 and 38.
            if (IsNotUsingBorrowedLicense) {
                logMessageId = 37;
                isInformation = false;
                onlyClose = false;
                title = FenroNor.PlantToolResources.Resources.PlantToolsResources.ErrorText;
                content = Msg_BorrowedLicenseNotValidAnymore;
                Log.Error(Msg_BorrowedLicenseNotValidAnymore);
            } else if (IsBorrowedLicenseInValid) {
                logMessageId = 38;
                isInformation = false;
                onlyClose = false;
                title = FenroNor.PlantToolResources.Resources.PlantToolsResources.ErrorText;
                content = string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_BorrowedLicense_VersionNotSupported, ProductVersion);
                Log.Error(string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_BorrowedLicense_VersionNotSupported, ProductVersion));
            } else if (UseNetworkLicenseException || swpExceptionCode != StatusCode.None) {
                switch (swpExceptionCode) {
                    case StatusCode.AcquireFailed: {
                            logMessageId = 1116;
                            isInformation = false;
                            onlyClose = false;
                            title = Msg_AcquireFailed;
                            // Builds the text from the exception chain through
                            // ExceptionTraceHelper, taking exception first and swpException when
                            // exception is null.
                            if (exception != null || swpException != null) {
                                content = ExceptionTraceHelper.GetExceptionMessages(exception ?? swpException, Environment.NewLine + Environment.NewLine, 3, true);
                            }
                            // Almost every case clears exception, so the dialog is shown without
                            // the exception attached and logged as a warning. Only the default
                            // case keeps it for ShowError and Log.Error.
                            exception = null;
                            break;
                        }
                    case StatusCode.ActivationProblem: {
                            logMessageId = 1117;
                            isInformation = false;
                            onlyClose = false;
                            title = Msg_ActivationProblem;
                            if (exception != null || swpException != null) {
                                content = ExceptionTraceHelper.GetExceptionMessages(exception ?? swpException, Environment.NewLine + Environment.NewLine, 3, true);
                            } else {
                                content = Msg_ActivationProblem_Content0;
                            }
                            exception = null;
                            break;
                        }
                    case StatusCode.BorrowingProductLicenseNotPossible: {
                            logMessageId = 1118;
                            isInformation = false;
                            onlyClose = true;
                            title = Msg_BorrowingProductLicenseNotPossible;
                            content = Msg_BorrowingProductLicenseNotPossible_Content0;
                            exception = null;
                            break;
                        }
                    case StatusCode.CheckUpdateError: {
                            logMessageId = 1119;
                            isInformation = false;
                            onlyClose = false;
                            title = Msg_CheckUpdateError;
                            var partA = CheckUpdateError;
                            if (exception != null || swpException != null) {
                                var partB = " ";
                                var partC = ExceptionTraceHelper.GetExceptionMessages(exception ?? swpException, Environment.NewLine + Environment.NewLine, 3, true);
                                content = string.Join(Environment.NewLine, new List<string> { partA, partB, partC });
                            } else {
                                content = partA;
                            }
                            exception = null;
                            break;
                        }
                    case StatusCode.CurrentSerialNumberEqualsSerialNumber: {
                            onlyClose = true;
                            logMessageId = 1120;
                            isInformation = false;
                            title = Msg_LicenseActivatedFailed;
                            content = string.Format(Msg_ActivateSwappedWithEqualSerialNumber, CurrentLicenseData.ProductSN);
                            exception = null;
                            break;
                        }
                    // Sets no title on purpose. The status switch below then builds the Disabled
                    // text while keeping id 1121.
                    case StatusCode.Disabled: {
                            logMessageId = 1121;
                            productStatus = ProductStatus.Disabled;
                            break;
                        }
                    case StatusCode.EmptySerialNumber: {
                            logMessageId = 1122;
                            onlyClose = true;
                            isInformation = false;
                            title = Msg_LicenseActivatedFailed;
                            content = Msg_EmptySerialNumber;
                            exception = null;
                            break;
                        }
                    case StatusCode.FailedToExportLicense: {
                            logMessageId = 1123;
                            onlyClose = true;
                            isInformation = false;
                            title = Msg_FailedToExportLicense;
                            if (exception != null || swpException != null) {
                                content = ExceptionTraceHelper.GetExceptionMessages(exception ?? swpException, Environment.NewLine + Environment.NewLine, 3, true);
                            } else {
                                content = string.Format(Msg_FailedToExportLicense_Content0, ProductName);
                            }
                            exception = null;
                            break;
                        }
                    case StatusCode.InvalidHardwareId: {
                            logMessageId = 1124;
                            onlyClose = false;
                            isInformation = false;
                            title = Msg_LicenseActivatedFailed;
                            content = Msg_LicenseActivatedForAnotherHwd_Content0;
                            exception = null;
                            break;
                        }
                    case StatusCode.InvalidSerialNumber: {
                            logMessageId = 1125;
                            onlyClose = true;
                            isInformation = false;
                            title = Msg_InvalidSerialNumber;
                            // UpdateLicense and DoNormalActivation throw this code with the serial
                            // number as their message, which comes back here through
                            // OriginalMessage. Otherwise the current serial number is shown.
                            var tmp = swpException?.OriginalMessage;
                            var invalidSN = !String.IsNullOrEmpty(tmp) ? tmp : CurrentSerialNumber;
                            content = string.Format(Msg_InvalidSerialNumber_Content0, invalidSN);
                            exception = null;
                            break;
                        }
                    case StatusCode.InvalidVersion: {
                            logMessageId = 1126;
                            onlyClose = true;
                            isInformation = false;
                            title = Msg_InvalidVersion;
                            var c0 = string.Format(Msg_ProductVersionNotLicensed0, ProductName, ProductVersion);
                            var c1 = Msg_LicenseDisabled_Content1;
                            // Parts are joined with '|' like the other multi-part texts. The log
                            // line built later replaces each '|' with a space.
                            content = string.Join("|", new List<string> { c0, c1 });
                            exception = null;
                            break;
                        }
                    case StatusCode.InvalidVersionForActivation: {
                            logMessageId = 1127;
                            onlyClose = true;
                            isInformation = false;
                            title = Msg_LicenseActivatedFailed;
                            var c0 = string.Format(Msg_ProductVersionNotLicensed0, ProductName, ProductVersion);
                            var c1 = Msg_LicenseDisabled_Content1;
                            content = string.Join("|", new List<string> { c0, c1 });
                            exception = null;
                            break;
                        }
                    // Like StatusCode.Disabled, this only picks an id and lets the status switch
                    // supply the Disabled title and text.
                    case StatusCode.LicenseDisabled: {
                            logMessageId = 1128;
                            productStatus = ProductStatus.Disabled;
                            break;
                        }
                    case StatusCode.LicensesServerUnreachable: {
                            logMessageId = 1129;
                            onlyClose = true;
                            isInformation = false;
                            title = Msg_NwLicensesServerUnreachable;
                            // The exception chain is used without a null check, since this code is
                            // thrown with the WebException as its inner exception.
                            var tmp = ExceptionTraceHelper.GetExceptionMessages(exception ?? swpException, Environment.NewLine + Environment.NewLine, 3, true);
                            var c1 = Msg_NwLicenseLost_Content1;
                            content = string.Join("|", new List<string> { tmp, c1 });
                            exception = null;
                            break;
                        }
                    case StatusCode.Lost: {
                            logMessageId = 1130;
                            onlyClose = false;
                            isInformation = false;
                            title = Msg_NwLicenseLost_MainInstruction;
                            var c0 = Msg_NwLicenseLost_Content0;
                            var details = Environment.NewLine + Environment.NewLine + ExceptionTraceHelper.GetExceptionMessages(exception ?? swpException, Environment.NewLine + Environment.NewLine, 3, true);
                            var c0WithDetails = string.Join(Environment.NewLine, new List<string> { c0, details });
                            var c1 = Msg_NwLicenseLost_Content1;
                            content = string.Join("|", new List<string> { c0WithDetails, c1 });
                            exception = null;
                            break;
                        }
                    case StatusCode.NoBorrowedProductLicense: {
                            logMessageId = 1131;
                            onlyClose = true;
                            isInformation = true;
                            title = Msg_NoBorrowedProductLicense;
                            content = Msg_NoBorrowedProductLicense_Content0;
                            exception = null;
                            break;
                        }
                    case StatusCode.NoLicenseAvailable: {
                            logMessageId = 1132;
                            onlyClose = true;
                            isInformation = false;
                            title = Msg_NoLicenseAvailable;
                            var c0 = string.Format(Msg_NoLicenseAvailable_Content0, ProductName);
                            var c1 = string.Format(Msg_NoLicenseAvailable_Content1, ProductName);
                            content = string.Join("|", new List<string> { c0, c1 });
                            exception = null;
                            break;
                        }
                    case StatusCode.NoMasterNwLicense: {
                            logMessageId = 1133;
                            onlyClose = false;
                            isInformation = false;
                            title = Msg_LicenseActivatedFailed;
                            content = string.Format(Msg_LicenseActivatedFailed_Content0, ProductName);
                            exception = null;
                            break;
                        }
                    case StatusCode.NotSupportedVersionForActivation: {
                            logMessageId = 1134;
                            onlyClose = true;
                            isInformation = false;
                            title = Msg_LicenseActivatedFailed;
                            var c0 = string.Format(Msg_NotSupportedVersionForActivation_Content0, ProductName, ProductVersion);
                            var c1 = Msg_LicenseDisabled_Content1;
                            content = string.Join("|", new List<string> { c0, c1 });
                            exception = null;
                            break;
                        }
                    // With a server response attached, the rental dates are read from the body so
                    // the refused period can be shown. Without one, the RentalExpired status text
                    // is used instead.
                    case StatusCode.OutOfRentalPeriod: {
                            if (swpException.HttpResponse != null) {
                                logMessageId = 1135;
                                onlyClose = true;
                                isInformation = true;
                                DateTime? rsd;
                                DateTime? red;
                                // Uses the response body text kept in the exception. Unreadable
                                // text leaves both dates null.
                                ReadRentalDates(swpException.HttpResponseStreamAsString, out rsd, out red);
                                title = Msg_FailedToImportLicense_Instruction;
                                String part1 = null;
                                // The imported record is attached only by DoSwappedActivation, so
                                // part1 names the serial number only on an import.
                                if (swpException.LicenseData != null) {
                                    var tmp = swpException.LicenseData.ProductSN;
                                    var errDescrTxt = (!String.IsNullOrEmpty(tmp)) ?
                                        string.Format(Msg_FailedToImportLicenseSN, tmp) :
                                        Msg_FailedToImportLicense;
                                    part1 = errDescrTxt;
                                }
                                String part0 = null;
                                // With both dates the text names the licensed period. Otherwise a
                                // generic out-of-rental-period text is used.
                                if (rsd != null && red != null) {
                                    part0 = string.Format(Msg_FailedToImportLicense_Content0_Add, rsd.Value.Date.ToString("dd-MMM-yyyy"), red.Value.Date.ToString("dd-MMM-yyyy"));
                                } else {
                                    part0 = Msg_FailedToActivateLicense_OutOfRentalPeriod;
                                }

                                if (!string.IsNullOrEmpty(part1))
                                    part0.Trim();

                                var c1 = Msg_LicenseDisabled_Content1;
                                // When part1 is null, string.Join treats it as empty and the
                                // content starts with a line break.
                                content = string.Join(Environment.NewLine, new List<string> { part1, part0 });
                                content = string.Join("|", new List<string> { content, c1 });
                            } else {
                                productStatus = ProductStatus.RentalExpired;
                            }
                            exception = null;
                            break;
                        }
                    case StatusCode.ProductFailedLicensesToBorrow: {
                            logMessageId = 1136;
                            onlyClose = true;
                            isInformation = false;
                            title = FenroNor.PlantToolResources.Resources.PlantToolsResources.BorrowLicense;
                            var tmp = FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_FailedToBorrowLicense;
                            // With an HTTP response the dialog shows its status code. Otherwise it
                            // shows the failure text followed by the exception chain.
                            if (swpException != null && swpException.HttpResponse != null) {
                                content = string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_FailedToBorrowLicenseWithDetails, swpException.HttpResponse.StatusCode);
                            } else {
                                if (exception != null || swpException != null) {
                                    var partA = " ";
                                    var partB = ExceptionTraceHelper.GetExceptionMessages(exception ?? swpException, Environment.NewLine + Environment.NewLine, 3, true);
                                    content = string.Join(Environment.NewLine, new List<string> { tmp, partA, partB });
                                } else {
                                    content = tmp;
                                }
                            }
                            exception = null;
                            break;
                        }
                    case StatusCode.ProductFailedLicensesToImport: {
                            logMessageId = 1137;
                            onlyClose = true;
                            isInformation = false;
                            // ReturnBorrowedLicense throws this code on failure, hence the
                            // return-borrowed-license title.
                            title = FenroNor.PlantToolResources.Resources.PlantToolsResources.ReturnBorrowedLicense;
                            var tmp = FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_FailedToImportLicense;
                            if (exception != null || swpException != null) {
                                var partA = " ";
                                var partB = ExceptionTraceHelper.GetExceptionMessages(exception ?? swpException, Environment.NewLine + Environment.NewLine, 3, true);
                                content = string.Join(Environment.NewLine, new List<string> { tmp, partA, partB });
                            } else {
                                content = tmp;
                            }
                            exception = null;
                            break;
                        }
                    case StatusCode.ProductHasNoLicensesToBorrow: {
                            logMessageId = 1138;
                            onlyClose = true;
                            isInformation = false;
                            title = FenroNor.PlantToolResources.Resources.PlantToolsResources.BorrowLicense;
                            content = string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ProductHasNoLicensesToBorrow_Content0, ProductName);
                            exception = null;
                            break;
                        }
                    case StatusCode.ProductLicenseNotInitialized: {
                            logMessageId = 1139;
                            onlyClose = false;
                            isInformation = false;
                            title = Msg_ProductLicenseNotInitialized;
                            content = Msg_ProductLicenseNotInitialized_Content0;
                            exception = null;
                            break;
                        }
                    case StatusCode.ProductNotLicensed: {
                            logMessageId = 1140;
                            onlyClose = false;
                            isInformation = false;
                            title = Msg_ProductNotLicensed;
                            var c0 = string.Format(Msg_ProductNotLicensed_Content0, ProductName);
                            var c1 = Msg_LicenseDisabled_Content1;
                            content = string.Join("|", new List<string> { c0, c1 });
                            exception = null;
                            break;
                        }
                    case StatusCode.ProductVersionNotLicensed: {
                            logMessageId = 1141;
                            onlyClose = false;
                            isInformation = false;
                            title = Msg_ProductNotLicensed;
                            var c0 = string.Format(Msg_ProductVersionNotLicensed0, ProductName, ProductVersion);
                            var c1 = Msg_LicenseDisabled_Content1;
                            content = string.Join("|", new List<string> { c0, c1 });
                            exception = null;
                            break;
                        }
                    case StatusCode.ProxyAuthenticationRequired: {
                            logMessageId = 1142;
                            onlyClose = false;
                            isInformation = false;
                            title = Msg_ProxyAuthenticationRequired_Instruction;
                            content = Msg_ProxyAuthenticationRequired_Content0;
                            exception = null;
                            break;
                        }
                    // Lets the status switch build the rental-expired text from the record's two
                    // rental dates.
                    case StatusCode.RentalExpired: {
                            logMessageId = 1143;
                            productStatus = ProductStatus.RentalExpired;
                            exception = null;
                            break;
                        }
                    case StatusCode.SerialNumberAlreadyExported: {
                            logMessageId = 1144;
                            onlyClose = true;
                            isInformation = false;
                            title = Msg_FailedToExportLicense;
                            content = string.Format(Msg_SerialNumberAlreadyExported_Content0, CurrentLicenseData.ProductSN);
                            exception = null;
                            break;
                        }
                    case StatusCode.ServerConnectionError: {
                            logMessageId = 1145;
                            onlyClose = true;
                            isInformation = false;
                            title = Msg_ProxyAuthenticationRequired_Instruction;
                            var errDescrTxt = Msg_ServerConnectionError_Content0;
                            if (exception != null || swpException != null) {
                                content = ExceptionTraceHelper.GetExceptionMessages(exception ?? swpException, Environment.NewLine + Environment.NewLine, 3, true);
                            } else {
                                content = errDescrTxt;
                            }
                            exception = null;
                            break;
                        }
                    case StatusCode.ServerError: {
                            logMessageId = 1146;
                            onlyClose = false;
                            isInformation = false;
                            title = Msg_AcquireFailed;
                            if (exception != null || swpException != null) {
                                content = ExceptionTraceHelper.GetExceptionMessages(exception ?? swpException, Environment.NewLine + Environment.NewLine, 3, true);
                            }
                            exception = null;
                            break;
                        }
                    case StatusCode.ServerNotAvailable: {
                            logMessageId = 1147;
                            onlyClose = false;
                            isInformation = false;
                            title = Msg_ProxyAuthenticationRequired_Instruction;
                            var errDescrTxt = Msg_ServerNotAvailable_Content0;
                            if (exception != null || swpException != null) {
                                content = ExceptionTraceHelper.GetExceptionMessages(exception ?? swpException, Environment.NewLine + Environment.NewLine, 3, true);
                            } else {
                                content = errDescrTxt;
                            }
                            exception = null;
                            break;
                        }
                    case StatusCode.ServerUnreachable: {
                            logMessageId = 1148;
                            onlyClose = false;
                            isInformation = false;
                            title = Msg_NwLicensesServerUnreachable;
                            var tmp = ExceptionTraceHelper.GetExceptionMessages(exception ?? swpException, Environment.NewLine + Environment.NewLine, 3, true);
                            var c1 = Msg_NwLicenseLost_Content1;
                            content = string.Join("|", new List<string> { tmp, c1 });
                            exception = null;
                            break;
                        }
                    case StatusCode.SwappedActivationExists: {
                            logMessageId = 1149;
                            onlyClose = false;
                            isInformation = false;
                            title = Msg_LicenseActivatedFailed;
                            content = Msg_LicenseActivatedForAnotherHwd_Content0;
                            exception = null;
                            break;
                        }
                    case StatusCode.UnknownSerialNumber: {
                            logMessageId = 1150;
                            onlyClose = false;
                            isInformation = false;
                            title = Msg_InvalidSerialNumber;
                            var tmp = swpException?.OriginalMessage;
                            var invalidSN = !String.IsNullOrEmpty(tmp) ? tmp : CurrentSerialNumber;
                            content = string.Format(Msg_InvalidSerialNumber_Content0, invalidSN);
                            exception = null;
                            break;
                        }
                    // Reached for codes without their own case, and for UseNetworkLicenseException
                    // without a code. The text is the exception's message, and the exception is
                    // logged and kept for the error dialog.
                    default: {
                            logMessageId = 39;
                            onlyClose = false;
                            isInformation = false;
                            title = FenroNor.PlantToolResources.Resources.PlantToolsResources.ErrorText;
                            content = exception.Message;
                            Log.Error("[CheckLicense] - exception", exception);
                            break;
                        }
                }
            }

            // The status switch runs only when no earlier branch produced a title. Cases that set
            // just productStatus rely on it.
            if (string.IsNullOrEmpty(title)) {
                switch (productStatus) {
                    case ProductStatus.Swapped: {
                            // An id already chosen by the code switch is kept, so for example
                            // StatusCode.Disabled shows the Disabled text under id 1121 rather
                            // than 41.
                            if (logMessageId == -999)
                                logMessageId = 40;
                            onlyClose = true;
                            isInformation = false;
                            title = FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_LicenseExported_MainInstruction;
                            content = FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_LicenseExported_Content;
                            break;
                        }
                    case ProductStatus.Disabled: {
                            if (logMessageId == -999)
                                logMessageId = 41;
                            onlyClose = true;
                            isInformation = false;
                            title = string.Format(Msg_LicenseDisabled_MainInstruction, ProductName);
                            var c0 = Msg_LicenseDisabled_Content;
                            var c1 = Msg_LicenseDisabled_Content1;
                            content = string.Join("|", new List<string> { c0, c1 });
                            break;
                        }
                    // Reads Value of both rental dates, so it depends on the chosen record
                    // carrying both dates when RentalExpired is reported.
                    case ProductStatus.RentalExpired: {
                            if (logMessageId == -999)
                                logMessageId = 42;
                            onlyClose = true;
                            isInformation = false;
                            title = string.Format(Msg_LicenseRentalExpired, ProductName);
                            var c0 = string.Format(Msg_LicenseRentalExpired_Content0,
                                ProductName,
                                licenseData.RentalStartDate.Value.ToString("D", Culture),
                                licenseData.RentalEndDate.Value.ToString("D", Culture));
                            var c1 = Msg_LicenseDisabled_Content1;
                            content = string.Join("|", new List<string> { c0, c1 });
                            break;
                        }
                    // Used when an Active status is passed explicitly. The text names the user
                    // stored in the record, in the first part and in the first line of the second
                    // part.
                    case ProductStatus.Active: {
                            if (logMessageId == -999) {
                                logMessageId = 1098;
                            }
                            onlyClose = true;
                            isInformation = false;
                            title = Msg_LicenseNoSingle_Instruction;
                            var c0 = string.Format(Msg_LicenseNoSingle_Content0, ProductName, licenseData.CurrentUser);
                            var c1 = string.Format(Msg_LicenseNoSingle_Content1_Line0, licenseData.CurrentUser);
                            var c2 = string.Empty;
                            var c3 = Msg_LicenseNoSingle_Content1_Line2;
                            var c4 = string.Join(Environment.NewLine, new List<string> { c1, c2, c3 });
                            content = string.Join("|", new List<string> { c0, c4 });
                            break;
                        }
                    default: {
                            break;
                        }
                }
            }

            // && evaluates DoNotShowSoonAgain last, so an id is recorded only when the dialog
            // would actually appear. Each id is then shown at most once until
            // ClearDoNotShowSoonAgainDialog runs.
            if (!silent && !string.IsNullOrEmpty(title) && !DoNotShowSoonAgain(logMessageId)) {
                // Builds a one-line log text: the trimmed title without trailing punctuation, in
                // brackets, plus the content with separators, line breaks and b/i tags flattened.
                // A title "License disabled." with content "A|B" logs "[License disabled] - A B".
                char[] trimCharsEnd = new[] { '.', '?', '!', ',', ';', ' ', '\t' };
                string separator = " ";
                string desc = "[" + title.Trim().TrimEnd(trimCharsEnd) + "]";
                if (!string.IsNullOrEmpty(content)) {
                    desc += " - " + content.Replace("|", separator).Replace(Environment.NewLine + Environment.NewLine, separator).Replace(Environment.NewLine, separator).Replace("\n", separator).Replace("<b>", string.Empty).Replace("</b>", string.Empty).Replace("<i>", string.Empty).Replace("</i>", string.Empty);
                }

                // Information text uses ShowInfo, close-only text uses ShowWarning, and everything
                // else uses ShowError, which gets the exception when one is still set.
                if (isInformation) {
                    GenericDialog.ShowInfo(logMessageId, null, title, content);
                    Log.Info(desc);
                } else if (onlyClose) {
                    GenericDialog.ShowWarning(logMessageId, null, title, content);
                    Log.Warn(desc);
                } else {
                    if (exception == null) {
                        GenericDialog.ShowError(logMessageId, null, title, content);
                        Log.Warn(desc);
                    } else {
                        GenericDialog.ShowError(logMessageId, null, title, content, exception);
                        Log.Error(desc, exception);
                    }
                }
            }
        }

        // Do not show dialog soon again
        private static List<int> _doNotShowSoonAgainList = new List<int>();
        /// <summary>
        /// Returns false and records the id on its first request, then true for every later request
        /// with the same id. Suppressed ids are static and span all managers in the process.
        /// </summary>
        private bool DoNotShowSoonAgain(int dlgId) {
            bool doNotShow = false;
            if (_doNotShowSoonAgainList == null || !_doNotShowSoonAgainList.Contains(dlgId)) {
                DoNotShowSoonAgainDialog(dlgId);
                doNotShow = false;
            } else {
                doNotShow = true;
            }
            Log.Debug($"~~~~~~~~~ DoNotShowSoonAgain({dlgId}): {doNotShow}");
            return doNotShow;
        }
        /// <summary>
        /// Public so callers can suppress an id in advance, as ExportLicense does with 40. Adding
        /// an id twice is harmless because the lookup only uses Contains.
        /// </summary>
        public static void DoNotShowSoonAgainDialog(int dlgId) {
            if (_doNotShowSoonAgainList == null) {
                _doNotShowSoonAgainList = new List<int>();
            }
            _doNotShowSoonAgainList.Add(dlgId);
        }
        /// <summary>
        /// Replaces the list with a new empty one, so every id may show once again.
        /// </summary>
        public static void ClearDoNotShowSoonAgainDialog() {
            _doNotShowSoonAgainList = new List<int>();
        }

        private int SubscriptionTotalDays {
            get { return _subscriptionTotalDays; }
            set { _subscriptionTotalDays = value; }
        }

        /// <summary>
        /// Shows at most one subscription notice per process when a valid license's expiration date
        /// is 14 days or fewer away or already passed. It records whether the expired notice was
        /// shown, either in the record or in the acquirer.
        /// </summary>
        private void CheckSubscriptionExpirationDate(LicenseData licenseData, NetworkLicenseAcquirer networkLicenseAcquirer) {
            // With a record and no acquirer, that record is used and saved. Otherwise the
            // acquirer's record is used and nothing is saved, since that data is not stored
            // locally.
            bool licenseDataIsActual = (licenseData != null && networkLicenseAcquirer == null);
            LicenseData ld = (licenseDataIsActual) ? licenseData : networkLicenseAcquirer.LicenseData;
            // Does nothing unless IsLicenseValid holds, so trial, disabled and rental-expired
            // states never get a subscription notice.
            if (IsLicenseValid) {
                string expirationDaysInfo = null;
                if (DateTimeUtils.IsMinDateTime(ld.ExpirationDate) == false) {
                    // Whole days from today's local date to the expiration date. A date ten days
                    // ahead gives 10, today gives 0, and yesterday gives -1.
                    SubscriptionTotalDays = (int)Math.Floor((ld.ExpirationDate - DateTime.Now.Date).TotalDays);
                    // More than 14 days left leaves expirationDaysInfo null, which sends the code
                    // to the reset branch below.
                    if (!(SubscriptionTotalDays > 14)) {
                        ld.CurrentUser = CurrentUser;
                        if (licenseDataIsActual) {
                            SaveLicenseData(_licFile, _registryKey, ld, false);
                        }
                        // 1 day, 0 days (today), more than one day, and already expired each get
                        // their own text. The expired text names the short date.
                        if (SubscriptionTotalDays == 1) {
                            expirationDaysInfo = FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ExpirationDateUserNotification_OneDay;
                        } else if (SubscriptionTotalDays == 0) {
                            expirationDaysInfo = FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ExpirationDateUserNotification_Today;
                        } else if (SubscriptionTotalDays > 0) {
                            expirationDaysInfo = string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ExpirationDateUserNotification, SubscriptionTotalDays);
                        } else {
                            expirationDaysInfo = string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ExpirationDateUserNotification_Expired, ld.ExpirationDate.ToShortDateString());
                        }
                    }
                }

                // 43 is the dialog id, and also the key for the stored "do not show again" choice
                // that is removed below.
                int logMessageId = 43;
                if (!string.IsNullOrWhiteSpace(expirationDaysInfo)) {
                    // Shown only once per process and never again for this record after the
                    // expired notice has been recorded.
                    if (!_subscriptionExpirationInfoShownInSession && !ld.ExpirationDateInfoShown) {
                        _subscriptionExpirationInfoShownInSession = true;
                        SkipReminderFlagDefinition.SkipReminderFlag skipReminderFlag = 0;
                        // Adds every skip-reminder flag whose day count from AsDays is at most the
                        // days left. Once the subscription has expired, no flag qualifies and the
                        // flags stay 0.
                        if (SubscriptionTotalDays >= SkipReminderFlagDefinition.AsDays(SkipReminderFlagDefinition.SkipReminderFlag.Next32Days))
                            skipReminderFlag |= SkipReminderFlagDefinition.SkipReminderFlag.Next32Days;
                        if (SubscriptionTotalDays >= SkipReminderFlagDefinition.AsDays(SkipReminderFlagDefinition.SkipReminderFlag.Next16Days))
                            skipReminderFlag |= SkipReminderFlagDefinition.SkipReminderFlag.Next16Days;
                        if (SubscriptionTotalDays >= SkipReminderFlagDefinition.AsDays(SkipReminderFlagDefinition.SkipReminderFlag.Next8Days))
                            skipReminderFlag |= SkipReminderFlagDefinition.SkipReminderFlag.Next8Days;
                        if (SubscriptionTotalDays >= SkipReminderFlagDefinition.AsDays(SkipReminderFlagDefinition.SkipReminderFlag.Next4Days))
                            skipReminderFlag |= SkipReminderFlagDefinition.SkipReminderFlag.Next4Days;
                        if (SubscriptionTotalDays >= SkipReminderFlagDefinition.AsDays(SkipReminderFlagDefinition.SkipReminderFlag.Next2Days))
                            skipReminderFlag |= SkipReminderFlagDefinition.SkipReminderFlag.Next2Days;
                        if (SubscriptionTotalDays >= SkipReminderFlagDefinition.AsDays(SkipReminderFlagDefinition.SkipReminderFlag.Next1Day))
                            skipReminderFlag |= SkipReminderFlagDefinition.SkipReminderFlag.Next1Day;
                        string title = FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ExpirationWarning;
                        string content = expirationDaysInfo;
                        GenericDialog.ShowInfo(
                            logMessageId,
                            -1,
                            null,
                            null,
                            content,
                            title,
                            null,
                            GenericDialogIcons.Information,
                            false,
                            skipReminderFlag,
                            false,
                            null
                        );
                        // After the expired notice the stored skip choice for id 43 is removed and
                        // ExpirationDateInfoShown is set. For network data the acquirer is marked
                        // as well.
                        if (SubscriptionTotalDays < 0) {
                            DoNotShowAgainFlagDialogResultStorage.Remove(logMessageId);
                            ld.ExpirationDateInfoShown = true;
                            if (!licenseDataIsActual) {
                                networkLicenseAcquirer.ExpirationDateInfoShown = true;
                            }
                        }
                    }
                } else {
                    // Outside the 14-day window the stored choice and both flags are reset, so the
                    // next approach to expiry is announced again.
                    DoNotShowAgainFlagDialogResultStorage.Remove(logMessageId);
                    ld.ExpirationDateInfoShown = false;
                    if (!licenseDataIsActual) {
                        networkLicenseAcquirer.ExpirationDateInfoShown = false;
                    }
                }
            }
        }

        /// <summary>
        /// Releases network license.
        /// </summary>
        public void ReleaseNetworkLicenseIfUsed() {
            // Closes and drops the acquirer if one exists. A later CheckLicense in network mode
            // creates a new one.
            if (!_initialized) {
                throw new SwpException(StatusCode.ProductLicenseNotInitialized, "License not initialized");
            }
            ReleaseNetworkLicenseInternal();
        }

        /// <summary>
        /// Runs only once per object; later calls return at once through the _initialized test.
        /// </summary>
        public void Init(string serverUrl, string productName, string productVersion, string licenseFile,
          IConnectionSettings connectionSettings, string hklmRegistryKeyPath = null) {
            InitInternal(serverUrl, productName, productVersion, licenseFile, connectionSettings, hklmRegistryKeyPath);
        }

        /// <summary>
        /// Configures log4net from the XML file. Any exception, such as a missing or malformed
        /// file, gives false instead of propagating.
        /// </summary>
        public bool EnableLogging(string xmlConfigFile) {
            try {
                XmlConfigurator.Configure(new FileInfo(xmlConfigFile));
                return true;
            } catch {
                return false;
            }
        }

        /// <summary>
        /// Opens the borrow dialog, which calls back into BorrowLicense(serverName, ...).
        /// </summary>
        public void BorrowLicense() {
            try {
                Log.Debug("[BorrowLicense] - enter");
                if (!_initialized) {
                    throw new SwpException(StatusCode.ProductLicenseNotInitialized, "License not initialized");
                }
                using (BorrowLicenseForm frm = new BorrowLicenseForm(this)) {
                    frm.ShowDialog();
                }
            } catch (Exception ex) {
                Log.Debug("[BorrowLicense] - exception", ex);
                throw;
            } finally {
                Log.Debug("[BorrowLicense] - leave");
            }
        }

        /// <summary>
        /// Asks the network license server for a borrowed license and stores it in the local
        /// record. An acquired or rental-expired network license is released first and acquired
        /// again if the borrow does not succeed.
        /// </summary>
        public void BorrowLicense(string serverName, string userName = null, string machineName = null) {
            bool licenseBorrowed = false;
            bool autoAcquireNetworkLicense = false;
            try {
                Log.Debug("[BorrowLicense] - enter");
                if (!_initialized) {
                    throw new SwpException(StatusCode.ProductLicenseNotInitialized, "License not initialized");
                }
                // Borrowing is refused while already borrowing, and when an active single license
                // is held outside network mode.
                if (!IsBorrowLicenseAllowed) {
                    throw new SwpException(StatusCode.BorrowingProductLicenseNotPossible, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_BorrowingProductLicenseNotPossible);
                }

                // Releasing first means the network seat is handed back before the borrow request
                // is sent. The flag remembers to acquire it again in finally.
                if (this.IsNetworkLicenseAcquired || this.IsNetworkLicenseRentalExpired) {
                    this.ReleaseNetworkLicenseIfUsed();
                    autoAcquireNetworkLicense = true;
                }

                // Missing user and machine names default to the Windows user and the machine name
                // of this process.
                if (string.IsNullOrEmpty(userName)) {
                    userName = CurrentUser;
                }
                if (string.IsNullOrEmpty(machineName)) {
                    machineName = Environment.MachineName;
                }
                try {
                    // The address is stored and persisted before the request, so the
                    // re-acquisition in finally targets this server.
                    NetworkLicenseServerAddress = serverName;
                    var bls = new BorrowLicensePLSRequest(ProductName, userName, machineName);
                    var uri = string.Format("http://{0}:{1}/NetworkLicense/", serverName, NetworkLicenseServerPort);
                    var headers = new Dictionary<string, string>();
                    if (!String.IsNullOrEmpty(_productVersion)) {
                        headers.Add("CurrentVersion", _productVersion);
                    }
                    // Protocol version "2" is sent with every network license server request in
                    // this class.
                    headers.Add("RequestVersion", 2.ToString());

                    var request = HttpRequestHelper.PrepareHttpRequest(uri, bls, headers);
                    using (var response = (HttpWebResponse)request.GetResponse()) {
                        Log.Debug("[BorrowLicense] - status: " + response.StatusCode);
                        // Status codes 230, 231, 238, 240 and 241 are success-range codes of the
                        // license server, so they arrive as normal responses. Standard 4xx and 5xx
                        // codes raise WebException instead.
                        switch ((int)response.StatusCode) {
                            case 200: {
                                    String respStr;
                                    using (var sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8)) {
                                        respStr = sr.ReadToEnd();
                                    }
                                    response.Close();
                                    var blsrs = new BorrowLicensePLSResponse(respStr);
                                    // Storing the borrowed record switches the manager into
                                    // borrowed mode, and the save persists it to file and
                                    // registry.
                                    CurrentLicenseData.BorrowedLicense = new BorrowedLicenseData() {
                                        License = blsrs.BorrowedLicense,
                                        MasterNetworkLicense = blsrs.MasterNetworkLicense,
                                        StartDate = blsrs.StartDate,
                                        EndDate = blsrs.EndDate,
                                        NetworkLicenseServerAddress = serverName,
                                        LowestVersion = blsrs.LowestVersion,
                                        HighestVersion = blsrs.HighestVersion,
                                        LowestVersionDescription = blsrs.LowestVersionDescription,
                                        HighestVersionDescription = blsrs.HighestVersionDescription,
                                        Version = _productVersion
                                    };
                                    CurrentLicenseData.CurrentUser = CurrentUser;
                                    SaveLicenseData(_licFile, _registryKey, CurrentLicenseData, false);
                                    licenseBorrowed = true;
                                }
                                break;
                            case 231: {
                                    throw new SwpException(StatusCode.NoLicenseAvailable, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_NoLicenseAvailableToBorrow);
                                }
                            case 230: {
                                    throw new SwpException(StatusCode.ProductNotLicensed, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ProductNotLicensed);
                                }
                            case 241: {
                                    throw new SwpException(StatusCode.ProductVersionNotLicensed, string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ProductVersionNotLicensed, _productVersion));
                                }
                            case 238: {
                                    throw new SwpException(StatusCode.NoMasterNwLicense, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_NoMasterNwLicense);
                                }
                            case 240: {
                                    throw new SwpException(StatusCode.ProductHasNoLicensesToBorrow, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ProductHasNoLicensesToBorrow);
                                }
                            default: {
                                    throw new SwpException(StatusCode.ProductFailedLicensesToBorrow, string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_FailedToBorrowLicenseWithDetails, response));
                                }
                        }
                    }
                } catch (WebException ex) {
                    Log.Debug("[BorrowLicense] - web exception: " + ex.Message);
                    // A refused connection maps to LicensesServerUnreachable. Every other web
                    // failure maps to a generic borrow failure.
                    if (ex.Status == WebExceptionStatus.ConnectFailure) {
                        throw new SwpException(StatusCode.LicensesServerUnreachable, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_NwLicensesServerUnreachable, ex);
                    } else {
                        throw new SwpException(StatusCode.ProductFailedLicensesToBorrow, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_FailedToBorrowLicense, ex);
                    }
                } catch (Exception ex) {
                    Log.Error("[BorrowLicense] - ex", ex);
                    throw new SwpException(StatusCode.ProductFailedLicensesToBorrow, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_FailedToBorrowLicense, ex);
                }
            } catch (Exception ex) {
                Log.Debug("[BorrowLicense] - exception", ex);
                throw;
            } finally {
                // Only a failed borrow re-acquires the network license. Errors from that attempt
                // are swallowed so the original exception still propagates.
                if (!licenseBorrowed) {
                    if (autoAcquireNetworkLicense) {
                        try {
                            AcquireNetworkLicense(NetworkLicenseServerAddress);
                        } catch (Exception) {
                        }
                    }
                }
                Log.Debug("[BorrowLicense] - leave");
            }
        }

        /// <summary>
        /// Returns borrowed license.
        /// </summary>
        public void ReturnBorrowedLicense() {
            // After the return dialog, a license that is no longer valid leads to a network
            // acquisition attempt, and then to the activation form if the license is still
            // invalid.
            try {
                Log.Debug("[ReturnBorrowedLicense] - enter");
                if (!_initialized) {
                    throw new SwpException(StatusCode.ProductLicenseNotInitialized, "License not initialized");
                }
                using (ReturnBorrowedLicenseForm frm = new ReturnBorrowedLicenseForm(this)) {
                    frm.ShowDialog();
                }
                if (!IsLicenseValid) {
                    try {
                        AcquireNetworkLicense(NetworkLicenseServerAddress);
                    } catch (Exception) {
                    }
                }
                if (!IsLicenseValid) {
                    ShowActivationForm();
                }
            } catch (Exception ex) {
                Log.Debug("[ReturnBorrowedLicense] - exception", ex);
                throw;
            } finally {
                Log.Debug("[ReturnBorrowedLicense] - leave");
            }
        }

        /// <summary>
        /// Returns borrowed license.
        /// </summary>
        public void ReturnBorrowedLicense(string serverName) {
            try {
                Log.Debug("[ReturnBorrowedLicense] - enter");
                if (!_initialized) {
                    throw new SwpException(StatusCode.ProductLicenseNotInitialized, "License not initialized");
                }
                // Throws NoBorrowedProductLicense when nothing is borrowed, before any network
                // access.
                if (CurrentLicenseData.BorrowedLicense == null) {
                    throw new SwpException(StatusCode.NoBorrowedProductLicense, "No borrowed license");
                }
                try {
                    NetworkLicenseServerAddress = serverName;
                    // The request names the borrowed license, this machine and the current user,
                    // the same identity sent when borrowing.
                    var blrs = new ReturnBorrowedLicensePLSRequest(ProductName, CurrentLicenseData.BorrowedLicense.License, Environment.MachineName, CurrentUser);
                    var uri = string.Format("http://{0}:{1}/NetworkLicense/", serverName, NetworkLicenseServerPort);
                    var headers = new Dictionary<string, string>();
                    if (!String.IsNullOrEmpty(_productVersion)) {
                        headers.Add("CurrentVersion", _productVersion);
                    }
                    headers.Add("RequestVersion", 2.ToString());

                    var request = HttpRequestHelper.PrepareHttpRequest(uri, blrs, headers);
                    using (var response = (HttpWebResponse)request.GetResponse()) {
                        Log.Debug("[ReturnBorrowedLicense] - status: " + response.StatusCode);
                        switch ((int)response.StatusCode) {
                            // Only status 200 clears the borrowed record. Clearing it ends
                            // borrowed mode, and the change is saved.
                            case 200: {
                                    CurrentLicenseData.BorrowedLicense = null;
                                    CurrentLicenseData.CurrentUser = CurrentUser;
                                    SaveLicenseData(_licFile, _registryKey, CurrentLicenseData, false);
                                }
                                break;
                            default: {
                                    throw new SwpExceptionX(string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_FailedToReturnBorrowedLicenseWithDetails, response.StatusCode));
                                }
                        }
                    }
                } catch (WebException ex) {
                    Log.Debug("[ReturnBorrowedLicense] - web exception: " + ex.Message);
                    if (ex.Status == WebExceptionStatus.ConnectFailure) {
                        // A refused connection maps to LicensesServerUnreachable. Other web
                        // failures reuse the ProductFailedLicensesToImport code, whose dialog
                        // carries the return-borrowed-license title.
                        throw new SwpException(StatusCode.LicensesServerUnreachable, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_NwLicensesServerUnreachable, ex);
                    } else {
                        throw new SwpException(StatusCode.ProductFailedLicensesToImport, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_FailedToImportLicense, ex);
                    }
                } catch (Exception ex) {
                    Log.Error("[ReturnBorrowedLicense] - ex", ex);
                    throw new SwpException(StatusCode.ProductFailedLicensesToImport, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_FailedToImportLicense, ex);
                }
            } catch (Exception ex) {
                Log.Debug("[ReturnBorrowedLicense] - exception", ex);
                throw;
            } finally {
                Log.Debug("[BorrowLicense] - leave");
            }
        }

        public string ProductName {
            get { return _productName; }
        }
        public string ProductVersion {
            get { return _productVersion; }
        }

        /// <summary>
        /// Formats the resource filter with the lic extension in both of its slots.
        /// </summary>
        public static string FileDialogLicenseFilter {
            get { return string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.FileDialogLicenseFilter, LicenseFileExtension, LicenseFileExtension); }
        }

        /// <summary>
        /// Parent window for the activation dialog. With null, ShowDialog uses the active window as
        /// owner.
        /// </summary>
        public Form Owner {
            get { return _owner; }
            set { _owner = value; }
        }

        /// <summary>
        /// Picks the first matching case in order: borrowed, acquired network license,
        /// rental-expired network license, then the single record's status. A trial with 5 days
        /// left gives the days-left text, 1 day gives the one-day text, and 0 gives an empty
        /// string.
        /// </summary>
        public string LicenseInfo {
            get {
                if (IsUsingBorrowedLicense) {
                    return string.Format("{0}\r\n{1}", FenroNor.PlantToolResources.Resources.PlantToolsResources.BorrowedLicense, CurrentLicenseData.BorrowedLicense.License);
                } else if (UseNetworkLicense && IsNetworkLicenseAcquired) {
                    return string.Format("{0} {1}", FenroNor.PlantToolResources.Resources.PlantToolsResources.NetworkLicense, CurrentSerialNumber);
                } else if (UseNetworkLicense && IsNetworkLicenseRentalExpired) {
                    return string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_LicenseRentalExpired, ProductName);
                } else {
                    string res = String.Empty;
                    switch (CurrentLicenseData.ProductStatus) {
                        case ProductStatus.Trial: {
                                if (TrialDaysLeft > 1) {
                                    res = string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.TrialDaysLeft, TrialDaysLeft);
                                } else if (TrialDaysLeft == 1) {
                                    res = FenroNor.PlantToolResources.Resources.PlantToolsResources.TrialOneDayLeft;
                                }
                                break;
                            }
                        case ProductStatus.TrialExpired: {
                                res = FenroNor.PlantToolResources.Resources.PlantToolsResources.TrialPeriodExpired;
                                break;
                            }
                        case ProductStatus.Active: {
                                if (!string.IsNullOrEmpty(CurrentLicenseData.ProductSN)) {
                                    res = string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.SerialNumberInfo, CurrentLicenseData.ProductSN);
                                }
                                break;
                            }
                        case ProductStatus.Swapped: {
                                if (!string.IsNullOrEmpty(CurrentLicenseData.ProductSN)) {
                                    res = string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.SerialNumberWasExported, CurrentLicenseData.ProductSN);
                                }
                                break;
                            }
                        case ProductStatus.Disabled: {
                                if (!string.IsNullOrEmpty(CurrentLicenseData.ProductSN)) {
                                    res = string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.SerialNumberWasDisabled, CurrentLicenseData.ProductSN);
                                }
                                break;
                            }
                        case ProductStatus.RentalExpired: {
                                res = string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_LicenseRentalExpired, CurrentLicenseData.ProductName);
                                break;
                            }
                    }
                    return res;
                }
            }
        }

        public bool IsTrialMode {
            get { return CurrentLicenseData.ProductStatus == ProductStatus.Trial; }
        }

        public bool IsTrialExpiredMode {
            get { return CurrentLicenseData.ProductStatus == ProductStatus.TrialExpired; }
        }

        /// <summary>
        /// Current serial number.
        /// </summary>
        public string CurrentSerialNumber {
            // Borrowed mode returns the master network license. Network mode returns the
            // acquirer's master license only when it was acquired or rental-expired, and otherwise
            // an empty string. Single mode returns the stored serial number.
            get {
                if (IsUsingBorrowedLicense) {
                    return CurrentLicenseData.BorrowedLicense.MasterNetworkLicense;
                } else {
                    if (UseNetworkLicense) {
                        if (this.IsNetworkLicenseAcquired || this.IsNetworkLicenseRentalExpired) {
                            return _nwLicenseAcq.MasterLicense;
                        }
                    } else {
                        return CurrentLicenseData.ProductSN;
                    }
                    return String.Empty;
                }
            }
        }

        /// <summary>
        /// Import replaces the single license, so it is refused while borrowing, allowed in network
        /// mode only before a network license is acquired, and otherwise allowed for every status
        /// except Active.
        /// </summary>
        public bool IsImportAllowed {
            get {
                if (IsUsingBorrowedLicense) {
                    return false;
                } else if (UseNetworkLicense) {
                    return !IsNetworkLicenseAcquired;
                } else {
                    return (CurrentLicenseData.ProductStatus == ProductStatus.Trial || CurrentLicenseData.ProductStatus == ProductStatus.TrialExpired || CurrentLicenseData.ProductStatus == ProductStatus.Swapped || CurrentLicenseData.ProductStatus == ProductStatus.Disabled || CurrentLicenseData.ProductStatus == ProductStatus.RentalExpired);
                }
            }
        }

        /// <summary>
        /// Only an active single license within its version range can be exported. Network and
        /// borrowed modes never allow export.
        /// </summary>
        public bool IsExportAllowed {
            get {
                if (IsUsingBorrowedLicense) {
                    return false;
                } else if (UseNetworkLicense) {
                    return false;
                } else {
                    return CurrentLicenseData.ProductStatus == ProductStatus.Active && _currentVersionSupported;
                }
            }
        }

        /// <summary>
        /// Throws ProductLicenseNotInitialized when single mode has no record at all. Otherwise it
        /// mirrors IsImportAllowed without the Active exclusion.
        /// </summary>
        public bool IsActivationAllowed {
            get {
                bool result;
                if (IsUsingBorrowedLicense) {
                    result = false;
                } else if (UseNetworkLicense) {
                    Log.Debug("[IsActivationAllowed] - using network license");
                    result = !this.IsNetworkLicenseAcquired;
                } else {
                    if (CurrentLicenseData != null) {
                        Log.Debug("[IsActivationAllowed] - not using network license; status = " + CurrentLicenseData.ProductStatus);
                        result =
                            CurrentLicenseData.ProductStatus == ProductStatus.Swapped ||
                                CurrentLicenseData.ProductStatus == ProductStatus.Trial ||
                                    CurrentLicenseData.ProductStatus == ProductStatus.TrialExpired ||
                                        CurrentLicenseData.ProductStatus == ProductStatus.Disabled ||
                                            CurrentLicenseData.ProductStatus == ProductStatus.RentalExpired;
                    } else {
                        throw new SwpException(StatusCode.ProductLicenseNotInitialized, "License not initialized");
                    }
                }
                Log.Debug("[IsActivationAllowed] - return value: "+result);
                return result;
            }
        }

        /// <summary>
        /// Returns 'true' if update check for activation number is allowed.
        /// </summary>
        public bool IsCheckForUpdateAllowed {
            // Borrowed mode always allows it. Otherwise it needs an active single license or an
            // acquired network license, a supported version, and a subscription whose day count is
            // not negative.
            get {
                if (IsUsingBorrowedLicense) {
                    return true;
                } else {
                    return (CurrentLicenseData.ProductStatus == ProductStatus.Active || (UseNetworkLicense && IsNetworkLicenseAcquired)) && _currentVersionSupported &&
                            !(SubscriptionTotalDays < 0);
                }
            }
        }

        /// <summary>
        /// Returns 'true' if borrowing license is allowed.
        /// </summary>
        public bool IsBorrowLicenseAllowed {
            // Borrowing is allowed in network mode, or in single mode when no active single
            // license exists.
            get {
                if (IsUsingBorrowedLicense) {
                    return false;
                } else if (UseNetworkLicense) {
                    return true;
                } else {
                    return CurrentLicenseData.ProductStatus != ProductStatus.Active;
                }
            }
        }

        /// <summary>
        /// Returns 'true' if returning borrowed license is allowed.
        /// </summary>
        public bool IsReturnBorrowLicenseAllowed {
            get { return IsUsingBorrowedLicense; }
        }

        /// <summary>
        /// Trial, and a borrowed license within its version range, count as valid only when no
        /// network acquirer is in play. In network mode the acquirer's result decides. Otherwise
        /// the license must be Active and within the supported versions.
        /// </summary>
        public bool IsLicenseValid {
            get {
                if (!UseNetworkLicense || _nwLicenseAcq == null) {
                    Log.Debug("[IsLicenseValid] - license status: " + CurrentLicenseData.ProductStatus);
                    if (CurrentLicenseData.ProductStatus == ProductStatus.Trial) {
                        Log.Debug("[IsLicenseValid] - is trial");
                        return true;
                    } else if (IsUsingBorrowedLicense) {
                        if (IsBorrowedLicenseValid) {
                            Log.Debug("[IsLicenseValid] - IsBorrowedLicenseValid: " + true);
                            return true;
                        }
                    }
                }
                if (UseNetworkLicense) {
                    if (_nwLicenseAcq != null) {
                        bool acq = _nwLicenseAcq.LicenseAcquired;
                        Log.Debug(string.Format("[IsLicenseValid] - network license acquired: {0} ... {1}", acq, _nwLicenseAcq.State));
                        return acq;
                    } else {
                        Log.Debug("[IsLicenseValid] - using network license, but acquirer is null");
                        return false;
                    }
                } else {
                    var result = (CurrentLicenseData.ProductStatus == ProductStatus.Active && _currentVersionSupported);
                    return result;
                }
            }
        }

        public IConnectionSettings ConnectionSettings {
            get { return _connSettings; }
            set { _connSettings = value; }
        }

        /// <summary>
        /// Trial uses left.
        /// </summary>
        [Obsolete]
        public int TrialUsesLeft {
            // Counts down from MaxRuns. For example 30 recorded runs leave 70.
            get { return MaxRuns - CurrentLicenseData.ProductRuns; }
        }

        public int TrialDaysLeft {
            get { return _trialDaysLeft; }
        }

        /// <summary>
        /// Reads only the single-license record, and returns null for the MinValue "no date" value.
        /// </summary>
        public DateTime? ExpirationDateRaw {
            get {
                if (!DateTimeUtils.IsMinDateTime(CurrentLicenseData.ExpirationDate)) {
                    return CurrentLicenseData.ExpirationDate;
                } else {
                    return null;
                }
            }
        }

        /// <summary>
        /// Short date text under the current culture, or an empty string when there is no date.
        /// </summary>
        public string ExpirationDate {
            get {
                var dt = this.ExpirationDateRaw;
                if (dt != null) {
                    return dt.Value.ToShortDateString();
                } else {
                    return String.Empty;
                }
            }
        }

        /// <summary>
        /// Uses the network record when a network license is acquired or rental-expired. An
        /// expiration date of today still counts as in the future.
        /// </summary>
        public string ExpirationDateInfo {
            get {
                LicenseData ld = CurrentLicenseData;
                if (UseNetworkLicense)
                    if (this.IsNetworkLicenseAcquired || this.IsNetworkLicenseRentalExpired)
                        ld = _nwLicenseAcq.LicenseData;
                if (!DateTimeUtils.IsMinDateTime(ld.ExpirationDate)) {
                    if (ld.ExpirationDate >= DateTime.Now.Date) {
                        return string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.FutureSubscriptionExpirationDate, ld.ExpirationDate.ToShortDateString());
                    } else {
                        return string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.PastSubscriptionExpirationDate, ld.ExpirationDate.ToShortDateString());
                    }
                } else {
                    return String.Empty;
                }
            }
        }

        /// <summary>
        /// A date is returned only for an Active or RentalExpired record that has both rental dates
        /// set and neither at MinValue. The time part is removed.
        /// </summary>
        public DateTime? RentalStartDateRaw {
            get {
                LicenseData ld = CurrentLicenseData;
                if (UseNetworkLicense)
                    if (this.IsNetworkLicenseAcquired || this.IsNetworkLicenseRentalExpired)
                        ld = _nwLicenseAcq.LicenseData;
                if ((ld.ProductStatus == ProductStatus.Active || ld.ProductStatus == ProductStatus.RentalExpired)
                        && ld.RentalStartDate != null && !DateTimeUtils.IsMinDateTime(ld.RentalStartDate.Value)
                        && ld.RentalEndDate != null && !DateTimeUtils.IsMinDateTime(ld.RentalEndDate.Value)) {
                    return ld.RentalStartDate.Value.Date;
                }
                return null;
            }
        }

        /// <summary>
        /// dd-MMM-yyyy uses the current culture's month abbreviations.
        /// </summary>
        public string RentalStartDate {
            get {
                var dt = this.RentalStartDateRaw;
                if (dt != null) {
                    return dt.Value.ToString("dd-MMM-yyyy");
                } else {
                    return String.Empty;
                }
            }
        }

        /// <summary>
        /// Same conditions as RentalStartDateRaw, returning the end day.
        /// </summary>
        public DateTime? RentalEndDateRaw {
            get {
                LicenseData ld = CurrentLicenseData;
                if (UseNetworkLicense)
                    if (this.IsNetworkLicenseAcquired || this.IsNetworkLicenseRentalExpired)
                        ld = _nwLicenseAcq.LicenseData;
                if ((ld.ProductStatus == ProductStatus.Active || ld.ProductStatus == ProductStatus.RentalExpired)
                        && ld.RentalStartDate != null && !DateTimeUtils.IsMinDateTime(ld.RentalStartDate.Value)
                        && ld.RentalEndDate != null && !DateTimeUtils.IsMinDateTime(ld.RentalEndDate.Value)) {
                    return ld.RentalEndDate.Value.Date;
                }
                return null;
            }
        }

        public string RentalEndDate {
            get {
                var dt = this.RentalEndDateRaw;
                if (dt != null) {
                    return dt.Value.ToString("dd-MMM-yyyy");
                } else {
                    return String.Empty;
                }
            }
        }

        /// <summary>
        /// Same conditions as the two raw properties, formatted into the RentalPeriod resource with
        /// both days.
        /// </summary>
        public string RentalPeriod {
            get {
                LicenseData ld = CurrentLicenseData;
                if (UseNetworkLicense)
                    if (this.IsNetworkLicenseAcquired || this.IsNetworkLicenseRentalExpired)
                        ld = _nwLicenseAcq.LicenseData;
                if ((ld.ProductStatus == ProductStatus.Active || ld.ProductStatus == ProductStatus.RentalExpired)
                        && ld.RentalStartDate != null && !DateTimeUtils.IsMinDateTime(ld.RentalStartDate.Value)
                        && ld.RentalEndDate != null && !DateTimeUtils.IsMinDateTime(ld.RentalEndDate.Value)) {
                    return string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.RentalPeriod, ld.RentalStartDate.Value.Date.ToString("dd-MMM-yyyy"), ld.RentalEndDate.Value.Date.ToString("dd-MMM-yyyy"));
                }
                return String.Empty;
            }
        }

        /// <summary>
        /// Available only in borrowed mode, straight from the borrowed record.
        /// </summary>
        public DateTime? BorrowPeriodStartDateRaw {
            get {
                if (IsUsingBorrowedLicense) {
                    return CurrentLicenseData.BorrowedLicense.StartDate;
                }
                return null;
            }
        }

        public string BorrowPeriodStartDate {
            get {
                var dt = this.BorrowPeriodStartDateRaw;
                if (dt != null) {
                    return dt.Value.ToString("dd-MMM-yyyy");
                } else {
                    return String.Empty;
                }
            }
        }

        /// <summary>
        /// Available only in borrowed mode, straight from the borrowed record.
        /// </summary>
        public DateTime? BorrowPeriodEndDateRaw {
            get {
                if (IsUsingBorrowedLicense) {
                    return CurrentLicenseData.BorrowedLicense.EndDate;
                }
                return null;
            }
        }

        public string BorrowPeriodEndDate {
            get {
                var dt = this.BorrowPeriodEndDateRaw;
                if (dt != null) {
                    return dt.Value.ToString("dd-MMM-yyyy");
                } else {
                    return String.Empty;
                }
            }
        }

        /// <summary>
        /// Returns null, not an empty string, when nothing is borrowed, unlike the date-text
        /// properties above.
        /// </summary>
        public string BorrowPeriod {
            get {
                if (IsUsingBorrowedLicense) {
                    return string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.BorrowPeriod, CurrentLicenseData.BorrowedLicense.StartDate.ToString("dd-MMM-yyyy"), CurrentLicenseData.BorrowedLicense.EndDate.ToString("dd-MMM-yyyy"));
                }
                return null;
            }
        }

        /// <summary>
        /// In borrowed mode the borrowed record answers. Otherwise it is the single or network
        /// record, and only an Active one, else null. The three properties below follow the same
        /// rule.
        /// </summary>
        public String LowestVersion {
            get {
                if (IsUsingBorrowedLicense) {
                    return CurrentLicenseData.BorrowedLicense.LowestVersion;
                } else {
                    LicenseData ld = CurrentLicenseData;
                    if (UseNetworkLicense)
                        if (this.IsNetworkLicenseAcquired || this.IsNetworkLicenseRentalExpired)
                            ld = _nwLicenseAcq.LicenseData;
                    if (ld != null && ld.ProductStatus == ProductStatus.Active) {
                        return ld.LowestVersion;
                    } else {
                        return null;
                    }
                }
            }
        }

        public String HighestVersion {
            get {
                if (IsUsingBorrowedLicense) {
                    return CurrentLicenseData.BorrowedLicense.HighestVersion;
                } else {
                    LicenseData ld = CurrentLicenseData;
                    if (UseNetworkLicense)
                        if (this.IsNetworkLicenseAcquired || this.IsNetworkLicenseRentalExpired)
                            ld = _nwLicenseAcq.LicenseData;
                    if (ld != null && ld.ProductStatus == ProductStatus.Active) {
                        return ld.HighestVersion;
                    } else {
                        return null;
                    }
                }
            }
        }

        public String LowestVersionDescription {
            get {
                if (IsUsingBorrowedLicense) {
                    return CurrentLicenseData.BorrowedLicense.LowestVersionDescription;
                } else {
                    LicenseData ld = CurrentLicenseData;
                    if (UseNetworkLicense)
                        if (this.IsNetworkLicenseAcquired || this.IsNetworkLicenseRentalExpired)
                            ld = _nwLicenseAcq.LicenseData;
                    if (ld != null && ld.ProductStatus == ProductStatus.Active) {
                        return ld.LowestVersionDescription;
                    } else {
                        return null;
                    }
                }
            }
        }

        public String HighestVersionDescription {
            get {
                if (IsUsingBorrowedLicense) {
                    return CurrentLicenseData.BorrowedLicense.HighestVersionDescription;
                } else {
                    LicenseData ld = CurrentLicenseData;
                    if (UseNetworkLicense)
                        if (this.IsNetworkLicenseAcquired || this.IsNetworkLicenseRentalExpired)
                            ld = _nwLicenseAcq.LicenseData;
                    if (ld != null && ld.ProductStatus == ProductStatus.Active) {
                        return ld.HighestVersionDescription;
                    } else {
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Joins version bounds, each with its description in parentheses when present, after the
        /// SupportedVersions resource text. Bounds 2.0 and 3.1 give "&lt;SupportedVersions&gt; 2.0
        /// - 3.1". Only 2.0 gives "&gt;= 2.0", only 3.1 gives "&lt;= 3.1", and neither gives null.
        /// </summary>
        private String GenerateSupportedVersionsInfo(string lowestVersion, string highestVersion,
          string lowestVersionDescription, string highestVersionDescription) {
            if (!string.IsNullOrEmpty(lowestVersion) && !string.IsNullOrEmpty(highestVersion)) {
                var n11 = lowestVersion;
                if (!string.IsNullOrEmpty(lowestVersionDescription)) {
                    n11 = string.Format("{0} ({1})", lowestVersion, lowestVersionDescription);
                }
                var n21 = highestVersion;
                if (!string.IsNullOrEmpty(highestVersionDescription)) {
                    n21 = string.Format("{0} ({1})", highestVersion, highestVersionDescription);
                }
                return string.Format("{0} {1} - {2}", FenroNor.PlantToolResources.Resources.PlantToolsResources.SupportedVersions, n11, n21);
            } else if (!string.IsNullOrEmpty(lowestVersion) && string.IsNullOrEmpty(highestVersion)) {
                var n1 = lowestVersion;
                if (!string.IsNullOrEmpty(lowestVersionDescription)) {
                    n1 = string.Format("{0} ({1})", lowestVersion, lowestVersionDescription);
                }
                return string.Format("{0} >= {1}", FenroNor.PlantToolResources.Resources.PlantToolsResources.SupportedVersions, n1);
            } else if (string.IsNullOrEmpty(lowestVersion) && !string.IsNullOrEmpty(highestVersion)) {
                var n2 = highestVersion;
                if (!string.IsNullOrEmpty(highestVersionDescription)) {
                    n2 = string.Format("{0} ({1})", highestVersion, highestVersionDescription);
                }
                return string.Format("{0} <= {1}", FenroNor.PlantToolResources.Resources.PlantToolsResources.SupportedVersions, n2);
            }
            return null;
        }

        /// <summary>
        /// The source record follows the same rules as LowestVersion; only an Active non-borrowed
        /// record is shown.
        /// </summary>
        public String SupportedVersionsInfo {
            get {
                if (IsUsingBorrowedLicense) {
                    return GenerateSupportedVersionsInfo(
                          CurrentLicenseData.BorrowedLicense.LowestVersion
                        , CurrentLicenseData.BorrowedLicense.HighestVersion
                        , CurrentLicenseData.BorrowedLicense.LowestVersionDescription
                        , CurrentLicenseData.BorrowedLicense.HighestVersionDescription
                    );
                } else {
                    LicenseData ld = CurrentLicenseData;
                    if (UseNetworkLicense)
                        if (this.IsNetworkLicenseAcquired || this.IsNetworkLicenseRentalExpired)
                            ld = _nwLicenseAcq.LicenseData;
                    if (ld != null && ld.ProductStatus == ProductStatus.Active) {
                        return GenerateSupportedVersionsInfo(
                              ld.LowestVersion
                            , ld.HighestVersion
                            , ld.LowestVersionDescription
                            , ld.HighestVersionDescription
                        );
                    } else {
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Stored only; nothing in this class reads it.
        /// </summary>
        private bool _hideContinueBtnOnTrialOver;
        public bool HideContinueButtonOnTrialOver {
            get { return _hideContinueBtnOnTrialOver; }
            set { _hideContinueBtnOnTrialOver = value; }
        }

        /// <summary>
        /// Stored only; nothing in this class reads it.
        /// </summary>
        private bool _hideTrialExpiredMessage;
        public bool HideTrialExpiredMessage {
            get { return _hideTrialExpiredMessage; }
            set { _hideTrialExpiredMessage = value; }
        }

        #endregion

        /// <summary>
        /// Opens LicensingForm modally and disposes it when closed.
        /// </summary>
        public void ShowLicensingForm() {
            using (var frm = new LicensingForm(this)) {
                frm.ShowDialog();
            }
        }

        #region "Other Class Methods"

        /// <summary>
        /// Static setup that prepares or resets the stored record. It reads the file copy, falling
        /// back to the registry copy, then starts a new trial when there is none or licenseReset is
        /// set. It discards foreign or active records unless told to keep them, and writes the
        /// result with setAccessRights true.
        /// </summary>
        public static void InitializeLicense(string productName, string licenseFile, string hklmRegistryKey = null,
          int totalTrialDays = 14, bool keepLicenseIfActive = false, bool licenseReset = false, int setTestStartDate = 0) {

            // The default key is the PlantTools path with the product name appended.
            string registryKey;
            if (String.IsNullOrEmpty(hklmRegistryKey)) {
                registryKey = HKLMDefaultRegKey + productName;
            } else {
                registryKey = hklmRegistryKey;
            }


            LicenseData licFileData = LoadFileLicense(licenseFile);
            LicenseData regLicData = LoadRegLicense(productName, registryKey);
            // The file copy wins whenever it loads. The registry copy is a fallback only.
            var licenseData = (licFileData != null) ? licFileData : regLicData;
            if (licenseReset) {
                licenseData = null;
            }

            if (licenseData == null) {
                // A new record starts in Trial with zero runs and an install time of now in UTC.
                licenseData = new LicenseData();
                licenseData.ProductName = productName;
                licenseData.ProductRuns = 0;
                licenseData.ProductStatus = ProductStatus.Trial;
                licenseData.InstallUtcDateTime = DateTime.UtcNow;
                Log.Debug("License file: " + licenseFile);
            }
            // Overwrites the trial length on every call, so a changed argument also changes a
            // running trial.
            licenseData.TotalTrialDays = totalTrialDays;
            if (setTestStartDate > 0) {
                try {
                    // setTestStartDate is an eight-digit integer in yyyyMMdd form. An unparsable
                    // value is ignored and the install time stays as it was.
                    DateTime testStartDate = DateTime.ParseExact(setTestStartDate.ToString(), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                    licenseData.InstallUtcDateTime = testStartDate;
                } catch(Exception) {
                    // Do nothing
                }
            }

            licenseData.CurrentUser = CurrentUser;


            if (licenseData != null) {
                Log.Debug("App was installed before");
                // A record from another product is dropped.
                if (licenseData.ProductName != productName) {
                    licenseData = null;
                } else if (licenseData.ProductStatus == ProductStatus.Active || licenseData.ProductStatus == ProductStatus.Swapped) {
                    // Active and Swapped records are dropped unless keepLicenseIfActive is set,
                    // and network mode is switched off in the registry.
                    if (!keepLicenseIfActive) {
                        licenseData = null;
                        Registry.SetValue(registryKey, "UseNetworkLicense", false);
                    }
                } else if (licenseData.ProductStatus == ProductStatus.Trial) {
                    // A trial without an install time starts counting from now with zero runs.
                    if (DateTimeUtils.Compare(licenseData.InstallUtcDateTime, DateTime.MinValue) == 0) {
                        licenseData.ProductRuns = 0;
                        licenseData.InstallUtcDateTime = DateTime.UtcNow;
                    }
                    Registry.SetValue(registryKey, "UseNetworkLicense", false);
                }
            }
            // True asks both save paths to set file attributes and open access rights.
            SaveLicenseData(licenseFile, registryKey, licenseData, true);
        }

        /// <summary>
        /// Used by the activation dialog. It rejects empty and malformed serial numbers before
        /// contacting the server, then switches to single-license mode after a successful
        /// activation.
        /// </summary>
        internal void Activate(string serialNumber) {
            if (string.IsNullOrEmpty(serialNumber)) {
                throw new SwpException(StatusCode.EmptySerialNumber, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_EmptySerialNumber);
            }
            if (!LicensePattern.IsValidSerialNumberFormat(serialNumber)) {
                throw new SwpException(StatusCode.InvalidSerialNumber, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_InvalidSerialNumber);
            }
            DoNormalActivation(serialNumber);
            UseNetworkLicense = false;
        }

        /// <summary>
        /// Stores and persists the server address and network mode, reuses the acquirer for the
        /// same server, acquires, and then checks the network subscription expiration.
        /// </summary>
        internal NetworkLicenseAcquirer AcquireNetworkLicense(string serverName, bool runCheckImmediately = false) {
            NetworkLicenseServerAddress = serverName;
            UseNetworkLicense = true;
            // A different server name replaces the acquirer and subscribes this manager to the new
            // one's loss event.
            if (_nwLicenseAcq == null || serverName != _nwLicenseAcq.ServerAddress) {
                _nwLicenseAcq = new NetworkLicenseAcquirer(serverName, NetworkLicenseServerPort, ProductName, _productVersion);
                _nwLicenseAcq.NetworkLicenseLostEvent += OnNwLicenseAcq_NetworkLicenseLostEvent;
            }
            _nwLicenseAcq.AcquireLicense(runCheckImmediately);
            CheckSubscriptionExpirationDate(null, _nwLicenseAcq);
            return _nwLicenseAcq;
        }

        /// <summary>
        /// Synchronous counterpart of StartCheckLicenseInfo. It queries the server for the current
        /// serial number and applies expiration, rental and version data. Without a serial number
        /// it does nothing.
        /// </summary>
        internal void UpdateLicense() {
            if (String.IsNullOrEmpty(CurrentSerialNumber)) {
                return;
            }

            try {
                var reqData = new CheckLicenseInfoServerRequest(CurrentSerialNumber, this.ProductName);

                // These headers ask the server to include the expiration and rental dates in its
                // reply.
                var headers = new Dictionary<string, string> {
                    { "ExpirationDate", "1" },
                    { "RentalDates", "1" },
                    { "RequestVersion", 2.ToString() },
                };

                var request = HttpRequestHelper.PrepareHttpRequest(_serverUrl, reqData, _connSettings, headers);
                using (var response = (HttpWebResponse)request.GetResponse()) {
                    Log.Info("[UpdateLicense] - response status code: " + (int)response.StatusCode);
                    switch ((int)response.StatusCode) {
                        case 200: {
                                using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8)) {
                                    string strResp = sr.ReadToEnd();
                                    if (string.IsNullOrEmpty(strResp)) {
                                        // An empty 200 reply counts as a check-update error.
                                        throw new SwpException(StatusCode.CheckUpdateError, FenroNor.PlantToolResources.Resources.PlantToolsResources.CheckUpdateError);
                                    }
                                    var am = new CheckLicenseInfoServerResponse(strResp);

                                    // A changed expiration date resets ExpirationDateInfoShown, so
                                    // the expiry notice can appear for the new date.
                                    if (CurrentLicenseData.ExpirationDate != am.ExpirationDate) {
                                        CurrentLicenseData.ExpirationDate = am.ExpirationDate;
                                        CurrentLicenseData.ExpirationDateInfoShown = false;
                                    }
                                    // A disable flag from the server sets Disabled, which raises
                                    // the status event and its dialog. Otherwise the status is
                                    // left unchanged.
                                    if (am.Disabled) {
                                        CurrentLicenseData.ProductStatus = Swp.ProductStatus.Disabled;
                                    }
                                    CurrentLicenseData.RentalStartDate = am.RentalStartDate;
                                    CurrentLicenseData.RentalEndDate = am.RentalEndDate;
                                    CurrentLicenseData.LowestVersion = am.LowestVersion;
                                    CurrentLicenseData.HighestVersion = am.HighestVersion;
                                    CurrentLicenseData.LowestVersionDescription = am.LowestVersionDescription;
                                    CurrentLicenseData.HighestVersionDescription = am.HighestVersionDescription;
                                    CurrentLicenseData.CurrentUser = CurrentUser;

                                    SaveLicenseData(_licFile, _registryKey, CurrentLicenseData, false);

                                    // Re-evaluates the version range after the server data
                                    // changed.
                                    CheckIfCurrentVersionIsSupportedForSingleLicense();
                                }
                                break;
                            }
                        // 210 means invalid and 213 unknown. Both carry the serial number as the
                        // message, which CheckLicenseMessage later shows.
                        case 210: {
                                throw new SwpException(StatusCode.InvalidSerialNumber, CurrentSerialNumber);
                            }
                        case 213: {
                                throw new SwpException(StatusCode.UnknownSerialNumber, CurrentSerialNumber);
                            }
                        case 211: {
                                throw new SwpException(StatusCode.InvalidVersion, response, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_InvalidVersion);
                            }
                        default: {
                                var sc = response.StatusCode.ToString();
                                if (!String.IsNullOrEmpty(response.StatusDescription)) {
                                    sc += " " + response.StatusDescription;
                                }
                                throw new SwpExceptionX(string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.ServerConnectionErrorWithDetails, sc, response));
                            }
                    }
                }
            }
            catch (WebException ex) {
                Log.Error("[CheckLicenseInfoOperation] -  web exception", ex);
                // A refused connection means ServerNotAvailable, proxy authentication gets its own
                // code, and every other web failure is a generic ServerConnectionError.
                if (ex.Status == WebExceptionStatus.ConnectFailure) {
                    throw new SwpException(StatusCode.ServerNotAvailable, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ServerNotAvailable, ex);
                }
                if (ex.Response != null) {
                    var httpResponse = ex.Response as HttpWebResponse;
                    if (httpResponse != null) {
                        if (httpResponse.StatusCode == HttpStatusCode.ProxyAuthenticationRequired) {
                            throw new SwpException(StatusCode.ProxyAuthenticationRequired, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ProxyAuthenticationRequired, ex);
                        }
                    }
                }
                throw new SwpException(StatusCode.ServerConnectionError, FenroNor.PlantToolResources.Resources.PlantToolsResources.ServerConnectionError, ex);
            } catch (SwpException ex) {
                Log.Error("[CheckLicenseInfoOperation] - swp exception", ex);
                throw;
            } catch (Exception ex) {
                Log.Error("[CheckLicenseInfoOperation] -  exception", ex);
                throw new SwpException(StatusCode.ServerConnectionError, FenroNor.PlantToolResources.Resources.PlantToolsResources.ServerConnectionError, ex);
            }
        }

        #endregion "Other Class Methods"

        #region "Internal Properties"

        /// <summary>
        /// Writes all three network values to the registry, but only when this one actually
        /// changes.
        /// </summary>
        internal bool UseNetworkLicense {
            get {
                return _useNetworkLicense;
            }
            set {
                var changed = false;
                if (_useNetworkLicense != value) {
                    changed = true;
                }
                _useNetworkLicense = value;
                if (changed) {
                    SaveNetworkLicenseInfoToRegistry();
                }
            }
        }

        /// <summary>
        /// Same write-on-change rule as UseNetworkLicense.
        /// </summary>
        internal string NetworkLicenseServerAddress {
            get {
                return _networkLicenseServerAddress;
            }
            set {
                var changed = false;
                if (_networkLicenseServerAddress != value) {
                    changed = true;
                }
                _networkLicenseServerAddress = value;
                if (changed) {
                    SaveNetworkLicenseInfoToRegistry();
                }
            }
        }

        /// <summary>
        /// Same write-on-change rule. Only the registry copy and this property use the value in
        /// this class.
        /// </summary>
        public bool NetworkLicenseExpirationDateInfoShown {
            get {
                return _networkLicenseExpirationDateInfoShown;
            }
            set {
                var changed = false;
                if (_networkLicenseExpirationDateInfoShown != value) {
                    changed = true;
                }
                _networkLicenseExpirationDateInfoShown = value;
                if (changed) {
                    SaveNetworkLicenseInfoToRegistry();
                }
            }
        }

        /// <summary>
        /// False when there is no acquirer, so callers can test it without a null check.
        /// </summary>
        internal bool IsNetworkLicenseAcquired {
            get { return (_nwLicenseAcq != null && _nwLicenseAcq.LicenseAcquired); }
        }

        /// <summary>
        /// True only for an existing acquirer whose last state is RentalExpired.
        /// </summary>
        internal bool IsNetworkLicenseRentalExpired {
            get { return (_nwLicenseAcq != null && _nwLicenseAcq.State == StatusCode.RentalExpired); }
        }

        internal string SingleLicenseSerialNumber {
            get { return (CurrentLicenseData.ProductSN); }
        }

        /// <summary>
        /// Borrowed mode is defined purely by the record holding a BorrowedLicense, regardless of
        /// network mode.
        /// </summary>
        internal bool IsUsingBorrowedLicense {
            get {
                if (CurrentLicenseData != null && CurrentLicenseData.BorrowedLicense != null) {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Also requires the shared version-supported flag, which
        /// CheckIfCurrentVersionIsSupportedForBorrowedLicense sets during init.
        /// </summary>
        internal bool IsBorrowedLicenseValid {
            get {
                if (CurrentLicenseData != null && CurrentLicenseData.BorrowedLicense != null && _currentVersionSupported) {
                    return true;
                }
                return false;
            }
        }

        internal bool IsCurrentVersionSupported {
            get { return _currentVersionSupported; }
        }

        #endregion

        #region "Private Methods"

        /// <summary>
        /// Loads the stored record, recomputes trial days, trial expiry, rental expiry and version
        /// support, stamps the last-usage time, saves once, and reads the network settings. Any
        /// failure clears Instance and rethrows.
        /// </summary>
        private void InitInternal(string serverUrl, string productName, string productVersion, string licenseFile,
                IConnectionSettings connectionSettings, string hklmRegistryKeyPath) {
            try {
                Log.Debug("[InitInternal] -- enter " + productName);
                if (_initialized) {
                    return;
                }
                // Becomes Instance before loading, so SaveLicenseData can call back into this
                // object.
                _instance = this;
                Log.Debug(string.Format("[InitInternal] - version:{0} serverUrl:{1} productName:{2} productVersion:{3} licenseFile:{4}", productVersion, serverUrl, productName, productVersion, licenseFile));
                _initialized = true;
                _productName = productName;
                _productVersion = productVersion;
                _serverUrl = serverUrl;
                _connSettings = connectionSettings;
                _licFile = licenseFile;
                // While true, SaveLicenseData returns without writing. The status changes made
                // below therefore do not save on their own, and the single save happens at the
                // end.
                _isInUse = true;

                if (string.IsNullOrEmpty(hklmRegistryKeyPath)) {
                    _registryKey = HKLMDefaultRegKey + productName;
                } else {
                    _registryKey = hklmRegistryKeyPath;
                }

                // Records written for another product are dropped from both sources.
                LicenseData licFileData = LoadFileLicense(licenseFile);
                if (licFileData != null && licFileData.ProductName != productName) {
                    licFileData = null;
                }
                LicenseData regLicData = LoadRegLicense(productName, _registryKey);
                if (regLicData != null && regLicData.ProductName != productName) {
                    regLicData = null;
                }
                // The file copy wins, and the registry copy is used only when the file is missing
                // or unreadable. With neither, the application cannot start.
                CurrentLicenseData = (licFileData != null) ? licFileData : regLicData;
                if (CurrentLicenseData == null) {
                    throw new SwpExceptionX(FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_AppCannotStart);
                }

                Log.Debug("[InitInternal] - existing LicenseData:  " + CurrentLicenseData.ProductName + " " + CurrentLicenseData.ProductStatus);
                if (CurrentLicenseData.ProductStatus == ProductStatus.Trial) {
                    if (DateTimeUtils.IsMinDateTime(CurrentLicenseData.InstallUtcDateTime)) {
                        Log.Info("[InitInternal] - install date is set to min value => expire trial");
                        CurrentLicenseData.ProductStatus = ProductStatus.TrialExpired;
                    } else {
                        // CurrentLicenseData.InstallDate should be less than DateTime.UtcNow.AddHours(2.0)
                        if (CurrentLicenseData.InstallUtcDateTime > DateTime.UtcNow.AddHours(2.0)) {
                            CurrentLicenseData.ProductStatus = ProductStatus.TrialExpired;
                            _trialDaysLeft = 0;
                        } else {
                            // Whole days since installation. A trial of 14 days installed 3.5 days
                            // ago gives floor(3.5) = 3 and 11 days left. After 14 or more days the
                            // result is zero or less and the trial expires.
                            TimeSpan ts = DateTime.UtcNow - CurrentLicenseData.InstallUtcDateTime;
                            int days = (int)Math.Floor(ts.TotalDays);
                            _trialDaysLeft = CurrentLicenseData.TotalTrialDays - days;
                            // Expiry sets TrialExpired through the property. During init the
                            // handler's dialog has no TrialExpired text and its save is skipped.
                            if (_trialDaysLeft <= 0) {
                                CurrentLicenseData.ProductStatus = ProductStatus.TrialExpired;
                                _trialDaysLeft = 0;
                            }
                        }
                        // CurrentLicenseData.LastUsageDate should also be less than DateTime.UtcNow.AddHours(2.0)
                        if (CurrentLicenseData.ProductStatus == ProductStatus.Trial) {
                            if (!DateTimeUtils.IsMinDateTime(CurrentLicenseData.LastUsageUtcDateTime)) {
                                // A last-usage time more than two hours ahead of now also ends the
                                // trial.
                                if (CurrentLicenseData.LastUsageUtcDateTime > DateTime.UtcNow.AddHours(2.0)) {
                                    CurrentLicenseData.ProductStatus = ProductStatus.TrialExpired;
                                    _trialDaysLeft = 0;
                                }
                            }
                        }
                    }
                } else if (CurrentLicenseData.ProductStatus == ProductStatus.Active) {
                    // An active record with both rental dates becomes RentalExpired when today is
                    // outside the rental days. The event handler then shows the rental-expired
                    // dialog.
                    if (CurrentLicenseData.RentalStartDate != null && CurrentLicenseData.RentalEndDate != null) {
                        if (DateTime.Now.Date > CurrentLicenseData.RentalEndDate.Value.Date ||
                            DateTime.Now.Date < CurrentLicenseData.RentalStartDate.Value.Date) {
                            CurrentLicenseData.ProductStatus = ProductStatus.RentalExpired;
                        }
                    }
                    CheckIfCurrentVersionIsSupportedForSingleLicense();
                }
                if (IsUsingBorrowedLicense) {
                    // A borrowed license sets the shared version flag from its own bounds, after
                    // the single-license check, so it wins.
                    CheckIfCurrentVersionIsSupportedForBorrowedLicense();
                }
                CurrentLicenseData.LastUsageUtcDateTime = DateTime.UtcNow;
                Log.Debug("[InitInternal] - updated LicenseData: " + CurrentLicenseData.ProductName + " " + CurrentLicenseData.ProductStatus);

                // The guard is cleared just before this save, so only this one save writes the
                // initialized record.
                _isInUse = false;
                SaveLicenseData(_licFile, _registryKey, CurrentLicenseData, false);
                // Reads the network settings only after the record is saved, assigning the fields
                // directly so nothing is written back.
                LoadNetworkLicenseInfoFromRegistry();
            } catch (Exception ex) {
                _instance = null;
                Log.Debug("[InitInternal] -- exception", ex);
                throw;
            } finally {
                Log.Debug("[InitInternal] -- leave");
            }
        }

        /// <summary>
        /// The background query runs for trials, borrowed licenses, acquired network licenses, and
        /// active single licenses.
        /// </summary>
        private bool IsCheckLicenseInfoAllowed() {
            if (CurrentLicenseData.ProductStatus == ProductStatus.Trial) {
                return true;
            } else if (IsUsingBorrowedLicense) {
                return true;
            } else if (UseNetworkLicense) {
                if (_nwLicenseAcq != null) {
                    return _nwLicenseAcq.LicenseAcquired;
                } else {
                    Log.Debug("[IsCheckLicenseInfoAllowed] - using network license, but acquirer is null");
                    return false;
                }
            } else {
                return CurrentLicenseData.ProductStatus == ProductStatus.Active;
            }
        }

        /// <summary>
        /// Resets the flag to true first, so non-active records and an empty product version always
        /// count as supported.
        /// </summary>
        private void CheckIfCurrentVersionIsSupportedForSingleLicense() {
            // check single license version
            _currentVersionSupported = true;
            if (CurrentLicenseData.ProductStatus == ProductStatus.Active) {
                if (!string.IsNullOrEmpty(_productVersion)) {
                    if (!VersionsInterval.IsVersionValid(_productVersion, CurrentLicenseData.LowestVersion, CurrentLicenseData.HighestVersion)) {
                        _currentVersionSupported = false;
                    }
                }
            }
        }

        /// <summary>
        /// Changes the flag only while borrowing, and checks the product version against the
        /// borrowed bounds.
        /// </summary>
        private void CheckIfCurrentVersionIsSupportedForBorrowedLicense() {
            if (IsUsingBorrowedLicense) {
                _currentVersionSupported = true;
                if (!string.IsNullOrEmpty(_productVersion)) {
                    if (!VersionsInterval.IsVersionValid(_productVersion, CurrentLicenseData.BorrowedLicense.LowestVersion, CurrentLicenseData.BorrowedLicense.HighestVersion)) {
                        _currentVersionSupported = false;
                    }
                }
            }
        }

        /// <summary>
        /// Closes the acquirer, detaches the loss handler and drops the reference. Exceptions are
        /// logged and swallowed so Dispose and the finalizer can continue.
        /// </summary>
        private void ReleaseNetworkLicenseInternal() {
            try {
                if (_nwLicenseAcq != null) {
                    Log.Debug("[ReleaseNetworkLicenseInternal] - about to close license acquirer");
                    _nwLicenseAcq.Close();
                    Log.Debug("[ReleaseNetworkLicenseInternal] - license acquirer closed");
                    _nwLicenseAcq.NetworkLicenseLostEvent -= OnNwLicenseAcq_NetworkLicenseLostEvent;
                    _nwLicenseAcq = null;
                }
            } catch(Exception ex) {
                Log.Debug("[ReleaseNetworkLicenseInternal] - caught away exception", ex);
            }
        }

        /// <summary>
        /// Clears the stored user and saves, except while InitInternal still holds _isInUse.
        /// Exceptions are logged and swallowed.
        /// </summary>
        private void ReleaseSingleLicenseInternal() {
            try {
                if (CurrentLicenseData != null && !_isInUse) {
                    Log.Debug("[ReleaseSingleLicenseInternal] - about to close license acquirer");
                    CurrentLicenseData.CurrentUser = string.Empty;
                    SaveLicenseData(_licFile, _registryKey, CurrentLicenseData, false);
                    Log.Debug("[ReleaseSingleLicenseInternal] - license acquirer closed");
                }
            } catch (Exception ex) {
                Log.Debug("[ReleaseSingleLicenseInternal] - caught away exception", ex);
            }
        }

        private void ShowActivationForm(bool centerScreen) {
            // A visible, undisposed form is left as it is, so repeated calls do not stack
            // activation dialogs.
            if (_activationForm != null && !_activationForm.IsDisposed && _activationForm.Visible) {
            } else {
                _activationForm = new ActivationForm(this);
                _activationForm.StartPosition = centerScreen ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
                // Modal, with _owner as parent. It returns only after the user closes the form.
                _activationForm.ShowDialog(_owner);
            }
        }

        private void ShowActivationForm() {
            ShowActivationForm(false);
        }

        /// <summary>
        /// Writes all three network values together. Failures such as missing registry rights are
        /// logged and swallowed.
        /// </summary>
        private void SaveNetworkLicenseInfoToRegistry() {
            try {
                Registry.SetValue(_registryKey, "UseNetworkLicense", _useNetworkLicense);
                Registry.SetValue(_registryKey, "NetworkLicenseServerAddress", _networkLicenseServerAddress);
                Registry.SetValue(_registryKey, "NetworkLicenseExpirationDateInfoShown", _networkLicenseExpirationDateInfoShown);
            } catch (Exception ex) {
                Log.Error("[SaveNetworkLicenseInfoToRegistry] - caught away exception", ex);
            }
        }

        private void LoadNetworkLicenseInfoFromRegistry() {
            try {
                // If the key is missing, GetValue returns null and ToString throws. The exception
                // is logged and the fields keep the values they already had.
                Boolean.TryParse(Registry.GetValue(_registryKey, "UseNetworkLicense", false).ToString(), out _useNetworkLicense);
                _networkLicenseServerAddress = (string)Registry.GetValue(_registryKey, "NetworkLicenseServerAddress", "localhost");
                Boolean.TryParse(Registry.GetValue(_registryKey, "NetworkLicenseExpirationDateInfoShown", false).ToString(), out _networkLicenseExpirationDateInfoShown);
            } catch (Exception ex) {
                Log.Error("[LoadNetworkLicenseInfoFromRegistry] - caught away exception", ex);
            }
        }

        // Uses the activation number for activation
        private void DoNormalActivation(string serialNumber) {
            // A swapped record can only be activated again with a different serial number. Reusing
            // the exported one throws CurrentSerialNumberEqualsSerialNumber.
            if (CurrentLicenseData.ProductStatus == ProductStatus.Swapped) {
                if (CurrentLicenseData.ProductSN == serialNumber) {
                    throw new SwpException(StatusCode.CurrentSerialNumberEqualsSerialNumber, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ActivationProblem);
                }
            }
            try {
                // The request code combines serial number, product name and product version. Its
                // text later becomes ProductRC.
                var reqCode = new RequestCode(serialNumber, this.ProductName, _productVersion);
                var reqData = new ActivationServerRequest(reqCode);

                // Asks the server to include expiration and rental dates, and reports the current
                // product version.
                var headers = new Dictionary<string, string> {
                    { "ExpirationDate", "1" },
                    { "RentalDates", "1" },
                    { "RequestVersion", 2.ToString() },
                    { "CurrentVersion", _productVersion }
                };

                var request = HttpRequestHelper.PrepareHttpRequest(_serverUrl, reqData, _connSettings, headers);
                using (var response = (HttpWebResponse)request.GetResponse()) {
                    switch ((int)response.StatusCode) {
                        case 200: {
                                using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8)) {
                                    var strResp = sr.ReadToEnd();
                                    // The body has already been read, so closing the response here
                                    // does not affect the parsing below.
                                    response.Close();
                                    if (string.IsNullOrEmpty(strResp)) {
                                        throw new SwpException(StatusCode.ActivationProblem, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ActivationProblem);
                                    }
                                    var am = new ActivationServerResponse(strResp);
                                    // Stores the codes, serial number and server data. Setting
                                    // Active raises the status event, which forwards it and saves
                                    // without a message dialog.
                                    CurrentLicenseData.ProductAC = am.ActivationCode.GetAsString();
                                    CurrentLicenseData.ProductRC = reqData.RequestCode.GetAsString();
                                    CurrentLicenseData.ProductSN = reqData.RequestCode.SerialNumber;
                                    CurrentLicenseData.ProductStatus = Swp.ProductStatus.Active;
                                    CurrentLicenseData.ExpirationDate = am.ExpirationDate;
                                    CurrentLicenseData.RentalStartDate = am.RentalStartDate;
                                    CurrentLicenseData.RentalEndDate = am.RentalEndDate;
                                    CurrentLicenseData.LowestVersion = am.LowestVersion;
                                    CurrentLicenseData.HighestVersion = am.HighestVersion;
                                    CurrentLicenseData.LowestVersionDescription = am.LowestVersionDescription;
                                    CurrentLicenseData.HighestVersionDescription = am.HighestVersionDescription;
                                    // Marks the license info as fresh, so CheckLicense does not
                                    // query the server again for it.
                                    _licenseInfoChecked = true;
                                    CurrentLicenseData.CurrentUser = CurrentUser;

                                    SaveLicenseData(_licFile, _registryKey, CurrentLicenseData, false);
                                }
                                break;
                            }
                        case 210: {
                                throw new SwpException(StatusCode.UnknownSerialNumber, serialNumber);
                            }
                        case 214: {
                                throw new SwpException(StatusCode.InvalidHardwareId, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_LicenseActivatedForAnotherHwd);
                            }
                        case 215: {
                                throw new SwpException(StatusCode.SwappedActivationExists, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_LicenseActivatedForAnotherHwd);
                            }
                        case 213: {
                                throw new SwpException(StatusCode.UnknownSerialNumber, serialNumber);
                            }
                        case 216: {
                                throw new SwpException(StatusCode.NotSupportedVersionForActivation, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_NotSupportedVersionForActivation);
                            }
                        case 211: {
                                throw new SwpException(StatusCode.InvalidVersionForActivation, string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ActivationProblemWithStatusCode, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_InvalidVersion));
                            }
                        case 218: {
                                // Carries the response so CheckLicenseMessage can read the refused
                                // rental period from its body.
                                throw new SwpException(StatusCode.OutOfRentalPeriod, response);
                            }
                        default: {
                                Log.Error("[DoNormalActivation] - status code: " + (int)response.StatusCode);
                                var sc = (!String.IsNullOrEmpty(response.StatusDescription)) ?
                                    string.Format("{0} {1}", response.StatusCode, response.StatusDescription) :
                                    response.StatusCode.ToString();
                                throw new SwpExceptionX(string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ActivationProblemWithStatusCode, sc));
                            }
                    }
                }
            }
            catch (SwpException) { throw; }
            catch (WebException ex) {
                // Connection refusals and proxy authentication get their own codes. Every other
                // web failure becomes ActivationProblem.
                if (ex.Status == WebExceptionStatus.ConnectFailure) {
                    throw new SwpException(StatusCode.ServerNotAvailable, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ServerNotAvailable, ex);
                }
                if (ex.Response != null) {
                    var httpResponse = ex.Response as HttpWebResponse;
                    if (httpResponse != null) {
                        if (httpResponse.StatusCode == HttpStatusCode.ProxyAuthenticationRequired) {
                            throw new SwpException(StatusCode.ProxyAuthenticationRequired, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ProxyAuthenticationRequired, ex);
                        }
                    }
                }
                throw new SwpException(StatusCode.ActivationProblem, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ActivationProblem, ex);
            } catch (Exception ex) {
                // Anything else, including response parsing errors, becomes ActivationProblem with
                // the original exception as inner exception.
                throw new SwpException(StatusCode.ActivationProblem, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ActivationProblem, ex);
            }
        }

        /// <summary>
        /// Reads the response stream and parses the rental dates from it.
        /// </summary>
        private void ReadRentalDates(HttpWebResponse httpResponse, out DateTime? rsd, out DateTime? red) {
            ReadRentalDates(httpResponse.GetResponseStream(), out rsd, out red);
        }
        /// <summary>
        /// A null stream leaves both dates null.
        /// </summary>
        private void ReadRentalDates(Stream stream, out DateTime? rsd, out DateTime? red) {
            rsd = null;
            red = null;
            if (stream != null) {
                using (var sr = new StreamReader(stream, Encoding.UTF8)) {
                    ReadRentalDates(sr.ReadToEnd(), out rsd, out red);
                }
            }
        }
        /// <summary>
        /// Empty text, or text that RentalDatesServerResponse cannot parse, leaves both dates null
        /// instead of throwing.
        /// </summary>
        private void ReadRentalDates(string responseAsString, out DateTime? rsd, out DateTime? red) {
            rsd = null;
            red = null;
            if (!string.IsNullOrEmpty(responseAsString)) {
                try {
                    var rdsr = new RentalDatesServerResponse(responseAsString);
                    rsd = rdsr.RentalStartDate;
                    red = rdsr.RentalEndDate;
                } catch (Exception) {
                }
            }
        }

        // Uses the stored license and activation codes for activation
        private void DoSwappedActivation(LicenseData importedLicenseData) {
            // Sends the imported record's serial number together with its cached request and
            // activation codes, so the server can move the license to this machine. A successful
            // reply makes the current record Active under that serial number.
            try {
                var reqCode = new RequestCode(importedLicenseData.ProductSN, ProductName, _productVersion);
                // The cached codes are rebuilt from the strings stored in the exported record.
                var cachedReqCode = new RequestCode(importedLicenseData.ProductRC);
                var cachedActCode = new ActivationCode(importedLicenseData.ProductAC);
                var reqData = new SwappedActivationServerRequest(reqCode, cachedReqCode, cachedActCode);

                var headers = new Dictionary<string, string> {
                    { "ExpirationDate", "1" },
                    { "RentalDates", "1" },
                    { "RequestVersion", 2.ToString() },
                    { "CurrentVersion", _productVersion }
                };

                var request = HttpRequestHelper.PrepareHttpRequest(_serverUrl, reqData, _connSettings, headers);
                using (var response = (HttpWebResponse)request.GetResponse()) {
                    try {
                        switch ((int)response.StatusCode) {
                            case 200: {
                                    using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8)) {
                                        var strResp = sr.ReadToEnd();
                                        response.Close();
                                        if (string.IsNullOrEmpty(strResp)) {
                                            throw new SwpException(StatusCode.ActivationProblem, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ActivationProblem);
                                        }
                                        var am = new SwappedActivationServerResponse(strResp);
                                        this.CurrentLicenseData.ProductAC = am.ActivationCode.GetAsString();
                                        this.CurrentLicenseData.ProductRC = reqData.RequestCode.GetAsString();
                                        this.CurrentLicenseData.ProductSN = reqData.RequestCode.SerialNumber;
                                        this.CurrentLicenseData.ProductStatus = Swp.ProductStatus.Active;
                                        this.CurrentLicenseData.ExpirationDate = am.ExpirationDate;
                                        this.CurrentLicenseData.RentalStartDate = am.RentalStartDate;
                                        this.CurrentLicenseData.RentalEndDate = am.RentalEndDate;
                                        this.CurrentLicenseData.LowestVersion = am.LowestVersion;
                                        this.CurrentLicenseData.HighestVersion = am.HighestVersion;
                                        this.CurrentLicenseData.LowestVersionDescription = am.LowestVersionDescription;
                                        this.CurrentLicenseData.HighestVersionDescription = am.HighestVersionDescription;
                                        _licenseInfoChecked = true;
                                        this.CurrentLicenseData.CurrentUser = CurrentUser;

                                        SaveLicenseData(_licFile, _registryKey, CurrentLicenseData, false);
                                    }
                                    break;
                                }
                            case 210: {
                                    throw new SwpException(StatusCode.UnknownSerialNumber, importedLicenseData.ProductSN);
                                }
                            case 214: {
                                    throw new SwpException(StatusCode.InvalidHardwareId, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_LicenseActivatedForAnotherHwd);
                                }
                            case 215: {
                                    // Unlike DoNormalActivation, 215 maps to InvalidHardwareId
                                    // here, so both 214 and 215 produce the same dialog.
                                    throw new SwpException(StatusCode.InvalidHardwareId, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_LicenseActivatedForAnotherHwd);
                                }
                            case 213: {
                                    throw new SwpException(StatusCode.UnknownSerialNumber, importedLicenseData.ProductSN);
                                }
                            case 216: {
                                    throw new SwpException(StatusCode.NotSupportedVersionForActivation, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_NotSupportedVersionForActivation);
                                }
                            case 211: {
                                    throw new SwpException(StatusCode.InvalidVersionForActivation, string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ActivationProblemWithStatusCode, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_InvalidVersion));
                                }
                            case 218: {
                                    // Attaches the imported record too, so the refusal dialog can
                                    // name the imported serial number.
                                    throw new SwpException(StatusCode.OutOfRentalPeriod, response, importedLicenseData);
                                }
                            default: {
                                    Log.Error("[DoSwappedActivation] - status code: " + (int)response.StatusCode);
                                    var sc = response.StatusCode.ToString();
                                    if (!String.IsNullOrEmpty(response.StatusDescription)) {
                                        sc += " " + response.StatusDescription;
                                    }
                                    throw new SwpExceptionX(string.Format(FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ActivationProblemWithStatusCode, sc));
                                }
                        }
                    } finally {
                        // Closes the response on every outcome of the switch, including the
                        // exceptions thrown in it.
                        response.Close();
                    }
                }
            }
            catch (SwpException) { throw; }
            catch (WebException ex) {
                // Web failures are mapped the same way as in DoNormalActivation, after a warning
                // log.
                Log.Warn("[DoSwappedActivation] - exception", ex);
                if (ex.Status == WebExceptionStatus.ConnectFailure) {
                    throw new SwpException(StatusCode.ServerNotAvailable, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ServerNotAvailable, ex);
                }
                if (ex.Response != null) {
                    var httpResponse = ex.Response as HttpWebResponse;
                    if (httpResponse != null) {
                        if (httpResponse.StatusCode == HttpStatusCode.ProxyAuthenticationRequired) {
                            throw new SwpException(StatusCode.ProxyAuthenticationRequired, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ProxyAuthenticationRequired, ex);
                        }
                    }
                }
                throw new SwpException(StatusCode.ActivationProblem, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ActivationProblem, ex);
            } catch (Exception ex) {
                throw new SwpException(StatusCode.ActivationProblem, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_ActivationProblem, ex);
            }
        }

        /// <summary>
        /// Starts a background license-info query at most once until _licenseInfoChecked is
        /// cleared. Its completion merges server data into the record, saves, and runs the
        /// subscription check.
        /// </summary>
        private void StartCheckLicenseInfo(bool usingNetworkOrBorrowedLicense) {
            if (_licenseInfoChecked) {
                return;
            }
            // The guard is set before the serial-number test, so a record without a serial number
            // is not retried on every check.
            _licenseInfoChecked = true;
            if (string.IsNullOrEmpty(CurrentSerialNumber)) {
                return;
            }

            var resData = new CheckLicenseInfoServerRequest(CurrentSerialNumber, this.ProductName);
            // The operation gets its own clone of the connection settings. Without settings, or
            // when the clone is not a ConnectionSettings, it gets null.
            ConnectionSettings connSettings = null;
            if(_connSettings != null) {
                connSettings = _connSettings.Clone() as ConnectionSettings;
            }
            _checkLicenseInfoOp = new CheckLicenseInfoOperation(_serverUrl, connSettings, true);
            _checkLicenseInfoOp.OperationCompleted += delegate (object sender, OperationCompletedEventArgs e) {
                try {
                    CheckLicenseInfoServerResponse resp = e.ServerResponse as CheckLicenseInfoServerResponse;
                    if (resp != null) {
                        if (CurrentLicenseData.ExpirationDate != resp.ExpirationDate) {
                            CurrentLicenseData.ExpirationDate = resp.ExpirationDate;
                            CurrentLicenseData.ExpirationDateInfoShown = false;
                        }
                        // For network or borrowed licenses only the expiration date is taken. The
                        // status, rental and version data of the single record stay untouched.
                        if (!usingNetworkOrBorrowedLicense) {
                            if (resp.Disabled) {
                                CurrentLicenseData.ProductStatus = ProductStatus.Disabled;
                            }
                            CurrentLicenseData.RentalStartDate = resp.RentalStartDate;
                            CurrentLicenseData.RentalEndDate = resp.RentalEndDate;
                            // Same inclusive rental test as InitInternal. For example a record
                            // with today equal to the end day stays active.
                            if (CurrentLicenseData.RentalStartDate != null && CurrentLicenseData.RentalEndDate != null) {
                                if (DateTime.Now.Date > CurrentLicenseData.RentalEndDate.Value.Date ||
                                    DateTime.Now.Date < CurrentLicenseData.RentalStartDate.Value.Date) {
                                    CurrentLicenseData.ProductStatus = ProductStatus.RentalExpired;
                                }
                            }
                            CurrentLicenseData.LowestVersion = resp.LowestVersion;
                            CurrentLicenseData.HighestVersion = resp.HighestVersion;
                            CurrentLicenseData.LowestVersionDescription = resp.LowestVersionDescription;
                            CurrentLicenseData.HighestVersionDescription = resp.HighestVersionDescription;
                            CheckIfCurrentVersionIsSupportedForSingleLicense();
                        }
                        // Saves, then shows the subscription notice based on this record.
                        CurrentLicenseData.CurrentUser = CurrentUser;
                        SaveLicenseData(_licFile, _registryKey, CurrentLicenseData, false);
                        CheckSubscriptionExpirationDate(CurrentLicenseData, null);
                    } else {
                        // A response of another type is logged, and the operation reference is
                        // still cleared below.
                        Log.Error("[CheckLicenseInfoAsync] - invalid response from server");
                    }
                    _checkLicenseInfoOp = null;
                } catch (Exception ex) {
                    Log.Error("[CheckLicenseInfoAsync - op completed] - caught away ex", ex);
                }
            };
            _checkLicenseInfoOp.OperationFailed += delegate (object sender, OperationFailedEventArgs e) {
                try {
                    // Failure is only logged. The guard stays set, so the query is not retried
                    // until a CheckLicense with checkNow true.
                    Log.Error("[CheckLicenseInfoAsync] - failed to get license info", e.Exception);
                    _checkLicenseInfoOp = null;
                } catch (Exception ex) {
                    Log.Error("[CheckLicenseInfoAsync - op failed] - caught away ex", ex);
                }
            };
            _checkLicenseInfoOp.Start(resData);
        }

        private void CheckBorrowedLicenseEndDate(bool silent) {
            if (!IsUsingBorrowedLicense)
                return;
            // An end date equal to today still counts as valid. From the next day on, the license
            // is returned automatically.
            if (CurrentLicenseData.BorrowedLicense.EndDate < DateTime.Now.Date) {
                try {
                    // Tries a regular return to the stored server. Any failure is logged and
                    // handled by the local drop below.
                    ReturnBorrowedLicense(CurrentLicenseData.BorrowedLicense.NetworkLicenseServerAddress);
                    if (!IsUsingBorrowedLicense) {
                        if (!silent) {
                            GenericDialog.ShowInfo(44, -1, null, null, null, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_BorrowedLicenseAutomaticallyReturned, null, GenericDialogIcons.Information, false, 0, false, null);
                        }
                    }
                } catch (Exception ex) {
                    Log.Debug("CheckBorrowedLicenseEndDate", ex);
                }
                // If the server return failed, the borrowed record is dropped locally anyway and
                // the change is saved.
                if (IsUsingBorrowedLicense) {
                    CurrentLicenseData.BorrowedLicense = null;
                    CurrentLicenseData.CurrentUser = CurrentUser;
                    SaveLicenseData(_licFile, _registryKey, CurrentLicenseData, false);
                    if (!silent) {
                        GenericDialog.ShowInfo(45, -1, null, null, null, FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_BorrowedLicenseEndDateExpired, null, GenericDialogIcons.Information, false, 0, false, null);
                    }
                }
            }
        }

        /// <summary>
        /// Asks the network license server whether the borrowed license is still registered to this
        /// machine and user. It drops the local record only on a definite refusal; network or
        /// server errors keep it.
        /// </summary>
        private void ConfirmBorrowedLicenseValidity() {
            try {
                Log.Debug("[ConfirmBorrowedLicenseValidity] - enter");
                if (!_initialized) {
                    throw new SwpException(StatusCode.ProductLicenseNotInitialized, "License not initialized");
                }
                if (!IsUsingBorrowedLicense) {
                    Log.Debug("No borrowed license");
                    return;
                }
                string user = CurrentUser;
                string machine = Environment.MachineName;
                string serverName = CurrentLicenseData.BorrowedLicense.NetworkLicenseServerAddress;
                // Falls back to the manager's stored network server address when the borrowed
                // record has none.
                if (string.IsNullOrEmpty(serverName)) {
                    serverName = this.NetworkLicenseServerAddress;
                }
                if (string.IsNullOrEmpty(serverName)) {
                    Log.Debug("Failed to check borrowed license validity.");
                    return;
                }
                var cblreq = new ConfirmBorrowedLicensePLSRequest(ProductName, CurrentLicenseData.BorrowedLicense.License, machine, user);
                var uri = string.Format("http://{0}:{1}/NetworkLicense/", serverName, NetworkLicenseServerPort);
                var headers = new Dictionary<string, string>();
                if (!String.IsNullOrEmpty(_productVersion)) {
                    headers.Add("CurrentVersion", _productVersion);
                }
                headers.Add("RequestVersion", 2.ToString());

                var request = HttpRequestHelper.PrepareHttpRequest(uri, cblreq, headers);
                using (var response = (HttpWebResponse)request.GetResponse()) {
                    Log.Debug("[ConfirmBorrowedLicenseValidity] - status: " + response.StatusCode);

                    switch ((int)response.StatusCode) {
                        case 200: {
                                // valid borrowed license - do nothing
                                break;
                            }
                        // 238 and 239 mean the server no longer knows the borrow, so it is removed
                        // locally and saved.
                        case 238:
                        case 239: {
                                // invalid borrowed license - return borrowed license
                                CurrentLicenseData.BorrowedLicense = null;
                                CurrentLicenseData.CurrentUser = CurrentUser;
                                SaveLicenseData(_licFile, _registryKey, CurrentLicenseData, false);
                                break;
                            }
                        default: {
                                // unexpected error - do nothing
                                break;
                            }
                    }
                }
            } catch (Exception ex) {
                // Every failure, including a missing server, is logged and swallowed, and the
                // borrowed license stays in place.
                Log.Debug("[ConfirmBorrowedLicenseValidity] - exception", ex);
            } finally {
                Log.Debug("[ConfirmBorrowedLicenseValidity] - leave");
            }
        }

        /// <summary>
        /// Decrypts the file with the file key and IV from SwpKeys and deserializes XML. A missing
        /// file, or any failure, gives null so callers can fall back to the registry copy.
        /// </summary>
        private static LicenseData LoadFileLicense(string filename) {
            if (!File.Exists(filename)) {
                Log.Debug("[LoadF] - file does not exist");
                return null;
            }
            Log.Debug("[LoadF] - file exist");
            FileStream fileStr = null;
            CryptoStream cryptoStr = null;
            try {
                RijndaelManaged rijndaelCryptKey = new RijndaelManaged();
                ICryptoTransform aCryptoTransform = rijndaelCryptKey.CreateDecryptor(Convert.FromBase64String(SwpKeys.FileSymKey), Convert.FromBase64String(SwpKeys.FileSymIV));
                fileStr = new FileStream(filename, FileMode.Open, FileAccess.Read);
                cryptoStr = new CryptoStream(fileStr, aCryptoTransform, CryptoStreamMode.Read);
                XmlSerializer serializer = new XmlSerializer(typeof(LicenseData));
                // XmlSerializer fills the public properties through their setters. The SaveCopy
                // property is skipped because of XmlIgnore.
                LicenseData res = serializer.Deserialize(cryptoStr) as LicenseData;
                if (res != null) {
                    Log.Debug("[LoadF] - loaded: " + res.ProductName + " " + res.ProductStatus);
                } else {
                    Log.Debug("[LoadF] - is null");
                }
                // The snapshot taken right after loading makes the first save a no-op unless
                // something changed.
                res.SaveCopy = res.Copy();
                return res;
            }
            catch (Exception ex) {
                Log.Debug("[LoadF] - caught away exception", ex);
            } finally {
                if (cryptoStr != null)
                    try {
                        cryptoStr.Close();
                    } catch {

                    }
                if (fileStr != null)
                    try {
                        fileStr.Close();
                    } catch {

                    }
                Log.Debug("[LoadF] - finally");
            }
            Log.Debug("[LoadF] - return null");
            return null;
        }

        /// <summary>
        /// Reads the encrypted Settings bytes from the registry, decrypts them with the registry
        /// key and IV, and parses the ASCII text with FromString. A missing value or any failure
        /// gives null.
        /// </summary>
        private static LicenseData LoadRegLicense(string productName, string registryKey) {
            Log.Debug("[LoadR] - productName: " + productName);
            MemoryStream mStr = null;
            CryptoStream cStr = null;
            try {
                // GetValue returns null both when the key is missing and when the value is
                // missing, since null is the default given.
                var obj = Registry.GetValue(registryKey, "Settings", null);
                if (obj != null) {
                    byte[] eData = (byte[])obj;
                    RijndaelManaged rm = new RijndaelManaged();
                    ICryptoTransform cTrans = rm.CreateDecryptor(Convert.FromBase64String(SwpKeys.RegSymKey), Convert.FromBase64String(SwpKeys.RegSymIV));
                    mStr = new MemoryStream(eData);
                    cStr = new CryptoStream(mStr, cTrans, CryptoStreamMode.Read);
                    // The buffer is as long as the ciphertext, which is at least as long as the
                    // plaintext. Unused bytes stay zero and end up after the final separator, in a
                    // piece that matches no marker.
                    byte[] bD = new byte[eData.Length];
                    cStr.Read(bD, 0, bD.Length);
                    string dVal = System.Text.Encoding.ASCII.GetString(bD);
                    Log.Debug("[LoadR] - d value length: " + dVal.Length);
                    LicenseData res = LicenseData.FromString(dVal);
                    res.SaveCopy = res.Copy();
                    return res;
                }
            }
            catch (Exception ex) {
                Log.Debug("[LoadR] - caught away exception", ex);
            } finally {
                if (cStr != null)
                    try {
                        cStr.Close();
                    } catch {

                    }
                if (mStr != null)
                    try {
                        mStr.Close();
                    } catch {

                    }
                Log.Debug("[LoadR] - finally");
            }
            return null;
        }

        /// <summary>
        /// Serializes the record as XML through an encrypting stream, creating the folder when
        /// needed. With setPermissions it also marks the file hidden and system and grants Everyone
        /// full control. Any failure is rethrown as the cannot-start error.
        /// </summary>
        private static void SaveFileLicense(string fileName, LicenseData licenseData, bool setPermissions) {
            Log.Debug("[SaveF] - " + licenseData.ProductName + " " + licenseData.ProductStatus);
            FileStream fileStr = null;
            CryptoStream cryptoStr = null;
            try {
                if (!File.Exists(fileName)) {
                    string dirName = Path.GetDirectoryName(fileName);
                    if (!string.IsNullOrEmpty(dirName) && !Directory.Exists(dirName)) {
                        Directory.CreateDirectory(dirName);
                    }
                }
                // Truncate reuses an existing file, and CreateNew creates a missing one.
                FileMode fm = File.Exists(fileName) ? FileMode.Truncate : FileMode.CreateNew;
                RijndaelManaged rijndaelCryptKey = new RijndaelManaged();
                ICryptoTransform aCryptoTransform = rijndaelCryptKey.CreateEncryptor(Convert.FromBase64String(SwpKeys.FileSymKey), Convert.FromBase64String(SwpKeys.FileSymIV));
                fileStr = new FileStream(fileName, fm, FileAccess.Write);
                cryptoStr = new CryptoStream(fileStr, aCryptoTransform, CryptoStreamMode.Write);
                XmlSerializer serializer = new XmlSerializer(typeof(LicenseData));
                serializer.Serialize(cryptoStr, licenseData);
                // Attributes and the access rule are applied after writing, and only on the
                // InitializeLicense path.
                if (setPermissions) {
                    Log.Debug("[SaveF] - set attrib");
                    File.SetAttributes(fileName, FileAttributes.Hidden | FileAttributes.System);
                    FileSecurity sec = new FileSecurity();
                    SecurityIdentifier sid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                    sec.AddAccessRule(new FileSystemAccessRule(sid, FileSystemRights.FullControl, AccessControlType.Allow));
                    File.SetAccessControl(fileName, sec);
                }
                // The snapshot is refreshed only after a successful file write. The registry path
                // does not refresh it.
                licenseData.SaveCopy = licenseData.Copy();
            } catch (Exception ex) {
                Log.Debug("[SaveF] - exception", ex);
                throw new SwpExceptionX(FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_AppCannotStart);
            } finally {
                if (cryptoStr != null)
                    try {
                        cryptoStr.Close();
                    } catch {

                    }
                if (fileStr != null)
                    try {
                        fileStr.Close();
                    } catch {

                    }
                Log.Debug("[SaveF] - finally");
            }
        }

        /// <summary>
        /// Encrypts the GetAsString text as ASCII with the registry key and IV and stores it as
        /// binary Settings. With setPermissions it grants Everyone WriteKey on an
        /// HKEY_LOCAL_MACHINE key. Permission errors are only logged, while encryption and write
        /// errors become the cannot-start error.
        /// </summary>
        private static void SaveRegLicense(string registryKey, LicenseData licenseData, bool setPermissions) {
            Log.Debug("[SaveR] - " + licenseData.ProductName + " " + licenseData.ProductStatus);
            try {
                string sData = licenseData.GetAsString();
                RijndaelManaged rm = new RijndaelManaged();
                ICryptoTransform cTrans = rm.CreateEncryptor(Convert.FromBase64String(SwpKeys.RegSymKey), Convert.FromBase64String(SwpKeys.RegSymIV));
                using (MemoryStream mStr = new MemoryStream()) {
                    using (CryptoStream cStr = new CryptoStream(mStr, cTrans, CryptoStreamMode.Write)) {
                        // ASCII encoding turns every character outside ASCII into '?', for example
                        // in user names or version descriptions.
                        var bD = System.Text.Encoding.ASCII.GetBytes(sData);
                        cStr.Write(bD, 0, bD.Length);
                        // FlushFinalBlock adds the padded last block before ToArray reads the
                        // buffer. Without it the stored data would be cut short.
                        cStr.FlushFinalBlock();
                        var eData = mStr.ToArray();
                        Log.Debug("[SaveR] - e data");
                        Log.Debug("[SaveR]- key name: " + registryKey);
                        // SetValue with a full path creates the key when it does not exist yet.
                        Registry.SetValue(registryKey, "Settings", eData);
                        if (setPermissions) {
                            try {
                                Log.Debug("[SaveR] - set a to r key");
                                if (registryKey.StartsWith(@"HKEY_LOCAL_MACHINE", StringComparison.OrdinalIgnoreCase)) {
                                    // Removes the root name and leading slashes, so OpenSubKey
                                    // gets a path relative to LocalMachine.
                                    var keyName = registryKey.Remove(0, "HKEY_LOCAL_MACHINE".Count());
                                    keyName = keyName.TrimStart(new char[] { '\\', '/' });
                                    using (var key = Registry.LocalMachine.OpenSubKey(keyName, true)) {
                                        if (key != null) {
                                            var sid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
                                            var sec = key.GetAccessControl();
                                            // AddAccessRule needs canonical rule order. For a
                                            // non-canonical list, SetAccessRule replaces the
                                            // Everyone rule instead.
                                            if (sec.AreAccessRulesCanonical) {
                                                sec.AddAccessRule(new RegistryAccessRule(sid, RegistryRights.WriteKey, AccessControlType.Allow));
                                            } else {
                                                Log.Error("[SaveR] - key not canonical");
                                                sec.SetAccessRule(new RegistryAccessRule(sid, RegistryRights.WriteKey, AccessControlType.Allow));
                                            }
                                            key.SetAccessControl(sec);
                                            key.Close();
                                            Log.Debug("[SaveR] - a to r key done");
                                        }
                                    }
                                }
                            } catch (Exception ex) {
                                Log.Error("[SaveR] - permissions", ex);
                            }
                        }
                    }
                }
            } catch (CryptographicException ex) {
                Log.Debug("[SaveR] - caught away exception", ex);
                throw new SwpExceptionX(FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_AppCannotStart, ex);
            } catch (Exception ex) {
                Log.Debug("[SaveR] - exception", ex);
                throw new SwpExceptionX(FenroNor.PlantToolResources.Resources.PlantToolsResources.Msg_AppCannotStart, ex);
            } finally {
                Log.Debug("[SaveR] - finally");
            }
        }

        /// <summary>
        /// The Windows user name of this process, read fresh on each access.
        /// </summary>
        private static string CurrentUser {
            get {
                var u = Environment.UserName;
                return u;
            }
        }

        /// <summary>
        /// Static, so the InitInternal guard blocks saves from every manager while one is
        /// initializing.
        /// </summary>
        private static bool _isInUse = false;
        private static LicenseManager _instance = null;

        /// <summary>
        /// The one save path for the live record. It writes only when the record differs from
        /// SaveCopy, tries the file and then the registry, and throws only when both fail. After a
        /// write it runs a silent CheckLicense with checkNow true on Instance.
        /// </summary>
        private static void SaveLicenseData(string fileName, string registryKey, LicenseData licenseData, bool setAccessRights) {
            if (_isInUse) {
                return;
            }
            // The overloaded != compares field by field, so reassigning equal values does not
            // count as a change.
            var changed = (licenseData != licenseData.SaveCopy);
            if (changed) {
                Exception fileException = null;
                try {
                    SaveFileLicense(fileName, licenseData, setAccessRights);
                }
                catch (Exception ex) {
                    fileException = ex;
                }
                Exception regException = null;
                try {
                    SaveRegLicense(registryKey, licenseData, setAccessRights);
                }
                catch (Exception ex) {
                    regException = ex;
                }
                // One successful store is enough. When both fail, the file exception is the one
                // thrown.
                if (fileException != null && regException != null) {
                    throw fileException;
                }
                if (LicenseManager.Instance != null) {
                    // checkNow reopens the background info query. Its completion saves again,
                    // which stops once nothing differs from SaveCopy.
                    LicenseManager.Instance.CheckLicense(true, true, false);
                }
            }
        }

        /// <summary>
        /// Passes the acquirer's loss notice on as NetworkLicenseLost with empty arguments.
        /// </summary>
        private void OnNwLicenseAcq_NetworkLicenseLostEvent(object sender, EventArgs e) {
            Log.Debug("[OnNwLicenseAcq_NetworkLicenseLostEvent] - enter");
            if (NetworkLicenseLost != null) {
                NetworkLicenseLost(this, EventArgs.Empty);
            }
            Log.Debug("[OnNwLicenseAcq_NetworkLicenseLostEvent] - leave");
        }

        #endregion
    }
}
