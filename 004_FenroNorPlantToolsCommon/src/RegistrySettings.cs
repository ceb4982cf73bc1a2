/*
 * Saves window layout and simple values for WinForms tools under HKEY_CURRENT_USER, in a tree of
 * app name, then form alias, then an optional control alias. Save methods write form bounds and
 * state, an expanded flag, a splitter position, and ListView or DataGridView column widths. The
 * matching Load methods check the stored values against the current screen or control before
 * applying them. The form methods accept a caller-supplied HKCU-relative path. The splitter,
 * column and app-scoped primitive methods build their path from the default, and the user-setting,
 * language and first-start helpers take a path from the caller. Most methods catch and log
 * exceptions, so callers see a false, null or 0.0 result rather than an error.
 */
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace FenroNor.PlantToolsCommon
{
    public static class RegistrySettings
    {
        #region captions
        private const string RegKeyHeight = @"Height";
        private const string RegKeyWidth = @"Width";
        private const string RegKeyLocationX = @"LocationX";
        private const string RegKeyLocationY = @"LocationY";
        private const string RegKeyWindowState = @"WindowState";
        /// <summary>
        /// Value names written inside the form's key; save and load must use the same names, so
        /// renaming one here would leave existing stored values unread.
        /// </summary>
        private const string RegKeyIsExpanded = @"IsExpanded";

        /// <summary>
        /// This path is relative to HKEY_CURRENT_USER. Methods without a path parameter append the
        /// app name directly, so the trailing backslash is the only separator: "MyApp" gives
        /// Software\FenroNor\PlantTools\MyApp.
        /// </summary>
        public const string RegKeyHKCUuRelativeDefault = @"Software\FenroNor\PlantTools\";
        #endregion

        #region logging
        /// <summary>
        /// Resolves the logger through LogHelper on every access instead of holding it in a field.
        /// </summary>
        private static log4net.ILog Log
        {
            get
            {
                return LogHelper.Log();
            }
        }
        #endregion

        /// <summary>
        /// save a Form (e.g. name, size) to the Registry
        /// </summary>
        /// <param name="appName">application name</param>
        /// <param name="formAlias">form name</param>
        /// <param name="form">reference to the Form</param>
        public static void SaveFormSettings(string appName, string formAlias, Form form, string hkcuRelativeRegKey = RegKeyHKCUuRelativeDefault)
        {
            // Passes form.Size, the outer bounds, which LoadFormSettings(Form) later assigns back
            // to form.Size, so the pair round-trips the same measure.
            SaveFormSettings(appName, formAlias, form.Location, form.Size, form.WindowState, hkcuRelativeRegKey);
        }

        /// <summary>
        /// Writes Width, Height, LocationX, LocationY and WindowState under path\appName\formAlias.
        /// </summary>
        public static void SaveFormSettings(string appName, string formAlias, Point location, Size clientSize, FormWindowState windowState, string hkcuRelativeRegKey = RegKeyHKCUuRelativeDefault)
        {
            try
            {
                string rkey = hkcuRelativeRegKey;
                // Slashes are trimmed from both ends, so a path with or without a leading or
                // trailing separator gets exactly one backslash before appName:
                // "Software\FenroNor\PlantTools\" and "MyApp" give
                // "Software\FenroNor\PlantTools\MyApp".
                rkey = rkey.Trim(new char[] { '\\', '/' });
                rkey = rkey + @"\" + appName;
                // CreateSubKey opens the key if it exists and creates every missing level
                // otherwise, so a first save needs no prior setup.
                RegistryKey key = Registry.CurrentUser.CreateSubKey(rkey);
                if (key != null)
                {
                    RegistryKey subkey = key.CreateSubKey(formAlias);
                    if (subkey != null)
                    {
                        subkey.SetValue(RegKeyWidth, clientSize.Width);
                        subkey.SetValue(RegKeyHeight, clientSize.Height);
                        subkey.SetValue(RegKeyLocationX, location.X);
                        subkey.SetValue(RegKeyLocationY, location.Y);
                        // FormWindowState is not a native registry type, so SetValue stores it as
                        // its name text, for example "Maximized"; the load overload parses that
                        // text back with the enum's TypeConverter. Minimized is swapped for Normal
                        // here.
                        subkey.SetValue(RegKeyWindowState, windowState == FormWindowState.Minimized ? FormWindowState.Normal : windowState);
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, such as denied access to the key, is logged as a warning and the
                // write is skipped without telling the caller.
                Log.Warn(@"[SaveFormSettings] - caught away ex", e);
            }
        }

        /// <summary>
        /// Stores only the expanded flag, as the text "True" or "False", in the same form key
        /// beside any bounds saved by the other overload.
        /// </summary>
        public static void SaveFormSettings(string appName, string formAlias, bool isExpanded, string hkcuRelativeRegKey = RegKeyHKCUuRelativeDefault)
        {
            try
            {
                string rkey = hkcuRelativeRegKey;
                rkey = rkey.Trim(new char[] { '\\', '/' });
                rkey = rkey + @"\" + appName;
                RegistryKey key = Registry.CurrentUser.CreateSubKey(rkey);
                if (key != null)
                {
                    RegistryKey subkey = key.CreateSubKey(formAlias);
                    if (subkey != null)
                    {
                        subkey.SetValue(RegKeyIsExpanded, isExpanded.ToString());
                    }
                }
            }
            catch (Exception e)
            {
                Log.Warn(@"[SaveFormSettings] - caught away ex", e);
            }
        }

        /// <summary>
        /// load a Forms properties (e.g. Size, Location)
        /// </summary>
        /// <param name="appName">application name</param>
        /// <param name="formAlias">Form name</param>
        /// <param name="form">reference to the window</param>
        /// <returns>true if succesfull</returns>
        public static bool LoadFormSettings(string appName, string formAlias, Form form, string hkcuRelativeRegKey = RegKeyHKCUuRelativeDefault)
        {
            // Reads the stored bounds into locals, then applies them by state. Maximized is set
            // and the stored location and size are ignored. Normal is set, then location and size
            // are applied after the checks below. Minimized leaves the form untouched but still
            // returns true. Returns false when nothing is stored or reading fails.
            try
            {
                Point loadLocation = new Point(0, 0);
                Size loadSize = new Size(0, 0);
                // Stays Normal when the stored state is missing or not text, because the inner
                // load only overwrites it after parsing a string.
                FormWindowState loadWindowState = FormWindowState.Normal;

                if (LoadFormSettings(appName, formAlias, ref loadLocation, ref loadSize, ref loadWindowState, hkcuRelativeRegKey))
                {
                    switch (loadWindowState)
                    {
                        case FormWindowState.Maximized:
                            form.WindowState = loadWindowState;
                            return true;

                        case FormWindowState.Minimized:
                            return true;

                        case FormWindowState.Normal:
                            form.WindowState = loadWindowState;
                            break;
                    }

                    // Only the stored top-left point is tested. A window whose origin lies in any
                    // screen's working area is placed there even if it runs past the edge. An
                    // off-screen origin leaves both the form's location and its size unchanged.
                    if (IsOnScreen(loadLocation))
                    {
                        form.Location = loadLocation;
                        // Size is restored only for resizable borders. A Width or Height of 0,
                        // which the inner load returns when either value is missing, also keeps
                        // the current size.
                        if (form.FormBorderStyle == FormBorderStyle.Sizable || form.FormBorderStyle == FormBorderStyle.SizableToolWindow)
                        {
                            if (loadSize.Width > 0 && loadSize.Height > 0)
                            {
                                form.Size = loadSize;
                            }
                        }
                    }
                    return true;
                }
            }
            catch (Exception e)
            {
                Log.Warn(@"[LoadFormSettings] - restore - caught away ex", e);
            }
            return false;
        }

        /// <summary>
        /// Fills the ref arguments from path\appName\formAlias, opening keys read-only so nothing
        /// is created. Returns false and leaves the arguments as passed when either key is missing.
        /// </summary>
        public static bool LoadFormSettings(string appName, string formAlias, ref Point location, ref Size clientSize, ref FormWindowState windowState, string hkcuRelativeRegKey = RegKeyHKCUuRelativeDefault)
        {
            try
            {
                string rkey = hkcuRelativeRegKey;
                rkey = rkey.Trim(new char[] { '\\', '/' });
                rkey = rkey + @"\" + appName;
                RegistryKey key = Registry.CurrentUser.OpenSubKey(rkey);
                if (key != null)
                {
                    RegistryKey subkey = key.OpenSubKey(formAlias);
                    if (subkey != null)
                    {
                        // Missing values come back as 0 rather than null. An existing form key
                        // with no bounds therefore passes the null test below and yields a
                        // location of (0,0) and a size of 0 x 0.
                        object valWidth = subkey.GetValue(RegKeyWidth, 0);
                        object valHeight = subkey.GetValue(RegKeyHeight, 0);
                        object valLocX = subkey.GetValue(RegKeyLocationX, 0);
                        object valLocY = subkey.GetValue(RegKeyLocationY, 0);
                        // The default is the boxed enum, not text, so when no state was saved the
                        // string test below fails and windowState keeps the caller's value.
                        object valState = subkey.GetValue(RegKeyWindowState, FormWindowState.Normal);

                        if (valWidth != null && valHeight != null && valLocX != null && valLocY != null && valState != null)
                        {
                            // The enum's TypeConverter turns a saved name such as "Maximized" back
                            // into a FormWindowState; unknown text throws and is caught below, so
                            // the method returns false.
                            TypeConverter conv = TypeDescriptor.GetConverter(FormWindowState.Normal);
                            if (valState is string ws)
                            {
                                if (!string.IsNullOrEmpty(ws))
                                {
                                    FormWindowState v = (FormWindowState)conv.ConvertFromString(ws);
                                    windowState = v == FormWindowState.Minimized ? FormWindowState.Normal : v;    // a form should never ever load on minimized !
                                }
                            }
                            // These casts need DWORD values. A value stored with another registry
                            // type throws InvalidCastException, and the method returns false after
                            // windowState may already have been updated.
                            location = new Point((int)valLocX, (int)valLocY);
                            clientSize = new Size((int)valWidth, (int)valHeight);
                            return true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Warn(@"[LoadFormSettings] - caught away ex", e);
            }
            return false;
        }

        /// <summary>
        /// Reads IsExpanded with "False" as the default, so an existing form key without the flag
        /// returns true with isExpanded set to false.
        /// </summary>
        public static bool LoadFormSettings(string appName, string formAlias, ref bool isExpanded, string hkcuRelativeRegKey = RegKeyHKCUuRelativeDefault)
        {
            try
            {
                string rkey = hkcuRelativeRegKey;
                rkey = rkey.Trim(new char[] { '\\', '/' });
                rkey = rkey + @"\" + appName;
                RegistryKey key = Registry.CurrentUser.OpenSubKey(rkey);
                if (key != null)
                {
                    RegistryKey subkey = key.OpenSubKey(formAlias);
                    if (subkey != null)
                    {
                        object valThreeState = subkey.GetValue(RegKeyIsExpanded, "False");
                        if (valThreeState != null)
                        {
                            // Convert.ToBoolean parses the "True" or "False" text the save
                            // overload writes, ignoring case; other text throws FormatException
                            // and the method returns false.
                            isExpanded = System.Convert.ToBoolean(valThreeState);
                            return true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Warn(@"[LoadFormSettings] - caught away ex", e);
            }
            return false;
        }


        #region SplitterSettings

        private const string SplitterDistance = @"SplitterDistance";
        /// <summary>
        /// Records the container's length along the split axis at save time, so
        /// LoadSplitterSettings can restore only when that length is unchanged.
        /// </summary>
        private const string SplitterTotalLength = @"SplitterTotalLength";

        /// <summary>
        /// Writes under Software\FenroNor\PlantTools\appName\formAlias\splitterAlias, so with the
        /// default path the splitter key is a child of the form key that holds the form's bounds.
        /// </summary>
        public static void SaveSplitterSettings(string appName, string formAlias, string splitterAlias, SplitContainer splitter)
        {
            try
            {
                // The default already ends in a backslash, so concatenation gives exactly one
                // separator before appName.
                string fullRegKeyPath = RegKeyHKCUuRelativeDefault + appName;
                // Chaining CreateSubKey builds or opens all three levels in one pass.
                RegistryKey key = Registry.CurrentUser
                    .CreateSubKey(fullRegKeyPath)
                    .CreateSubKey(formAlias)
                    .CreateSubKey(splitterAlias);
                key.SetValue(SplitterDistance, splitter.SplitterDistance);
                // The length is measured along the axis the bar moves on: Width for a vertical
                // splitter, Height for a horizontal one.
                if (splitter.Orientation == Orientation.Vertical)
                {
                    key.SetValue(SplitterTotalLength, splitter.Width);
                }
                else
                {
                    key.SetValue(SplitterTotalLength, splitter.Height);
                }
            }
            catch (Exception e)
            {
                Log.Error("[SaveSplitterSettings] - caught away exception", e);
            }
        }

        public static bool LoadSplitterSettings(string appName, string formAlias, string splitterAlias, SplitContainer splitter)
        {
            // Restores the distance at any container size, as long as it still fits.
            return LoadSplitterSettings(appName, formAlias, splitterAlias, splitter, false);
        }
        /// <summary>
        /// Applies the saved distance only when it is positive and smaller than the container's
        /// current length on the split axis. With onlyIfLengthMatches, the saved total length must
        /// also equal the current length exactly. Example: distance 200 saved at length 600 is
        /// applied to an 800-wide vertical container when the flag is false, but the call returns
        /// false when it is true.
        /// </summary>
        public static bool LoadSplitterSettings(string appName, string formAlias, string splitterAlias, SplitContainer splitter, bool onlyIfLengthMatches)
        {
            try
            {
                string fullRegKeyPath = RegKeyHKCUuRelativeDefault + appName;
                RegistryKey rkey = Registry.CurrentUser.OpenSubKey(fullRegKeyPath);
                if (rkey != null)
                {
                    RegistryKey key = rkey.OpenSubKey(formAlias);
                    if (key != null)
                    {
                        RegistryKey skey = key.OpenSubKey(splitterAlias);
                        if (skey != null)
                        {
                            object objDistance = skey.GetValue(SplitterDistance, null);
                            if (objDistance != null)
                            {
                                // The cast needs the DWORD that SaveSplitterSettings writes; any
                                // other type throws and is logged as an error.
                                int distance = (int)objDistance;

                                if (distance > 0)
                                {
                                    if ((splitter.Orientation == Orientation.Vertical && distance < splitter.Width)
                                        || (splitter.Orientation == Orientation.Horizontal && distance < splitter.Height))
                                    {
                                        if (onlyIfLengthMatches)
                                        {
                                            // Stays false when no total length was stored or it is
                                            // not positive, so such entries are rejected when
                                            // matching is required.
                                            bool lenMatches = false;
                                            object objTotalLen = skey.GetValue(SplitterTotalLength, null);
                                            if (objTotalLen != null)
                                            {
                                                int totalLenFromReg = (int)objTotalLen;
                                                if (totalLenFromReg > 0)
                                                {
                                                    if (splitter.Orientation == Orientation.Vertical)
                                                    {
                                                        lenMatches = (splitter.Width == totalLenFromReg);
                                                    }
                                                    else
                                                    {
                                                        lenMatches = (splitter.Height == totalLenFromReg);
                                                    }
                                                }
                                            }
                                            // A length mismatch returns false without logging. An
                                            // out-of-range distance falls through to the warning
                                            // below.
                                            if (!lenMatches)
                                            {
                                                return false;
                                            }
                                        }
                                        splitter.SplitterDistance = distance;
                                        return true;
                                    }
                                }
                                // Reached when the stored distance is zero or negative or does not
                                // fit the current length.
                                Log.Warn(@"[LoadSplitterSettings] - invalid values in registry");
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("[LoadSplitterSettings] - caught away exception", e);
            }
            return false;
        }
        #endregion

        #region ListView

        /// <summary>
        /// Each column width is stored as a value named by its index ("0", "1", ...) next to
        /// ColumnCount.
        /// </summary>
        private const string ColumnCount = @"ColumnCount";

        /// <summary>
        /// Saves the count and each column's width by collection index, not by the order the
        /// columns are displayed in.
        /// </summary>
        public static void SaveListViewSettings(string appName, string formAlias, string listViewAlias, ListView listView)
        {
            try
            {
                string fullRegKeyPath = RegKeyHKCUuRelativeDefault + appName;
                RegistryKey key = Registry.CurrentUser
                    .CreateSubKey(fullRegKeyPath)
                    .CreateSubKey(formAlias)
                    .CreateSubKey(listViewAlias);
                key.SetValue(ColumnCount, listView.Columns.Count);

                for (int i = 0; i < listView.Columns.Count; i++)
                {
                    ColumnHeader dlgHeader = listView.Columns[i];
                    key.SetValue(i.ToString(), dlgHeader.Width);
                }
            }
            catch (Exception e)
            {
                Log.Error("[SaveSplitterSettings] - caught away exception", e);
            }
        }

        /// <summary>
        /// Restores widths only when the saved count is between 1 and the current column count,
        /// applying them to the first colCount columns by index. With 3 saved and 5 present,
        /// columns 0 to 2 are resized and 3 and 4 keep their widths. With 3 saved and only 2
        /// present, nothing changes and the call returns false.
        /// </summary>
        public static bool LoadListViewSettings(string appName, string formAlias, string listViewAlias, ListView listView)
        {
            try
            {
                string fullRegKeyPath = RegKeyHKCUuRelativeDefault + appName;
                RegistryKey rKey = Registry.CurrentUser.OpenSubKey(fullRegKeyPath);
                if (rKey != null)
                {
                    RegistryKey fKey = rKey.OpenSubKey(formAlias);
                    if (fKey != null)
                    {
                        RegistryKey lvKey = fKey.OpenSubKey(listViewAlias);
                        if (lvKey != null)
                        {
                            object objColumnCount = lvKey.GetValue(ColumnCount, null);
                            if (objColumnCount != null)
                            {
                                int colCount = (int)objColumnCount;
                                if (colCount > 0 && colCount <= listView.Columns.Count)
                                {
                                    for (int i = 0; i < colCount; i++)
                                    {
                                        // A missing index value is skipped, leaving that column as
                                        // it is; the method still returns true.
                                        object objColWidth = lvKey.GetValue(i.ToString(), null);
                                        if (objColWidth != null)
                                        {
                                            int colWidth = (int)objColWidth;
                                            listView.Columns[i].Width = colWidth;
                                        }
                                    }
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("[LoadListViewSettings] - caught away exception", e);
            }
            return false;
        }
        #endregion

        #region DataGridView

        /// <summary>
        /// Uses the same value layout as the ListView methods: ColumnCount plus one index-named
        /// width per column under the grid's alias key.
        /// </summary>
        public static void SaveDataGridViewSettings(string appName, string formAlias, string gridViewAlias, DataGridView dgv)
        {
            try
            {
                string fullRegKeyPath = RegKeyHKCUuRelativeDefault + appName;
                RegistryKey key = Registry.CurrentUser
                    .CreateSubKey(fullRegKeyPath)
                    .CreateSubKey(formAlias)
                    .CreateSubKey(gridViewAlias);
                key.SetValue(ColumnCount, dgv.Columns.Count);

                for (int i = 0; i < dgv.Columns.Count; i++)
                {
                    DataGridViewColumn dlgColumn = dgv.Columns[i];
                    key.SetValue(i.ToString(), dlgColumn.Width);
                }
            }
            catch (Exception e)
            {
                Log.Error("[SaveSplitterSettings] - caught away exception", e);
            }
        }

        /// <summary>
        /// Mirrors LoadListViewSettings for grid columns: widths apply by index only when the saved
        /// count is at least 1 and no more than the current column count.
        /// </summary>
        public static bool LoadDataGridViewSettings(string appName, string formAlias, string dataGridViewAlias, DataGridView dgv)
        {
            try
            {
                string fullRegKeyPath = RegKeyHKCUuRelativeDefault + appName;
                RegistryKey rKey = Registry.CurrentUser.OpenSubKey(fullRegKeyPath);
                if (rKey != null)
                {
                    RegistryKey fKey = rKey.OpenSubKey(formAlias);
                    if (fKey != null)
                    {
                        RegistryKey lvKey = fKey.OpenSubKey(dataGridViewAlias);
                        if (lvKey != null)
                        {
                            object objColumnCount = lvKey.GetValue(ColumnCount, null);
                            if (objColumnCount != null)
                            {
                                int colCount = (int)objColumnCount;
                                if (colCount > 0 && colCount <= dgv.Columns.Count)
                                {
                                    for (int i = 0; i < colCount; i++)
                                    {
                                        object objColWidth = lvKey.GetValue(i.ToString(), null);
                                        if (objColWidth != null)
                                        {
                                            int colWidth = (int)objColWidth;
                                            // DataGridViewColumn.Width throws for a value below
                                            // the column's MinimumWidth. The catch logs it and
                                            // returns false after earlier columns have already
                                            // been resized.
                                            dgv.Columns[i].Width = colWidth;
                                        }
                                    }
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("[LoadListViewSettings] - caught away exception", e);
            }
            return false;
        }

        #endregion


        #region primitives

        /// <summary>
        /// Returns the stored flag, or false when it cannot be read. isFromReg tells a stored false
        /// from a missing value, since both return false. A blank appName or name returns before
        /// touching the registry.
        /// </summary>
        public static bool LoadBoolSetting(string appName, string key, string name, out bool isFromReg)
        {
            isFromReg = false;
            if (string.IsNullOrEmpty(appName) || string.IsNullOrEmpty(name))
                return false;

            try
            {
                string fullRegKeyPath = RegKeyHKCUuRelativeDefault + appName;
                RegistryKey rKey = Registry.CurrentUser.OpenSubKey(fullRegKeyPath);
                if (rKey != null)
                {
                    RegistryKey subKey = rKey.OpenSubKey(key);
                    if (subKey != null)
                    {
                        object valBool = subKey.GetValue(name, null);
                        if (valBool != null)
                        {
                            isFromReg = true;
                            // Convert.ToBoolean accepts the DWORD that SaveBoolSetting writes,
                            // where any nonzero value is true, and also the text "True" or
                            // "False".
                            return System.Convert.ToBoolean(valBool);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("[LoadBoolSetting] - caught away exception", e);
            }
            return false;
        }

        public static void SaveBoolSetting(string appName, string key, string name, bool value)
        {
            if (string.IsNullOrEmpty(appName) || string.IsNullOrEmpty(key) || string.IsNullOrEmpty(name))
                return;

            try
            {
                string fullRegKeyPath = RegKeyHKCUuRelativeDefault + appName;
                RegistryKey rKey = Registry.CurrentUser.CreateSubKey(fullRegKeyPath);
                RegistryKey subKey = rKey.CreateSubKey(key);
                // With the DWord kind, SetValue converts the bool to 1 or 0.
                subKey.SetValue(name, value, RegistryValueKind.DWord);
            }
            catch (Exception e)
            {
                Log.Error("[SaveBoolSetting] - caught away exception", e);
            }
        }

        /// <summary>
        /// Like LoadBoolSetting, it returns 0.0 both for a stored zero and for no value, so only
        /// isFromReg tells them apart.
        /// </summary>
        public static double LoadDoubleSetting(string appName, string key, string name, out bool isFromReg)
        {
            isFromReg = false;
            if (string.IsNullOrEmpty(appName) || string.IsNullOrEmpty(name))
                return 0.0;

            try
            {
                string fullRegKeyPath = RegKeyHKCUuRelativeDefault + appName;
                RegistryKey rKey = Registry.CurrentUser.OpenSubKey(fullRegKeyPath);
                if (rKey != null)
                {
                    RegistryKey subKey = rKey.OpenSubKey(key);
                    if (subKey != null)
                    {
                        object valBool = subKey.GetValue(name, null);
                        if (valBool != null)
                        {
                            isFromReg = true;
                            return System.Convert.ToDouble(valBool);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("[LoadDoubleSetting] - caught away exception", e);
            }
            return 0.0;
        }

        public static void SaveDoubleSetting(string appName, string key, string name, double value)
        {
            if (string.IsNullOrEmpty(appName) || string.IsNullOrEmpty(key) || string.IsNullOrEmpty(name))
                return;

            try
            {
                string fullRegKeyPath = RegKeyHKCUuRelativeDefault + appName;
                RegistryKey rKey = Registry.CurrentUser.CreateSubKey(fullRegKeyPath);
                RegistryKey subKey = rKey.CreateSubKey(key);
                // A double has no registry type of its own, so SetValue stores its ToString text
                // as a string value.
                subKey.SetValue(name, value);
            }
            catch (Exception e)
            {
                Log.Error("[SaveDoubleSetting] - caught away exception", e);
            }
        }

        /// <summary>
        /// Returns the raw registry object, such as an int or a string, or null when the app key,
        /// subkey or value is missing; the caller must check its type.
        /// </summary>
        public static object LoadSetting(string appName, string key, string name)
        {
            if (string.IsNullOrEmpty(appName) || string.IsNullOrEmpty(name))
                return null;

            try
            {
                string fullRegKeyPath = RegKeyHKCUuRelativeDefault + appName;
                RegistryKey rKey = Registry.CurrentUser.OpenSubKey(fullRegKeyPath);
                if (rKey != null)
                {
                    RegistryKey subKey = rKey.OpenSubKey(key);
                    if (subKey != null)
                    {
                        return subKey.GetValue(name, null);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("[LoadSetting] - caught away exception", e);
            }
            return null;
        }

        public static void SaveSetting(string appName, string key, string name, object value)
        {
            // A null value returns without writing; SetValue would throw for it.
            if (string.IsNullOrEmpty(appName) || string.IsNullOrEmpty(key) || string.IsNullOrEmpty(name) || value == null)
                return;

            try
            {
                string fullRegKeyPath = RegKeyHKCUuRelativeDefault + appName;
                RegistryKey rKey = Registry.CurrentUser.CreateSubKey(fullRegKeyPath);
                RegistryKey subKey = rKey.CreateSubKey(key);
                subKey.SetValue(name, value);
            }
            catch (Exception e)
            {
                Log.Error("[SaveSetting] - caught away exception", e);
            }
        }
        /// <summary>
        /// Unlike SaveSetting, the path is given in full relative to HKEY_CURRENT_USER, and the
        /// result reports whether the write succeeded.
        /// </summary>
        public static bool SaveUserSetting(string registryPath, string name, object value)
        {
            if (string.IsNullOrEmpty(registryPath) || string.IsNullOrEmpty(name) || value == null)
                return false;

            try
            {
                RegistryKey rKey = Registry.CurrentUser.CreateSubKey(registryPath);
                rKey.SetValue(name, value);
                return true;
            }
            catch (Exception e)
            {
                Log.Error("[SaveUserSetting] - caught away exception", e);
            }
            return false;
        }

        /// <summary>
        /// Reads a value from any HKCU-relative path, returning null when the key or value is
        /// missing or the read fails.
        /// </summary>
        public static object LoadUserSetting(string registryPath, string name)
        {
            if (string.IsNullOrEmpty(registryPath) || string.IsNullOrEmpty(name))
                return null;

            try
            {
                RegistryKey rKey = Registry.CurrentUser.OpenSubKey(registryPath);
                if (rKey != null)
                {
                    return rKey.GetValue(name, null);
                }
            }
            catch (Exception e)
            {
                Log.Error("[LoadUserSetting] - caught away exception", e);
            }
            return null;
        }

        #endregion

        #region 
        private const string RegInstallationLanguage = @"InstallationLanguage";
        /// <summary>
        /// Reads InstallationLanguage from a full key name that starts with a root such as
        /// HKEY_LOCAL_MACHINE, as Registry.GetValue requires. Only "en" and "de" match exactly. Any
        /// other text, a non-string value, a missing value or a missing key falls back to the OS's
        /// installed UI language: German for "de", English otherwise. Example: "fr" on a German
        /// Windows install gives German.
        /// </summary>
        public static Language GetInstallationLanguage(string registryKey)
        {
            // Registry.GetValue returns null for a missing key and the empty-string default for a
            // missing value; both reach the fallback below. This method has no try block, so an
            // invalid root name throws to the caller.
            object objLang = Registry.GetValue(registryKey, RegInstallationLanguage, string.Empty);

            string lang = @"";
            if (objLang != null)
            {
                // The as cast yields null for a non-string value such as a DWORD, which equals
                // neither code.
                lang = objLang as string;
            }

            Language installLang;
            if (lang == @"en")
            {
                installLang = Language.English;
            }
            else if (lang == @"de")
            {
                installLang = Language.German;
            }
            else
            {
                if (System.Globalization.CultureInfo.InstalledUICulture.TwoLetterISOLanguageName == @"de")
                {
                    installLang = Language.German;
                }
                else
                {
                    installLang = Language.English;
                }
            }
            return installLang;
        }
        #endregion

        #region FeedbackSystem

        private const string RegFirstStart = @"FirstStart";

        /// <summary>
        /// Registry entry for first start
        /// </summary>
        /// <param name="fullRegistryKeyPath">Full path to registry key to check</param>
        /// <returns>True if first start (HK key is set to "1"), otherwise false</returns>
        public static bool CheckApplicationFirstStart(string fullRegistryKeyPath)
        {
            // FirstStart works as a one-shot flag. A value of 1 returns true once and is reset to
            // 0 in the type it was read as: text "0" for a string, an int otherwise. The next call
            // therefore returns false. A missing key, a missing value or any other value returns
            // false without writing.
            bool isFirstStart = false;

            object val = Registry.GetValue(fullRegistryKeyPath, RegFirstStart, null);
            if(val != null)
            {
                if(val.GetType() == typeof(string))
                {
                    if ((string)val == @"1")
                    {
                        isFirstStart = true;
                        Registry.SetValue(fullRegistryKeyPath, RegFirstStart, @"0", RegistryValueKind.String);
                    }
                }
                else
                {
                    // Non-string values are compared through their ToString text, so a DWORD 1
                    // qualifies; the reset writes int 0, which SetValue stores as a DWORD.
                    if(int.TryParse(val.ToString(), out int i))
                    {
                        if (i == 1)
                        {
                            isFirstStart = true;
                            Registry.SetValue(fullRegistryKeyPath, RegFirstStart, 0);
                        }
                    }
                }
            }

            return isFirstStart;
        }
        #endregion



        /// <summary>
        /// utility method
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        private static bool IsOnScreen(Point location)
        {
            // Tests a single point against each monitor's working area, which excludes the
            // taskbar, so a location under the taskbar counts as off screen.
            foreach (Screen screen in Screen.AllScreens)
            {
                if (screen.WorkingArea.Contains(location))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
