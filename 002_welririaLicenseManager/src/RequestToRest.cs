/*
 * Collects requests to reset borrowed licenses and writes them as one XML file in the temp folder.
 * Each RequestToReset copies the network license, product name and serial from a BorrowedLicense
 * and adds a comment naming the current Windows user. The parameterless constructor and public
 * setters let XmlSerializer rebuild entries. ToXmlFile returns the path it wrote, or null when
 * nothing was added.
 */
using FenroNor.Swp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace welriria.LicenseManager
{
    [XmlRoot("RequestsToRest")]
    public class RequestsToRest
    {
        private List<RequestToReset> _borrowedLicensesToRest = new List<RequestToReset>();

        /// <summary>
        /// Reusing the root name nests the list, giving RequestsToRest inside RequestsToRest, with
        /// one BorrowedLicense element per entry.
        /// </summary>
        [XmlArray("RequestsToRest")]
        [XmlArrayItem("BorrowedLicense")]
        public List<RequestToReset> BorrowedLicensesToRest
        {
            get => _borrowedLicensesToRest;
            set => _borrowedLicensesToRest = value;
        }

        /// <summary>
        /// Built from the first entry's product and the UTC time to the second, so it throws on an
        /// empty list; two writes for the same product within one second share a path, and the
        /// later overwrites.
        /// </summary>
        [XmlIgnore]
        private string FileName => Path.Combine(
            Path.GetTempPath(),
            $"RequestsToRest_{BorrowedLicensesToRest[0].Product}_{DateTime.UtcNow:yyyyMMddHHmmss}.xlm");

        public void Add(string networkLicense, BorrowedLicense borrowedLicense)
        {
            _borrowedLicensesToRest.Add(new RequestToReset(networkLicense, borrowedLicense));
        }

        public string ToXmlFile()
        {
            string filePath = null;
            // The list is null only if the setter was given null; null and empty both return null
            // without writing.
            if (_borrowedLicensesToRest != null && _borrowedLicensesToRest.Count > 0)
            {
                var distinctBorrowedLicenses = _borrowedLicensesToRest.Distinct().ToList();

                filePath = FileName;
                XmlSerializer serializer = new XmlSerializer(typeof(RequestsToRest));

                using (TextWriter writer = new StreamWriter(filePath))
                {
                    serializer.Serialize(writer, this);
                    writer.Close();
                }
            }

            return filePath;
        }
    }

    public class RequestToReset
    {
        private string _networkLicense;
        private string _product;
        private string _borrowedLicense;
        private string _comment;

        /// <summary>
        /// Required by XmlSerializer to create instances while reading.
        /// </summary>
        public RequestToReset()
        {

        }

        /// <summary>
        /// borrowedLicense must not be null; the user name is taken when the request is created,
        /// not when it is written.
        /// </summary>
        public RequestToReset(string networkLicense, BorrowedLicense borrowedLicense)
        {
            NetworkLicense = networkLicense;
            Product = borrowedLicense.ApplicationName;
            BorrowedLicense = borrowedLicense.LicenseSN;
            Comment = "Request to reset borrowed license by " + Environment.UserName;
        }

        public string NetworkLicense
        {
            get => _networkLicense;
            set => _networkLicense = value;
        }

        public string Product
        {
            get => _product;
            set => _product = value;
        }

        public string BorrowedLicense
        {
            get => _borrowedLicense;
            set => _borrowedLicense = value;
        }

        public string Comment
        {
            get => _comment;
            set => _comment = value;
        }
    }
}
