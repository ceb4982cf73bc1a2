/*
 * Holds a swapped-activation request, made of a new request code plus the old request and
 * activation codes, and converts it to and from a '#'-separated string. One constructor takes the
 * three codes and rejects null old codes. The other parses the string, needs at least three
 * tokens, and then scans the remaining tokens for the timezone-offset marker. GetAsString writes
 * the fields back in the same order, so a parsed request round-trips, except that extra tokens
 * without the marker are dropped.
 */
using log4net;
using FenroNor.PlantToolLogger;
using FenroNor.PlantToolResources.Resources;
using System;
using System.Text;

namespace FenroNor.Swp
{
    /// <summary>
    /// This class represents licensing-requests issued from a swapped client machine.
    /// </summary>
    public class SwappedActivationServerRequest : ActivationServerRequest
    {
        #region Static Members

        private static ILog Log
        {
            get
            {
                return LogHelper.Log();
            }
        }
        #endregion

        #region Members

        /// <summary>
        /// Both fields are set once in a constructor and are non-null after construction: the first
        /// constructor checks for null, and the second builds them from tokens.
        /// </summary>
        private readonly RequestCode _oldRequestCode;
        private readonly ActivationCode _oldActivationCode;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for initialisation from parameters.
        /// </summary>
        /// <param name="requestCode">Swapped request code.</param>
        /// <param name="oldRequestCode">Old request code.</param>
        /// <param name="oldActivationCode">Old activation code.</param>
        public SwappedActivationServerRequest(RequestCode requestCode,
                                              RequestCode oldRequestCode, ActivationCode oldActivationCode)
            :
                base(requestCode)
        {

            // Only the two old codes are checked here; the new request code goes straight to the
            // base constructor.
            if (oldRequestCode == null)
            {
                throw new ArgumentNullException
                    ("oldRequestCode", PlantToolsResources.Msg_NullOrEmptyParameter);
            }
            if (oldActivationCode == null)
            {
                throw new ArgumentNullException
                    ("oldActivationCode", PlantToolsResources.Msg_NullOrEmptyParameter);
            }

            _oldRequestCode = oldRequestCode;
            _oldActivationCode = oldActivationCode;
        }

        /// <summary>
        /// Constructor for initialisation from string.
        /// </summary>
        /// <param name="request">Request string.</param>
        public SwappedActivationServerRequest(string request)
        {
            if (string.IsNullOrEmpty(request))
            {
                throw new ArgumentException
                    (PlantToolsResources.Msg_NullOrEmptyParameter, "request");
            }

            // Split keeps empty pieces, so "a##c" yields three tokens with an empty middle one,
            // and that empty token is passed to the RequestCode constructor.
            string[] token = request.Split(new char[] { '#' });

            if (token.Length == 0)
            {
                throw new ArgumentException(
                    PlantToolsResources.Msg_InvalidArgument, "request");
            }

            // Fewer than three tokens means one of the three codes is missing; for example,
            // "req#old" gives two tokens and is rejected.
            if (token.Length < 3)
            {
                throw new ArgumentException(
                    PlantToolsResources.Msg_InvalidArgument, "request");
            }

            // _requestCode and _customerUtcTimezoneOffset are inherited fields, set directly here
            // because this constructor runs the base constructor without arguments.
            _requestCode = new RequestCode(token[0]);
            _oldRequestCode = new RequestCode(token[1]);
            _oldActivationCode = new ActivationCode(token[2]);

            // Tokens after the third are optional. Only those starting with the offset marker are
            // used, a later one overwrites an earlier one, and any other token is ignored.
            for (int i = 3; i < token.Length; ++i)
            {
                if (token[i].StartsWith(CustomerUtcTimezoneOffsetCode))
                {
                    _customerUtcTimezoneOffset
                        = CustomerUtcTimezoneOffsetFromString(token[i]);
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets request type.
        /// </summary>
        public override RequestType RequestType
        {
            get
            {
                // The value is the same for every instance, whichever constructor built it.
                return RequestType.SwappedActivation;
            }
        }

        /// <summary>
        /// Gets old activation code.
        /// </summary>
        public ActivationCode OldActivationCode
        {
            get
            {
                return _oldActivationCode;
            }
        }

        /// <summary>
        /// Gets old request code.
        /// </summary>
        public RequestCode OldRequestCode
        {
            get
            {
                return _oldRequestCode;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Return request as string.
        /// </summary>
        /// <returns>String representing the request.</returns>
        public override string GetAsString()
        {
            StringBuilder request = new StringBuilder();

            request.Append(_requestCode.GetAsString());
            request.Append('#');
            request.Append(_oldRequestCode.GetAsString());
            request.Append('#');
            request.Append(_oldActivationCode.GetAsString());
            // The offset is appended only when it is set, so a request without it has exactly
            // three tokens and still parses with the string constructor.
            if (_customerUtcTimezoneOffset != null)
            {
                request.Append('#');
                // The cast unwraps the nullable value that was checked just above.
                request.Append(CustomerUtcTimezoneOffsetToString((Double)_customerUtcTimezoneOffset));
            }
            return request.ToString();
        }

        #endregion
    }
}
