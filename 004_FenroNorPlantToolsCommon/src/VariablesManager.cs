/*
 * Resolves variable names to strings for a template-style syntax. Callers define variables, set
 * their values and then look them up by name, while the reserved names "C", anything starting with
 * "D:" (date) and anything starting with "T:" (time) are computed rather than stored. Date and
 * time come from one instant captured when the manager is created, and "C" reads the
 * CounterManager passed in, so changes made to that counter elsewhere show up here. Unknown names,
 * missing values and malformed date or time patterns raise SyntaxException with a localized
 * message. Separately, the manager caches the environment variables whose values are existing
 * directories and offers a reverse map from path to variable name.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources.Resources;

namespace FenroNor.PlantToolsCommon
{
    internal class VariablesManager
    {
        /// <summary>
        /// Captured once, so every date and time token resolved by this manager uses the same
        /// instant, even if resolution takes a while.
        /// </summary>
        private readonly DateTime _now = DateTime.Now;
        /// <summary>
        /// Shared with the caller; GetVariableValue("C") returns its current value at the time of
        /// the call.
        /// </summary>
        private readonly CounterManager _counter;
        private readonly Dictionary<string, Variable> _variables = new Dictionary<string, Variable>();
        /// <summary>
        /// Built lazily by GetEnvironmentVariables; the two dictionaries are filled together and
        /// stay null until the first call.
        /// </summary>
        private Dictionary<string, string> _environmentVariables;
        private Dictionary<string, string> _environmentPathVariables;
        /// <summary>
        /// Built lazily by GetEnvironmentPathVariables from the keys of the path dictionary.
        /// </summary>
        private List<string> _sortedEnvironmentPathVariables;

        private static ILog Log
        {
            get { return LogHelper.Log(); }
        }

        #region Constructor
        internal VariablesManager(CounterManager counter)
        {
            _counter = counter;
        }
        #endregion

        #region Methods

        /// <summary>
        /// A name that is already defined is left untouched, keeping both its type and its value; a
        /// new name gets the String type and an empty value.
        /// </summary>
        internal void DefineVariable(string variableName)
        {
            if (_variables.ContainsKey(variableName))
            {
                return;
            }
            var variable = new Variable
            {
                _name = variableName,
                _type = VariableType.String,
                _value = string.Empty
            };
            _variables.Add(variableName, variable);
        }

        /// <summary>
        /// Unlike the overload above, a duplicate name has its type replaced while its current
        /// value is kept. A new variable is not given a value here.
        /// </summary>
        internal void DefineVariable(string variableName, VariableType variableType)
        {
            if (_variables.ContainsKey(variableName))
            {
                _variables[variableName]._type = variableType;
                return;
            }
            var variable = new Variable
            {
                _name = variableName,
                _type = variableType
            };
            _variables.Add(variable._name, variable);
        }

        /// <summary>
        /// Only previously defined names may be set. A null value passes through the conditional
        /// call unchanged and is stored, which makes GetVariableValue report the variable as not
        /// available.
        /// </summary>
        internal void SetVariableValue(string variableName, string variableValue)
        {
            if (!_variables.ContainsKey(variableName))
            {
                throw new SyntaxException(
                    string.Format(PlantToolResources.Resources.PlantToolsResources.Msg_InvalidSyntax_UnknownVar, variableName));
            }
            // Forward slashes become the platform separator, so a value such as "a/b" is stored as
            // "a\b" on Windows.
            variableValue = variableValue?.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
            _variables[variableName]._value = variableValue;
        }

        /// <summary>
        /// The reserved names are checked before the dictionary, so a user variable named "C" or
        /// starting with "D:" or "T:" can be defined but never read back through this method.
        /// </summary>
        internal string GetVariableValue(string variableName)
        {
            if (variableName.StartsWith("D:"))
            {
                return GetDate(variableName);
            }
            if (variableName.StartsWith("T:"))
            {
                return GetTime(variableName);
            }
            if (variableName == "C")
            {
                return _counter.Value.ToString();
            }
            if (!_variables.ContainsKey(variableName))
            {
                throw new SyntaxException(
                    string.Format(PlantToolResources.Resources.PlantToolsResources.Msg_InvalidSyntax_UnknownVar, variableName));
            }
            // A defined variable with no value counts as an error, which is different from an
            // empty string, which is returned normally.
            if (_variables[variableName]._value == null)
            {
                throw new SyntaxException(
                    string.Format(PlantToolResources.Resources.PlantToolsResources.Msg_InvalidSyntax_VarNotAvailable, variableName));
            }
            return _variables[variableName]._value;
        }

        /// <summary>
        /// Reserved names report Internal, matching the order of checks in GetVariableValue.
        /// </summary>
        internal VariableType GetVariableType(string variableName)
        {
            if (variableName.StartsWith("D:"))
            {
                return VariableType.Internal;
            }
            if (variableName.StartsWith("T:"))
            {
                return VariableType.Internal;
            }
            if (variableName == "C")
            {
                return VariableType.Internal;
            }
            if (!_variables.ContainsKey(variableName))
            {
                throw new SyntaxException(
                    string.Format(PlantToolResources.Resources.PlantToolsResources.Msg_InvalidSyntax_UnknownVar, variableName));
            }
            return _variables[variableName]._type;
        }

        /// <summary>
        /// Returns a copy of the defined variables and their stored values, including null ones.
        /// The computed date, time and counter names are not included.
        /// </summary>
        internal Dictionary<string, string> GetVariables()
        {
            var result = new Dictionary<string, string>();
            foreach (var variable in _variables)
            {
                result.Add(variable.Key, variable.Value._value);
            }
            return result;
        }

        /// <summary>
        /// Turns the pattern after "D:" into a date string. "MM" and "DD" insert the zero-padded
        /// month and day, a run of exactly four or two 'Y' inserts the full or last-two-digit year,
        /// and every other character is copied literally. For example, with day 5 and month 3,
        /// "D:DD.MM" gives "05.03".
        /// </summary>
        private string GetDate(string variableName)
        {
            var now = _now;
            var month = now.Month.ToString();
            if (month.Length == 1)
            {
                month = "0" + month;
            }
            var day = now.Day.ToString();
            if (day.Length == 1)
            {
                day = "0" + day;
            }
            var year = now.Year.ToString();
            // The pattern must be the only colon-separated part; "D:" alone or "D:YY:MM" splits
            // into the wrong number of parts and throws.
            if (variableName.Contains(":"))
            {
                var separator = new[] { ':' };
                var parts = variableName.Split(separator);
                if (parts == null || parts.Length != 2 || parts[1].Length == 0)
                {
                    throw new SyntaxException(
                        PlantToolResources.Resources.PlantToolsResources.Msg_InvalidSyntax_WrongDateFormat);
                }

                var date = parts[1];
                var result = "";
                int yearLength = 0;
                // The index is advanced inside the switch to skip the characters a token consumed,
                // so each token is read exactly once.
                for (var i = 0; i < date.Length; i++)
                {
                    const char charZero = 'Y';
                    const char charOne = 'M';
                    const char charTwo = 'D';
                    const char charThree = 'Y';

                    switch (date[i])
                    {
                        // 'M' must come in pairs: "MM" gives the month, while a lone 'M' at the
                        // end or followed by another character throws, and so does "MMM", because
                        // its third 'M' is the last character.
                        case charOne:
                            if (i == date.Length - 1)
                            {
                                throw new SyntaxException(PlantToolResources.Resources.PlantToolsResources.Msg_InvalidSyntax_WrongDateFormat);
                            }
                            if (date[i + 1] != charOne)
                            {
                                throw new SyntaxException(PlantToolResources.Resources.PlantToolsResources.Msg_InvalidSyntax_WrongDateFormat);
                            }
                            result = result + month;
                            i++;
                            break;
                        case charTwo:
                            if (i == date.Length - 1)
                            {
                                throw new SyntaxException(PlantToolResources.Resources.PlantToolsResources.Msg_InvalidSyntax_WrongDateFormat);
                            }
                            if (date[i + 1] != charTwo)
                            {
                                throw new SyntaxException(PlantToolResources.Resources.PlantToolsResources.Msg_InvalidSyntax_WrongDateFormat);
                            }
                            result = result + day;
                            i++;
                            break;
                        default:
                            // A 'Y' starts a run; the inner loop counts the consecutive 'Y'
                            // characters, including this one, to decide between the full and the
                            // short year.
                            if (date[i] == charZero)
                            {
                                yearLength = 1;
                                int j;
                                for (j = i + 1; j < date.Length; j++)
                                {
                                    if (date[j] != charThree)
                                    {
                                        break;
                                    }
                                    yearLength++;
                                }
                                // A run of any other length, such as "Y" or "YYY", throws instead
                                // of being cut down to a shorter token.
                                if (yearLength == 4)
                                {
                                    result = result + year;
                                }
                                else if (yearLength == 2)
                                {
                                    // The last two characters of the four-digit year string are
                                    // used, so a year ending in 07 gives "07".
                                    result = result + year[2] + year[3];
                                }
                                else
                                {
                                    throw new SyntaxException(PlantToolResources.Resources.PlantToolsResources.Msg_InvalidSyntax_WrongDateFormat);
                                }
                                // The run length minus one is added because the loop's own
                                // increment moves past the last 'Y'.
                                i = i + yearLength - 1;
                            }
                            else
                            {
                                result = result + date[i];
                            }
                            break;
                    }
                }
                return result;
            }
            // Without a colon, the result is the year, month and day run together, for example 4 +
            // 2 + 2 digits.
            return now.Year + month + day;
        }

        /// <summary>
        /// Works like GetDate, but on the pattern after "T:": "HH", "MM" and "SS" insert
        /// zero-padded hours, minutes and seconds, and other characters are copied literally. Here
        /// 'M' means minutes. For hour 9 and minute 7, "T:HH-MM" gives "09-07"; single or unpaired
        /// markers throw.
        /// </summary>
        private string GetTime(string variableName)
        {
            var now = _now;
            var hours = now.Hour.ToString();
            if (hours.Length == 1)
            {
                hours = "0" + hours;
            }
            var minutes = now.Minute.ToString();
            if (minutes.Length == 1)
            {
                minutes = "0" + minutes;
            }
            var seconds = now.Second.ToString();
            if (seconds.Length == 1)
            {
                seconds = "0" + seconds;
            }
            if (variableName.Contains(":"))
            {
                var separator = new[] { ':' };
                var parts = variableName.Split(separator);
                if (parts == null || parts.Length != 2 || parts[1].Length == 0)
                {
                    throw new SyntaxException(PlantToolResources.Resources.PlantToolsResources.Msg_InvalidSyntax_WrongTimeFormat);
                }

                string time = parts[1];
                string result = "";
                for (var i = 0; i < time.Length; i++)
                {
                    const char hourMarker = 'H';
                    const char minutesMarker = 'M';
                    const char secondsMarker = 'S';

                    switch (time[i])
                    {
                        case hourMarker:
                            if (i == time.Length - 1)
                            {
                                throw new SyntaxException(PlantToolResources.Resources.PlantToolsResources.Msg_InvalidSyntax_WrongTimeFormat);
                            }
                            if (time[i + 1] != hourMarker)
                            {
                                throw new SyntaxException(PlantToolResources.Resources.PlantToolsResources.Msg_InvalidSyntax_WrongTimeFormat);
                            }
                            result = result + hours;
                            i++;
                            break;
                        case minutesMarker:
                            if (i == time.Length - 1)
                            {
                                throw new SyntaxException(PlantToolResources.Resources.PlantToolsResources.Msg_InvalidSyntax_WrongTimeFormat);
                            }
                            if (time[i + 1] != minutesMarker)
                            {
                                throw new SyntaxException(PlantToolResources.Resources.PlantToolsResources.Msg_InvalidSyntax_WrongTimeFormat);
                            }
                            result = result + minutes;
                            i++;
                            break;
                        case secondsMarker:
                            if (i == time.Length - 1)
                            {
                                throw new SyntaxException(PlantToolResources.Resources.PlantToolsResources.Msg_InvalidSyntax_WrongTimeFormat);
                            }
                            if (time[i + 1] != secondsMarker)
                            {
                                throw new SyntaxException(PlantToolResources.Resources.PlantToolsResources.Msg_InvalidSyntax_WrongTimeFormat);
                            }
                            result = result + seconds;
                            i++;
                            break;
                        // Unlike the date pattern, there is no variable-length token here, so
                        // every character other than H, M and S is copied as it is.
                        default:
                            result = result + time[i];
                            break;
                    }
                }
                return result;
            }
            return hours + minutes + seconds;
        }

        /// <summary>
        /// The result is cached after the first call, so later changes to the process environment
        /// are not seen. Only variables whose value is an existing directory and contains a
        /// directory separator are kept, stored as full paths.
        /// </summary>
        public Dictionary<string, string> GetEnvironmentVariables()
        {
            if (_environmentVariables != null)
            {
                return _environmentVariables;
            }

            _environmentVariables = new Dictionary<string, string>();
            _environmentPathVariables = new Dictionary<string, string>();
            var environmentVariables = Environment.GetEnvironmentVariables();
            foreach (var variable in environmentVariables)
            {
                var dictionaryEntry = (System.Collections.DictionaryEntry)variable;
                var key = dictionaryEntry.Key.ToString();
                var value = dictionaryEntry.Value.ToString();
                // Requiring a separator excludes values such as "." that name an existing
                // directory without being a path.
                if (Directory.Exists(value) && value.Contains(Path.DirectorySeparatorChar.ToString()))
                {
                    var file = Path.GetFullPath(value);
                    _environmentVariables[key] = file;
                    // When several variables point to the same directory, only the first one
                    // enumerated is kept in the reverse map, and the environment's enumeration
                    // order is not defined.
                    if (!_environmentPathVariables.ContainsKey(file))
                    {
                        _environmentPathVariables[file] = key;
                    }
                }
            }
            return _environmentVariables;
        }

        /// <summary>
        /// The reverse-sorted path list is built on the first call that finds it missing.
        /// </summary>
        internal Dictionary<string, string> GetEnvironmentPathVariables(out List<string> sortedList)
        {
            // Once both caches exist, the same dictionary and list objects are returned on every
            // call, so callers share them.
            sortedList = _sortedEnvironmentPathVariables;
            if (_environmentPathVariables != null && _sortedEnvironmentPathVariables != null)
            {
                return _environmentPathVariables;
            }

            _environmentVariables = GetEnvironmentVariables();
            if (_environmentPathVariables == null)
            {
                return _environmentPathVariables;
            }

            // The paths are sorted and then reversed into descending order, so a path comes before
            // any shorter path that is its prefix; for example "C:\A\B" precedes "C:\A". A caller
            // scanning this list can then match the most specific directory first.
            _sortedEnvironmentPathVariables = new List<string>();
            foreach (var item in _environmentPathVariables)
            {
                _sortedEnvironmentPathVariables.Add(item.Key);
            }
            _sortedEnvironmentPathVariables.Sort();
            _sortedEnvironmentPathVariables.Reverse();
            sortedList = _sortedEnvironmentPathVariables;
            return _environmentPathVariables;
        }

        #endregion

        #region Properties
        public int Count
        {
            get { return _variables?.Count ?? 0; }
        }
        #endregion
    }
}
