using System.Globalization;

namespace FenroNor.Swp
{
    /// <summary>
    /// A request to the activation and update web server. The type goes in the RequestType header,
    /// GetAsString() is the body.
    /// </summary>
    public abstract class ServerRequest
    {
        /// <summary>
        /// Prefix of the token with the customer's offset from UTC in hours.
        /// </summary>
        protected const string CustomerUtcTimezoneOffsetCode = "TZ=";

        /// <summary>
        /// Prefix of the token with the customer's computer name.
        /// </summary>
        protected const string PCNameCode = "PC=";

        protected ServerRequest()
        {
        }

        public abstract RequestType RequestType { get; }

        public abstract string GetAsString();

        protected static string CustomerUtcTimezoneOffsetToString(double hours)
        {
            return CustomerUtcTimezoneOffsetCode + hours.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Null when the token holds no number.
        /// </summary>
        protected static double? CustomerUtcTimezoneOffsetFromString(string token)
        {
            double hours;
            if (token != null && token.StartsWith(CustomerUtcTimezoneOffsetCode)
                && double.TryParse(token.Substring(CustomerUtcTimezoneOffsetCode.Length), NumberStyles.Float, CultureInfo.InvariantCulture, out hours))
            {
                return hours;
            }
            return null;
        }

        protected static string PCNameToString(string pcName)
        {
            return PCNameCode + pcName;
        }

        protected static string PCNameFromString(string token)
        {
            if (token != null && token.StartsWith(PCNameCode))
            {
                return token.Substring(PCNameCode.Length);
            }
            return null;
        }
    }
}
