// Stand-in for the ObleTia WelnoRex network licence server, which is absent here.
// It serves ILicenseServer over net.tcp on this machine, at the address the licence client
// service builds from its settings (server name and port), and always refuses: it grants
// no licence, so it knows none to notify or release.
using System;
using System.ServiceModel;
using System.Threading.Tasks;
using obletia.welnorex.licenseservermanager;

namespace LicenseServerStandIn {
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class LicenseServer : ILicenseServer {

        public static ServiceHost Open(string serverName, string portNumber) {
            var host = new ServiceHost(new LicenseServer());
            host.AddServiceEndpoint(typeof(ILicenseServer), new NetTcpBinding(SecurityMode.None),
                string.Format("net.tcp://{0}:{1}/WelnoRex/LicenseServer", serverName, portNumber));
            host.Open();
            return host;
        }

        public LicenseInfo AcquireLicense(string ipaddress, string computerName, string domainUserName, string userName, string companyName) {
            throw new FaultException<LicenseServerFault>(new LicenseServerFault() { Status = LicenseStatus.LicenseEmpty }, new FaultReason("No licence is granted."));
        }

        public LicenseInfo AcquireLicense2(string version, string ipaddress, string computerName, string domainUserName, string userName, string companyName) {
            return AcquireLicense(ipaddress, computerName, domainUserName, userName, companyName);
        }

        public bool ReleaseLicense(string guid) {
            return false;
        }

        public LicenseStatus NotifyClient(string guid) {
            return LicenseStatus.NotFound;
        }

        public Task<LicenseInfo> AcquireLicenseAsync(string ipaddress, string computerName, string domainUserName, string userName, string companyName) {
            return Task.Run(() => AcquireLicense(ipaddress, computerName, domainUserName, userName, companyName));
        }

        public Task<LicenseInfo> AcquireLicense2Async(string version, string ipaddress, string computerName, string domainUserName, string userName, string companyName) {
            return Task.Run(() => AcquireLicense2(version, ipaddress, computerName, domainUserName, userName, companyName));
        }

        public Task<bool> ReleaseLicenseAsync(string guid) {
            return Task.FromResult(ReleaseLicense(guid));
        }

        public Task<LicenseStatus> NotifyClientAsync(string guid) {
            return Task.FromResult(NotifyClient(guid));
        }

        // mono LicenseServer.exe [serverName] [port]: serves until standard input ends.
        static void Main(string[] args) {
            ServiceHost host = Open(args.Length > 0 ? args[0] : "localhost", args.Length > 1 ? args[1] : "14050");
            Console.WriteLine("Licence server stand-in at {0}", host.Description.Endpoints[0].Address);
            Console.In.ReadToEnd();
            host.Close();
        }
    }
}
