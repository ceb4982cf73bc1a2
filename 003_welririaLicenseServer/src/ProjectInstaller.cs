using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace welriria.LicenseServer
{
    /// <summary>
    /// Found by installutil (run by welririaServiceInstaller): registers the service under the
    /// name the Service class runs as, started automatically under the local system account,
    /// which may open the http://+:19801/ listener.
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        public ProjectInstaller()
        {
            var processInstaller = new ServiceProcessInstaller { Account = ServiceAccount.LocalSystem };
            var serviceInstaller = new ServiceInstaller { ServiceName = "welririaLicenseServer", StartType = ServiceStartMode.Automatic };
            Installers.AddRange(new Installer[] { processInstaller, serviceInstaller });
        }
    }
}
