using System;

namespace FenroNor.PlantToolsCommon
{
    /// <summary>
    /// Exception handling general errors on ini-file parsing.
    /// </summary>
    [Serializable]
    public class IniParserException : Exception
    {
        public IniParserException() : base()
        {
        }

        public IniParserException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps the underlying error as InnerException, so its cause is not lost.
        /// </summary>
        public IniParserException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
