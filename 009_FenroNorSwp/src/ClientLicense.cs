using System;
using System.Net;

namespace FenroNor.Swp
{
    /// <summary>
    /// A seat held by a client of the licence server. The client confirms it every 5 seconds; a
    /// seat not confirmed for ExpirationTimeout has expired and is freed by the server.
    /// </summary>
    public class ClientLicense
    {
        /// <summary>
        /// Several missed confirmations, so a live client is never dropped.
        /// </summary>
        public static readonly TimeSpan ExpirationTimeout = TimeSpan.FromSeconds(30);

        private DateTime _lastConfirmationUtc;

        public ClientLicense(IPEndPoint clientEndPoint, string applicationName, string license, string version, string userName, string machineName)
        {
            ClientEndPoint = clientEndPoint;
            ApplicationName = applicationName;
            License = license;
            Version = version;
            UserName = userName;
            MachineName = machineName;
            CreationTime = DateTime.Now;
            _lastConfirmationUtc = DateTime.UtcNow;
        }

        public IPEndPoint ClientEndPoint { get; private set; }

        public string ApplicationName { get; private set; }

        /// <summary>
        /// The seat id the client sends back to confirm and release the seat.
        /// </summary>
        public string License { get; private set; }

        public string Version { get; private set; }

        public string UserName { get; private set; }

        public string MachineName { get; private set; }

        public DateTime CreationTime { get; private set; }

        public bool IsValid { get; set; }

        public DateTime? SubscriptionEndDate { get; set; }

        public DateTime? RentalStartDate { get; set; }

        public DateTime? RentalEndDate { get; set; }

        public VersionsInterval VersionsInterval { get; set; }

        public bool Expired
        {
            get { return DateTime.UtcNow - _lastConfirmationUtc > ExpirationTimeout; }
        }

        public void ConfirmLicense()
        {
            _lastConfirmationUtc = DateTime.UtcNow;
        }

        /// <summary>
        /// The seat as sent to protocol version 2 clients: its id, which they send back.
        /// </summary>
        public string GetAsString()
        {
            return License;
        }

        /// <summary>
        /// The seat as sent to protocol version 1 clients: also its id.
        /// </summary>
        public override string ToString()
        {
            return License;
        }
    }
}
