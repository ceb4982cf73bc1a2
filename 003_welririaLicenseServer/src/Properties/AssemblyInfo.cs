using System.Runtime.CompilerServices;

// tests/LicenseServerTests.cs checks the seat rules on the internal ProductLicense and LicenseDispatcher
[assembly: InternalsVisibleTo("PlantTools.Tests")]
