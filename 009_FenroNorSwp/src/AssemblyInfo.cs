using System.Runtime.CompilerServices;

// The licence manager and the licence server use internal members of the library.
[assembly: InternalsVisibleTo("welririaLicenseManager")]
[assembly: InternalsVisibleTo("welririaLicenseServer")]
[assembly: InternalsVisibleTo("PlantTools.Tests")]
