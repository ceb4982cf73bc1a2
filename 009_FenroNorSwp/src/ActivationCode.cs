using System;

namespace FenroNor.Swp
{
    /// <summary>
    /// The activation code the activation server answers a request code with; kept and sent back
    /// as it came. It never holds the '#' and '|' separators around it.
    /// </summary>
    public class ActivationCode
    {
        private readonly string _activationCode;

        public ActivationCode(string activationCode)
        {
            if (string.IsNullOrEmpty(activationCode))
            {
                throw new ArgumentNullException("activationCode");
            }
            if (activationCode.IndexOfAny(new[] { '#', '|' }) >= 0)
            {
                throw new ArgumentException("Invalid activation code", "activationCode");
            }
            _activationCode = activationCode;
        }

        public string GetAsString()
        {
            return _activationCode;
        }
    }
}
