/*
 * Parses an array of command-line tokens against a list of defined argument names. Each definition
 * says whether the argument must appear and whether it takes the next token as its value.
 * CmdLineArguments walks the tokens once and stores name/value pairs, then checks every definition
 * for a missing argument or a missing value. Names match case-insensitively, but a token must
 * equal the whole defined name, including any prefix character.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace FenroNor.PlantToolsCommon
{
    [Serializable]
    public class CmdLineArgumentsException : Exception
    {
        // Create the base constructors
        public CmdLineArgumentsException() { }
        public CmdLineArgumentsException(string message) : base(message) { }
        public CmdLineArgumentsException(string message, Exception inner) : base(message, inner) { }
    }

    class ArgumentType
    {
        private readonly string _name;
        private bool _isMandatory;
        private bool _valueRequired;

        public ArgumentType(string name)
        {
            _name = name;
        }

        public string Name
        {
            get { return _name; }
        }

        public bool IsMandatory
        {
            get { return _isMandatory; }
            set { _isMandatory = value; }
        }

        public bool ValueRequired
        {
            get { return _valueRequired; }
            set { _valueRequired = value; }
        }
    }

    public class CmdLineArgumentsDefinition
    {
        private List<ArgumentType> _argumentTypes = new List<ArgumentType>();

        internal ReadOnlyCollection<ArgumentType> ArgumentTypes
        {
            get { return _argumentTypes.AsReadOnly(); }
        }

        /// <summary>
        /// Defining the same name again, in any letter case, updates the existing entry's flags
        /// instead of adding a second entry.
        /// </summary>
        public void AddArgumentType(string argName, bool isMandatory, bool valueRequired)
        {
            ArgumentType at = GetArgumentType(argName);

            if (at == null)
            {
                at = new ArgumentType(argName);
                _argumentTypes.Add(at);
            }

            at.IsMandatory = isMandatory;
            at.ValueRequired = valueRequired;
        }

        /// <summary>
        /// Searches the list in order, ignoring case, and returns null for an unknown name.
        /// </summary>
        internal ArgumentType GetArgumentType(string name)
        {
            foreach (ArgumentType at in _argumentTypes)
            {
                if (at.Name.Equals(name, System.StringComparison.InvariantCultureIgnoreCase))
                    return at;
            }
            return null;
        }
    }

    public class CmdLineArguments
    {
        private CmdLineArgumentsDefinition _argsDef;
        private Dictionary<string, string> _argumentValues = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);

        /// <summary>
        /// Example: with /in defined as taking a value, the tokens /IN and "c:\x" store c:\x under
        /// /in.
        /// </summary>
        public CmdLineArguments(CmdLineArgumentsDefinition argDef, string[] args, bool ignoreUndefinedArguments = false)
        {
            _argsDef = argDef;

            if (args == null || args.Length == 0)
                throw new ArgumentException(PlantToolResources.Resources.PlantToolsResources.NullOrEmptyParameter, "args");

            for (int i = 0; i < args.Length; i++)
            {
                string argName = args[i];
                ArgumentType at = _argsDef.GetArgumentType(argName);

                if (at != null)
                {
                    string argValue = null;
                    // The next token is taken as the value even when it is itself a defined name;
                    // a value-taking argument in last position gets null and fails the value check
                    // below.
                    if (at.ValueRequired && (i + 1 < args.Length))
                    {
                        argValue = args[i + 1];

                        // Strips one pair of surrounding quotes; a lone quote character is kept,
                        // and a pair with nothing inside becomes an empty string, which the value
                        // check rejects.
                        if ((argValue.Length > 1) && argValue.StartsWith("\"") && argValue.EndsWith("\""))
                            argValue = argValue.Substring(1, argValue.Length - 2);

                        i++;
                    }

                    // Stored under the defined name's spelling; Add throws ArgumentException if
                    // the same argument appears twice.
                    _argumentValues.Add(at.Name, argValue);
                }
                else if (!ignoreUndefinedArguments)
                    throw new CmdLineArgumentsException(String.Format(PlantToolResources.Resources.PlantToolsResources.Msg_UnknownCommandLineArgument, argName));
            }

            foreach (ArgumentType at in _argsDef.ArgumentTypes)
            {
                if (at.IsMandatory && !_argumentValues.ContainsKey(at.Name))
                    throw new CmdLineArgumentsException(String.Format(PlantToolResources.Resources.PlantToolsResources.Msg_CommandLineArgMissing, at.Name));
                if (at.ValueRequired && _argumentValues.ContainsKey(at.Name) && string.IsNullOrEmpty(_argumentValues[at.Name]))
                    throw new CmdLineArgumentsException(String.Format(PlantToolResources.Resources.PlantToolsResources.Msg_CommandLineArgValueRequired, at.Name));
            }
        }

        /// <summary>
        /// Returns null both for an absent argument and for a present one without a value;
        /// IsArgumentPresent tells the two apart.
        /// </summary>
        public string GetArgumentValue(string argName)
        {
            if (_argumentValues.ContainsKey(argName))
                return _argumentValues[argName];

            return null;
        }

        /// <summary>Indicates whether a command line argument was actually passed and not removed by the command filter (CmdLineFilter).</summary>
        public bool IsArgumentPresent(string argName)
        {
            return _argumentValues.ContainsKey(argName);
        }
    }
}
