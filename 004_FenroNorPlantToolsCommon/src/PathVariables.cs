/*
 * Turns path templates containing %environment% references and [name] placeholders into a concrete
 * absolute path. SolvePath substitutes environment values, splits the text at backslashes into
 * PathComponent objects, and has each one split its text into literal and bracketed parts; Solve
 * then reads placeholder values from the shared VariablesManager. One CounterManager is shared by
 * PathVariables, the manager and every component, and SolvePath raises it while the candidate path
 * already exists. Each SolvePath call rebuilds the component list, so variables should be defined
 * and set before it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources.Resources;
using log4net;

namespace FenroNor.PlantToolsCommon
{

    internal class Variable
    {
        public string _name;
        public string _value;
        public VariableType _type;
    }
    /// <summary>
    /// One piece of a segment: literal text, or the name inside brackets when _isVariable is true.
    /// </summary>
    internal class PathComponentPart
    {
        public string _name;
        public bool _isVariable;
    }

    public class PathVariables
    {
        private static ILog Log { get { return LogHelper.Log(); } }
        /// <summary>
        /// Checked only against the directory part of the result; the file name is checked with
        /// Path.GetInvalidFileNameChars instead.
        /// </summary>
        private readonly char[] _invalidPathChars = new char[] { '*', '?', '"', '<', '>', '|' };
        private readonly CounterManager _counter = new CounterManager();
        private readonly List<PathComponent> _components = new List<PathComponent>();
        private readonly VariablesManager _variablesManager;

        public PathVariables() {
            _variablesManager = new VariablesManager(_counter);
        }

        public void DefineVariable(string variableName) {
            _variablesManager.DefineVariable(variableName);
        }

        public void DefinePathVariable(string variableName) {
            _variablesManager.DefineVariable(variableName, VariableType.PathVariable);
        }

        public void SetVariableValue(string variableName, string variableValue) {
            _variablesManager.SetVariableValue(variableName, variableValue);
        }

        public string SolvePath(string variablePath, bool isFile, string fileExtension) {
            // Each variable is searched case-insensitively as %NAME%, but the exact spelling of
            // its first hit is what String.Replace then replaces, case-sensitively, at every
            // occurrence of that spelling.
            if (variablePath.Contains("%")) {
                var environmentVariables = _variablesManager.GetEnvironmentVariables();
                foreach (var item in environmentVariables) {
                    var postfix = "%" + item.Key + "%";
                    var index = variablePath.IndexOf(postfix, StringComparison.OrdinalIgnoreCase);

                    string replaceString;
                    if (index >= 0) {
                        replaceString = variablePath.Substring(index, postfix.Length);
                        // replace with environment variable 
                        variablePath = variablePath.Replace(replaceString, item.Value);
                    }
                }
            }

            // Components from an earlier call are discarded, so one instance resolves one path at
            // a time.
            _components.Clear();            

            variablePath = variablePath.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
            
            if (string.IsNullOrEmpty(variablePath)) {
                throw new SyntaxException(PlantToolsResources.Msg_InvalidSyntax_MissingFileName);
            }

            if (isFile) {
                if (variablePath.EndsWith(@"\"))
                    throw new SyntaxException(PlantToolsResources.Msg_InvalidSyntax_MissingFileName);
            }

            // The UNC start is recorded before splitting, because removing empty entries drops it,
            // and it is put back when the path is rebuilt.
            var uncStart = variablePath.StartsWith(@"\\");
            var parts = variablePath.Split(new char[] { @"\"[0] }, StringSplitOptions.RemoveEmptyEntries);
            if (parts == null || parts.Length == 0) {
                throw new SyntaxException(PlantToolsResources.Msg_InvalidSyntax);
            }

            foreach (var path in parts)
            {
                _components.Add(new PathComponent(_variablesManager, _counter, path));
            }

            // pre-solving
            foreach (var pathComponent in _components)
            {
                pathComponent.PreSolve();
            }

            // A non-UNC path must begin with a drive such as C: or a path-variable placeholder, as
            // Rooted decides; anything else throws.
            if (!uncStart && !_components[0].Rooted) {
                throw new SyntaxException(PlantToolsResources.Msg_InvalidSyntax_AbsPathNeeded);
            }

            // The count rises after every component, so a path variable is allowed only in the
            // first component: [Root]\x passes, while C:\[Root] throws when Root is a path
            // variable.
            var foundPathVariable = 0;
            foreach (var component in _components) {
                if (component.HasPathVariables && foundPathVariable > 0) {
                    throw new SyntaxException(PlantToolsResources.Msg_InvalidSyntax_MultiplePathVars);
                }
                foundPathVariable++;
            }

            // Only a [C] placeholder in the last component makes the loop retry. Each pass
            // rebuilds the whole path, and while that file or directory already exists the shared
            // counter is raised and the path solved again, so the first name not yet on disk is
            // returned.
            var hasCounter = _components[_components.Count - 1].HasCounterVariables;
            var loopTest = false;
            string pathToReturn;
            do {
                pathToReturn = uncStart ? @"\\" : "";
                foreach (var component in _components) {
                    var pathPart = component.Solve();
                    // Path.Combine would join C: and a name drive-relatively, so a backslash is
                    // added after a bare drive first.
                    if (pathToReturn.EndsWith(":")) {
                        pathToReturn += @"\";
                    }

                    pathToReturn = Path.Combine(pathToReturn, pathPart);
                }

                // Files get the extension appended; directories get a trailing backslash, which
                // later leaves GetFileName empty.
                if (isFile) {
                    if (!string.IsNullOrEmpty(fileExtension)) {
                        pathToReturn = pathToReturn + "." + fileExtension;
                    }
                } else {
                    pathToReturn += @"\";
                }

                loopTest = false;
                if (hasCounter) {
                    if (isFile) {
                        if (File.Exists(pathToReturn)) {
                            loopTest = true;
                            _counter.Increase();
                        }
                    } else {
                        if (Directory.Exists(pathToReturn)) {
                            loopTest = true;
                            _counter.Increase();
                        }
                    }
                }

            } while (hasCounter && loopTest);

            // Check that the path is valid and doesn't have any brackets left
            // check directory
            var directory = Path.GetDirectoryName(pathToReturn);
            // Characters such as * or ? surviving in the directory part, for instance from a
            // placeholder value, throw SyntaxException naming the character.
            foreach (var c in _invalidPathChars) {
                var invalidString = string.Empty + c;
                if (directory.Contains(invalidString)) {
                    throw new SyntaxException(string.Format(PlantToolsResources.Msg_InvalidCharacter, c));
                }
            }

            // check file if exists
            var filename = Path.GetFileName(pathToReturn);

            // The trailing backslash added for directories leaves no file name, so directories
            // return here without any existence check.
            if (string.IsNullOrEmpty(filename)) {
                return pathToReturn; // it's a directory
            }

            var invalidChars = Path.GetInvalidFileNameChars();

            foreach (var c in invalidChars) {
                var invalidString = string.Empty + c;
                if (filename.Contains(invalidString)) {
                    throw new SyntaxException(string.Format(PlantToolsResources.Msg_InvalidCharacter, c));
                }
            }

            // An existing file is returned; a missing one is accepted only if the path contains
            // \PN\ or ends in .zip, both checked case-sensitively, and otherwise a SystemException
            // with the not-found message is thrown.
            if (File.Exists(pathToReturn)) {
                return pathToReturn;
            }

            // PN-Pfad muss noch nicht unbedingt da sein, da er erzeugt werden kann. Pfad zur Datei z.B. muss da sein
            if (!pathToReturn.Contains(@"\PN\" ) && !pathToReturn.EndsWith(".zip")) {
                throw new SystemException(string.Format(PlantToolsResources.Msg_PathNotFound, pathToReturn));
            }

            return pathToReturn;
        }

        public Dictionary<string, string> GetVariables() {
            return _variablesManager.GetVariables();
        }

        public Dictionary<string, string> GetEnvironmentVariables() {
            return _variablesManager.GetEnvironmentVariables();
        }

        public Dictionary<string, string> GetEnvironmentPathVariables(out List<string> sortedList) {
            return _variablesManager.GetEnvironmentPathVariables(out sortedList);
        }

        public int Count { get { return _variablesManager?.Count ?? 0; } }
    }

    /// <summary>
    /// One backslash-separated segment of the template; PreSolve must run before Solve, Rooted and
    /// the two flags, which all read the parts it fills.
    /// </summary>
    internal class PathComponent
    {
        private readonly CounterManager _counter;
        private string _path;
        private List<PathComponentPart> _parts = new List<PathComponentPart>();
        private VariablesManager _variablesManager;

        public PathComponent(VariablesManager variablesManager, CounterManager counter, string pathPart) {
            _variablesManager = variablesManager;
            _counter = counter;
            _path = pathPart;
        }

        /// <summary>
        /// Splits the segment into literal and [name] parts. E.g. run_[Date]_[C] gives literal
        /// run_, variable Date, literal _, variable C. Text after the last ] becomes a final
        /// literal, an unmatched [ throws, and a ] with no [ before it stays literal.
        /// </summary>
        public void PreSolve() {
            var lastPos = 0;

            while (true) {
                // searching for [
                var start = _path.IndexOf('[', lastPos);
                if (start == -1) {
                    // no open bracket, normal string
                    var current = new PathComponentPart() { _isVariable = false, _name = _path.Substring(lastPos, _path.Length - lastPos) };
                    _parts.Add(current);
                    break;
                }
                PathComponentPart nextPart;

                // found open bracket
                if (start > lastPos) {
                    // normal string
                    nextPart = new PathComponentPart() { _isVariable = false, _name = _path.Substring(lastPos, start - lastPos) };
                    _parts.Add(nextPart);
                }
                lastPos = start + 1;
                // search for ] now
                start = _path.IndexOf(']', lastPos);
                if (start == -1) {
                    throw new SyntaxException(PlantToolsResources.Msg_InvalidSyntax_SquareBrackets);
                }

                nextPart = new PathComponentPart() { _isVariable = true, _name = _path.Substring(lastPos, start - lastPos) };
                _parts.Add(nextPart);

                if (start == _path.Length - 1) {
                    break; // that was the last char
                }
                lastPos = start + 1;
            }

            // A part counts as a path variable when the manager reports VariableType.PathVariable,
            // and a variable named exactly C marks a counter.
            HasPathVariables = false;
            foreach (var part in _parts) {
                if (part._isVariable) {
                    if (_variablesManager.GetVariableType(part._name) == VariableType.PathVariable) {
                        HasPathVariables = true;
                    }
                    if (part._name == "C") {
                        HasCounterVariables = true;
                    }
                }
            }
        }

        /// <summary>
        /// Values are read at call time, so each retry in SolvePath sees the current counter. With
        /// a path variable present the parts are joined with Path.Combine, otherwise concatenated,
        /// e.g. run_, the Date value, _ and the counter text form one name. The local _path shadows
        /// the field and leaves it unchanged.
        /// </summary>
        public string Solve() {
            string _path = "";
            foreach (var part in _parts) {
                string value = part._isVariable ? _variablesManager.GetVariableValue(part._name) : part._name;
                if (HasPathVariables) {
                    _path = Path.Combine(_path, value);
                } else {
                    _path += value;
                }
            }
            return _path;
        }

        /// <summary>
        /// Decided by the first part only: a placeholder is rooted when it is a path variable, a
        /// literal when its second character is a colon, as in C: or D:data.
        /// </summary>
        public bool Rooted {
            get {
                // Local drives, begin with c: or z: or,  var _path starts with //network
                if (_parts[0]._isVariable) {
                    return (_variablesManager.GetVariableType(_parts[0]._name) == VariableType.PathVariable);
                } else {
                    return _parts[0]._name.Length >= 2 && _parts[0]._name[1] == ':';
                }
            }
        }

        public bool HasPathVariables { get; private set; }

        public bool HasCounterVariables { get; private set; }

        public int Count { get { return _variablesManager?.Count ?? 0; } }
    }
}
