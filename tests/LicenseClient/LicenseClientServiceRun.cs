/*
 * Starts the licence client exe under mono-service, with MONO_REGISTRY_PATH pointing at a registry
 * folder. It waits until each endpoint in the exe's config accepts TCP connections, then opens one
 * channel per contract over unsecured net.tcp. The lock file passed to mono-service with -l holds
 * the process id that Stop sends SIGTERM to, and the file's removal signals that the process has
 * ended. Passing the registry path of an earlier run lets a later run read what the earlier one
 * stored.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Threading;
using ObleTia.WelnoRex12.LicenseClientManager;

namespace WelnoRex.Tests.LicenseClient {
    // The licence client service as users start it: mono-service on the built exe, with its registry in a folder of its own,
    // called over the net.tcp endpoints that its exe.config adds.
    public sealed class LicenseClientServiceRun : IDisposable {
        /// <summary>
        /// The exe is in a sibling project's bin folder, under the same configuration folder name
        /// as the test build (taken from the parent of the base directory), then net48.
        /// </summary>
        public static readonly string ExePath = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "../../../../001_WelnoRex12LicenseClient/bin", new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.Name, "net48", "WelnoRex12LicenseClient.exe"));

        public readonly string RegistryPath;
        /// <summary>
        /// Only the file name is wanted. The file is deleted before the start, so any file there
        /// afterwards comes from mono-service.
        /// </summary>
        readonly string lockFile = Path.GetTempFileName();
        readonly ChannelFactory<ILicenseClient> clientFactory;
        readonly ChannelFactory<ILicenseClientSettings> settingsFactory;
        public ILicenseClient Client { get; private set; }
        public ILicenseClientSettings Settings { get; private set; }

        public LicenseClientServiceRun(string registryPath = null) {
            // Without a given path, each run gets a new, empty folder under the temp path.
            RegistryPath = registryPath ?? Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            File.Delete(lockFile);
            var start = new ProcessStartInfo("mono-service", string.Format("-l:{0} -m:WelnoRex12LicenseClient \"{1}\"", lockFile, ExePath)) { UseShellExecute = false };
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = RegistryPath;
            // WaitForExit waits only for mono-service itself. The endpoints are polled below
            // because they may not be listening yet.
            Process.Start(start).WaitForExit();
            // The endpoints come from the exe's own config, so the tests use whatever addresses it
            // declares; only the first service entry is read.
            var service = ServiceModelSectionGroup.GetSectionGroup(ConfigurationManager.OpenExeConfiguration(ExePath)).Services.Services[0];
            foreach (ServiceEndpointElement endpoint in service.Endpoints) {
                WaitForPort(endpoint.Address);
                // An endpoint whose contract ends in .ILicenseClient gets the client factory, and
                // any other endpoint gets the settings factory.
                if (endpoint.Contract.EndsWith(".ILicenseClient"))
                    clientFactory = new ChannelFactory<ILicenseClient>(new NetTcpBinding(SecurityMode.None), endpoint.Address.ToString());
                else
                    settingsFactory = new ChannelFactory<ILicenseClientSettings>(new NetTcpBinding(SecurityMode.None), endpoint.Address.ToString());
            }
            Client = clientFactory.CreateChannel();
            Settings = settingsFactory.CreateChannel();
        }

        /// <summary>
        /// Tries a TCP connect up to 100 times, 100 ms apart, so it waits about 10 seconds before
        /// throwing TimeoutException.
        /// </summary>
        static void WaitForPort(Uri address) {
            for (int i = 0; i < 100; i++) {
                try {
                    using (new TcpClient(address.Host, address.Port))
                        return;
                }
                catch (SocketException) {
                    Thread.Sleep(100);
                }
            }
            throw new TimeoutException("The licence client service did not open " + address);
        }

        // Stops the service as the system does (SIGTERM runs OnStop); true when it has ended and mono-service has removed its lock file.
        public bool Stop() {
            // Abort drops both channels without a graceful close.
            clientFactory.Abort();
            settingsFactory.Abort();
            // Without a lock file there is no process id to signal.
            if (!File.Exists(lockFile))
                return false;
            Process.Start("kill", "-TERM " + File.ReadAllText(lockFile).Trim()).WaitForExit();
            // Polls up to 100 times, 100 ms apart, for the lock file to disappear.
            for (int i = 0; i < 100 && File.Exists(lockFile); i++)
                Thread.Sleep(100);
            return !File.Exists(lockFile);
        }

        public void Dispose() {
            Stop();
        }
    }
}
