/*
 * Keeps per-dialog "do not show again" answers and reminder timing in a process-wide dictionary
 * keyed by dialog ID, persisted as pipe-separated strings under one HKCU key.
 * DoNotShowAgainFlagDialogResult holds one dialog's state and decides, through ShowNow and the
 * SkipReminder getter, when the dialog appears again; both reads update its stored access dates as
 * a side effect. DoNotShowAgainFlagDialogResultStorage loads the dictionary from the registry on
 * the first read of Storage, hands out shared entries through GetDefinition, and writes or deletes
 * registry values with ToRegistry and Remove. Dictionary access is guarded by a single static
 * lock, while registry writes run after it is released.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// One dialog's remembered answer plus reminder timing. The two access dates are kept as
    /// DateTime.ToBinary values, so a raw value of 0 means the date was never recorded.
    /// </summary>
    public class DoNotShowAgainFlagDialogResult
    {
        #region Members

        // integer definition value for the dialog look up
        private int _dialogID = -1;

        // Question: Yes, No, Cancel, OK or what widget
        private DialogResult _dlgResult;

        // "Do not show again" check box value
        private bool _doNotShowAgainFlag;

        // "Skip Reminder" state for time widget behavior
        private SkipReminderFlagDefinition.SkipReminderFlag _skipReminder;

        // "Current Skip Reminder" state for reseting the active skip reminder
        private SkipReminderFlagDefinition.SkipReminderFlag _currentSkipReminderFlag;

        /// <summary>
        /// When true, the SkipReminder getter strips its highest flag once enough time has passed
        /// since the first access.
        /// </summary>
        private bool _reduceSkipReminder;
        /// <summary>
        /// Serialized directly by ToRegString and FromRegString; 0 is the "not yet set" marker
        /// tested by ShowNow and SkipReminder.
        /// </summary>
        private Int64 _skipReminderFirstAccessDateBinary;
        private Int64 _skipReminderLastAccessDateBinary;
        private bool _isSkipReminderReduced;
        private bool _isDefaultSkipReminderInit;

        #endregion

        public DoNotShowAgainFlagDialogResult()
        {
        }

        public DoNotShowAgainFlagDialogResult(int dialogID, DialogResult dlgResult, bool doNotShowAgainFlag)
        {
            DialogID = dialogID;
            DlgResult = dlgResult;
            DoNotShowAgainFlag = doNotShowAgainFlag;
        }

        public int DialogID
        {
            get { return _dialogID; }
            set { _dialogID = value; }
        }

        public DialogResult DlgResult
        {
            get { return _dlgResult; }
            set { _dlgResult = value; }
        }

        public bool DoNotShowAgainFlag
        {
            get { return _doNotShowAgainFlag; }
            set { _doNotShowAgainFlag = value; }
        }

        public SkipReminderFlagDefinition.SkipReminderFlag SkipReminder
        {
            get
            {
                // Reading this property can change state: with reduction on and a first access
                // recorded, once DaysSinceFirstAccess reaches the day count of the highest set
                // flag, that flag is cleared, the first-access date restarts at now and
                // IsSkipReminderReduced is set.
                if (ReduceSkipReminder)
                {
                    if (SkipReminderFirstAccessDateBinary > 0)
                    {
                        SkipReminderFlagDefinition.SkipReminderFlag skipReminderHighestReminder = SkipReminderFlagDefinition.HighestSkipReminderFlag(_skipReminder);
                        int numDays = SkipReminderFlagDefinition.AsDays(skipReminderHighestReminder);
                        if (DaysSinceFirstAccess >= numDays)
                        {
                            SkipReminderFirstAccessDate = DateTime.UtcNow;
                            // & binds tighter than ^, so this is _skipReminder ^ (highest &
                            // _skipReminder), which clears only the highest bit. For flags A|B
                            // with A highest, the result is B.
                            _skipReminder = _skipReminder ^ skipReminderHighestReminder & _skipReminder;
                            IsSkipReminderReduced = true;
                        }
                    }
                }
                return _skipReminder;
            }
            set
            {
                _skipReminder = value;
            }
        }

        public bool IsSkipReminderReduced
        {
            get { return _isSkipReminderReduced; }
            set { _isSkipReminderReduced = value; }
        }

        public SkipReminderFlagDefinition.SkipReminderFlag CurrentSkipReminderFlag
        {
            get { return _currentSkipReminderFlag; }
            set { _currentSkipReminderFlag = value; }
        }

        public bool ReduceSkipReminder
        {
            get { return _reduceSkipReminder; }
            set { _reduceSkipReminder = value; }
        }

        public bool IsDefaultSkipReminderInit
        {
            get { return _isDefaultSkipReminderInit; }
            set { _isDefaultSkipReminderInit = value; }
        }

        public DateTime SkipReminderFirstAccessDate
        {
            get { return DateTime.FromBinary(_skipReminderFirstAccessDateBinary); }
            set { _skipReminderFirstAccessDateBinary = value.ToBinary(); }
        }

        internal Int64 SkipReminderFirstAccessDateBinary
        {
            get { return _skipReminderFirstAccessDateBinary; }
            set { _skipReminderFirstAccessDateBinary = value; }
        }

        public DateTime SkipReminderLastAccessDate
        {
            get { return DateTime.FromBinary(_skipReminderLastAccessDateBinary); }
            set { _skipReminderLastAccessDateBinary = value.ToBinary(); }
        }

        internal Int64 SkipReminderLastAccessDateBinary
        {
            get { return _skipReminderLastAccessDateBinary; }
            set { _skipReminderLastAccessDateBinary = value; }
        }

        public int DaysSinceLastAccess
        {
            get
            {
                // Floor truncates partial periods, so 2.9 elapsed units count as 2. In test mode
                // the units are minutes rather than days, which lets the thresholds be reached
                // quickly.
                return (int)Math.Floor(GenericDialog.IsTestMode ? DateTime.UtcNow.Subtract(SkipReminderLastAccessDate).TotalMinutes : DateTime.UtcNow.Subtract(SkipReminderLastAccessDate).TotalDays);
            }
        }
        
        public int DaysSinceFirstAccess
        {
            get
            {
                return (int)Math.Floor(GenericDialog.IsTestMode ? DateTime.UtcNow.Subtract(SkipReminderFirstAccessDate).TotalMinutes : DateTime.UtcNow.Subtract(SkipReminderFirstAccessDate).TotalDays);
            }
        }

        /// <summary>
        /// Returns true when the dialog should appear. With no skip flags it always shows. On the
        /// first call it records the first-access time and shows. Otherwise it shows once
        /// DaysSinceLastAccess reaches the day count of CurrentSkipReminderFlag, and each true
        /// result resets the last-access date to now.
        /// </summary>
        public bool ShowNow
        {
            get
            {
                // Reading SkipReminder here may itself reduce the flags and restart the
                // first-access date before the checks below.
                if(SkipReminder == SkipReminderFlagDefinition.SkipReminderFlag.None)
                    return true;
                DateTime dtNow = DateTime.UtcNow;
                bool newSkipCount = false;
                if(SkipReminderFirstAccessDateBinary == 0)
                {
                    SkipReminderFirstAccessDate = dtNow;
                    newSkipCount = true;
                }
                int numDays = SkipReminderFlagDefinition.AsDays(CurrentSkipReminderFlag);
                int daysSinceLastAccess = DaysSinceLastAccess;
                if (newSkipCount || daysSinceLastAccess >= numDays)
                {
                    SkipReminderLastAccessDate = dtNow;
                    return true;
                }
                return false;
            }
        }
    }

    public class DoNotShowAgainFlagDialogResultStorage
    {
        #region Members

        // main 
        internal static Dictionary<int, DoNotShowAgainFlagDialogResult> _storage = null;

        // thread synchronization lock object
        private static readonly Object _storageLock = new object();

        // main (thread safe handler for the main storage object)
        internal static Dictionary<int, DoNotShowAgainFlagDialogResult> Storage
        {
            get
            {
                lock(_storageLock)
                {
                    if(_storage == null)
                    {
                        FromRegistry();
                    }
                    return _storage;
                }
            }
            set
            {
                lock(_storageLock)
                {
                    _storage = value;
                }
            }
        }

        #endregion

        #region Get Methods (static)
        /// <summary>
        /// Negative IDs get a fresh default object that is never stored. For IDs of zero or more,
        /// an existing entry is returned as the same shared instance; otherwise the new default is
        /// inserted so that later calls and ToRegistry see it.
        /// </summary>
        public static DoNotShowAgainFlagDialogResult GetDefinition(int dialogID)
        {
            DoNotShowAgainFlagDialogResult storeVal = new DoNotShowAgainFlagDialogResult() { DialogID = dialogID };
            if (dialogID >= 0)
            {
                lock (_storageLock)
                {
                    // Storage's getter has already loaded from the registry at this point, so this
                    // branch covers only a dictionary that was set to null from outside.
                    if (Storage == null)
                    {
                        Storage = new Dictionary<int, DoNotShowAgainFlagDialogResult>();
                    }
                    DoNotShowAgainFlagDialogResult found;
                    if (Storage.TryGetValue(dialogID, out found))
                    {
                        return found;
                    }
                    else
                    {
                        Storage[dialogID] = storeVal;
                    }
                }
            }
            return storeVal; // blank or default storeVal
        }
        #endregion

        #region Store in Registry Methods (static)
        /// <summary>
        /// Trimming the slashes first stops the joined path from holding a doubled separator. The
        /// result is Software\FenroNor\PlantTools\General\UI under HKCU. The key is created when
        /// writing and only opened when reading, so a read returns null if the key is absent.
        /// </summary>
        internal static RegistryKey StorageFolderKey(bool forWrite)
        {
            // key string to storage location
            string generalOptionsKeyPath = "Software\\FenroNor\\PlantTools\\";
            generalOptionsKeyPath = generalOptionsKeyPath.Trim(new char[] { '\\', '/' });
            generalOptionsKeyPath += @"\General\UI";

            RegistryKey rk = null;
            if(forWrite)
            {
                rk = Registry.CurrentUser.CreateSubKey(generalOptionsKeyPath);
            }
            else
            {
                rk = Registry.CurrentUser.OpenSubKey(generalOptionsKeyPath);
            }
            return rk;
        }

        // save all of the storage common to the registry
        public static void ToRegistry()
        {
            // Keys are copied under the lock so the registry writes below run without holding it;
            // each ToRegistry(key) looks the key up again and skips any entry removed in the
            // meantime.
            List<int> storageKeys;
            lock (_storageLock)
            {
                storageKeys = new List<int>(Storage.Keys);
            }
            foreach (var key in storageKeys)
            {
                ToRegistry(key);
            }
        }

        // save a given dialog's definition to the registry
        public static void ToRegistry(int dialogId)
        {
            DoNotShowAgainFlagDialogResult value;
            lock (_storageLock)
            {
                // An ID that is not in memory writes nothing, so the registry keeps whatever value
                // it already had for that ID.
                if (!Storage.TryGetValue(dialogId, out value))
                {
                    return;
                }
            }
            // If serialization fails, regVal is null and is still passed to SetValue; any
            // exception from the registry calls is swallowed.
            string regVal = ToRegString(value);

            try
            {
                RegistryKey rk = StorageFolderKey(true);
                if (rk != null)
                {
                    rk.SetValue(dialogId.ToString(), regVal);
                }
            }
            catch (Exception)
            {
                // fail silently
            }
        }

        /// <summary>
        /// Format is
        /// DoNotShowAgain|ReduceSkipReminder|firstBinary|lastBinary|IsSkipReminderReduced|CurrentFlagInt
        /// followed by one field per set skip flag, from TwoWeeks down to OneDay. If no flags are
        /// set, a single ToInt(None) field is written instead. A value with only DoNotShowAgain set
        /// therefore starts "1|0|0|0|0|". Returns null for null input or on any exception.
        /// </summary>
        internal static string ToRegString(DoNotShowAgainFlagDialogResult value)
        {
            if (value != null)
            {
                try
                {
                    string retVal = $"{Convert.ToInt32(value.DoNotShowAgainFlag)}";
                    retVal += $"|{Convert.ToInt32(value.ReduceSkipReminder)}";
                    retVal += $"|{value.SkipReminderFirstAccessDateBinary}";
                    retVal += $"|{value.SkipReminderLastAccessDateBinary}";
                    retVal += $"|{Convert.ToInt32(value.IsSkipReminderReduced)}";
                    retVal += $"|{SkipReminderFlagDefinition.ToInt(value.CurrentSkipReminderFlag)}";
                    // Each read of SkipReminder goes through its getter, so a reduction can be
                    // triggered while the string is being built.
                    if (value.SkipReminder != SkipReminderFlagDefinition.SkipReminderFlag.None)
                    {
                        if (value.SkipReminder.HasFlag(SkipReminderFlagDefinition.SkipReminderFlag.TwoWeeks))
                        {
                            retVal += $"|{SkipReminderFlagDefinition.ToInt(SkipReminderFlagDefinition.SkipReminderFlag.TwoWeeks)}";
                        }
                        if (value.SkipReminder.HasFlag(SkipReminderFlagDefinition.SkipReminderFlag.OneWeek))
                        {
                            retVal += $"|{SkipReminderFlagDefinition.ToInt(SkipReminderFlagDefinition.SkipReminderFlag.OneWeek)}";
                        }
                        if (value.SkipReminder.HasFlag(SkipReminderFlagDefinition.SkipReminderFlag.FourDays))
                        {
                            retVal += $"|{SkipReminderFlagDefinition.ToInt(SkipReminderFlagDefinition.SkipReminderFlag.FourDays)}";
                        }
                        if (value.SkipReminder.HasFlag(SkipReminderFlagDefinition.SkipReminderFlag.ThreeDays))
                        {
                            retVal += $"|{SkipReminderFlagDefinition.ToInt(SkipReminderFlagDefinition.SkipReminderFlag.ThreeDays)}";
                        }
                        if (value.SkipReminder.HasFlag(SkipReminderFlagDefinition.SkipReminderFlag.TwoDays))
                        {
                            retVal += $"|{SkipReminderFlagDefinition.ToInt(SkipReminderFlagDefinition.SkipReminderFlag.TwoDays)}";
                        }
                        if (value.SkipReminder.HasFlag(SkipReminderFlagDefinition.SkipReminderFlag.OneDay))
                        {
                            retVal += $"|{SkipReminderFlagDefinition.ToInt(SkipReminderFlagDefinition.SkipReminderFlag.OneDay)}";
                        }
                    } else
                    {
                        retVal += $"|{SkipReminderFlagDefinition.ToInt(value.SkipReminder)}";
                    }
                    return retVal;
                }
                catch (Exception)
                {
                }
            }
            return null;
        }

        // read all of the storage from the registry 
        public static void FromRegistry()
        {
            lock (_storageLock)
            {
                // The dictionary is replaced before reading, so a missing key or a registry error
                // leaves storage empty, and an exception partway through keeps only the entries
                // read so far.
                _storage = new Dictionary<int, DoNotShowAgainFlagDialogResult>();

                try
                {
                    RegistryKey rk;
                    rk = StorageFolderKey(false);
                    if (rk != null)
                    {
                        foreach (string iID in rk.GetValueNames())
                        {
                            var regItem = rk.GetValue(iID, null);
                            if (regItem != null)
                            {
                                // Entries that fail to parse come back null and are skipped. The
                                // dictionary key is the parsed DialogID taken from the value name.
                                var rtcRegItem = FromRegString(iID, regItem.ToString());
                                if (rtcRegItem != null)
                                {
                                    _storage[rtcRegItem.DialogID] = rtcRegItem;
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // fail silently
                }
            }
        }
        /// <summary>
        /// Inverse of ToRegString. Fields from index 6 onward are ORed together into SkipReminder.
        /// Fewer than six fields, non-numeric text or a non-numeric value name throws, and the
        /// method then returns null.
        /// </summary>
        internal static DoNotShowAgainFlagDialogResult FromRegString(string dialogID, string value)
        {
            if (!string.IsNullOrWhiteSpace(value))
            {
                try
                {
                    DoNotShowAgainFlagDialogResult retVal = new DoNotShowAgainFlagDialogResult();
                    string[] valuesArray = value.Split('|');
                    retVal.DialogID = Convert.ToInt32(dialogID);
                    retVal.DoNotShowAgainFlag = Convert.ToBoolean(Convert.ToInt32(valuesArray[0]));
                    retVal.ReduceSkipReminder = Convert.ToBoolean(Convert.ToInt32(valuesArray[1]));
                    retVal.SkipReminderFirstAccessDateBinary = Convert.ToInt64(valuesArray[2]);
                    retVal.SkipReminderLastAccessDateBinary = Convert.ToInt64(valuesArray[3]);
                    retVal.IsSkipReminderReduced = Convert.ToBoolean(Convert.ToInt32(valuesArray[4]));
                    retVal.CurrentSkipReminderFlag = SkipReminderFlagDefinition.IntToSkipReminderFlag(Convert.ToInt32(valuesArray[5]));
                    for (int n = 6; n < valuesArray.Length; n++)
                    {
                        retVal.SkipReminder |= SkipReminderFlagDefinition.IntToSkipReminderFlag(Convert.ToInt32(valuesArray[n]));
                    }
                    // Marks the entry as restored from the registry rather than created as a
                    // default by GetDefinition.
                    retVal.IsDefaultSkipReminderInit = true;
                    return retVal;
                }
                catch (Exception)
                {
                }
            }
            return null;
        }
        #endregion

        #region Remove Methods (static)
        /// <summary>
        /// IDs of zero or more remove a single entry. -9 removes every entry currently held in
        /// Storage. Any other negative ID does nothing.
        /// </summary>
        public static void Remove(int dialogID)
        {
            if (dialogID >= 0)
            {
                RemoveWorker(dialogID);
            }
            else if (dialogID == -9)
            {
                List<int> storageKeys = null;
                lock (_storageLock)
                {
                    if (Storage != null)
                    {
                        // Keys are snapshotted so RemoveWorker can take the lock and modify the
                        // dictionary without altering a collection that is being enumerated.
                        storageKeys = new List<int>(Storage.Keys);
                    }
                }
                if (storageKeys != null)
                {
                    foreach (var key in storageKeys)
                    {
                        RemoveWorker(key);
                    }
                }
            }
        }
        /// <summary>
        /// Removes the entry from memory. If it was not in memory, looks for a registry value with
        /// the same name, matched exactly. The registry value is deleted only when one of those
        /// checks found it, and registry errors are swallowed.
        /// </summary>
        static void RemoveWorker(int dialogID)
        {
            if (dialogID >= 0)
            {
                bool foundRegValue = false;
                bool foundItem;
                lock (_storageLock)
                {
                    foundItem = Storage.Remove(dialogID);
                }
                if (foundItem)
                {
                    foundRegValue = true;
                }
                else
                {
                    RegistryKey rk = StorageFolderKey(false);
                    if (rk != null)
                    {
                        string dialogIDStr = dialogID.ToString();
                        foundRegValue = rk.GetValueNames().Any(s => dialogIDStr.Equals(s));
                    }
                }
                if (foundRegValue)
                {
                    // find the location in the registry that has the key and remove the 
                    // key having this dialogID
                    try
                    {
                        RegistryKey rk = StorageFolderKey(true);
                        if (rk != null)
                        {
                            string val = dialogID.ToString();
                            // The value is checked again on the writable key, so DeleteValue is
                            // called only when the value actually exists.
                            if (rk.GetValue(val, null) != null)
                            {
                                rk.DeleteValue(val);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // fail silently
                    }
                }
            }
        }
        #endregion
    }
}
