using System.ServiceProcess;

namespace welriria.LicenseServer
{
    /// <summary>
    /// The Windows service. Its name is the one FenroNor.Swp.LocalServiceAccessor looks for;
    /// start and stop are handed to the ServiceCore.
    /// </summary>
    public class Service : ServiceBase
    {
        private readonly ServiceCore _serviceCore = new ServiceCore();

        public Service()
        {
            ServiceName = "welririaLicenseServer";
        }

        protected override void OnStart(string[] args)
        {
            _serviceCore.Start();
        }

        protected override void OnStop()
        {
            _serviceCore.Stop();
        }
    }
}
