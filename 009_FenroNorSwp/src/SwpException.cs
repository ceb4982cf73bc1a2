/*
 * Defines the exception type this library throws for its own failures. Each instance carries a
 * StatusCode, the caller's message without the code prefix, and optionally the HTTP response that
 * caused it plus license data. Every constructor passes a formatted message to the base class and
 * then calls InitializeProperties, which stores these values. When a response is given,
 * InitializeProperties reads its body to text right away, so the body is available after the
 * response is gone.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using static FenroNor.Swp.LicenseManager;

namespace FenroNor.Swp
{

    /// <summary>
    /// The class is serializable and visible to COM under a fixed GUID, so COM clients that
    /// registered against this GUID depend on it staying unchanged.
    /// </summary>
    [Serializable]
    [Guid("40A2B985-C750-4211-8D07-F4487DC0FA91")]
    [ComVisible(true)]
    public class SwpException : ApplicationException
    {
        /// <summary>
        /// These fields are written only by InitializeProperties during construction and exposed
        /// through read-only properties. Any field not supplied by the chosen constructor keeps the
        /// default shown here.
        /// </summary>
        private StatusCode _swpExceptionCode = StatusCode.None;
        private string _originalMessage = null;
        private HttpWebResponse _httpResponse = null;
        private Stream _httpResponseStream = null;
        private string _httpResponseStreamAsString = null;
        private LicenseData _licenseData = null;


        /// <summary>
        /// The base Message is the code's enum name alone, or that name, a colon and the message.
        /// For example, DownloadFailed with "timeout" gives Message "DownloadFailed: timeout" and
        /// OriginalMessage "timeout".
        /// </summary>
        public SwpException (StatusCode swpExceptionCode) :
            base (string.Format ("{0}", swpExceptionCode))
        {
            InitializeProperties (swpExceptionCode);
        }

        public SwpException (StatusCode swpExceptionCode, string message) :
            base (string.Format ("{0}: {1}", swpExceptionCode, message))
        {
            InitializeProperties (swpExceptionCode, message);
        }

        public SwpException (StatusCode swpExceptionCode, string message, Exception inner) :
            base (string.Format ("{0}: {1}", swpExceptionCode, message), inner)
        {
            InitializeProperties (swpExceptionCode, message);
        }


        /// <summary>
        /// The serialization constructors let the base class restore its own state from info. Only
        /// the code, response and license data passed in as arguments are set here.
        /// </summary>
        protected SwpException (StatusCode swpExceptionCode, SerializationInfo info, StreamingContext context) :
            base (info, context)
        {
            InitializeProperties (swpExceptionCode);
        }

        /// <summary>
        /// Constructors that take an HttpWebResponse read its full body during construction,
        /// through InitializeProperties.
        /// </summary>
        public SwpException (StatusCode swpExceptionCode, HttpWebResponse httpResponse) :
            base (string.Format ("{0}", swpExceptionCode))
        {
            InitializeProperties (swpExceptionCode, null, httpResponse);
        }

        public SwpException (StatusCode swpExceptionCode, HttpWebResponse httpResponse, string message) :
            base (string.Format ("{0}: {1}", swpExceptionCode, message))
        {
            InitializeProperties (swpExceptionCode, message, httpResponse);
        }

        public SwpException (
            StatusCode swpExceptionCode,
            HttpWebResponse httpResponse,
            string message,
            Exception inner,
            LicenseData importedLicenseData = null) :
            base (string.Format ("{0}: {1}", swpExceptionCode, message), inner)
        {
            InitializeProperties (swpExceptionCode, message, httpResponse);
        }


        protected SwpException (
            StatusCode swpExceptionCode,
            HttpWebResponse httpResponse,
            SerializationInfo info,
            StreamingContext context) :
            base (info, context)
        {
            InitializeProperties (swpExceptionCode, null, httpResponse);
        }




        public SwpException (
            StatusCode swpExceptionCode,
            HttpWebResponse httpResponse,
            LicenseData licenseData) :
            base (string.Format ("{0}", swpExceptionCode))
        {
            InitializeProperties (swpExceptionCode, null, httpResponse, licenseData);
        }


        public SwpException (
            StatusCode swpExceptionCode,
            HttpWebResponse httpResponse,
            LicenseData licenseData,
            string message) :
            base (string.Format ("{0}: {1}", swpExceptionCode, message))
        {
            InitializeProperties (swpExceptionCode, message, httpResponse, licenseData);
        }


        public SwpException (
            StatusCode swpExceptionCode,
            HttpWebResponse httpResponse,
            LicenseData licenseData,
            string message,
            Exception inner) :
            base (string.Format ("{0}: {1}", swpExceptionCode, message), inner)
        {
            InitializeProperties (swpExceptionCode, message, httpResponse, licenseData);
        }


        protected SwpException (
            StatusCode swpExceptionCode,
            HttpWebResponse httpResponse,
            LicenseData licenseData,
            SerializationInfo info,
            StreamingContext context) :
            base (info, context)
        {
            InitializeProperties (swpExceptionCode, null, httpResponse, licenseData);
        }




        public StatusCode SwpExceptionCode
        {
            get { return _swpExceptionCode; }
        }

        public string OriginalMessage
        {
            get { return _originalMessage; }
        }

        public HttpWebResponse HttpResponse
        {
            get { return _httpResponse; }
        }

        public Stream HttpResponseStream
        {
            get { return _httpResponseStream; }
        }

        public string HttpResponseStreamAsString
        {
            get { return _httpResponseStreamAsString; }
        }

        public LicenseData LicenseData
        {
            get { return _licenseData; }
        }




        /// <summary>
        /// Every constructor routes through this method, and the defaults cover the overloads that
        /// pass fewer values. The code and message are stored as given, and a null response leaves
        /// both stream fields null.
        /// </summary>
        private void InitializeProperties (
            StatusCode swpExceptionCode = StatusCode.None,
            string message = null,
            HttpWebResponse httpResponse = null,
            LicenseData licenseData = null)
        {
            this._swpExceptionCode = swpExceptionCode;
            this._originalMessage = message;
            this._httpResponse = httpResponse;

            if (httpResponse != null)
            {
                // The body is decoded as UTF-8 and read to its end here, once. A response with no
                // stream leaves HttpResponseStreamAsString null rather than empty.
                _httpResponseStream = httpResponse.GetResponseStream ();
                if (_httpResponseStream != null)
                {
                    using (StreamReader sr = new StreamReader (_httpResponseStream, Encoding.UTF8))
                    {
                        _httpResponseStreamAsString = sr.ReadToEnd ();
                    }
                }
            }
            this._licenseData = licenseData;
        }
    }
}
