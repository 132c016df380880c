// Stand-in for System.ServiceProcess.ServiceController.GetServices(), which Mono does not
// implement: the IIS service w3svc is listed once the Dism stand-in has enabled IIS-WebServerRole.
using System.IO;
using System.Linq;
using Microsoft.Web.Administration;

namespace WindowsServices
{
    public sealed class ServiceController
    {
        public string ServiceName { get; private set; }

        public static ServiceController[] GetServices()
        {
            var recursos = Path.Combine(ServerManager.Pasta, "features.txt");
            return File.Exists(recursos) && File.ReadAllLines(recursos).Contains("IIS-WebServerRole")
                ? new[] { new ServiceController { ServiceName = "w3svc" } }
                : new ServiceController[0];
        }
    }
}
