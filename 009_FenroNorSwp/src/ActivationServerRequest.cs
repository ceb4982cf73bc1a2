/*
 * Builds and parses the '#'-separated text of an activation request. The RequestCode constructor
 * records the local UTC offset and the machine name when the object is created. The string
 * constructor rebuilds the same values from text, and GetAsString joins them again with '#'. The
 * offset and PC name are optional fields recognised by prefixes from ServerRequest, so the text
 * round-trips through the string constructor. Derived classes reuse all of this and mostly change
 * only RequestType.
 */
using System;
using System.Management;
using FenroNor.PlantToolLogger;
using log4net;

namespace FenroNor.Swp
{
    /// <summary>
    /// This Message Class provides the common info and methods to build Activation and Deactivation Request
    /// </summary>
    public class ActivationServerRequest : ServerRequest
    {
        #region Logger
        private static ILog Log
        {
            get { return LogHelper.Log(); }
        }
        #endregion
        #region private fields

        /// <summary>
        /// These fields are to be filled by derived classes,
        /// to be used in following transformation.
        /// </summary>
        protected RequestCode _requestCode;

        protected double? _customerUtcTimezoneOffset = null;
        protected string _pcName;
        #endregion

        #region public constructors/destructors

        public ActivationServerRequest(RequestCode requestCode)
        {
            if (requestCode == null)
            {
                throw new ArgumentNullException("requestCode", PlantToolResources.Resources.PlantToolsResources.Msg_NullOrEmptyParameter);
            }
            _requestCode = requestCode;
            // Local offset in hours, positive east of UTC. For example, a machine at UTC+2 stores
            // 2.0, and a half-hour zone gives a fractional value such as 5.5.
            _customerUtcTimezoneOffset = (DateTime.Now - DateTime.UtcNow).TotalHours;
            try
            {
                // A failure reading the machine name is only logged; _pcName then stays null and
                // GetAsString leaves out the PC-name field.
                _pcName = Environment.MachineName;
                if (!string.IsNullOrEmpty(_pcName))
                {
                    // '#' is the field separator in GetAsString and in the string constructor, so
                    // a '#' inside the name would split it into an extra field.
                    _pcName = _pcName.Replace('#', '-');
                }
            }
            catch (Exception ex)
            {
                Log.Error("[ActivationServerRequest] - failed to get PCName", ex);
            }
        }
        public ActivationServerRequest(string request)
        {
            if (string.IsNullOrEmpty(request))
            {
                throw new ArgumentException(PlantToolResources.Resources.PlantToolsResources.Msg_NullOrEmptyParameter, "request");
            }
            // The first segment is always the request code. Later segments are matched by prefix
            // in any order, unknown ones are ignored, and fields that never appear leave the
            // offset and PC name null.
            string[] seperatedRequest = request.Split('#');
            if (seperatedRequest.Length < 1)
            {
                throw new ArgumentException(PlantToolResources.Resources.PlantToolsResources.Msg_InvalidArgument, "request");
            }
            _requestCode = new RequestCode(seperatedRequest[0]);

            for (int ndx = 1; ndx < seperatedRequest.Length; ndx++)
            {
                if (!string.IsNullOrEmpty(seperatedRequest[ndx]))
                {
                    if (seperatedRequest[ndx].StartsWith(CustomerUtcTimezoneOffsetCode))
                    {
                        _customerUtcTimezoneOffset = ServerRequest.CustomerUtcTimezoneOffsetFromString(seperatedRequest[ndx]);
                    }
                    if (seperatedRequest[ndx].StartsWith(PCNameCode))
                    {
                        _pcName = ServerRequest.PCNameFromString(seperatedRequest[ndx]);
                    }
                }
            }
        }

        /// <summary>
        /// Leaves every field unset for derived classes; they must assign _requestCode before
        /// GetAsString, which dereferences it.
        /// </summary>
        protected ActivationServerRequest()
        {
        }

        #endregion

        #region public properties

        public RequestCode RequestCode
        {
            get { return _requestCode; }
        }

        public override RequestType RequestType
        {
            get { return RequestType.Activation; }
        }

        public double? CustomerUtcTimezoneOffset
        {
            get { return _customerUtcTimezoneOffset; }
        }
        public string PCName
        {
            get { return _pcName; }
        }
        #endregion

        #region public operations

        /// <summary>
        /// Emits the request code, then '#' and the offset only when an offset is known, then '#'
        /// and the PC name only when it is non-empty. A request parsed from text with no extra
        /// fields therefore serializes to the request code alone.
        /// </summary>
        public override string GetAsString()
        {
            System.Text.StringBuilder stringRepresentation =
              new System.Text.StringBuilder(_requestCode.GetAsString());

            if (_customerUtcTimezoneOffset.HasValue)
            {
                stringRepresentation.Append('#');
                stringRepresentation.Append(ServerRequest.CustomerUtcTimezoneOffsetToString(_customerUtcTimezoneOffset.Value));
            }
            if (!string.IsNullOrEmpty(_pcName))
            {
                stringRepresentation.Append('#');
                stringRepresentation.Append(ServerRequest.PCNameToString(_pcName));
            }

            return stringRepresentation.ToString();
        }
        #endregion
    }
}
