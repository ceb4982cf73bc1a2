using System;

namespace FenroNor.Swp
{
    /// <summary>
    /// This machine's request code for a serial number, product and version: the activation server
    /// binds the activation to the hardware id in it. Text form: serial;product;version;hardware id
    /// (it never holds the '#' and '|' separators around it).
    /// </summary>
    public class RequestCode
    {
        private const char Separator = ';';

        private readonly string _serialNumber;
        private readonly string _productName;
        private readonly string _productVersion;
        private readonly string _hardwareId;

        /// <summary>
        /// Builds the code of this machine; reading the hardware id needs WMI.
        /// </summary>
        public RequestCode(string serialNumber, string productName, string productVersion)
        {
            if (string.IsNullOrEmpty(serialNumber))
            {
                throw new ArgumentNullException("serialNumber");
            }
            if (string.IsNullOrEmpty(productName))
            {
                throw new ArgumentNullException("productName");
            }
            _serialNumber = serialNumber;
            _productName = productName;
            _productVersion = productVersion;
            _hardwareId = HardwareIdUtils.GenerateHardwareId();
            Check(_serialNumber + _productName + _productVersion + _hardwareId);
        }

        /// <summary>
        /// Reads a code written by GetAsString.
        /// </summary>
        public RequestCode(string requestCode)
        {
            if (string.IsNullOrEmpty(requestCode))
            {
                throw new ArgumentNullException("requestCode");
            }
            Check(requestCode);
            string[] parts = requestCode.Split(Separator);
            if (parts.Length != 4 || string.IsNullOrEmpty(parts[0]) || string.IsNullOrEmpty(parts[1]))
            {
                throw new ArgumentException("Invalid request code", "requestCode");
            }
            _serialNumber = parts[0];
            _productName = parts[1];
            _productVersion = parts[2];
            _hardwareId = parts[3];
        }

        public string SerialNumber
        {
            get { return _serialNumber; }
        }

        public string GetAsString()
        {
            return string.Join(Separator.ToString(), _serialNumber, _productName, _productVersion, _hardwareId);
        }

        private static void Check(string text)
        {
            if (text.IndexOfAny(new[] { '#', '|' }) >= 0)
            {
                throw new ArgumentException("Invalid character in request code");
            }
        }
    }
}
